/*
 * Most of these routines work on an object reached through the word at A0+3992, whose signed
 * halfword at +12 (minus 5 when it is 5 or more) picks one of the 56-byte-stride records starting
 * at +44. func_8006C5C0 copies that record into a global block based at 2148204544 and builds a
 * flag/value table there. func_8006C7F0 writes the block back into the record, copies object data
 * into a buffer, and stores state 22 or 18 depending on func_800856D0; func_8006CBC8 instead picks
 * a state from func_8008536C. A state goes to +8, the address of its 56-byte descriptor at
 * 2148073472+32740+56·state goes to +0, and the descriptor's halfword at +10 goes to +4. Each
 * routine keeps RA and any callee-saved register it uses in its own stack frame and restores them
 * before returning.
 */
namespace Recompiled
{
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using System.Runtime.CompilerServices;

    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Returns 1 in V0 when the signed value passed in A1 is less than the signed result of
        /// func_8006C4BC, else 0; A0 reaches func_8006C4BC unchanged. A1 is parked in S0 across the
        /// call, which is why S0 is saved. Example: A1 = 0xFFFFFFFF (-1) against a result of 0
        /// gives 1, where an unsigned compare would give 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C4E8(CpuContext c, IMemory m)
        {
            var psmemory = (PSMemory)m;
            c.SP = c.SP - 24;
            psmemory.WriteU32(c.SP + 16, c.S0);
            psmemory.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.A1;
            // RA is set to the address just past the call before each call, and the caller's own
            // RA is taken back from the frame afterwards.
            c.RA = 2147927292u;
            func_8006C4BC(c, m);
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            c.RA = psmemory.ReadU32(c.SP + 20);
            c.S0 = psmemory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Increments two 32-bit counters, at 2148139008+5240 and 2148139008+3532, each wrapping
        /// past 0xFFFFFFFF, then calls four routines in a fixed order. Both counters are written
        /// back before the first call, so any of those routines that reads them sees the new
        /// values. Only RA needs saving here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C514(CpuContext c, IMemory m)
        {
            var psmemory = (PSMemory)m;
            c.V0 = 2148139008u;
            c.V0 = psmemory.ReadU32(c.V0 + 5240);
            c.V1 = 2148139008u;
            c.V1 = psmemory.ReadU32(c.V1 + 3532);
            c.SP = c.SP - 24;
            psmemory.WriteU32(c.SP + 16, c.RA);
            c.V0 = c.V0 + 1;
            c.V1 = c.V1 + 1;
            c.At = 2148139008u;
            psmemory.WriteU32(c.At + 5240, c.V0);
            c.At = 2148139008u;
            psmemory.WriteU32(c.At + 3532, c.V1);
            c.RA = 2147927372u;
            func_8007BE40(c, m);
            c.RA = 2147927380u;
            func_80082124(c, m);
            c.RA = 2147927388u;
            func_800826F8(c, m);
            c.RA = 2147927396u;
            func_80062B74(c, m);
            c.RA = psmemory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_8007CCA0 with seven arguments: A0 cut to its sign-extended low halfword, then
        /// 2, 4 and 255 in A1–A3, and 6000, 255 and 0 in the stack slots at SP+16, +20 and +24,
        /// where the fifth and later arguments go. func_8007BE40 then runs with whatever registers
        /// func_8007CCA0 left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C574(CpuContext c, IMemory m)
        {
            var psmemory = (PSMemory)m;
            c.SP = c.SP - 40;
            c.V0 = 6000u;
            psmemory.WriteU32(c.SP + 16, c.V0);
            c.V0 = 255u;
            // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword:
            // 0x0001FFFF becomes 0xFFFFFFFF (-1), and 0x00008000 becomes 0xFFFF8000.
            c.A0 = (uint)((int)c.A0 << 16);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = 2u;
            c.A2 = 4u;
            c.A3 = 255u;
            psmemory.WriteU32(c.SP + 32, c.RA);
            psmemory.WriteU32(c.SP + 20, c.V0);
            psmemory.WriteU32(c.SP + 24, 0u);
            c.RA = 2147927464u;
            func_8007CCA0(c, m);
            c.RA = 2147927472u;
            func_8007BE40(c, m);
            c.RA = psmemory.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Loads the object's current record into the global block and rebuilds its flag/value
        /// table. The record's halfword at +28 becomes the row count. Rows below that count are
        /// reset, and the row at that index receives the record's five words from +32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C5C0(CpuContext c, IMemory m)
        {
            var psmemory = (PSMemory)m;
            c.SP = c.SP - 48;
            psmemory.WriteU32(c.SP + 44, c.RA);
            psmemory.WriteU32(c.SP + 40, c.S2);
            psmemory.WriteU32(c.SP + 36, c.S1);
            psmemory.WriteU32(c.SP + 32, c.S0);
            c.V1 = psmemory.ReadU32(c.A0 + 3992);
            c.V0 = (uint)(short)psmemory.ReadU16(c.V1 + 12);
            c.S0 = c.V0;
            // Only one subtraction of 5 is done, so slot 7 becomes 2 but 12 would become 7.
            c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.S2 = c.V1 + 44;
            }
            else
            {
                c.S2 = c.V1 + 44;
                c.S0 = c.S0 - 5;
            }
            // S1 is 2148204544−11876, the start of the global block. All global offsets below are
            // relative to the same base, 2148204544.
            c.S1 = 2148204544u;
            c.S1 = c.S1 - 11876;
            c.A0 = c.S1;
            c.RA = 2147927560u;
            func_80066ED8(c, m);
            // This computes index × 56 as ((i << 3) − i) << 3. Slot 3 gives 168, so V1 = S2 + 168.
            c.V0 = c.S0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.S2 + c.V1;
            c.V0 = psmemory.ReadU32(c.V1 + 8);
            c.At = 2148204544u;
            psmemory.WriteU32(c.At - 10996, c.V0);
            c.A2 = 2148204544u;
            c.A2 = c.A2 - 11004;
            // The eight bytes at record +12..+19 move with left/right word pairs, which copy
            // correctly even when neither address is a multiple of 4.
            c.V0 = psmemory.ReadWordLeft(c.V0, c.V1 + 15);
            c.V0 = psmemory.ReadWordRight(c.V0, c.V1 + 12);
            c.A0 = psmemory.ReadWordLeft(c.A0, c.V1 + 19);
            c.A0 = psmemory.ReadWordRight(c.A0, c.V1 + 16);
            psmemory.WriteWordLeft(c.A2 + 3, c.V0);
            psmemory.WriteWordRight(c.A2, c.V0);
            psmemory.WriteWordLeft(c.A2 + 7, c.A0);
            psmemory.WriteWordRight(c.A2 + 4, c.A0);
            c.V0 = psmemory.ReadU8(c.V1 + 20);
            c.At = 2148204544u;
            psmemory.WriteU8(c.At - 11856, (byte)c.V0);
            c.V0 = psmemory.ReadU32(c.V1 + 24);
            c.At = 2148204544u;
            psmemory.WriteU32(c.At - 11852, c.V0);
            // The halfword at +28 is stored at both −11868 and −11866. It also stays zero-extended
            // in A0 for the test below.
            c.A0 = psmemory.ReadU16(c.V1 + 28);
            c.At = 2148204544u;
            psmemory.WriteU16(c.At - 11868, (ushort)c.A0);
            c.V0 = psmemory.ReadU16(c.V1 + 28);
            c.At = 2148204544u;
            psmemory.WriteU16(c.At - 11866, (ushort)c.V0);
            c.V0 = psmemory.ReadU32(c.V1 + 56);
            c.At = 2148204544u;
            psmemory.WriteU32(c.At - 10988, c.V0);
            // A count of zero resets no rows.
            if (c.A0 == 0u)
            {
                c.A2 = 0u;
            }
            else
            {
                // The table at −11844 has 40-byte rows, each made of five 8-byte entries (a flag
                // word, then a value word). Every row from 0 to count−1 gets flag 1 and value 0.
                // The bound is re-read signed from S1+8, which is the −11868 halfword just stored;
                // a count of 3 clears offsets 0 to 119. Because the body runs before the test, at
                // least row 0 is cleared.
                c.A2 = 0u;
                c.T0 = 1u;
                c.A0 = c.S1 + 8u;
                c.A3 = 0u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A1 = 0u;
                    c.V1 = c.A3;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.At = 2148204544u;
                        c.At = c.At + c.V1;
                        psmemory.WriteU32(c.At - 11844, c.T0);
                        c.At = 2148204544u;
                        c.At = c.At + c.V1;
                        psmemory.WriteU32(c.At - 11840, 0u);
                        c.A1 = c.A1 + 1u;
                        c.V0 = (uint)(c.A1 < 5u ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 8u;
                    }
                    c.V1 = c.V1 + 8u;
                    c.V0 = (uint)(short)psmemory.ReadU16(c.A0);
                    c.A2 = c.A2 + 1u;
                    c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A3 = c.A3 + 40u;
                }
                c.A3 = c.A3 + 40u;
            }
            // A2 walks the record's words at +32..+48, and A1 is the column. Each word lands in
            // the value slot of row `count` at −11840 + 40·count + 8·A1, built as T0+36 with T0 =
            // −11876. Its flag becomes 1 when the word is nonzero and 0 otherwise. Example: count
            // 2, column 3 writes 104 bytes past −11840.
            c.A1 = 0u;
            c.A3 = 2148204544u;
            c.A3 = c.A3 - 11868;
            c.T0 = c.A3 - 8u;
            c.V1 = c.S0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.A2 = c.S2 + c.V0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)psmemory.ReadU16(c.A3);
                c.A0 = c.A1 << 3;
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = psmemory.ReadU32(c.A2 + 32);
                c.V1 = c.V1 << 3;
                c.V1 = c.A0 + c.V1;
                c.V1 = c.V1 + c.T0;
                if (c.V0 != 0u)
                {
                    psmemory.WriteU32(c.V1 + 36, c.V0);
                    c.V0 = (uint)(short)psmemory.ReadU16(c.A3);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 3;
                    c.V1 = c.A0 + c.V1;
                    c.V0 = 1u;
                    c.At = 2148204544u;
                    c.At = c.At + c.V1;
                    psmemory.WriteU32(c.At - 11844, c.V0);
                    c.A1 = c.A1 + 1u;
                }
                else
                {
                    psmemory.WriteU32(c.V1 + 36, c.V0);
                    c.V1 = (uint)(short)psmemory.ReadU16(c.A3);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 + c.V0;
                    c.At = 2148204544u;
                    c.At = c.At + c.V0;
                    psmemory.WriteU32(c.At - 11844, 0u);
                    c.A1 = c.A1 + 1u;
                }
                c.V0 = (uint)(c.A1 < 5u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A2 = c.A2 + 4u;
            }
            c.A2 = c.A2 + 4u;
            // A count of exactly 15 calls func_8006C014 with 4, then func_80066F94 with the block
            // start (−11876). Any other count calls func_8006C014 with 0 only.
            c.S0 = 2148204544u;
            c.S0 = c.S0 - 11868;
            c.V1 = (uint)(short)psmemory.ReadU16(c.S0);
            c.V0 = 15u;
            if (c.V1 == c.V0)
            {
                c.A0 = 4u;
                c.RA = 2147927996u;
                func_8006C014(c, m);
                c.A0 = c.S0 - 8u;
                c.RA = 2147928004u;
                func_80066F94(c, m);
            }
            else
            {
                c.A0 = 0u;
                c.RA = 2147928020u;
                func_8006C014(c, m);
            }
            c.RA = psmemory.ReadU32(c.SP + 44);
            c.S2 = psmemory.ReadU32(c.SP + 40);
            c.S1 = psmemory.ReadU32(c.SP + 36);
            c.S0 = psmemory.ReadU32(c.SP + 32);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Writes the global block back into the object's current record, then fills the buffer
        /// whose address is the word at 2148139008+5464 and passes it to func_800856D0. Nothing
        /// happens when func_8006DA6C returns nonzero. The result of func_800856D0 selects state 22
        /// if nonzero or 18 if zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C7F0(CpuContext c, IMemory m)
        {
            var psmemory = (PSMemory)m;
            c.SP = c.SP - 184;
            psmemory.WriteU32(c.SP + 168, c.S4);
            c.S4 = 2148139008u;
            // S4 holds the buffer address. It is read once and kept in a callee-saved register
            // across every call below.
            c.S4 = psmemory.ReadU32(c.S4 + 5464);
            psmemory.WriteU32(c.SP + 176, c.RA);
            psmemory.WriteU32(c.SP + 172, c.S5);
            psmemory.WriteU32(c.SP + 164, c.S3);
            psmemory.WriteU32(c.SP + 160, c.S2);
            psmemory.WriteU32(c.SP + 156, c.S1);
            psmemory.WriteU32(c.SP + 152, c.S0);
            c.S2 = psmemory.ReadU32(c.A0 + 3992);
            c.RA = 2147928100u;
            func_8006DA6C(c, m);
            // Only a zero result lets the routine proceed; otherwise it restores registers and
            // returns with V0 as func_8006DA6C left it.
            if (c.V0 == 0u)
            {
                c.S3 = c.S2 + 44;
                c.RA = 2147928116u;
                func_8006DD98(c, m);
                c.V0 = (uint)(short)psmemory.ReadU16(c.S2 + 12);
                c.S1 = c.V0;
                c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.S1 = c.S1 - 5;
                }
                // The old byte at +328 is read before the new slot number overwrites it. It is
                // kept sign-extended in S5 so it can be put back if saving fails.
                c.A0 = psmemory.ReadU8(c.S2 + 328);
                c.V1 = c.S1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.S0 = c.S3 + c.V0;
                c.V0 = 1u;
                psmemory.WriteU8(c.S2 + 328, (byte)c.S1);
                // The record gets 1 at +4, then the same globals that func_8006C5C0 reads out of
                // it: the word at +8, the eight bytes at +12, the byte at +20 and the word at +24.
                psmemory.WriteU32(c.S0 + 4, c.V0);
                c.V0 = 2148204544u;
                c.V0 = psmemory.ReadU32(c.V0 - 10996);
                psmemory.WriteU32(c.S0 + 8, c.V0);
                c.A2 = 2148204544u;
                c.A2 = c.A2 - 11004;
                c.V0 = psmemory.ReadWordLeft(c.V0, c.A2 + 3);
                c.V0 = psmemory.ReadWordRight(c.V0, c.A2);
                c.V1 = psmemory.ReadWordLeft(c.V1, c.A2 + 7);
                c.V1 = psmemory.ReadWordRight(c.V1, c.A2 + 4);
                psmemory.WriteWordLeft(c.S0 + 15, c.V0);
                psmemory.WriteWordRight(c.S0 + 12, c.V0);
                psmemory.WriteWordLeft(c.S0 + 19, c.V1);
                psmemory.WriteWordRight(c.S0 + 16, c.V1);
                c.V0 = 2148204544u;
                c.V0 = psmemory.ReadU8(c.V0 - 11856);
                psmemory.WriteU8(c.S0 + 20, (byte)c.V0);
                c.V0 = 2148204544u;
                c.V0 = psmemory.ReadU32(c.V0 - 11852);
                c.A0 = (uint)((int)c.A0 << 24);
                c.S5 = (uint)((int)c.A0 >> 24);
                psmemory.WriteU32(c.S0 + 24, c.V0);
                c.RA = 2147928280u;
                // When func_8006C008 returns 4, the count stored at +28 is 15; otherwise it is the
                // halfword at −11868. The loader calls func_8006C014 with 4 when that count is 15.
                func_8006C008(c, m);
                c.V1 = 4u;
                if (c.V0 == c.V1)
                {
                    c.V0 = 15u;
                }
                else
                {
                    c.V0 = 15u;
                    c.V0 = 2148204544u;
                    c.V0 = psmemory.ReadU16(c.V0 - 11868);
                }
                psmemory.WriteU16(c.S0 + 28, (ushort)c.V0);
                c.RA = 2147928308u;
                // func_8006DA00's result goes to +52, and the global at −10988 goes to +56. A0 is
                // rebuilt as the record address after the call, since A0 is not preserved across
                // calls.
                func_8006DA00(c, m);
                c.V1 = c.S1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.A0 = c.V1 << 3;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 3;
                c.A0 = c.S3 + c.A0;
                psmemory.WriteU32(c.A0 + 52, c.V0);
                c.V0 = 2148204544u;
                c.V0 = c.V0 - 10988;
                c.V1 = psmemory.ReadU32(c.V0);
                c.A1 = 0u;
                c.A3 = c.V0 - 880u;
                c.A2 = 1u;
                psmemory.WriteU32(c.A0 + 56, c.V1);
                // Row `count` of the table is gathered back into the record's words at +32..+48. A
                // column whose flag is exactly 1 contributes its value, and any other flag gives
                // 0. The index is (count·5 + column)·8, so count 2, column 3 reads offset 104.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)psmemory.ReadU16(c.A3);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 + c.A1;
                    c.V1 = c.V1 << 3;
                    c.At = 2148204544u;
                    c.At = c.At + c.V1;
                    c.V0 = psmemory.ReadU32(c.At - 11844);
                    if (c.V0 == c.A2)
                    {
                        c.At = 2148204544u;
                        c.At = c.At + c.V1;
                        c.V0 = psmemory.ReadU32(c.At - 11840);
                        psmemory.WriteU32(c.A0 + 32, c.V0);
                    }
                    else
                    {
                        psmemory.WriteU32(c.A0 + 32, 0u);
                    }
                    c.A1 = c.A1 + 1u;
                    c.V0 = (uint)(c.A1 < 5u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 4u;
                }
                c.A0 = c.A0 + 4u;
                // func_800851C0 receives a fixed address in A0 and the object's word at +20 in A1;
                // func_800856D0 gets the same pair later.
                c.A1 = psmemory.ReadU32(c.S2 + 20);
                c.A0 = 2147549184u;
                c.A0 = c.A0 + 1556;
                c.RA = 2147928472u;
                func_800851C0(c, m);
                // Fifteen bytes at 2147549184+1652 (three words, a halfword and a byte) are copied
                // to a local at SP+16, and the byte at SP+47 is cleared. func_800859B8 then fills
                // from it the SP+80 area that func_800856D0 receives later.
                c.A1 = 2147549184u;
                c.A1 = c.A1 + 1652;
                c.V0 = psmemory.ReadU32(c.A1);
                c.V1 = psmemory.ReadU32(c.A1 + 4);
                c.A0 = psmemory.ReadU32(c.A1 + 8);
                psmemory.WriteU32(c.SP + 16, c.V0);
                psmemory.WriteU32(c.SP + 20, c.V1);
                psmemory.WriteU32(c.SP + 24, c.A0);
                c.V0 = (uint)(short)psmemory.ReadU16(c.A1 + 12);
                c.V1 = (uint)(sbyte)psmemory.ReadU8(c.A1 + 14);
                psmemory.WriteU16(c.SP + 28, (ushort)c.V0);
                psmemory.WriteU8(c.SP + 30, (byte)c.V1);
                c.A0 = c.SP + 80;
                c.A1 = c.SP + 16;
                psmemory.WriteU8(c.SP + 47, (byte)0);
                c.RA = 2147928536u;
                func_800859B8(c, m);
                // Copies 288 bytes, eighteen 16-byte chunks, from S2+44 to buffer +516. The loop
                // stops only when the source equals S3+288, so the length must stay a multiple of
                // 16.
                c.A3 = c.S4 + 516;
                c.A2 = c.S3;
                c.T0 = c.S3 + 288;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = psmemory.ReadU32(c.A2);
                    c.V1 = psmemory.ReadU32(c.A2 + 4);
                    c.A0 = psmemory.ReadU32(c.A2 + 8);
                    c.A1 = psmemory.ReadU32(c.A2 + 12);
                    psmemory.WriteU32(c.A3, c.V0);
                    psmemory.WriteU32(c.A3 + 4, c.V1);
                    psmemory.WriteU32(c.A3 + 8, c.A0);
                    psmemory.WriteU32(c.A3 + 12, c.A1);
                    c.A2 = c.A2 + 16u;
                    if (c.A2 == c.T0)
                    {
                        break;
                    }
                    c.A3 = c.A3 + 16u;
                }
                c.A3 = c.A3 + 16u;
                // Byte 17 goes to buffer +2. Then 32 bytes from 2148007936+23704 go to buffer
                // +96..+127, using left/right word pairs that work at any alignment.
                c.V0 = 17u;
                psmemory.WriteU8(c.S4 + 2, (byte)c.V0);
                c.A1 = 2148007936u;
                c.A1 = c.A1 + 23704;
                c.V0 = psmemory.ReadWordLeft(c.V0, c.A1 + 3);
                c.V0 = psmemory.ReadWordRight(c.V0, c.A1);
                c.V1 = psmemory.ReadWordLeft(c.V1, c.A1 + 7);
                c.V1 = psmemory.ReadWordRight(c.V1, c.A1 + 4);
                c.A0 = psmemory.ReadWordLeft(c.A0, c.A1 + 11);
                c.A0 = psmemory.ReadWordRight(c.A0, c.A1 + 8);
                psmemory.WriteWordLeft(c.S4 + 99, c.V0);
                psmemory.WriteWordRight(c.S4 + 96, c.V0);
                psmemory.WriteWordLeft(c.S4 + 103, c.V1);
                psmemory.WriteWordRight(c.S4 + 100, c.V1);
                psmemory.WriteWordLeft(c.S4 + 107, c.A0);
                psmemory.WriteWordRight(c.S4 + 104, c.A0);
                c.V0 = psmemory.ReadWordLeft(c.V0, c.A1 + 15);
                c.V0 = psmemory.ReadWordRight(c.V0, c.A1 + 12);
                c.V1 = psmemory.ReadWordLeft(c.V1, c.A1 + 19);
                c.V1 = psmemory.ReadWordRight(c.V1, c.A1 + 16);
                c.A0 = psmemory.ReadWordLeft(c.A0, c.A1 + 23);
                c.A0 = psmemory.ReadWordRight(c.A0, c.A1 + 20);
                psmemory.WriteWordLeft(c.S4 + 111, c.V0);
                psmemory.WriteWordRight(c.S4 + 108, c.V0);
                psmemory.WriteWordLeft(c.S4 + 115, c.V1);
                psmemory.WriteWordRight(c.S4 + 112, c.V1);
                psmemory.WriteWordLeft(c.S4 + 119, c.A0);
                psmemory.WriteWordRight(c.S4 + 116, c.A0);
                c.V0 = psmemory.ReadWordLeft(c.V0, c.A1 + 27);
                c.V0 = psmemory.ReadWordRight(c.V0, c.A1 + 24);
                c.V1 = psmemory.ReadWordLeft(c.V1, c.A1 + 31);
                c.V1 = psmemory.ReadWordRight(c.V1, c.A1 + 28);
                psmemory.WriteWordLeft(c.S4 + 123, c.V0);
                psmemory.WriteWordRight(c.S4 + 120, c.V0);
                psmemory.WriteWordLeft(c.S4 + 127, c.V1);
                psmemory.WriteWordRight(c.S4 + 124, c.V1);
                // Another 128 bytes, from 2148007936+23736, go to buffer +128. If both addresses
                // are multiples of 4 (their OR has its low two bits clear), plain word loads and
                // stores are used; otherwise each word moves with left/right pairs. Both paths
                // copy eight 16-byte chunks.
                c.A3 = c.S4 + 128;
                c.A2 = 2148007936u;
                c.A2 = c.A2 + 23736;
                c.V0 = c.A3 | c.A2;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.T0 = c.A2 + 128u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = psmemory.ReadU32(c.A2);
                        c.V1 = psmemory.ReadU32(c.A2 + 4);
                        c.A0 = psmemory.ReadU32(c.A2 + 8);
                        c.A1 = psmemory.ReadU32(c.A2 + 12);
                        psmemory.WriteU32(c.A3, c.V0);
                        psmemory.WriteU32(c.A3 + 4, c.V1);
                        psmemory.WriteU32(c.A3 + 8, c.A0);
                        psmemory.WriteU32(c.A3 + 12, c.A1);
                        c.A2 = c.A2 + 16u;
                        if (c.A2 == c.T0)
                        {
                            break;
                        }
                        c.A3 = c.A3 + 16u;
                    }
                    c.A3 = c.A3 + 16u;
                }
                else
                {
                    c.T0 = c.A2 + 128u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = psmemory.ReadWordLeft(c.V0, c.A2 + 3);
                        c.V0 = psmemory.ReadWordRight(c.V0, c.A2);
                        c.V1 = psmemory.ReadWordLeft(c.V1, c.A2 + 7);
                        c.V1 = psmemory.ReadWordRight(c.V1, c.A2 + 4);
                        c.A0 = psmemory.ReadWordLeft(c.A0, c.A2 + 11);
                        c.A0 = psmemory.ReadWordRight(c.A0, c.A2 + 8);
                        c.A1 = psmemory.ReadWordLeft(c.A1, c.A2 + 15);
                        c.A1 = psmemory.ReadWordRight(c.A1, c.A2 + 12);
                        psmemory.WriteWordLeft(c.A3 + 3, c.V0);
                        psmemory.WriteWordRight(c.A3, c.V0);
                        psmemory.WriteWordLeft(c.A3 + 7, c.V1);
                        psmemory.WriteWordRight(c.A3 + 4, c.V1);
                        psmemory.WriteWordLeft(c.A3 + 11, c.A0);
                        psmemory.WriteWordRight(c.A3 + 8, c.A0);
                        psmemory.WriteWordLeft(c.A3 + 15, c.A1);
                        psmemory.WriteWordRight(c.A3 + 12, c.A1);
                        c.A2 = c.A2 + 16u;
                        if (c.A2 == c.T0)
                        {
                            break;
                        }
                        c.A3 = c.A3 + 16u;
                    }
                    c.A3 = c.A3 + 16u;
                }
                // func_800856D0 receives the fixed address, the object's word at +20, the buffer
                // and the SP+80 area. Its result is held in S0 across func_8006DDD8.
                c.A1 = psmemory.ReadU32(c.S2 + 20);
                c.A0 = 2147549184u;
                c.A0 = c.A0 + 1556;
                c.A2 = c.S4;
                c.A3 = c.SP + 80;
                c.RA = 2147928916u;
                func_800856D0(c, m);
                c.S0 = c.V0;
                c.RA = 2147928924u;
                func_8006DDD8(c, m);
                // A zero result also writes S5 to S3+284, which is S2+328, restoring the slot byte
                // that was overwritten earlier.
                if (c.S0 != 0u)
                {
                    c.V0 = 22u;
                }
                else
                {
                    c.V0 = 22u;
                    c.V0 = 18u;
                    psmemory.WriteU8(c.S3 + 284, (byte)c.S5);
                }
                // The state goes to +8, and +0 gets its descriptor address at
                // 2148073472+32740+56·state; state 18 lands 1008 bytes in. +4 copies the
                // descriptor's halfword at +10.
                psmemory.WriteU32(c.S2 + 8, c.V0);
                c.V1 = psmemory.ReadU32(c.S2 + 8);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V1 = 2148073472u;
                c.V1 = c.V1 + 32740;
                c.V0 = c.V0 + c.V1;
                psmemory.WriteU32(c.S2, c.V0);
                c.V0 = psmemory.ReadU16(c.V0 + 10);
                psmemory.WriteU16(c.S2 + 4, (ushort)c.V0);
            }
            c.RA = psmemory.ReadU32(c.SP + 176);
            c.S5 = psmemory.ReadU32(c.SP + 172);
            c.S4 = psmemory.ReadU32(c.SP + 168);
            c.S3 = psmemory.ReadU32(c.SP + 164);
            c.S2 = psmemory.ReadU32(c.SP + 160);
            c.S1 = psmemory.ReadU32(c.SP + 156);
            c.S0 = psmemory.ReadU32(c.SP + 152);
            c.SP = c.SP + 184;
        }

        /// <summary>
        /// Chooses the object's next state from func_8008536C's result for the object's word at
        /// +20, then refreshes the descriptor address at +0 and the halfword at +4. func_8006DD98
        /// runs first and func_8006DDD8 last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CBC8(CpuContext c, IMemory m)
        {
            var psmemory = (PSMemory)m;
            c.SP = c.SP - 24;
            psmemory.WriteU32(c.SP + 20, c.RA);
            psmemory.WriteU32(c.SP + 16, c.S0);
            c.S0 = psmemory.ReadU32(c.A0 + 3992);
            c.RA = 2147929056u;
            func_8006DD98(c, m);
            c.A0 = psmemory.ReadU32(c.S0 + 20);
            c.RA = 2147929068u;
            func_8008536C(c, m);
            c.V1 = c.V0;
            // Subtracting 3 and testing unsigned below 2 is true only for 3 and 4. For example, 2
            // becomes 0xFFFFFFFF and fails.
            c.V0 = c.V1 - 3u;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 == 0u)
            {
                // Results 0 and 1 give state 14, and 2 gives 15. Any other value (5 or more
                // unsigned) leaves +8 as it was, but the descriptor is still rebuilt from it.
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 2u;
                    c.V0 = 14u;
                    psmemory.WriteU32(c.S0 + 8, c.V0);
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 15u;
                        psmemory.WriteU32(c.S0 + 8, c.V0);
                    }
                    else
                    {
                        c.V0 = 15u;
                        if (c.V1 == 0u)
                        {
                            c.V0 = 14u;
                            psmemory.WriteU32(c.S0 + 8, c.V0);
                        }
                    }
                }
                // The descriptor address is 2148073472+32740+56·state. State 14 lands 784 bytes
                // in.
                c.V1 = psmemory.ReadU32(c.S0 + 8);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V1 = 2148073472u;
                c.V1 = c.V1 + 32740;
                c.V0 = c.V0 + c.V1;
                psmemory.WriteU32(c.S0, c.V0);
                c.V0 = psmemory.ReadU16(c.V0 + 10);
            }
            else
            {
                // For 3 or 4, func_80085144 decides the state: zero gives 20 and nonzero gives 19.
                // The constant addresses 2148139008−31676 and −31732 equal the table formula for
                // 20 and 19 (2148106212+56·19 = 2148107276). The halfword is read 10 bytes past
                // each.
                c.V0 = 1u;
                c.A0 = psmemory.ReadU32(c.S0 + 20);
                c.RA = 2147929180u;
                func_80085144(c, m);
                if (c.V0 == 0u)
                {
                    c.V0 = 19u;
                    c.V0 = 20u;
                    psmemory.WriteU32(c.S0 + 8, c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 - 31676;
                    psmemory.WriteU32(c.S0, c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = psmemory.ReadU16(c.V0 - 31666);
                }
                else
                {
                    c.V0 = 19u;
                    psmemory.WriteU32(c.S0 + 8, c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 - 31732;
                    psmemory.WriteU32(c.S0, c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = psmemory.ReadU16(c.V0 - 31722);
                }
            }
            // Every path ends by storing the descriptor halfword at +4, including the path that
            // left +8 unchanged.
            psmemory.WriteU16(c.S0 + 4, (ushort)c.V0);
            c.RA = 2147929256u;
            func_8006DDD8(c, m);
            c.RA = psmemory.ReadU32(c.SP + 20);
            c.S0 = psmemory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
};
