/*
 * Runs game routines on a MIPS-style register file: each method takes its arguments in A0–A3 of
 * the CpuContext, reads and writes PSMemory directly, and leaves its result in V0. Callers must
 * load A0–A2 (and GP where it is used) before the call and read V0 afterwards. Fixed-point values
 * are 16.16: an integer shifted left by 16. One method resolves an index through a chain of
 * external lookups with neighbour-list fallbacks. Others interpolate a 16.16 value between record
 * fields or test a point against polygon edges. The last two write fixed globals under 0x800A0000
 * and 0x800C0000 and initialise a record.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Resolves the index in the low 16 bits of A0 with inputs A1 and A2, returning in V0.
        /// 0x80000000 from func_8002B714 or func_800315FC means "no result". If both return it, two
        /// alternative indices and then their neighbour lists are tried. If everything fails,
        /// func_80026744 supplies the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004B994(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The 56-byte frame saves RA and S0–S7 at SP+16..SP+48. Every exit runs through
            // L_8004BC9C, which restores them and releases the frame.
            c.SP -= 56;
            mem.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A1;
            mem.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A2;
            mem.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A0;
            mem.WriteU32(c.SP + 20, c.S1);
            // S1 keeps only the low 16 bits of A0. S6 keeps the full value and is re-masked
            // wherever neighbour bytes are compared with it.
            c.S1 = c.S6 & 0xFFFF;
            c.A0 = c.S1;
            mem.WriteU32(c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 44, c.S7);
            mem.WriteU32(c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 16, c.S0);
            // RA is loaded before each call with the return address a MIPS jal at this point would
            // record.
            c.RA = 0x8004B9D4;
            func_8002B714(c, m);
            c.V1 = c.V0;
            c.V0 = 0x80000000;
            c.S0 = c.V1;
            // Any result other than the sentinel is returned at once through L_8004BA44.
            if (c.V1 == c.V0) goto L_8004BAEC;
        L_8004BA44:
            Interrupts.Poll(c, m);
            c.V0 = c.V1;
            goto L_8004BC9C;
        // The first lookup failed, so func_800315FC gets the same three arguments. A non-sentinel
        // result is already in V0 and is returned.
        L_8004BAEC:
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.RA = 0x8004B9FC;
            func_800315FC(c, m);
            c.V1 = c.V0;
            if (c.V1 != c.S0) goto L_8004BC9C;
            c.A0 = c.S1;
            c.RA = 0x8004BA10;
            func_8002AC6C(c, m);
            // Both lookups failed. func_8002AC6C and func_8002AC90 each derive an alternative
            // index, and func_80034198 tests it with A1 and A2. The first nonzero test selects
            // that index's table entry.
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.RA = 0x8004BA24;
            func_80034198(c, m);
            if (c.V0 != 0u) goto L_8004BB8C;
            c.A0 = c.S1;
            c.RA = 0x8004BA4C;
            func_8002AC90(c, m);
            c.S5 = c.V0;
            c.A0 = c.S5;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.RA = 0x8004BA60;
            func_80034198(c, m);
            if (c.V0 == 0u) goto L_8004BBB0;
            c.S1 = 0;
            // The word at 0x800A0000+3500 points to a structure whose +64 field addresses an array
            // of 32-byte entries. Shifting the index left by 5 gives the byte offset, so index 3
            // gives +96.
            c.V0 = mem.ReadU32(0x800A0000 + 3500);
            c.V1 = mem.ReadU32(c.V0 + 64);
            c.V0 = c.S5 << 5;
            goto L_8004BBA4;
        L_8004BB8C:
            c.V0 = mem.ReadU32(0x800A0000 + 3500);
            c.V1 = mem.ReadU32(c.V0 + 64);
            c.V0 = c.S0 << 5;
        L_8004BBA4:
            c.V0 = c.V0 + c.V1;
            // The signed halfword at entry+6 is sign-extended and moved to the upper 16 bits, so
            // -2 becomes 0xFFFE0000.
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 6);
            c.V0 = c.V0 << 16;
            goto L_8004BC9C;
        L_8004BBB0:
            c.S1 = 0;
            // S7 holds the byte offset of the entry found by func_8002AC6C. S0 is reused from here
            // on for each neighbour byte.
            c.S7 = c.S0 << 5;
        L_8004BBB8:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(0x800A0000 + 3500);
            c.V0 = mem.ReadU32(c.V0 + 64);
            c.V0 = c.S7 + c.V0;
            c.V0 = c.V0 + c.S1;
            // Each entry lists up to four neighbour indices in bytes 18..21. 0xFF ends the list,
            // and a byte equal to the requested index is skipped.
            c.S0 = mem.ReadU8(c.V0 + 18);
            c.V0 = 0xFF;
            // On 0xFF the V0 set at L_8004BBF4 is not used; control goes straight to the second
            // neighbour list.
            if (c.S0 == c.V0) goto L_8004BBF4;
            c.V0 = c.S6 & 0xFFFF;
            c.A0 = c.S0;
            if (c.S0 == c.V0) goto L_8004BBFC;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.RA = 0x8004BAD0;
            func_8002B714(c, m);
            c.V1 = c.V0;
            c.V0 = 0x80000000;
            c.S2 = c.V1;
            // A neighbour that passes func_8002B714 ends the search, and its result is returned.
            if (c.V1 != c.V0) goto L_8004BA44;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.RA = 0x8004BAF0;
            func_800315FC(c, m);
            c.V1 = c.V0;
            c.V0 = c.V1;
            // The next slot is tried only when func_800315FC also returned the sentinel. Any other
            // value is returned as the result.
            if (c.V1 == c.S2) goto L_8004BBFC;
            goto L_8004BC9C;
        L_8004BBF4:
            c.V0 = c.S6 & 0xFFFF;
            goto L_8004BC0C;
        L_8004BBFC:
            c.S1 = c.S1 + 1;
            // The signed compare stops after slot index 3, so at most four neighbours are examined
            // per list.
            c.V0 = (int)c.S1 < 4 ? 1u : 0;
            if (c.V0 != 0) goto L_8004BBB8;
        L_8004BC0C:
            c.S1 = 0;
            // The second pass walks the neighbour list of the index from func_8002AC90 (S5) with
            // the same rules.
            c.S5 = c.S5 << 5;
        L_8004BC14:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(0x800A0000 + 3500);
            c.V0 = mem.ReadU32(c.V0 + 64);
            c.V0 = c.S5 + c.V0;
            c.V0 = c.V0 + c.S1;
            c.S0 = mem.ReadU8(c.V0 + 18);
            c.V0 = 0xFF;
            if (c.S0 == c.V0) goto L_8004BC50;
            c.V0 = c.S6 & 0xFFFF;
            c.A0 = c.S0;
            if (c.S0 == c.V0) goto L_8004BC58;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.RA = 0x8004BB54;
            func_8002B714(c, m);
            c.V1 = c.V0;
            c.V0 = 0x80000000;
            c.S2 = c.V1;
            if (c.V1 != c.V0) goto L_8004BA44;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.RA = 0x8004BB74;
            func_800315FC(c, m);
            c.V1 = c.V0;
            c.V0 = c.V1;
            if (c.V1 == c.S2) goto L_8004BC58;
            goto L_8004BC9C;
        L_8004BC50:
            c.V0 = c.S6 & 0xFFFF;
            goto L_8004BC68;
        L_8004BC58:
            c.S1 = c.S1 + 1;
            c.V0 = (int)c.S1 < 4 ? 1u : 0;
            if (c.V0 != 0) goto L_8004BC14;
        L_8004BC68:
            c.A0 = c.S3;
            c.A1 = c.S4;
            c.RA = 0x8004BB9C;
            func_80026744(c, m);
        L_8004BC9C:
            c.RA = mem.ReadU32(c.SP + 48);
            c.S7 = mem.ReadU32(c.SP + 44);
            c.S6 = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Interpolates a 16.16 value in V0. A0 points to 16.16 words at +0 and +8, and A1 to a
        /// record of signed halfwords. The result runs from field +22 toward field +6. Three cases
        /// are chosen by comparing halfwords +6 with +14 and +4 with +12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004BBCC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.T0 = (uint)(short)mem.ReadU16(c.A1 + 6);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 14);
            c.A3 = c.A0;
            // If +6 differs from +14, the third formula at L_8004BC9C is used.
            if (c.T0 != c.V0) goto L_8004BC9C;
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 12);
            // If +4 equals +12, the word at A0+0 is interpolated between +20 and +4. Otherwise the
            // word at A0+8 is interpolated between +24 and +8.
            if (c.V1 != c.V0) goto L_8004BC00;
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 20);
            c.V0 = c.V1 - c.A0;
            // The span is shifted into the upper half, so only its low 16 bits decide the zero
            // test. A zero span returns +22 shifted left 16, with no division.
            c.A2 = c.V0 << 16;
            if (c.A2 == 0) goto L_8004BDE8;
            c.V1 = mem.ReadU32(c.A3);
            c.V0 = c.A0 << 16;
            goto L_8004BC2C;
        L_8004BC00:
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 8);
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 24);
            c.V0 = c.V0 - c.A0;
            c.A2 = c.V0 << 16;
            if (c.A2 == 0) goto L_8004BDE8;
            c.V1 = mem.ReadU32(c.A3 + 8);
            c.V0 = c.A0 << 16;
        L_8004BC2C:
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 22);
            c.V1 = c.V1 - c.V0;
            // The arithmetic shift restores the signed span. It cannot be zero here because A2 was
            // nonzero.
            c.V0 = (uint)((int)c.A2 >> 16);
            if (c.V0 == 0) goto L_8004BC68;
            // Division leaves the quotient in LO and the remainder in HI. INT_MIN divided by -1 is
            // pinned explicitly because .NET would throw on it. A zero divisor skips the division.
            if (c.V1 == unchecked((uint)(int)-2147483648) && c.V0 == unchecked((uint)-1)) { c.LO = unchecked((uint)(int)-2147483648); c.HI = 0;} else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
        L_8004BC68:
            if (c.V0 == 0) { Bios.Break(c, m); }
            c.At = unchecked((uint)(int)-1);
            if (c.V0 != c.At) { c.At = unchecked((uint)(int)-2147483648); goto L_8004BC7C; }
            c.At = unchecked((uint)(int)-2147483648);
            if (c.V1 != c.At) goto L_8004BC7C;
            Bios.Break(c, m);
        L_8004BC7C:
            c.V1 = c.LO;
            c.V0 = c.T0 - c.A0;
            c.V0 = c.V0 << 16;
            { long __res = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            c.A0 = c.A0 << 16;
            c.V0 = c.A0 + c.V0;
            goto L_8004BDD8;
        L_8004BC9C:
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 20);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
            c.V0 = c.V1 - c.V0;
            c.V0 = c.V0 << 16;
            if (c.V1 == 0) goto L_8004BCD8;
            if (c.V0 == unchecked((uint)(int)-2147483648) && c.V1 == unchecked((uint)-1)) { c.LO = unchecked((uint)(int)-2147483648); c.HI = 0;} else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
        L_8004BCD8:
            if (c.V1 == 0) { Bios.Break(c, m); }
            c.At = unchecked((uint)(int)-1);
            if (c.V1 != c.At) { c.At = unchecked((uint)(int)-2147483648); goto L_8004BCEC; }
            c.At = unchecked((uint)(int)-2147483648);
            if (c.V0 != c.At) goto L_8004BCEC;
            Bios.Break(c, m);
        L_8004BCEC:
            c.V0 = c.LO;
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 22);
            // A1 is overwritten with the position word here, so the record pointer is unavailable
            // afterwards.
            c.A1 = mem.ReadU32(c.A3);
            c.V1 = c.A0 - c.T0;
            c.V1 = c.V1 << 16;
            c.V0 = c.V0 - c.A1;
            { long __res = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            c.A0 = c.A0 << 16;
            // The result is (+22<<16) minus the 16.16 product of (+22 − +6)<<16 and (quotient −
            // position).
            c.V0 = c.A0 - c.V0;
        L_8004BDD8:
            return;
        L_8004BDE8:
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 22);
            c.V0 = c.V0 << 16;
            goto L_8004BDD8;
        }

        /// <summary>
        /// Finds the edges of a four-edge loop whose +4 halfwords straddle the query's +4 halfword.
        /// If exactly two do, it interpolates along each edge and then between the two edge points.
        /// V0 receives the +2 coordinate as 16.16 at the query's +0 and +4, or 0x7FFFFFFF when no
        /// value can be computed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004BD28(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 48;
            // T5 is the query record. A1 is the base of 8-byte vertex records holding signed
            // halfwords at +0, +2 and +4.
            c.T5 = c.A0;
            c.T1 = 0;
            c.T4 = 0;
            // These are two four-word index tables 16 bytes apart. Pass k reads word k of each to
            // get the two vertex indices of one edge.
            c.T3 = 0x80090000 + 30464;
            c.T2 = 0x80090000 + 30448;
            // A2 is a write cursor into a stack buffer at SP that receives vertex-pointer pairs.
            c.A2 = c.SP;
        L_8004BD6C:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.T2);
            c.A0 = mem.ReadU32(c.T3);
            c.V1 = (uint)(short)mem.ReadU16(c.T5 + 4);
            c.V0 = c.V0 << 3;
            c.T0 = c.V0 + c.A1;
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 4);
            c.A0 = c.A0 << 3;
            c.A3 = c.A0 + c.A1;
            c.A0 = (uint)(short)mem.ReadU16(c.A3 + 4);
            // An edge is kept when (first +4 >= p) differs from (p < second +4). For p=5 with 0
            // and 10 the tests give 0 and 1, so the edge is kept. With 0 and 3 both give 0, so it
            // is skipped.
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
            c.V0 = c.V0 ^ 1;
            c.V1 = (int)c.V1 < (int)c.A0 ? 1u : 0;
            if (c.V0 == c.V1) goto L_8004BDCC;
            mem.WriteU32(c.A2, c.T0);
            c.A2 = c.A2 + 4;
            mem.WriteU32(c.A2, c.A3);
            c.A2 = c.A2 + 4;
            // T1 counts stored pointers, two per crossing edge.
            c.T1 = c.T1 + 2;
        L_8004BDCC:
            c.T3 = c.T3 + 4;
            c.T4 = c.T4 + 1;
            c.V0 = (int)c.T4 < 4 ? 1u : 0;
            if (c.V0 == 0) goto L_8004BDEC;
            c.T2 = c.T2 + 4;
            goto L_8004BD6C;
        L_8004BDEC:
            c.T2 = c.T2 + 4;
            c.V0 = 4;
            // Only exactly two crossing edges (T1 == 4) continue. Any other count returns
            // 0x7FFFFFFF.
            if (c.T1 != c.V0) goto L_8004BF5C;
            c.A3 = mem.ReadU32(c.SP);
            c.A2 = mem.ReadU32(c.SP + 4);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4);
            c.A0 = (uint)(short)mem.ReadU16(c.T5 + 4);
            c.A1 = c.V0 - c.V1;
            // A zero +4 span on the first edge also ends with 0x7FFFFFFF; the V0 computed at
            // L_8004BEE0 is discarded.
            if (c.A1 == 0) goto L_8004BEE0;
            c.V0 = c.A0 - c.V1;
            c.V0 = c.V0 << 16;
            if (c.A1 == 0) goto L_8004BE54;
            // t = ((p − second+4)<<16)/(first+4 − second+4) is the 16.16 fraction from the second
            // vertex toward the first. For p=5 with 10 and 0, t is 32768 (0.5).
            if (c.V0 == unchecked((uint)(int)-2147483648) && c.A1 == unchecked((uint)-1)) { c.LO = unchecked((uint)(int)-2147483648); c.HI = 0;} else { c.LO = (uint)((int)c.V0 / (int)c.A1); c.HI = (uint)((int)c.V0 % (int)c.A1); }
        L_8004BE54:
            if (c.A1 == 0) { Bios.Break(c, m); }
            c.At = unchecked((uint)(int)-1);
            if (c.A1 != c.At) { c.At = unchecked((uint)(int)-2147483648); goto L_8004BE68; }
            c.At = unchecked((uint)(int)-2147483648);
            if (c.V0 != c.At) goto L_8004BE68;
            Bios.Break(c, m);
        L_8004BE68:
            c.A1 = c.LO;
            c.V1 = (uint)(short)mem.ReadU16(c.A3);
            c.V0 = (uint)(short)mem.ReadU16(c.A2);
            c.V1 = c.V1 - c.V0;
            { long __res = (long)(int)c.V1 * (long)(int)c.A1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.V1 = c.LO;
            mem.WriteU32(c.SP + 16, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A2);
            c.V0 = c.V0 << 16;
            c.T1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 16, c.T1);
            c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
            c.V1 = c.V1 - c.V0;
            { long __res = (long)(int)c.V1 * (long)(int)c.A1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.V1 = c.LO;
            mem.WriteU32(c.SP + 20, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
            // The second crossing edge's pointers come from SP+8 and SP+12. Its X2 and Y2 results
            // go to SP+32 and SP+36.
            c.A3 = mem.ReadU32(c.SP + 8);
            c.A2 = mem.ReadU32(c.SP + 12);
            c.V0 = c.V0 << 16;
            c.T0 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 20, c.T0);
            c.A0 = (uint)(short)mem.ReadU16(c.A3 + 4);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4);
            c.V1 = (uint)(short)mem.ReadU16(c.T5 + 4);
            c.A1 = c.A0 - c.V0;
            if (c.A1 == 0) goto L_8004BF04;
            c.V0 = c.V1 - c.V0;
            c.V0 = c.V0 << 16;
            if (c.A1 == 0) goto L_8004BF0C;
            if (c.V0 == unchecked((uint)(int)-2147483648) && c.A1 == unchecked((uint)-1)) { c.LO = unchecked((uint)(int)-2147483648); c.HI = 0;} else { c.LO = (uint)((int)c.V0 / (int)c.A1); c.HI = (uint)((int)c.V0 % (int)c.A1); }
        L_8004BF0C:
            if (c.A1 == 0) { Bios.Break(c, m); }
            c.At = unchecked((uint)(int)-1);
            if (c.A1 != c.At) { c.At = unchecked((uint)(int)-2147483648); goto L_8004BF20; }
            c.At = unchecked((uint)(int)-2147483648);
            if (c.V0 != c.At) goto L_8004BF20;
            Bios.Break(c, m);
        L_8004BF20:
            c.A1 = c.LO;
            c.A0 = (uint)(short)mem.ReadU16(c.A3);
            c.V0 = (uint)(short)mem.ReadU16(c.A2);
            c.A0 = c.A0 - c.V0;
            { long __res = (long)(int)c.A0 * (long)(int)c.A1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.A0 = c.LO;
            mem.WriteU32(c.SP + 32, c.A0);
            c.V0 = (uint)(short)mem.ReadU16(c.A2);
            c.V0 = c.V0 << 16;
            c.A0 = c.A0 + c.V0;
            mem.WriteU32(c.SP + 32, c.A0);
            c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
            c.V1 = c.V1 - c.V0;
            { long __res = (long)(int)c.V1 * (long)(int)c.A1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.V1 = c.LO;
            mem.WriteU32(c.SP + 36, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
            c.V0 = c.V0 << 16;
            c.A2 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 36, c.A2);
            c.V0 = (uint)(short)mem.ReadU16(c.T5);
            // X1 − X2 is shifted down to an integer span. A zero span returns 0x7FFFFFFF.
            c.V1 = c.T1 - c.A0;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 << 16;
            if (c.V1 == 0) goto L_8004BF6C;
            c.V0 = c.V0 - c.A0;
            if (c.V1 == 0) goto L_8004BF74;
            // u = ((query+0<<16) − X2)/span is the 16.16 fraction along the segment from the
            // second edge point to the first.
            if (c.V0 == unchecked((uint)(int)-2147483648) && c.V1 == unchecked((uint)-1)) { c.LO = unchecked((uint)(int)-2147483648); c.HI = 0;} else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
        L_8004BF74:
            if (c.V1 == 0) { Bios.Break(c, m); }
            c.At = unchecked((uint)(int)-1);
            if (c.V1 != c.At) { c.At = unchecked((uint)(int)-2147483648); goto L_8004BF88; }
            c.At = unchecked((uint)(int)-2147483648);
            if (c.V0 != c.At) goto L_8004BF88;
            Bios.Break(c, m);
        L_8004BF88:
            c.A1 = c.LO;
            c.V0 = c.T0 - c.A2;
            c.V0 = (uint)((int)c.V0 >> 16);
            { long __res = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.T6 = c.LO;
            c.V0 = c.T6 + c.A2;
            goto L_8004BF98;
        L_8004BEE0:
            c.V0 = c.A0 - c.V1;
            goto L_8004BF5C;
        L_8004BF04:
            c.V0 = c.V1 - c.V0;
            goto L_8004BF5C;
        L_8004BF6C:
            c.V0 = c.V0 - c.A0;
        L_8004BF5C:
            c.V0 = 0x7FFFFFFF;
        L_8004BF98:
            c.SP = c.SP + 48;
            return;
        }

        /// <summary>
        /// Crossing-number test of the point (low halfwords of A0 and A1, sign-extended) against
        /// the closed loop (+4,+8)→(+12,+16)→(+28,+32)→(+20,+24)→back, read from A2. Each
        /// qualifying edge flips T4, so V0 is 1 for an odd count and 0 for an even one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004BF84(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.T2 = (uint)(short)mem.ReadU16(c.A2 + 4);
            c.T0 = (uint)(short)mem.ReadU16(c.A2 + 8);
            c.T3 = (uint)(short)mem.ReadU16(c.A2 + 16);
            // The shift left 16 then arithmetic shift right 16 sign-extends the low halfword.
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - c.T2;
            c.V1 = c.T3 - c.T0;
            { long __res = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.A3 = (uint)(short)mem.ReadU16(c.A2 + 12);
            c.V0 = c.A1 << 16;
            c.T1 = (uint)((int)c.V0 >> 16);
            c.T5 = c.LO;
            c.V1 = c.T1 - c.T0;
            c.V0 = c.A3 - c.T2;
            { long __res = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.V1 = c.LO;
            c.V1 = c.T5 - c.V1;
            c.T4 = 0;
            // A zero cross product, meaning the point lies on the edge's line, never flips the
            // parity.
            if (c.V1 == 0) goto L_8004C0A8;
            // If z1 < pz and z0 >= pz, the edge counts when cross is negative. If z1 >= pz and z0
            // < pz, it counts when cross is positive. For edge (0,0)→(0,10) and point (5,5), cross
            // is 50 and the edge counts.
            c.V0 = (int)c.T3 < (int)c.T1 ? 1u : 0;
            if (c.V0 == 0) goto L_8004C020;
            c.V0 = (int)c.T0 < (int)c.T1 ? 1u : 0;
            if (c.V0 != 0) goto L_8004C0A8;
            if ((int)c.V1 < 0) goto L_8004C014;
            goto L_8004C0A8;
        L_8004C020:
            c.V0 = (int)c.T0 < (int)c.T1 ? 1u : 0;
            if (c.V0 == 0) goto L_8004C0A8;
            if ((int)c.V1 <= 0) goto L_8004C0A8;
        L_8004C014:
            c.T4 = c.T4 ^ 1;
        L_8004C0A8:
            c.T2 = (uint)(short)mem.ReadU16(c.A2 + 12);
            c.T0 = (uint)(short)mem.ReadU16(c.A2 + 16);
            c.T3 = (uint)(short)mem.ReadU16(c.A2 + 32);
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - c.T2;
            c.V1 = c.T3 - c.T0;
            { long __res = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.A3 = (uint)(short)mem.ReadU16(c.A2 + 28);
            c.V0 = c.A1 << 16;
            c.T1 = (uint)((int)c.V0 >> 16);
            c.T5 = c.LO;
            c.V1 = c.T1 - c.T0;
            c.V0 = c.A3 - c.T2;
            { long __res = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.V1 = c.LO;
            c.V1 = c.T5 - c.V1;
            c.V0 = (int)c.T3 < (int)c.T1 ? 1u : 0;
            if (c.V1 == 0) goto L_8004C194;
            if (c.V0 == 0) goto L_8004C148;
            c.V0 = (int)c.T0 < (int)c.T1 ? 1u : 0;
            if (c.V0 != 0) goto L_8004C194;
            if ((int)c.V1 < 0) goto L_8004C13C;
            goto L_8004C194;
        L_8004C148:
            c.V0 = (int)c.T0 < (int)c.T1 ? 1u : 0;
            if (c.V0 == 0) goto L_8004C194;
            if ((int)c.V1 <= 0) goto L_8004C194;
        L_8004C13C:
            c.T4 = c.T4 ^ 1;
        L_8004C194:
            c.T2 = (uint)(short)mem.ReadU16(c.A2 + 28);
            c.T0 = (uint)(short)mem.ReadU16(c.A2 + 32);
            c.T3 = (uint)(short)mem.ReadU16(c.A2 + 24);
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - c.T2;
            c.V1 = c.T3 - c.T0;
            { long __res = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.A3 = (uint)(short)mem.ReadU16(c.A2 + 20);
            c.V0 = c.A1 << 16;
            c.T1 = (uint)((int)c.V0 >> 16);
            c.T5 = c.LO;
            c.V1 = c.T1 - c.T0;
            c.V0 = c.A3 - c.T2;
            { long __res = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.V1 = c.LO;
            c.V1 = c.T5 - c.V1;
            c.V0 = (int)c.T3 < (int)c.T1 ? 1u : 0;
            if (c.V1 == 0) goto L_8004C2E4;
            if (c.V0 == 0) goto L_8004C298;
            c.V0 = (int)c.T0 < (int)c.T1 ? 1u : 0;
            if (c.V0 != 0) goto L_8004C2E4;
            if ((int)c.V1 < 0) goto L_8004C28C;
            goto L_8004C2E4;
        L_8004C298:
            c.V0 = (int)c.T0 < (int)c.T1 ? 1u : 0;
            if (c.V0 == 0) goto L_8004C2E4;
            if ((int)c.V1 <= 0) goto L_8004C2E4;
        L_8004C28C:
            c.T4 = c.T4 ^ 1;
        L_8004C2E4:
            c.T2 = (uint)(short)mem.ReadU16(c.A2 + 20);
            c.T0 = (uint)(short)mem.ReadU16(c.A2 + 24);
            c.T3 = (uint)(short)mem.ReadU16(c.A2 + 8);
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - c.T2;
            c.V1 = c.T3 - c.T0;
            { long __res = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.A3 = (uint)(short)mem.ReadU16(c.A2 + 4);
            c.V0 = c.A1 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.T1 = c.LO;
            c.V1 = c.A0 - c.T0;
            c.V0 = c.A3 - c.T2;
            { long __res = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)__res; c.HI = (uint)(__res >> 32); }
            c.V1 = c.LO;
            c.V1 = c.T1 - c.V1;
            if (c.V1 == 0) goto L_8004C044;
            c.V0 = (int)c.T3 < (int)c.A0 ? 1u : 0;
            if (c.V0 == 0) goto L_8004C400;
            c.V0 = (int)c.T0 < (int)c.A0 ? 1u : 0;
            if (c.V0 != 0) goto L_8004C044;
            if ((int)c.V1 < 0) goto L_8004C3F4;
            goto L_8004C044;
        L_8004C400:
            c.V0 = (int)c.T0 < (int)c.A0 ? 1u : 0;
            if (c.V0 == 0) goto L_8004C044;
            if ((int)c.V1 <= 0) goto L_8004C044;
        L_8004C3F4:
            c.T4 = c.T4 ^ 1;
        L_8004C044:
            c.V0 = c.T4;
            return;
        }

        /// <summary>
        /// Clears the words at 0x800A0000+6148 and +6344 and writes 0x7FFF0000 to +6072. It reads
        /// no arguments and leaves V0 and At holding those constants.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004C194(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x7FFF0000;
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 6148, 0);
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 6344, 0);
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 6072, c.V0);
            return;
        }

        /// <summary>
        /// Initialises the record at A0. Its first word gets the address 0x800C0000−1948, +96 gets
        /// 0xCCCC, and words +4..+24, +48, +52 and halfwords +88..+92 are zeroed; other bytes are
        /// left as they were. It also stores the same address at 0x800C0000−1456, 1 at GP+2648, and
        /// the sign-extended halfword from 0x800A0000+6032 at 0x800C0000−1904.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004C1B8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A1 = 0x800A0000;
            // The halfword is sign-extended before being stored as a full word at the end.
            c.A1 = (uint)(short)mem.ReadU16(c.A1 + 6032);
            c.V1 = 0x800C0000;
            // V1 holds this address for both the record's first word and the global written below.
            c.V1 = c.V1 - 1948;
            c.V0 = 0xCCCC;
            mem.WriteU32(c.A0 + 96, c.V0);
            c.V0 = 1;
            mem.WriteU32(c.A0, c.V1);
            mem.WriteU32(c.A0 + 4, 0);
            mem.WriteU32(c.A0 + 8, 0);
            mem.WriteU32(c.A0 + 12, 0);
            mem.WriteU32(c.A0 + 16, 0);
            mem.WriteU32(c.A0 + 20, 0);
            mem.WriteU32(c.A0 + 24, 0);
            mem.WriteU16(c.A0 + 88, 0);
            mem.WriteU16(c.A0 + 90, 0);
            mem.WriteU16(c.A0 + 92, 0);
            mem.WriteU32(c.A0 + 48, 0);
            mem.WriteU32(c.A0 + 52, 0);
            c.At = 0x800C0000;
            // V0 still holds 1 when the method returns.
            mem.WriteU32(c.At - 1456, c.V1);
            mem.WriteU32(c.GP + 2648, c.V0);
            c.At = 0x800C0000;
            mem.WriteU32(c.At - 1904, c.A1);
            return;
        }


    }
}
