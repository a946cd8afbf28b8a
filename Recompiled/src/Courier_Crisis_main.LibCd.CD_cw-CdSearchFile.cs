/*
 * Sends numbered commands with parameter bytes through byte pointers kept in a shared table at
 * 2149384192 + 440, 444, 448, 452 and 456, and can wait for each command to finish. Every method
 * reads arguments from A0–A3 of the CpuContext and returns in V0. CD_cw_main writes the parameters
 * and the command byte, then polls VSync_main until the status byte at 2149384192 + 464 becomes
 * nonzero or a deadline passes. While it waits, events from func_801C9ED4 are passed to callbacks
 * stored at 2149384192 − 268 and − 272. CD_init_main clears the shared state, drains the port the
 * way CD_flush_main does, then issues a fixed run of CD_cw_main commands.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Dispatcher = RecompOne.Runtime.Dispatch.Dispatcher;
using Sdk = RecompOne.Runtime.Sdk;

public static partial class Courier_Crisis_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_cw_main(CpuContext c, IMemory m)
    {
        // Every access in this file is a raw address read or write, so the IMemory must really be
        // a PSMemory; any other type makes this cast throw.
        PSMemory mem = (PSMemory)m;
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU32(c.V0 - 260);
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
        c.V0 = ((int)c.V0 < 2 ? 1u : 0u);
        mem.WriteU32(c.SP + 52, c.S3);
        if (c.V0 == 0)
        {
            // The command's low byte times 4 indexes word tables. For command 14 the offset is 56,
            // so the entry read is at 2149384192 − 232 + 56.
            c.V0 = c.S0 & 255;
            c.V0 = c.V0 << 2;
            c.At = 2149384192u;
            c.At = c.At + c.V0;
            c.A1 = mem.ReadU32(c.At - 232);
            c.A0 = 2149318656u;
            c.A0 = c.A0 + 2116;
            c.RA = 2149362188u;
            func_801C87FC(c, m);
        }

        c.V0 = c.S0 & 255;
        c.V1 = c.V0 << 2;
        c.At = 2149384192u;
        c.At = c.At + c.V1;
        c.V0 = mem.ReadU32(c.At + 312);
        c.A0 = 0;
        // A command that needs parameters but was given a null A1 is rejected before anything is
        // written to the port, and the method returns −2.
        if (c.V0 != 0 && c.S1 == 0)
        {
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU32(c.V0 - 260);
            if ((int)c.V0 > 0)
            {
                c.At = 2149384192u;
                c.At = c.At + c.V1;
                c.A1 = mem.ReadU32(c.At - 232);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 2124;
                c.RA = 2149362276u;
                func_801C87FC(c, m);
            }

            c.V0 = 4294967294u;
        }
        else
        {
            c.A1 = 0;
            c.RA = 2149362292u;
            CD_sync_main(c, m);
            // For command 2, the first four parameter bytes are also kept at 2149384192 −
            // 244..−241. A0 counts 0 to 3 and the loop stops once it reaches 4.
            c.V1 = c.S0 & 255;
            c.V0 = 2;
            if (c.V1 == c.V0)
            {
                c.A0 = 0;
                c.V1 = c.S1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU8(c.V1);
                    c.At = 2149384192u;
                    c.At = c.At + c.A0;
                    mem.WriteU8(c.At - 244, (byte)c.V0);
                    c.A0 = c.A0 + 1;
                    c.V0 = ((int)c.A0 < 4 ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        break;
                    }

                    c.V1 = c.V1 + 1;
                }

                // The copy loop used V1 as its source pointer, so the command has to be reloaded
                // into V1 before it is compared with 14.
                c.V1 = c.S0 & 255;
            }

            c.V0 = 14;
            if (c.V1 == c.V0)
            {
                c.V0 = mem.ReadU8(c.S1);
                c.At = 2149384192u;
                mem.WriteU8(c.At - 240, (byte)c.V0);
            }

            c.V0 = 2149384192u;
            c.V0 = c.V0 + 464;
            c.A0 = c.V1 << 2;
            // The status byte at 2149384192 + 464 is cleared before the command is sent. The wait
            // loop ends only once something makes it nonzero.
            mem.WriteU8(c.V0, (byte)0);
            c.At = 2149384192u;
            c.At = c.At + c.A0;
            c.V0 = mem.ReadU32(c.At + 56);
            c.V1 = 2149384192u;
            c.V1 = c.V1 + 56;
            // A nonzero entry for this command in the table at 2149384192 + 56 also clears the
            // second status byte at 2149384192 + 465.
            if (c.V0 != 0)
            {
                c.At = 2149384192u;
                mem.WriteU8(c.At + 465, (byte)0);
            }

            c.V0 = 2149384192u;
            c.V0 = mem.ReadU32(c.V0 + 440);
            // A 0 is written through the pointer at +440 before the parameters are fed through the
            // pointer at +448.
            mem.WriteU8(c.V0, (byte)0);
            c.V0 = c.V1 + 256;
            c.V1 = c.A0 + c.V0;
            // The count is the command's word in the +312 table (V1 = 2149384192 + 56 + 256 +
            // cmd·4). For a count of 3, parameter bytes 0, 1 and 2 are written in order. A count
            // of 0 or less writes none.
            c.V0 = mem.ReadU32(c.V1);
            c.A0 = 0;
            if ((int)c.V0 > 0)
            {
                c.A2 = c.V1;
                c.A1 = c.S1;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = 2149384192u;
                    c.V1 = mem.ReadU32(c.V1 + 448);
                    c.V0 = mem.ReadU8(c.A1);
                    c.A1 = c.A1 + 1;
                    mem.WriteU8(c.V1, (byte)c.V0);
                    c.V0 = mem.ReadU32(c.A2);
                    c.A0 = c.A0 + 1;
                    // The count is read from memory again on every pass, not kept in a register.
                    c.V0 = ((int)c.A0 < (int)c.V0 ? 1u : 0u);
                }
                while (c.V0 != 0);
            }

            c.V0 = 2149384192u;
            c.V0 = mem.ReadU32(c.V0 + 444);
            c.At = 2149384192u;
            // The command is recorded at 2149384192 − 239 for the timeout message. It is written
            // to the port through +444 only after all its parameters.
            mem.WriteU8(c.At - 239, (byte)c.S0);
            mem.WriteU8(c.V0, (byte)c.S0);
            // A nonzero A3 skips the whole wait, and the method returns 0 straight after sending.
            c.V0 = 0;
            if (c.S2 == 0)
            {
                c.A0 = 4294967295u;
                c.RA = 2149362552u;
                // The deadline is 960 more than what VSync_main(−1) returns now, and it is stored
                // at 2149449728 + 5888. The poll counter at + 5892 is zeroed, and an address for
                // the timeout message is stored at + 5896.
                VSync_main(c, m);
                c.V0 = c.V0 + 960;
                c.A0 = 2149384192u;
                c.A0 = c.A0 + 464;
                c.At = 2149449728u;
                mem.WriteU32(c.At + 5888, c.V0);
                c.At = 2149449728u;
                mem.WriteU32(c.At + 5892, 0);
                c.V1 = mem.ReadU8(c.A0);
                c.V0 = 2149318656u;
                c.V0 = c.V0 + 2140;
                c.At = 2149449728u;
                mem.WriteU32(c.At + 5896, c.V0);
                c.A2 = c.S5;
                bool timedOut = false;
                // The wait loop is entered only if the status byte is still 0. If a callback has
                // already set it, the loop is skipped.
                if (c.V1 == 0)
                {
                    c.S3 = 2149384192u;
                    c.S3 = c.S3 - 104;
                    // Inside the loop, S2 points at the status byte at +464 and S4 at the second
                    // status byte at +465, and S3 is the word table at 2149384192 − 104.
                    c.S2 = c.A0;
                    c.S4 = c.S2 + 1;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = 4294967295u;
                        c.RA = 2149362632u;
                        VSync_main(c, m);
                        c.V1 = 2149449728u;
                        c.V1 = mem.ReadU32(c.V1 + 5888);
                        // Expired when the stored deadline is below the current VSync_main value.
                        // For example, if the start value is 1000 the deadline is 1960, and it
                        // expires once VSync_main returns 1961 or more.
                        c.V1 = ((int)c.V1 < (int)c.V0 ? 1u : 0u);
                        bool expired = c.V1 != 0;
                        if (!expired)
                        {
                            c.V1 = 2149449728u;
                            c.V1 = mem.ReadU32(c.V1 + 5892);
                            c.V0 = c.V1 + 1;
                            c.At = 2149449728u;
                            mem.WriteU32(c.At + 5892, c.V0);
                            c.V0 = 3932160u;
                            // The counter is compared before it is incremented, so this also
                            // expires once the old count is above 3932160, even if the deadline
                            // has not been reached.
                            c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);
                            expired = c.V0 != 0;
                        }

                        if (expired)
                        {
                            c.A0 = 2149318656u;
                            c.A0 = c.A0 + 1960;
                            c.RA = 2149362712u;
                            func_801C87B4(c, m);
                            c.A0 = mem.ReadU8(c.S2);
                            c.V0 = mem.ReadU8(c.S2 + 1);
                            c.A1 = 2149449728u;
                            c.A1 = mem.ReadU32(c.A1 + 5896);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S3;
                            c.A0 = c.A0 << 2;
                            c.V1 = mem.ReadU32(c.V0);
                            c.V0 = 2149384192u;
                            c.V0 = mem.ReadU8(c.V0 - 239);
                            c.A0 = c.A0 + c.S3;
                            c.V0 = c.V0 << 2;
                            mem.WriteU32(c.SP + 16, c.V1);
                            c.At = 2149384192u;
                            c.At = c.At + c.V0;
                            c.A2 = mem.ReadU32(c.At - 232);
                            c.A3 = mem.ReadU32(c.A0);
                            c.A0 = 2149318656u;
                            c.A0 = c.A0 + 1976;
                            c.RA = 2149362796u;
                            func_801C87FC(c, m);
                            c.RA = 2149362804u;
                            // After a timeout the port is reset by CD_flush_main, which also sets
                            // the status byte to 2, and the method returns −1.
                            CD_flush_main(c, m);
                            c.V0 = 4294967295u;
                            timedOut = true;
                            break;
                        }

                        c.V0 = 4294967295u;
                        c.RA = 2149362832u;
                        // When CheckCallback_main returns nonzero, pending events are drained here
                        // in the same way func_801CB5C8 drains them.
                        CheckCallback_main(c, m);
                        if (c.V0 != 0)
                        {
                            c.V0 = 2149384192u;
                            c.V0 = mem.ReadU32(c.V0 + 440);
                            c.V0 = mem.ReadU8(c.V0);
                            c.S1 = c.V0 & 3;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.RA = 2149362872u;
                                func_801C9ED4(c, m);
                                c.S0 = c.V0;
                                // func_801C9ED4 returns an event mask, and a mask of 0 means
                                // nothing more is pending.
                                if (c.S0 == 0)
                                {
                                    break;
                                }

                                c.V0 = c.S0 & 4;
                                if (c.V0 != 0)
                                {
                                    c.V0 = 2149384192u;
                                    c.V0 = mem.ReadU32(c.V0 - 268);
                                    if (c.V0 != 0)
                                    {
                                        // Bit 4 runs the callback word at 2149384192 − 268 with
                                        // the second status byte and 2149449728 + 5872. The slot
                                        // is skipped when the word is 0.
                                        c.A0 = mem.ReadU8(c.S4);
                                        c.A1 = 2149449728u;
                                        c.A1 = c.A1 + 5872;
                                        c.RA = 2149362932u;
                                        Dispatcher.Call(c, m, c.V0);
                                    }
                                }

                                c.V0 = c.S0 & 2;
                                if (c.V0 != 0)
                                {
                                    c.V0 = 2149384192u;
                                    c.V0 = mem.ReadU32(c.V0 - 272);
                                    if (c.V0 != 0)
                                    {
                                        // Bit 2 runs the callback word at − 272 with the status
                                        // byte and 2149449728 + 5864. That buffer is what is later
                                        // copied to the caller.
                                        c.A0 = mem.ReadU8(c.S2);
                                        c.A1 = 2149449728u;
                                        c.A1 = c.A1 + 5864;
                                        c.RA = 2149362984u;
                                        Dispatcher.Call(c, m, c.V0);
                                    }
                                }
                            }

                            c.V0 = 2149384192u;
                            c.V0 = mem.ReadU32(c.V0 + 440);
                            mem.WriteU8(c.V0, (byte)c.S1);
                        }

                        c.V0 = mem.ReadU8(c.S2);
                        if (c.V0 != 0)
                        {
                            break;
                        }

                        // A2 is set back to the result buffer on every pass, because the calls in
                        // the loop may overwrite it.
                        c.A2 = c.S5;
                    }

                    if (!timedOut)
                    {
                        c.A2 = c.S5;
                    }
                }

                if (!timedOut)
                {
                    c.A0 = 2149449728u;
                    c.A0 = c.A0 + 5864;
                    // With a non-null result buffer, 8 bytes are copied from 2149449728 + 5864. V1
                    // counts 7, 6, … down to −1, which is 8 writes.
                    if (c.A2 != 0)
                    {
                        c.V1 = 7;
                        c.A1 = 4294967295u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A0);
                            c.A0 = c.A0 + 1;
                            c.V1 = c.V1 - 1;
                            mem.WriteU8(c.A2, (byte)c.V0);
                            if (c.V1 == c.A1)
                            {
                                break;
                            }

                            c.A2 = c.A2 + 1;
                        }

                        c.A2 = c.A2 + 1;
                    }

                    c.V0 = 2149384192u;
                    c.V0 = c.V0 + 464;
                    c.V0 = mem.ReadU8(c.V0);
                    // The result is −1 when the status byte equals 5 and 0 for any other value.
                    // For example, a status of 5 gives 5^5 = 0, then 1, then −1.
                    c.V0 = c.V0 ^ 5;
                    c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                    c.V0 = 0 - c.V0;
                }
            }
        }

        // The saved registers are restored on every path, including the −2 and timeout returns.
        c.RA = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 72;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_vol_main(CpuContext c, IMemory m)
    {
        // Four bytes from A0 go out in two groups. Bytes 0 and 1 go through +448 and +452 after 2
        // is written through +440, and bytes 2 and 3 go through +444 and +448 after 3 is written.
        // A final 32 through +452 follows, and the method returns 0.
        PSMemory mem = (PSMemory)m;
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 440);
        c.V0 = 2;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 448);
        c.V0 = mem.ReadU8(c.A0);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 452);
        c.V0 = mem.ReadU8(c.A0 + 1);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 440);
        c.V0 = 3;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 444);
        c.V0 = mem.ReadU8(c.A0 + 2);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 448);
        c.V0 = mem.ReadU8(c.A0 + 3);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 452);
        c.V0 = 32;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_flush_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 440);
        // 1 is written through +440 first. While the low three bits read back through +452 are
        // nonzero, 1, 7 and 7 are written again and the byte is re-read, so this spins until the
        // bits clear.
        c.V0 = 1;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU32(c.V0 + 452);
        c.V0 = mem.ReadU8(c.V0);
        c.V0 = c.V0 & 7;
        c.A0 = 1;
        if (c.V0 != 0)
        {
            c.V1 = 7;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 440);
                mem.WriteU8(c.V0, (byte)c.A0);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 452);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 448);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 452);
                c.V0 = mem.ReadU8(c.V0);
                c.V0 = c.V0 & 7;
            }
            while (c.V0 != 0);
        }

        c.At = 2149384192u;
        // Both bytes at +466 and +465 end up 0, and the status byte at +464 is set to 2. The wait
        // loop in CD_cw_main treats 2 as done, because any nonzero value ends it.
        mem.WriteU8(c.At + 466, (byte)0);
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU8(c.V0 + 466);
        c.A0 = 2149384192u;
        c.A0 = mem.ReadU32(c.A0 + 440);
        c.V1 = 2149384192u;
        c.V1 = c.V1 + 464;
        c.At = 2149384192u;
        mem.WriteU8(c.At + 465, (byte)c.V0);
        c.V0 = 2;
        mem.WriteU8(c.V1, (byte)c.V0);
        mem.WriteU8(c.A0, (byte)0);
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU32(c.V0 + 452);
        mem.WriteU8(c.V0, (byte)0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 456);
        c.V0 = 4901;
        // 4901 is stored as a 32-bit word through the pointer held at 2149384192 + 456.
        mem.WriteU32(c.V1, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initvol_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = 2149384192u;
        // V1 is the pointer held at 2149384192 + 460. The two 16-bit writes at +384 and +386
        // happen only when the halfwords at +440 and +442 are both 0.
        c.V1 = mem.ReadU32(c.V1 + 460);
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
                c.V1 = 2149384192u;
                c.V1 = mem.ReadU32(c.V1 + 460);
            }
        }

        c.V0 = 16383u;
        mem.WriteU16(c.V1 + 432, (ushort)c.V0);
        mem.WriteU16(c.V1 + 434, (ushort)c.V0);
        c.V0 = 49153u;
        mem.WriteU16(c.V1 + 426, (ushort)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 440);
        c.V0 = 128;
        // The four bytes {128, 0, 128, 0} are built in an 8-byte stack frame and sent in the same
        // order CD_vol_main uses.
        mem.WriteU8(c.SP + 2, (byte)c.V0);
        mem.WriteU8(c.SP, (byte)c.V0);
        c.V0 = 2;
        mem.WriteU8(c.SP + 3, (byte)0);
        mem.WriteU8(c.SP + 1, (byte)0);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 448);
        c.V0 = mem.ReadU8(c.SP);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 452);
        c.V0 = mem.ReadU8(c.SP + 1);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 440);
        c.V0 = 3;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 444);
        c.V0 = mem.ReadU8(c.SP + 2);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 448);
        c.V0 = mem.ReadU8(c.SP + 3);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 452);
        c.V0 = 32;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0;
        c.SP = c.SP + 8;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initintr_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The four callback and flag words at 2149384192 − 268, − 272, − 252 and − 256 are cleared
        // before ResetCallback_main. Then InterruptCallback_main is called with A0 = 2 and A1 =
        // 2149384192 − 19000.
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.At = 2149384192u;
        mem.WriteU32(c.At - 268, 0);
        c.At = 2149384192u;
        mem.WriteU32(c.At - 272, 0);
        c.At = 2149384192u;
        mem.WriteU32(c.At - 252, 0);
        c.At = 2149384192u;
        mem.WriteU32(c.At - 256, 0);
        c.RA = 2149363792u;
        ResetCallback_main(c, m);
        c.A1 = 2149384192u;
        c.A1 = c.A1 - 19000;
        c.A0 = 2;
        c.RA = 2149363808u;
        InterruptCallback_main(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_init_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 2200;
        // RA is saved in a 24-byte frame because this method makes nested calls.
        mem.WriteU32(c.SP + 16, c.RA);
        c.RA = 2149363848u;
        func_801C87B4(c, m);
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 2212;
        c.A1 = 2149384192u;
        c.A1 = c.A1 + 468;
        c.RA = 2149363872u;
        func_801C87FC(c, m);
        c.At = 2149384192u;
        // The recorded command byte at − 239 and the byte at − 240 are cleared along with the
        // callback words. The reset steps after that repeat CD_initintr_main.
        mem.WriteU8(c.At - 239, (byte)0);
        c.At = 2149384192u;
        mem.WriteU8(c.At - 240, (byte)0);
        c.At = 2149384192u;
        mem.WriteU32(c.At - 268, 0);
        c.At = 2149384192u;
        mem.WriteU32(c.At - 272, 0);
        c.At = 2149384192u;
        mem.WriteU32(c.At - 252, 0);
        c.At = 2149384192u;
        mem.WriteU32(c.At - 256, 0);
        c.RA = 2149363928u;
        ResetCallback_main(c, m);
        c.A1 = 2149384192u;
        c.A1 = c.A1 - 19000;
        c.A0 = 2;
        c.RA = 2149363944u;
        InterruptCallback_main(c, m);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 440);
        c.V0 = 1;
        // This drain and reset sequence is the same as the one in CD_flush_main.
        mem.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU32(c.V0 + 452);
        c.V0 = mem.ReadU8(c.V0);
        c.V0 = c.V0 & 7;
        c.A0 = 1;
        if (c.V0 != 0)
        {
            c.V1 = 7;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 440);
                mem.WriteU8(c.V0, (byte)c.A0);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 452);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 448);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 452);
                c.V0 = mem.ReadU8(c.V0);
                c.V0 = c.V0 & 7;
            }
            while (c.V0 != 0);
        }

        c.A0 = 1;
        c.A1 = 0;
        c.A2 = 0;
        c.At = 2149384192u;
        mem.WriteU8(c.At + 466, (byte)0);
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU8(c.V0 + 466);
        c.A3 = 2149384192u;
        c.A3 = mem.ReadU32(c.A3 + 440);
        c.V1 = 2149384192u;
        c.V1 = c.V1 + 464;
        c.At = 2149384192u;
        mem.WriteU8(c.At + 465, (byte)c.V0);
        c.V0 = 2;
        mem.WriteU8(c.V1, (byte)c.V0);
        mem.WriteU8(c.A3, (byte)0);
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU32(c.V0 + 452);
        c.A3 = 0;
        mem.WriteU8(c.V0, (byte)0);
        c.V1 = 2149384192u;
        c.V1 = mem.ReadU32(c.V1 + 456);
        c.V0 = 4901;
        mem.WriteU32(c.V1, c.V0);
        c.RA = 2149364180u;
        // Command 1 is sent with A1, A2 and A3 all 0, so it waits for completion and has no
        // parameters or result buffer. Only the results of commands 10 and 12 decide what the
        // method returns.
        CD_cw_main(c, m);
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU32(c.V0 - 256);
        c.V0 = c.V0 & 16;
        c.A0 = 1;
        // Command 1 is sent a second time only when bit value 16 is set in the word at 2149384192
        // − 256.
        if (c.V0 != 0)
        {
            c.A1 = 0;
            c.A2 = 0;
            c.A3 = 0;
            c.RA = 2149364220u;
            CD_cw_main(c, m);
        }

        c.A0 = 10;
        c.A1 = 0;
        c.A2 = 0;
        c.A3 = 0;
        c.RA = 2149364240u;
        CD_cw_main(c, m);
        if (c.V0 == 0)
        {
            c.A0 = 12;
            c.A1 = 0;
            c.A2 = 0;
            c.A3 = 0;
            c.RA = 2149364268u;
            CD_cw_main(c, m);
        }

        // Command 12 runs only if command 10 returned 0. When both succeed, the result depends on
        // CD_sync_main(0, 0): it is 0 if that call returns 2 and −1 for any other value.
        if (c.V0 == 0)
        {
            c.A0 = 0;
            c.A1 = 0;
            c.RA = 2149364288u;
            CD_sync_main(c, m);
            c.V0 = c.V0 ^ 2;
            c.V0 = 0u < c.V0 ? 1u : 0u;
            c.V0 = 0 - c.V0;
        }
        else
        {
            c.V0 = 4294967295u;
        }

        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_datasync_main(CpuContext c, IMemory m)
    {
        // This forwards the CpuContext and memory unchanged to the runtime's LibCd routine of the
        // same name, as do the next two methods.
        Sdk.LibCd.CdDataSync(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_getsector_main(CpuContext c, IMemory m)
    {
        Sdk.LibCd.CdGetSector(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_getsector2_main(CpuContext c, IMemory m)
    {
        Sdk.LibCd.CdGetSector2(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_set_test_parmnum_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.At = 2149384192u;
        // A0 is stored as a 32-bit word at 2149384192 + 412. Nothing else is changed.
        mem.WriteU32(c.At + 412, c.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801CB5C8(CpuContext c, IMemory m)
    {
        // Drains pending events with the same loop CD_cw_main uses. Bit 4 sends the byte at +465
        // and bit 2 the byte at +464 to their callback slots. The low two bits of the byte read
        // through +440 are saved first and restored at the end.
        PSMemory mem = (PSMemory)m;
        c.V0 = 2149384192u;
        c.V0 = mem.ReadU32(c.V0 + 440);
        c.SP = c.SP - 40;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = 2149384192u;
        c.S1 = c.S1 + 465;
        mem.WriteU32(c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V0 = mem.ReadU8(c.V0);
        c.S3 = c.S1 - 1;
        c.S2 = c.V0 & 3;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.RA = 2149365252u;
            func_801C9ED4(c, m);
            c.S0 = c.V0;
            if (c.S0 == 0)
            {
                break;
            }

            c.V0 = c.S0 & 4;
            if (c.V0 != 0)
            {
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 268);
                if (c.V0 != 0)
                {
                    c.A0 = mem.ReadU8(c.S1);
                    c.A1 = 2149449728u;
                    c.A1 = c.A1 + 5872;
                    c.RA = 2149365312u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }

            c.V0 = c.S0 & 2;
            if (c.V0 != 0)
            {
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 272);
                if (c.V0 != 0)
                {
                    c.A0 = mem.ReadU8(c.S3);
                    c.A1 = 2149449728u;
                    c.A1 = c.A1 + 5864;
                    c.RA = 2149365364u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
        }

        c.V0 = 2149384192u;
        c.V0 = mem.ReadU32(c.V0 + 440);
        mem.WriteU8(c.V0, (byte)c.S2);
        c.RA = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSearchFile(CpuContext c, IMemory m)
    {
        // This forwards directly to the runtime's LibCd CdSearchFile with the same context.
        Sdk.LibCd.CdSearchFile(c, m);
    }
}
