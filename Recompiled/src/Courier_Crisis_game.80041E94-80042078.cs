/*
 * Manages a two-bit state kept in the low bits of an object's word at +128 and the 568-byte
 * records that state links to in a table at 0x800B0000. func_80041E94 performs the link: it stores
 * the new state word, derives three fields from it, and resets fields on the linked record.
 * func_80042078 acts only in state 0: it may issue a call chosen by a 16-bit code, then links to
 * the record after the object's base record with state 2. func_80041F58 links from states 0 and 2
 * with state 1. func_80041FFC and func_80042004 enter that linking step part-way, with registers
 * and the 24-byte frame already set.
 */
using RecompOne.Runtime;
using Context = RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Recompiled;

public static partial class Courier_Crisis_game {
/// <summary>
/// Expects A0 = object, A1 = record to reset, and A2 = new value for object+128. A nonzero word at
/// object+116 is first passed to func_80014338, and the word is then cleared.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80041E94(Context.CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP -= 32u;
    a.WriteU32(c.SP + 16, c.S0);
    c.S0 = c.A0;
    a.WriteU32(c.SP + 28, c.RA);
    a.WriteU32(c.SP + 24, c.S2);
    a.WriteU32(c.SP + 20, c.S1);
    c.A0 = a.ReadU32(c.S0 + 116);
    c.S1 = c.A1;
    c.S2 = c.A2;
    if (c.A0 != 0x0u) {
        c.RA = 0x80041EC4u;
        func_80014338(c, m);
    }
    c.A0 = c.S2;
    a.WriteU32(c.S0 + 116, 0);
    a.WriteU32(c.S0 + 124, c.S1);
    a.WriteU32(c.S0 + 128, c.S2);
    a.WriteU32(c.S0 + 136, 0);
    c.RA = 0x80041EDCu;
    func_80058898(c, m);
    c.A0 = c.S2;
    // Divides by 4 rounding toward zero: adding 3 to negatives before the arithmetic shift turns
    // -5 into -2 >> 2 = -1 rather than -2.
    if ((int)c.V0 < 0) {
        c.V0 = c.V0 + 3u;
    }
    c.V0 = (uint)((int)c.V0 >> 2);
    a.WriteU32(c.S0 + 164, c.V0);
    c.RA = 0x80041EF4u;
    func_80058A38(c, m);
    c.A0 = c.S2;
    // Only the low 16 bits of func_80058A38's result are kept, stored as a word at +132.
    c.V0 &= 0xFFFFu;
    a.WriteU32(c.S0 + 132, c.V0);
    c.RA = 0x80041F04u;
    func_800589D0(c, m);
    a.WriteU16(c.S0 + 160, (ushort)(c.V0));
    c.V1 = a.ReadU32(c.S1 + 8);
    c.V0 = 1u;
    // The record gets 1 at +76 and 60 at +116, and its words at +84, +92, +100 and +108 and its
    // halfword at +70 are zeroed.
    a.WriteU16(c.S1 + 76, (ushort)(c.V0));
    c.V0 = 60u;
    a.WriteU16(c.S1 + 116, (ushort)(c.V0));
    // 0xFFFFFFBE clears bits 0 and 6 of the record's flag word at +8; that word is read before the
    // other stores and written back last.
    c.V0 = 0xFFFFFFBEu;
    a.WriteU32(c.S1 + 84, 0u);
    a.WriteU32(c.S1 + 92, 0u);
    a.WriteU32(c.S1 + 100, 0u);
    a.WriteU32(c.S1 + 108, 0u);
    a.WriteU16(c.S1 + 70, (ushort)(0u));
    c.V1 &= c.V0;
    a.WriteU32(c.S1 + 8, c.V1);
    c.RA = a.ReadU32(c.SP + 28);
    c.S2 = a.ReadU32(c.SP + 24);
    c.S1 = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP += 32u;
}

