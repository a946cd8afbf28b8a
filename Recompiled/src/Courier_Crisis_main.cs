/*
 * Routines that work only through a CpuContext register set and PSMemory: arguments go in A0..A3,
 * results come back in V0, and S registers and RA are saved in stack frames taken from SP.
 * func_801C0BB8 zeroes a memory block, sets SP, GP and FP, calls two routines and then continues
 * into func_801C0C74, which fills two environment blocks from an 8-byte-per-entry table at
 * 0x801E14D8. Two loaders look up a file, read it in 2048-byte sectors with up to 100 attempts,
 * and report 1 or 0 in V0; one of them also hands the data to the TIM calls. func_801C1088 takes
 * the next item from StGetNext and decodes it with DecDCTvlc, and func_801C0F58 uploads a
 * rectangle and starts DecDCTout. Both switch between two-entry pointer tables by toggling an
 * index word.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime;
using System.Numerics;

namespace Recompiled;

public static partial class Courier_Crisis_main {
    /// <summary>
    /// Empty routine: calling it changes no register and no memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C0BB0(CpuContext c, IMemory m) {
    }
    /// <summary>
    /// Startup sequence: zero a block, take SP from a word in memory, set GP and FP, call
    /// func_801C1F84 and func_801C1618, then run Bios.Break and continue into func_801C0C74 with
    /// whatever registers remain.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C0BB8(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        // Zero every word from 0x801E1458 up to, but not including, 0x801E5388: 0x3F30 bytes, or
        // 4044 words. The do-while writes at least once. The table at 0x801E14D8 that
        // func_801C0C74 reads lies in this span, so it is zero afterwards unless written again.
        c.V0 = 0x801E0000U;
        c.V0 = c.V0 + 0x00001458U;
        c.V1 = 0x801E0000U;
        c.V1 = c.V1 + 0x00005388U;
        do {
            Interrupts.Poll(c, m);
            a.WriteU32((uint)(c.V0), (uint)(0U));
            c.V0 = c.V0 + 0x00000004U;
            c.At = (uint)(c.V0 < c.V1 ? 1 : 0);
        } while (c.At != 0U);
        // Read the word at 0x801C0C64 + 4 = 0x801C0C68. Setting bit 31 gives SP, while the raw
        // value stays in V0 for the size sum below.
        c.V0 = 0x00000004U;
        c.A0 = 0x801C0000U;
        c.A0 = c.A0 + 0x00000C64U;
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU32((uint)(c.A0 + 0x00000000U));
        c.T0 = 0x80000000U;
        c.SP = c.V0 | c.T0;
        c.A0 = 0x801E0000U;
        c.A0 = c.A0 + 0x00005388U;
        // The shift pair clears the top three bits: 0x801E5388 << 3 truncates to 0x00F29C40, and
        // >> 3 gives 0x001E5388.
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 >> 3;
        c.V1 = 0x801D0000U;
        c.V1 = a.ReadU32((uint)(c.V1 - 0x00001C70U));
        // A1 = word at 0x801C0C68 - word at 0x801CE390 - 0x001E5388; this becomes the second
        // argument of func_801C1F84.
        c.A1 = (uint)(c.V0 - c.V1);
        c.A1 = c.A1 - c.A0;
        // Bit 31 is put back, so A0 becomes 0x801E5388, and after the + 4 below it is 0x801E538C,
        // the first word past the zeroed block.
        c.A0 = c.A0 | c.T0;
        c.At = 0x801E0000U;
        // RA is stored in the first zeroed word only after the clear loop has finished, so the
        // loop does not wipe it.
        a.WriteU32((uint)(c.At + 0x00001458U), (uint)(c.RA));
        // GP = 0x801E1450. Where GP is unchanged, the GP-relative words used by func_801C0E38
        // (GP+0x2C) and func_801C1088 (GP+0, +4, +0x1C, +0x28) resolve against this base. GP+0x1C,
        // +0x28 and +0x2C fall in the zeroed block; GP+0 and GP+4 do not.
        c.GP = 0x801E0000U;
        c.GP = c.GP + 0x00001450U;
        c.FP = c.SP;
        c.A0 = c.A0 + 0x00000004U;
        c.RA = 0x801C0C4CU;
        func_801C1F84(c, m);
        c.RA = 0x801E0000U;
        c.RA = a.ReadU32((uint)(c.RA + 0x00001458U));
        c.RA = 0x801C0C60U;
        func_801C1618(c, m);
        // After Bios.Break, func_801C0C74 is called directly and takes its table index from
        // whatever A0 holds at this point.
        Bios.Break(c, m);
        func_801C0C74(c, m);
    }
    /// <summary>
    /// Reads entry A0 of an 8-byte table at 0x801E14D8 (four signed halfwords). These feed
    /// SetDefDispEnv_main for the block at 0x801E150C and SetDefDrawEnv_main for the block at
    /// 0x801E1520. Both blocks then go to PutDispEnv_main and PutDrawEnv_main, and
    /// SetDispMask_main(1) is called. Index 1 gives S0 = 8 and reads 0x801E14E0 to 0x801E14E6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C0C74(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        // Frame of 0x28 bytes. S0, S1, S2 and RA are saved at +0x18..+0x24, and +0x10 holds the
        // fifth argument, since only A0..A3 carry arguments in registers.
        c.SP = c.SP - 0x28;
        a.WriteU32((uint)(c.SP + 0x00000018U), (uint)(c.S0));
        c.S0 = c.A0 << 3;
        a.WriteU32((uint)(c.SP + 0x00000024U), (uint)(c.RA));
        a.WriteU32((uint)(c.SP + 0x00000020U), (uint)(c.S2));
        a.WriteU32((uint)(c.SP + 0x0000001CU), (uint)(c.S1));
        c.At = 0x801E0000U;
        c.At = c.At + c.S0;
        // Halfwords are sign-extended, so 0xFFF0 reaches the callee as -16.
        c.A1 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014D8U)));
        c.At = 0x801E0000U;
        c.At = c.At + c.S0;
        c.A2 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014DAU)));
        c.At = 0x801E0000U;
        c.At = c.At + c.S0;
        c.A3 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014DCU)));
        c.At = 0x801E0000U;
        c.At = c.At + c.S0;
        c.V0 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014DEU)));
        c.S2 = 0x801E0000U;
        c.S2 = c.S2 + 0x0000150CU;
        c.A0 = c.S2;
        // The fourth field goes on the stack at SP+0x10 as the fifth argument.
        a.WriteU32((uint)(c.SP + 0x00000010U), (uint)(c.V0));
        c.RA = 0x801C0CD0U;
        SetDefDispEnv_main(c, m);
        // The four fields are read again because A1..A3 and V0 need not survive the call; S0, S1
        // and S2 carry the scaled index and the block addresses across calls.
        c.At = 0x801E0000U;
        c.At = c.At + c.S0;
        c.A1 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014D8U)));
        c.At = 0x801E0000U;
        c.At = c.At + c.S0;
        c.A2 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014DAU)));
        c.At = 0x801E0000U;
        c.At = c.At + c.S0;
        c.A3 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014DCU)));
        c.At = 0x801E0000U;
        c.At = c.At + c.S0;
        c.V0 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014DEU)));
        c.S1 = 0x801E0000U;
        c.S1 = c.S1 + 0x00001520U;
        c.A0 = c.S1;
        a.WriteU32((uint)(c.SP + 0x00000010U), (uint)(c.V0));
        c.RA = 0x801C0D14U;
        SetDefDrawEnv_main(c, m);
        c.A0 = c.S2;
        c.RA = 0x801C0D1CU;
        PutDispEnv_main(c, m);
        c.A0 = c.S1;
        c.RA = 0x801C0D24U;
        PutDrawEnv_main(c, m);
        // Both Put calls run only after both blocks are filled, and SetDispMask_main(1) comes
        // last.
        c.A0 = 0x00000001U;
        c.RA = 0x801C0D2CU;
        SetDispMask_main(c, m);
        c.RA = a.ReadU32((uint)(c.SP + 0x00000024U));
        c.S2 = a.ReadU32((uint)(c.SP + 0x00000020U));
        c.S1 = a.ReadU32((uint)(c.SP + 0x0000001CU));
        c.S0 = a.ReadU32((uint)(c.SP + 0x00000018U));
        c.SP = c.SP + 0x28;
        return;
    }
    /// <summary>
    /// Looks up the file named by the data at 0x801C0000, stores the result's second word at
    /// 0x80180000 and reads the file into memory from 0x80180004. V0 is 1 after a completed read,
    /// and 0 if the lookup fails or 100 reads fail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C0D48(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        // Frame of 0x48 bytes. SP+0x10 receives the CdSearchFile result, SP+0x28 is the
        // CdControlB_main result area, and S0..S3 and RA are saved at +0x30..+0x40.
        c.SP = c.SP - 0x48;
        a.WriteU32((uint)(c.SP + 0x00000038U), (uint)(c.S2));
        c.S2 = 0x80180000U;
        c.A0 = c.SP + 0x00000010U;
        c.A1 = 0x801C0000U;
        c.A1 = c.A1;
        a.WriteU32((uint)(c.SP + 0x0000003CU), (uint)(c.S3));
        c.S3 = 0x00000080U;
        a.WriteU32((uint)(c.SP + 0x00000040U), (uint)(c.RA));
        a.WriteU32((uint)(c.SP + 0x00000034U), (uint)(c.S1));
        a.WriteU32((uint)(c.SP + 0x00000030U), (uint)(c.S0));
        c.RA = 0x801C0D78U;
        CdSearchFile(c, m);
        // A nonzero V0 from CdSearchFile means the file was found; zero takes the else branch.
        if (c.V0 != 0U) {
            c.S1 = 0U;
            // The word at SP+0x14 is both stored at 0x80180000 and used below as the byte count to
            // read.
            c.V0 = a.ReadU32((uint)(c.SP + 0x00000014U));
            a.WriteU32((uint)(c.S2 + 0x00000000U), (uint)(c.V0));
            c.S2 = 0x80180000U;
            c.S2 = c.S2 | 0x00000004U;
            while (true) {
                Interrupts.Poll(c, m);
                c.S0 = a.ReadU32((uint)(c.SP + 0x00000014U));
                c.A0 = 0x00000002U;
                c.A1 = c.SP + 0x00000010U;
                c.A2 = c.SP + 0x00000028U;
                // Round the byte count up to 2048-byte sectors: 5000 + 2047 = 7047, and >> 11
                // gives 3 sectors; exactly 4096 gives 2.
                c.S0 = c.S0 + 0x000007FFU;
                c.S0 = c.S0 >> 11;
                c.RA = 0x801C0DD0U;
                // Command 2, with the lookup result at SP+0x10, is issued before every read
                // attempt, including retries.
                CdControlB_main(c, m);
                c.A0 = c.S0;
                c.A1 = c.S2;
                c.A2 = c.S3;
                c.RA = 0x801C0DE0U;
                // Read S0 sectors to 0x80180004 with mode 0x80.
                CdRead_main(c, m);
                c.A0 = 0x00000001U;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 0x00000000U;
                    c.RA = 0x801C0DECU;
                    // Call CdReadSync_main(1, 0). A positive result waits one VSync_main(0) and
                    // asks again; A0 and A1 are reloaded on each pass because the calls may change
                    // them.
                    CdReadSync_main(c, m);
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    c.A0 = 0x00000000U;
                    c.RA = 0x801C0DFCU;
                    VSync_main(c, m);
                    c.A0 = 0x00000001U;
                }
                // A zero result means the read completed, and V0 = 1 is returned. A negative
                // result counts as a failed attempt.
                if (c.V0 == 0U) {
                    c.S1 = c.S1 + 0x00000001U;
                    Interrupts.Poll(c, m);
                    c.V0 = 0x00000001U;
                    break;
                }
                // S1 counts attempts. After the 100th failure (S1 = 100), V0 = 0 and the loop
                // ends; otherwise the read restarts.
                c.S1 = c.S1 + 0x00000001U;
                c.V0 = (uint)((int)c.S1 < 100 ? 1 : 0);
                if (c.V0 == 0U) {
                    c.V0 = 0U;
                    break;
                }
                c.V0 = 0U;
            }
        } else {
            c.S1 = 0x00000000U;
            // Lookup failed: pass 0x801C0010 to func_801C87FC and return 0.
            c.A0 = 0x801C0000U;
            c.A0 = c.A0 + 0x00000010U;
            c.RA = 0x801C0D90U;
            func_801C87FC(c, m);
            c.V0 = 0U;
        }
        c.RA = a.ReadU32((uint)(c.SP + 0x00000040U));
        c.S3 = a.ReadU32((uint)(c.SP + 0x0000003CU));
        c.S2 = a.ReadU32((uint)(c.SP + 0x00000038U));
        c.S1 = a.ReadU32((uint)(c.SP + 0x00000034U));
        c.S0 = a.ReadU32((uint)(c.SP + 0x00000030U));
        c.SP = c.SP + 0x48;
        return;
    }
    /// <summary>
    /// Works like func_801C0D48, but the search argument comes in A0 and the destination is the
    /// pointer stored at GP+0x2C. After a completed read it calls OpenTIM_main on that buffer and
    /// ReadTIM_main into the block at 0x801E14F8. If ReadTIM_main returns nonzero and the word at
    /// 0x801E1508 is nonzero, it also calls LoadImage_main. V0 is 1 after any completed read, and 0
    /// on a failed lookup or 100 failed reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C0E38(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.SP = c.SP - 0x48;
        // Move the caller's argument to A1 so that A0 can point to the result buffer at SP+0x10.
        c.A1 = c.A0;
        c.A0 = c.SP + 0x00000010U;
        a.WriteU32((uint)(c.SP + 0x0000003CU), (uint)(c.S3));
        c.S3 = 0x00000080U;
        a.WriteU32((uint)(c.SP + 0x00000040U), (uint)(c.RA));
        a.WriteU32((uint)(c.SP + 0x00000038U), (uint)(c.S2));
        a.WriteU32((uint)(c.SP + 0x00000034U), (uint)(c.S1));
        a.WriteU32((uint)(c.SP + 0x00000030U), (uint)(c.S0));
        c.RA = 0x801C0E60U;
        CdSearchFile(c, m);
        if (c.V0 != 0U) {
            c.S1 = 0U;
            c.S2 = 0x801E0000U;
            c.S2 = c.S2 + 0x000014F8U;
            while (true) {
                Interrupts.Poll(c, m);
                c.S0 = a.ReadU32((uint)(c.SP + 0x00000014U));
                c.A0 = 0x00000002U;
                c.A1 = c.SP + 0x00000010U;
                c.A2 = c.SP + 0x00000028U;
                c.S0 = c.S0 + 0x000007FFU;
                c.S0 = c.S0 >> 11;
                c.RA = 0x801C0EA4U;
                CdControlB_main(c, m);
                // The destination is fetched from GP+0x2C on each attempt rather than kept in a
                // register.
                c.A1 = a.ReadU32((uint)(c.GP + 0x0000002CU));
                c.A0 = c.S0;
                c.A2 = c.S3;
                c.RA = 0x801C0EB4U;
                CdRead_main(c, m);
                c.A0 = 0x00000001U;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 0x00000000U;
                    c.RA = 0x801C0EC0U;
                    CdReadSync_main(c, m);
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    c.A0 = 0x00000000U;
                    c.RA = 0x801C0ED0U;
                    VSync_main(c, m);
                    c.A0 = 0x00000001U;
                }
                if (c.V0 == 0U) {
                    // GP+0x2C is read again for OpenTIM_main, so it is given the buffer that was
                    // just filled.
                    c.A0 = a.ReadU32((uint)(c.GP + 0x0000002CU));
                    c.RA = 0x801C0EECU;
                    OpenTIM_main(c, m);
                    c.A0 = c.S2;
                    c.RA = 0x801C0EF4U;
                    ReadTIM_main(c, m);
                    if (c.V0 != 0U) {
                        // The word at 0x801E1508 (offset 0x10 of the 0x801E14F8 block) must be
                        // nonzero; it goes in A1, and the word at 0x801E1504 (offset 0xC) goes in
                        // A0. When it is zero the load is skipped and V0 is still 1.
                        c.A1 = 0x801E0000U;
                        c.A1 = a.ReadU32((uint)(c.A1 + 0x00001508U));
                        if (c.A1 != 0U) {
                            c.V0 = 0x00000001U;
                            c.A0 = 0x801E0000U;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0x00001504U));
                            c.RA = 0x801C0F20U;
                            LoadImage_main(c, m);
                        }
                    }
                    c.V0 = 0x00000001U;
                    break;
                }
                // Same retry rule as func_801C0D48: up to 100 attempts, then V0 = 0.
                c.S1 = c.S1 + 0x00000001U;
                c.V0 = (uint)((int)c.S1 < 100 ? 1 : 0);
                if (c.V0 == 0U) {
                    c.V0 = 0U;
                    break;
                }
                c.V0 = 0U;
            }
        } else {
            c.S1 = 0x00000000U;
            // Not found: pass 0x801C0010 to func_801C87FC and return 0.
            c.A0 = 0x801C0000U;
            c.A0 = c.A0 + 0x00000010U;
            c.RA = 0x801C0E78U;
            func_801C87FC(c, m);
            c.V0 = 0U;
        }
        c.RA = a.ReadU32((uint)(c.SP + 0x00000040U));
        c.S3 = a.ReadU32((uint)(c.SP + 0x0000003CU));
        c.S2 = a.ReadU32((uint)(c.SP + 0x00000038U));
        c.S1 = a.ReadU32((uint)(c.SP + 0x00000034U));
        c.S0 = a.ReadU32((uint)(c.SP + 0x00000030U));
        c.SP = c.SP + 0x48;
        return;
    }
    /// <summary>
    /// Loads from one of two pointers at 0x801E14CC/0x801E14D0 into the rectangle at 0x801E14EC. It
    /// then advances the rectangle's position halfword (0x801E14EC) by its step halfword
    /// (0x801E14F0). While the new position stays below the current table entry's edge, DecDCTout
    /// is started into the other pointer. Otherwise the word at 0x801E14F4 is set to 1 and the
    /// rectangle is reset to the other table entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C0F58(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        // I = the word at 0x801E14D4; it picks the pointer at 0x801E14CC + I*4 for LoadImage_main.
        c.V0 = 0x801E0000U;
        c.V0 = a.ReadU32((uint)(c.V0 + 0x000014D4U));
        c.SP = c.SP - 0x20;
        a.WriteU32((uint)(c.SP + 0x00000010U), (uint)(c.S0));
        c.S0 = 0x801E0000U;
        c.S0 = c.S0 + 0x000014ECU;
        a.WriteU32((uint)(c.SP + 0x00000014U), (uint)(c.S1));
        c.S1 = c.S0 - 0x00000020U;
        a.WriteU32((uint)(c.SP + 0x00000018U), (uint)(c.RA));
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S1;
        c.A1 = a.ReadU32((uint)(c.V0 + 0x00000000U));
        c.A0 = c.S0;
        c.RA = 0x801C0F90U;
        LoadImage_main(c, m);
        c.V1 = 0x801E0000U;
        c.V1 = a.ReadU32((uint)(c.V1 + 0x000014D4U));
        c.V0 = a.ReadU16((uint)(c.S0 + 0x00000000U));
        c.A1 = 0x801E0000U;
        c.A1 = a.ReadU16((uint)(c.A1 + 0x000014F0U));
        c.A2 = 0x801E0000U;
        c.A2 = a.ReadU32((uint)(c.A2 + 0x000014E8U));
        c.A3 = (uint)(c.V1 < 1U ? 1 : 0);
        // New position = position + step, stored as 16 bits. B, the word at 0x801E14E8, selects
        // the table entry at 0x801E14D8 + B*8.
        c.V0 = c.V0 + c.A1;
        c.A0 = c.A2 << 3;
        c.At = 0x801E0000U;
        a.WriteU32((uint)(c.At + 0x000014D4U), (uint)(c.A3));
        a.WriteU16((uint)(c.S0 + 0x00000000U), (ushort)(c.V0));
        c.At = 0x801E0000U;
        c.At = c.At + c.A0;
        c.V1 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014D8U)));
        c.At = 0x801E0000U;
        c.At = c.At + c.A0;
        c.A0 = (uint)(int)(short)(a.ReadU16((uint)(c.At + 0x000014DCU)));
        // Sign-extend the new position and continue only while it is below entry B's first plus
        // third halfword. Example: start 0, span 320, step 16. Positions up to 304 continue; from
        // 304 the new 320 is not below 320, so it takes the reset branch.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V1 + c.A0;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0U) {
            c.A1 = c.A1 << 16;
            c.V0 = 0x801E0000U;
            c.V0 = (uint)(int)(short)(a.ReadU16((uint)(c.V0 + 0x000014F2U)));
            c.A1 = (uint)((int)c.A1 >> 16);
            // Multiply the step by the halfword at 0x801E14F2 as signed 32-bit values; only the
            // low word (LO) is used.
            long product = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // DecDCTout gets the pointer at the new index, while LoadImage_main used the old one,
            // so the two pointers swap roles on each call.
            c.V0 = c.A3 << 2;
            c.V0 = c.V0 + c.S1;
            c.A0 = a.ReadU32((uint)(c.V0 + 0x00000000U));
            c.A1 = c.LO;
            // Halve, rounding toward zero: adding bit 31 before the arithmetic shift turns -7 into
            // -3, not -4. Step 16 by 240 gives 3840, then 1920.
            c.V0 = c.A1 >> 31;
            c.A1 = c.A1 + c.V0;
            c.A1 = (uint)((int)c.A1 >> 1);
            c.RA = 0x801C1024U;
            DecDCTout(c, m);
        } else {
            c.A1 = c.A1 << 16;
            // Past the edge: set the word at 0x801E14F4 to 1, toggle B (0 to 1, nonzero to 0), and
            // copy the new entry's first two halfwords to 0x801E14EC and 0x801E14EE. No DecDCTout
            // is started on this path.
            c.V0 = 0x00000001U;
            c.At = 0x801E0000U;
            a.WriteU32((uint)(c.At + 0x000014F4U), (uint)(c.V0));
            c.V0 = (uint)(c.A2 < 1U ? 1 : 0);
            c.At = 0x801E0000U;
            a.WriteU32((uint)(c.At + 0x000014E8U), (uint)(c.V0));
            c.V0 = c.V0 << 3;
            c.At = 0x801E0000U;
            c.At = c.At + c.V0;
            c.V1 = a.ReadU16((uint)(c.At + 0x000014D8U));
            a.WriteU16((uint)(c.S0 + 0x00000000U), (ushort)(c.V1));
            c.At = 0x801E0000U;
            c.At = c.At + c.V0;
            c.V0 = a.ReadU16((uint)(c.At + 0x000014DAU));
            c.At = 0x801E0000U;
            a.WriteU16((uint)(c.At + 0x000014EEU), (ushort)(c.V0));
        }
        c.RA = a.ReadU32((uint)(c.SP + 0x00000018U));
        c.S1 = a.ReadU32((uint)(c.SP + 0x00000014U));
        c.S0 = a.ReadU32((uint)(c.SP + 0x00000010U));
        c.SP = c.SP + 0x20;
        return;
    }
    /// <summary>
    /// Fetches an item with StGetNext and checks its header against stored values. It then decodes
    /// the item with DecDCTvlc into one of two buffers held by the structure in A0 and releases it
    /// with StFreeRing. V0 is 0 on success and 0xFFFFFFFF once the outer counter runs out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C1088(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        // S2 (outer count) and S0 (inner count) both start at 0x800000; S1 keeps the A0 structure
        // across calls.
        c.SP = c.SP - 0x30;
        a.WriteU32((uint)(c.SP + 0x00000024U), (uint)(c.S1));
        c.S1 = c.A0;
        a.WriteU32((uint)(c.SP + 0x00000028U), (uint)(c.S2));
        c.S2 = 0x00800000U;
        a.WriteU32((uint)(c.SP + 0x0000002CU), (uint)(c.RA));
        a.WriteU32((uint)(c.SP + 0x00000020U), (uint)(c.S0));
        c.S0 = 0x00800000U;
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.SP + 0x00000010U;
            // Inner wait: call StGetNext(SP+0x10, SP+0x14) until it returns 0, counting S0 down,
            // with A0 reset each pass. If S0 reaches 0 first, the loop exits with S0 = 0 and V0
            // nonzero.
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = c.SP + 0x00000014U;
                c.RA = 0x801C10B4U;
                StGetNext(c, m);
                if (c.V0 == 0U) {
                    c.S0 = c.S0 - 0x00000001U;
                    break;
                }
                c.S0 = c.S0 - 0x00000001U;
                if (c.S0 == 0U) {
                    c.A0 = c.SP + 0x00000010U;
                    c.S0 = 0x00000000U;
                    break;
                }
                c.A0 = c.SP + 0x00000010U;
            }
            if (c.V0 == 0U) {
                c.A0 = a.ReadU32((uint)(c.SP + 0x00000014U));
                // If the header word at +8 is not below the word at GP+0x28, set GP+0x1C to 1.
                c.V1 = a.ReadU32((uint)(c.GP + 0x00000028U));
                c.V0 = a.ReadU32((uint)(c.A0 + 0x00000008U));
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0U) {
                    c.V0 = 0x00000001U;
                } else {
                    c.V0 = 0x00000001U;
                    a.WriteU32((uint)(c.GP + 0x0000001CU), (uint)(c.V0));
                }
                // Compare the header halfwords at +0x10 and +0x12 with the words at GP+0 and GP+4.
                // The second pair is checked only when the first matches, so V0 != V1 below means
                // either one differs.
                c.V1 = a.ReadU16((uint)(c.A0 + 0x00000010U));
                c.V0 = a.ReadU32((uint)(c.GP + 0x00000000U));
                if (c.V0 == c.V1) {
                    c.V1 = a.ReadU16((uint)(c.A0 + 0x00000012U));
                    c.V0 = a.ReadU32((uint)(c.GP + 0x00000004U));
                }
                if (c.V0 != c.V1) {
                    // On a change, build a 1024 by 512 rectangle at 0,0 at SP+0x18, call
                    // ClearImage_main(rect, 0, 0, 0), then store the new halfwords at GP+0 and
                    // GP+4.
                    c.A0 = c.SP + 0x00000018U;
                    c.A1 = 0x00000000U;
                    c.V0 = 0x00000400U;
                    a.WriteU16((uint)(c.SP + 0x0000001CU), (ushort)(c.V0));
                    c.V0 = 0x00000200U;
                    c.A2 = 0x00000000U;
                    c.A3 = 0x00000000U;
                    a.WriteU16((uint)(c.SP + 0x00000018U), (ushort)(0));
                    a.WriteU16((uint)(c.SP + 0x0000001AU), (ushort)(0));
                    a.WriteU16((uint)(c.SP + 0x0000001EU), (ushort)(c.V0));
                    c.RA = 0x801C1140U;
                    ClearImage_main(c, m);
                    c.V0 = a.ReadU32((uint)(c.SP + 0x00000014U));
                    c.V1 = a.ReadU16((uint)(c.V0 + 0x00000010U));
                    c.V0 = a.ReadU16((uint)(c.V0 + 0x00000012U));
                    a.WriteU32((uint)(c.GP + 0x00000000U), (uint)(c.V1));
                    a.WriteU32((uint)(c.GP + 0x00000004U), (uint)(c.V0));
                }
                // Copy the stored values into the A0 structure: GP+0 goes to +0x24 and +0x1C, and
                // GP+4 goes to +0x26, +0x1E and +0x32.
                c.V1 = a.ReadU16((uint)(c.GP + 0x00000000U));
                // S0 is replaced by the word at SP+0x10, so a zero there is handled like a timeout
                // below.
                c.S0 = a.ReadU32((uint)(c.SP + 0x00000010U));
                c.V0 = a.ReadU16((uint)(c.GP + 0x00000004U));
                a.WriteU16((uint)(c.S1 + 0x00000024U), (ushort)(c.V1));
                a.WriteU16((uint)(c.S1 + 0x0000001CU), (ushort)(c.V1));
                a.WriteU16((uint)(c.S1 + 0x00000026U), (ushort)(c.V0));
                a.WriteU16((uint)(c.S1 + 0x0000001EU), (ushort)(c.V0));
                a.WriteU16((uint)(c.S1 + 0x00000032U), (ushort)(c.V0));
            }
            // Timeout path: spend one outer count and retry with a fresh inner count. After
            // 0x800000 outer passes, V0 = 0xFFFFFFFF is returned.
            if (c.S0 == 0U) {
                c.S2 = c.S2 - 0x00000001U;
                if (c.S2 == 0U) {
                    c.S0 = 0x00800000U;
                    c.V0 = uint.MaxValue;
                    break;
                }
                c.S0 = 0x00800000U;
            } else {
                // Success: toggle the index at S1+8 (0 to 1, nonzero to 0), then pass the item and
                // the pointer at S1 + index*4 to DecDCTvlc. The item is then freed with StFreeRing
                // and 0 is returned.
                c.S2 = c.S2 - 0x00000001U;
                c.V0 = a.ReadU32((uint)(c.S1 + 0x00000008U));
                c.V0 = (uint)(c.V0 < 0x00000001U ? 1 : 0);
                a.WriteU32((uint)(c.S1 + 0x00000008U), (uint)(c.V0));
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S1;
                c.A1 = a.ReadU32((uint)(c.V0 + 0x00000000U));
                c.A0 = c.S0;
                c.RA = 0x801C11A4U;
                DecDCTvlc(c, m);
                c.A0 = c.S0;
                c.RA = 0x801C11ACU;
                StFreeRing(c, m);
                c.V0 = 0U;
                break;
            }
        }
        c.RA = a.ReadU32((uint)(c.SP + 0x0000002CU));
        c.S2 = a.ReadU32((uint)(c.SP + 0x00000028U));
        c.S1 = a.ReadU32((uint)(c.SP + 0x00000024U));
        c.S0 = a.ReadU32((uint)(c.SP + 0x00000020U));
        c.SP = c.SP + 0x30;
        return;
    }
}
