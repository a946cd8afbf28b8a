/*
 * Walks linked lists of 52-byte records and runs a routine on one structure in a computed number
 * of fixed-point steps. func_8004D95C copies four signed byte indices into its stack frame and
 * uses each to pick a 16-bit list head from a table. It then follows each record's link at offset
 * 48 and hands every record to func_8004DA4C. func_8004DA4C follows two 1-based record references
 * and, if the second names a type code below 107, calls a handler read from a word table indexed
 * by that code. func_8004DB30 turns a vector's length into a step count and repeatedly calls
 * helpers whose result codes 10, 11 and 12 choose follow-up work, sharing progress through words
 * at GP+1240, GP+1228 and GP+1220.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using CourierCrisis.Shared;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Processes four record lists in order. The head of each list comes from the table of 16-bit
    /// handles at 2148139008+5208, indexed by a signed byte from the four bytes at 2148139008+3640.
    /// A head of 0xFFFF skips that list. RA and S0 to S4 are kept in the 48-byte frame and restored
    /// on exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004D95C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48;
        a.WriteU32((c.SP + 44), c.RA);
        a.WriteU32((c.SP + 40), c.S4);
        a.WriteU32((c.SP + 36), c.S3);
        a.WriteU32((c.SP + 32), c.S2);
        a.WriteU32((c.SP + 28), c.S1);
        a.WriteU32((c.SP + 24), c.S0);
        c.A1 = 2148139008;
        c.A1 = c.A1 + 3640;
        // The left/right word reads and writes copy four bytes that need not be word aligned into
        // SP+16..SP+19, so the loop can index them as bytes at SP+16+S1.
        c.V0 = a.ReadWordLeft(c.V0, c.A1 + 3);
        c.V0 = a.ReadWordRight(c.V0, c.A1);
        a.WriteWordLeft(c.SP + 19, c.V0);
        a.WriteWordRight(c.SP + 16, c.V0);
        c.S1 = 0;
        c.S4 = 2148139008;
        c.S4 = c.S4 + 5208;
        // S3 holds 0x7FFF, the largest handle that maps to a record; any larger handle is treated
        // as no record.
        c.S3 = 0x00007FFF;
        c.V0 = c.SP + c.S1;
        while (true) {
            Interrupts.Poll(c, m);
            // The sign-extended byte index times 2 selects a halfword; e.g. index 3 reads the
            // handle at 2148139008+5208+6.
            c.V0 = (uint)(sbyte)a.ReadU8((c.V0 + 16));
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S4;
            c.S0 = a.ReadU16((c.V0 + 0));
            c.V0 = 255 << 8 | 255;
            if (c.S0 == c.V0) {
                c.A0 = c.S0 & 0x0000FFFF;
            } else {
                c.A0 = c.S0 & 0x0000FFFF;
                c.S2 = 255 << 8 | 255;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Handle to address: above 0x7FFF gives 0; otherwise the pool pointer at
                    // 2148139008+5260 plus handle*52, built as ((h*3)*4+h)*4. Handle 2 gives
                    // pool+104.
                    c.V0 = (uint)(c.S3 < c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.A0 << 1;
                        c.A0 = 0;
                    } else {
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = 2148139008;
                        c.V1 = a.ReadU32((c.V1 + 5260));
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.A0 = c.V1 + c.V0;
                    }
                    // The next handle is fetched into S0 before the call, so the walk continues
                    // from the link as it stood before func_8004DA4C ran.
                    c.S0 = a.ReadU16((c.A0 + 48));
                    // A null record ends the current list.
                    if (c.A0 == 0) break;
                    c.RA = 0x8004DA10;
                    func_8004DA4C(c, m);
                    // A link of 0xFFFF marks the end of a list.
                    if (c.S0 == c.S2) {
                        c.A0 = c.S0 & 0x0000FFFF;
                        break;
                    }
                    c.A0 = c.S0 & 0x0000FFFF;
                }
            }
            // S1 steps through the four byte indices 0..3.
            c.S1 = c.S1 + 1;
            c.V0 = (uint)(c.S1 < 4 ? 1 : 0);
            if (c.V0 == 0) break;
            c.V0 = c.SP + c.S1;
        }
        c.V0 = c.SP + c.S1;
        c.RA = a.ReadU32((c.SP + 44));
        c.S4 = a.ReadU32((c.SP + 40));
        c.S3 = a.ReadU32((c.SP + 36));
        c.S2 = a.ReadU32((c.SP + 32));
        c.S1 = a.ReadU32((c.SP + 28));
        c.S0 = a.ReadU32((c.SP + 24));
        c.SP = c.SP + 48;
        return;
    }

    /// <summary>
    /// Reads a 1-based handle at offset 50 of the record at A0; zero means none and returns V0 = 0.
    /// Otherwise the linked record's own 1-based handle at offset 34 is followed the same way, and
    /// the word at offset 8 of that second record is a type code. The result in V0 is the code's
    /// low 16 bits, or 0 when a link is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DA4C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        a.WriteU32((c.SP + 20), c.RA);
        a.WriteU32((c.SP + 16), c.S0);
        c.V0 = a.ReadU16((c.A0 + 50));
        if (c.V0 == 0) {
            c.A1 = 0;
            c.V0 = 0;
        } else {
            c.A1 = 0;
            // Subtracting one turns the stored 1-based handle into a pool index; e.g. stored 5
            // selects pool+4*52 = pool+208.
            c.V0 = c.V0 - 1;
            c.A2 = c.V0 & 0x0000FFFF;
            c.A3 = 0x00007FFF;
            c.V0 = (uint)(c.A3 < c.A2 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.A2 << 1;
            } else {
                c.V0 = c.A2 << 1;
                c.V0 = c.V0 + c.A2;
                c.V1 = 2148139008;
                c.V1 = a.ReadU32((c.V1 + 5260));
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = c.V0 << 2;
                c.A1 = c.V1 + c.V0;
            }
            c.V0 = a.ReadU16((c.A1 + 34));
            if (c.V0 == 0) {
                c.V0 = c.V0 - 1;
                c.V0 = 0;
            } else {
                c.V0 = c.V0 - 1;
                c.A2 = c.V0 & 0x0000FFFF;
                c.V0 = (uint)(c.A3 < c.A2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.A2 << 1;
                    c.A2 = 0;
                } else {
                    c.V0 = c.A2 << 1;
                    c.V0 = c.V0 + c.A2;
                    c.V1 = 2148139008;
                    c.V1 = a.ReadU32((c.V1 + 5260));
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A2;
                    c.V0 = c.V0 << 2;
                    c.A2 = c.V1 + c.V0;
                }
                // S0 is saved in the frame because it carries the type code across the dispatched
                // call.
                c.S0 = a.ReadU32((c.A2 + 8));
                if (c.S0 == 0) {
                    c.V0 = (uint)((int)c.S0 < 107 ? 1 : 0);
                } else {
                    // Only nonzero codes that compare below 107 as signed ints dispatch; larger
                    // codes skip the call but still become the result.
                    c.V0 = (uint)((int)c.S0 < 107 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.S0 << 2;
                    } else {
                        c.V0 = c.S0 << 2;
                        // The handler address is the word at 2148139008 + code*4 - 31168; code 3
                        // reads the entry 12 bytes past code 0. Dispatcher.Call runs it with A0
                        // still the original record, A1 the first linked record and A2 the second.
                        c.At = 2148139008;
                        c.At = c.At + c.V0;
                        c.V0 = a.ReadU32((c.At - 31168));
                        c.RA = 0x8004DB10;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
                // Any V0 left by the handler is overwritten, so callers always see the type code.
                c.V0 = c.S0 & 0x0000FFFF;
            }
        }
        c.RA = a.ReadU32((c.SP + 20));
        c.S0 = a.ReadU32((c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// A0 is a structure pointer kept in S0 throughout. All work is bracketed by PushMatrix and
    /// PopMatrix.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DB30(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 56;
        a.WriteU32((c.SP + 24), c.S0);
        c.S0 = c.A0;
        a.WriteU32((c.SP + 52), c.RA);
        a.WriteU32((c.SP + 48), c.S6);
        a.WriteU32((c.SP + 44), c.S5);
        a.WriteU32((c.SP + 40), c.S4);
        a.WriteU32((c.SP + 36), c.S3);
        a.WriteU32((c.SP + 32), c.S2);
        a.WriteU32((c.SP + 28), c.S1);
        c.RA = 0x8004DB5C;
        PushMatrix(c, m);
        c.T0 = 2148270080;
        c.T0 = a.ReadU32((c.T0 - 1920));
        c.T1 = 2148270080;
        c.T1 = a.ReadU32((c.T1 - 1920));
        // S1 = 0x10000 is 1.0 in the 16.16 fixed-point format used by these products; it is later
        // divided by the step count.
        c.S1 = 0x00010000;
        // GP+1240 accumulates the amount consumed over every substep of this call and is reset
        // only here.
        a.WriteU32((c.GP + 1240), 0);
        // Each square keeps the middle 32 bits of the 64-bit product (LO>>16 plus HI<<16), a 16.16
        // multiply: e.g. 0x20000 (2.0) squared gives 0x40000 (4.0).
        long product = (long)(int)c.T0 * (int)c.T1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V1 = c.T4 + c.T5;
        c.T0 = 2148270080;
        c.T0 = a.ReadU32((c.T0 - 1916));
        c.T1 = 2148270080;
        c.T1 = a.ReadU32((c.T1 - 1916));
        product = (long)(int)c.T0 * (int)c.T1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V0 = c.T4 + c.T5;
        // The second component's square is weighted by 4 before summing; the sum is shifted right
        // by 4 (arithmetic) and passed to SquareRoot12.
        c.V0 = c.V0 << 2;
        c.A0 = c.V1 + c.V0;
        c.T0 = 2148270080;
        c.T0 = a.ReadU32((c.T0 - 1912));
        c.T1 = 2148270080;
        c.T1 = a.ReadU32((c.T1 - 1912));
        product = (long)(int)c.T0 * (int)c.T1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V0 = c.T4 + c.T5;
        c.A0 = c.A0 + c.V0;
        c.A0 = (uint)(((int)c.A0) >> 4);
        c.RA = 0x8004DBF8;
        SquareRoot12(c, m);
        c.V1 = 2148139008;
        c.V1 = a.ReadU32((c.V1 + 6484));
        // The root shifted left by 4 is multiplied by the word at 2148139008+6484, keeping the low
        // 32 bits. Multiplying by 0x66666667, shifting the high word right by 19 and subtracting
        // the sign bit divides that by 1310720, rounding toward zero. E.g. 3932160 gives 3, so S4
        // = 4.
        c.A0 = c.V0 << 4;
        product = (long)(int)c.A0 * (int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = c.LO;
        c.V0 = 1717960704;
        c.V0 = c.V0 | 26215;
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.T0 = c.HI;
        c.V0 = (uint)((int)c.T0 >> 19);
        c.V0 = c.V0 - c.V1;
        c.S4 = c.V0 + 1;
        // The step count is capped at 10; a result of zero or below is kept and runs no steps
        // below.
        c.V0 = (uint)((int)c.S4 < 11 ? 1 : 0);
        if (c.V0 == 0) {
            c.S4 = 10;
        }
        // func_8004D138 receives the pointer stored at offset 0 of the S0 structure.
        c.A0 = a.ReadU32((c.S0 + 0));
        c.RA = 0x8004DC48;
        func_8004D138(c, m);
        // A nonzero word at GP+1232 or GP+1236 selects the stepped path; when both are zero a
        // single call with the full 0x10000 is made instead.
        c.V0 = a.ReadU32((c.GP + 1232));
        // S5 = 0x10000 / S4 is each step's share: 10 steps give 6553, 4 give 16384. A zero divisor
        // invokes Bios.Break.
        if (c.S4 != 0) {
            if ((c.S1 == 0x80000000) && (c.S4 == unchecked((uint)-1))) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.S1 / (int)c.S4);
                c.HI = (uint)((int)c.S1 % (int)c.S4);
            }
        }
        if (c.S4 == 0) {
            Bios.Break(c, m);
        }
        c.At = unchecked((uint)-1);
        if (c.S4 != c.At) {
            c.At = 0x80000000;
        } else {
            c.At = 0x80000000;
            if (c.S1 == c.At) {
                Bios.Break(c, m);
            }
        }
        c.S5 = c.LO;
        bool idle = false;
        if (c.V0 == 0) {
            c.V0 = a.ReadU32((c.GP + 1236));
            idle = c.V0 == 0;
        }
        if (idle) {
            // Single-step path: func_8004D6BC gets the whole 0x10000, followed by func_8004A720
            // and func_80053F00 on the S0 structure.
            c.A0 = 0x00010000;
            c.RA = 0x8004DC98;
            func_8004D6BC(c, m);
            c.RA = 0x8004DCA0;
            func_8004A720(c, m);
            c.A0 = c.S0;
            c.RA = 0x8004DCA8;
            func_80053F00(c, m);
        } else {
            // Stepped path: func_8004D6BC(0) and func_800540B0 run first, GP+1228 is set to 1,
            // then func_8004DFBC gets 2148270080-1948, the slot table at 2148139008+11764 and the
            // GP+1232 word.
            c.A0 = 0;
            c.RA = 0x8004DCB8;
            func_8004D6BC(c, m);
            c.A0 = c.S0;
            c.RA = 0x8004DCC0;
            func_800540B0(c, m);
            c.A0 = 2148270080;
            c.A0 = c.A0 - 1948;
            c.A2 = a.ReadU32((c.GP + 1232));
            c.S1 = 2148139008;
            c.S1 = c.S1 + 11764;
            c.V0 = 1;
            a.WriteU32((c.GP + 1228), c.V0);
            c.A1 = c.S1;
            c.RA = 0x8004DCE4;
            func_8004DFBC(c, m);
            c.A0 = c.S0;
            c.A1 = 0;
            c.RA = 0x8004DCF0;
            // func_8004E588 with A1 = 0 returns a code; only 11 and 12 get extra handling here,
            // and any other value falls through.
            func_8004E588(c, m);
            c.V1 = c.V0;
            c.V0 = 10;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 10 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 10 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 11;
                } else {
                    c.V0 = 11;
                    // Code 11: after func_80052508, the table slot indexed by the word at S0+4 is
                    // cleared only when bits 0x3C0 of the halfword at offset 2 of the structure at
                    // S0+8 equal 896.
                    if (c.V1 == c.V0) {
                        c.V0 = 12;
                        c.A0 = c.S0;
                        c.RA = 0x8004DDA4;
                        func_80052508(c, m);
                        c.V0 = a.ReadU32((c.S0 + 8));
                        c.V0 = a.ReadU16((c.V0 + 2));
                        c.V1 = 896;
                        c.V0 = c.V0 & 0x3C0;
                        if (c.V0 != c.V1) {
                            c.V0 = 3;
                        } else {
                            c.V0 = 3;
                            c.V0 = a.ReadU32((c.S0 + 4));
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S1;
                            a.WriteU32((c.V0 + 0), 0);
                            c.V0 = 3;
                        }
                        a.WriteU32((c.GP + 1220), c.V0);
                    } else {
                        c.V0 = 12;
                        if (c.V1 != c.V0) {
                            c.V1 = 896;
                        } else {
                            // Code 12: the structure in that slot is tested the same way. When its
                            // bits differ from 896, func_80055DE4 gets signed halfwords from
                            // 2148270080-1930 and -1922. Its result replaces the word at offset 20
                            // of the structure at S0+0 only when smaller (signed), keeping a
                            // minimum. The slot is cleared either way.
                            c.V1 = 896;
                            c.V0 = a.ReadU32((c.S0 + 4));
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S1;
                            c.A0 = a.ReadU32((c.V0 + 0));
                            c.V0 = a.ReadU16((c.A0 + 2));
                            c.V0 = c.V0 & 0x3C0;
                            if (c.V0 != c.V1) {
                                c.A1 = 2148270080;
                                c.A1 = (uint)(short)a.ReadU16((c.A1 - 1930));
                                c.A2 = 2148270080;
                                c.A2 = (uint)(short)a.ReadU16((c.A2 - 1922));
                                c.RA = 0x8004DD5C;
                                func_80055DE4(c, m);
                                c.A0 = a.ReadU32((c.S0 + 0));
                                c.V1 = a.ReadU32((c.A0 + 20));
                                c.V1 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V1 != 0) {
                                    a.WriteU32((c.A0 + 20), c.V0);
                                }
                            }
                            c.V0 = a.ReadU32((c.S0 + 4));
                            c.V0 = c.V0 << 2;
                            c.At = 2148139008;
                            c.At = c.At + c.V0;
                            a.WriteU32((c.At + 11764), 0);
                        }
                    }
                }
            }
            // GP+1220 starts at 0; a substep below sets it to 1, 3 or 2 for codes 10, 11 and 12.
            a.WriteU32((c.GP + 1220), 0);
            // Runs S4 outer steps; with S4 zero or below nothing runs.
            if ((int)c.S4 <= 0) {
                c.S3 = 0;
            } else {
                c.S3 = 0;
                c.S6 = 1;
                do {
                    Interrupts.Poll(c, m);
                    // Each outer step starts with the full share S5 as the remaining amount in S1,
                    // and counts passes in S2.
                    c.S1 = c.S5;
                    c.S2 = 0;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)((int)c.S2 < 6 ? 1 : 0);
                        // From the seventh pass (S2 >= 6) on, each pass first adds ten times the
                        // words at S0+16, +20 and +24 to the matching words of the structure at
                        // S0+0, and twice them to its +28, +32 and +36; e.g. a value of 3 adds 30
                        // and 6.
                        if (c.V0 == 0) {
                            c.A1 = a.ReadU32((c.S0 + 0));
                            c.V1 = a.ReadU32((c.S0 + 16));
                            c.A0 = a.ReadU32((c.A1 + 16));
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            a.WriteU32((c.A1 + 16), c.A0);
                            c.A1 = a.ReadU32((c.S0 + 0));
                            c.V1 = a.ReadU32((c.S0 + 20));
                            c.A0 = a.ReadU32((c.A1 + 20));
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            a.WriteU32((c.A1 + 20), c.A0);
                            c.A1 = a.ReadU32((c.S0 + 0));
                            c.V1 = a.ReadU32((c.S0 + 24));
                            c.A0 = a.ReadU32((c.A1 + 24));
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            a.WriteU32((c.A1 + 24), c.A0);
                            c.A0 = a.ReadU32((c.S0 + 0));
                            c.V0 = a.ReadU32((c.S0 + 16));
                            c.V1 = a.ReadU32((c.A0 + 28));
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32((c.A0 + 28), c.V1);
                            c.A0 = a.ReadU32((c.S0 + 0));
                            c.V0 = a.ReadU32((c.S0 + 20));
                            c.V1 = a.ReadU32((c.A0 + 32));
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32((c.A0 + 32), c.V1);
                            c.A0 = a.ReadU32((c.S0 + 0));
                            c.V0 = a.ReadU32((c.S0 + 24));
                            c.V1 = a.ReadU32((c.A0 + 36));
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32((c.A0 + 36), c.V1);
                        }
                        // func_8004D6BC receives the remaining amount, GP+1228 is set to 1, and
                        // func_8004E588 gets the structure and that same amount.
                        c.A0 = c.S1;
                        c.RA = 0x8004DEB0;
                        func_8004D6BC(c, m);
                        a.WriteU32((c.GP + 1228), c.S6);
                        c.A0 = c.S0;
                        c.A1 = c.S1;
                        c.RA = 0x8004DEC0;
                        func_8004E588(c, m);
                        c.V1 = c.V0;
                        c.V0 = 10;
                        // Code 10 clears GP+284, calls func_8004A720 and sets GP+1220 to 1.
                        if (c.V1 == c.V0) {
                            c.V0 = (uint)((int)c.V1 < 10 ? 1 : 0);
                            a.WriteU32((c.GP + 284), 0);
                            c.RA = 0x8004DEFC;
                            func_8004A720(c, m);
                            a.WriteU32((c.GP + 1220), c.S6);
                        } else {
                            c.V0 = (uint)((int)c.V1 < 10 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = 11;
                            } else {
                                c.V0 = 11;
                                // Code 11 calls func_8004A720 and func_80052508 and sets GP+1220
                                // to 3.
                                if (c.V1 == c.V0) {
                                    c.V0 = 12;
                                    c.RA = 0x8004DF38;
                                    func_8004A720(c, m);
                                    c.A0 = c.S0;
                                    c.RA = 0x8004DF40;
                                    func_80052508(c, m);
                                    c.V0 = 3;
                                    a.WriteU32((c.GP + 1220), c.V0);
                                } else {
                                    c.V0 = 12;
                                    // Code 12 calls func_8004E3F8(S0, 0, remaining, 0) and counts
                                    // its result as the amount consumed by this pass, then calls
                                    // func_8004A720 and func_80052508 and sets GP+1220 to 2. Every
                                    // other code counts the whole remaining amount as consumed.
                                    if (c.V1 == c.V0) {
                                        c.A0 = c.S0;
                                        c.A1 = 0;
                                        c.A2 = c.S1;
                                        c.A3 = 0;
                                        c.RA = 0x8004DF18;
                                        func_8004E3F8(c, m);
                                        c.S1 = c.V0;
                                        c.RA = 0x8004DF20;
                                        func_8004A720(c, m);
                                        c.A0 = c.S0;
                                        c.RA = 0x8004DF28;
                                        func_80052508(c, m);
                                        c.V0 = 2;
                                        a.WriteU32((c.GP + 1220), c.V0);
                                    } else {
                                        c.A0 = c.S0;
                                    }
                                }
                            }
                        }
                        // The consumed amount is added to GP+1240 and the remainder becomes S5
                        // minus that running total. E.g. S5 = 16384 and code 10 on the first pass:
                        // total 16384, remainder 0, so the pass loop ends.
                        c.V0 = a.ReadU32((c.GP + 1240));
                        c.V0 = c.V0 + c.S1;
                        c.S1 = c.S5 - c.V0;
                        a.WriteU32((c.GP + 1240), c.V0);
                        // The pass loop stops after the pass with S2 = 7, so at most eight passes,
                        // or sooner once the remainder is zero or negative.
                        c.V0 = (uint)((int)c.S2 < 7 ? 1 : 0);
                        if (c.V0 == 0) break;
                        if ((int)c.S1 <= 0) {
                            c.S2 = c.S2 + 1;
                            break;
                        }
                        c.S2 = c.S2 + 1;
                    }
                    // func_80053F00 closes each outer step.
                    c.A0 = c.S0;
                    c.RA = 0x8004DF78;
                    func_80053F00(c, m);
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < (int)c.S4 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        c.RA = 0x8004DF90;
        // Pops the matrix pushed at entry before the registers and the 56-byte frame are restored.
        PopMatrix(c, m);
        c.RA = a.ReadU32((c.SP + 52));
        c.S6 = a.ReadU32((c.SP + 48));
        c.S5 = a.ReadU32((c.SP + 44));
        c.S4 = a.ReadU32((c.SP + 40));
        c.S3 = a.ReadU32((c.SP + 36));
        c.S2 = a.ReadU32((c.SP + 32));
        c.S1 = a.ReadU32((c.SP + 28));
        c.S0 = a.ReadU32((c.SP + 24));
        c.SP = c.SP + 56;
        return;
    }
}