/// <summary>
/// Returns 1 in V0 when the low two bits of object+128 are 0 or 2, and 0 when they are 1 or 3. Only
/// the cases that return 1 can link the object.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80041F58(Context.CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP -= 24u;
    c.A1 = c.A0;
    a.WriteU32(c.SP + 20, c.RA);
    a.WriteU32(c.SP + 16, c.S0);
    c.A2 = a.ReadU32(c.A1 + 128);
    c.V0 = 1u;
    c.V1 = c.A2 & 3u;
    bool checkSlot = false;
    if (c.V1 == c.V0) {
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
    } else {
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 2u;
            checkSlot = true;
        } else {
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.V0 = 3u;
                // The offset is A2 * 568, built as ((A2*8 + A2)*8 - A2)*8. A2 still carries its
                // state bits, so for A2 = base + 2 the stores land at base*568 + 2532 plus 8, 100
                // and 116, in the record func_80042078 links to.
                c.V0 = c.A2 << 3;
                c.V0 += c.A2;
                c.V0 <<= 3;
                c.V0 -= c.A2;
                c.V0 <<= 3;
                c.At = 0x800B0000u;
                c.At += c.V0;
                c.A0 = a.ReadU32(c.At + 1404);
                c.V1 = 60u;
                c.At = 0x800B0000u;
                c.At += c.V0;
                a.WriteU32(c.At + 1496, 0);
                c.At = 0x800B0000u;
                c.At += c.V0;
                a.WriteU16(c.At + 1512, (ushort)(c.V1));
                c.A0 |= 64u;
                c.At = 0x800B0000u;
                c.At += c.V0;
                // Sets bit 6 (64) in that record's flag word, the bit that func_80041E94 clears.
                a.WriteU32(c.At + 1404, c.A0);
                checkSlot = true;
            } else {
                c.V0 = 3u;
                // This branch is reached only for low bits 3, which returns 0.
                checkSlot = c.V1 != c.V0;
                c.V0 = 0u;
            }
        }
    }
    if (!checkSlot) {
        c.V0 = 0u;
    } else {
        c.V0 = a.ReadU16(c.A1 + 92);
        c.V1 = 1536u;
        c.V0 &= 3968u;
        // Links only when bits 7 to 11 of halfword +92 equal 12, that is, when the masked value is
        // 1536.
        if (c.V0 == c.V1) {
            // Clearing the state bits, and everything above bit 15, gives the base. Base 12
            // selects the record at 0x800B0000 + 1964 + 12*568 = 0x800B0000 + 8780.
            c.A2 &= 65532u;
            c.V0 = c.A2 << 3;
            c.V0 += c.A2;
            c.V0 <<= 3;
            c.V0 -= c.A2;
            c.V0 <<= 3;
            c.V1 = 0x800B0000u;
            c.V1 += 1964;
            c.S0 = c.V0 + c.V1;
            c.V1 = a.ReadU16(c.S0 + 64);
            c.V0 = 0xFFFFu;
            // A halfword of 0xFFFF at record+64 leaves S0 at 0, so nothing is linked.
            if (c.V1 == c.V0) {
                c.S0 = 0u;
            }
            c.A0 = c.A1;
            if (c.S0 != 0u) {
                c.A1 = c.S0;
                // The new state is 1, and after linking, record+68 is set to 16384.
                c.A2 |= 1u;
                c.RA = 0x80042058u;
                func_80041E94(c, m);
                c.V0 = 16384u;
                a.WriteU16(c.S0 + 68, (ushort)(c.V0));
            }
        }
        c.V0 = 1u;
    }
    c.RA = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP += 24u;
}

