/*
 * Builds 20-byte command records in a 64-slot list whose count is the word at GP+1388, and runs a
 * small state machine for records aimed at targets 10 and 11 (the A3 argument). func_8007CA68,
 * func_8007CB54 and func_8007CD88 each claim the next slot and write a record tagged 2, 0 or 1;
 * the other methods only choose arguments for them. func_8007C71C starts or refreshes both targets
 * at a level that falls with a position's distance from the point at 0x800AF874/0x800AF87C.
 * func_8007C8BC fades and stops them as ticks of the counter at 0x800913DC pass, and func_8007C874
 * stops them at once. They share the state at GP+1408, its timestamp at GP+1412, the last position
 * at GP+1420/1424 and the last level at GP+1416.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game {
/// <summary>
/// Takes a position in A0/A1, which S3/S4 keep across the calls, and puts its func_8007CE40 level
/// (255 near, 0 far) in S2. In state 0 both targets get tag-0 records whose fourth stack argument
/// is 1. In any other state they get tag-2 records instead, but in state 1 a level below the stored
/// one is ignored and nothing changes. Every accepted call ends in state 1 with a fresh timestamp.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007C71C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 56u;
    a.WriteU32(c.SP + 44u, c.S3);
    c.S3 = c.A0;
    a.WriteU32(c.SP + 48u, c.S4);
    c.S4 = c.A1;
    a.WriteU32(c.SP + 52u, c.RA);
    a.WriteU32(c.SP + 40u, c.S2);
    a.WriteU32(c.SP + 36u, c.S1);
    a.WriteU32(c.SP + 32u, c.S0);
    c.RA = 2147993412u;
    func_8007CE40(c, m);
    // State word shared with func_8007C874 and func_8007C8BC; it holds 0, 1 or 2.
    c.V1 = a.ReadU32(c.GP + 1408u);
    if (c.V1 != 0u) {
        c.S2 = c.V0;
    } else {
        c.S2 = c.V0;
        c.A0 = 16u;
        c.A1 = 0u;
        c.A2 = 5u;
        c.A3 = 10u;
        c.V0 = 4800u;
        // Level narrowed to signed 16 bits before it becomes the second stack argument, which the
        // callee treats as the level.
        c.S0 = c.S2 << 16;
        c.S0 = (uint)((int)c.S0 >> 16);
        c.S1 = 1u;
        // Stack words at SP+16..28 are the callee's extra arguments; func_8007CB54 lowers SP by 8
        // and reads them at SP+24..36.
        a.WriteU32(c.SP + 16u, c.V0);
        a.WriteU32(c.SP + 20u, c.S0);
        a.WriteU32(c.SP + 24u, 0u);
        a.WriteU32(c.SP + 28u, c.S1);
        c.RA = 2147993480u;
        func_8007CB54(c, m);
        c.A0 = 16u;
        c.A1 = 0u;
        c.A2 = 5u;
        c.A3 = 11u;
        c.V0 = 6000u;
        a.WriteU32(c.SP + 16u, c.V0);
        a.WriteU32(c.SP + 20u, c.S0);
        a.WriteU32(c.SP + 24u, 0u);
        a.WriteU32(c.SP + 28u, c.S1);
        c.RA = 2147993520u;
        func_8007CB54(c, m);
        goto L0;
    }
    // Level stored by the last accepted call, compared below as a signed halfword.
    c.A0 = a.ReadU16(c.GP + 1416u);
    c.V0 = 1u;
    // Only state 1 applies the comparison. In state 2 both targets are refreshed unconditionally,
    // which also puts the machine back in state 1.
    if (c.V1 != c.V0) {
        c.V1 = c.S2 << 16;
    } else {
        c.V1 = c.S2 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.A0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // A new level below the stored one, e.g. 90 against 120, jumps to L1 and leaves records,
        // state and timestamp untouched.
        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V1 != 0u) {
            goto L1;
        }
    }
    c.A0 = 16u;
    c.A1 = 0u;
    c.A2 = 5u;
    c.A3 = 10u;
    c.V0 = 4800u;
    c.S0 = c.S2 << 16;
    c.S0 = (uint)((int)c.S0 >> 16);
    a.WriteU32(c.SP + 16u, c.V0);
    a.WriteU32(c.SP + 20u, c.S0);
    a.WriteU32(c.SP + 24u, 0u);
    c.RA = 2147993612u;
    // func_8007CA68 takes three stack arguments, so SP+28 is not written on this path.
    func_8007CA68(c, m);
    c.A0 = 16u;
    c.A1 = 0u;
    c.A2 = 5u;
    c.A3 = 11u;
    c.V0 = 6000u;
    a.WriteU32(c.SP + 16u, c.V0);
    a.WriteU32(c.SP + 20u, c.S0);
    a.WriteU32(c.SP + 24u, 0u);
    c.RA = 2147993648u;
    func_8007CA68(c, m);
    L0: ;
    // Common tail: remember position and level, set state 1 and restamp GP+1412, so func_8007C8BC
    // measures idle time from this call.
    a.WriteU32(c.GP + 1420u, c.S3);
    a.WriteU32(c.GP + 1424u, c.S4);
    a.WriteU16(c.GP + 1416u, (ushort)c.S2);
    c.V0 = 1u;
    c.V1 = 2148139008u;
    c.V1 = a.ReadU32(c.V1 + 5084u);
    a.WriteU32(c.GP + 1408u, c.V0);
    a.WriteU32(c.GP + 1412u, c.V1);
    L1: ;
    c.RA = a.ReadU32(c.SP + 52u);
    c.S4 = a.ReadU32(c.SP + 48u);
    c.S3 = a.ReadU32(c.SP + 44u);
    c.S2 = a.ReadU32(c.SP + 40u);
    c.S1 = a.ReadU32(c.SP + 36u);
    c.S0 = a.ReadU32(c.SP + 32u);
    c.SP = c.SP + 56u;
}
/// <summary>
/// In a nonzero state, queues one tag-1 record (A0 16, A1 0, A2 5, A3 255), then sets state 0 and
/// restamps GP+1412. In state 0 it does nothing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007C874(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = a.ReadU32(c.GP + 1408u);
    c.SP = c.SP - 24u;
    if (c.V0 == 0u) {
        a.WriteU32(c.SP + 16u, c.RA);
    } else {
        a.WriteU32(c.SP + 16u, c.RA);
        c.A0 = 16u;
        c.A1 = 0u;
        c.A2 = 5u;
        c.A3 = 255u;
        c.RA = 2147993752u;
        func_8007CD88(c, m);
        a.WriteU32(c.GP + 1408u, 0u);
        c.V0 = 2148139008u;
        c.V0 = a.ReadU32(c.V0 + 5084u);
        a.WriteU32(c.GP + 1412u, c.V0);
    }
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}
/// <summary>
/// Advances the state machine by S1, the ticks since GP+1412. A nonzero result from func_80046D78
/// stops everything through func_8007C874. State 1 waits until 31 ticks have passed, then sets
/// target 11 to level 0 and enters state 2 with a new timestamp. State 2 fades target 10 over 60
/// ticks, and at 61 or more it queues the tag-1 stop and returns to state 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007C8BC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 56u;
    a.WriteU32(c.SP + 40u, c.S0);
    c.S0 = a.ReadU32(c.GP + 1408u);
    a.WriteU32(c.SP + 48u, c.RA);
    if (c.S0 == 0u) {
        a.WriteU32(c.SP + 44u, c.S1);
    } else {
        a.WriteU32(c.SP + 44u, c.S1);
        c.RA = 2147993820u;
        func_80046D78(c, m);
        if (c.V0 != 0u) {
            c.RA = 2147993836u;
            func_8007C874(c, m);
        } else {
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 5084u);
            c.V1 = a.ReadU32(c.GP + 1412u);
            // The subtraction is unsigned and the comparisons are signed, so a counter that wraps
            // still gives a small positive difference.
            c.S1 = c.V0 - c.V1;
            c.V0 = 1u;
            // States other than 1 and 2 reach L1 without doing anything.
            if (c.S0 != c.V0) {
                if (c.S0 == 0u) {
                    c.V0 = 2u;
                    goto L1;
                }
                c.V0 = 2u;
                if (c.S0 == c.V0) {
                    c.V0 = (uint)((int)c.S1 < 61 ? 1 : 0);
                    goto L0;
                }
                c.V0 = (uint)((int)c.S1 < 61 ? 1 : 0);
                goto L1;
            }
            // State 1 with fewer than 31 ticks since the last func_8007C71C call returns without
            // change.
            c.V0 = (uint)((int)c.S1 < 31 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = 16u;
                goto L1;
            }
            c.A0 = 16u;
            c.A1 = 0u;
            c.A2 = 5u;
            c.A3 = 11u;
            c.V0 = 6000u;
            // Target 11 is sent level 0, with 6000 as its first stack argument, matching
            // func_8007C71C.
            a.WriteU32(c.SP + 16u, c.V0);
            a.WriteU32(c.SP + 20u, 0u);
            a.WriteU32(c.SP + 24u, 0u);
            c.RA = 2147993944u;
            func_8007CA68(c, m);
            c.V0 = 2u;
            c.V1 = 2148139008u;
            c.V1 = a.ReadU32(c.V1 + 5084u);
            // Entering state 2 restamps GP+1412, so the 60-tick fade below is timed from this
            // point.
            a.WriteU32(c.GP + 1408u, c.V0);
            a.WriteU32(c.GP + 1412u, c.V1);
            goto L1;
            L0: ;
            // At 61 ticks or more in state 2, the stop record is queued and state returns to 0,
            // exactly as in func_8007C874.
            if (c.V0 != 0u) {
                c.A0 = 16u;
            } else {
                c.A0 = 16u;
                c.A1 = 0u;
                c.A2 = 5u;
                c.A3 = 255u;
                c.RA = 2147993996u;
                func_8007CD88(c, m);
                a.WriteU32(c.GP + 1408u, 0u);
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 5084u);
                a.WriteU32(c.GP + 1412u, c.V0);
                goto L1;
            }
            // Still fading, so the level is recomputed for the position func_8007C71C last stored.
            // The copies at SP+32/36 are not read again in this method.
            c.A0 = a.ReadU32(c.GP + 1420u);
            c.A1 = a.ReadU32(c.GP + 1424u);
            a.WriteU32(c.SP + 32u, c.A0);
            a.WriteU32(c.SP + 36u, c.A1);
            c.RA = 2147994044u;
            func_8007CE40(c, m);
            // A1 = 0x88888889. The product's HI plus the dividend, shifted right 5 and
            // sign-corrected, divides (60 - S1) * 255 by 60. With S1 = 30, 7650 / 60 = 127.
            c.A1 = 2290614272u;
            c.A1 = c.A1 | 34953u;
            c.A0 = 60u;
            c.A0 = c.A0 - c.S1;
            c.V1 = c.A0 << 8;
            c.V1 = c.V1 - c.A0;
            long product = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.T1 = c.HI;
            c.T0 = c.T1 + c.V1;
            c.T0 = (uint)((int)c.T0 >> 5);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.T0 - c.V1;
            c.T0 = c.T0 << 16;
            c.T0 = (uint)((int)c.T0 >> 16);
            // The fade factor times the distance level is divided by 255 using 0x80808081 (HI plus
            // dividend, shift 7, sign fix). For example, factor 127 and level 200 give 25400 / 255
            // = 99.
            long product2 = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T0 = c.LO;
            c.V0 = 2155872256u;
            c.V0 = c.V0 | 32897u;
            long product3 = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.A0 = 16u;
            c.A1 = 0u;
            c.A2 = 5u;
            c.A3 = 10u;
            a.WriteU32(c.SP + 24u, 0u);
            c.V0 = 4800u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.T1 = c.HI;
            c.V0 = c.T1 + c.T0;
            c.V0 = (uint)((int)c.V0 >> 7);
            c.T0 = (uint)((int)c.T0 >> 31);
            c.V0 = c.V0 - c.T0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // The faded level becomes target 10's second stack argument.
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147994192u;
            func_8007CA68(c, m);
        }
    }
    L1: ;
    c.RA = a.ReadU32(c.SP + 48u);
    c.S1 = a.ReadU32(c.SP + 44u);
    c.S0 = a.ReadU32(c.SP + 40u);
    c.SP = c.SP + 56u;
}
/// <summary>
/// Queues a tag-2 record. A0 goes to +4 as a halfword, the low bytes of A1, A2 and A3 go to +6, +7
/// and +8, and the three stack arguments go to +10, +12 and +14. When A1's low byte is 0 or 1, the
/// level (second stack argument) is first scaled by the signed halfword at GP+1392 and divided by
/// 255; for example 200 with 128 gives 25600 / 255 = 100. Otherwise the level is stored unchanged.
/// With 64 records already queued, nothing is written.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CA68(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 8u;
    // With SP lowered by 8, the caller's SP+16/20/24 words are read here at SP+24/28/32.
    c.V0 = a.ReadU32(c.SP + 28u);
    c.T2 = c.A0;
    c.T1 = c.A1;
    c.T3 = a.ReadU16(c.SP + 24u);
    c.T4 = a.ReadU16(c.SP + 32u);
    c.A1 = c.A1 & 255u;
    c.A1 = (uint)(c.A1 < 2u ? 1 : 0);
    if (c.A1 == 0u) {
        c.T0 = c.V0;
    } else {
        c.T0 = c.V0;
        c.V1 = (uint)(short)a.ReadU16(c.GP + 1392u);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        c.V1 = 2155872256u;
        c.V1 = c.V1 | 32897u;
        long product2 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product2;
        c.HI = (uint)(product2 >> 32);
        c.T5 = c.HI;
        c.V1 = c.T5 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 7);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.T0 = c.V1 - c.V0;
    }
    // GP+1388 counts queued records. Slot n sits at 0x80099868 + n*20 (n*4 + n, then times 4), so
    // n = 3 gives 0x800998A4. Only counts below 64 claim a slot and increment.
    c.A0 = a.ReadU32(c.GP + 1388u);
    c.V0 = (uint)((int)c.A0 < 64 ? 1 : 0);
    if (c.V0 == 0u) {
        c.V0 = c.A0 << 2;
    } else {
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V1 = 2148204544u;
        c.V1 = c.V1 - 26520u;
        c.V0 = c.V0 + c.V1;
        // The slot address is parked at SP and reloaded for each store. A1 is reused as the "slot
        // claimed" flag.
        a.WriteU32(c.SP, c.V0);
        c.V0 = c.A0 + 1u;
        a.WriteU32(c.GP + 1388u, c.V0);
        c.A1 = 1u;
        goto L0;
    }
    c.A1 = 0u;
    L0: ;
    if (c.A1 == 0u) {
        c.V0 = 2u;
    } else {
        c.V0 = 2u;
        c.V1 = a.ReadU32(c.SP);
        // Tag 2 goes in the first word and the fields fill +4..+15. Bytes +16..+19 are not written
        // by this method.
        a.WriteU8(c.V1 + 6u, (byte)c.T1);
        c.A0 = a.ReadU32(c.SP);
        a.WriteU32(c.V1, c.V0);
        a.WriteU16(c.V1 + 4u, (ushort)c.T2);
        a.WriteU8(c.A0 + 7u, (byte)c.A2);
        c.V0 = a.ReadU32(c.SP);
        a.WriteU8(c.V0 + 8u, (byte)c.A3);
        c.V0 = a.ReadU32(c.SP);
        a.WriteU16(c.V0 + 10u, (ushort)c.T3);
        a.WriteU16(c.V0 + 12u, (ushort)c.T0);
        a.WriteU16(c.V0 + 14u, (ushort)c.T4);
    }
    c.SP = c.SP + 8u;
}
/// <summary>
/// Same slot handling, GP+1392 scaling and 64-record limit as func_8007CA68, but the record is
/// tagged 0. A0 is written straight to +4, and a fourth stack argument (the caller's SP+28) is
/// stored as a byte at +16.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CB54(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 8u;
    c.V0 = a.ReadU32(c.SP + 28u);
    c.T5 = a.ReadU32(c.SP + 36u);
    c.T2 = c.A1;
    c.T3 = a.ReadU16(c.SP + 24u);
    c.T4 = a.ReadU16(c.SP + 32u);
    c.A1 = c.A1 & 255u;
    c.A1 = (uint)(c.A1 < 2u ? 1 : 0);
    if (c.A1 == 0u) {
        c.T1 = c.V0;
    } else {
        c.T1 = c.V0;
        c.V1 = (uint)(short)a.ReadU16(c.GP + 1392u);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        c.V1 = 2155872256u;
        c.V1 = c.V1 | 32897u;
        long product2 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product2;
        c.HI = (uint)(product2 >> 32);
        c.T6 = c.HI;
        c.V1 = c.T6 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 7);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.T1 = c.V1 - c.V0;
    }
    c.A1 = a.ReadU32(c.GP + 1388u);
    c.V0 = (uint)((int)c.A1 < 64 ? 1 : 0);
    if (c.V0 == 0u) {
        c.V0 = c.A1 << 2;
    } else {
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V1 = 2148204544u;
        c.V1 = c.V1 - 26520u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP, c.V0);
        c.V0 = c.A1 + 1u;
        a.WriteU32(c.GP + 1388u, c.V0);
        c.T0 = 1u;
        goto L0;
    }
    c.T0 = 0u;
    L0: ;
    if (c.T0 != 0u) {
        c.V0 = a.ReadU32(c.SP);
        a.WriteU8(c.V0 + 6u, (byte)c.T2);
        c.V1 = a.ReadU32(c.SP);
        a.WriteU32(c.V0, 0u);
        a.WriteU16(c.V0 + 4u, (ushort)c.A0);
        a.WriteU8(c.V1 + 7u, (byte)c.A2);
        c.V0 = a.ReadU32(c.SP);
        a.WriteU8(c.V0 + 8u, (byte)c.A3);
        c.V0 = a.ReadU32(c.SP);
        a.WriteU16(c.V0 + 10u, (ushort)c.T3);
        a.WriteU16(c.V0 + 12u, (ushort)c.T1);
        a.WriteU16(c.V0 + 14u, (ushort)c.T4);
        a.WriteU8(c.V0 + 16u, (byte)c.T5);
    }
    c.SP = c.SP + 8u;
}
/// <summary>
/// Forwards to func_8007CB54 after narrowing: A0 and the second and third stack arguments to signed
/// 16 bits, A1 to A3 to bytes, and the fourth stack argument forced to 0. With the 40-byte frame,
/// the caller's arguments are read at SP+56/60/64.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CC44(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 40u;
    c.V0 = a.ReadU32(c.SP + 60u);
    c.V1 = a.ReadU32(c.SP + 64u);
    c.T0 = a.ReadU16(c.SP + 56u);
    c.A0 = c.A0 << 16;
    c.A0 = (uint)((int)c.A0 >> 16);
    c.A1 = c.A1 & 255u;
    c.A2 = c.A2 & 255u;
    c.A3 = c.A3 & 255u;
    a.WriteU32(c.SP + 32u, c.RA);
    a.WriteU32(c.SP + 28u, 0u);
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V1 = c.V1 << 16;
    c.V1 = (uint)((int)c.V1 >> 16);
    a.WriteU32(c.SP + 16u, c.T0);
    a.WriteU32(c.SP + 20u, c.V0);
    a.WriteU32(c.SP + 24u, c.V1);
    c.RA = 2147994768u;
    func_8007CB54(c, m);
    c.RA = a.ReadU32(c.SP + 32u);
    c.SP = c.SP + 40u;
}
/// <summary>
/// Forwards to func_8007CB54 like func_8007CC44, but first jitters the first stack argument S2.
/// With r as func_80084E2C's result masked to 16 bits, S2 becomes S2 + 100 - (r mod 180), masked to
/// 16 bits, so 6000 lands between 5921 and 6100.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CCA0(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 64u;
    a.WriteU32(c.SP + 40u, c.S2);
    c.S2 = a.ReadU32(c.SP + 80u);
    a.WriteU32(c.SP + 32u, c.S0);
    c.S0 = a.ReadU32(c.SP + 84u);
    a.WriteU32(c.SP + 36u, c.S1);
    c.S1 = a.ReadU32(c.SP + 88u);
    a.WriteU32(c.SP + 44u, c.S3);
    c.S3 = c.A0;
    a.WriteU32(c.SP + 48u, c.S4);
    c.S4 = c.A1;
    a.WriteU32(c.SP + 52u, c.S5);
    c.S5 = c.A2;
    a.WriteU32(c.SP + 56u, c.S6);
    a.WriteU32(c.SP + 60u, c.RA);
    c.S6 = c.A3;
    c.RA = 2147994852u;
    func_80084E2C(c, m);
    // The unsigned multiply of r >> 2 by 0x16C16C17, followed by HI >> 2, gives r / 180. For r =
    // 1000 that is 5, and 1000 - 900 = 100 leaves S2 unchanged.
    c.A0 = 381747200u;
    c.A0 = c.A0 | 27671u;
    c.V0 = c.V0 & 65535u;
    c.V1 = c.V0 >> 2;
    ulong product = (ulong)c.V1 * (ulong)c.A0;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.S3 = c.S3 << 16;
    c.A1 = c.S4 & 255u;
    c.A2 = c.S5 & 255u;
    c.A3 = c.S6 & 255u;
    a.WriteU32(c.SP + 28u, 0u);
    c.S0 = c.S0 << 16;
    c.S0 = (uint)((int)c.S0 >> 16);
    c.S1 = c.S1 << 16;
    c.S1 = (uint)((int)c.S1 >> 16);
    a.WriteU32(c.SP + 20u, c.S0);
    a.WriteU32(c.SP + 24u, c.S1);
    c.T0 = c.HI;
    c.V1 = c.T0 >> 2;
    // q*3, then *15 (x*16 - x), then *4 gives q*180 for the remainder.
    c.A0 = c.V1 << 1;
    c.A0 = c.A0 + c.V1;
    c.V1 = c.A0 << 4;
    c.V1 = c.V1 - c.A0;
    c.V1 = c.V1 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 - 100u;
    c.S2 = c.S2 - c.V0;
    c.S2 = c.S2 & 65535u;
    // A0 was kept in S3 shifted left 16, so the arithmetic shift back sign-extends its low
    // halfword.
    c.A0 = (uint)((int)c.S3 >> 16);
    a.WriteU32(c.SP + 16u, c.S2);
    c.RA = 2147994972u;
    func_8007CB54(c, m);
    c.RA = a.ReadU32(c.SP + 60u);
    c.S6 = a.ReadU32(c.SP + 56u);
    c.S5 = a.ReadU32(c.SP + 52u);
    c.S4 = a.ReadU32(c.SP + 48u);
    c.S3 = a.ReadU32(c.SP + 44u);
    c.S2 = a.ReadU32(c.SP + 40u);
    c.S1 = a.ReadU32(c.SP + 36u);
    c.S0 = a.ReadU32(c.SP + 32u);
    c.SP = c.SP + 64u;
}
/// <summary>
/// Queues a tag-1 record carrying only A0 at +4 and the low bytes of A1, A2 and A3 at +6..+8. The
/// rest of the slot is not written. Nothing is queued when 64 records are already in use.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CD88(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.T1 = c.A0;
    c.A0 = a.ReadU32(c.GP + 1388u);
    c.V0 = (uint)((int)c.A0 < 64 ? 1 : 0);
    if (c.V0 == 0u) {
        c.SP = c.SP - 8u;
    } else {
        c.SP = c.SP - 8u;
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V1 = 2148204544u;
        c.V1 = c.V1 - 26520u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP, c.V0);
        c.V0 = c.A0 + 1u;
        a.WriteU32(c.GP + 1388u, c.V0);
        c.T0 = 1u;
        goto L0;
    }
    c.T0 = 0u;
    L0: ;
    if (c.T0 == 0u) {
        c.V0 = 1u;
    } else {
        c.V0 = 1u;
        c.V1 = a.ReadU32(c.SP);
        a.WriteU8(c.V1 + 6u, (byte)c.A1);
        c.A0 = a.ReadU32(c.SP);
        a.WriteU32(c.V1, c.V0);
        a.WriteU16(c.V1 + 4u, (ushort)c.T1);
        a.WriteU8(c.A0 + 7u, (byte)c.A2);
        c.V0 = a.ReadU32(c.SP);
        a.WriteU8(c.V0 + 8u, (byte)c.A3);
    }
    c.SP = c.SP + 8u;
}
/// <summary>
/// Maps A0 to a V0 value from 255 down to 0. A0 is clamped to 0..2047, then (2047 - A0) &lt;&lt; 13
/// &gt;&gt; 16, which equals &gt;&gt; 3, gives the result. A0 = 0 gives 255, 1024 gives 127, and
/// 2047 or more gives 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CE0C(CpuContext c, IMemory m) {
    if ((int)c.A0 < 0) {
        c.A0 = 0u;
    } else {
        c.V0 = (uint)((int)c.A0 < 2048 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = 2047u;
        }
    }
    c.V0 = 2047u;
    c.V0 = c.V0 - c.A0;
    c.V0 = c.V0 << 13;
    c.V0 = (uint)((int)c.V0 >> 16);
}
/// <summary>
/// Returns in V0 a 0..255 level for the point A0/A1, taken from its distance to the point at
/// 0x800AF874/0x800AF87C. The distance is estimated as the larger absolute difference plus half the
/// smaller, then reduced by (d + 32768) &gt;&gt; 16 and passed to func_8007CE0C. For differences
/// 0x30000 and 0x10000 the estimate is 0x38000, which reduces to 4 and gives 255.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CE40(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 2148270080u;
    c.V0 = a.ReadU32(c.V0 - 1932u);
    c.V1 = 2148270080u;
    c.V1 = a.ReadU32(c.V1 - 1924u);
    c.SP = c.SP - 24u;
    a.WriteU32(c.SP + 16u, c.RA);
    c.A0 = c.A0 - c.V0;
    c.A1 = c.A1 - c.V1;
    // Absolute differences, needed before comparing which axis is larger.
    if ((int)c.A0 >= 0) {
        c.V1 = c.A0;
    } else {
        c.V1 = c.A0;
        c.V1 = 0u - c.A0;
    }
    if ((int)c.A1 >= 0) {
        c.A0 = c.A1;
    } else {
        c.A0 = c.A1;
        c.A0 = 0u - c.A1;
    }
    c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0u) {
        c.V0 = (uint)((int)c.A0 >> 1);
        c.V0 = c.V1 + c.V0;
    } else {
        c.V0 = (uint)((int)c.V1 >> 1);
        c.V0 = c.A0 + c.V0;
    }
    c.A0 = 32768u;
    c.A0 = c.V0 + c.A0;
    c.A0 = (uint)((int)c.A0 >> 16);
    c.RA = 2147995304u;
    func_8007CE0C(c, m);
    c.V0 = c.V0 << 16;
    c.RA = a.ReadU32(c.SP + 16u);
    c.V0 = (uint)((int)c.V0 >> 16);
    c.SP = c.SP + 24u;
}
/// <summary>
/// Same distance estimate as func_8007CE40, but for the words at +64 and +72 of the structure A0
/// points to, and without the 0..255 mapping. V0 is (d + 32768) &gt;&gt; 16, and no stack frame is
/// used.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CEBC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V1 = a.ReadU32(c.A0 + 64u);
    c.A1 = 2148270080u;
    c.A1 = a.ReadU32(c.A1 - 1932u);
    c.V0 = a.ReadU32(c.A0 + 72u);
    c.A0 = 2148270080u;
    c.A0 = a.ReadU32(c.A0 - 1924u);
    c.V1 = c.V1 - c.A1;
    c.V0 = c.V0 - c.A0;
    if ((int)c.V1 >= 0) {
        c.A0 = c.V1;
    } else {
        c.A0 = c.V1;
        c.A0 = 0u - c.V1;
    }
    if ((int)c.V0 >= 0) {
        c.V1 = c.V0;
    } else {
        c.V1 = c.V0;
        c.V1 = 0u - c.V0;
    }
    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
    if (c.V0 != 0u) {
        c.V0 = (uint)((int)c.V1 >> 1);
        c.V1 = c.A0 + c.V0;
    } else {
        c.V0 = (uint)((int)c.A0 >> 1);
        c.V1 = c.V1 + c.V0;
    }
    c.V0 = 32768u;
    c.V0 = c.V1 + c.V0;
    c.V0 = (uint)((int)c.V0 >> 16);
}
/// <summary>
/// Identical computation to func_8007CEBC, for the same offsets +64 and +72 of A0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CF24(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V1 = a.ReadU32(c.A0 + 64u);
    c.A1 = 2148270080u;
    c.A1 = a.ReadU32(c.A1 - 1932u);
    c.V0 = a.ReadU32(c.A0 + 72u);
    c.A0 = 2148270080u;
    c.A0 = a.ReadU32(c.A0 - 1924u);
    c.V1 = c.V1 - c.A1;
    c.V0 = c.V0 - c.A0;
    if ((int)c.V1 >= 0) {
        c.A0 = c.V1;
    } else {
        c.A0 = c.V1;
        c.A0 = 0u - c.V1;
    }
    if ((int)c.V0 >= 0) {
        c.V1 = c.V0;
    } else {
        c.V1 = c.V0;
        c.V1 = 0u - c.V0;
    }
    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
    if (c.V0 != 0u) {
        c.V0 = (uint)((int)c.V1 >> 1);
        c.V1 = c.A0 + c.V0;
    } else {
        c.V0 = (uint)((int)c.A0 >> 1);
        c.V1 = c.V1 + c.V0;
    }
    c.V0 = 32768u;
    c.V0 = c.V1 + c.V0;
    c.V0 = (uint)((int)c.V0 >> 16);
}
}
