/*
 * Routines here share the state word at 2148139008+5488 and the index at +5980, plus small
 * initialisers for the same kind of record. func_800724C0 and func_80072820 take a record in A2
 * and check the bit for the current index in its +40 mask. They then look up the object at its +12
 * and act only for certain func_80058968 codes. As func_80013B64's result drops under 2400, 1800,
 * 360 and 96 they call notification routines, and at the lowest band they may move the state to 1
 * or 2. func_80072820's move to 2 also advances the index and starts one of two follow-ups. The
 * remaining routines seed a record or a 176-byte table entry, count calls, compute three
 * fixed-point values once per record, or reset a record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800724C0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 2148139008;
        c.V1 = a.ReadU32(c.V1 + 5488);
        // RA and S0-S4 are kept in the 40-byte frame, and every exit restores them through L0.
        c.SP -= 40;
        a.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A2;
        c.V0 = 3;
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        // States 1 and 3 skip everything, so only states 0 and 2 go on to the mask test.
        if (c.V1 == c.V0)
        {
            a.WriteU32(c.SP + 16, c.S0);
        }
        else
        {
            a.WriteU32(c.SP + 16, c.S0);
            c.A0 = 1;
            if (c.V1 != c.A0)
            {
                // A2's +40 word is a bit mask indexed by the global at +5980, of which only the
                // low 5 bits act as the shift. For example, an index of 3 tests only the value 8.
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 + 5980);
                c.V1 = a.ReadU32(c.S4 + 40);
                c.V0 = c.A0 << ((int)c.V0 & 0x1F);
                c.V1 = c.V1 & c.V0;
                if (c.V1 != 0)
                {
                    c.S0 = a.ReadU32(c.S4 + 12);
                    if (c.S0 != 0)
                    {
                        c.A0 = a.ReadU32(c.S0 + 128);
                        c.RA = 0x80072534;
                        // func_80058968 maps the object's +128 word to a code kept in S3. Only
                        // codes whose low 16 bits are 244-247 go on, tested as two unsigned
                        // windows of width 2. For example, 245-244 = 1 passes, while 243-244 wraps
                        // to 65535 and fails.
                        func_80058968(c, m);
                        c.S3 = c.V0;
                        c.V0 = c.S3 - 244;
                        c.V0 = c.V0 & 0xFFFF;
                        c.V0 = (uint)((ushort)c.V0 < 2 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = c.S3 - 246;
                        }
                        else
                        {
                            c.V0 = c.S3 - 246;
                            c.V0 = c.V0 & 0xFFFF;
                            c.V0 = (uint)((ushort)c.V0 < 2 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                goto L0;
                            }
                        }
                        // The state word is read again after the call and must now be 0, so state
                        // 2 ends here.
                        c.V0 = 2148139008;
                        c.V0 = a.ReadU32(c.V0 + 5488);
                        if (c.V0 == 0)
                        {
                            // With a +124 structure present, its +68 halfword is cleared. The
                            // object's halfwords at +66, +70 and +74 are copied to +26, +28 and
                            // +30 of the pointer found at +44 past the 4-byte slot for the index
                            // in the table at the global +5364.
                            c.S2 = a.ReadU32(c.S0 + 124);
                            if (c.S2 != 0)
                            {
                                c.V1 = 2148139008;
                                c.V1 = a.ReadU32(c.V1 + 5364);
                                c.V0 = 2148139008;
                                c.V0 = a.ReadU32(c.V0 + 5980);
                                a.WriteU16(c.S2 + 68, 0);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.A0 = a.ReadU32(c.V0 + 44);
                                c.V1 = (uint)(short)a.ReadU16(c.S0 + 66);
                                a.WriteU16(c.A0 + 26, (ushort)c.V1);
                                c.A0 = a.ReadU32(c.V0 + 44);
                                c.V1 = (uint)(short)a.ReadU16(c.S0 + 70);
                                a.WriteU16(c.A0 + 28, (ushort)c.V1);
                                c.V1 = a.ReadU32(c.V0 + 44);
                                c.V0 = (uint)(short)a.ReadU16(c.S0 + 74);
                                a.WriteU16(c.V1 + 30, (ushort)c.V0);
                                // func_80013B64 gets the globals at 2148270080-1932 and -1924
                                // first and the object's +64/+72 words second, the reverse of
                                // func_800704CC's order. S1 keeps the result.
                                c.A0 = 2148270080;
                                c.A0 = a.ReadU32(c.A0 - 1932);
                                c.A1 = 2148270080;
                                c.A1 = a.ReadU32(c.A1 - 1924);
                                c.A2 = a.ReadU32(c.S0 + 64);
                                c.A3 = a.ReadU32(c.S0 + 72);
                                c.RA = 0x800725EC;
                                func_80013B64(c, m);
                                c.S1 = c.V0;
                                // A result of 0, or of 2400 or more, only clears the value 64 in
                                // the +124 structure's +8 word. Results of 1-2399 also call
                                // func_800828BC with the index, the code sign-extended from 16
                                // bits, and the object's +64/+72 words.
                                if (c.S1 == 0)
                                {
                                    c.V0 = (uint)((int)c.S1 < 2400 ? 1 : 0);
                                }
                                else
                                {
                                    c.V0 = (uint)((int)c.S1 < 2400 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.A1 = c.S3 << 16;
                                    }
                                    else
                                    {
                                        c.A1 = c.S3 << 16;
                                        c.A0 = 2148139008;
                                        c.A0 = a.ReadU32(c.A0 + 5980);
                                        c.A2 = a.ReadU32(c.S0 + 64);
                                        c.A3 = a.ReadU32(c.S0 + 72);
                                        c.A1 = (uint)((int)c.A1 >> 16);
                                        c.RA = 0x80072618;
                                        func_800828BC(c, m);
                                        // Under 1800, bit 0 of the global flags at +5776 makes
                                        // func_8007D018(9, 0, 0, 0) fire only once. It fires when
                                        // the result exceeds the global at +6112, and then the bit
                                        // is set.
                                        c.V0 = (uint)((int)c.S1 < 1800 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = 2148139008;
                                            c.V0 = a.ReadU32(c.V0 + 5776);
                                            c.V0 = c.V0 & 1;
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = (uint)((int)c.S1 < 96 ? 1 : 0);
                                            }
                                            else
                                            {
                                                c.V0 = (uint)((int)c.S1 < 96 ? 1 : 0);
                                                c.V0 = 2148139008;
                                                c.V0 = a.ReadU32(c.V0 + 6112);
                                                c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.A0 = 9;
                                                }
                                                else
                                                {
                                                    c.A0 = 9;
                                                    c.A1 = 0;
                                                    c.A2 = 0;
                                                    c.A3 = 0;
                                                    c.RA = 0x80072664;
                                                    func_8007D018(c, m);
                                                    c.V0 = 2148139008;
                                                    c.V0 = a.ReadU32(c.V0 + 5776);
                                                    c.V0 = c.V0 | 1;
                                                    c.At = 2148139008;
                                                    a.WriteU32(c.At + 5776, c.V0);
                                                }
                                                c.V0 = (uint)((int)c.S1 < 96 ? 1 : 0);
                                            }
                                            // Under 96, and unless the byte at +5072 is 2, the
                                            // state can advance. Two tests must pass: the object's
                                            // +68 word plus 0x240000 must not be below the global
                                            // at 2148270080-1928, and the word at 2148466688-28912
                                            // must have the value 64 set.
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = 2;
                                            }
                                            else
                                            {
                                                c.V0 = 2;
                                                c.V1 = 2148139008;
                                                c.V1 = a.ReadU8(c.V1 + 5072);
                                                if (c.V1 == c.V0)
                                                {
                                                    c.V1 = 0x240000;
                                                }
                                                else
                                                {
                                                    c.V1 = 0x240000;
                                                    c.V0 = a.ReadU32(c.S0 + 68);
                                                    c.A0 = 2148270080;
                                                    c.A0 = a.ReadU32(c.A0 - 1928);
                                                    c.V0 = c.V0 + c.V1;
                                                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                    {
                                                        c.V0 = 2148466688;
                                                        c.V0 = a.ReadU32(c.V0 - 28912);
                                                        c.V0 = c.V0 & 64;
                                                        if (c.V0 != 0)
                                                        {
                                                            // On advancing, func_80041C28 gets the object, the
                                                            // state becomes 1, and the index's slot in the array
                                                            // returned by func_80073B10 is set to 1.
                                                            // func_80082B48, func_8007D018(8, 0, 0, 0) and
                                                            // func_80045B5C(0) follow, and A2's +8 word is
                                                            // cleared. This path returns before the flag clear
                                                            // and the field copy.
                                                            c.A0 = c.S0;
                                                            c.RA = 0x800726D8;
                                                            func_80041C28(c, m);
                                                            c.S0 = 1;
                                                            c.At = 2148139008;
                                                            a.WriteU32(c.At + 5488, c.S0);
                                                            c.RA = 0x800726EC;
                                                            func_80073B10(c, m);
                                                            c.V1 = 2148139008;
                                                            c.V1 = a.ReadU32(c.V1 + 5980);
                                                            c.V1 = c.V1 << 2;
                                                            c.V1 = c.V1 + c.V0;
                                                            a.WriteU32(c.V1, c.S0);
                                                            c.RA = 0x80072708;
                                                            func_80082B48(c, m);
                                                            c.A0 = 8;
                                                            c.A1 = 0;
                                                            c.A2 = 0;
                                                            c.A3 = 0;
                                                            c.RA = 0x8007271C;
                                                            func_8007D018(c, m);
                                                            c.A0 = 0;
                                                            c.RA = 0x80072724;
                                                            func_80045B5C(c, m);
                                                            a.WriteU32(c.S4 + 8, 0);
                                                            goto L0;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Paths in the 1-2399 band that did not advance clear the
                                        // value 64 in the +124 structure's +8 word.
                                        c.V0 = a.ReadU32(c.S2 + 8);
                                        c.V1 = 0xFFFFFFBF;
                                        c.V0 = c.V0 & c.V1;
                                        a.WriteU32(c.S2 + 8, c.V0);
                                    }
                                }
                                c.V0 = a.ReadU32(c.S2 + 8);
                                c.V1 = 0xFFFFFFBF;
                                c.V0 = c.V0 & c.V1;
                                a.WriteU32(c.S2 + 8, c.V0);
                            }
                            // In state 0 with a matching code, the object stores the +5084 global
                            // in +144. It also copies A2's +40, +44 and +48 words to +148, +152
                            // and +156.
                            c.V0 = 2148139008;
                            c.V0 = a.ReadU32(c.V0 + 5084);
                            a.WriteU32(c.S0 + 144, c.V0);
                            c.V0 = a.ReadU32(c.S4 + 40);
                            a.WriteU32(c.S0 + 148, c.V0);
                            c.V0 = a.ReadU32(c.S4 + 44);
                            a.WriteU32(c.S0 + 152, c.V0);
                            c.V0 = a.ReadU32(c.S4 + 48);
                            a.WriteU32(c.S0 + 156, c.V0);
                        }
                    }
                }
            }
        }
        L0:
        c.RA = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Seeds entry A1 of a table of 176-byte entries based at 2148270080-27128. When A2 is nonzero,
    /// only V0 = A1*2 is set and nothing is written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800727A4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        if (c.A2 != 0)
        {
            c.V0 = c.A1 << 1;
            return;
        }
        // The entry offset is A1*176: 3x, x4 = 12x, -x = 11x, x16 = 176x. For example, A1 = 2
        // gives 352.
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V1 = 2148139008;
        c.V1 = a.ReadU32(c.V1 + 5084);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << 4;
        c.At = 2148270080;
        c.At = c.At + c.V0;
        // The entry's first two words are zeroed and its third gets the global at 2148139008+5084.
        // The next three receive A3's halfwords at 0, 2 and 4, sign-extended.
        a.WriteU32(c.At - 27124, 0);
        c.At = 2148270080;
        c.At = c.At + c.V0;
        a.WriteU32(c.At - 27128, 0);
        c.At = 2148270080;
        c.At = c.At + c.V0;
        a.WriteU32(c.At - 27120, c.V1);
        c.V1 = (uint)(short)a.ReadU16(c.A3);
        c.At = 2148270080;
        c.At = c.At + c.V0;
        a.WriteU32(c.At - 27116, c.V1);
        c.V1 = (uint)(short)a.ReadU16(c.A3 + 2);
        c.At = 2148270080;
        c.At = c.At + c.V0;
        a.WriteU32(c.At - 27112, c.V1);
        c.V1 = (uint)(short)a.ReadU16(c.A3 + 4);
        c.At = 2148270080;
        c.At = c.At + c.V0;
        a.WriteU32(c.At - 27108, c.V1);
    }

    /// <summary>
    /// Works like func_800724C0, but for states 1 and 3 of the +5488 word and for codes 250-253. It
    /// has its own notification calls and a move to state 2 that also rescales the global at +5788
    /// and advances the +5980 index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072820(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 2148139008;
        c.V1 = a.ReadU32(c.V1 + 5488);
        c.SP -= 40;
        a.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A2;
        c.V0 = 3;
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        // State 3 takes the object pointer at A2+12 and zeroes that field. If the object has a
        // +124 structure, the value 64 is set in its +8 word, and nothing else runs.
        if (c.V1 != c.V0)
        {
            a.WriteU32(c.SP + 16, c.S0);
        }
        else
        {
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = a.ReadU32(c.S4 + 12);
            if (c.V0 == 0)
            {
                goto L3;
            }
            a.WriteU32(c.S4 + 12, 0);
            c.S2 = a.ReadU32(c.V0 + 124);
            if (c.S2 == 0)
            {
                goto L3;
            }
            c.V0 = a.ReadU32(c.S2 + 8);
            c.V0 = c.V0 | 64;
            a.WriteU32(c.S2 + 8, c.V0);
            goto L3;
        }
        c.V0 = 2148139008;
        c.V0 = a.ReadU32(c.V0 + 5980);
        c.V1 = a.ReadU32(c.S4 + 40);
        c.S1 = 1;
        // This is the same mask test as in func_800724C0. S1 = 1 serves both as the shift base and
        // as the state value the code requires below.
        c.V0 = c.S1 << ((int)c.V0 & 0x1F);
        c.V1 = c.V1 & c.V0;
        if (c.V1 != 0)
        {
            c.S0 = a.ReadU32(c.S4 + 12);
            if (c.S0 != 0)
            {
                c.A0 = a.ReadU32(c.S0 + 128);
                c.RA = 0x800728C4;
                func_80058968(c, m);
                c.S3 = c.V0;
                // Codes whose low 16 bits are 250-253 continue, using the same two unsigned
                // windows as func_800724C0.
                c.V0 = c.S3 - 250;
                c.V0 = c.V0 & 0xFFFF;
                c.V0 = (uint)((ushort)c.V0 < 2 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.S3 - 252;
                }
                else
                {
                    c.V0 = c.S3 - 252;
                    c.V0 = c.V0 & 0xFFFF;
                    c.V0 = (uint)((ushort)c.V0 < 2 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        goto L3;
                    }
                }
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 + 5488);
                // Only state 1 goes on. The copied halfwords land at +58, +60 and +62 of the
                // pointed-to structure, instead of +26/+28/+30.
                if (c.V0 == c.S1)
                {
                    c.S2 = a.ReadU32(c.S0 + 124);
                    if (c.S2 != 0)
                    {
                        c.V1 = 2148139008;
                        c.V1 = a.ReadU32(c.V1 + 5364);
                        c.V0 = 2148139008;
                        c.V0 = a.ReadU32(c.V0 + 5980);
                        a.WriteU16(c.S2 + 68, 0);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = a.ReadU32(c.V0 + 44);
                        c.V1 = (uint)(short)a.ReadU16(c.S0 + 66);
                        a.WriteU16(c.A0 + 58, (ushort)c.V1);
                        c.A0 = a.ReadU32(c.V0 + 44);
                        c.V1 = (uint)(short)a.ReadU16(c.S0 + 70);
                        a.WriteU16(c.A0 + 60, (ushort)c.V1);
                        c.V1 = a.ReadU32(c.V0 + 44);
                        c.V0 = (uint)(short)a.ReadU16(c.S0 + 74);
                        a.WriteU16(c.V1 + 62, (ushort)c.V0);
                        c.A0 = 2148270080;
                        c.A0 = a.ReadU32(c.A0 - 1932);
                        c.A1 = 2148270080;
                        c.A1 = a.ReadU32(c.A1 - 1924);
                        c.A2 = a.ReadU32(c.S0 + 64);
                        c.A3 = a.ReadU32(c.S0 + 72);
                        c.RA = 0x8007297C;
                        func_80013B64(c, m);
                        c.S1 = c.V0;
                        // A result of 0 skips both the flag clear and the notifications and goes
                        // straight to the field copy. A result of 2400 or more clears the value 64
                        // first.
                        if (c.S1 == 0)
                        {
                            c.V0 = (uint)((int)c.S1 < 2400 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.S1 < 2400 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.A1 = c.S3 << 16;
                            }
                            else
                            {
                                c.A1 = c.S3 << 16;
                                c.A0 = 2148139008;
                                c.A0 = a.ReadU32(c.A0 + 5980);
                                c.A2 = a.ReadU32(c.S0 + 64);
                                c.A3 = a.ReadU32(c.S0 + 72);
                                c.A1 = (uint)((int)c.A1 >> 16);
                                c.RA = 0x800729A8;
                                // For 1-2399, func_80082990 gets the index, the sign-extended
                                // code, and the object's +64/+72 words. A result of 1800 or more
                                // stops with the flag clear. Below 1800, every path reaches L0
                                // with V0 = (result < 96).
                                func_80082990(c, m);
                                c.V0 = (uint)((int)c.S1 < 1800 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)((int)c.S1 < 360 ? 1 : 0);
                                }
                                else
                                {
                                    c.V0 = (uint)((int)c.S1 < 360 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V1 = 0x240000;
                                    }
                                    else
                                    {
                                        // For a result under 360, func_80045B5C(1) is called when
                                        // two tests pass: the object's +68 word plus 0x240000 is
                                        // at or above the global at 2148270080-1928, and the word
                                        // at 2148466688-28912 has the value 64 set.
                                        c.V1 = 0x240000;
                                        c.V0 = a.ReadU32(c.S0 + 68);
                                        c.A0 = 2148270080;
                                        c.A0 = a.ReadU32(c.A0 - 1928);
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = (uint)((int)c.S1 < 96 ? 1 : 0);
                                            goto L0;
                                        }
                                        c.V0 = (uint)((int)c.S1 < 96 ? 1 : 0);
                                        c.V0 = 2148466688;
                                        c.V0 = a.ReadU32(c.V0 - 28912);
                                        c.V0 = c.V0 & 64;
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = (uint)((int)c.S1 < 96 ? 1 : 0);
                                            goto L0;
                                        }
                                        c.V0 = (uint)((int)c.S1 < 96 ? 1 : 0);
                                        c.A0 = 1;
                                        c.RA = 0x800729F8;
                                        func_80045B5C(c, m);
                                    }
                                    c.V0 = (uint)((int)c.S1 < 96 ? 1 : 0);
                                    L0:
                                    if (c.V0 == 0)
                                    {
                                        c.V1 = 0x240000;
                                    }
                                    else
                                    {
                                        // At L0, for a result under 96, the same +68 test decides
                                        // whether the state moves to 2. If the test fails, the
                                        // flag is cleared as on the other non-advancing paths.
                                        c.V1 = 0x240000;
                                        c.V0 = a.ReadU32(c.S0 + 68);
                                        c.A0 = 2148270080;
                                        c.A0 = a.ReadU32(c.A0 - 1928);
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            // func_80041C28 gets the object and the state becomes
                                            // 2. A0 keeps func_80073B10's V0 as the base of the
                                            // per-index array written below.
                                            c.A0 = c.S0;
                                            c.RA = 0x80072A28;
                                            func_80041C28(c, m);
                                            c.S1 = 2;
                                            c.At = 2148139008;
                                            a.WriteU32(c.At + 5488, c.S1);
                                            c.RA = 0x80072A3C;
                                            func_80073B10(c, m);
                                            c.V1 = 2148139008;
                                            // Bits 6-8 of the global at +5516 give a value of 0-7
                                            // that picks the entry stored in the index's slot. 0-3
                                            // store 2 and leave +5788 alone. 4-5 store 3 and scale
                                            // +5788 by the word at GP+628, and 6-7 store 4 and
                                            // scale it by GP+632.
                                            c.V1 = a.ReadU32(c.V1 + 5516);
                                            c.V1 = (uint)((int)c.V1 >> 6);
                                            c.V1 = c.V1 & 7;
                                            long @as;
                                            if ((int)c.V1 < 0)
                                            {
                                                c.A0 = c.V0;
                                            }
                                            else
                                            {
                                                c.A0 = c.V0;
                                                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                                                }
                                                else
                                                {
                                                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                                                    c.V0 = 2148139008;
                                                    c.V0 = a.ReadU32(c.V0 + 5980);
                                                    c.V0 = c.V0 << 2;
                                                    c.V0 = c.V0 + c.A0;
                                                    a.WriteU32(c.V0, c.S1);
                                                    goto L2;
                                                }
                                                if (c.V0 != 0)
                                                {
                                                    c.V1 = 2148139008;
                                                    c.V1 = a.ReadU32(c.V1 + 5788);
                                                    c.V0 = a.ReadU32(c.GP + 628);
                                                    @as = (long)(int)c.V1 * (long)(int)c.V0;
                                                    c.LO = (uint)@as;
                                                    c.HI = (uint)(@as >> 32);
                                                    c.V0 = 2148139008;
                                                    c.V0 = a.ReadU32(c.V0 + 5980);
                                                    c.V1 = 3;
                                                    goto L1;
                                                }
                                            }
                                            c.V1 = 2148139008;
                                            c.V1 = a.ReadU32(c.V1 + 5788);
                                            c.V0 = a.ReadU32(c.GP + 632);
                                            long product = (long)(int)c.V1 * (long)(int)c.V0;
                                            c.LO = (uint)product;
                                            c.HI = (uint)(product >> 32);
                                            c.V0 = 2148139008;
                                            c.V0 = a.ReadU32(c.V0 + 5980);
                                            c.V1 = 4;
                                            L1:
                                            c.V0 = c.V0 << 2;
                                            c.V0 = c.V0 + c.A0;
                                            a.WriteU32(c.V0, c.V1);
                                            c.T0 = c.LO;
                                            c.V0 = (uint)((int)c.T0 >> 16);
                                            c.At = 2148139008;
                                            a.WriteU32(c.At + 5788, c.V0);
                                            L2:
                                            c.RA = 0x80072AF0;
                                            func_80082B90(c, m);
                                            c.A0 = 42;
                                            c.RA = 0x80072AF8;
                                            func_8007D368(c, m);
                                            c.A0 = a.ReadU32(c.S0 + 128);
                                            c.RA = 0x80072B04;
                                            func_80058968(c, m);
                                            c.A0 = 2148139008;
                                            c.A0 = a.ReadU32(c.A0 + 5980);
                                            c.A2 = a.ReadU32(c.S0 + 64);
                                            c.A3 = a.ReadU32(c.S0 + 72);
                                            c.V0 = c.V0 << 16;
                                            c.A1 = (uint)((int)c.V0 >> 16);
                                            c.RA = 0x80072B20;
                                            func_80082A68(c, m);
                                            c.A0 = 2;
                                            c.RA = 0x80072B28;
                                            func_80045B5C(c, m);
                                            // The +5788 value, scaled or not, is added to the
                                            // global at +5076 and copied to +6332 before
                                            // func_8006BE54 runs.
                                            c.V0 = 2148139008;
                                            c.V0 = a.ReadU32(c.V0 + 5076);
                                            c.V1 = 2148139008;
                                            c.V1 = a.ReadU32(c.V1 + 5788);
                                            c.V0 = c.V0 + c.V1;
                                            c.At = 2148139008;
                                            a.WriteU32(c.At + 5076, c.V0);
                                            c.At = 2148139008;
                                            a.WriteU32(c.At + 6332, c.V1);
                                            c.RA = 0x80072B58;
                                            func_8006BE54(c, m);
                                            // The index at +5980 is incremented and compared,
                                            // signed, with the halfword at the start of the +5364
                                            // table. Below that bound, func_800744D4 runs. At or
                                            // above it, func_8006343C runs first, and only a 0
                                            // result leads to func_80063494 and func_800611F0(6,
                                            // 180). For example, index 4 with bound 5 becomes 5
                                            // and takes the second branch.
                                            c.V1 = 2148139008;
                                            c.V1 = a.ReadU32(c.V1 + 5364);
                                            c.V0 = 2148139008;
                                            c.V0 = a.ReadU32(c.V0 + 5980);
                                            c.V1 = (uint)(short)a.ReadU16(c.V1);
                                            c.V0 = c.V0 + 1;
                                            c.At = 2148139008;
                                            a.WriteU32(c.At + 5980, c.V0);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.RA = 0x80072B8C;
                                                func_8006343C(c, m);
                                                if (c.V0 == 0)
                                                {
                                                    c.RA = 0x80072B9C;
                                                    func_80063494(c, m);
                                                    c.A0 = 6;
                                                    c.A1 = 180;
                                                    c.RA = 0x80072BA8;
                                                    func_800611F0(c, m);
                                                }
                                            }
                                            else
                                            {
                                                c.RA = 0x80072BB8;
                                                func_800744D4(c, m);
                                            }
                                            // Both branches end with func_80061200(100) and
                                            // return, skipping the field copy.
                                            c.A0 = 100;
                                            c.RA = 0x80072BC0;
                                            func_80061200(c, m);
                                            goto L3;
                                        }
                                    }
                                }
                            }
                            // This point is reached for a nonzero result when the state did not
                            // advance, and it clears the value 64 in the +124 structure's +8 word.
                            c.V0 = a.ReadU32(c.S2 + 8);
                            c.V1 = 0xFFFFFFBF;
                            c.V0 = c.V0 & c.V1;
                            a.WriteU32(c.S2 + 8, c.V0);
                        }
                        // As in func_800724C0, the object stores the +5084 global and A2's
                        // +40/+44/+48 words in +144 to +156. Here the copy requires the +124
                        // structure to be present.
                        c.V0 = 2148139008;
                        c.V0 = a.ReadU32(c.V0 + 5084);
                        a.WriteU32(c.S0 + 144, c.V0);
                        c.V0 = a.ReadU32(c.S4 + 40);
                        a.WriteU32(c.S0 + 148, c.V0);
                        c.V0 = a.ReadU32(c.S4 + 44);
                        a.WriteU32(c.S0 + 152, c.V0);
                        c.V0 = a.ReadU32(c.S4 + 48);
                        a.WriteU32(c.S0 + 156, c.V0);
                    }
                }
            }
        }
        L3:
        c.RA = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Unconditional form of func_80070BE8: writes the same two zeros, the same stamp and the same
    /// three widened halfwords into A2 without testing it for null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072C30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148139008;
        c.V0 = a.ReadU32(c.V0 + 5084);
        a.WriteU32(c.A2 + 24, 0);
        a.WriteU32(c.A2 + 16, 0);
        a.WriteU32(c.A2 + 20, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A3);
        a.WriteU32(c.A2 + 40, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
        a.WriteU32(c.A2 + 44, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
        a.WriteU32(c.A2 + 48, c.V0);
    }

    /// <summary>
    /// Increments A2's +24 word, which func_80072C30 and func_80070BE8 reset to 0. The count wraps
    /// at 2^32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072C68(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.A2 + 24);
        c.V0 = c.V0 + 1;
        a.WriteU32(c.A2 + 24, c.V0);
    }

    /// <summary>
    /// Returns at once and leaves every register and memory word unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072C7C(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Takes its record pointer as the fifth argument at SP+16 and a multiplier as the sixth at
    /// SP+20. It works only while the record's +12 word is 0 and then sets that word to 1, so later
    /// calls return immediately.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072C84(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.T0 = a.ReadU32(c.SP + 16);
        c.V0 = a.ReadU32(c.T0 + 12);
        if (c.V0 == 0)
        {
            long @as;
            if (c.T0 == 0)
            {
                c.V1 = 0xC4EC0000;
            }
            else
            {
                // A3+34 gets the record's 1-based index in the 52-byte array at the global +5260.
                // 0xC4EC4EC5 times 13 is 1 modulo 2^32, so multiplying a multiple of 52 by it
                // gives offset/13 exactly, and the shift by 2 completes the division by 52. For
                // example, offset 104 gives 8, then 2, stored as 3. A null record stores 0.
                c.V1 = 0xC4EC0000;
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 + 5260);
                c.V1 = c.V1 | 20165;
                c.V0 = c.T0 - c.V0;
                @as = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)@as;
                c.HI = (uint)(@as >> 32);
                c.T1 = c.LO;
                c.V0 = (uint)((int)c.T1 >> 2);
                c.V0 = c.V0 + 1;
                a.WriteU16(c.A3 + 34, (ushort)c.V0);
                goto L0;
            }
            a.WriteU16(c.A3 + 34, 0);
            L0:
            c.V0 = 1;
            a.WriteU32(c.T0 + 12, c.V0);
            c.V0 = 2148270080;
            c.V0 = a.ReadU32(c.V0 - 1912);
            c.V1 = 2148270080;
            c.V1 = a.ReadU32(c.V1 - 1920);
            // A1 = A2*4096 + 16384, a factor of 0.25 + A2/16 with 16 fraction bits. For example,
            // A2 = 4 gives 32768, one half.
            c.A1 = c.A2 << 12;
            c.A1 = c.A1 + 16384;
            // The global at 2148270080-1912 is halved toward zero, with the sign bit added before
            // the shift, and added to the global at -1920.
            c.A0 = c.V0 >> 31;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V1 = c.V1 + c.V0;
            long product = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // LO>>16 plus HI<<16 is bits 16-47 of the 64-bit product, so nothing above 32 bits is
            // dropped before the shift. For example, 1000 times 32768 stores 500 at +28.
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            // +32 is the record's +40 word, scaled in the same fixed-point way by the SP+20
            // argument.
            c.T2 = a.ReadU32(c.T0 + 40);
            a.WriteU32(c.T0 + 28, c.V0);
            c.T1 = a.ReadU32(c.SP + 20);
            long product2 = (long)(int)c.T2 * (long)(int)c.T1;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            a.WriteU32(c.T0 + 32, c.V0);
            // +36 mirrors +28 with the two globals swapped: the -1912 value plus half of the -1920
            // value, times the same factor.
            c.V0 = 2148270080;
            c.V0 = a.ReadU32(c.V0 - 1920);
            c.A0 = 2148270080;
            c.A0 = a.ReadU32(c.A0 - 1912);
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.A0 = c.A0 + c.V0;
            long product3 = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            a.WriteU32(c.T0 + 36, c.V0);
        }
    }

    /// <summary>
    /// Resets a record: clears its +12 word, sets +40 to the signed value -196608 (0xFFFD0000), and
    /// zeroes +44 and +48.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072D88(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 4294770688;
        a.WriteU32(c.A2 + 12, 0);
        a.WriteU32(c.A2 + 40, c.V0);
        a.WriteU32(c.A2 + 44, 0);
        a.WriteU32(c.A2 + 48, 0);
    }
}