/// <summary>
/// Enters the linking step with V0 holding halfword +92 of the object in A1 and A2 holding its
/// state word. The 24-byte frame (RA at SP+20, S0 at SP+16) must already be pushed; the method
/// always returns 1 and pops that frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80041FFC(Context.CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V1 = 1536u;
    c.V0 &= 3968u;
    if (c.V0 == c.V1) {
        c.A2 &= 65532u;
        c.V0 = c.A2 << 3;
        c.V0 += c.A2;
        c.V0 <<= 3;
        c.V0 -= c.A2;
        c.V0 <<= 3;
        c.V1 = 0x800B0000u;
        c.V1 += 1964;
        c.S0 = c.V0 + c.V1;
        c.V1 = a.ReadU16(c.S0 + 64);
        c.V0 = 0xFFFFu;
        if (c.V1 == c.V0) {
            c.S0 = 0u;
        }
        c.A0 = c.A1;
        if (c.S0 != 0u) {
            c.A1 = c.S0;
            c.A2 |= 1u;
            c.RA = 0x80042058u;
            func_80041E94(c, m);
            c.V0 = 16384u;
            a.WriteU16(c.S0 + 68, (ushort)(c.V0));
        }
    }
    c.V0 = 1u;
    c.RA = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP += 24u;
}

