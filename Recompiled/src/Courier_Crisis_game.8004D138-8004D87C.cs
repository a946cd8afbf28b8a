/*
 * Collects, for the structure passed in A0, the records and table entries whose four-point
 * outlines overlap a padded x/y box around that structure's points. func_8004D138 zeroes the
 * shared count at GP+1232 and evaluates the structure's points twice through func_8004D6BC and
 * func_80053194, with scale arguments 0 and 65536, to get one box covering both results. It then
 * walks linked lists 1 and 2 of 52-byte records and appends overlapping ones to the word array at
 * offset 11764. func_8004D50C then adds overlapping entries from a 64-slot table to the same array
 * and to a second one. func_8004D87C walks lists 0 and 3 and calls func_8004DA4C on each record.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004D138(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // Reserves a 56-byte frame. RA and S0–S7 are saved here and restored before the
            // return, because all of them are overwritten below.
            c.SP = c.SP - 56;
            memory.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            memory.WriteU32(c.SP + 48, c.RA);
            memory.WriteU32(c.SP + 44, c.S7);
            memory.WriteU32(c.SP + 40, c.S6);
            memory.WriteU32(c.SP + 36, c.S5);
            memory.WriteU32(c.SP + 32, c.S4);
            memory.WriteU32(c.SP + 28, c.S3);
            memory.WriteU32(c.SP + 24, c.S2);
            memory.WriteU32(c.SP + 20, c.S1);
            // Resets the count shared with func_8004D50C. Both this method and func_8004D50C index
            // the word array at offset 11764 by this count, so it must be zero before either
            // appends.
            memory.WriteU32(c.GP + 1232, 0);
            // First evaluation with scale argument 0. In func_8004D6BC a zero argument makes every
            // scaled vector and halfword zero, whatever the byte at offset 5072 holds.
            c.A0 = 0;
            c.RA = (uint)2147799408UL;
            func_8004D6BC(c, m);
            c.A0 = c.S0;
            c.A1 = 8;
            c.A2 = 20;
            c.RA = (uint)2147799424UL;
            func_80053194(c, m);
            // The word at +352 points to four points at offsets 4, 12, 20 and 28. Each point is a
            // pair of signed halfwords: the first coordinate at +0 and the second at +4.
            c.V0 = memory.ReadU32(c.S0 + 352);
            c.A1 = 1;
            c.S2 = (uint)(short)memory.ReadU16(c.V0 + 4);
            c.S3 = (uint)(short)memory.ReadU16(c.V0 + 8);
            c.S1 = c.V0 + 4;
            c.A0 = c.V0 + 12;
            // S4/S2 become the min/max of the first coordinate and S5/S3 the min/max of the
            // second, all seeded from point 0.
            c.S4 = c.S2;
            c.S5 = c.S3;
        // Runs for points 1 to 3 (A1 = 1, 2, 3). A min update does not skip the max test, so both
        // comparisons run on every point.
        L_8004D230:
            Interrupts.Poll(c, m);
            c.V1 = (uint)(short)memory.ReadU16(c.A0);
            c.V0 = (uint)((int)c.V1 < (int)c.S4 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D250;
            c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
            c.S4 = c.V1;
            goto L_8004D258;
        L_8004D250:
            c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
        L_8004D258:
            if (c.V0 == 0u)
                goto L_8004D260;
            c.S2 = c.V1;
        L_8004D260:
            c.V1 = (uint)(short)memory.ReadU16(c.A0 + 4);
            c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D278;
            c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
            c.S5 = c.V1;
            goto L_8004D280;
        L_8004D278:
            c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
        L_8004D280:
            if (c.V0 == 0u)
                goto L_8004D288;
            c.S3 = c.V1;
        L_8004D288:
            c.A1 = c.A1 + 1;
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D298;
            c.A0 = c.A0 + 8;
            goto L_8004D230;
        L_8004D298:
            c.A0 = c.A0 + 8;
            // Second evaluation with scale argument 65536. When the byte at offset 5072 is 5,
            // func_8004D6BC keeps source values apart from their low 8 bits: for example 4096 >> 8
            // = 16, times 65536 >> 8 = 256, gives 4096.
            c.A0 = (uint)65536UL;
            c.RA = (uint)2147799552UL;
            func_8004D6BC(c, m);
            c.A0 = c.S0;
            c.A1 = 8;
            c.A2 = 20;
            c.RA = (uint)2147799568UL;
            func_80053194(c, m);
            // Rescans all four points (A1 = 0..3) through S1, the pointer read before the second
            // call, and keeps growing the same min/max. The box therefore covers the points from
            // both evaluations.
            c.A1 = 0;
            c.A0 = c.S1;
        L_8004D2C0:
            Interrupts.Poll(c, m);
            c.V1 = (uint)(short)memory.ReadU16(c.A0);
            c.V0 = (uint)((int)c.V1 < (int)c.S4 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D2E0;
            c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
            c.S4 = c.V1;
            goto L_8004D2E8;
        L_8004D2E0:
            c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
        L_8004D2E8:
            if (c.V0 == 0u)
                goto L_8004D2F0;
            c.S2 = c.V1;
        L_8004D2F0:
            c.V1 = (uint)(short)memory.ReadU16(c.A0 + 4);
            c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D308;
            c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
            c.S5 = c.V1;
            goto L_8004D310;
        L_8004D308:
            c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
        L_8004D310:
            if (c.V0 == 0u)
                goto L_8004D318;
            c.S3 = c.V1;
        L_8004D318:
            c.A1 = c.A1 + 1;
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D328;
            c.A0 = c.A0 + 8;
            goto L_8004D2C0;
        L_8004D328:
            c.A0 = c.A0 + 8;
            // Pads the box by 3 on every side. For example, a first-coordinate range of 10..20
            // becomes 7..23.
            c.S4 = c.S4 - 3;
            c.S2 = c.S2 + 3;
            c.S5 = c.S5 - 3;
            c.S3 = c.S3 + 3;
            // S7 selects list heads 1 and 2 from the halfword table at offset 5208. When S7
            // reaches 3 the scan jumps to L_8004D494, so the S7 < 4 test below never decides the
            // exit.
            c.S7 = 1;
        L_8004D348:
            Interrupts.Poll(c, m);
            c.V0 = 3;
            if (c.S7 != 0u)
                goto L_8004D354;
            c.S7 = 1;
        L_8004D354:
            if (c.S7 == c.V0)
                goto L_8004D494;
            c.V0 = c.S7 << 1;
            c.At = 2148139008u;
            c.At = c.At + c.V0;
            // S6 holds the current record index, and 65535 marks the end of a list.
            c.S6 = memory.ReadU16(c.At + 5208);
        L_8004D36C:
            Interrupts.Poll(c, m);
            c.V0 = 65535u;
            c.A0 = c.S6 & 65535u;
            if (c.S6 == c.V0)
                goto L_8004D484;
            // Indices below 32768 map to base + index * 52, with the base taken from the word at
            // offset 5260. The steps are index*3, <<2, +index, <<2; for example, index 2 gives
            // base + 104. Other indices give a null record, which ends the list.
            c.V0 = (uint)((int)c.S6 < 32768 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D38C;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 2148139008u;
            c.V1 = memory.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
            goto L_8004D390;
        L_8004D38C:
            c.S1 = 0;
        L_8004D390:
            c.S6 = memory.ReadU16(c.S1 + 48);
            if (c.S1 == 0u)
                goto L_8004D474;
            // Records whose low 12 bits at +2 equal 928 are skipped.
            c.V1 = 928;
            c.V0 = memory.ReadU16(c.S1 + 2);
            c.V0 = c.V0 & 4095u;
            if (c.V0 == c.V1)
                goto L_8004D478;
            c.A0 = c.S1;
            c.RA = (uint)2147799816UL;
            // Records for which func_8004DA4C returns 36 in its low halfword are also skipped.
            func_8004DA4C(c, m);
            c.V0 = c.V0 & 65535u;
            c.V1 = 36;
            c.S0 = c.S1 + 4;
            if (c.V0 == c.V1)
                goto L_8004D478;
            // Rejects the record only when all four first coordinates (+4, +12, +28, +20) are
            // below the box minimum S4. One point at or above S4 sends the record on to the next
            // test.
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 4);
            c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D3F4;
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 12);
            c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D3F4;
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 28);
            c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D3F4;
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 20);
            c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D478;
        L_8004D3F4:
            c.V0 = (uint)(short)memory.ReadU16(c.S0);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D428;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 8);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D428;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 24);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D428;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 16);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D478;
        L_8004D428:
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 4);
            c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D45C;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 12);
            c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D45C;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 28);
            c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D45C;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 20);
            c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D478;
        L_8004D45C:
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 4);
            c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D4A8;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 12);
            c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D4A8;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 28);
            c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D4A8;
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 20);
            c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D478;
            goto L_8004D4A8;
        L_8004D474:
            c.V1 = 928;
            goto L_8004D484;
        L_8004D478:
            c.V0 = 65535u;
            goto L_8004D36C;
        L_8004D484:
            c.S7 = c.S7 + 1;
            c.V0 = (uint)((int)c.S7 < 4 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D348;
        L_8004D494:
            c.A0 = c.S4;
            c.A1 = c.S2;
            c.A2 = c.S5;
            c.A3 = c.S3;
            c.RA = (uint)2147800284UL;
            func_8004D50C(c, m);
            c.RA = memory.ReadU32(c.SP + 48);
            c.S7 = memory.ReadU32(c.SP + 44);
            c.S6 = memory.ReadU32(c.SP + 40);
            c.S5 = memory.ReadU32(c.SP + 36);
            c.S4 = memory.ReadU32(c.SP + 32);
            c.S3 = memory.ReadU32(c.SP + 28);
            c.S2 = memory.ReadU32(c.SP + 24);
            c.S1 = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 56;
            return;
        L_8004D4A8:
            c.V0 = memory.ReadU32(c.GP + 292);
            c.V1 = 1032;
            if (c.V0 != 0u)
                goto L_8004D4E0;
            c.V0 = memory.ReadU16(c.S1 + 2);
            c.V0 = c.V0 & 4095u;
            if (c.V0 != c.V1)
                goto L_8004D4E0;
            c.RA = (uint)2147800196UL;
            func_8006BBF4(c, m);
            c.V1 = 4;
            if (c.V0 != c.V1)
                goto L_8004D478;
        L_8004D4E0:
            c.V1 = memory.ReadU32(c.GP + 1232);
            c.V0 = c.V1 + 1;
            c.V1 = c.V1 << 2;
            memory.WriteU32(c.GP + 1232, c.V0);
            c.At = 2148139008u;
            c.At = c.At + c.V1;
            memory.WriteU32(c.At + 11764, c.S1);
            goto L_8004D478;
        }
        /// <summary>
        /// Scans 64 table entries 176 bytes apart and widens each active entry's four-point box. An
        /// entry that overlaps the rectangle A0..A1 (first coordinate) by A2..A3 (second
        /// coordinate) is appended to the array at offset 11844 and to the caller's array at 11764.
        /// Comparisons are inclusive, so touching edges count as overlap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004D50C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // An 8-byte frame that only preserves S0, which the scaling steps below use as a
            // temporary.
            c.SP = c.SP - 8;
            c.T8 = c.A0;
            c.V0 = 2148139008u;
            c.V0 = memory.ReadU32(c.V0 + 6484);
            c.T9 = c.A1;
            c.T7 = 0;
            c.T5 = 2148270080u;
            c.T5 = c.T5 - 15988;
            memory.WriteU32(c.SP, c.S0);
            // Resets the second count. GP+1232 is not reset here, so entries appended by
            // func_8004D138 are kept.
            memory.WriteU32(c.GP + 1236, 0);
            // T6 is the negated word at offset 6484. It scales every entry's words at +8 and +12.
            c.T6 = 0 - c.V0;
        L_8004D558:
            Interrupts.Poll(c, m);
            // Bit 0 of the word at +60 marks an active entry; entries without it are skipped.
            c.V0 = memory.ReadU32(c.T5 + 60);
            c.V0 = c.V0 & 1u;
            c.T4 = c.T5;
            if (c.V0 == 0u)
                goto L_8004D72C;
            // Takes the min/max of the four points reached through the pointer at +116, laid out
            // as in func_8004D138. Here T2/T0 are the first-coordinate min/max and T1/T3 the
            // second-coordinate min/max.
            c.V0 = memory.ReadU32(c.T5 + 116);
            c.T0 = (uint)(short)memory.ReadU16(c.V0 + 4);
            c.T1 = (uint)(short)memory.ReadU16(c.V0 + 8);
            c.A1 = 1;
            c.A0 = c.V0 + 12;
            c.T2 = c.T0;
            c.T3 = c.T1;
        L_8004D5B8:
            Interrupts.Poll(c, m);
            c.V1 = (uint)(short)memory.ReadU16(c.A0);
            c.V0 = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D5D8;
            c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
            c.T2 = c.V1;
            goto L_8004D5E0;
        L_8004D5D8:
            c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
        L_8004D5E0:
            if (c.V0 == 0u)
                goto L_8004D5E8;
            c.T0 = c.V1;
        L_8004D5E8:
            c.V1 = (uint)(short)memory.ReadU16(c.A0 + 4);
            c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D600;
            c.V0 = (uint)((int)c.T3 < (int)c.V1 ? 1 : 0);
            c.T1 = c.V1;
            goto L_8004D608;
        L_8004D600:
            c.V0 = (uint)((int)c.T3 < (int)c.V1 ? 1 : 0);
        L_8004D608:
            if (c.V0 == 0u)
                goto L_8004D610;
            c.T3 = c.V1;
        L_8004D610:
            c.A1 = c.A1 + 1;
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D620;
            c.A0 = c.A0 + 8;
            goto L_8004D5B8;
        L_8004D620:
            c.A0 = c.A0 + 8;
            // Multiplies the word at +8 by T6 and derives an offset as (LO << 1) >> 16,
            // arithmetic. A negative word adds the offset to max T0, a positive word adds it to
            // min T2, and zero changes nothing. Example: word 65536 with 2 at offset 6484 gives
            // product -131072, offset -4, so T2 drops by 4.
            c.V0 = memory.ReadU32(c.T4 + 8);
            if ((int)c.V0 >= 0) 
            {
                var mult = (long)(int)c.V0 * unchecked((long)(int)c.T6);
                c.LO = (uint)mult;
                c.HI = (uint)(mult >> 32);
            }
            else
            {
                var mult = (long)(int)c.V0 * unchecked((long)(int)c.T6);
                c.LO = (uint)mult;
                c.HI = (uint)(mult >> 32);
                c.S0 = c.LO;
                c.V0 = c.S0 << 1;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T0 = c.T0 + c.V0;
                goto L_8004D660;
            }
            if ((int)c.V0 <= 0)
                goto L_8004D660;
            c.S0 = c.LO;
            c.V0 = c.S0 << 1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.T2 = c.T2 + c.V0;
        L_8004D660:
            c.V0 = memory.ReadU32(c.T4 + 12);
            if ((int)c.V0 >= 0) 
            {
                var mult = (long)(int)c.V0 * unchecked((long)(int)c.T6);
                c.LO = (uint)mult;
                c.HI = (uint)(mult >> 32);
            }
            else
            {
                var mult = (long)(int)c.V0 * unchecked((long)(int)c.T6);
                c.LO = (uint)mult;
                c.HI = (uint)(mult >> 32);
                c.S0 = c.LO;
                c.V0 = c.S0 << 1;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T3 = c.T3 + c.V0;
                goto L_8004D690;
            }
            if ((int)c.V0 <= 0)
                goto L_8004D690;
            c.V0 = (uint)((int)c.T9 < (int)c.T2 ? 1 : 0);
            c.S0 = c.LO;
            c.V0 = c.S0 << 1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.T1 = c.T1 + c.V0;
        L_8004D690:
            c.V0 = (uint)((int)c.T9 < (int)c.T2 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D72C;
            c.V0 = (uint)((int)c.T0 < (int)c.T8 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D72C;
            c.V0 = (uint)((int)c.T3 < (int)c.A2 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D72C;
            c.V0 = (uint)((int)c.A3 < (int)c.T1 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D72C;
            // Stores the entry address at offset 11844 by the GP+1236 count. Stores its point
            // pointer (+116) at offset 11764 by the GP+1232 count, continuing the caller's list.
            // Then increments both counts.
            c.V1 = memory.ReadU32(c.GP + 1236);
            c.A0 = memory.ReadU32(c.GP + 1232);
            c.V0 = c.V1 << 2;
            c.At = 2148139008u;
            c.At = c.At + c.V0;
            memory.WriteU32(c.At + 11844, c.T4);
            c.A1 = memory.ReadU32(c.T4 + 116);
            c.V1 = c.V1 + 1;
            c.V0 = c.A0 + 1;
            c.A0 = c.A0 << 2;
            memory.WriteU32(c.GP + 1236, c.V1);
            memory.WriteU32(c.GP + 1232, c.V0);
            c.At = 2148139008u;
            c.At = c.At + c.A0;
            memory.WriteU32(c.At + 11764, c.A1);
        L_8004D72C:
            c.T7 = c.T7 + 1;
            c.V0 = (uint)((int)c.T7 < 64 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D780;
            c.T5 = c.T5 + 176;
            goto L_8004D558;
        L_8004D780:
            c.T5 = c.T5 + 176;
            c.S0 = memory.ReadU32(c.SP);
            c.SP = c.SP + 8;
            return;
        }
        /// <summary>
        /// Builds two groups of three 16-byte vectors and stores pointers to them at +500, +504 and
        /// +508 of two source blocks. The scale is A0 itself when the byte at offset 5072 is 5;
        /// otherwise it is A0 times the word at offset 6484 (low 32 bits). In each group the first
        /// vector is zero, the second holds the block's scaled words, and the third copies the
        /// second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004D6BC(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V1 = 2148139008u;
            c.V1 = memory.ReadU8(c.V1 + 5072);
            c.V0 = 5;
            c.T5 = c.A0;
            if (c.V1 != c.V0)
                goto L_8004D6D4;
            c.V1 = c.T5;
            goto L_8004D6E8;
        L_8004D6D4:
            c.V0 = 2148139008u;
            c.V0 = memory.ReadU32(c.V0 + 6484);
            var mult = (long)(int)c.T5 * unchecked((long)(int)c.V0);
            c.LO = (uint)mult;
            c.HI = (uint)(mult >> 32);
            c.V1 = c.LO;
        L_8004D6E8:
            c.T7 = 2148270080u;
            c.T7 = c.T7 - 1380;
            // Zeroes the first vector of each group: three words here, and halfword +12 just
            // below.
            memory.WriteU32(c.T7, 0);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1376, 0);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1372, 0);
            c.T6 = 2148270080u;
            c.T6 = c.T6 - 1996;
            memory.WriteU32(c.T6, 0);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1992, 0);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1988, 0);
            memory.WriteU16(c.T7 + 12, (ushort)0);
            memory.WriteU16(c.T6 + 12, (ushort)0);
            c.T1 = 2148270080u;
            c.T1 = c.T1 - 1364;
            c.T2 = 2148270080u;
            c.T2 = c.T2 - 1920;
            c.A3 = memory.ReadU32(c.T2);
            // Both factors are shifted right by 8 before multiplying, so each stored word is (w >>
            // 8) * (scale >> 8), about w * scale >> 16.
            c.V1 = (uint)((int)c.V1 >> 8);
            c.A3 = (uint)((int)c.A3 >> 8);
            var mult4 = (long)(int)c.A3 * unchecked((long)(int)c.V1);
            c.LO = (uint)mult4;
            c.HI = (uint)(mult4 >> 32);
            c.V0 = 2148270080u;
            c.V0 = memory.ReadU32(c.V0 - 1916);
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.V0 >> 8);
            var mult5 = (long)(int)c.V0 * unchecked((long)(int)c.V1);
            c.LO = (uint)mult5;
            c.HI = (uint)(mult5 >> 32);
            c.V0 = 2148270080u;
            c.V0 = memory.ReadU32(c.V0 - 1912);
            c.A0 = c.LO;
            c.V0 = (uint)((int)c.V0 >> 8);
            var mult6 = (long)(int)c.V0 * unchecked((long)(int)c.V1);
            c.LO = (uint)mult6;
            c.HI = (uint)(mult6 >> 32);
            memory.WriteU32(c.T1, c.A3);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1360, c.A0);
            c.V0 = c.LO;
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1356, c.V0);
            c.T4 = 2148270080u;
            c.T4 = c.T4 - 1980;
            c.T3 = 2148466688u;
            c.T3 = c.T3 - 28892;
            c.A2 = memory.ReadU32(c.T3);
            c.A2 = (uint)((int)c.A2 >> 8);
            var mult7 = (long)(int)c.A2 * unchecked((long)(int)c.V1);
            c.LO = (uint)mult7;
            c.HI = (uint)(mult7 >> 32);
            c.A1 = 2148466688u;
            c.A1 = memory.ReadU32(c.A1 - 28888);
            c.A2 = c.LO;
            c.A1 = (uint)((int)c.A1 >> 8);
            var mult8 = (long)(int)c.A1 * unchecked((long)(int)c.V1);
            c.LO = (uint)mult8;
            c.HI = (uint)(mult8 >> 32);
            c.A0 = 2148466688u;
            c.A0 = memory.ReadU32(c.A0 - 28884);
            c.A1 = c.LO;
            c.A0 = (uint)((int)c.A0 >> 8);
            var mult9 = (long)(int)c.A0 * unchecked((long)(int)c.V1);
            c.LO = (uint)mult9;
            c.HI = (uint)(mult9 >> 32);
            memory.WriteU32(c.T4, c.A2);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1976, c.A1);
            c.A0 = c.LO;
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1972, c.A0);
            // Sets halfword +12 of the first group's second and third vectors. The value is
            // (signed halfword at +32 of the first block times the original A0) >> 16, so it uses
            // A0 and not the scaled value. The second group gets 0 there.
            c.V0 = (uint)(short)memory.ReadU16(c.T2 + 32);
            var mult10 = (long)(int)c.V0 * unchecked((long)(int)c.T5);
            c.LO = (uint)mult10;
            c.HI = (uint)(mult10 >> 32);
            memory.WriteU16(c.T4 + 12, (ushort)0);
            c.V0 = c.LO;
            c.T5 = (uint)((int)c.V0 >> 16);
            memory.WriteU16(c.T1 + 12, (ushort)c.T5);
            c.T0 = 2148270080u;
            c.T0 = c.T0 - 1348;
            c.V0 = memory.ReadU32(c.T1 + 4);
            c.V1 = memory.ReadU32(c.T1 + 8);
            // The third vectors copy the second vectors' three words. The first group's halfword
            // +12 is copied too; the second group's is set to zero.
            memory.WriteU32(c.T0, c.A3);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1344, c.V0);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1340, c.V1);
            c.V0 = 2148270080u;
            c.V0 = c.V0 - 1964;
            memory.WriteU32(c.V0, c.A2);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1960, c.A1);
            c.At = 2148270080u;
            memory.WriteU32(c.At - 1956, c.A0);
            memory.WriteU16(c.T0 + 12, (ushort)c.T5);
            memory.WriteU16(c.V0 + 12, (ushort)0);
            // Publishes each group's three vector pointers (zero, scaled, copy) at +500..+508 of
            // its source block.
            memory.WriteU32(c.T2 + 500, c.T7);
            memory.WriteU32(c.T2 + 504, c.T1);
            memory.WriteU32(c.T2 + 508, c.T0);
            memory.WriteU32(c.T3 + 500, c.T6);
            memory.WriteU32(c.T3 + 504, c.T4);
            memory.WriteU32(c.T3 + 508, c.V0);
        }
        /// <summary>
        /// Walks record lists 0 and 3 of the halfword head table at offset 5208, the two lists
        /// func_8004D138 does not scan. Calls func_8004DA4C once per record; its return value is
        /// not read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004D87C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP = c.SP - 48;
            memory.WriteU32(c.SP + 44, c.RA);
            memory.WriteU32(c.SP + 40, c.S4);
            memory.WriteU32(c.SP + 36, c.S3);
            memory.WriteU32(c.SP + 32, c.S2);
            memory.WriteU32(c.SP + 28, c.S1);
            memory.WriteU32(c.SP + 24, c.S0);
            c.S1 = 0;
            c.S4 = 2148139008u;
            c.S4 = c.S4 + 5208;
            c.S3 = 32767;
            c.V0 = 3;
            // The list numbers 0 and 3 are stored as bytes at SP+16 and SP+17 and read back as
            // signed bytes on each pass.
            memory.WriteU8(c.SP + 16, (byte)0);
            memory.WriteU8(c.SP + 17, (byte)c.V0);
            c.V0 = c.SP + c.S1;
        L_8004D8AC:
            Interrupts.Poll(c, m);
            // Scales the list number by 2 into the head table. A head of 65535 means the list is
            // empty.
            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 16);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S4;
            c.S0 = memory.ReadU16(c.V0);
            c.V0 = 65535u;
            if (c.S0 == c.V0)
                goto L_8004D910;
            c.A0 = c.S0 & 65535u;
            c.S2 = 65535u;
        L_8004D8CC:
            Interrupts.Poll(c, m);
            // Indices above 32767 (unsigned compare) give a null record, which ends the list.
            // Other indices map to base + index * 52, as in func_8004D138.
            c.V0 = (uint)(c.S3 < c.A0 ? 1 : 0);
            if (c.V0 != 0u)
                goto L_8004D8DC;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 2148139008u;
            c.V1 = memory.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A0 = c.V1 + c.V0;
            goto L_8004D8E0;
        L_8004D8DC:
            c.A0 = 0;
        L_8004D8E0:
            c.S0 = memory.ReadU16(c.A0 + 48);
            if (c.A0 == 0u)
                goto L_8004D91C;
            c.RA = (uint)2147801376UL;
            func_8004DA4C(c, m);
            if (c.S0 == c.S2)
                goto L_8004D910;
            c.A0 = c.S0 & 65535u;
            goto L_8004D8CC;
        L_8004D910:
            c.A0 = c.S0 & 65535u;
        L_8004D91C:
            c.S1 = c.S1 + 1;
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (c.V0 == 0u)
                goto L_8004D928;
            c.V0 = c.SP + c.S1;
            goto L_8004D8AC;
        L_8004D928:
            c.V0 = c.SP + c.S1;
            c.RA = memory.ReadU32(c.SP + 44);
            c.S4 = memory.ReadU32(c.SP + 40);
            c.S3 = memory.ReadU32(c.SP + 36);
            c.S2 = memory.ReadU32(c.SP + 32);
            c.S1 = memory.ReadU32(c.SP + 28);
            c.S0 = memory.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
            return;
        }
    }
}
