/*
 * Collision and geometry tests over records in emulated memory, written against a register context
 * (CpuContext) and a memory interface cast to PSMemory; arguments arrive in A0 to A3 and results
 * leave in V0. func_8004EFD8 builds six 76-byte work records on its stack, tests each against six
 * 76-byte entries at A1 through helper routines, and returns status 10, 11, 12 or 13, negating
 * four words of the A0 block when 11 results and a weighted sum is negative. func_8004F2FC gates a
 * call to func_8004FFF8 behind two checks and can copy fields from a 176-byte table entry found by
 * func_8004F3F8. func_8004F4B0 tests two four-point shapes against each other by calling
 * func_8004F690 on each edge, and func_8004F690 applies the same signed cross-product formula as
 * func_8004F440 to each point of a shape. Every method restores SP and any S registers and RA it
 * saved before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game{
        /// <summary>
        /// Takes a block in A0 (kept in S4), six 76-byte entries in A1 (kept in S6, with a pointer
        /// word at A1+456) and an input record in A2 (kept in S0). It returns 10 when no pairing
        /// gave 11, returns 12 or 13 as soon as a pairing gives either, and otherwise returns 11
        /// after the midpoint and sign step at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004EFD8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // The 832-byte frame holds six 76-byte records at SP+16..471, a zero word at SP+472,
            // six 40-byte buffers at SP+544..783, three halfwords at SP+784..789 and the saved
            // registers at SP+792..827.
            c.SP     = c.SP - 832u;
            a.WriteU32(c.SP + 808u, c.S4);
            c.S4     = c.A0;
            a.WriteU32(c.SP + 816u, c.S6);
            c.S6     = c.A1;
            a.WriteU32(c.SP + 792u, c.S0);
            c.S0     = c.A2;
            a.WriteU32(c.SP + 820u, c.S7);
            c.S7     = 0u;
            a.WriteU32(c.SP + 796u, c.S1);
            c.S1     = 0u;
            c.A0     = c.SP + 16u;
            c.V1     = c.SP + 544u;
            a.WriteU32(c.SP + 824u, c.RA);
            a.WriteU32(c.SP + 812u, c.S5);
            a.WriteU32(c.SP + 804u, c.S3);
            a.WriteU32(c.SP + 800u, c.S2);
        // Runs six times, writing into the first word of each stack record the address of its own
        // buffer; for record 2, SP+168 receives SP+624 (544 + 2*40).
        L_8004F050:
            Interrupts.Poll(c, m);
            a.WriteU32(c.A0, c.V1);
            c.A0     = c.A0 + 76u;
            c.S1     = c.S1 + 1u;
            c.V0     = (uint)(c.S1 < 6u ? 1 : 0);
            if(c.V0 != 0u) { 
                c.V1     = c.V1 + 40u;
                goto L_8004F050;
            }
            c.V1     = c.V1 + 40u;
            // A2 for func_80050C4C is chosen from two halfword pairs of the input record, at
            // offsets 4/8 and 20/24, read as signed values.
            c.A0     = (uint)(short)a.ReadU16(c.S0 + 4u);
            c.V0     = (uint)(short)a.ReadU16(c.S0 + 20u);
            // When both pairs differ, func_8004EBA0 receives the differences (A2+4 minus A2+20,
            // A2+8 minus A2+24) and its V0 becomes A2.
            if(c.A0 != c.V0) { 
                c.A1     = (uint)(short)a.ReadU16(c.S0 + 8u);
                c.V1     = (uint)(short)a.ReadU16(c.S0 + 24u);
                if(c.A1 == c.V1) { 
                    goto L_8004F0E8;
                }
                c.A0     = c.A0 - c.V0;
                c.A1     = c.A1 - c.V1;
            #pragma warning disable CS0219
                c.RA     = 0x8004F068;
            #pragma warning restore CS0219
                func_8004EBA0(c, m);
                c.A2     = c.V0;
                goto L_8004F340;
            }
            // Equal first values: A2 becomes 0x8000 when the value at +24 is not less than the one
            // at +8, else 0; for +8=3 and +24=5 this gives 0x8000, which the sign extension below
            // turns into -32768.
            c.V1     = (uint)(short)a.ReadU16(c.S0 + 8u);
            c.V0     = (uint)(short)a.ReadU16(c.S0 + 24u);
            c.V0     = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.V0     = c.V0 ^ 1u;
            c.A2     = c.V0 << 15;
            goto L_8004F340;
        // Reached when the first values differ but the second ones match: A2 is -0x4000 when the
        // value at +20 is less than the one at +4, otherwise 0x4000.
        L_8004F0E8:
            c.V0     = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if(c.V0 == 0u) { 
                c.A2     = 0x4000u;
            } else {
                c.A2     = 0x4000u;
                c.A2     = 0xFFFFC000u;
            }
        L_8004F340:
            c.A0     = c.S0 + 4u;
            c.A1     = c.SP + 16u;
            // Only the low 16 bits of A2 are passed, sign-extended, together with A2+4 and the
            // record array.
            c.A2     = c.A2 << 16;
            c.A2     = (uint)((int)c.A2 >> 16);
        #pragma warning disable CS0219
            c.RA     = 0x8004F0B0;
        #pragma warning restore CS0219
            func_80050C4C(c, m);
            // The second argument to func_8004EF6C is the signed halfword at +22 of the entry
            // addressed by A1+456, minus the halfword at A2+10, plus 50, cut to signed 16 bits;
            // 120 - 30 + 50 gives 140.
            c.V0     = a.ReadU32(c.S6 + 456u);
            c.A1     = (uint)(short)a.ReadU16(c.V0 + 22u);
            c.V0     = (uint)a.ReadU16(c.S0 + 10u);
            c.A0     = c.SP + 16u;
            c.S3     = c.SP + 16u;
            c.S5     = 0u;
            c.A1     = c.A1 - c.V0;
            c.A1     = c.A1 + 50u;
            c.A1     = c.A1 << 16;
            c.A1     = (uint)((int)c.A1 >> 16);
        #pragma warning disable CS0219
            c.RA     = 0x8004F0E0;
        #pragma warning restore CS0219
            func_8004EF6C(c, m);
            // Marks the word right after the sixth record with zero.
            a.WriteU32(c.SP + 472u, 0u);
        // Outer loop: S3 walks the six stack records while S5 counts 0 to 456 in steps of 76; each
        // pass first calls func_80051688 with the A1 base and the current record.
        L_8004F184:
            Interrupts.Poll(c, m);
            c.A0     = c.S6;
            c.A1     = c.S3;
        #pragma warning disable CS0219
            c.RA     = 0x8004F0F0;
        #pragma warning restore CS0219
            func_80051688(c, m);
            // Inner loop pairs the current record with each of the six entries at A1, so up to 36
            // pairings are made in total.
            c.S1     = 0u;
            c.S2     = c.S3;
            c.S0     = c.S6;
        L_8004F1A4:
            Interrupts.Poll(c, m);
            c.A1     = a.ReadU32(c.S0);
            c.A0     = c.S2;
            c.A2     = c.S0 + 4u;
        #pragma warning disable CS0219
            c.RA     = 0x8004F10C;
        #pragma warning restore CS0219
            // func_800515A8 gets the record, the first word of the entry and the entry address
            // plus 4, before func_80051B38 judges the pair with the A0 block.
            func_800515A8(c, m);
            c.A0     = c.S4;
            c.A1     = c.S2;
            c.A2     = c.S0;
        #pragma warning disable CS0219
            c.RA     = 0x8004F11C;
        #pragma warning restore CS0219
            func_80051B38(c, m);
            // Dispatch on the pair result: 11 sets S7 and continues, values below 11 or above 13
            // just continue, and 12 or 13 end the method at once with that value, skipping the
            // remaining pairs and all later writes.
            c.V1     = c.V0;
            c.V0     = 0xBu;
            if(c.V1 == c.V0) { 
                c.V0     = (uint)((int)c.V1 < 12 ? 1 : 0);
                goto L_8004F240;
            }
            c.V0     = (uint)((int)c.V1 < 12 ? 1 : 0);
            if(c.V0 != 0u) { 
                c.V0     = 0xCu;
                goto L_8004F244;
            }
            c.V0     = 0xCu;
            if(c.V1 == c.V0) { 
                c.V0     = 0xDu;
                goto L_8004F234;
            }
            c.V0     = 0xDu;
            if(c.V1 == c.V0) { 
                c.S1     = c.S1 + 1u;
                goto L_8004F464;
            }
            c.S1     = c.S1 + 1u;
            goto L_8004F25C;
        L_8004F234:
            c.V0     = 0xCu;
            goto L_8004F464;
        L_8004F240:
            c.S7     = 1u;
        L_8004F244:
            c.S1     = c.S1 + 1u;
        L_8004F25C:
            c.V0     = (uint)(c.S1 < 6u ? 1 : 0);
            if(c.V0 != 0u) { 
                c.S0     = c.S0 + 76u;
                goto L_8004F1A4;
            }
            c.S0     = c.S0 + 76u;
            c.S5     = c.S5 + 76u;
            c.V0     = (uint)(c.S5 < 456u ? 1 : 0);
            if(c.V0 != 0u) { 
                c.S3     = c.S3 + 76u;
                goto L_8004F184;
            }
            c.S3     = c.S3 + 76u;
            // If no pair returned 11, the method returns 10 without touching the A0 block.
            if(c.S7 == 0u) { 
                c.V0     = 0xAu;
                goto L_8004F464;
            }
            c.V0     = 0xAu;
            // Sets bit 0x200 in the word at +8 of the entry addressed by A1+456.
            c.V1     = a.ReadU32(c.S6 + 456u);
            c.V0     = a.ReadU32(c.V1 + 8u);
            c.V0     = c.V0 | 512u;
            a.WriteU32(c.V1 + 8u, c.V0);
            // Only when the word at A0+52 equals 2 does func_800507FC run on A0+56, A0+72 and
            // A0+16 before the midpoint step.
            c.V1     = a.ReadU32(c.S4 + 52u);
            c.V0     = 2u;
            if(c.V1 != c.V0) { 
                c.A0     = c.S4 + 56u;
            } else {
                c.A0     = c.S4 + 56u;
                c.A1     = c.S4 + 72u;
                c.A2     = c.S4 + 16u;
            #pragma warning disable CS0219
                c.RA     = 0x8004F1B8;
            #pragma warning restore CS0219
                func_800507FC(c, m);
            }
            // Three signed midpoints are formed: offsets 0 and 24 of the entry addressed by the
            // word at A1, offset 2 of the entries addressed by A1 and A1+76, and offsets 4 and 28
            // of the first entry. The arithmetic shift rounds down, so (-3 + 0) >> 1 is -2.
            c.V0     = a.ReadU32(c.S6);
            c.A1     = (uint)(short)a.ReadU16(c.V0);
            c.V0     = (uint)(short)a.ReadU16(c.V0 + 24u);
            c.A1     = c.A1 + c.V0;
            c.A1     = (uint)((int)c.A1 >> 1);
            a.WriteU16(c.SP + 784u, (ushort)c.A1);
            c.V0     = a.ReadU32(c.S6);
            c.V1     = a.ReadU32(c.S6 + 76u);
            c.A0     = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.V0     = (uint)(short)a.ReadU16(c.V1 + 2u);
            c.A0     = c.A0 + c.V0;
            c.A0     = (uint)((int)c.A0 >> 1);
            a.WriteU16(c.SP + 786u, (ushort)c.A0);
            c.V0     = a.ReadU32(c.S6);
            c.V1     = (uint)(short)a.ReadU16(c.V0 + 4u);
            c.V0     = (uint)(short)a.ReadU16(c.V0 + 28u);
            c.V1     = c.V1 + c.V0;
            c.V1     = (uint)((int)c.V1 >> 1);
            a.WriteU16(c.SP + 788u, (ushort)c.V1);
            // The halfwords at A0+88, +90 and +92 are subtracted from the midpoints, and each
            // result is stored back as 16 bits at SP+784..788.
            c.V0     = a.ReadU16(c.S4 + 88u);
            c.A1     = c.A1 - c.V0;
            a.WriteU16(c.SP + 784u, (ushort)c.A1);
            c.V0     = a.ReadU16(c.S4 + 90u);
            c.A0     = c.A0 - c.V0;
            a.WriteU16(c.SP + 786u, (ushort)c.A0);
            c.V0     = a.ReadU16(c.S4 + 92u);
            c.V1     = c.V1 - c.V0;
            a.WriteU16(c.SP + 788u, (ushort)c.V1);
            // Each 16-bit component, sign-extended, is multiplied by the word at A0+16, +20 or
            // +24; only the low 32 bits of each product are kept, and each is shifted right 16
            // arithmetically before summing. A component of 100 times 0x10000 contributes 100.
            c.A2     = a.ReadU32(c.S4 + 16u);
            c.A1     = c.A1 << 16;
            c.A1     = (uint)((int)c.A1 >> 16);
            long hi, lo;
            hi     = ((long)(int)c.A1 * (long)(int)c.A2);
            c.LO = (uint)(lo = (uint)hi);
            c.HI = (uint)(hi >> 32);
            c.V0     = a.ReadU32(c.S4 + 20u);
            c.A1     = c.LO;
            c.A0     = c.A0 << 16;
            c.A0     = (uint)((int)c.A0 >> 16);
            long hi1, lo1;
            hi1     = ((long)(int)c.A0 * (long)(int)c.V0);
            c.LO = (uint)(lo1 = (uint)hi1);
            c.HI = (uint)(hi1 >> 32);
            c.V0     = a.ReadU32(c.S4 + 24u);
            c.A0     = c.LO;
            c.V1     = c.V1 << 16;
            c.V1     = (uint)((int)c.V1 >> 16);
            long hi2, lo2;
            hi2     = ((long)(int)c.V1 * (long)(int)c.V0);
            c.LO = (uint)(lo2 = (uint)hi2);
            c.HI = (uint)(hi2 >> 32);
            c.V0     = (uint)((int)c.A1 >> 16);
            c.V1     = (uint)((int)c.A0 >> 16);
            c.V0     = c.V0 + c.V1;
            c.T0     = c.LO;
            c.V1     = (uint)((int)c.T0 >> 16);
            c.V0     = c.V0 + c.V1;
            // A negative sum negates the words at A0+16, +20, +24 and +96; zero or positive leaves
            // them alone, and both ways return 11.
            if((int)c.V0 >= 0) { 
                c.V0     = 0u - c.A2;
            } else {
                c.V0     = 0u - c.A2;
                c.V1     = a.ReadU32(c.S4 + 20u);
                c.A0     = a.ReadU32(c.S4 + 24u);
                c.A1     = a.ReadU32(c.S4 + 96u);
                a.WriteU32(c.S4 + 16u, c.V0);
                c.V1     = 0u - c.V1;
                c.A0     = 0u - c.A0;
                c.A1     = 0u - c.A1;
                a.WriteU32(c.S4 + 20u, c.V1);
                a.WriteU32(c.S4 + 24u, c.A0);
                a.WriteU32(c.S4 + 96u, c.A1);
            }
            c.V0     = 0xBu;
        L_8004F464:
            c.RA     = a.ReadU32(c.SP + 824u);
            c.S7     = a.ReadU32(c.SP + 820u);
            c.S6     = a.ReadU32(c.SP + 816u);
            c.S5     = a.ReadU32(c.SP + 812u);
            c.S4     = a.ReadU32(c.SP + 808u);
            c.S3     = a.ReadU32(c.SP + 804u);
            c.S2     = a.ReadU32(c.SP + 800u);
            c.S1     = a.ReadU32(c.SP + 796u);
            c.S0     = a.ReadU32(c.SP + 792u);
            c.SP     = c.SP + 832u;
        }
        /// <summary>
        /// A0 (kept in S2) is an output block, A2 (S3) a base holding a pointer word at +456, and
        /// A3 (S0) an input record. It returns 10 unless both gates pass; after that it returns
        /// whatever func_8004FFF8 returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F2FC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP     = c.SP - 40u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2     = c.A0;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3     = c.A2;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0     = c.A3;
            c.A0     = c.S3;
            c.A1     = c.S0 + 4u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
        #pragma warning disable CS0219
            c.RA     = 0x8004F32C;
        #pragma warning restore CS0219
            // First gate: func_8004EA44 on A2 and A3+4, where a zero result returns 10.
            func_8004EA44(c, m);
            if(c.V0 == 0u) { 
                c.V0     = 0xAu;
                goto L_8004F430;
            }
            c.V0     = 0xAu;
            // Second gate: the threshold is the signed halfword at +14 of the entry found through
            // A2+456 and then +352, minus twice the word at GP+1228. The call goes ahead only when
            // this is less than the signed halfword at A3+10; with 200 - 2*40 = 120, a value of
            // 130 passes and 120 returns 10.
            c.V0     = a.ReadU32(c.S3 + 456u);
            c.V0     = a.ReadU32(c.V0 + 352u);
            c.V1     = a.ReadU32(c.GP + 1228u);
            c.V0     = (uint)(short)a.ReadU16(c.V0 + 14u);
            c.A0     = (uint)(short)a.ReadU16(c.S0 + 10u);
            c.V1     = c.V1 << 1;
            c.V0     = c.V0 - c.V1;
            c.V0     = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if(c.V0 == 0u) { 
                c.A0     = c.S2;
            } else {
                c.A0     = c.S2;
                c.A1     = c.S3;
                c.A2     = c.S0;
                c.A3     = 0u;
            #pragma warning disable CS0219
                c.RA     = 0x8004F370;
            #pragma warning restore CS0219
                // The fourth argument is zero; S1 keeps the result for the tests below and for the
                // return.
                func_8004FFF8(c, m);
                c.S1     = c.V0;
                c.V0     = 0xBu;
                if(c.S1 != c.V0) { 
                    c.V0     = 0xCu;
                    goto L_8004F3F0;
                }
                c.V0     = 0xCu;
                // For result 11, the top four bits of the halfword at A3+2 must equal 3, that is
                // 0x3000 to 0x3FFF, before the table lookup runs.
                c.V0     = a.ReadU16(c.S0 + 2u);
                c.V1     = 3u;
                c.V0     = c.V0 >> 12;
                if(c.V0 != c.V1) { 
                    c.V0     = 0xCu;
                    goto L_8004F3F0;
                }
                c.V0     = 0xCu;
                c.A0     = c.S0;
            #pragma warning disable CS0219
                c.RA     = 0x8004F39C;
            #pragma warning restore CS0219
                // The entry found for A3 supplies its words at +8 and +12 to A0+32 and A0+40,
                // while A0+36 is zeroed.
                func_8004F3F8(c, m);
                c.V1     = a.ReadU32(c.V0 + 8u);
                a.WriteU32(c.S2 + 36u, 0u);
                a.WriteU32(c.S2 + 32u, c.V1);
                c.V0     = a.ReadU32(c.V0 + 12u);
                a.WriteU32(c.S2 + 40u, c.V0);
                c.V0     = 0xCu;
            // A result of 12 stores 0x7FFFFFFF at +544 of the entry addressed by A2+456; then S1
            // becomes the return value.
            L_8004F3F0:
                if(c.S1 != c.V0) { 
                    c.V0     = 0x7FFF0000u;
                } else {
                    c.V0     = 0x7FFF0000u;
                    c.V1     = a.ReadU32(c.S3 + 456u);
                    c.V0     = c.V0 | 0xFFFFu;
                    a.WriteU32(c.V1 + 544u, c.V0);
                }
                c.V0     = c.S1;
                goto L_8004F430;
            }
            c.V0     = 0xAu;
        L_8004F430:
            c.RA     = a.ReadU32(c.SP + 32u);
            c.S3     = a.ReadU32(c.SP + 28u);
            c.S2     = a.ReadU32(c.SP + 24u);
            c.S1     = a.ReadU32(c.SP + 20u);
            c.S0     = a.ReadU32(c.SP + 16u);
            c.SP     = c.SP + 40u;
        }
        /// <summary>
        /// Linear search over 64 table entries of 176 bytes each for one whose word at offset 116
        /// equals A0. The first match wins and its start address is returned; after 64 misses V0 is
        /// 0. The method is a leaf and uses no stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F3F8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1     = 0u;
            c.A2     = 0x800C0000u;
            c.A2     = c.A2 - 15988u;
            c.V1     = 0u;
        L_8004F408:
            Interrupts.Poll(c, m);
            // At + V1 - 15872 is offset 116 of entry i, since entries start at 0x800C0000 - 15988
            // and 15988 - 15872 = 116; A2 tracks the entry start in step with V1.
            c.At     = 0x800C0000u;
            c.At     = c.At + c.V1;
            c.V0     = a.ReadU32(c.At - 15872u);
            if(c.V0 == c.A0) { 
                c.V0     = c.A2;
                return;
            }
            c.V0     = c.A2;
            c.A2     = c.A2 + 176u;
            c.A1     = c.A1 + 1u;
            c.V0     = (uint)((int)c.A1 < 64 ? 1 : 0);
            if(c.V0 != 0u) { 
                c.V1     = c.V1 + 176u;
                goto L_8004F408;
            }
            c.V1     = c.V1 + 176u;
            c.V0     = 0u;
        }
        /// <summary>
        /// Signed 2D cross product from halfwords at offsets 0 and 4 of points a (A0), b (A1) and c
        /// (A2): V0 = (b4-a4)*(c0-a0) - (b0-a0)*(c4-a4), low 32 bits. For a=(0,0) and b=(10,0),
        /// c=(0,5) gives -50 and c=(0,-5) gives 50, so the sign tells which side of a→b the point c
        /// lies on. The differences are written to 32 bytes below the caller's SP, which are
        /// released before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F440(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A3     = (uint)(short)a.ReadU16(c.A1);
            c.V0     = (uint)(short)a.ReadU16(c.A0);
            c.SP     = c.SP - 32u;
            c.A3     = c.A3 - c.V0;
            a.WriteU32(c.SP, c.A3);
            c.A1     = (uint)(short)a.ReadU16(c.A1 + 4u);
            c.V0     = (uint)(short)a.ReadU16(c.A0 + 4u);
            c.A1     = c.A1 - c.V0;
            a.WriteU32(c.SP + 8u, c.A1);
            c.V0     = (uint)(short)a.ReadU16(c.A2);
            c.V1     = (uint)(short)a.ReadU16(c.A0);
            c.V0     = c.V0 - c.V1;
            long hi, lo;
            hi     = ((long)(int)c.A1 * (long)(int)c.V0);
            c.LO = (uint)(lo = (uint)hi);
            c.HI = (uint)(hi >> 32);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0     = (uint)(short)a.ReadU16(c.A2 + 4u);
            c.V1     = (uint)(short)a.ReadU16(c.A0 + 4u);
            c.A1     = c.LO;
            c.V0     = c.V0 - c.V1;
            long hi1, lo1;
            hi1     = ((long)(int)c.A3 * (long)(int)c.V0);
            c.LO = (uint)(lo1 = (uint)hi1);
            c.HI = (uint)(hi1 >> 32);
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1     = c.LO;
            c.V0     = c.A1 - c.V1;
            c.SP     = c.SP + 32u;
        }
        /// <summary>
        /// A0 and A1 each hold four points as halfword pairs at offsets 0/4, 8/12, 16/20 and 24/28,
        /// taken in the cyclic order 0, 8, 24, 16. It returns 0 as soon as func_8004F690 finds an
        /// edge with every point of the other shape strictly on its negative side, and 1 when no
        /// tested edge does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F4B0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP     = c.SP - 72u;
            a.WriteU32(c.SP + 48u, c.S0);
            c.S0     = c.A0;
            a.WriteU32(c.SP + 56u, c.S2);
            c.S2     = c.A1;
            a.WriteU32(c.SP + 68u, c.RA);
            a.WriteU32(c.SP + 64u, c.S4);
            a.WriteU32(c.SP + 60u, c.S3);
            a.WriteU32(c.SP + 52u, c.S1);
            // The winding of the A0 shape comes from its first three points with func_8004F440's
            // formula: (P8z-P0z)*(P16x-P0x) - (P8x-P0x)*(P16z-P0z).
            c.A1     = (uint)(short)a.ReadU16(c.S0 + 8u);
            c.V0     = (uint)(short)a.ReadU16(c.S0);
            c.A1     = c.A1 - c.V0;
            a.WriteU32(c.SP + 16u, c.A1);
            c.A0     = (uint)(short)a.ReadU16(c.S0 + 12u);
            c.V0     = (uint)(short)a.ReadU16(c.S0 + 4u);
            c.A0     = c.A0 - c.V0;
            a.WriteU32(c.SP + 24u, c.A0);
            c.V0     = (uint)(short)a.ReadU16(c.S0 + 16u);
            c.V1     = (uint)(short)a.ReadU16(c.S0);
            c.V0     = c.V0 - c.V1;
            long hi, lo;
            hi     = ((long)(int)c.A0 * (long)(int)c.V0);
            c.LO = (uint)(lo = (uint)hi);
            c.HI = (uint)(hi >> 32);
            a.WriteU32(c.SP + 32u, c.V0);
            c.V0     = (uint)(short)a.ReadU16(c.S0 + 20u);
            c.V1     = (uint)(short)a.ReadU16(c.S0 + 4u);
            c.A0     = c.LO;
            c.V0     = c.V0 - c.V1;
            long hi1, lo1;
            hi1     = ((long)(int)c.A1 * (long)(int)c.V0);
            c.LO = (uint)(lo1 = (uint)hi1);
            c.HI = (uint)(hi1 >> 32);
            c.S1     = c.S0 + 8u;
            c.S4     = c.S0 + 16u;
            c.V1     = c.LO;
            c.A0     = c.A0 - c.V1;
            // A zero result skips all edges of the A0 shape and goes straight to the A1 edges.
            if(c.A0 == 0u) { 
                a.WriteU32(c.SP + 40u, c.V0);
            } else {
                a.WriteU32(c.SP + 40u, c.V0);
                if((int)c.A0 <= 0) { 
                    c.A0     = c.S0;
                } else {
                    // Positive winding: edges 0→8, 8→24, 24→16 and 16→0 of the A0 shape are tested
                    // against the A1 shape.
                    c.A0     = c.S0;
                    c.A1     = c.S1;
                    c.A2     = c.S2;
                #pragma warning disable CS0219
                    c.RA     = 0x8004F558;
                #pragma warning restore CS0219
                    func_8004F690(c, m);
                    if(c.V0 != 0u) { 
                        c.V0     = 0u;
                        goto L_8004F688;
                    }
                    c.V0     = 0u;
                    c.A0     = c.S1;
                    c.S1     = c.S0 + 24u;
                    c.A1     = c.S1;
                    c.A2     = c.S2;
                #pragma warning disable CS0219
                    c.RA     = 0x8004F574;
                #pragma warning restore CS0219
                    func_8004F690(c, m);
                    if(c.V0 != 0u) { 
                        c.V0     = 0u;
                        goto L_8004F688;
                    }
                    c.V0     = 0u;
                    c.A0     = c.S1;
                    c.A1     = c.S4;
                    c.A2     = c.S2;
                #pragma warning disable CS0219
                    c.RA     = 0x8004F58C;
                #pragma warning restore CS0219
                    func_8004F690(c, m);
                    if(c.V0 != 0u) { 
                        c.V0     = 0u;
                        goto L_8004F688;
                    }
                    c.V0     = 0u;
                    c.A0     = c.S4;
                    c.A1     = c.S0;
                    goto L_8004F680;
                }
                // Negative winding: the same edges reversed (8→0, 24→8, 16→24, 0→16), so the A1
                // points are judged against the same side as in the positive case.
                c.A0     = c.S1;
                c.A1     = c.S0;
                c.A2     = c.S2;
            #pragma warning disable CS0219
                c.RA     = 0x8004F5B0;
            #pragma warning restore CS0219
                func_8004F690(c, m);
                if(c.V0 != 0u) { 
                    c.V0     = 0u;
                    goto L_8004F688;
                }
                c.V0     = 0u;
                c.S3     = c.S0 + 24u;
                c.A0     = c.S3;
                c.A1     = c.S1;
                c.A2     = c.S2;
            #pragma warning disable CS0219
                c.RA     = 0x8004F5CC;
            #pragma warning restore CS0219
                func_8004F690(c, m);
                if(c.V0 != 0u) { 
                    c.V0     = 0u;
                    goto L_8004F688;
                }
                c.V0     = 0u;
                c.A0     = c.S4;
                c.A1     = c.S3;
                c.A2     = c.S2;
            #pragma warning disable CS0219
                c.RA     = 0x8004F5E4;
            #pragma warning restore CS0219
                func_8004F690(c, m);
                if(c.V0 != 0u) { 
                    c.V0     = 0u;
                    goto L_8004F688;
                }
                c.V0     = 0u;
                c.A0     = c.S0;
                c.A1     = c.S4;
            L_8004F680:
                c.A2     = c.S2;
            #pragma warning disable CS0219
                c.RA     = 0x8004F5FC;
            #pragma warning restore CS0219
                func_8004F690(c, m);
                if(c.V0 != 0u) { 
                    c.V0     = 0u;
                    goto L_8004F688;
                }
                c.V0     = 0u;
            }
            // The A1 shape's edges 0→8, 8→24, 24→16 and 16→0 are tested against the A0 shape,
            // always in this direction with no winding check.
            c.A0     = c.S2;
            c.S1     = c.S2 + 8u;
            c.A1     = c.S1;
            c.A2     = c.S0;
        #pragma warning disable CS0219
            c.RA     = 0x8004F618;
        #pragma warning restore CS0219
            func_8004F690(c, m);
            if(c.V0 != 0u) { 
                c.V0     = 0u;
                goto L_8004F688;
            }
            c.V0     = 0u;
            c.A0     = c.S1;
            c.S1     = c.S2 + 24u;
            c.A1     = c.S1;
            c.A2     = c.S0;
        #pragma warning disable CS0219
            c.RA     = 0x8004F634;
        #pragma warning restore CS0219
            func_8004F690(c, m);
            if(c.V0 != 0u) { 
                c.V0     = 0u;
                goto L_8004F688;
            }
            c.V0     = 0u;
            c.A0     = c.S1;
            c.S1     = c.S2 + 16u;
            c.A1     = c.S1;
            c.A2     = c.S0;
        #pragma warning disable CS0219
            c.RA     = 0x8004F650;
        #pragma warning restore CS0219
            func_8004F690(c, m);
            if(c.V0 != 0u) { 
                c.V0     = 0u;
                goto L_8004F688;
            }
            c.V0     = 0u;
            c.A0     = c.S1;
            c.A1     = c.S2;
            c.A2     = c.S0;
        #pragma warning disable CS0219
            c.RA     = 0x8004F668;
        #pragma warning restore CS0219
            func_8004F690(c, m);
            // After the last edge, a zero result becomes 1 and a nonzero one becomes 0.
            c.V0     = (uint)(c.V0 < 1u ? 1 : 0);
        L_8004F688:
            c.RA     = a.ReadU32(c.SP + 68u);
            c.S4     = a.ReadU32(c.SP + 64u);
            c.S3     = a.ReadU32(c.SP + 60u);
            c.S2     = a.ReadU32(c.SP + 56u);
            c.S1     = a.ReadU32(c.SP + 52u);
            c.S0     = a.ReadU32(c.SP + 48u);
            c.SP     = c.SP + 72u;
        }
        /// <summary>
        /// Edge a→b comes from A0 and A1, and A2 holds a four-point shape. The point at A2+0, then
        /// +8, +24 and +16, goes through func_8004F440's formula in turn, and the first result of
        /// zero or more returns 0, so a point on the line does not count. It returns 1 only when
        /// all four results are negative; for a=(0,0), b=(10,0) and four points with z=5, each
        /// gives 0 - 10*5 = -50, so it returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F690(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A3     = c.A0;
            c.T0     = c.A1;
            c.A1     = (uint)(short)a.ReadU16(c.T0);
            c.V0     = (uint)(short)a.ReadU16(c.A3);
            c.SP     = c.SP - 32u;
            c.A1     = c.A1 - c.V0;
            a.WriteU32(c.SP, c.A1);
            c.A0     = (uint)(short)a.ReadU16(c.T0 + 4u);
            c.V0     = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A0     = c.A0 - c.V0;
            a.WriteU32(c.SP + 8u, c.A0);
            c.V0     = (uint)(short)a.ReadU16(c.A2);
            c.V1     = (uint)(short)a.ReadU16(c.A3);
            c.V0     = c.V0 - c.V1;
            long hi, lo;
            hi     = ((long)(int)c.A0 * (long)(int)c.V0);
            c.LO = (uint)(lo = (uint)hi);
            c.HI = (uint)(hi >> 32);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0     = (uint)(short)a.ReadU16(c.A2 + 4u);
            c.V1     = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A0     = c.LO;
            c.V0     = c.V0 - c.V1;
            long hi1, lo1;
            hi1     = ((long)(int)c.A1 * (long)(int)c.V0);
            c.LO = (uint)(lo1 = (uint)hi1);
            c.HI = (uint)(hi1 >> 32);
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1     = c.LO;
            c.V0     = c.A0 - c.V1;
            if((int)c.V0 >= 0) { 
                c.V0     = 0u;
                goto L_8004F654;
            }
            c.V0     = 0u;
            // The edge endpoints are read again and their differences recomputed for each new
            // point.
            c.A1     = (uint)(short)a.ReadU16(c.T0);
            c.V0     = (uint)(short)a.ReadU16(c.A3);
            c.A1     = c.A1 - c.V0;
            a.WriteU32(c.SP, c.A1);
            c.A0     = (uint)(short)a.ReadU16(c.T0 + 4u);
            c.V0     = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A0     = c.A0 - c.V0;
            a.WriteU32(c.SP + 8u, c.A0);
            c.V0     = (uint)(short)a.ReadU16(c.A2 + 8u);
            c.V1     = (uint)(short)a.ReadU16(c.A3);
            c.V0     = c.V0 - c.V1;
            long hi2, lo2;
            hi2     = ((long)(int)c.A0 * (long)(int)c.V0);
            c.LO = (uint)(lo2 = (uint)hi2);
            c.HI = (uint)(hi2 >> 32);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0     = (uint)(short)a.ReadU16(c.A2 + 12u);
            c.V1     = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A0     = c.LO;
            c.V0     = c.V0 - c.V1;
            long hi3, lo3;
            hi3     = ((long)(int)c.A1 * (long)(int)c.V0);
            c.LO = (uint)(lo3 = (uint)hi3);
            c.HI = (uint)(hi3 >> 32);
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1     = c.LO;
            c.V0     = c.A0 - c.V1;
            if((int)c.V0 >= 0) { 
                c.V0     = 0u;
                goto L_8004F654;
            }
            c.V0     = 0u;
            c.A1     = (uint)(short)a.ReadU16(c.T0);
            c.V0     = (uint)(short)a.ReadU16(c.A3);
            c.A1     = c.A1 - c.V0;
            a.WriteU32(c.SP, c.A1);
            c.A0     = (uint)(short)a.ReadU16(c.T0 + 4u);
            c.V0     = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A0     = c.A0 - c.V0;
            a.WriteU32(c.SP + 8u, c.A0);
            c.V0     = (uint)(short)a.ReadU16(c.A2 + 24u);
            c.V1     = (uint)(short)a.ReadU16(c.A3);
            c.V0     = c.V0 - c.V1;
            long hi4, lo4;
            hi4     = ((long)(int)c.A0 * (long)(int)c.V0);
            c.LO = (uint)(lo4 = (uint)hi4);
            c.HI = (uint)(hi4 >> 32);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0     = (uint)(short)a.ReadU16(c.A2 + 28u);
            c.V1     = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A0     = c.LO;
            c.V0     = c.V0 - c.V1;
            long hi5, lo5;
            hi5     = ((long)(int)c.A1 * (long)(int)c.V0);
            c.LO = (uint)(lo5 = (uint)hi5);
            c.HI = (uint)(hi5 >> 32);
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1     = c.LO;
            c.V0     = c.A0 - c.V1;
            if((int)c.V0 >= 0) { 
                c.V0     = 0u;
                goto L_8004F654;
            }
            c.V0     = 0u;
            c.A1     = (uint)(short)a.ReadU16(c.T0);
            c.V0     = (uint)(short)a.ReadU16(c.A3);
            c.A1     = c.A1 - c.V0;
            a.WriteU32(c.SP, c.A1);
            c.A0     = (uint)(short)a.ReadU16(c.T0 + 4u);
            c.V0     = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A0     = c.A0 - c.V0;
            a.WriteU32(c.SP + 8u, c.A0);
            c.V0     = (uint)(short)a.ReadU16(c.A2 + 16u);
            c.V1     = (uint)(short)a.ReadU16(c.A3);
            c.V0     = c.V0 - c.V1;
            long hi6, lo6;
            hi6     = ((long)(int)c.A0 * (long)(int)c.V0);
            c.LO = (uint)(lo6 = (uint)hi6);
            c.HI = (uint)(hi6 >> 32);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0     = (uint)(short)a.ReadU16(c.A2 + 20u);
            c.V1     = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A0     = c.LO;
            c.V0     = c.V0 - c.V1;
            long hi7, lo7;
            hi7     = ((long)(int)c.A1 * (long)(int)c.V0);
            c.LO = (uint)(lo7 = (uint)hi7);
            c.HI = (uint)(hi7 >> 32);
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1     = c.LO;
            c.V0     = c.A0 - c.V1;
            // Sign bit of the fourth result: 1 when it is negative, 0 otherwise.
            c.V0     = c.V0 >> 31;
        L_8004F654:
            c.SP     = c.SP + 32u;
        }
    }
}
