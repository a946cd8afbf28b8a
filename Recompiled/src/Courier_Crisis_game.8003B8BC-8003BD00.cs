/*
 * Three routines that update one object record held in the IMemory space, taking arguments and
 * returning results through CpuContext registers and the stack frame. func_8003B8BC does anything
 * only while bit 0x8000 of the flags word at offset 88 is set. It adds scaled velocity terms to
 * the accumulators at offsets 8 and 12, snaps them to table values when a bound is crossed, moves
 * the position halfwords at 52/54 and hands a record built on the stack to func_8003C5D4.
 * func_8003BD00 picks a target, calls func_8003CEE8 and sets bit 0x10000, which func_8003BC28 then
 * uses up as a counted step on each call. The byte at offset 36 selects the axis in all three.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes the object pointer in A0, values in A1, A2 and A3, and four more words from the
        /// caller's stack at SP+16..+28, which are SP+96..+108 once the 80-byte frame exists; the
        /// last of these is a pointer. V0 returns 0 when bit 0x8000 is clear or when the object is
        /// stopped, and 1 after a movement step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003B8BC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // addiu $sp,$sp,-0x50: stackSize = 80
            c.SP = c.SP - 80u;
            // sw $s0, 0x0030($sp)
            a.WriteU32(c.SP + 48u, c.S0);
            // or $s0,$a2,$zero
            c.S0 = c.A2;
            // sw $s6, 0x0048($sp)
            a.WriteU32(c.SP + 72u, c.S6);
            // lw $s6, 0x0060($sp)
            c.S6 = a.ReadU32(c.SP + 96u);
            // lw $a2, 0x0064($sp)
            c.A2 = a.ReadU32(c.SP + 100u);
            // sw $s2, 0x0038($sp)
            a.WriteU32(c.SP + 56u, c.S2);
            // or $s2,$a0,$zero
            c.S2 = c.A0;
            // sw $s4, 0x0040($sp)
            a.WriteU32(c.SP + 64u, c.S4);
            // or $s4,$a1,$zero
            c.S4 = c.A1;
            // sw $s5, 0x0044($sp)
            a.WriteU32(c.SP + 68u, c.S5);
            // or $s5,$a3,$zero
            c.S5 = c.A3;
            // sw $ra, 0x004c($sp)
            a.WriteU32(c.SP + 76u, c.RA);
            // sw $s3, 0x003C($sp)
            a.WriteU32(c.SP + 60u, c.S3);
            // sw $s1, 0x0034($sp)
            a.WriteU32(c.SP + 52u, c.S1);
            // lw $a1, 0x58($s2)
            c.A1 = a.ReadU32(c.S2 + 88u);
            // lw $s3, 0x0068($sp)
            c.S3 = a.ReadU32(c.SP + 104u);
            // lw $s1, 0x006C($sp)
            c.S1 = a.ReadU32(c.SP + 108u);
            // Bit 0x8000 of the flags word at offset 88 gates everything; with it clear the method
            // only restores registers and returns 0.
            c.V0 = c.A1 & 32768u;
            // V1 holds a negative signed threshold. A nonzero halfword at offset 106 keeps the
            // object moving only while it is greater than this value; otherwise the stop branch
            // runs.
            c.V1 = 4294935621u;
            if (c.V0 == 0u) {
                c.V0 = 0u;
            } else {
                // The halfword at offset 106 is sign-extended. Zero selects the one-time setup
                // below, and a nonzero value skips the setup.
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 106u);
                bool moving = true;
                if (c.V0 != 0u) {
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    moving = c.V0 != 0u;
                    // This is the upper-half mask. The stop branch ORs in 0x7FFF to get a mask
                    // that clears only bit 0x8000 of the flags.
                    c.V0 = 4294901760u;
                } else {
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    // Setup rounds the words at 64 and 72 to whole units by adding 0x8000 and
                    // shifting off 16 bits. It subtracts A3 and the first stack argument and keeps
                    // the results as the halfwords at 52 and 54. Example: 0x00038000 becomes 4,
                    // and 0x00037FFF becomes 3.
                    c.V0 = a.ReadU32(c.S2 + 64u);
                    c.A0 = 32768u;
                    c.V1 = a.ReadU32(c.S2 + 72u);
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 >> 16;
                    c.V0 = c.V0 - c.S5;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 >> 16;
                    c.V1 = c.V1 - c.S6;
                    a.WriteU16(c.S2 + 52u, (ushort)c.V0);
                    // The second stack argument chooses the third argument to func_8003E7A4: 32768
                    // when it is below 600 in a signed compare, and 6553 otherwise. A1 is passed
                    // as 0.
                    c.V0 = (uint)((int)c.A2 < 600 ? 1 : 0);
                    a.WriteU16(c.S2 + 54u, (ushort)c.V1);
                    c.A0 = c.S2;
                    c.A1 = 0u;
                    if (c.V0 == 0u) {
                        c.A2 = 6553u;
                    } else {
                        c.A2 = 32768u;
                    }
                    c.RA = 2147727736u;
                    func_8003E7A4(c, m);
                    // Bit 0x10 of the word at offset 60 is set after setup; the stop branch clears
                    // it again.
                    c.V0 = a.ReadU32(c.S2 + 60u);
                    c.V0 = c.V0 | 16u;
                    a.WriteU32(c.S2 + 60u, c.V0);
                }
                // This is reached directly for a nonzero halfword above the threshold, and after
                // setup for a zero halfword.
                if (moving) {
                    // For each axis, two velocity words (24+16 and 28+20) are summed and
                    // multiplied by the third stack argument S3, keeping only the low 32 bits of
                    // the signed product. The result is added to the accumulator at 8 or 12.
                    // Example: if 24+16 sums to 3 and S3 = 2, then 6 is added to offset 8.
                    c.V0 = a.ReadU32(c.S2 + 24u);
                    c.V1 = a.ReadU32(c.S2 + 16u);
                    c.V0 = c.V0 + c.V1;
                    {
                        ulong __mul = (ulong)((long)(int)c.V0 * (long)(int)c.S3);
                        c.LO = (uint)__mul;
                        c.HI = (uint)(__mul >> 32);
                    }
                    c.V0 = a.ReadU32(c.S2 + 28u);
                    c.V1 = a.ReadU32(c.S2 + 20u);
                    c.A1 = c.LO;
                    c.V0 = c.V0 + c.V1;
                    {
                        ulong __mul = (ulong)((long)(int)c.V0 * (long)(int)c.S3);
                        c.LO = (uint)__mul;
                        c.HI = (uint)(__mul >> 32);
                    }
                    c.V0 = a.ReadU32(c.S2 + 8u);
                    c.V1 = a.ReadU32(c.S2 + 12u);
                    c.A0 = c.S2;
                    c.V0 = c.V0 + c.A1;
                    a.WriteU32(c.S2 + 8u, c.V0);
                    c.T1 = c.LO;
                    c.V1 = c.V1 + c.T1;
                    a.WriteU32(c.S2 + 12u, c.V1);
                    c.RA = 2147727844u;
                    // func_8003E218 and func_8003E2B0 both take the object. Their results are kept
                    // in S0 and A0 for the bound test against the word at offset 44.
                    func_8003E218(c, m);
                    c.A0 = c.S2;
                    c.S0 = c.V0;
                    c.RA = 2147727856u;
                    func_8003E2B0(c, m);
                    c.V1 = a.ReadU32(c.S2 + 44u);
                    c.A0 = c.V0;
                    c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
                    // reset is true when the S0 result is above the word at 44 while the A0 result
                    // is non-negative, or below it while A0 is negative; equality never resets.
                    // Example: with a bound of 10, S0 = 12 and A0 = 5 resets, but S0 = 12 and A0 =
                    // -1 does not.
                    bool reset = true;
                    if (c.V0 == 0u || (int)c.A0 < 0) {
                        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                        reset = c.V0 != 0u && (int)c.A0 < 0;
                    }
                    if (reset) {
                        // On reset, all four velocity words are cleared. Each accumulator is
                        // rebuilt as the word at 44 times one of the two signed halfwords of a
                        // 4-byte table entry indexed by the byte at offset 36; only the low 32
                        // bits of each product are kept. Example: byte 2 selects the entry 8 bytes
                        // past the table start.
                        c.V0 = a.ReadU8(c.S2 + 36u);
                        a.WriteU32(c.S2 + 20u, 0u);
                        a.WriteU32(c.S2 + 16u, 0u);
                        a.WriteU32(c.S2 + 28u, 0u);
                        a.WriteU32(c.S2 + 24u, 0u);
                        c.V0 = c.V0 << 2;
                        c.At = 2148073472u;
                        c.At = c.At + c.V0;
                        c.V1 = (uint)(short)a.ReadU16(c.At + 30068u);
                        c.V0 = a.ReadU32(c.S2 + 44u);
                        {
                            ulong __mul = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)__mul;
                            c.HI = (uint)(__mul >> 32);
                        }
                        c.V0 = a.ReadU8(c.S2 + 36u);
                        c.V0 = c.V0 << 2;
                        c.T0 = c.LO;
                        a.WriteU32(c.S2 + 8u, c.T0);
                        c.At = 2148073472u;
                        c.At = c.At + c.V0;
                        c.V1 = (uint)(short)a.ReadU16(c.At + 30070u);
                        c.V0 = a.ReadU32(c.S2 + 44u);
                        {
                            ulong __mul = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)__mul;
                            c.HI = (uint)(__mul >> 32);
                        }
                        c.T0 = c.LO;
                        a.WriteU32(c.S2 + 12u, c.T0);
                    }
                    // Both accumulators are scaled again by S3 into S0 and S1 and passed, with A1
                    // saved in S4, to func_8003CBF4. S0 and S1 are callee-saved registers, so they
                    // hold their values across the call.
                    c.S0 = a.ReadU32(c.S2 + 8u);
                    {
                        ulong __mul = (ulong)((long)(int)c.S0 * (long)(int)c.S3);
                        c.LO = (uint)__mul;
                        c.HI = (uint)(__mul >> 32);
                    }
                    c.S1 = a.ReadU32(c.S2 + 12u);
                    c.S0 = c.LO;
                    {
                        ulong __mul = (ulong)((long)(int)c.S1 * (long)(int)c.S3);
                        c.LO = (uint)__mul;
                        c.HI = (uint)(__mul >> 32);
                    }
                    c.A0 = c.S2;
                    c.A1 = c.S4;
                    c.A2 = c.S0;
                    c.S1 = c.LO;
                    c.A3 = c.S1;
                    c.RA = 2147728060u;
                    func_8003CBF4(c, m);
                    // The scaled values are rounded to whole units in the same way and added to
                    // the halfwords at 52 and 54. The shift is logical, but only the low 16 bits
                    // are stored, and those match a signed shift.
                    c.A0 = 32768u;
                    c.V0 = a.ReadU16(c.S2 + 52u);
                    c.V1 = a.ReadU16(c.S2 + 54u);
                    c.S0 = c.S0 + c.A0;
                    c.S0 = c.S0 >> 16;
                    c.S1 = c.S1 + c.A0;
                    c.S1 = c.S1 >> 16;
                    c.V0 = c.V0 + c.S0;
                    c.V1 = c.V1 + c.S1;
                    a.WriteU16(c.S2 + 52u, (ushort)c.V0);
                    c.V0 = 1u;
                    a.WriteU16(c.S2 + 54u, (ushort)c.V1);
                    // Builds a 12-byte record at SP+32..+43 for func_8003C5D4: byte 0 is 0, byte 1
                    // is 1, and the last halfword is 0.
                    a.WriteU8(c.SP + 32u, (byte)0);
                    a.WriteU8(c.SP + 33u, (byte)c.V0);
                    a.WriteU16(c.SP + 42u, (ushort)0);
                    c.V1 = a.ReadU8(c.S2 + 36u);
                    bool placed = true;
                    // The byte at 36 picks which position halfword goes into the record. For 0 or
                    // 2, SP+34 is zeroed and the halfword from offset 54 goes to SP+36; for 1 or 3
                    // it is the reverse, using offset 52. Any other value skips these writes and
                    // the copy below.
                    if (c.V1 == 0u || c.V1 == 2u) {
                        a.WriteU16(c.SP + 34u, (ushort)0);
                        c.V0 = a.ReadU16(c.S2 + 54u);
                        a.WriteU16(c.SP + 36u, (ushort)c.V0);
                    } else if (c.V1 == 1u || c.V1 == 3u) {
                        c.V0 = a.ReadU16(c.S2 + 52u);
                        a.WriteU16(c.SP + 36u, (ushort)0);
                        a.WriteU16(c.SP + 34u, (ushort)c.V0);
                    } else {
                        placed = false;
                    }
                    if (placed) {
                        // Both current position halfwords follow, at SP+38 and SP+40.
                        c.V0 = a.ReadU16(c.S2 + 52u);
                        a.WriteU16(c.SP + 38u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.S2 + 54u);
                        a.WriteU16(c.SP + 40u, (ushort)c.V0);
                    }
                    // The seventh argument is a constant assembled from two halves. Arguments five
                    // to seven go into the outgoing stack slots at SP+16, +20 and +24.
                    c.V1 = 262144u;
                    c.V1 = c.V1 | 25559u;
                    c.A0 = c.S2;
                    c.A1 = c.SP + 32u;
                    c.A2 = c.S4;
                    // A3 and the fifth argument are the low 16 bits of S5 and of the first stack
                    // argument, sign-extended by the shift pair. Example: 0x0001FFFF becomes -1.
                    c.A3 = c.S5 << 16;
                    c.A3 = (uint)((int)c.A3 >> 16);
                    c.V0 = c.S6 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    a.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = 1u;
                    a.WriteU32(c.SP + 20u, c.V0);
                    a.WriteU32(c.SP + 24u, c.V1);
                    c.RA = 2147728304u;
                    func_8003C5D4(c, m);
                    c.V0 = 1u;
                } else {
                    // The stop path clears bit 0x8000 of the flags, so later calls return at once,
                    // and clears bit 0x10 of the word at 60. It then calls func_8003C5B0 with the
                    // object, and func_8003F550 with the original A2 and the object.
                    c.V1 = a.ReadU32(c.S2 + 60u);
                    c.V0 = c.V0 | 32767u;
                    c.A0 = c.S2;
                    c.V0 = c.A1 & c.V0;
                    a.WriteU32(c.S2 + 88u, c.V0);
                    c.V0 = 4294967279u;
                    c.V1 = c.V1 & c.V0;
                    a.WriteU32(c.S2 + 60u, c.V1);
                    c.RA = 2147728348u;
                    func_8003C5B0(c, m);
                    c.A0 = c.S0;
                    c.A1 = c.S2;
                    c.RA = 2147728360u;
                    func_8003F550(c, m);
                    c.V0 = 0u;
                    c.V1 = 1u;
                    // Writes 1 through the pointer given as the fourth stack argument, while V0
                    // returns 0.
                    a.WriteU32(c.S1, c.V1);
                }
            }
            // lw $ra, 0x004C($sp)
            c.RA = a.ReadU32(c.SP + 76u);
            // lw $s6, 0x0048($sp)
            c.S6 = a.ReadU32(c.SP + 72u);
            // lw $s5, 0x0044($sp)
            c.S5 = a.ReadU32(c.SP + 68u);
            // lw $s4, 0x0040($sp)
            c.S4 = a.ReadU32(c.SP + 64u);
            // lw $s3, 0x003C($sp)
            c.S3 = a.ReadU32(c.SP + 60u);
            // lw $s2, 0x0038($sp)
            c.S2 = a.ReadU32(c.SP + 56u);
            // lw $s1, 0x0034($sp)
            c.S1 = a.ReadU32(c.SP + 52u);
            // lw $s0, 0x0030($sp)
            c.S0 = a.ReadU32(c.SP + 48u);
            // The 80-byte frame is freed only after every saved register has been reloaded, so the
            // caller gets back its own S registers and RA.
            c.SP = c.SP + 80u;
        }
        /// <summary>
        /// Applies one step of a counted move while bit 0x10000 of the flags at offset 88 is set.
        /// It passes the object and the caller's A1 unchanged to func_8003CBF4, with the step in A2
        /// or A3. Without the bit, nothing is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003BC28(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Only RA is saved, since this method changes no callee-saved register.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 32u, c.RA);
            c.V0 = a.ReadU32(c.A0 + 88u);
            c.V1 = 65536u;
            c.V0 = c.V0 & c.V1;
            c.A3 = 0u;
            if (c.V0 != 0u) {
                c.V1 = a.ReadU8(c.A0 + 36u);
                c.A2 = 0u;
                // alongX is true for byte 0 or 2 at offset 36, and those cases put the step in A2;
                // 1 or 3 put it in A3. Any other byte skips the counter and calls func_8003CBF4
                // with both offsets zero.
                bool alongX = c.V1 == 0u || c.V1 == 2u;
                if (alongX || c.V1 == 1u || c.V1 == 3u) {
                    // The signed byte at 34 counts the remaining steps. A count of zero or less
                    // clears bit 0x10000 using mask 0xFFFEFFFF, and that call still passes zero
                    // offsets. Example: a count of 3 gives three moves, and the fourth call clears
                    // the bit.
                    c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 34u);
                    c.T0 = c.V0;
                    if ((int)c.V0 <= 0) {
                        c.V0 = a.ReadU32(c.A0 + 88u);
                        c.V1 = 4294836224u;
                        c.V1 = c.V1 | 65535u;
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 88u, c.V0);
                    } else {
                        // The step is the signed halfword at 32 shifted left by 16, so a step of 2
                        // becomes 0x20000; the count is decremented before the call.
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 32u);
                        c.V0 = c.T0 - 1u;
                        a.WriteU8(c.A0 + 34u, (byte)c.V0);
                        if (alongX) {
                            c.A2 = c.V1 << 16;
                        } else {
                            c.A3 = c.V1 << 16;
                        }
                    }
                }
                c.RA = 2147728624u;
                func_8003CBF4(c, m);
            }
            // RA is reloaded because the call overwrote it.
            c.RA = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Chooses a target for the object in A0, calls func_8003CEE8, then sets bit 0x10000 of the
        /// object's flags for func_8003BC28. A1 points at a record whose first byte sizes a window
        /// and whose halfword at 20 indexes a 36-byte table; A2, kept at SP+24, points at halfwords
        /// 28 and 32. Stack arguments at SP+128..+144 give S3, S4, a limit S6, a value rounded up
        /// to pick a table index, and an enable word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003BD00(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Frame locals: SP+48 marks a valid index, SP+40 marks a func_8003E698 result below
            // S6, SP+32 holds a side test, and SP+56 and SP+64 hold later outcomes. S7 and FP
            // record which side the object is on, and S5 forces the fallback target.
            c.SP = c.SP - 112u;
            // sw s1, 0x004C(sp)
            a.WriteU32(c.SP + 76u, c.S1);
            // or s1, a0, zero
            c.S1 = c.A0;
            // sw s2, 0x0050(sp)
            a.WriteU32(c.SP + 80u, c.S2);
            // or s2, a1, zero
            c.S2 = c.A1;
            // sw s7, 0x0064(sp)
            a.WriteU32(c.SP + 100u, c.S7);
            // or s7, zero, zero
            c.S7 = 0u;
            // sw $fp, 0x0068(sp)
            a.WriteU32(c.SP + 104u, c.FP);
            // or $fp, zero, zero
            c.FP = 0u;
            // sw s5, 0x005C(sp)
            a.WriteU32(c.SP + 92u, c.S5);
            // sw ra, 0x006C(sp)
            a.WriteU32(c.SP + 108u, c.RA);
            // sw s6, 0x0060(sp)
            a.WriteU32(c.SP + 96u, c.S6);
            // sw s4, 0x0058(sp)
            a.WriteU32(c.SP + 88u, c.S4);
            // sw s3, 0x0054(sp)
            a.WriteU32(c.SP + 84u, c.S3);
            // sw s0, 0x0048(sp)
            a.WriteU32(c.SP + 72u, c.S0);
            // sw a2, 0x0018(sp)
            a.WriteU32(c.SP + 24u, c.A2);
            // sw zero, 0x0028(sp)
            a.WriteU32(c.SP + 40u, 0u);
            // sw zero, 0x0020(sp)
            a.WriteU32(c.SP + 32u, 0u);
            // sw zero, 0x0040(sp)
            a.WriteU32(c.SP + 64u, 0u);
            // sw zero, 0x0038(sp)
            a.WriteU32(c.SP + 56u, 0u);
            // lw s3, 0x0080(sp)
            c.S3 = a.ReadU32(c.SP + 128u);
            // lw s4, 0x0084(sp)
            c.S4 = a.ReadU32(c.SP + 132u);
            // lw s6, 0x0088(sp)
            c.S6 = a.ReadU32(c.SP + 136u);
            // lhu a0, 20(s2)
            c.A0 = a.ReadU16(c.S2 + 20u);
            // ori v0, zero, 0xFFFF
            c.V0 = 65535u;
            // or s5, zero, zero
            c.S5 = 0u;
            // 0xFFFF at offset 20 means there is no table entry: SP+48 stays 0 and the calls below
            // are skipped.
            if (c.A0 == c.V0) {
                a.WriteU32(c.SP + 48u, 0u);
            } else {
                // The entry address is the word at offset 4 of the structure pointed to by A3+100,
                // plus the index times 36, computed as ((i<<3)+i)<<2. Example: index 2 gives
                // offset 72.
                c.V0 = a.ReadU32(c.A3 + 100u);
                // lw v1, 4(v0)
                c.V1 = a.ReadU32(c.V0 + 4u);
                // sll v0, a0, 3
                c.V0 = c.A0 << 3;
                // addu v0, v0, a0
                c.V0 = c.V0 + c.A0;
                // sll v0, v0, 2
                c.V0 = c.V0 << 2;
                // addu s0, v1, v0
                c.S0 = c.V1 + c.V0;
                // addiu t2, zero, 1
                c.T2 = 1u;
                // or a0, s0, zero
                c.A0 = c.S0;
                // sw t2, 0x0030(sp)
                a.WriteU32(c.SP + 48u, c.T2);
                c.RA = 2147728792u;
                // Only a nonzero func_8003F7CC result leads on to func_8003D0C0, which gets SP+16
                // and the entry. The word then read from SP+16 and the entry go to func_8003E698,
                // and a signed result below S6 sets SP+40.
                func_8003F7CC(c, m);
                c.A0 = c.SP + 16u;
                if (c.V0 != 0u) {
                    c.A1 = c.S0;
                    c.RA = 2147728808u;
                    func_8003D0C0(c, m);
                    c.A0 = a.ReadU32(c.SP + 16u);
                    c.A1 = c.S0;
                    c.RA = 2147728820u;
                    func_8003E698(c, m);
                    c.V0 = (uint)((int)c.V0 < (int)c.S6 ? 1 : 0);
                    c.T2 = 1u;
                    if (c.V0 != 0u) {
                        a.WriteU32(c.SP + 40u, c.T2);
                    }
                }
            }
            // lw v0, 64(s1)
            c.V0 = a.ReadU32(c.S1 + 64u);
            // ori a1, zero, 0x8000
            c.A1 = 32768u;
            // lw v1, 72(s1)
            c.V1 = a.ReadU32(c.S1 + 72u);
            // lui a0, 0x8007
            c.A0 = 2148270080u;
            // Two global words and the object's words at 64 and 72 are rounded to whole units by
            // adding 0x8000 and doing an arithmetic shift of 16. The globals become A3 and A2; the
            // object's words become T1 and T0.
            c.A0 = a.ReadU32(c.A0 - 1932u);
            // lw t2, 140($sp)
            c.T2 = a.ReadU32(c.SP + 140u);
            // addu v0, v0, a1
            c.V0 = c.V0 + c.A1;
            c.T1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V1 + c.A1;
            c.T0 = (uint)((int)c.V1 >> 16);
            // addu a0, a0, a1
            c.A0 = c.A0 + c.A1;
            // lui v1, 0x8007
            c.V1 = 2148270080u;
            c.V1 = a.ReadU32(c.V1 - 1924u);
            // ori v0, zero, 0xFFFF
            c.V0 = 65535u;
            // addu v0, t2, v0
            c.V0 = c.T2 + c.V0;
            // (T2 + 0xFFFF) >> 16 rounds the fifth stack argument up to a whole unit: 0x10001
            // gives 2, and 0x10000 gives 1. Doubled, the result indexes a table of signed
            // halfwords.
            c.V0 = (uint)((int)c.V0 >> 16);
            // sll v0, v0, 1
            c.V0 = c.V0 << 1;
            // lui at, 0x8005
            c.At = 2148073472u;
            // addu at, at, v0
            c.At = c.At + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.At + 29876u);
            c.A3 = (uint)((int)c.A0 >> 16);
            c.V1 = c.V1 + c.A1;
            // Edge checks run only when S6 is at least the table value and at least 360, the last
            // stack argument is nonzero, and the object's halfword at 102 equals a global word.
            // Otherwise S5 = 1 forces the fallback target.
            c.V0 = (uint)((int)c.S6 < (int)c.V0 ? 1 : 0);
            c.A2 = (uint)((int)c.V1 >> 16);
            bool checkEdges = false;
            if (c.V0 == 0u) {
                c.V0 = (uint)((int)c.S6 < 360 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.T2 = a.ReadU32(c.SP + 144u);
                    if (c.T2 != 0u) {
                        c.V1 = (uint)(short)a.ReadU16(c.S1 + 102u);
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 6156u);
                        checkEdges = c.V0 == c.V1;
                    }
                }
            }
            if (!checkEdges) {
                c.S5 = 1u;
            } else {
                c.V0 = a.ReadU8(c.S2);
                c.A0 = a.ReadU8(c.S1 + 36u);
                // The window half-width is 132 times the first byte of the A1 record, minus 66.
                // Example: byte 1 gives 66, and byte 2 gives 198.
                c.V1 = c.V0 << 5;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 - 66u;
                bool atEdge = false;
                // Each case tests whether a rounded global coordinate lies within S3 or S4 plus or
                // minus the half-width, inclusive. Cases 0 and 2 test A3 against S3 with the
                // object's T1; cases 1 and 3 test A2 against S4 with T0. Outside the window, no
                // flag is set.
                switch (c.A0) {
                    case 0u:
                        c.V0 = c.S3 + c.V1;
                        c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
                        c.V1 = c.S3 - c.V1;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                            } else {
                                // Case 0: T1 below A3 sets S7, otherwise FP is set; SP+32 is set
                                // when S3 < A3. Example: S3 = 100, half-width 66, A3 = 120 and T1
                                // = 90 is inside the window, so S7 = 1 and SP+32 = 1.
                                c.V0 = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.FP = 1u;
                                } else {
                                    c.S7 = 1u;
                                }
                                c.V0 = (uint)((int)c.S3 < (int)c.A3 ? 1 : 0);
                                atEdge = true;
                            }
                        }
                        break;
                    case 1u:
                        c.V0 = c.S4 - c.V1;
                        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                        c.V1 = c.S4 + c.V1;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
                            } else {
                                // Case 1 flips the sense: T0 below A2 sets FP, otherwise S7 is
                                // set; SP+32 is set when A2 < S4.
                                c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.S7 = 1u;
                                } else {
                                    c.FP = 1u;
                                }
                                c.V0 = (uint)((int)c.A2 < (int)c.S4 ? 1 : 0);
                                atEdge = true;
                            }
                        }
                        break;
                    case 2u:
                        c.V0 = c.S3 - c.V1;
                        c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                        c.V1 = c.S3 + c.V1;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                            } else {
                                // Case 2: T1 below A3 sets FP, otherwise S7 is set; SP+32 is set
                                // when A3 < S3.
                                c.V0 = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.S7 = 1u;
                                } else {
                                    c.FP = 1u;
                                }
                                c.V0 = (uint)((int)c.A3 < (int)c.S3 ? 1 : 0);
                                atEdge = true;
                            }
                        }
                        break;
                    case 3u:
                        c.V0 = c.S4 + c.V1;
                        c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                        c.V1 = c.S4 - c.V1;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = (uint)((int)c.A2 < (int)c.T0 ? 1 : 0);
                            } else {
                                // Case 3: A2 below T0 sets FP, otherwise S7 is set; SP+32 is set
                                // when S4 < A2.
                                c.V0 = (uint)((int)c.A2 < (int)c.T0 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.S7 = 1u;
                                } else {
                                    c.FP = 1u;
                                }
                                c.V0 = (uint)((int)c.S4 < (int)c.A2 ? 1 : 0);
                                atEdge = true;
                            }
                        }
                        break;
                    // Any other byte leaves S7, FP and SP+32 clear.
                    default:
                        c.V0 = c.S4 + c.V1;
                        break;
                }
                if (atEdge) {
                    c.T2 = 1u;
                    if (c.V0 != 0u) {
                        a.WriteU32(c.SP + 32u, c.T2);
                    }
                }
            }
            c.T2 = a.ReadU32(c.SP + 48u);
            // halted is true when there was no table entry or when SP+40 was set. A valid entry
            // whose func_8003F7CC result was zero, or whose func_8003E698 result reached S6,
            // leaves it false.
            bool halted = true;
            if (c.T2 != 0u) {
                c.T2 = a.ReadU32(c.SP + 40u);
                halted = c.T2 != 0u;
            }
            c.T2 = 1u;
            if (halted) {
                a.WriteU32(c.SP + 56u, c.T2);
                c.T2 = a.ReadU32(c.SP + 40u);
                // With SP+40 set and no fallback chosen yet, a per-case compare of the object
                // against S3 or S4 sets SP+64 when it fails, and SP+64 turns on the fallback.
                // Example for case 0: T1 = 120 and S3 = 100 makes the compare false, so S5 = 1.
                if (c.T2 != 0u && c.S5 == 0u) {
                    c.V1 = a.ReadU8(c.S1 + 36u);
                    c.T2 = a.ReadU32(c.SP + 56u);
                    bool compared = true;
                    switch (c.V1) {
                        case 0u:
                            c.V0 = (uint)((int)c.T1 < (int)c.S3 ? 1 : 0);
                            break;
                        case 1u:
                            c.V0 = (uint)((int)c.S4 < (int)c.T0 ? 1 : 0);
                            break;
                        case 2u:
                            c.V0 = (uint)((int)c.S3 < (int)c.T1 ? 1 : 0);
                            break;
                        case 3u:
                            c.V0 = (uint)((int)c.T0 < (int)c.S4 ? 1 : 0);
                            break;
                        default:
                            c.V0 = (uint)((int)c.T0 < (int)c.S4 ? 1 : 0);
                            compared = false;
                            break;
                    }
                    if (compared) {
                        c.T2 = 1u;
                        if (c.V0 == 0u) {
                            a.WriteU32(c.SP + 64u, c.T2);
                        }
                    }
                    c.T2 = a.ReadU32(c.SP + 64u);
                    if (c.T2 != 0u) {
                        c.S5 = 1u;
                    }
                }
            }
            c.T2 = a.ReadU32(c.SP + 56u);
            c.A0 = c.S1;
            bool turn = true;
            // The fallback target is the two halfwords at 28 and 32 of the A2 record, with mode 6.
            if (c.S5 != 0u) {
                c.T2 = a.ReadU32(c.SP + 24u);
                c.A1 = (uint)(short)a.ReadU16(c.T2 + 28u);
                c.A2 = (uint)(short)a.ReadU16(c.T2 + 32u);
                c.A3 = 6u;
            } else {
                // Otherwise mode 8 is used. With SP+56 clear, the A2 record is the target when
                // neither S7 nor FP is set, and the rounded global point otherwise. With SP+56
                // set, S7 uses the record only if SP+32 is set, FP alone uses the global point,
                // and if neither is set the call and flag are skipped.
                bool toNode = false;
                if (c.T2 != 0u) {
                    if (c.S7 != 0u) {
                        c.T2 = a.ReadU32(c.SP + 32u);
                        toNode = c.T2 != 0u;
                    } else {
                        turn = c.FP != 0u;
                    }
                } else {
                    toNode = c.S7 == 0u && c.FP == 0u;
                }
                if (turn) {
                    if (toNode) {
                        c.T2 = a.ReadU32(c.SP + 24u);
                        c.A1 = (uint)(short)a.ReadU16(c.T2 + 28u);
                        c.A2 = (uint)(short)a.ReadU16(c.T2 + 32u);
                        c.A0 = c.S1;
                    } else {
                        // A2 still holds the second rounded global coordinate, so the pair passed
                        // is the global point.
                        c.A1 = c.A3;
                    }
                    c.A3 = 8u;
                }
            }
            if (turn) {
                c.RA = 2147729652u;
                // func_8003CEE8 receives the object, the target pair and the mode. Setting bit
                // 0x10000 afterwards arms the counted steps in func_8003BC28.
                func_8003CEE8(c, m);
                // lw v0, 0x0058(s1)
                c.V0 = a.ReadU32(c.S1 + 88u);
                // lui v1, 0x0001
                c.V1 = 65536u;
                // or v0, v0, v1
                c.V0 = c.V0 | c.V1;
                // sw v0, 0x0058(s1)
                a.WriteU32(c.S1 + 88u, c.V0);
            }
            // lw ra, 0x006C(sp)
            c.RA = a.ReadU32(c.SP + 108u);
            // lw $fp, 0x0068(sp)
            c.FP = a.ReadU32(c.SP + 104u);
            // lw s7, 0x0064(sp)
            c.S7 = a.ReadU32(c.SP + 100u);
            // lw s6, 0x0060(sp)
            c.S6 = a.ReadU32(c.SP + 96u);
            // lw s5, 0x005C(sp)
            c.S5 = a.ReadU32(c.SP + 92u);
            // lw s4, 0x0058(sp)
            c.S4 = a.ReadU32(c.SP + 88u);
            // lw s3, 0x0054(sp)
            c.S3 = a.ReadU32(c.SP + 84u);
            // lw s2, 0x0050(sp)
            c.S2 = a.ReadU32(c.SP + 80u);
            // lw s1, 0x004C(sp)
            c.S1 = a.ReadU32(c.SP + 76u);
            // lw s0, 0x0048(sp)
            c.S0 = a.ReadU32(c.SP + 72u);
            // addiu sp, sp, 0x0070
            c.SP = c.SP + 112u;
        }
    }
}
