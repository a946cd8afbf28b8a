/*
 * Sends commands and parameter bytes through byte ports whose addresses are held in the words at
 * 0x800A0C44 (a select port written with 0–3), 0x800A0C48, 0x800A0C4C, 0x800A0C50 and 0x800A0C54.
 * State is shared through fixed RAM: status bytes at 0x800A0C5C and 0x800A0C5D, the last command
 * byte at 0x800A099D, and two callback words at 0x800A097C and 0x800A0980. CD_cw_game writes one
 * command and can wait for the status byte with a timeout, draining events inline while it waits.
 * func_80095688 drains the same events and is installed as interrupt callback 2 by CD_init_game
 * and CD_initintr_game. CD_init_game chains a flush, commands 1, 10 and 12, and CD_sync_game.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Sends command A0 (low byte) with parameters read from A1. If A3 is nonzero it returns 0
    /// straight away. Otherwise it waits for a reply and copies 8 bytes into the buffer at A2 when
    /// A2 is nonzero. It returns -2 when the command has parameters but A1 is 0, and -1 on timeout
    /// or when the status byte ends as 5. Any other outcome returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_cw_game(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x800A0000;
        // The word at 0x800A0988 acts as a signed report level. At 2 or more, every command is
        // reported through func_8008F0C0 with the 0x800A09A4 table entry for the command. At 1 or
        // more, only the missing-parameter case is reported.
        c.V0 = mem.ReadU32(c.V0 + 2440);
        c.SP = c.SP - 72;
        mem.WriteU32(c.SP + 44, c.S1);
        c.S1 = c.A1;
        mem.WriteU32(c.SP + 60, c.S5);
        c.S5 = c.A2;
        mem.WriteU32(c.SP + 48, c.S2);
        c.S2 = c.A3;
        mem.WriteU32(c.SP + 40, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 64, c.RA);
        mem.WriteU32(c.SP + 56, c.S4);
        c.V0 = (int)c.V0 < 2 ? 1u : 0u;
        mem.WriteU32(c.SP + 52, c.S3);
        if (c.V0 == 0)
        {
            c.V0 = c.S0 & 255;
            c.V0 = c.V0 << 2;
            c.At = 0x800A0000;
            c.At = c.At + c.V0;
            c.A1 = mem.ReadU32(c.At + 2468);
            c.A0 = 0x80010000 + 4500;
            c.RA = 0x80094ACC;
            func_8008F0C0(c, m);
        }
        c.V0 = c.S0 & 255;
        c.V1 = c.V0 << 2;
        c.At = 0x800A0000;
        c.At = c.At + c.V1;
        // The table at 0x800A0BC4 holds one word per command: how many parameter bytes it sends. A
        // nonzero count with A1 = 0 returns -2 before any port write.
        c.V0 = mem.ReadU32(c.At + 3012);
        c.A0 = 0u;
        if (c.V0 != 0 && c.S1 == 0)
        {
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 2440);
            if ((int)c.V0 > 0)
            {
                c.V0 = 0xFFFFFFFE;
                c.At = 0x800A0000;
                c.At = c.At + c.V1;
                c.A1 = mem.ReadU32(c.At + 2468);
                c.A0 = 0x80010000 + 4508;
                c.RA = 0x80094B24;
                func_8008F0C0(c, m);
            }
            c.V0 = 0xFFFFFFFE;
        }
        else
        {
            // Every path that sends something first calls CD_sync_game with A0 = 0 and A1 = 0.
            c.A1 = 0u;
            c.RA = 0x80094B34;
            CD_sync_game(c, m);
            c.V1 = c.S0 & 255;
            c.V0 = 2;
            // Command 2 also keeps copies of its four parameter bytes at 0x800A0998–0x800A099B.
            // Command 14 keeps its first parameter byte at 0x800A099C.
            if (c.V1 == c.V0)
            {
                c.A0 = 0u;
                c.V1 = c.S1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU8(c.V1);
                    c.At = 0x800A0000;
                    c.At = c.At + c.A0;
                    mem.WriteU8(c.At + 2456, (byte)c.V0);
                    c.A0 = c.A0 + 1;
                    c.V0 = (int)c.A0 < 4 ? 1u : 0u;
                    if (c.V0 == 0)
                        break;
                    c.V1 = c.V1 + 1;
                }
                c.V1 = c.V1 + 1;
                c.V1 = c.S0 & 255;
            }
            c.V0 = 14;
            if (c.V1 == c.V0)
            {
                c.V0 = mem.ReadU8(c.S1);
                c.At = 0x800A0000;
                mem.WriteU8(c.At + 2460, (byte)c.V0);
            }
            // The status byte at 0x800A0C5C is cleared before the command goes out, so the wait
            // below needs a value set after this point. Commands with a nonzero word in the table
            // at 0x800A0AC4 also clear the second status byte at 0x800A0C5D.
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 3164;
            c.A0 = c.V1 << 2;
            mem.WriteU8(c.V0, (byte)0);
            c.At = 0x800A0000;
            c.At = c.At + c.A0;
            c.V0 = mem.ReadU32(c.At + 2756);
            c.V1 = 0x800A0000;
            c.V1 = c.V1 + 2756;
            if (c.V0 != 0)
            {
                c.At = 0x800A0000;
                mem.WriteU8(c.At + 3165, (byte)0);
            }
            // Select value 0 is written to the port at [0x800A0C44]. The parameters then go to
            // [0x800A0C4C] and the command byte to [0x800A0C48].
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 3140);
            mem.WriteU8(c.V0, (byte)0);
            // 0x800A0AC4 + 256 is the same parameter-count table as 0x800A0BC4. The count is
            // reread on each pass, and a count of 0 or less sends nothing. For example, a count of
            // 4 sends A1[0]..A1[3] in order.
            c.V0 = c.V1 + 256;
            c.V1 = c.A0 + c.V0;
            c.V0 = mem.ReadU32(c.V1);
            c.A0 = 0u;
            if ((int)c.V0 > 0)
            {
                c.A2 = c.V1;
                c.A1 = c.S1;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = 0x800A0000;
                    c.V1 = mem.ReadU32(c.V1 + 3148);
                    c.V0 = mem.ReadU8(c.A1);
                    c.A1 = c.A1 + 1;
                    mem.WriteU8(c.V1, (byte)c.V0);
                    c.V0 = mem.ReadU32(c.A2);
                    c.A0 = c.A0 + 1;
                    c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
                } while (c.V0 != 0);
            }
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 3144);
            c.At = 0x800A0000;
            // The command byte is recorded at 0x800A099D; the timeout report uses it to pick its
            // 0x800A09A4 entry.
            mem.WriteU8(c.At + 2461, (byte)c.S0);
            mem.WriteU8(c.V0, (byte)c.S0);
            c.V0 = 0u;
            // With A3 nonzero the block is skipped, and V0 = 0 is returned right after the command
            // byte is written.
            if (c.S2 == 0)
            {
                // The deadline is the VSync_game(-1) count plus 960, kept at 0x800AD190. The word
                // at 0x800AD194 counts loop passes from 0, and 0x800AD198 holds the address
                // 0x800111AC that the timeout report passes on. If the status byte is already
                // nonzero, the loop is skipped.
                c.A0 = uint.MaxValue;
                c.RA = 0x80094C38;
                VSync_game(c, m);
                c.V0 = c.V0 + 960;
                c.A0 = 0x800A0000;
                c.A0 = c.A0 + 3164;
                c.At = 0x800B0000;
                mem.WriteU32(c.At - 11888, c.V0);
                c.At = 0x800B0000;
                mem.WriteU32(c.At - 11884, 0u);
                c.V1 = mem.ReadU8(c.A0);
                c.V0 = 0x80010000 + 4524;
                c.At = 0x800B0000;
                mem.WriteU32(c.At - 11880, c.V0);
                c.A2 = c.S5;
                bool failed = false;
                if (c.V1 == 0)
                {
                    c.S3 = 0x800A0000;
                    c.S3 = c.S3 + 2596;
                    c.S2 = c.A0;
                    c.S4 = c.S2 + 1;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = uint.MaxValue;
                        c.RA = 0x80094C88;
                        VSync_game(c, m);
                        c.V1 = 0x800B0000;
                        c.V1 = mem.ReadU32(c.V1 - 11888);
                        // The timeout fires as soon as the deadline is below the current count.
                        // Otherwise it fires when the pass count before its increment exceeds
                        // 0x3C0000, that is, on pass 3,932,162. Both comparisons are signed.
                        c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                        bool timedOut = true;
                        if (c.V1 == 0)
                        {
                            c.V1 = 0x800B0000;
                            c.V1 = mem.ReadU32(c.V1 - 11884);
                            c.V0 = c.V1 + 1;
                            c.At = 0x800B0000;
                            mem.WriteU32(c.At - 11884, c.V0);
                            c.V0 = 0x003C0000;
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                            timedOut = c.V0 != 0;
                        }
                        if (timedOut)
                        {
                            // On timeout, func_8008EFD8 gets 0x800110F8. func_8008F0C0 then gets
                            // 0x80011108, the word at 0x800AD198, the 0x800A09A4 entry for the
                            // last command, and the 0x800A0A24 entries indexed by the bytes at
                            // 0x800A0C5C and 0x800A0C5D; the last of these goes on the stack at
                            // SP+16. CD_flush_game then runs and -1 is returned.
                            c.A0 = 0x80010000 + 4344;
                            c.RA = 0x80094CD8;
                            func_8008EFD8(c, m);
                            c.A0 = mem.ReadU8(c.S2);
                            c.V0 = mem.ReadU8(c.S2 + 1);
                            c.A1 = 0x800B0000;
                            c.A1 = mem.ReadU32(c.A1 - 11880);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S3;
                            c.A0 = c.A0 << 2;
                            c.V1 = mem.ReadU32(c.V0);
                            c.V0 = 0x800A0000;
                            c.V0 = mem.ReadU8(c.V0 + 2461);
                            c.A0 = c.A0 + c.S3;
                            c.V0 = c.V0 << 2;
                            mem.WriteU32(c.SP + 16, c.V1);
                            c.At = 0x800A0000;
                            c.At = c.At + c.V0;
                            c.A2 = mem.ReadU32(c.At + 2468);
                            c.A3 = mem.ReadU32(c.A0);
                            c.A0 = 0x80010000 + 4360;
                            c.RA = 0x80094D2C;
                            func_8008F0C0(c, m);
                            c.RA = 0x80094D34;
                            CD_flush_game(c, m);
                            c.V0 = uint.MaxValue;
                            failed = true;
                            break;
                        }
                        c.V0 = uint.MaxValue;
                        c.RA = 0x80094D50;
                        // When CheckCallback_game returns nonzero, pending events are drained
                        // inline with the same steps func_80095688 uses.
                        CheckCallback_game(c, m);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x800A0000;
                            c.V0 = mem.ReadU32(c.V0 + 3140);
                            c.V0 = mem.ReadU8(c.V0);
                            // Only the low two bits of the select port are kept, and they are
                            // written back after the drain, so the selection in effect before the
                            // drain is restored.
                            c.S1 = c.V0 & 3u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.RA = 0x80094D78;
                                func_80093F94(c, m);
                                // func_80093F94 returns 0 once nothing is left. Bit 2 calls the
                                // word at 0x800A0980 with the byte at 0x800A0C5D and 0x800AD180.
                                // Bit 1 calls the word at 0x800A097C with the byte at 0x800A0C5C
                                // and 0x800AD178. A zero callback word is skipped, and one value
                                // can trigger both calls.
                                c.S0 = c.V0;
                                if (c.S0 == 0)
                                    break;
                                c.V0 = c.S0 & 4;
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x800A0000;
                                    c.V0 = mem.ReadU32(c.V0 + 2432);
                                    if (c.V0 != 0)
                                    {
                                        c.A0 = mem.ReadU8(c.S4);
                                        c.A1 = 0x800B0000 - 11904;
                                        c.RA = 0x80094DB4;
                                        Dispatcher.Call(c, m, c.V0);
                                    }
                                }
                                c.V0 = c.S0 & 2;
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x800A0000;
                                    c.V0 = mem.ReadU32(c.V0 + 2428);
                                    if (c.V0 != 0)
                                    {
                                        c.A0 = mem.ReadU8(c.S2);
                                        c.A1 = 0x800B0000 - 11912;
                                        c.RA = 0x80094DE8;
                                        Dispatcher.Call(c, m, c.V0);
                                    }
                                }
                            }
                            c.V0 = 0x800A0000;
                            c.V0 = mem.ReadU32(c.V0 + 3140);
                            mem.WriteU8(c.V0, (byte)c.S1);
                        }
                        c.V0 = mem.ReadU8(c.S2);
                        if (c.V0 != 0)
                            break;
                        c.A2 = c.S5;
                    }
                    if (!failed)
                        c.A2 = c.S5;
                }
                if (!failed)
                {
                    c.A0 = 0x800B0000 - 11912;
                    // With a result buffer in A2, the 8 bytes from 0x800AD178 are copied into it.
                    // V1 counts from 7 down to -1, giving exactly 8 passes.
                    if (c.A2 != 0)
                    {
                        c.V1 = 7u;
                        c.A1 = uint.MaxValue;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A0);
                            c.A0 = c.A0 + 1;
                            c.V1 = c.V1 - 1;
                            mem.WriteU8(c.A2, (byte)c.V0);
                            if (c.V1 == c.A1)
                                break;
                            c.A2 = c.A2 + 1;
                        }
                        c.A2 = c.A2 + 1;
                    }
                    // The result is -1 when the status byte is 5 and 0 otherwise: (b ^ 5) < 1 is 1
                    // only for b = 5, and 0 - 1 gives 0xFFFFFFFF.
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 3164;
                    c.V0 = mem.ReadU8(c.V0);
                    c.V0 = c.V0 ^ 5;
                    c.V0 = c.V0 < 1 ? 1u : 0u;
                    c.V0 = 0u - c.V0;
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 72;
        return;
    }
    /// <summary>
    /// Sends the four bytes at A0 through the ports. With select 2, byte 0 goes to [0x800A0C4C] and
    /// byte 1 to [0x800A0C50]. With select 3, byte 2 goes to [0x800A0C48] and byte 3 to
    /// [0x800A0C4C]. Finally 0x20 goes to [0x800A0C50]. It returns 0 and does not wait.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_vol_game(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3140);
        c.V0 = 2;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3148);
        c.V0 = mem.ReadU8(c.A0);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3152);
        c.V0 = mem.ReadU8(c.A0 + 1);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3140);
        c.V0 = 3;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3144);
        c.V0 = mem.ReadU8(c.A0 + 2);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3148);
        c.V0 = mem.ReadU8(c.A0 + 3);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3152);
        c.V0 = 0x00000020;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0u;
        return;
    }
    /// <summary>
    /// Writes select 1, then loops while the low three bits read from [0x800A0C50] are nonzero.
    /// Each pass rewrites select 1 and writes 7 to [0x800A0C50] and [0x800A0C4C]. After the loop it
    /// resets the status bytes, writes select 0, writes 0 to [0x800A0C50] and stores 4901 in the
    /// word at [0x800A0C54].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_flush_game(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3140);
        c.V0 = 1;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3152);
        c.V0 = mem.ReadU8(c.V0);
        c.V0 = c.V0 & 7;
        c.A0 = 1u;
        if (c.V0 != 0)
        {
            c.V1 = 7u;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 3140);
                mem.WriteU8(c.V0, (byte)c.A0);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 3152);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 3148);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 3152);
                c.V0 = mem.ReadU8(c.V0);
                c.V0 = c.V0 & 7;
            } while (c.V0 != 0);
        }
        // 0x800A0C5D is loaded from 0x800A0C5E right after that byte is zeroed, so both end as 0,
        // while 0x800A0C5C is set to 2.
        c.At = 0x800A0000;
        mem.WriteU8(c.At + 3166, (byte)0);
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU8(c.V0 + 3166);
        c.A0 = 0x800A0000;
        c.A0 = mem.ReadU32(c.A0 + 3140);
        c.V1 = 0x800A0000;
        c.V1 = c.V1 + 3164;
        c.At = 0x800A0000;
        mem.WriteU8(c.At + 3165, (byte)c.V0);
        c.V0 = 2;
        mem.WriteU8(c.V1, (byte)c.V0);
        mem.WriteU8(c.A0, (byte)0);
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3152);
        mem.WriteU8(c.V0, (byte)0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3156);
        c.V0 = 4901u;
        mem.WriteU32(c.V1, c.V0);
        return;
    }
    /// <summary>
    /// First updates the block pointed to by 0x800A0C58. When its halfwords at offsets 440 and 442
    /// are both 0, offsets 384 and 386 get 16383. Offsets 432 and 434 always get 16383, and offset
    /// 426 gets 49153. It then builds the bytes {128, 0, 128, 0} in an 8-byte stack frame and sends
    /// them with the same port sequence as CD_vol_game. It returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initvol_game(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3160);
        c.V0 = mem.ReadU16(c.V1 + 440);
        c.SP = c.SP - 8;
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 442);
            if (c.V0 == 0)
            {
                c.V0 = 16383u;
                mem.WriteU16(c.V1 + 384, (ushort)c.V0);
                mem.WriteU16(c.V1 + 386, (ushort)c.V0);
                c.V1 = 0x800A0000;
                c.V1 = mem.ReadU32(c.V1 + 3160);
            }
        }
        c.V0 = 16383u;
        mem.WriteU16(c.V1 + 432, (ushort)c.V0);
        mem.WriteU16(c.V1 + 434, (ushort)c.V0);
        c.V0 = 49153u;
        mem.WriteU16(c.V1 + 426, (ushort)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3140);
        c.V0 = 128u;
        mem.WriteU8(c.SP + 2, (byte)c.V0);
        mem.WriteU8(c.SP, (byte)c.V0);
        c.V0 = 2;
        mem.WriteU8(c.SP + 3, (byte)0);
        mem.WriteU8(c.SP + 1, (byte)0);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3148);
        c.V0 = mem.ReadU8(c.SP);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3152);
        c.V0 = mem.ReadU8(c.SP + 1);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3140);
        c.V0 = 3;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3144);
        c.V0 = mem.ReadU8(c.SP + 2);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3148);
        c.V0 = mem.ReadU8(c.SP + 3);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3152);
        c.V0 = 0x00000020;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0u;
        c.SP = c.SP + 8;
        return;
    }
    /// <summary>
    /// Clears the callback words at 0x800A0980 and 0x800A097C and the words at 0x800A0990 and
    /// 0x800A098C. It then calls ResetCallback_game and InterruptCallback_game(2, 0x80095688),
    /// which is the address of func_80095688.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initintr_game(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 2432, 0u);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 2428, 0u);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 2448, 0u);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 2444, 0u);
        c.RA = 0x80095110;
        ResetCallback_game(c, m);
        c.A1 = 0x80090000 + 22152;
        c.A0 = 2u;
        c.RA = 0x80095120;
        InterruptCallback_game(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    /// <summary>
    /// Calls func_8008EFD8(0x800111E8) and func_8008F0C0(0x800111F4, 0x800A0C60) first. It then
    /// clears the same words as CD_initintr_game plus the command bytes at 0x800A099D and
    /// 0x800A099C, installs func_80095688, and repeats CD_flush_game's steps inline. Commands 1, 10
    /// and 12 follow through CD_cw_game in waiting mode, with no parameters and no result buffer.
    /// The result of command 1 is not checked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_init_game(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = 0x80010000 + 4584;
        mem.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80095148;
        func_8008EFD8(c, m);
        c.A0 = 0x80010000 + 4596;
        c.A1 = 0x800A0000 + 3168;
        c.RA = 0x80095160;
        func_8008F0C0(c, m);
        c.At = 0x800A0000;
        mem.WriteU8(c.At + 2461, (byte)0);
        c.At = 0x800A0000;
        mem.WriteU8(c.At + 2460, (byte)0);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 2432, 0u);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 2428, 0u);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 2448, 0u);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 2444, 0u);
        c.RA = 0x80095198;
        ResetCallback_game(c, m);
        c.A1 = 0x80090000 + 22152;
        c.A0 = 2u;
        c.RA = 0x800951A8;
        InterruptCallback_game(c, m);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3140);
        c.V0 = 1;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3152);
        c.V0 = mem.ReadU8(c.V0);
        c.V0 = c.V0 & 7;
        c.A0 = 1u;
        if (c.V0 != 0)
        {
            c.V1 = 7u;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 3140);
                mem.WriteU8(c.V0, (byte)c.A0);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 3152);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 3148);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 3152);
                c.V0 = mem.ReadU8(c.V0);
                c.V0 = c.V0 & 7;
            } while (c.V0 != 0);
        }
        c.A0 = 1u;
        c.A1 = 0u;
        c.A2 = 0u;
        c.At = 0x800A0000;
        mem.WriteU8(c.At + 3166, (byte)0);
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU8(c.V0 + 3166);
        c.A3 = 0x800A0000;
        c.A3 = mem.ReadU32(c.A3 + 3140);
        c.V1 = 0x800A0000;
        c.V1 = c.V1 + 3164;
        c.At = 0x800A0000;
        mem.WriteU8(c.At + 3165, (byte)c.V0);
        c.V0 = 2;
        mem.WriteU8(c.V1, (byte)c.V0);
        mem.WriteU8(c.A3, (byte)0);
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3152);
        c.A3 = 0u;
        mem.WriteU8(c.V0, (byte)0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3156);
        c.V0 = 4901u;
        mem.WriteU32(c.V1, c.V0);
        c.RA = 0x80095294;
        CD_cw_game(c, m);
        // The word at 0x800A098C was zeroed above, so command 1 is sent a second time only if bit
        // 4 (0x10) has been set since then.
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 2444);
        c.V0 = c.V0 & 0x10;
        c.A0 = 1u;
        if (c.V0 != 0)
        {
            c.A1 = 0u;
            c.A2 = 0u;
            c.A3 = 0u;
            c.RA = 0x800952BC;
            CD_cw_game(c, m);
        }
        c.A0 = 0xa;
        c.A1 = 0u;
        c.A2 = 0u;
        c.A3 = 0u;
        c.RA = 0x800952D0;
        CD_cw_game(c, m);
        if (c.V0 != 0)
        {
            c.V0 = 0xffffffff;
        }
        else
        {
            c.A0 = 0xc;
            c.A1 = 0u;
            c.A2 = 0u;
            c.A3 = 0u;
            c.RA = 0x800952EC;
            CD_cw_game(c, m);
            if (c.V0 != 0)
            {
                c.V0 = 0xffffffff;
            }
            else
            {
                c.A0 = 0u;
                c.A1 = 0u;
                c.RA = 0x80095300;
                CD_sync_game(c, m);
                // For a CD_sync_game result r, (r ^ 2) > 0 is 1 for any r other than 2, and
                // negating gives -1. Only r = 2 yields 0.
                c.V0 = c.V0 ^ 2;
                c.V0 = 0u < c.V0 ? 1u : 0u;
                c.V0 = 0u - c.V0;
            }
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    /// <summary>
    /// This entry point and the next two forward the registers unchanged to the matching LibCd
    /// runtime routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_datasync_game(CpuContext c, IMemory m)
    {
        LibCd.CdDataSync(c, m);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_getsector_game(CpuContext c, IMemory m)
    {
        LibCd.CdGetSector(c, m);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_getsector2_game(CpuContext c, IMemory m)
    {
        LibCd.CdGetSector2(c, m);
        return;
    }
    /// <summary>
    /// Stores A0 in the word at 0x800A0C28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_set_test_parmnum_game(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 3112, c.A0);
        return;
    }
    /// <summary>
    /// This is the routine that CD_init_game and CD_initintr_game install with
    /// InterruptCallback_game(2, ...). It saves the low two select bits from [0x800A0C44] and calls
    /// func_80093F94 until it returns 0. Bit 2 of each result goes to the word at 0x800A0980 and
    /// bit 1 to the word at 0x800A097C, and zero words are skipped. The saved bits are written back
    /// at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80095688(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3140);
        c.SP = c.SP - 40;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x800A0000;
        c.S1 = c.S1 + 3165;
        mem.WriteU32(c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V0 = mem.ReadU8(c.V0);
        // S3 = S1 - 1 addresses the status byte at 0x800A0C5C, the byte just before 0x800A0C5D, so
        // each callback gets its own status byte.
        c.S3 = c.S1 - 1;
        c.S2 = c.V0 & 3;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.RA = 0x800956C4;
            func_80093F94(c, m);
            c.S0 = c.V0;
            if (c.S0 == 0)
                break;
            c.V0 = c.S0 & 4;
            if (c.V0 != 0)
            {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 2432);
                if (c.V0 != 0)
                {
                    c.A0 = mem.ReadU8(c.S1);
                    c.A1 = 0x800B0000 - 11904;
                    c.RA = 0x80095700;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V0 = c.S0 & 2;
            if (c.V0 != 0)
            {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 2428);
                if (c.V0 != 0)
                {
                    c.A0 = mem.ReadU8(c.S3);
                    c.A1 = 0x800B0000 - 11912;
                    c.RA = 0x80095734;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
        }
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3140);
        mem.WriteU8(c.V0, (byte)c.S2);
        c.RA = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
        return;
    }
}
