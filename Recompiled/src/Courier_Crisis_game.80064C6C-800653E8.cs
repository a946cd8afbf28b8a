/*
 * Each method works on registers in CpuContext and on memory through PSMemory. It saves RA and the
 * S registers it uses below SP and restores them before returning. func_80065070 and func_80064E50
 * both back up the 8-word block at 0x800F0000-18036 and copy its words 0 and 1 over words 3 and 4.
 * They hand that block to func_8005BFDC, set up the object in A0, then restore the block and call
 * func_8005BFDC again. func_80065070 also points the object's offset 3992 at a stack record, which
 * func_8006534C and func_80064C6C read back.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes the record pointer at A0+3992 and makes a run of func_80068D60 calls, each with an
    /// address in A0 and signed halfwords from the GP+560 table in A1 and A2. func_8006BB88
    /// returning 1 picks the first branch, and the record's words 0 and 4 pick the rest.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(InliningMode)]
    public static void func_80064C6C(CpuContext c, IMemory m)
    {
        var A = (PSMemory)m;

        c.SP = c.SP - 112;
        A.WriteU32(c.SP + 104, c.RA);
        A.WriteU32(c.SP + 100, c.S1);
        A.WriteU32(c.SP + 96, c.S0);
        c.S1 = A.ReadU32(c.A0 + 3992);
        c.RA = 0x80064C88;
        func_8006BB88(c, m);
        c.S0 = c.V0;
        c.V0 = 1;
        // Inside this branch S0 equals 1, and the repeated func_8006BB88 call is checked against
        // it.
        if (c.S0 == c.V0)
        {
            c.V1 = 0x800B0000;
            c.V1 = A.ReadU32(c.V1 - 11876);
            c.V0 = 0x800B0000;
            c.V0 = A.ReadU32(c.V0 - 26624);
            if (c.V1 == c.V0)
            {
                c.A1 = (uint)(short)A.ReadU16(c.GP + 560);
                c.A2 = (uint)(short)A.ReadU16(c.GP + 562);
                c.A0 = 0x80010000;
                c.A0 = c.A0 + 1388;
            }
            else
            {
                c.RA = 0x80064CD4;
                func_8006BB88(c, m);
                if (c.V0 != c.S0)
                {
                    // Skips only this branch's func_80068D60 call; the output at L0 still runs.
                    goto L0;
                }
                c.A1 = (uint)(short)A.ReadU16(c.GP + 560);
                c.A2 = (uint)(short)A.ReadU16(c.GP + 562);
                c.A0 = 0x80010000;
                c.A0 = c.A0 + 1416;
            }
            c.RA = 0x80064CF4;
            func_80068D60(c, m);
            L0:
            c.A1 = (uint)(short)A.ReadU16(c.GP + 564);
            c.A2 = (uint)(short)A.ReadU16(c.GP + 566);
            c.A0 = 0x80010000;
            c.A0 = c.A0 + 1444;
            c.RA = 0x80064D0C;
            func_80068D60(c, m);
            // func_80084C38 fills the stack buffer at SP+16 from the global word at
            // 0x800B0000-11876, with 1 in A2; the shared call after the if/else then passes that
            // buffer.
            c.A1 = 0x800B0000;
            c.A1 = A.ReadU32(c.A1 - 11876);
            c.A0 = c.SP + 16;
            c.A2 = 1;
            c.RA = 0x80064D20;
            func_80084C38(c, m);
            c.A1 = (uint)(short)A.ReadU16(c.GP + 568);
            c.A2 = (uint)(short)A.ReadU16(c.GP + 566);
            c.A0 = c.SP + 16;
        }
        else
        {
            c.A1 = (uint)(short)A.ReadU16(c.GP + 560);
            c.A2 = (uint)(short)A.ReadU16(c.GP + 562);
            c.A0 = 0x80010000;
            c.A0 = c.A0 + 1456;
        }
        // S0 is set to 1 here because the record checks below compare against it, after calls that
        // return their results in V0.
        c.S0 = 1;
        c.RA = 0x80064D48;
        func_80068D60(c, m);
        c.V0 = A.ReadU32(c.S1);
        if (c.V0 == c.S0)
        {
            c.A1 = (uint)(short)A.ReadU16(c.GP + 570);
            c.A2 = (uint)(short)A.ReadU16(c.GP + 572);
            c.A0 = c.S1 + 8;
            c.RA = 0x80064D68;
            func_80068D60(c, m);
            c.A1 = (uint)(short)A.ReadU16(c.GP + 578);
            c.A2 = (uint)(short)A.ReadU16(c.GP + 580);
            c.A0 = 0x80010000;
            c.A0 = c.A0 + 1484;
            c.RA = 0x80064D80;
            func_80068D60(c, m);
            c.V0 = A.ReadU8(c.S1 + 42);
            if (c.V0 == 0)
            {
                c.A1 = (uint)(short)A.ReadU16(c.GP + 582);
                c.A2 = (uint)(short)A.ReadU16(c.GP + 584);
                c.A0 = 0x80010000;
                c.A0 = c.A0 + 1500;
            }
            else
            {
                c.A1 = (uint)(short)A.ReadU16(c.GP + 582);
                c.A2 = (uint)(short)A.ReadU16(c.GP + 584);
                c.A0 = 0x80010000;
                c.A0 = c.A0 + 1512;
            }
        }
        else
        {
            // Record word 4 being zero ends the method with no further calls.
            c.V0 = A.ReadU32(c.S1 + 4);
            if (c.V0 == 0)
            {
                goto L2;
            }
            c.A1 = (uint)(short)A.ReadU16(c.GP + 574);
            c.A2 = (uint)(short)A.ReadU16(c.GP + 576);
            c.A0 = 0x80010000;
            c.A0 = c.A0 + 1524;
            c.RA = 0x80064DE8;
            func_80068D60(c, m);
            c.RA = 0x80064DF0;
            func_8006A540(c, m);
            // A func_8006A540 result of 1 passes S1+8 straight to the call at L1; any other result
            // first builds a copy in the buffer at SP+56.
            if (c.V0 != c.S0)
            {
                c.S0 = c.SP + 56;
            }
            else
            {
                c.S0 = c.SP + 56;
                c.A1 = (uint)(short)A.ReadU16(c.GP + 570);
                c.A2 = (uint)(short)A.ReadU16(c.GP + 572);
                c.A0 = c.S1 + 8;
                goto L1;
            }
            c.A0 = c.S0;
            c.A1 = c.S1 + 8;
            c.RA = 0x80064E14;
            // func_8008F050 gets SP+56 and S1+8. Then the signed byte at S1+41 serves as an offset
            // into that buffer, and the value 45 is stored there; e.g. offset 3 writes to SP+59.
            func_8008F050(c, m);
            c.V0 = (uint)(sbyte)A.ReadU8(c.S1 + 41);
            c.V1 = 45;
            c.V0 = c.S0 + c.V0;
            A.WriteU8(c.V0, (byte)c.V1);
            c.A1 = (uint)(short)A.ReadU16(c.GP + 570);
            c.A2 = (uint)(short)A.ReadU16(c.GP + 572);
            c.A0 = c.S0;
        }
        L1:
        c.RA = 0x80064E38;
        func_80068D60(c, m);
        L2:
        c.RA = A.ReadU32(c.SP + 104);
        c.S1 = A.ReadU32(c.SP + 100);
        c.S0 = A.ReadU32(c.SP + 96);
        c.SP = c.SP + 112;
    }

    /// <summary>
    /// Sets up the object in A0 with no record: calls func_800689E8 and func_80068A34 on it and
    /// zeroes its fields at 3992 and 4000 to 4008. It stores 0x80064F64 (0x80060000+20324, the
    /// number in func_80064F64's name) at 3996, then runs func_80066364.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(InliningMode)]
    public static void func_80064E50(CpuContext c, IMemory m)
    {
        var A = (PSMemory)m;

        c.SP = c.SP - 64;
        A.WriteU32(c.SP + 52, c.S1);
        c.S1 = 0x800F0000;
        c.S1 = c.S1 - 18036;
        A.WriteU32(c.SP + 56, c.RA);
        A.WriteU32(c.SP + 48, c.S0);
        c.V0 = A.ReadU32(c.S1);
        c.V1 = 0x800F0000;
        c.V1 = A.ReadU32(c.V1 - 18032);
        c.S0 = c.A0;
        c.A0 = A.ReadU32(c.S1);
        c.A1 = A.ReadU32(c.S1 + 4);
        c.A2 = A.ReadU32(c.S1 + 8);
        c.A3 = A.ReadU32(c.S1 + 12);
        A.WriteU32(c.SP + 16, c.A0);
        A.WriteU32(c.SP + 20, c.A1);
        A.WriteU32(c.SP + 24, c.A2);
        A.WriteU32(c.SP + 28, c.A3);
        c.A0 = A.ReadU32(c.S1 + 16);
        c.A1 = A.ReadU32(c.S1 + 20);
        c.A2 = A.ReadU32(c.S1 + 24);
        c.A3 = A.ReadU32(c.S1 + 28);
        A.WriteU32(c.SP + 32, c.A0);
        A.WriteU32(c.SP + 36, c.A1);
        A.WriteU32(c.SP + 40, c.A2);
        A.WriteU32(c.SP + 44, c.A3);
        // Addresses -18024 and -18020 are words 3 and 4 of the block at S1, so words 0 and 1 are
        // duplicated there; the unchanged copy at SP+16..47 is written back after func_80066364.
        c.At = 0x800F0000;
        A.WriteU32(c.At - 18024, c.V0);
        c.At = 0x800F0000;
        A.WriteU32(c.At - 18020, c.V1);
        c.A0 = c.S1;
        c.RA = 0x80064ED0;
        func_8005BFDC(c, m);
        c.A0 = c.S0;
        c.RA = 0x80064ED8;
        func_800689E8(c, m);
        c.A0 = c.S0;
        c.RA = 0x80064EE0;
        func_80068A34(c, m);
        c.A0 = c.S0;
        c.V0 = 0x80060000;
        c.V0 = c.V0 + 20324;
        A.WriteU32(c.A0 + 3992, 0);
        A.WriteU32(c.A0 + 3996, c.V0);
        A.WriteU32(c.A0 + 4000, 0);
        A.WriteU32(c.A0 + 4004, 0);
        A.WriteU32(c.A0 + 4008, 0);
        c.RA = 0x80064F04;
        func_80066364(c, m);
        c.V0 = A.ReadU32(c.SP + 16);
        c.V1 = A.ReadU32(c.SP + 20);
        c.A0 = A.ReadU32(c.SP + 24);
        c.A1 = A.ReadU32(c.SP + 28);
        A.WriteU32(c.S1, c.V0);
        A.WriteU32(c.S1 + 4, c.V1);
        A.WriteU32(c.S1 + 8, c.A0);
        A.WriteU32(c.S1 + 12, c.A1);
        c.V0 = A.ReadU32(c.SP + 32);
        c.V1 = A.ReadU32(c.SP + 36);
        c.A0 = A.ReadU32(c.SP + 40);
        c.A1 = A.ReadU32(c.SP + 44);
        A.WriteU32(c.S1 + 16, c.V0);
        A.WriteU32(c.S1 + 20, c.V1);
        A.WriteU32(c.S1 + 24, c.A0);
        A.WriteU32(c.S1 + 28, c.A1);
        c.A0 = c.S1;
        c.RA = 0x80064F4C;
        func_8005BFDC(c, m);
        c.RA = A.ReadU32(c.SP + 56);
        c.S1 = A.ReadU32(c.SP + 52);
        c.S0 = A.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Acts on the first matching case of the bit mask from func_80062C10. Bit 8 raises the word at
    /// 0x800B0000-10996 if it is below 2, and bit 4 lowers it if it is nonzero; either change
    /// stores func_800653E8's result through S1 and calls func_8006C574 with 0, then func_800687BC.
    /// With neither bit set, any bit of 0x01400030 does nothing, and any bit of 0x0A000000 stores 2
    /// and calls func_8006C574 with 1, then func_800687BC. Failing both, bit 1 calls func_8006C574
    /// with 1 and stores 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(InliningMode)]
    public static void func_80064F64(CpuContext c, IMemory m)
    {
        var A = (PSMemory)m;

        c.SP = c.SP - 32;
        A.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        A.WriteU32(c.SP + 24, c.RA);
        A.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x80064F7C;
        func_80062C10(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.RA = 0x80064F88;
        func_8006A558(c, m);
        c.V0 = c.S0 & 8;
        if (c.V0 == 0)
        {
            c.V0 = c.S0 & 4;
        }
        else
        {
            c.V0 = c.S0 & 4;
            c.A1 = 0x800B0000;
            c.A1 = c.A1 - 10996;
            c.V1 = A.ReadU32(c.A1);
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = c.A1 - 880;
                goto L2;
            }
            // A0 is the counter address minus 880, so func_800653E8's read of A0+880 sees the new
            // count; e.g. 0 becomes 1, which maps to 6.
            c.A0 = c.A1 - 880;
            c.V0 = c.V1 + 1;
            A.WriteU32(c.A1, c.V0);
            c.RA = 0x80064FBC;
            func_800653E8(c, m);
            c.A0 = 0;
            A.WriteU32(c.S1, c.V0);
            goto L0;
        }
        if (c.V0 == 0)
        {
            c.V0 = 0x01400000;
        }
        else
        {
            c.V0 = 0x01400000;
            c.V1 = 0x800B0000;
            c.V1 = c.V1 - 10996;
            c.V0 = A.ReadU32(c.V1);
            // A count of 0 ends the method unchanged; otherwise it is lowered, e.g. 2 to 1.
            if (c.V0 == 0)
            {
                c.A0 = c.V1 - 880;
                goto L2;
            }
            c.A0 = c.V1 - 880;
            c.V0 = c.V0 - 1;
            A.WriteU32(c.V1, c.V0);
            c.RA = 0x80064FF4;
            func_800653E8(c, m);
            c.A0 = 0;
            A.WriteU32(c.S1, c.V0);
            goto L0;
        }
        // V0 holds 0x01400000 from both arms, so the mask is 0x01400030; a match ends the method
        // before the later checks.
        c.V0 = c.V0 | 48;
        c.V0 = c.S0 & c.V0;
        if (c.V0 != 0)
        {
            c.V0 = 0x0A000000;
            goto L2;
        }
        c.V0 = 0x0A000000;
        c.V0 = c.S0 & c.V0;
        if (c.V0 == 0)
        {
            c.V0 = 2;
            goto L1;
        }
        c.V0 = 2;
        A.WriteU32(c.S1, c.V0);
        c.A0 = 1;
        L0:
        c.RA = 0x8006502C;
        func_8006C574(c, m);
        c.RA = 0x80065034;
        func_800687BC(c, m);
        goto L2;
        L1:
        c.V0 = c.S0 & 1;
        if (c.V0 != 0)
        {
            c.A0 = 1;
            c.RA = 0x80065050;
            func_8006C574(c, m);
            c.V0 = 2;
            A.WriteU32(c.S1, c.V0);
        }
        L2:
        c.RA = A.ReadU32(c.SP + 24);
        c.S1 = A.ReadU32(c.SP + 20);
        c.S0 = A.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Builds a 28-byte record at SP+16: word 3, the 8 bytes at 0x800B0000-11004, func_8006DA00's
    /// result, the word at 0x800B0000-10988, word 3 again, then 0. It points the object's offset
    /// 3992 at this record and offsets 3996 to 4008 at fixed addresses, then runs func_8006534C and
    /// func_80066364. Finally it writes record bytes 4..11, 12..15 and 16..19 back to
    /// 0x800B0000-11004, -10992 and -10988, leaving -10996 untouched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(InliningMode)]
    public static void func_80065070(CpuContext c, IMemory m)
    {
        var A = (PSMemory)m;

        c.SP = c.SP - 88;
        A.WriteU32(c.SP + 80, c.S0);
        c.S0 = c.A0;
        c.A0 = 0x800F0000;
        c.A0 = c.A0 - 18036;
        A.WriteU32(c.SP + 84, c.RA);
        c.V0 = A.ReadU32(c.A0);
        c.V1 = 0x800F0000;
        c.V1 = A.ReadU32(c.V1 - 18032);
        c.A1 = A.ReadU32(c.A0);
        c.A2 = A.ReadU32(c.A0 + 4);
        c.A3 = A.ReadU32(c.A0 + 8);
        c.T0 = A.ReadU32(c.A0 + 12);
        A.WriteU32(c.SP + 48, c.A1);
        A.WriteU32(c.SP + 52, c.A2);
        A.WriteU32(c.SP + 56, c.A3);
        A.WriteU32(c.SP + 60, c.T0);
        c.A1 = A.ReadU32(c.A0 + 16);
        c.A2 = A.ReadU32(c.A0 + 20);
        c.A3 = A.ReadU32(c.A0 + 24);
        c.T0 = A.ReadU32(c.A0 + 28);
        A.WriteU32(c.SP + 64, c.A1);
        A.WriteU32(c.SP + 68, c.A2);
        A.WriteU32(c.SP + 72, c.A3);
        A.WriteU32(c.SP + 76, c.T0);
        c.At = 0x800F0000;
        A.WriteU32(c.At - 18024, c.V0);
        c.At = 0x800F0000;
        A.WriteU32(c.At - 18020, c.V1);
        c.RA = 0x800650EC;
        func_8005BFDC(c, m);
        c.V0 = 3;
        A.WriteU32(c.SP + 16, c.V0);
        c.A1 = 0x800B0000;
        c.A1 = c.A1 - 11004;
        // Left/right word pairs copy the 8 bytes without needing 4-byte alignment.
        c.V0 = A.ReadWordLeft(c.V0, c.A1 + 3);
        c.V0 = A.ReadWordRight(c.V0, c.A1);
        c.V1 = A.ReadWordLeft(c.V1, c.A1 + 7);
        c.V1 = A.ReadWordRight(c.V1, c.A1 + 4);
        A.WriteWordLeft(c.SP + 20 + 3, c.V0);
        A.WriteWordRight(c.SP + 20, c.V0);
        A.WriteWordLeft(c.SP + 24 + 3, c.V1);
        A.WriteWordRight(c.SP + 24, c.V1);
        c.RA = 0x80065124;
        func_8006DA00(c, m);
        c.V1 = 0x800B0000;
        c.V1 = A.ReadU32(c.V1 - 10988);
        c.A1 = A.ReadU32(c.SP + 16);
        c.A0 = c.S0;
        A.WriteU32(c.SP + 32, c.V1);
        A.WriteU32(c.SP + 36, c.A1);
        A.WriteU32(c.SP + 40, 0);
        A.WriteU32(c.SP + 28, c.V0);
        c.RA = 0x80065148;
        func_800689E8(c, m);
        c.A0 = c.S0;
        c.RA = 0x80065150;
        func_80068A34(c, m);
        c.A0 = c.S0;
        c.V0 = c.SP + 16;
        // The pointer refers to this stack frame, so it is only valid until this method returns.
        A.WriteU32(c.S0 + 3992, c.V0);
        c.V0 = 0x80060000;
        c.V0 = c.V0 + 14208;
        A.WriteU32(c.S0 + 3996, c.V0);
        c.V0 = 0x80070000;
        c.V0 = c.V0 - 31092;
        A.WriteU32(c.S0 + 4000, c.V0);
        c.V0 = 0x80070000;
        c.V0 = c.V0 - 20300;
        A.WriteU32(c.S0 + 4004, c.V0);
        c.V0 = 0x80070000;
        c.V0 = c.V0 - 25152;
        A.WriteU32(c.S0 + 4008, c.V0);
        c.RA = 0x80065190;
        func_8006534C(c, m);
        c.A0 = c.S0;
        c.RA = 0x80065198;
        func_80066364(c, m);
        c.V1 = A.ReadU32(c.SP + 16);
        if (c.V1 == 0)
        {
            c.V0 = 5;
        }
        else
        {
            c.V0 = 5;
            if (c.V1 == c.V0)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                // Table entries are 12 bytes, with index*12 built as ((v*2)+v)*4. Values 0 and 5
                // skip the lookup, and func_8007CD88 runs only when the entry's word at
                // 0x80090000+32644 is 1.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.At = 0x80090000;
                c.At = c.At + c.V0;
                c.V1 = A.ReadU32(c.At + 32644);
                c.V0 = 1;
                if (c.V1 != c.V0)
                {
                    c.A1 = 2;
                }
                else
                {
                    c.A1 = 2;
                    // The record's word at offset 20 (SP+36) indexes the same table. Its signed
                    // halfword at 0x80090000+32636 goes in A0, with 2 in A1, 5 in A2 and that
                    // index's low byte in A3.
                    c.A3 = A.ReadU32(c.SP + 20 + 16);
                    c.V0 = c.A3 << 1;
                    c.V0 = c.V0 + c.A3;
                    c.V0 = c.V0 << 2;
                    c.At = 0x80090000;
                    c.At = c.At + c.V0;
                    c.A0 = (uint)(short)A.ReadU16(c.At + 32636);
                    c.A2 = 5;
                    c.A3 = c.A3 & 255;
                    c.RA = 0x800651FC;
                    func_8007CD88(c, m);
                }
            }
        }
        c.V0 = A.ReadU32(c.SP + 28);
        c.V1 = A.ReadU32(c.SP + 32);
        c.A0 = 0x800B0000;
        // A0 still holds 0x800B0000-11004 after the writes, so func_800652C0 reads the refreshed
        // global halfwords.
        c.A0 = c.A0 - 11004;
        c.A1 = A.ReadWordLeft(c.A1, c.SP + 20 + 3);
        c.A1 = A.ReadWordRight(c.A1, c.SP + 20);
        c.A2 = A.ReadWordLeft(c.A2, c.SP + 24 + 3);
        c.A2 = A.ReadWordRight(c.A2, c.SP + 24);
        A.WriteWordLeft(c.A0 + 3, c.A1);
        A.WriteWordRight(c.A0, c.A1);
        A.WriteWordLeft(c.A0 + 7, c.A2);
        A.WriteWordRight(c.A0 + 4, c.A2);
        c.At = 0x800B0000;
        A.WriteU32(c.At - 10992, c.V0);
        c.At = 0x800B0000;
        A.WriteU32(c.At - 10988, c.V1);
        c.RA = 0x80065244;
        func_800652C0(c, m);
        c.RA = 0x8006524C;
        func_80068E7C(c, m);
        c.A0 = c.S0;
        c.A1 = 5;
        c.A2 = 5;
        c.RA = 0x8006525C;
        func_80068960(c, m);
        c.A0 = 0x800F0000;
        c.A0 = c.A0 - 18036;
        c.V0 = A.ReadU32(c.SP + 48);
        c.V1 = A.ReadU32(c.SP + 52);
        c.A1 = A.ReadU32(c.SP + 56);
        c.A2 = A.ReadU32(c.SP + 60);
        A.WriteU32(c.A0, c.V0);
        A.WriteU32(c.A0 + 4, c.V1);
        A.WriteU32(c.A0 + 8, c.A1);
        A.WriteU32(c.A0 + 12, c.A2);
        c.V0 = A.ReadU32(c.SP + 64);
        c.V1 = A.ReadU32(c.SP + 68);
        c.A1 = A.ReadU32(c.SP + 72);
        c.A2 = A.ReadU32(c.SP + 76);
        A.WriteU32(c.A0 + 16, c.V0);
        A.WriteU32(c.A0 + 20, c.V1);
        A.WriteU32(c.A0 + 24, c.A1);
        A.WriteU32(c.A0 + 28, c.A2);
        c.RA = 0x800652AC;
        func_8005BFDC(c, m);
        c.RA = A.ReadU32(c.SP + 84);
        c.S0 = A.ReadU32(c.SP + 80);
        c.SP = c.SP + 88;
    }

    /// <summary>
    /// Passes the signed halfwords at A0, A0+2, A0+4 and A0+6 to four calls in order, then a scaled
    /// form of A0+6 to func_8007F060.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(InliningMode)]
    public static void func_800652C0(CpuContext c, IMemory m)
    {
        var A = (PSMemory)m;

        c.SP = c.SP - 24;
        A.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        A.WriteU32(c.SP + 20, c.RA);
        c.A0 = (uint)(short)A.ReadU16(c.S0);
        c.RA = 0x800652DC;
        func_80082864(c, m);
        c.A0 = (uint)(short)A.ReadU16(c.S0 + 2);
        c.RA = 0x800652E8;
        func_8008217C(c, m);
        c.A0 = (uint)(short)A.ReadU16(c.S0 + 4);
        c.RA = 0x800652F4;
        func_8007BEEC(c, m);
        c.A0 = (uint)(short)A.ReadU16(c.S0 + 6);
        c.RA = 0x80065300;
        func_8007BEA0(c, m);
        // v*200 is built as ((v*3)*8+v)*8. Taking HI of its product with 0x80808081, then shifting
        // left 9 and arithmetic right 16, gives about v*200/255; e.g. v=255 gives 51000, then HI
        // 25600, then 200.
        c.V1 = A.ReadU16(c.S0 + 6);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V1 = 0x80800000;
        c.V1 = c.V1 | 32897;
        {
            ulong r = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)(r);
            c.HI = (uint)(r >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.A1 << 9;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.RA = 0x80065338;
        func_8007F060(c, m);
        c.RA = A.ReadU32(c.SP + 20);
        c.S0 = A.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls func_80068960 on the object in A0 with 37 for each index 0 to 5, skipping the index
    /// equal to word 0 of the record at A0+3992. It then calls once with the halfword at the
    /// record's start and 36, so with word 0 at 3, index 3 gets only 36.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(InliningMode)]
    public static void func_8006534C(CpuContext c, IMemory m)
    {
        var A = (PSMemory)m;

        c.SP = c.SP - 32;
        A.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        A.WriteU32(c.SP + 28, c.RA);
        A.WriteU32(c.SP + 24, c.S2);
        A.WriteU32(c.SP + 16, c.S0);
        c.S2 = A.ReadU32(c.S1 + 3992);
        c.S0 = 0;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = A.ReadU32(c.S2);
            if (c.V0 == c.S0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = c.S0 & 65535;
                c.A2 = 37;
                c.RA = 0x80065388;
                func_80068960(c, m);
            }
            c.S0 = c.S0 + 1;
            c.V0 = (uint)(c.S0 < 6 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = c.S1;
        }
        c.A0 = c.S1;
        c.A1 = A.ReadU16(c.S2);
        c.A2 = 36;
        c.RA = 0x800653A4;
        func_80068960(c, m);
        c.RA = A.ReadU32(c.SP + 28);
        c.S2 = A.ReadU32(c.SP + 24);
        c.S1 = A.ReadU32(c.SP + 20);
        c.S0 = A.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Returns 216 minus A0*72 (built as (A0*8+A0)*8) in V0, adding 360 once if the result is
    /// negative: A0=1 gives 144, and A0=4 gives -72+360=288. The single add keeps results in 0..359
    /// only for A0 from 0 to 8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(InliningMode)]
    public static void func_800653C0(CpuContext c, IMemory m)
    {
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V1 = 216;
        c.V0 = c.V1 - c.V0;
        if ((int)c.V0 < 0)
        {
            c.V0 = c.V0 + 360;
        }
    }

    /// <summary>
    /// Maps the word at A0+880 to V0: 0 gives 5, 1 gives 6, 2 gives 7 and any other value 5. A0
    /// ends up holding the same result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(InliningMode)]
    public static void func_800653E8(CpuContext c, IMemory m)
    {
        var A = (PSMemory)m;

        c.V1 = A.ReadU32(c.A0 + 880);
        if (c.V1 == 0)
        {
            c.A0 = 5;
        }
        else
        {
            c.A0 = 5;
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.A0 = 6;
            }
            else
            {
                c.V0 = 2;
                if (c.V1 == c.V0)
                {
                    c.A0 = 7;
                }
            }
        }
        c.V0 = c.A0;
    }
}
