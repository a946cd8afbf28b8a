/*
 * Two routines that work on CpuContext registers and PSMemory, each saving its callee-saved
 * registers in a stack frame and restoring them on every exit through its last label.
 * func_8004B0D0 takes two pointers (A0 kept in S6, A1 in S1) and runs a chain of signed 32-bit
 * queries (func_8004AD34, func_80014BCC, func_80015194) against a 52-byte block copied to its
 * stack. It folds the results into global records that keep running minima or maxima, with
 * 2147483648 (int.MinValue) treated as an empty slot, and may finish by storing a catan-based
 * halfword at 2148139008 + 5476. func_8004B810 walks a table of 16-byte entries whose halfword at
 * +10 starts an index-linked chain of 52-byte records, and returns 896 as soon as a record passes
 * a func_80014BCC test against the three words at A0; otherwise it returns 0. Both routines read
 * the same global block based at 2148139008, and both call func_80014BCC.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes A0 (a record whose halfword at +2 carries type bits) and A1 (a record holding four
    /// signed halfwords at +6, +14, +22 and +30) and updates global records; the value left in V0
    /// carries no defined result. Its query results are 32-bit signed values compared against
    /// halfwords moved into the upper 16 bits, so a halfword of 5 compares as 327680.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004B0D0(CpuContext c, IMemory m)
    {
        // The memory is always used through PSMemory, so any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148139008u;
        // The word at 2148139008 + 6464 is read before the frame is built; a zero there skips
        // every query further down.
        c.V0 = mem.ReadU32(c.V0 + 6464u);
        // 120-byte frame: callee-saved registers go to SP+88..SP+116, SP+16..SP+24 receive the
        // three words from func_8001620C and SP+32..SP+84 holds the 52-byte block.
        c.SP = c.SP - 120u;
        mem.WriteU32(c.SP + 112u, c.S6);
        c.S6 = c.A0;
        mem.WriteU32(c.SP + 92u, c.S1);
        mem.WriteU32(c.SP + 116u, c.RA);
        mem.WriteU32(c.SP + 108u, c.S5);
        mem.WriteU32(c.SP + 104u, c.S4);
        mem.WriteU32(c.SP + 100u, c.S3);
        mem.WriteU32(c.SP + 96u, c.S2);
        mem.WriteU32(c.SP + 88u, c.S0);
        c.At = 2148139008u;
        // The word at +5148 is cleared on every call and set again, to A1, only when the update
        // block at L10 is entered, so after the call it shows whether that happened.
        mem.WriteU32(c.At + 5148u, 0u);
        // With a zero global both branches only copy A1 into S1; the zero path then falls straight
        // through to the epilogue at L14.
        if (c.V0 == 0u)
        {
            c.S1 = c.A1;
        }
        else
        {
            c.S1 = c.A1;
            c.S5 = 2148270080u;
            c.S5 = c.S5 - 2048u;
            c.A0 = c.S5;
            c.RA = 2147791136u;
            // The first query receives the S5 address and the caller's A1; its signed result in S0
            // drives everything below, and S4 keeps 2147483648 for the repeated "no result"
            // comparisons.
            func_8004AD34(c, m);
            c.S0 = c.V0;
            c.S4 = 2147483648u;
            // A result of 2147483648 (int.MinValue) ends the call with no record written except
            // the clear of +5148.
            if (c.S0 == c.S4)
            {
                c.A0 = c.SP + 16u;
            }
            else
            {
                c.A0 = c.SP + 16u;
                c.A1 = c.S1;
                c.RA = 2147791160u;
                // func_8001620C receives the SP+16 buffer and A1; the words it leaves at SP+16,
                // SP+20 and SP+24 are read later for stored pairs, the abs test and the catan
                // step.
                func_8001620C(c, m);
                c.V1 = 2148270080u;
                c.V1 = mem.ReadU32(c.V1 - 1596u);
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 10u);
                // S3 is the signed halfword at +10 of the record pointed to by the word at
                // 2148270080 - 1596, moved to the upper 16 bits; for a halfword of -3 it is
                // -196608.
                c.S3 = c.V0 << 16;
                // S0 above S3 takes the path that keeps minima; otherwise the result is checked
                // against the same record's halfword at +6.
                c.V0 = (uint)((int)c.S3 < (int)c.S0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 5200u);
                    // Keeps the smallest S0 in +5200 and, in the same step, the SP+20 word that
                    // produced it in +5244, so the two stay a matched pair.
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.SP + 20u);
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 5200u, c.S0);
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 5244u, c.V0);
                    }
                    c.V0 = mem.ReadU32(c.GP + 272u);
                    // The GP+272 slot takes S0 when it holds int.MinValue or when S0 is smaller;
                    // the explicit equality test is needed because no signed value compares below
                    // int.MinValue, so the slot would never fill otherwise.
                    if (c.V0 == c.S4)
                    {
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            goto L0;
                        }
                    }
                    mem.WriteU32(c.GP + 272u, c.S0);
                L0:
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 - 27272u;
                    c.V1 = mem.ReadU32(c.A0);
                    c.V0 = 2147483648u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                        goto L2;
                    }
                    c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 6u);
                    c.V0 = c.V0 << 16;
                    // When S0 is not below the +6 halfword moved into the upper 16 bits, control
                    // goes to L3 and the block query instead of the record updates.
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 768u;
                        goto L3;
                    }
                    c.V1 = 768u;
                    c.V0 = mem.ReadU16(c.S6 + 2u);
                    // The low 12 bits of the halfword at A0+2 equal to 768 end the call here,
                    // before any record is touched.
                    c.V0 = c.V0 & 4095u;
                    if (c.V0 == c.V1)
                    {
                        goto L14;
                    }
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 5144u);
                    // Mirror of the +5200 update but keeping the largest S0 in +5144, paired with
                    // its SP+20 word in +5220.
                    c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.SP + 20u);
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 5144u, c.S0);
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 5220u, c.V0);
                    }
                    c.V0 = mem.ReadU32(c.GP + 272u);
                    if (c.V0 == c.S4)
                    {
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            goto L1;
                        }
                    }
                    mem.WriteU32(c.GP + 272u, c.S0);
                L1:
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 - 27272u;
                    c.V1 = mem.ReadU32(c.A0);
                    c.V0 = 2147483648u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            goto L14;
                        }
                    }
                    c.V0 = (uint)((int)c.S3 < (int)c.S0 ? 1 : 0);
                }
                if (c.V0 == 0u)
                {
                    goto L14;
                }
            // Stores S0 as the new value at 2148270080 - 27272 and copies the words at -1932 and
            // -1924 into its neighbours at -27276 and -27268, so the three words are written
            // together.
            L2:
                c.V0 = 2148270080u;
                c.V0 = mem.ReadU32(c.V0 - 1932u);
                c.V1 = 2148270080u;
                c.V1 = mem.ReadU32(c.V1 - 1924u);
                mem.WriteU32(c.A0, c.S0);
                c.At = 2148270080u;
                mem.WriteU32(c.At - 27276u, c.V0);
                c.At = 2148270080u;
                mem.WriteU32(c.At - 27268u, c.V1);
                goto L14;
            L3:
                c.S2 = c.SP + 32u;
                c.A0 = c.S2;
                c.A1 = c.S5;
                c.A2 = 52u;
                c.RA = 2147791524u;
                // func_80013A44 is called with the SP+32 block, the S5 address and 52; the 52-byte
                // block at SP+32..SP+84 is what later queries and the halfword edits below work
                // on.
                func_80013A44(c, m);
                c.RA = 2147791532u;
                func_80046D78(c, m);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S2;
                }
                else
                {
                    c.A0 = c.S2;
                    c.V0 = 2148270080u;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 - 1930u);
                    c.V1 = 2148270080u;
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 - 1922u);
                    c.A1 = c.S1;
                    // The signed halfwords at 2148270080 - 1930 and -1922 are turned into ranges
                    // of 2 each side, written at 4-byte spacing into the block; for 100 and 40,
                    // offsets 36 and 52 get 98, 44 and 60 get 102, 40 and 56 get 38, 48 and 64 get
                    // 42.
                    c.A2 = c.V0 - 2u;
                    c.V0 = c.V0 + 2u;
                    mem.WriteU16(c.SP + 44u, (ushort)c.V0);
                    mem.WriteU16(c.SP + 60u, (ushort)c.V0);
                    c.V0 = c.V1 - 2u;
                    c.V1 = c.V1 + 2u;
                    mem.WriteU16(c.SP + 36u, (ushort)c.A2);
                    mem.WriteU16(c.SP + 52u, (ushort)c.A2);
                    mem.WriteU16(c.SP + 40u, (ushort)c.V0);
                    mem.WriteU16(c.SP + 48u, (ushort)c.V1);
                    mem.WriteU16(c.SP + 64u, (ushort)c.V1);
                    mem.WriteU16(c.SP + 56u, (ushort)c.V0);
                    c.RA = 2147791612u;
                    func_8004AD34(c, m);
                    // A block query returning anything but int.MinValue goes on to L8;
                    // int.MinValue ends the call.
                    if (c.V0 != c.S4)
                    {
                        goto L8;
                    }
                    goto L14;
                }
                c.V0 = 2148139008u;
                c.V0 = mem.ReadU32(c.V0 + 6464u);
                c.V0 = mem.ReadU16(c.V0 + 2u);
                // Bits 7 to 11 (mask 3968) of the halfword at +2 of the global record; values 128
                // and 256 skip the block query and go straight to L8.
                c.V1 = c.V0 & 3968u;
                c.V0 = 128u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 256u;
                }
                else
                {
                    c.V0 = 256u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 4294311936u;
                    }
                    else
                    {
                        c.V0 = 4294311936u;
                        // Adding 4294311936 subtracts 655360, i.e. 10 in the upper 16 bits, so a
                        // +10 halfword of 30 gives a threshold of 1310720; only S0 above it runs
                        // the directional query, otherwise control falls to L8.
                        c.V0 = c.S3 + c.V0;
                        c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2148139008u;
                            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 6032u);
                            // The top three bits of the signed halfword at 2148139008 + 6032
                            // choose the axis to widen: 0, 24576, 32768 and 57344 go to L4, while
                            // 8192, 16384, 40960 and 49152 go to L5.
                            c.V1 = c.V0 & 57344u;
                            c.V0 = 24576u;
                            if (c.V1 == c.V0)
                            {
                                c.V0 = (uint)((int)c.V1 < 24577 ? 1 : 0);
                            }
                            else
                            {
                                c.V0 = (uint)((int)c.V1 < 24577 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 8192u;
                                }
                                else
                                {
                                    c.V0 = 8192u;
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = (uint)((int)c.V1 < 8193 ? 1 : 0);
                                        goto L5;
                                    }
                                    c.V0 = (uint)((int)c.V1 < 8193 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        if (c.V1 == 0u)
                                        {
                                            c.A0 = c.SP + 32u;
                                            goto L4;
                                        }
                                        c.A0 = c.SP + 32u;
                                        goto L7;
                                    }
                                    c.V0 = 16384u;
                                    if (c.V1 == c.V0)
                                    {
                                        c.A0 = c.SP + 32u;
                                        goto L5;
                                    }
                                    c.A0 = c.SP + 32u;
                                    goto L7;
                                }
                                c.V0 = 40960u;
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    goto L5;
                                }
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 49152u;
                                }
                                else
                                {
                                    c.V0 = 49152u;
                                    c.V0 = 32768u;
                                    if (c.V1 == c.V0)
                                    {
                                        c.A0 = c.SP + 32u;
                                        goto L4;
                                    }
                                    c.A0 = c.SP + 32u;
                                    goto L7;
                                }
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 57344u;
                                    goto L5;
                                }
                                c.V0 = 57344u;
                                if (c.V1 != c.V0)
                                {
                                    c.A0 = c.SP + 32u;
                                    goto L7;
                                }
                                c.A0 = c.SP + 32u;
                            }
                        // L4 widens only the axis fed by the halfword at 2148270080 - 1930,
                        // writing offsets 36, 44, 52 and 60 and leaving the other axis as copied.
                        L4:
                            c.V0 = 2148270080u;
                            c.V0 = (uint)(short)mem.ReadU16(c.V0 - 1930u);
                            c.V1 = c.V0 - 2u;
                            c.V0 = c.V0 + 2u;
                            mem.WriteU16(c.SP + 36u, (ushort)c.V1);
                            mem.WriteU16(c.SP + 44u, (ushort)c.V0);
                            mem.WriteU16(c.SP + 60u, (ushort)c.V0);
                            mem.WriteU16(c.SP + 52u, (ushort)c.V1);
                            goto L6;
                        // L5 widens only the axis fed by the halfword at 2148270080 - 1922,
                        // writing offsets 40, 48, 56 and 64.
                        L5:
                            c.V0 = 2148270080u;
                            c.V0 = (uint)(short)mem.ReadU16(c.V0 - 1922u);
                            c.V1 = c.V0 - 2u;
                            c.V0 = c.V0 + 2u;
                            mem.WriteU16(c.SP + 40u, (ushort)c.V1);
                            mem.WriteU16(c.SP + 48u, (ushort)c.V0);
                            mem.WriteU16(c.SP + 64u, (ushort)c.V0);
                            mem.WriteU16(c.SP + 56u, (ushort)c.V1);
                        L6:
                            c.A0 = c.SP + 32u;
                        L7:
                            c.A1 = c.S1;
                            c.RA = 2147791920u;
                            func_8004AD34(c, m);
                            c.V1 = 2147483648u;
                            // An int.MinValue answer from the directional block query ends the
                            // call; any other answer continues at L8.
                            if (c.V0 == c.V1)
                            {
                                goto L14;
                            }
                        }
                    }
                }
            L8:
                c.A0 = 2148270080u;
                c.A0 = mem.ReadU32(c.A0 - 1932u);
                c.A1 = 2148270080u;
                c.A1 = mem.ReadU32(c.A1 - 1924u);
                c.A2 = c.S1;
                c.RA = 2147791956u;
                // func_80014BCC gets the two words at 2148270080 - 1932 and -1924 plus A1; its
                // result becomes the new S0.
                func_80014BCC(c, m);
                c.S0 = c.V0;
                c.V0 = 2147483648u;
                if (c.S0 != c.V0)
                {
                    c.S2 = c.S0;
                }
                else
                {
                    // When the first query gives int.MinValue, func_80015194 is tried with the
                    // block and A1; S2 holds int.MinValue, so a second int.MinValue ends the call.
                    c.S2 = c.S0;
                    c.A0 = c.SP + 32u;
                    c.A1 = c.S1;
                    c.RA = 2147791984u;
                    func_80015194(c, m);
                    c.S0 = c.V0;
                    if (c.S0 == c.S2)
                    {
                        goto L14;
                    }
                }
                c.V0 = mem.ReadU32(c.SP + 20u);
                if ((int)c.V0 < 0)
                {
                    c.V0 = 0u - c.V0;
                }
                // When the absolute SP+20 word is below 1024 (e.g. -700 gives 700), S0 is replaced
                // by the smallest of the four signed halfwords at A1+6, +14, +22 and +30 and A2 is
                // set to 1; otherwise A2 is 0 and the query result stays.
                c.V0 = (uint)((int)c.V0 < 1024 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A1 = (uint)(short)mem.ReadU16(c.S1 + 6u);
                    c.A0 = (uint)(short)mem.ReadU16(c.S1 + 14u);
                    // The comparison tree picks the minimum: for halfwords 7, 3, 9, 5 it takes 3
                    // from +14, then 5 beats 9 but not 3, so S0 becomes 3 << 16 = 196608.
                    c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A2 = 1u;
                    }
                    else
                    {
                        c.A2 = 1u;
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 22u);
                        c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 30u);
                            c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.S0 = c.A1 << 16;
                                goto L9;
                            }
                            c.S0 = c.A1 << 16;
                            goto L10;
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.S1 + 30u);
                        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.S0 = c.V1 << 16;
                            goto L10;
                        }
                        c.S0 = c.V1 << 16;
                        c.S0 = c.A0 << 16;
                        goto L10;
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 22u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 30u);
                        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.S0 = c.V1 << 16;
                            goto L10;
                        }
                        c.S0 = c.V1 << 16;
                        c.S0 = c.A0 << 16;
                        goto L10;
                    }
                    c.A0 = (uint)(short)mem.ReadU16(c.S1 + 30u);
                    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.S0 = c.A0 << 16;
                        goto L10;
                    }
                    c.S0 = c.A0 << 16;
                // L9 is reached only when the +30 halfword is the minimum, and this store leaves
                // V1, which then holds that halfword, in S0.
                L9:
                    c.S0 = c.V1 << 16;
                }
                else
                {
                    // A2 = 0 means the record updates below need S0 to reach the +6 halfword of
                    // the record at 2148270080 - 1596.
                    c.A2 = 0u;
                }
            L10:
                c.V0 = 2148270080u;
                c.V0 = mem.ReadU32(c.V0 - 1596u);
                c.V1 = (uint)(short)mem.ReadU16(c.V0 + 6u);
                c.V0 = (uint)((int)c.S0 >> 16);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                // The update block runs when A2 is set or when S0 shifted right 16 is not below
                // that +6 halfword; otherwise only the GP+272 minimum at L13 is applied.
                if (c.V0 == 0u || c.A2 != 0u)
                {
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 6148u);
                    c.At = 2148139008u;
                    // A1 is written to +5148 here, the only place the word cleared at entry gets a
                    // value again.
                    mem.WriteU32(c.At + 5148u, c.S1);
                    // If the word at +6148 is nonzero, an S0 that is not below the word at
                    // 2148270080 - 15996 skips to L13, so a lower value is needed to overwrite the
                    // current record.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148270080u;
                        c.V0 = mem.ReadU32(c.V0 - 15996u);
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            goto L13;
                        }
                    }
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 6464u);
                    c.V0 = mem.ReadU16(c.V0 + 2u);
                    // Any of the top four bits set in the global record's +2 halfword skips the
                    // GP+272 update and the scaled copy.
                    c.V0 = c.V0 >> 12;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147483648u;
                    }
                    else
                    {
                        c.V0 = 2147483648u;
                        c.V1 = mem.ReadU32(c.GP + 272u);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                            // When S0 takes the GP+272 slot, the three SP+16 words are stored
                            // times 16 (shift by 4) at 2148204544 + 856, +860 and +864; when it
                            // does not, they are left alone.
                            if (c.V0 == 0u)
                            {
                                goto L11;
                            }
                        }
                        c.V0 = mem.ReadU32(c.SP + 16u);
                        c.V1 = mem.ReadU32(c.SP + 20u);
                        c.A0 = mem.ReadU32(c.SP + 24u);
                        mem.WriteU32(c.GP + 272u, c.S0);
                        c.V0 = c.V0 << 4;
                        c.V1 = c.V1 << 4;
                        c.A0 = c.A0 << 4;
                        c.At = 2148204544u;
                        mem.WriteU32(c.At + 856u, c.V0);
                        c.At = 2148204544u;
                        mem.WriteU32(c.At + 860u, c.V1);
                        c.At = 2148204544u;
                        mem.WriteU32(c.At + 864u, c.A0);
                    }
                L11:
                    c.V0 = 2148270080u;
                    c.V0 = mem.ReadU32(c.V0 - 1932u);
                    c.V1 = 2148270080u;
                    c.V1 = mem.ReadU32(c.V1 - 1924u);
                    c.At = 2148270080u;
                    mem.WriteU32(c.At - 15996u, c.S0);
                    c.At = 2148270080u;
                    mem.WriteU32(c.At - 16000u, c.V0);
                    c.At = 2148270080u;
                    mem.WriteU32(c.At - 15992u, c.V1);
                    c.V0 = mem.ReadU16(c.S6 + 2u);
                    c.At = 2148139008u;
                    mem.WriteU32(c.At + 6148u, c.S6);
                    c.At = 2148139008u;
                    mem.WriteU32(c.At + 6344u, c.S1);
                    c.V0 = c.V0 >> 12;
                    // Only when A0's +2 halfword has any of its top four bits set is the SP+20
                    // word saved in +5780 and a direction halfword computed for +5476.
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.SP + 20u);
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 5780u, c.V0);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = 0u - c.V0;
                        }
                        // With an absolute SP+20 below 256 the direction is simply the negated
                        // unsigned halfword at +6032; for 4096 the stored halfword is 61440.
                        c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2148139008u;
                            c.V0 = mem.ReadU16(c.V0 + 6032u);
                            c.V0 = 0u - c.V0;
                        }
                        else
                        {
                            // Otherwise the direction comes from catan of SP+16 divided by SP+24
                            // shifted right 12, with an offset chosen by the signs: none for both
                            // non-negative, 4096 for a negative SP+16, 2048 for a negative SP+24.
                            c.V1 = mem.ReadU32(c.SP + 24u);
                            if ((int)c.V1 < 0)
                            {
                                c.V0 = (uint)((int)c.V1 >> 12);
                            }
                            else
                            {
                                c.V0 = (uint)((int)c.V1 >> 12);
                                c.V0 = mem.ReadU32(c.SP + 16u);
                                if ((int)c.V0 >= 0)
                                {
                                    if (c.V1 != 0u)
                                    {
                                        c.V1 = (uint)((int)c.V1 >> 12);
                                    }
                                    else
                                    {
                                        c.V1 = (uint)((int)c.V1 >> 12);
                                        // A zero SP+24 word with a non-negative SP+16 gives 16384
                                        // without dividing.
                                        c.V0 = 16384u;
                                        goto L12;
                                    }
                                    if (c.V1 != 0u)
                                    {
                                        if (c.V1 != 0u)
                                        {
                                            // int.MinValue / -1 would throw OverflowException in
                                            // C#, so that case sets LO to int.MinValue and HI to 0
                                            // directly; every other non-zero divisor uses normal
                                            // truncating division.
                                            if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                                            {
                                                c.LO = 2147483648u;
                                                c.HI = 0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                                            }
                                        }
                                        // Bios.Break is called for a zero divisor and for the
                                        // int.MinValue / -1 pair, after LO and HI have been set.
                                        if (c.V1 == 0u)
                                        {
                                            Bios.Break(c, m);
                                        }
                                        c.At = 4294967295u;
                                        if (c.V1 != c.At)
                                        {
                                            c.At = 2147483648u;
                                        }
                                        else
                                        {
                                            c.At = 2147483648u;
                                            if (c.V0 == c.At)
                                            {
                                                Bios.Break(c, m);
                                            }
                                        }
                                        c.A0 = c.LO;
                                        c.RA = 2147792636u;
                                        // The quotient goes to catan in A0 and its result is
                                        // multiplied by 16; for SP+16 = 8192 and SP+24 = 8192 the
                                        // divisor is 2 and catan receives 4096.
                                        catan(c, m);
                                        c.V0 = c.V0 << 4;
                                        goto L12;
                                    }
                                    // A positive SP+24 below 4096 shifts to 0, so the direction is
                                    // 0 without calling catan.
                                    c.V0 = 0u;
                                    goto L12;
                                }
                                if (c.V1 != 0u)
                                {
                                    c.V1 = (uint)((int)c.V1 >> 12);
                                }
                                else
                                {
                                    c.V1 = (uint)((int)c.V1 >> 12);
                                    // 4294950912 is -16384 as a signed word, stored below as the
                                    // halfword 49152.
                                    c.V0 = 4294950912u;
                                    goto L12;
                                }
                                if (c.V1 != 0u)
                                {
                                    if (c.V1 != 0u)
                                    {
                                        if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                                        }
                                    }
                                    if (c.V1 == 0u)
                                    {
                                        Bios.Break(c, m);
                                    }
                                    c.At = 4294967295u;
                                    if (c.V1 != c.At)
                                    {
                                        c.At = 2147483648u;
                                    }
                                    else
                                    {
                                        c.At = 2147483648u;
                                        if (c.V0 == c.At)
                                        {
                                            Bios.Break(c, m);
                                        }
                                    }
                                    c.A0 = c.LO;
                                    c.RA = 2147792728u;
                                    catan(c, m);
                                    c.V0 = c.V0 << 4;
                                    // With a negative SP+16 the scaled catan result is offset by
                                    // 4096; a zero divisor after the shift gives plain 4096.
                                    c.V0 = c.V0 + 4096u;
                                    goto L12;
                                }
                                c.V0 = 4096u;
                                goto L12;
                            }
                            if (c.V0 != 0u)
                            {
                                // Reached only with a negative SP+24, whose shift by 12 is at most
                                // -1, so the division runs and the result is offset by 2048.
                                c.A0 = mem.ReadU32(c.SP + 16u);
                                if (c.V0 != 0u)
                                {
                                    if (c.A0 == 2147483648u && c.V0 == 4294967295u)
                                    {
                                        c.LO = 2147483648u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                                    }
                                }
                                if (c.V0 == 0u)
                                {
                                    Bios.Break(c, m);
                                }
                                c.At = 4294967295u;
                                if (c.V0 != c.At)
                                {
                                    c.At = 2147483648u;
                                }
                                else
                                {
                                    c.At = 2147483648u;
                                    if (c.A0 == c.At)
                                    {
                                        Bios.Break(c, m);
                                    }
                                }
                                c.A0 = c.LO;
                                c.RA = 2147792816u;
                                catan(c, m);
                                c.V0 = c.V0 << 4;
                                c.V0 = c.V0 + 2048u;
                            }
                            else
                            {
                                c.V0 = 2048u;
                            }
                        }
                    L12:
                        c.At = 2148139008u;
                        // Only the low 16 bits of the direction are kept.
                        mem.WriteU16(c.At + 5476u, (ushort)c.V0);
                    }
                }
            L13:
                c.V1 = mem.ReadU32(c.GP + 272u);
                c.V0 = 2147483648u;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        goto L14;
                    }
                }
                mem.WriteU32(c.GP + 272u, c.S0);
            }
        }
    // Every exit, including the zero-global one, restores the saved registers and releases the
    // 120-byte frame.
    L14:
        c.RA = mem.ReadU32(c.SP + 116u);
        c.S6 = mem.ReadU32(c.SP + 112u);
        c.S5 = mem.ReadU32(c.SP + 108u);
        c.S4 = mem.ReadU32(c.SP + 104u);
        c.S3 = mem.ReadU32(c.SP + 100u);
        c.S2 = mem.ReadU32(c.SP + 96u);
        c.S1 = mem.ReadU32(c.SP + 92u);
        c.S0 = mem.ReadU32(c.SP + 88u);
        c.SP = c.SP + 120u;
    }

    /// <summary>
    /// Takes A0 pointing to three words (+0, +4, +8) and returns 896 in V0 when some chained record
    /// passes the func_80014BCC test, otherwise 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004B810(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148139008u;
        // The word at 2148139008 + 3500 is a table pointer; the table is scanned when that pointer
        // is zero or its first word is nonzero.
        c.V0 = mem.ReadU32(c.V0 + 3500u);
        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 28u, c.S1);
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.SP + 24u, c.S0);
            goto L1;
        }
        mem.WriteU32(c.SP + 24u, c.S0);
        c.V0 = mem.ReadU32(c.V0);
        // A nonzero pointer whose first word is zero returns 0 at once, without touching the
        // table.
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
        goto L3;
    // L0 is the hit exit: the masked flag halfword is reloaded into V0, which is 896 because only
    // such records reach here.
    L0:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = mem.ReadU16(c.S0 + 2u);
        c.V0 = c.V0 & 3968u;
        goto L3;
    L1:
        c.V1 = 2148139008u;
        c.V1 = mem.ReadU32(c.V1 + 3500u);
        // The entry count sits at +68 and the entry array pointer at +72; a zero count returns 0.
        c.V0 = mem.ReadU32(c.V1 + 68u);
        if (c.V0 == 0u)
        {
            c.S1 = 0u;
        }
        else
        {
            c.S1 = 0u;
            c.S3 = 32767u;
            do
            {
                // Each pass reloads the array pointer and indexes 16-byte entries, so entry 3 is
                // at array + 48.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.V1 + 72u);
                c.V1 = c.S1 << 4;
                c.V1 = c.V1 + c.V0;
                c.A0 = mem.ReadU16(c.V1 + 10u);
                // A start index above 32767 (unsigned) means the entry has no chain and is
                // skipped.
                c.V0 = (uint)(c.S3 < c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 << 1;
                }
                else
                {
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = mem.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    // The index is turned into a 52-byte record address by ((i*3) << 2 + i) << 2 =
                    // 52*i, so index 3 lands 156 bytes past the base word at 2148139008 + 5260.
                    c.S0 = c.V1 + c.V0;
                    // A zero address, possible only when the base word is zero and the index is 0,
                    // ends the chain.
                    if (c.S0 != 0u)
                    {
                        do
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU16(c.S0 + 2u);
                            c.V1 = 896u;
                            c.V0 = c.V0 & 3968u;
                            // Only records whose bits 7 to 11 of the +2 halfword equal 896 are
                            // tested; the rest just advance the chain.
                            if (c.V0 == c.V1)
                            {
                                c.A0 = mem.ReadU32(c.S2);
                                c.A1 = mem.ReadU32(c.S2 + 8u);
                                c.A2 = c.S0;
                                c.RA = 2147793124u;
                                // func_80014BCC gets the words at A0 and A0+8 and the record
                                // address; int.MinValue counts as no result.
                                func_80014BCC(c, m);
                                c.A0 = c.V0;
                                c.V0 = 2147483648u;
                                if (c.A0 == c.V0)
                                {
                                    c.V1 = 1572864u;
                                }
                                else
                                {
                                    c.V1 = 1572864u;
                                    c.V0 = mem.ReadU32(c.S2 + 4u);
                                    // A result below the A0+4 word plus 1572864 is a hit and
                                    // returns through L0; for A0+4 = 0 a result of 1000000 hits
                                    // while 2000000 does not.
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        goto L0;
                                    }
                                }
                            }
                            // The record's first halfword is the next index in the chain, mapped
                            // the same way; a value above 32767 ends the chain with a zero
                            // address.
                            c.A2 = mem.ReadU16(c.S0);
                            c.V0 = (uint)(c.S3 < c.A2 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = c.A2 << 1;
                            }
                            else
                            {
                                c.V0 = c.A2 << 1;
                                c.V0 = c.V0 + c.A2;
                                c.V1 = 2148139008u;
                                c.V1 = mem.ReadU32(c.V1 + 5260u);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.A2;
                                c.V0 = c.V0 << 2;
                                c.A2 = c.V1 + c.V0;
                                goto L2;
                            }
                            c.A2 = 0u;
                        L2:
                            c.S0 = c.A2;
                        } while (c.S0 != 0u);
                    }
                }
                c.V1 = 2148139008u;
                // The pointer and count are read again on every pass, so the bound is whatever the
                // table holds after the Interrupts.Poll calls in the pass.
                c.V1 = mem.ReadU32(c.V1 + 3500u);
                c.V0 = mem.ReadU32(c.V1 + 68u);
                c.S1 = c.S1 + 1u;
                c.V0 = (uint)(c.S1 < c.V0 ? 1 : 0);
            } while (c.V0 != 0u);
        }
        // Scanning the whole table without a hit returns 0.
        c.V0 = 0u;
    // Both the early returns and the hit exit restore S0 to S3 and RA and release the 48-byte
    // frame here.
    L3:
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
}