/// <summary>
/// Enters one step later: V0 must already be masked with 3968 and V1 must hold 1536. Otherwise it
/// behaves like func_80041FFC.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80042004(Context.CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    if (c.V0 == c.V1) {
        c.A2 &= 65532u;
        c.V0 = c.A2 << 3;
        c.V0 += c.A2;
        c.V0 <<= 3;
        c.V0 -= c.A2;
        c.V0 <<= 3;
        c.V1 = 0x800B0000u;
        c.V1 += 1964;
        c.S0 = c.V0 + c.V1;
        c.V1 = a.ReadU16(c.S0 + 64);
        c.V0 = 0xFFFFu;
        if (c.V1 == c.V0) {
            c.S0 = 0u;
        }
        c.A0 = c.A1;
        if (c.S0 != 0u) {
            c.A1 = c.S0;
            c.A2 |= 1u;
            c.RA = 0x80042058u;
            func_80041E94(c, m);
            c.V0 = 16384u;
            a.WriteU16(c.S0 + 68, (ushort)(c.V0));
        }
    }
    c.V0 = 1u;
    c.RA = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP += 24u;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80042078(Context.CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // Takes the object in A0; the 48-byte frame saves S0 to S2 and RA, and the stack argument
    // slots at SP+16..24 are used by func_8007CCA0.
    c.SP -= 48u;
    a.WriteU32(c.SP + 36, c.S1);
    c.S1 = c.A0;
    a.WriteU32(c.SP + 44, c.RA);
    a.WriteU32(c.SP + 40, c.S2);
    a.WriteU32(c.SP + 32, c.S0);
    c.S2 = a.ReadU32(c.S1 + 128);
    c.V0 = c.S2 & 3u;
    // Nothing happens unless the state bits of object+128 are 0.
    if (c.V0 == 0u) {
        c.A0 = c.S2;
        c.RA = 0x800420ACu;
        func_80058968(c, m);
        c.A0 = c.S1;
        c.V0 <<= 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.RA = 0x800420BCu;
        func_8007CF24(c, m);
        c.A1 = c.V0;
        // Unsigned subtraction folds the range test into one compare: codes 150 to 179 give a
        // difference below 30, and lower codes wrap to huge values.
        c.V0 = c.S0 - 150u;
        c.V0 = (uint)(c.V0 < 30u ? 1 : 0);
        c.A0 = 12u;
        if (c.V0 != 0u) {
            c.A2 = 0u;
            c.A3 = 0u;
            c.RA = 0x800420DCu;
            // For that range, func_8007D018 is called with 12, func_8007CF24's result and two
            // zeros, and the code table below does not apply.
            func_8007D018(c, m);
        } else {
            bool matched = true;
            bool skipRangeTest = false;
            bool useLowId = false;
            // The chain maps codes 32, 33, 34, 51, 52, 55 and 56 to 49, and codes 57, 58, 59, 62,
            // 63, 72 and 73 to 50; any other code makes no call. For 55, every range test after
            // the match fails, so useLowId is set and S0 becomes 49.
            c.V0 = c.S0 - 55u;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.S0 - 62u;
            } else {
                c.V0 = c.S0 - 62u;
                c.V0 = c.S0 - 51u;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.S0 - 62u;
                } else {
                    c.V0 = c.S0 - 62u;
                    c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = c.S0 - 58u;
                        skipRangeTest = true;
                    } else {
                        c.V0 = c.S0 - 58u;
                        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = c.S0 - 62u;
                        } else {
                            c.V0 = c.S0 - 62u;
                            c.V0 = 57u;
                            if (c.S0 == c.V0) {
                                c.V0 = c.S0 - 33u;
                            } else {
                                c.V0 = c.S0 - 33u;
                                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V0 = c.S0 - 62u;
                                    c.V0 = 32u;
                                    if (c.S0 == c.V0) {
                                        c.V0 = c.S0 - 72u;
                                    } else {
                                        c.V0 = c.S0 - 72u;
                                        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                                        matched = c.V0 != 0u;
                                    }
                                }
                            }
                            if (matched) {
                                c.V0 = c.S0 - 62u;
                            }
                        }
                    }
                }
            }
            if (matched) {
                if (!skipRangeTest) {
                    c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = c.S0 - 58u;
                    } else {
                        c.V0 = c.S0 - 58u;
                        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 57u;
                        } else {
                            c.V0 = 57u;
                            if (c.S0 == c.V0) {
                                c.V0 = c.S0 - 72u;
                            } else {
                                c.V0 = c.S0 - 72u;
                                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                                // For 72 or 73 useLowId stays false, so the 49 written next is
                                // replaced by 50.
                                useLowId = c.V0 == 0u;
                                c.S0 = 49u;
                            }
                        }
                    }
                }
                if (!useLowId) {
                    c.S0 = 50u;
                }
                c.A0 = c.A1;
                c.RA = 0x80042188u;
                // The final call receives the chosen code, 0, 255 and 255, plus stack arguments
                // 6000, the sign-extended result of func_8007CE0C, and 0.
                func_8007CE0C(c, m);
                c.A0 = c.S0;
                c.A1 = 0u;
                c.A2 = 255u;
                c.A3 = 255u;
                c.V1 = 6000u;
                c.V0 <<= 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32(c.SP + 16, c.V1);
                a.WriteU32(c.SP + 20, c.V0);
                a.WriteU32(c.SP + 24, 0u);
                c.RA = 0x800421B4u;
                func_8007CCA0(c, m);
            }
        }
        // Linking runs after either branch above, using the same 1536 test on halfword +92 as
        // func_80041F58.
        c.V0 = a.ReadU16(c.S1 + 92);
        c.V1 = 1536u;
        c.V0 &= 3968u;
        c.A2 = c.S2 & 65532u;
        if (c.V0 == c.V1) {
            c.V0 = c.A2 << 3;
            c.V0 += c.A2;
            c.V0 <<= 3;
            c.V0 -= c.A2;
            c.A0 = c.V0 << 3;
            c.V0 = 0x800B0000u;
            // 2532 = 1964 + 568, so this is the record after the one func_80041F58 uses for the
            // same base.
            c.V0 += 2532;
            c.S0 = c.A0 + c.V0;
            c.V1 = a.ReadU16(c.S0 + 64);
            c.V0 = 0xFFFFu;
            // Links only when record+64 is not 0xFFFF and differs from the halfword at base*568 +
            // 1460; the new state is 2.
            if (c.V1 != c.V0) {
                c.At = 0x800B0000u;
                c.At += c.A0;
                c.V0 = a.ReadU16(c.At + 1460);
                c.A0 = c.S1;
                if (c.V1 != c.V0) {
                    c.A1 = c.S0;
                    c.A2 = c.A2 | 2u;
                    c.RA = 0x8004221Cu;
                    func_80041E94(c, m);
                    c.V0 = 16384u;
                    a.WriteU16(c.S0 + 68, (ushort)(c.V0));
                }
            }
        }
    }
    c.RA = a.ReadU32(c.SP + 44);
    c.S2 = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP += 48u;
}
}
