/*
 * Game routines over a pool of 52-byte records whose base is the word at 0x800A0000+5260, and a
 * table of 32-byte entries found through the pointer at 0x800A0000+3500, field +64. func_80034198
 * tests a point against a square around an entry. func_80034248 fills records for an entry, links
 * one into the entry's list by 16-bit index and pulls nodes off a free list. func_80034934 walks
 * such index chains. GP+1152 caches a shared record that func_80034248 creates on demand and
 * func_8003423C clears; func_800348EC zeroes further GP globals, including the chain-head pointer
 * at GP+1192.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Returns in V0 1 when the point (A1&gt;&gt;16, A2&gt;&gt;16) lies within a square of
        /// half-width T around table entry A0, else 0. T is the V0 that func_80034058 returns for
        /// the same arguments. Both axis distances must be at most T; with T=10, entry x=100 and
        /// A1=0x006E0000 (110), dx is exactly 10 and still passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034198(CpuContext c, IMemory m) {var a = (PSMemory)m;
            c.SP = c.SP - 32U;
            a.WriteU32(c.SP + 16U, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20U, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 24U, c.S2);
            a.WriteU32(c.SP + 28U, c.RA);
            c.S2 = c.A2;
            // A0..A2 still hold the caller's arguments, so func_80034058 sees the same entry index
            // and coordinates; its V0 becomes the threshold moved to A0 below.
            c.RA = 0x8003_41BC;
            func_80034058(c, m);
            // Double indirection: the word at 0x800A0000+3500 points to a structure whose field
            // +64 is the entry table. Entry A0 starts at table + A0*32 and holds signed 16-bit
            // coordinates at +4 and +8.
            c.V1 = 0x800A_0000;
            c.V1 = a.ReadU32(c.V1 + 3500);
            c.V1 = a.ReadU32(c.V1 + 64);
            c.S0 = c.S0 << 5;
            c.A0 = c.V0;
            c.S0 = c.S0 + c.V1;
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 4);
            // The arithmetic shift keeps the upper halfword with its sign, so 0xFFFF8000 becomes
            // -1 rather than 0xFFFF.
            c.S1 = (uint)((int)c.S1 >> 16);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 8);
            c.S2 = (uint)((int)c.S2 >> 16);
            // dx = |x - px|; the negate runs only for a negative difference, and both operands are
            // sign-extended halfwords, so the result fits.
            c.V1 = c.V1 - c.S1;
            if ((int)c.V1 < (int)(0U)) {
                c.V1 = 0U - c.V1;
            }
            c.V0 = c.V0 - c.S2;
            if ((int)c.V0 < (int)(0U)) {
                c.V0 = 0U - c.V0;
            }
            // Comparisons are signed. Either distance above the threshold reaches the V0=0 store;
            // only when both are within does the jump skip it with V0=1.
            c.V1 = ((int)c.A0 < (int)c.V1) ? 1U : 0U;
            if (c.V1 != 0U) {
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
            } else {
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                if (c.V0 == 0U) {
                    c.V0 = 1U;
                    goto L_8003421C;
                }
                c.V0 = 1U;
            }
            // Reached on every fail path; the success path jumps past this store.
            c.V0 = 0U;
        L_8003421C:
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }


        /// <summary>
        /// Clears the shared-record pointer at GP+1152, so the next func_80034248 call builds and
        /// caches a new record instead of reusing the old one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003423C(CpuContext c, IMemory m) {var a = (PSMemory)m;
            a.WriteU32(c.GP + 1152, 0U);
        }


        /// <summary>
        /// Sets up records for entry A0 and returns 1 in V0, or 0 when func_8002B224 yields no
        /// record, either for the first record or for the shared GP+1152 record. A1 is a flag kept
        /// on the stack: when it is nonzero, func_80047F6C runs with the entry index just before
        /// the return of 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034248(CpuContext c, IMemory m) {var a = (PSMemory)m;
            c.SP = c.SP - 160;
            a.WriteU32(c.SP + 136, c.S4);
            c.S4 = c.A0;
            // Stashes the A1 flag in the frame, since A1 is reused as an out-buffer pointer for
            // func_800338A8.
            a.WriteU32(c.SP + 112, c.A1);
            // func_800338A8 fills halfwords at SP+88.. and SP+96..; the five signed values read
            // back stay in S3, S5, S6, S7 and FP across all later calls.
            c.A1 = c.SP + 88;
            c.A2 = c.SP + 96;
            a.WriteU32(c.SP + 156, c.RA);
            a.WriteU32(c.SP + 152, c.FP);
            a.WriteU32(c.SP + 148, c.S7);
            a.WriteU32(c.SP + 144, c.S6);
            a.WriteU32(c.SP + 140, c.S5);
            a.WriteU32(c.SP + 132, c.S3);
            a.WriteU32(c.SP + 128, c.S2);
            a.WriteU32(c.SP + 124, c.S1);
            a.WriteU32(c.SP + 120, c.S0);
            c.RA = 0x8003_4288;
            func_800338A8(c, m);
            c.S3 = (uint)(short)a.ReadU16(c.SP + 90);
            c.S5 = (uint)(short)a.ReadU16(c.SP + 88);
            c.S7 = (uint)(short)a.ReadU16(c.SP + 96);
            c.S6 = (uint)(short)a.ReadU16(c.SP + 92);
            c.FP = (uint)(short)a.ReadU16(c.SP + 100);
            c.RA = 0x8003_42A4;
            func_8002B224(c, m);
            c.S1 = c.V0;
            // No record available: leave with V0=0 without touching the table or the globals.
            if (c.S1 == 0U) {
                c.A1 = 0xC4EC_0000;
                goto L_80034360;
            }
            c.A1 = 0xC4EC_0000;
            c.A2 = 0x800A_0000;
            c.A2 = a.ReadU32(c.A2 + 3500);
            c.V0 = 0x800A_0000;
            c.V0 = a.ReadU32(c.V0 + 5260);
            c.A1 = c.A1 | 20165U;
            c.V1 = a.ReadU32(c.A2 + 64);
            c.A0 = c.S4 << 5;
            // This is the record's index in the 52-byte pool. 0xC4EC4EC5 times 13 is 1 modulo
            // 2^32, so for an offset of 52k the low product word is 4k, and the shift by 2 yields
            // k. Offset 156 gives 12, then 3.
            c.V0 = c.S1 - c.V0;
            long mult = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)mult;
            c.HI = (uint)(mult >> 32);
            // Pushes the record onto the front of the entry's list. The old 16-bit head from
            // entry+10 goes into record+0, and the record's pool index becomes the new head;
            // func_80034934 walks chains through field +0.
            c.V1 = c.A0 + c.V1;
            c.V1 = a.ReadU16(c.V1 + 10);
            c.V0 = 0xFFFF_8000;
            c.V0 = c.S4 + c.V0;
            // Field +18 stores the entry index plus 0x8000, kept in 16 bits, so entry 5 gives
            // 0x8005.
            a.WriteU16(c.S1 + 18, (ushort)c.V0);
            a.WriteU16(c.S1 + 0, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A2 + 64);
            c.A0 = c.A0 + c.V0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 2);
            a.WriteU16(c.A0 + 10, (ushort)c.V0);
            c.V0 = 0x0000_0100;
            // Field +2 ends up 0x0101: 0x100 is stored, read back and OR'd with 1.
            a.WriteU16(c.S1 + 2, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 2);
            c.A1 = c.S1;
            c.A0 = 0U;
            // Four 8-byte corner triples at +4, +12, +20 and +28. Each is (x, S3, z), with x from
            // {S5, S7} and z from {FP, S6}. The halfwords at +10, +18 and +26 are not part of
            // these writes.
            a.WriteU16(c.S1 + 4, (ushort)c.S5);
            a.WriteU16(c.S1 + 6, (ushort)c.S3);
            a.WriteU16(c.S1 + 8, (ushort)c.FP);
            a.WriteU16(c.S1 + 12, (ushort)c.S7);
            a.WriteU16(c.S1 + 14, (ushort)c.S3);
            a.WriteU16(c.S1 + 16, (ushort)c.FP);
            a.WriteU16(c.S1 + 20, (ushort)c.S5);
            a.WriteU16(c.S1 + 22, (ushort)c.S3);
            a.WriteU16(c.S1 + 24, (ushort)c.S6);
            a.WriteU16(c.S1 + 28, (ushort)c.S7);
            a.WriteU16(c.S1 + 30, (ushort)c.S3);
            a.WriteU16(c.S1 + 32, (ushort)c.S6);
            c.V0 = c.V0 | 1U;
            a.WriteU16(c.S1 + 2, (ushort)c.V0);
            c.RA = 0x8003_4354;
            // func_80013F88 receives A0=0 and the new record in A1.
            func_80013F88(c, m);
            // GP+1152 caches one shared record. It is created only while the cache is empty, at
            // first use or after func_8003423C, and later calls reuse it.
            c.V0 = a.ReadU32(c.GP + 1152);
            if (c.V0 == 0U) {
                c.RA = 0x8003_436C;
                func_8002B224(c, m);
                c.S2 = c.V0;
                // If no record is available the cache stays zero, and the reread at L_8003409C
                // sends the call to the V0=0 exit.
                if (c.S2 == 0U) {
                    c.A0 = c.S2;
                    goto L_8003409C;
                }
                c.A0 = c.S2;
                c.A1 = 0x800A_0000;
                c.A1 = a.ReadU32(c.A1 + 6056);
                c.A2 = a.ReadU32(c.GP + 2924);
                c.S0 = 0x800A_0000;
                c.S0 = c.S0 + 10292;
                c.A3 = c.S0;
                a.WriteU32(c.SP + 16, 0U);
                c.RA = 0x8003_4398;
                // Called with the new record, the word at 0x800A0000+6056, the word at GP+2924,
                // the address 0x800A0000+10292 and a zero fifth argument on the stack. That same
                // address is then passed with the entry index to func_8005E2D8.
                func_8005E19C(c, m);
                c.A0 = c.S0;
                c.A1 = c.S4;
                c.A2 = 0U;
                c.RA = 0x8003_43A8;
                func_8005E2D8(c, m);
                c.A0 = 0x800A_0000;
                // Pops a node off a free list whose head is the word at 0x800A0000+5988; each
                // node's first word links to the next, and the word at +6312 is decremented as the
                // count. The popped node's 13 words (52 bytes) are zeroed, and its address is kept
                // at SP+104.
                c.A0 = a.ReadU32(c.A0 + 5988);
                if (c.A0 != 0U) {
                    c.V1 = a.ReadU32(c.A0);
                    c.V0 = 0x800A_0000;
                    c.V0 = a.ReadU32(c.V0 + 6312);
                    a.WriteU32(c.SP + 104, c.A0);
                    c.V0 = c.V0 - 1U;
                    c.At = 0x800A_0000;
                    a.WriteU32(c.At + 5988, c.V1);
                    c.At = 0x800A_0000;
                    a.WriteU32(c.At + 6312, c.V0);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 0, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 4, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 8, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 12, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 16, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 20, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 24, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 28, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 32, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 36, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 40, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 44, 0U);
                    c.T0 = a.ReadU32(c.SP + 104);
                    a.WriteU32(c.T0 + 48, 0U);
                    goto L_80034058;
                }
                // Empty free list: func_8008F010 is called with 0x800E9140 and 1 instead of taking
                // a node.
                c.A0 = 0x800F_0000 - 28352;
                c.A1 = 1U;
                c.RA = 0x8003_4494;
                func_8008F010(c, m);
        L_80034058:
                c.S0 = a.ReadU32(c.SP + 104);
                if (c.S0 == 0U) {
                    c.V1 = 0xC4EC_0000;
                    goto L_80034084;
                }
                c.V1 = 0xC4EC_0000;
                c.V0 = 0x800A_0000;
                c.V0 = a.ReadU32(c.V0 + 5260);
                c.V1 = c.V1 | 20165U;
                c.V0 = c.S0 - c.V0;
                c.LO = (uint)((ulong)(long)(int)c.V0 * (ulong)(long)(int)c.V1);
                c.HI = (uint)(((ulong)(long)(int)c.V0 * (ulong)(long)(int)c.V1) >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 2);
                c.V0 = c.V0 + 1U;
                a.WriteU16(c.S2 + 50, (ushort)c.V0);
                goto L_80034094;
        L_80034084:
                a.WriteU16(c.S2 + 50, 0);
        L_80034094:
                c.V0 = 0x0000_0080;
                // Marks the node with 0x80 in byte +33 and publishes the shared record in the
                // GP+1152 cache.
                a.WriteU8(c.S0 + 33, (byte)c.V0);
                a.WriteU32(c.GP + 1152, c.S2);
        L_8003409C:
                c.V0 = a.ReadU32(c.GP + 1152);
                if (c.V0 == 0U) {
                    goto L_80034360;
                }
            }
            // From here V0 holds the cached shared record. Its field +44 is copied into the new
            // record's +44 before a second node is popped the same way.
            c.A0 = 0x800A_0000;
            c.A0 = a.ReadU32(c.A0 + 5988);
            c.V0 = a.ReadU32(c.V0 + 44);
            if (c.A0 == 0U) {
                a.WriteU32(c.S1 + 44, c.V0);
                c.A0 = 0x800F_0000 - 28352;
                c.A1 = 1U;
                c.RA = 0x8003_45D8;
                func_8008F010(c, m);
                goto L_800340C0;
            }
            a.WriteU32(c.S1 + 44, c.V0);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = 0x800A_0000;
            c.V0 = a.ReadU32(c.V0 + 6312);
            a.WriteU32(c.SP + 104, c.A0);
            c.V0 = c.V0 - 1U;
            c.At = 0x800A_0000;
            a.WriteU32(c.At + 5988, c.V1);
            c.At = 0x800A_0000;
            a.WriteU32(c.At + 6312, c.V0);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 0, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 4, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 8, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 12, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 16, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 20, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 24, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 28, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 32, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 36, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 40, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 44, 0U);
            c.T0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.T0 + 48, 0U);
        L_800340C0:
            c.S0 = a.ReadU32(c.SP + 104);
            if (c.S0 == 0U) {
                c.V1 = 0xC4EC_0000;
                goto L_800340EC;
            }
            c.V1 = 0xC4EC_0000;
            c.V0 = 0x800A_0000;
            c.V0 = a.ReadU32(c.V0 + 5260);
            c.V1 = c.V1 | 20165U;
            c.V0 = c.S0 - c.V0;
            c.LO = (uint)((ulong)(long)(int)c.V0 * (ulong)(long)(int)c.V1);
            c.HI = (uint)(((ulong)(long)(int)c.V0 * (ulong)(long)(int)c.V1) >> 32);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 2);
            c.V0 = c.V0 + 1U;
            // As with the shared record, +50 holds the second node's pool index plus one, or 0
            // without a node.
            a.WriteU16(c.S1 + 50, (ushort)c.V0);
            goto L_800340FC;
        L_800340EC:
            a.WriteU16(c.S1 + 50, 0);
        L_800340FC:
            c.A0 = c.SP + 24;
            c.A1 = c.SP + 40;
            c.A2 = c.SP + 56;
            c.A3 = c.SP + 72;
            c.V0 = c.S7 - c.S5;
            c.V0 = c.V0 << 5;
            a.WriteU32(c.SP + 56, c.V0);
            c.V0 = 0x0000_1000;
            a.WriteU32(c.SP + 60, c.V0);
            c.V0 = c.FP - c.S6;
            c.V0 = c.V0 << 5;
            a.WriteU32(c.SP + 24, c.S5);
            a.WriteU32(c.SP + 28, c.S3);
            a.WriteU32(c.SP + 32, c.S6);
            a.WriteU32(c.SP + 40, c.S7);
            a.WriteU32(c.SP + 44, c.S3);
            a.WriteU32(c.SP + 48, c.S6);
            a.WriteU32(c.SP + 64, c.V0);
            a.WriteU32(c.SP + 72, c.S5);
            a.WriteU32(c.SP + 76, c.S3);
            a.WriteU32(c.SP + 80, c.FP);
            a.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x8003_4670;
            func_8002B7FC(c, m);
            // After the call the record's +38 is cleared. The node gets 0x61 in byte +33 and, in
            // byte +32, the low byte of the word at 0x800A0000+10656.
            a.WriteU16(c.S1 + 38, (ushort)0);
            c.V1 = 0x800A_0000;
            c.V1 = a.ReadU32(c.V1 + 10656);
            c.V0 = 0x61;
            a.WriteU8(c.S0 + 33, (byte)c.V0);
            a.WriteU8(c.S0 + 32, (byte)c.V1);
            c.A0 = 0x800A_0000;
            c.A0 = a.ReadU32(c.A0 + 5988);
            // A third node is popped the same way, and its address is stored in the second node's
            // field +44.
            if (c.A0 != 0U) {
                c.V1 = a.ReadU32(c.A0);
                c.V0 = 0x800A_0000;
                c.V0 = a.ReadU32(c.V0 + 6312);
                a.WriteU32(c.SP + 104, c.A0);
                c.V0 = c.V0 - 1U;
                c.At = 0x800A_0000;
                a.WriteU32(c.At + 5988, c.V1);
                c.At = 0x800A_0000;
                a.WriteU32(c.At + 6312, c.V0);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 0, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 4, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 8, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 12, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 16, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 20, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 24, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 28, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 32, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 36, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 40, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 44, 0U);
                c.T0 = a.ReadU32(c.SP + 104);
                a.WriteU32(c.T0 + 48, 0U);
                goto L_8003433C;
            }
            c.A0 = 0x800F_0000 - 28352;
            c.A1 = 1U;
            c.RA = 0x8003_4774;
            func_8008F010(c, m);
        L_8003433C:
            c.V0 = a.ReadU32(c.SP + 104);
            a.WriteU32(c.S0 + 44, c.V0);
            // Takes the larger of |S5-S7| and |S6-FP| and divides it by 264. The high word of a
            // multiply by 0x3E0F83E1, shifted right 6, minus the sign bit, is the signed quotient.
            // For a span of 600 the high word is 145, the shift gives 2, and A1 becomes 3.
            c.V0 = c.S5 - c.S7;
            if ((int)c.V0 >= (int)(0U)) {
                c.A0 = c.V0;
            } else {
                c.A0 = c.V0;
                c.A0 = 0U - c.A0;
            }
            c.V0 = c.S6 - c.FP;
            if ((int)c.V0 >= (int)(0U)) {
                c.V1 = c.V0;
            } else {
                c.V1 = c.V0;
                c.V1 = 0U - c.V1;
            }
            c.V0 = ((int)c.V1 < (int)c.A0) ? 1U : 0U;
            if (c.V0 == 0U) {
                c.V0 = 0x3E0F_0000;
                goto L_8003456C;
            }
            c.V0 = 0x3E0F_0000;
            c.V0 = c.V0 | 33761U;
            long product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)((int)c.A0 >> 31);
            goto L_80034578;
        L_8003456C:
            c.V0 = c.V0 | 33761U;
            c.LO = (uint)((ulong)(long)(int)c.V1 * (ulong)(long)(int)c.V0);
            c.HI = (uint)(((ulong)(long)(int)c.V1 * (ulong)(long)(int)c.V0) >> 32);
            c.V1 = (uint)((int)c.V1 >> 31);
        L_80034578:
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 6);
            c.V0 = c.V0 - c.V1;
            // A1 = span/264 + 1, capped at 20, so it always lies in 1..20 and the division below
            // never reaches either Bios.Break case.
            c.A1 = c.V0 + 1U;
            c.V0 = ((int)c.A1 < 21) ? 1U : 0U;
            if (c.V0 != 0U) {
                c.V1 = 0x0000_4000;
                goto L_80034598;
            }
            c.V1 = 0x0000_4000;
            c.A1 = 0x0000_0014;
        // Emulated signed divide: LO = 0x4000 / A1 and HI is the remainder. A zero divisor or
        // 0x80000000 / -1 raises Bios.Break; A1=3 gives 5461.
        L_80034598:
            if (c.A1 != 0U) {
                if (c.V1 == 0x8000_0000U && c.A1 == 0xFFFF_FFFFU) {
                    c.LO = 0x8000_0000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V1 / (int)c.A1);
                    c.HI = (uint)((int)c.V1 % (int)c.A1);
                }
            }
            if (c.A1 == 0U) {
                Bios.Break(c, m);
            }
            c.At = 0xFFFF_FFFF;
            if (c.A1 != c.At) {
                c.At = 0x8000_0000;
                goto L_800345E8;
            }
            c.At = 0x8000_0000;
            if (c.V1 != c.At) {
                goto L_800345E8;
            }
            Bios.Break(c, m);
        L_800345E8:
            c.V1 = c.LO;
            // The third node gets A1 in both bytes of +0 (A1*257, so 3 gives 0x0303), the quotient
            // at +2 and +4, and 0 at +28.
            c.A0 = a.ReadU32(c.S0 + 44);
            c.V0 = c.A1 << 8;
            c.V0 = c.V0 + c.A1;
            a.WriteU16(c.A0 + 0, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 44);
            a.WriteU16(c.V0 + 2, (ushort)c.V1);
            c.V0 = a.ReadU32(c.S0 + 44);
            a.WriteU16(c.V0 + 4, (ushort)c.V1);
            c.V0 = a.ReadU32(c.S0 + 44);
            c.A0 = c.S4;
            a.WriteU16(c.V0 + 28, (ushort)0);
            c.RA = 0x8003_484C;
            // func_80034058 is called with the entry index. Nonzero V0 passes the record and the
            // four words at 0x800A0000+10276..10288 (two in registers, two on the stack) to
            // func_800317AC. Zero instead clears the record's +44 and the second node's byte +33.
            func_80034058(c, m);
            if (c.V0 == 0U) {
                c.A0 = c.S4;
                goto L_8003466C;
            }
            c.A0 = c.S4;
            c.A2 = 0x800A_0000;
            c.A2 = a.ReadU32(c.A2 + 10276);
            c.A3 = 0x800A_0000;
            c.A3 = a.ReadU32(c.A3 + 10280);
            c.V0 = 0x800A_0000;
            c.V0 = a.ReadU32(c.V0 + 10284);
            c.V1 = 0x800A_0000;
            c.V1 = a.ReadU32(c.V1 + 10288);
            c.A1 = c.S1;
            a.WriteU32(c.SP + 16, c.V0);
            a.WriteU32(c.SP + 20, c.V1);
            c.RA = 0x8003_4884;
            func_800317AC(c, m);
            goto L_8003469C;
        L_8003466C:
            a.WriteU32(c.S1 + 44, 0U);
            a.WriteU8(c.S0 + 33, (byte)0);
        L_8003469C:
            c.T0 = a.ReadU32(c.SP + 112);
            if (c.T0 == 0U) {
                c.V0 = 1U;
                goto L_800346C0;
            }
            c.V0 = 1U;
            c.A0 = c.S4;
            c.RA = 0x8003_48AC;
            func_80047F6C(c, m);
            c.V0 = 1U;
            goto L_800346C0;
        // Only a failed record allocation lands here.
        L_80034360:
            c.V0 = 0U;
        L_800346C0:
            c.RA = a.ReadU32(c.SP + 156);
            c.FP = a.ReadU32(c.SP + 152);
            c.S7 = a.ReadU32(c.SP + 148);
            c.S6 = a.ReadU32(c.SP + 144);
            c.S5 = a.ReadU32(c.SP + 140);
            c.S4 = a.ReadU32(c.SP + 136);
            c.S3 = a.ReadU32(c.SP + 132);
            c.S2 = a.ReadU32(c.SP + 128);
            c.S1 = a.ReadU32(c.SP + 124);
            c.S0 = a.ReadU32(c.SP + 120);
            c.SP = c.SP + 160;
        }


        /// <summary>
        /// Zeroes a block of GP-relative state: every word from GP+1160 to GP+1208, the halfword at
        /// GP+1156 and the words at GP+176 and GP+180. This includes GP+1192, the pointer that
        /// func_80034934 dereferences for its starting index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800348EC(CpuContext c, IMemory m) {var a = (PSMemory)m;
            a.WriteU32(c.GP + 1192, 0U);
            a.WriteU32(c.GP + 1196, 0U);
            a.WriteU32(c.GP + 1200, 0U);
            a.WriteU32(c.GP + 1208, 0U);
            a.WriteU16(c.GP + 1156, (ushort)0);
            a.WriteU32(c.GP + 1160, 0U);
            a.WriteU32(c.GP + 1164, 0U);
            a.WriteU32(c.GP + 1168, 0U);
            a.WriteU32(c.GP + 1172, 0U);
            a.WriteU32(c.GP + 1176, 0U);
            a.WriteU32(c.GP + 1180, 0U);
            a.WriteU32(c.GP + 1184, 0U);
            a.WriteU32(c.GP + 1188, 0U);
            a.WriteU32(c.GP + 1204, 0U);
            a.WriteU32(c.GP + 176, 0U);
            a.WriteU32(c.GP + 180, 0U);
        }


        /// <summary>
        /// Walks a chain of 52-byte pool records, starting from the 16-bit index that GP+1192
        /// points to and following each record's field +0, calling func_8004AD34(record, A0) on
        /// each. Returns 1 in V0 at the first call that does not return 0x80000000. Returns 0 when
        /// the chain ends or a record's type bits are neither 0x400 nor 0x480.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034934(CpuContext c, IMemory m) {var a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1192);
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 16, c.S0);
            c.A0 = a.ReadU16(c.V0);
            c.V0 = 0x0000_7FFF;
            // An index above 0x7FFF ends the chain; the signed test on a zero-extended halfword
            // means 0x8000..0xFFFF all count. Otherwise the address is the pool base plus
            // index*52, built as ((index*3)*4 + index)*4, so index 3 gives 156.
            c.V0 = ((int)c.V0 < (int)(c.A0)) ? 1U : 0U;
            if (c.V0 != 0U) {
                c.S0 = 0U;
                goto L_80034A9C;
            }
            c.S0 = 0U;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 0x800A_0000;
            c.V1 = a.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S0 = c.V1 + c.V0;
            goto L_80034A9C;
        // Match found: poll once more and return 1.
        L_800349BC:
            Interrupts.Poll(c, m);
            c.V0 = 1U;
            goto L_80034AA8;
        L_80034A9C:
            if (c.S0 == 0U) {
                c.V0 = 0U;
                goto L_80034AA8;
            }
            c.V0 = 0U;
            c.S2 = 0x0000_0400;
        // Each pass polls interrupts before inspecting the record at S0.
        L_800349B8:
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.S0 + 2);
            // Bits 0x0F80 of field +2 act as a type, and both 0x400 and 0x480 are accepted. Any
            // other value stops the whole walk with 0 rather than skipping the record; a record as
            // set up by func_80034248 holds 0x0101 there, which masks to 0x100.
            c.V1 = c.V0 & 0x0F80;
            if (c.V1 == c.S2) {
                c.V0 = 0x0000_0480;
                goto L_800349D4;
            }
            c.V0 = 0x0000_0480;
            if (c.V1 != c.V0) {
                c.V0 = 0U;
                goto L_80034AA8;
            }
            c.V0 = 0U;
        L_800349D4:
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 0x8003_49C4;
            func_8004AD34(c, m);
            // A 0x80000000 result from func_8004AD34 means keep searching; any other value ends
            // the walk with 1.
            c.V1 = 0x8000_0000;
            if (c.V0 != c.V1) {
                c.V0 = 0x0000_7FFF;
                goto L_800349BC;
            }
            c.V0 = 0x0000_7FFF;
            // Next index comes from field +0, decoded the same way; a value above 0x7FFF gives 0
            // and ends the loop.
            c.A0 = a.ReadU16(c.S0);
            c.V0 = ((int)c.V0 < (int)(c.A0)) ? 1U : 0U;
            if (c.V0 != 0U) {
                c.V0 = c.A0 << 1;
                c.A0 = 0U;
                goto L_80034A78;
            }
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 0x800A_0000;
            c.V1 = a.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A0 = c.V1 + c.V0;
            goto L_80034A78;
        L_80034A78:
            c.S0 = c.A0;
            if (c.S0 != 0U) {
                c.V0 = 0U;
                goto L_800349B8;
            }
            c.V0 = 0U;
        L_80034AA8:
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
    }
}
