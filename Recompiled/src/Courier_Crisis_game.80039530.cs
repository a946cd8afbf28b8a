/*
 * Runs one update step for the record passed in A0. It measures how far a global word has moved
 * since the record's stamp at offset 172, capped at 6, and adds that to a halfword of the record.
 * It then queries helpers for the values kept in S2, S3 and S7 and, from flag bits in the word at
 * offset 88, the seventh argument (FP) and a lookup through tables reached from the tenth
 * argument, decides whether to call func_8003E7A4 or func_8003E748 with a chosen target and rate.
 * Nonzero results from func_8003A1FC, func_8003AE30 or func_8003AEA8 jump to the common exit.
 * Every path ends there, re-stamping offset 172 from the global word before the saved registers
 * are restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Arguments as this body uses them: A0 is the record and is kept in S1, and A2 is a second
        /// structure kept in S4. A1 and A3 are spilled to SP+40 and SP+48. After the 160-byte frame
        /// is made, the slots SP+176 through SP+196 hold the caller's fifth through tenth
        /// arguments. The slots at SP+176 and SP+180 are also overwritten here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039530(CpuContext c, IMemory m)
        {
            // A plain cast, so a memory object that is not a PSMemory throws InvalidCastException
            // before any register or memory is touched.
            PSMemory pm = (PSMemory)m;
            // The frame is 160 bytes, so the caller's outgoing-argument area starts at SP+160,
            // with its fifth argument at SP+176. Outgoing stack arguments for the helpers called
            // here go at SP+16 upward.
            c.SP = c.SP - 160;
            // Callee-saved registers and RA are stored here and reloaded from the same slots at
            // the end. Every helper call overwrites RA, and this body reuses S0 to S7 and FP as
            // working registers.
            pm.WriteU32(c.SP + 124, c.S1);
            c.S1 = c.A0;
            pm.WriteU32(c.SP + 136, c.S4);
            c.S4 = c.A2;
            pm.WriteU32(c.SP + 156, c.RA);
            pm.WriteU32(c.SP + 152, c.FP);
            pm.WriteU32(c.SP + 148, c.S7);
            pm.WriteU32(c.SP + 144, c.S6);
            pm.WriteU32(c.SP + 140, c.S5);
            pm.WriteU32(c.SP + 132, c.S3);
            pm.WriteU32(c.SP + 128, c.S2);
            pm.WriteU32(c.SP + 120, c.S0);
            // A1 and A3 are spilled because every call clobbers the argument registers. SP+40 is
            // later read as a pointer whose bytes at offsets 0 and 1 pick targets, and SP+48 is
            // passed on as a stack argument and gates the first func_8003A1FC call.
            pm.WriteU32(c.SP + 40, c.A1);
            pm.WriteU32(c.SP + 48, c.A3);
            // Clears the bit of value 4 in the word at offset 60 (mask 0xFFFFFFFB). The only place
            // in this body that sets it again is the branch where the sixth argument is below 540.
            c.V1 = pm.ReadU32(c.S1 + 60);
            // FP takes the seventh argument. Its values 0, 3 and 4 select the main decision paths
            // further down.
            c.FP = pm.ReadU32(c.SP + 184);
            c.V0 = 4294967291;
            c.V1 = c.V1 & c.V0;
            pm.WriteU32(c.S1 + 60, c.V1);
            // RA is loaded with a return address before each call, as a jal would do.
            // func_80036F68 receives the same four argument registers this function was given.
            c.RA = 0x80039584;
            func_80036F68(c, m);
            // With bit 2048 of offset 88 set, an FP of 4 is lowered to 3. That bit is set near the
            // end when func_8003AEA8 returns nonzero while FP is 4, so the next call takes the FP
            // 3 path instead.
            c.V0 = pm.ReadU32(c.S1 + 88);
            c.V0 = c.V0 & 2048;
            if (c.V0 == 0)
            {
                c.V0 = 4;
            }
            else
            {
                c.V0 = 4;
                if (c.FP == c.V0)
                {
                    c.FP = 3;
                }
            }
            // Local state starts here. SP+104 is a match flag, SP+64 counts valid halfwords, SP+72
            // holds a helper result, and SP+112 defaults to 120000 unless the lookup path replaces
            // it.
            c.V1 = 0x800A0000;
            c.V1 = pm.ReadU32(c.V1 + 5084);
            pm.WriteU32(c.SP + 104, 0);
            pm.WriteU32(c.SP + 64, 0);
            c.V0 = pm.ReadU32(c.S1 + 172);
            // 65536 | 54464 is 120000. The same constant is passed as A3 to func_8003A1FC and used
            // as the fallback for the sixth-argument slot.
            c.T0 = 65536;
            c.T0 = c.T0 | 54464;
            pm.WriteU32(c.SP + 72, 0);
            pm.WriteU32(c.SP + 112, c.T0);
            // Delta equals the global word minus the stamp at offset 172, stored at SP+88. For
            // example, a global of 1005 and a stamp of 1000 give 5. A global of 1012 gives 12,
            // which is not below 7 and is replaced by 6. Because the compare is signed, a negative
            // delta is kept unchanged.
            c.V1 = c.V1 - c.V0;
            c.V0 = ((int)c.V1 < 7) ? 1u : 0u;
            if (c.V0 != 0)
            {
                pm.WriteU32(c.SP + 88, c.V1);
            }
            else
            {
                pm.WriteU32(c.SP + 88, c.V1);
                c.T0 = 6;
                pm.WriteU32(c.SP + 88, c.T0);
            }
            // Only with bit 16384 set and a nonzero spilled A3 is func_8003A1FC called this early.
            // Its arguments are S1, S4, the tenth argument, 120000, the delta at SP+16 and A3 at
            // SP+20. A nonzero result ends the step before the delta is applied to offset 38.
            c.V0 = pm.ReadU32(c.S1 + 88);
            c.V0 = c.V0 & 16384;
            if (c.V0 != 0)
            {
                c.T0 = pm.ReadU32(c.SP + 48);
                if (c.T0 == 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A2 = pm.ReadU32(c.SP + 196);
                    c.T0 = pm.ReadU32(c.SP + 88);
                    pm.WriteU32(c.SP + 16, c.T0);
                    c.T0 = pm.ReadU32(c.SP + 48);
                    c.A1 = c.S4;
                    c.A3 = 65536;
                    c.A3 = c.A3 | 54464;
                    pm.WriteU32(c.SP + 20, c.T0);
                    c.RA = 0x8003962C;
                    func_8003A1FC(c, m);
                    if (c.V0 != 0) goto L_19;
                }
            }
            // The delta is added to the halfword at offset 38 and written back truncated to 16
            // bits, so the counter wraps.
            c.V0 = pm.ReadU16(c.S1 + 38);
            c.T0 = pm.ReadU32(c.SP + 88);
            c.A0 = c.S1;
            c.A1 = c.S4;
            c.V0 = c.V0 + c.T0;
            pm.WriteU16(c.S1 + 38, (ushort)c.V0);
            c.RA = 0x80039650;
            // Three queries with the same arguments (S1, S4): func_8003E510 goes to SP+96,
            // func_8003E370 to S3 and func_8003E440 to S7.
            func_8003E510(c, m);
            c.A0 = c.S1;
            c.A1 = c.S4;
            pm.WriteU32(c.SP + 96, c.V0);
            c.RA = 0x80039660;
            func_8003E370(c, m);
            c.S3 = c.V0;
            c.A0 = c.S1;
            c.A1 = c.S4;
            c.RA = 0x80039670;
            func_8003E440(c, m);
            c.S7 = c.V0;
            // Only when both S3 and S7 are -1 (0xFFFFFFFF) are both replaced by the func_8003E510
            // result. If just one is -1, it is kept as is.
            c.V0 = 4294967295;
            if (c.S3 == c.V0 && c.S7 == c.S3)
            {
                c.S7 = pm.ReadU32(c.SP + 96);
                c.S3 = pm.ReadU32(c.SP + 96);
            }
            c.A0 = c.S1;
            c.RA = 0x80039698;
            // S2 comes from func_8003E218. Later code rounds it by its low 16 bits in two ways:
            // (S2+0xFFFF)>>16 rounds up to whole units of 65536, and (S2+0x8000)>>16 rounds to the
            // nearest unit.
            func_8003E218(c, m);
            // A signed halfword of 1153 at offset 92 zeroes the fifth-argument slot, which sends
            // the next test down the path that sets the sixth slot to 120000.
            c.V1 = (uint)(short)pm.ReadU16(c.S1 + 92);
            c.S2 = c.V0;
            c.V0 = 1153;
            if (c.V1 == c.V0)
            {
                pm.WriteU32(c.SP + 176, 0);
            }
            // With the fifth argument zero, the sixth slot is set to 120000 and the threshold test
            // is skipped.
            c.T0 = pm.ReadU32(c.SP + 176);
            if (c.T0 != 0)
            {
                c.V0 = 0xFFFF;
            }
            else
            {
                c.V0 = 0xFFFF;
                c.T0 = 65536;
                c.T0 = c.T0 | 54464;
                pm.WriteU32(c.SP + 180, c.T0);
                goto L_0;
            }
            // Computes 180*ceil(S2/65536)+360 using shifts: (3n<<4)-3n is 45n, and shifting left
            // by 2 gives 180n. For example, S2 = 0x18000 gives (0x18000+0xFFFF)>>16 = 2, so the
            // threshold is 720. A sixth argument above 720 clears the fifth-argument slot.
            c.V0 = c.S2 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.T0 = pm.ReadU32(c.SP + 180);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 360;
            c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
            if (c.V0 != 0)
            {
                pm.WriteU32(c.SP + 176, 0);
            }
L_0:
            c.A2 = pm.ReadU32(c.SP + 40);
            c.A3 = pm.ReadU32(c.SP + 196);
            c.A0 = c.S1;
            c.A1 = c.S4;
            c.RA = 0x80039718;
            func_8003A70C(c, m);
            // A nonzero low nibble at offset 88 runs the table lookup that fills S5, S6, SP+80,
            // SP+56 and possibly SP+104. Without it, those are zeroed below.
            c.V0 = pm.ReadU32(c.S1 + 88);
            c.V0 = c.V0 & 15;
            if (c.V0 == 0)
            {
                c.S5 = 0;
            }
            else
            {
                c.S5 = 0;
                // The signed byte at offset 35 indexes a halfword array at S4+12 and a byte array
                // at S4+18. The word at the tenth argument +100 points to a block whose words at
                // 0, 4 and 8 are bases of tables with 12-, 36- and 24-byte entries.
                c.A3 = (uint)(sbyte)pm.ReadU8(c.S1 + 35);
                c.V0 = c.A3 << 1;
                c.V0 = c.V0 + c.S4;
                c.V1 = pm.ReadU16(c.V0 + 12);
                c.T0 = pm.ReadU32(c.SP + 196);
                c.A2 = pm.ReadU32(c.T0 + 100);
                c.A0 = pm.ReadU32(c.A2 + 0);
                // The entry address is base + 12*index, computed as ((i<<1)+i)<<2. For index 5,
                // that is base+60. The address is kept at SP+80 for later helper calls.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                pm.WriteU32(c.SP + 80, c.A0);
                // The entry's first byte is read. Bit 7 makes SP+56 equal -1 instead of 1, bits 3
                // to 5 become S6, and bits 0 to 2 later pick a halfword.
                c.A1 = (uint)(byte)pm.ReadU8(c.A0 + 0);
                c.T0 = 1;
                c.V0 = c.A1 & 128;
                if (c.V0 == 0)
                {
                    pm.WriteU32(c.SP + 56, c.T0);
                }
                else
                {
                    pm.WriteU32(c.SP + 56, c.T0);
                    c.T0 = 4294967295;
                    pm.WriteU32(c.SP + 56, c.T0);
                }
                // SP+104 is set only when S6 equals the byte at offset 36 of the record.
                c.V1 = (uint)(byte)pm.ReadU8(c.S1 + 36);
                c.V0 = c.A1 >> 3;
                c.S6 = c.V0 & 7;
                if (c.S6 != c.V1)
                {
                    c.V0 = c.S4 + c.A3;
                }
                else
                {
                    c.V0 = c.S4 + c.A3;
                    c.T0 = 1;
                    pm.WriteU32(c.SP + 104, c.T0);
                }
                // The byte at S4+A3+18 selects a 24-byte entry, computed as ((i<<1)+i)<<3, from
                // the table whose base is at offset 8.
                c.V1 = (uint)(byte)pm.ReadU8(c.V0 + 18);
                c.A0 = pm.ReadU32(c.A2 + 8);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.A0 = c.A0 + c.V0;
                // Bits 3 to 5 of that entry's second byte are compared with S6. A mismatch adds 8
                // to the halfword offset. The halfword read is at entry + 2 + 8*mismatch +
                // 2*(first byte & 7). For example, low bits 5 with a mismatch read entry+20.
                c.V0 = (uint)(byte)pm.ReadU8(c.A0 + 1);
                c.V1 = c.A1 & 7;
                c.V1 = c.V1 << 1;
                c.V0 = c.V0 >> 3;
                c.V0 = c.V0 & 7;
                c.V0 = c.S6 ^ c.V0;
                c.V0 = (0 < c.V0) ? 1u : 0u;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 + c.V1;
                c.V1 = pm.ReadU16(c.V0 + 2);
                // S5 = table-base-at-offset-4 + 36*h, computed as ((h<<3)+h)<<2. S5 is passed to
                // several helpers later.
                c.V0 = c.V1 << 3;
                c.A0 = pm.ReadU32(c.A2 + 4);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.S5 = c.A0 + c.V0;
                // Counts, into SP+64, how many of the three halfwords at S5+12, S5+14 and S5+16
                // differ from 0xFFFF, so the result is 0 to 3. Interrupts.Poll runs on each pass.
                c.A0 = 0;
                c.A1 = 65535;
                c.V1 = c.S5;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = pm.ReadU16(c.V1 + 12);
                    if (c.V0 != c.A1)
                    {
                        c.T0 = pm.ReadU32(c.SP + 64);
                        c.T0 = c.T0 + 1;
                        pm.WriteU32(c.SP + 64, c.T0);
                    }
                    c.A0 = c.A0 + 1;
                    c.V0 = ((int)c.A0 < 3) ? 1u : 0u;
                    if (c.V0 == 0) break;
                    c.V1 = c.V1 + 2;
                }
                c.V1 = c.V1 + 2;
                // Only with the match flag set, a nonzero count and a nonzero func_8003F7CC(S5)
                // result: func_8003D0C0 fills SP+32, and SP+72 takes func_8003E218 of that word.
                // SP+112 becomes func_8003E510(S1, S5) minus func_8003E440(word, S5). Otherwise
                // SP+112 stays 120000 and SP+72 stays 0.
                c.T0 = pm.ReadU32(c.SP + 104);
                if (c.T0 != 0)
                {
                    c.T0 = pm.ReadU32(c.SP + 64);
                    if (c.T0 != 0)
                    {
                        c.A0 = c.S5;
                        c.RA = 0x80039860;
                        func_8003F7CC(c, m);
                        if (c.V0 == 0)
                        {
                            c.A0 = c.SP + 32;
                        }
                        else
                        {
                            c.A0 = c.SP + 32;
                            c.A1 = c.S5;
                            c.RA = 0x80039870;
                            func_8003D0C0(c, m);
                            c.A0 = pm.ReadU32(c.SP + 32);
                            c.RA = 0x8003987C;
                            func_8003E218(c, m);
                            c.A0 = pm.ReadU32(c.SP + 32);
                            c.A1 = c.S5;
                            pm.WriteU32(c.SP + 72, c.V0);
                            c.RA = 0x8003988C;
                            func_8003E440(c, m);
                            c.A0 = c.S1;
                            c.A1 = c.S5;
                            c.S0 = c.V0;
                            c.RA = 0x8003989C;
                            func_8003E510(c, m);
                            c.V0 = c.V0 - c.S0;
                            pm.WriteU32(c.SP + 112, c.V0);
                        }
                    }
                }
                // Bit 4 at offset 88 jumps to the final helper chain at L_18, skipping every
                // target decision. S0 is not read on that path.
                c.V0 = pm.ReadU32(c.S1 + 88);
                c.V0 = c.V0 & 4;
                if (c.V0 != 0)
                {
                    c.V0 = 4;
                    goto L_18;
                }
                c.V0 = 4;
                goto L_1;
            }
            // Without the lookup, S6, the entry pointer at SP+80 and the sign at SP+56 are zero,
            // so the helpers below receive zeros.
            c.S6 = 0;
            pm.WriteU32(c.SP + 80, 0);
            pm.WriteU32(c.SP + 56, 0);
            c.V0 = 4;
// V0 holds 4 on both routes into this test.
L_1:
            if (c.FP == c.V0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                // This block acts only when FP is neither 4 nor 0, none of the bits in 0x6000 at
                // offset 88 is set, and bit 1 is set.
                if (c.FP != 0)
                {
                    c.V1 = pm.ReadU32(c.S1 + 88);
                    c.V0 = c.V1 & 24576;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 & 1;
                    }
                    else
                    {
                        c.V0 = c.V1 & 1;
                        if (c.V0 == 0)
                        {
                            c.V0 = 0xFFFF;
                        }
                        else
                        {
                            c.V0 = 0xFFFF;
                            // Indexes a signed-halfword table at 0x80090000+29876 by
                            // ceil(S2/65536). For example, S2 = 0x30000 gives index 3 at byte
                            // offset 6. When that entry plus 360 is below S3, nothing is called
                            // and S0 stays 0.
                            c.V0 = c.S2 + c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 << 1;
                            c.At = 0x80090000;
                            c.At = c.At + c.V0;
                            c.V0 = (uint)(short)pm.ReadU16(c.At + 29876);
                            c.V0 = c.V0 + 360;
                            c.V0 = ((int)c.V0 < (int)c.S3) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.A0 = c.S1;
                            }
                            else
                            {
                                c.A0 = c.S1;
                                c.A1 = c.S5;
                                c.RA = 0x80039930;
                                // A zero result from func_8003F96C(S1, S5) calls func_8003E7A4
                                // with target 0 and rate 2621 through L_3.
                                func_8003F96C(c, m);
                                if (c.V0 != 0)
                                {
                                    c.A0 = c.S1;
                                }
                                else
                                {
                                    c.A0 = c.S1;
                                    c.A1 = 0;
                                    goto L_3;
                                }
                                // Picks a mode in A1: 2 when S6 equals the byte at offset 36, 3
                                // when S6 equals that byte plus 1 masked to 0 to 3, and 1
                                // otherwise. For example, a byte of 3 gives (3+1)&3 = 0, so S6 = 0
                                // yields mode 3.
                                c.V0 = (uint)(byte)pm.ReadU8(c.S1 + 36);
                                if (c.S6 != c.V0)
                                {
                                    c.V0 = c.V0 + 1;
                                }
                                else
                                {
                                    c.V0 = c.V0 + 1;
                                    c.A1 = 2;
                                    goto L_2;
                                }
                                c.V0 = c.V0 & 3;
                                if (c.S6 != c.V0)
                                {
                                    c.A1 = 1;
                                }
                                else
                                {
                                    c.A1 = 1;
                                    c.A1 = 3;
                                }
L_2:
                                c.A2 = pm.ReadU32(c.SP + 40);
                                c.T0 = pm.ReadU32(c.SP + 196);
                                c.A0 = c.S1;
                                c.A3 = c.FP;
                                pm.WriteU32(c.SP + 16, c.S2);
                                pm.WriteU32(c.SP + 20, c.S3);
                                pm.WriteU32(c.SP + 24, c.T0);
                                c.RA = 0x80039988;
                                func_8003FDB4(c, m);
                                // A zero result means target 0. A nonzero result leaves S0 at 0
                                // when S6 matches offset 36 or FP is not 3. Only the FP 3 mismatch
                                // case uses target 262144 (4<<16).
                                if (c.V0 != 0)
                                {
                                    c.A0 = c.S1;
                                }
                                else
                                {
                                    c.A0 = c.S1;
                                    c.A1 = 0;
                                    goto L_3;
                                }
                                c.V0 = (uint)(byte)pm.ReadU8(c.S1 + 36);
                                if (c.S6 == c.V0)
                                {
                                    c.V0 = 3;
                                    goto L_4;
                                }
                                c.V0 = 3;
                                if (c.FP != c.V0)
                                {
                                    c.A0 = c.S1;
                                    goto L_4;
                                }
                                c.A0 = c.S1;
                                c.A1 = 262144;
L_3:
                                c.A2 = 2621;
                                c.RA = 0x800399BC;
                                func_8003E7A4(c, m);
                                c.S0 = 1;
                            }
                        }
                    }
                }
            }
// The second func_8003A1FC call is skipped only when S0 is set and S2 is positive. It takes the
// same arguments as the first call, and a nonzero result ends the step.
L_4:
            if (c.S0 == 0 || (int)c.S2 <= 0)
            {
                c.A2 = pm.ReadU32(c.SP + 196);
                c.T0 = pm.ReadU32(c.SP + 88);
                c.A0 = c.S1;
                pm.WriteU32(c.SP + 16, c.T0);
                c.T0 = pm.ReadU32(c.SP + 48);
                c.A1 = c.S4;
                c.A3 = 65536;
                c.A3 = c.A3 | 54464;
                pm.WriteU32(c.SP + 20, c.T0);
                c.RA = 0x800399F8;
                func_8003A1FC(c, m);
                if (c.V0 != 0) goto L_19;
            }
            // A nonzero result from func_8003AE30(S1) ends the step.
            c.A0 = c.S1;
            c.RA = 0x80039A08;
            func_8003AE30(c, m);
            if (c.V0 != 0)
            {
                c.V0 = 262144;
                goto L_19;
            }
            c.V0 = 262144;
            // Tests bits 262144 and 4 together. If either is set, control goes to the bit-262144
            // branch after this block. Otherwise the path is chosen by FP.
            c.V1 = pm.ReadU32(c.S1 + 88);
            c.V0 = c.V0 | 4;
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = 3;
                // On the FP 3 path, a set S0, a nonzero fifth argument, or bit 4096 at offset 88
                // each go straight to L_12.
                if (c.FP == c.V0)
                {
                    if (c.S0 != 0) goto L_12;
                    c.T0 = pm.ReadU32(c.SP + 176);
                    if (c.T0 != 0)
                    {
                        c.V0 = c.V1 & 4096;
                        goto L_12;
                    }
                    c.V0 = c.V1 & 4096;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 & 272;
                        goto L_12;
                    }
                    c.V0 = c.V1 & 272;
                    // Bit 256 or bit 16 at offset 88, or an S2 of exactly 0, makes the code pick a
                    // target from the bytes at the spilled A1 pointer.
                    if (c.V0 != 0 || c.S2 == 0)
                    {
                        // First byte below 2: bit 7 of the second byte picks base 0x463D7,
                        // otherwise 7<<16. First byte equal to 2: base 11<<16. These bases get
                        // (result&1)<<16 of func_80084DF8 added. First byte 3 or more: 14<<16
                        // minus (result&2)<<16. For example, byte 2 with an odd result gives
                        // 0xC0000.
                        c.T0 = pm.ReadU32(c.SP + 40);
                        c.V1 = (uint)(byte)pm.ReadU8(c.T0 + 0);
                        c.V0 = (c.V1 < 2) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 2;
                        }
                        else
                        {
                            c.V0 = 2;
                            c.V0 = (uint)(byte)pm.ReadU8(c.T0 + 1);
                            c.V0 = c.V0 & 128;
                            if (c.V0 != 0)
                            {
                                c.RA = 0x80039A98;
                                func_80084DF8(c, m);
                                c.V1 = 262144;
                                c.V1 = c.V1 | 25559;
                                c.V0 = c.V0 & 1;
                                c.V0 = c.V0 << 16;
                                c.A1 = c.V0 + c.V1;
                                goto L_5;
                            }
                            c.RA = 0x80039AB8;
                            func_80084DF8(c, m);
                            c.V0 = c.V0 & 1;
                            c.V0 = c.V0 << 16;
                            c.V1 = 458752;
                            c.A1 = c.V0 + c.V1;
                            goto L_5;
                        }
                        if (c.V1 != c.V0)
                        {
                            c.V0 = (c.V1 < 3) ? 1u : 0u;
                        }
                        else
                        {
                            c.V0 = (c.V1 < 3) ? 1u : 0u;
                            c.RA = 0x80039ADC;
                            func_80084DF8(c, m);
                            c.V0 = c.V0 & 1;
                            c.V0 = c.V0 << 16;
                            c.V1 = 720896;
                            c.A1 = c.V0 + c.V1;
                            goto L_5;
                        }
                        if (c.V0 != 0)
                        {
                            c.A1 = 458752;
                        }
                        else
                        {
                            c.A1 = 458752;
                            c.RA = 0x80039B00;
                            func_80084DF8(c, m);
                            c.V0 = c.V0 & 2;
                            c.V0 = c.V0 << 16;
                            c.V1 = 917504;
                            c.A1 = c.V1 - c.V0;
                        }
// The chosen target is applied with rate 2621.
L_5:
                        c.A0 = c.S1;
                        c.A2 = 2621;
                        c.RA = 0x80039B1C;
                        func_8003E7A4(c, m);
                    }
                    // With bit 64 at offset 88 and the word at offset 44 above 7<<16 (signed),
                    // func_8003E7A4 is called with target 7<<16 and rate 2621.
                    c.V0 = pm.ReadU32(c.S1 + 88);
                    c.V0 = c.V0 & 64;
                    if (c.V0 == 0)
                    {
                        c.V0 = 458752;
                    }
                    else
                    {
                        c.V0 = 458752;
                        c.V1 = pm.ReadU32(c.S1 + 44);
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = 458752;
                            c.A2 = 2621;
                            c.RA = 0x80039B50;
                            func_8003E7A4(c, m);
                        }
                    }
                    // With the match flag set and a zero valid-halfword count, target 0x463D7 is
                    // applied at rate 2621. A1 then holds 32768 for the rounding below.
                    c.T0 = pm.ReadU32(c.SP + 104);
                    if (c.T0 != 0)
                    {
                        c.T0 = pm.ReadU32(c.SP + 64);
                        if (c.T0 != 0)
                        {
                            c.A1 = 32768;
                        }
                        else
                        {
                            c.A1 = 32768;
                            c.A0 = c.S1;
                            c.A1 = 262144;
                            c.A1 = c.A1 | 25559;
                            c.A2 = 2621;
                            c.RA = 0x80039B84;
                            func_8003E7A4(c, m);
                            c.A1 = 32768;
                        }
                        // Threshold 120*round(S2/65536)+180, computed as ((v<<4)-v)<<3, which is
                        // 120v. For example, S2 = 0x28000 rounds to 3, giving 540. SP+112 is
                        // compared against it.
                        c.V1 = c.S2 + c.A1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.V0 = c.V1 << 4;
                        c.T0 = pm.ReadU32(c.SP + 112);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + 180;
                        c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 4294836224;
                        }
                        else
                        {
                            // SP+112 below the threshold: the target is SP+72 minus 2<<16, clamped
                            // to 0 unless it is above 0xFFFF. For example, SP+72 = 0x50000 gives
                            // 0x30000. func_8003E7A4 runs at rate 3276 only when the word at
                            // offset 44 is not below the target. S0 becomes 1 either way.
                            c.V0 = 4294836224;
                            c.T0 = pm.ReadU32(c.SP + 72);
                            c.A1 = c.T0 + c.V0;
                            c.V0 = 65535;
                            c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.A1 = 0;
                            }
                            c.V0 = pm.ReadU32(c.S1 + 44);
                            c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.S0 = 1;
                                goto L_12;
                            }
                            c.S0 = 1;
                            c.A0 = c.S1;
                            goto L_6;
                        }
                        // Otherwise the threshold is 180*ceil+360. If SP+112 is not below it,
                        // nothing is called. If it is below, SP+72 above 0xFFFF is rounded to the
                        // nearest 1<<16 (0x2C000 becomes 0x30000), else 0 is used, at rate 3276.
                        c.A0 = 0xFFFF;
                        c.V0 = c.S2 + c.A0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = c.V1 << 4;
                        c.T0 = pm.ReadU32(c.SP + 112);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + 360;
                        c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0) goto L_12;
                        c.T0 = pm.ReadU32(c.SP + 72);
                        c.V0 = ((int)c.A0 < (int)c.T0) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = c.T0 + c.A1;
                            c.A1 = (uint)((int)c.A1 >> 16);
                            c.A1 = c.A1 << 16;
                            goto L_6;
                        }
                        c.A1 = 0;
L_6:
                        c.A2 = 3276;
                        c.RA = 0x80039C50;
                        func_8003E7A4(c, m);
                        c.S0 = 1;
                        goto L_12;
                    }
                    // Without the match flag, the byte-driven target and rate 2621 apply only when
                    // S0 is 0 and S2 is at most 0x3FFFF.
                    if (c.S0 != 0)
                    {
                        c.V0 = 196608;
                        goto L_12;
                    }
                    c.V0 = 196608;
                    c.V0 = c.V0 | 65535;
                    c.V0 = ((int)c.V0 < (int)c.S2) ? 1u : 0u;
                    if (c.V0 != 0) goto L_12;
                    c.T0 = pm.ReadU32(c.SP + 40);
                    c.V1 = (uint)(byte)pm.ReadU8(c.T0 + 0);
                    c.V0 = (c.V1 < 2) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 2;
                    }
                    else
                    {
                        c.V0 = 2;
                        c.V0 = (uint)(byte)pm.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & 128;
                        if (c.V0 != 0)
                        {
                            c.RA = 0x80039CA8;
                            func_80084DF8(c, m);
                            c.V1 = 262144;
                            c.V1 = c.V1 | 25559;
                            c.V0 = c.V0 & 1;
                            c.V0 = c.V0 << 16;
                            c.A1 = c.V0 + c.V1;
                            goto L_7;
                        }
                        c.RA = 0x80039CC8;
                        func_80084DF8(c, m);
                        c.V0 = c.V0 & 1;
                        c.V0 = c.V0 << 16;
                        c.V1 = 458752;
                        c.A1 = c.V0 + c.V1;
                        goto L_7;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (c.V1 < 3) ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = (c.V1 < 3) ? 1u : 0u;
                        c.RA = 0x80039CEC;
                        func_80084DF8(c, m);
                        c.V0 = c.V0 & 1;
                        c.V0 = c.V0 << 16;
                        c.V1 = 720896;
                        c.A1 = c.V0 + c.V1;
                        goto L_7;
                    }
                    if (c.V0 != 0)
                    {
                        c.A1 = 458752;
                    }
                    else
                    {
                        c.A1 = 458752;
                        c.RA = 0x80039D10;
                        func_80084DF8(c, m);
                        c.V0 = c.V0 & 2;
                        c.V0 = c.V0 << 16;
                        c.V1 = 917504;
                        c.A1 = c.V1 - c.V0;
                    }
L_7:
                    c.A0 = c.S1;
                    c.A2 = 2621;
                }
                else
                {
                    // FP 0 or 4: a negative S7 does nothing. If the table entry for ceil(S2) is
                    // not below S3, target 0 is used. If it is below S3 and S3 is at least 361,
                    // target 4<<16 is used. Both use rate 2621.
                    if (c.FP == 0)
                    {
                        c.V0 = 4;
                    }
                    else
                    {
                        c.V0 = 4;
                        if (c.FP != c.V0)
                        {
                            // Any other FP value goes to L_8 with V0 holding bit 128 of offset 88.
                            c.V0 = c.V1 & 128;
                            goto L_8;
                        }
                        c.V0 = c.V1 & 128;
                    }
                    if ((int)c.S7 < 0)
                    {
                        c.V0 = 0xFFFF;
                        goto L_12;
                    }
                    c.V0 = 0xFFFF;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 << 1;
                    c.At = 0x80090000;
                    c.At = c.At + c.V0;
                    c.V0 = (uint)(short)pm.ReadU16(c.At + 29876);
                    c.V0 = ((int)c.V0 < (int)c.S3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = ((int)c.S3 < 361) ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = ((int)c.S3 < 361) ? 1u : 0u;
                        c.A0 = c.S1;
                        c.A1 = 0;
                        c.A2 = 2621;
                        goto L_11;
                    }
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S1;
                        goto L_12;
                    }
                    c.A0 = c.S1;
                    c.A1 = 262144;
                    c.A2 = 2621;
                    goto L_11;
// A set bit 128 at offset 88 skips to L_12.
L_8:
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 & 1;
                        goto L_12;
                    }
                    c.V0 = c.V1 & 1;
                    // With bit 1 set and S6 equal to the byte at offset 36, target 29<<16 at rate
                    // 5898 is used when S3 is below 421, S2 is above 5<<16 and S0 is 0.
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(byte)pm.ReadU8(c.S1 + 36);
                        if (c.S6 != c.V0)
                        {
                            c.V0 = ((int)c.S3 < 421) ? 1u : 0u;
                        }
                        else
                        {
                            c.V0 = ((int)c.S3 < 421) ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.V0 = 327680;
                            }
                            else
                            {
                                c.V0 = 327680;
                                c.V0 = ((int)c.V0 < (int)c.S2) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    if (c.S0 != 0)
                                    {
                                        c.A0 = c.S1;
                                    }
                                    else
                                    {
                                        c.A0 = c.S1;
                                        c.A1 = 1900544;
                                        goto L_9;
                                    }
                                }
                            }
                            // Failing that, a non-negative S3 gives target 0 at rate 5898. A
                            // negative S3 goes to L_9 with 7<<16 when S7 is non-negative. When S7
                            // is negative it goes to L_10, which loads 0.
                            if ((int)c.S3 >= 0)
                            {
                                c.A0 = c.S1;
                                goto L_10;
                            }
                            c.A0 = c.S1;
                            if ((int)c.S7 < 0)
                            {
                                c.A1 = 458752;
                                goto L_10;
                            }
                            c.A1 = 458752;
L_9:
                            c.A2 = 5898;
                            c.RA = 0x80039DEC;
                            func_8003E7A4(c, m);
                            c.V0 = pm.ReadU32(c.S1 + 88);
                            c.V1 = 4294966511;
                            c.V0 = c.V0 | 128;
                            c.V0 = c.V0 & c.V1;
                            pm.WriteU32(c.S1 + 88, c.V0);
                            goto L_12;
                        }
                    }
                    // If S6 did not match, or bit 1 was clear, a set S0 with the ceil(S2) table
                    // entry not below S3 gives target 0 at rate 5898.
                    if (c.S0 == 0)
                    {
                        c.V0 = 0xFFFF;
                        goto L_12;
                    }
                    c.V0 = 0xFFFF;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 << 1;
                    c.At = 0x80090000;
                    c.At = c.At + c.V0;
                    c.V0 = (uint)(short)pm.ReadU16(c.At + 29876);
                    c.V0 = ((int)c.V0 < (int)c.S3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S1;
                        goto L_12;
                    }
                    c.A0 = c.S1;
L_10:
                    c.A1 = 0;
                    c.A2 = 5898;
                }
// The shared call point for the branches above. A0, A1 and A2 were loaded by whichever branch
// jumped here.
L_11:
                c.RA = 0x80039E44;
                func_8003E7A4(c, m);
// Unless bit 16384 is set, the sixth argument is compared with 120*round(S2/65536)+180. When it is
// below that and neither bit 512 nor bit 16 is set, target 0 at rate 3276 is applied and the flags
// below are updated.
L_12:
                c.A0 = pm.ReadU32(c.S1 + 88);
                c.V0 = c.A0 & 16384;
                if (c.V0 != 0)
                {
                    c.V1 = 32768;
                    goto L_16;
                }
                c.V1 = 32768;
                c.V1 = c.S2 + c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V1 << 4;
                c.T0 = pm.ReadU32(c.SP + 180);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + 180;
                c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = c.A0 & 528;
                    goto L_16;
                }
                c.V0 = c.A0 & 528;
                if (c.V0 != 0)
                {
                    c.A0 = c.S1;
                    goto L_16;
                }
                c.A0 = c.S1;
                c.A1 = 0;
                c.A2 = 3276;
                c.RA = 0x80039E94;
                func_8003E7A4(c, m);
                // S3 is replaced by the sixth argument, so the comparisons at L_16 use it instead
                // of the func_8003E370 value.
                c.S3 = pm.ReadU32(c.SP + 180);
                // When S2 is above 0x48000 and the sixth argument is below 144, bit 16 is set at
                // offset 60. At offset 88, bits 256 and 4096 are set and bits 16 and 128 are
                // cleared (mask 4294967151 removes 0x90).
                c.V0 = 262144;
                c.V0 = c.V0 | 32768;
                c.V0 = ((int)c.V0 < (int)c.S2) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = ((int)c.S3 < 144) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.S3 < 144) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V1 = 4294967151;
                    }
                    else
                    {
                        c.V1 = 4294967151;
                        c.V0 = pm.ReadU32(c.S1 + 60);
                        c.V0 = c.V0 | 16;
                        pm.WriteU32(c.S1 + 60, c.V0);
                        c.V0 = pm.ReadU32(c.S1 + 88);
                        c.V0 = c.V0 | 256;
                        c.V0 = c.V0 & c.V1;
                        c.V0 = c.V0 | 4096;
                        pm.WriteU32(c.S1 + 88, c.V0);
                        goto L_13;
                    }
                }
                // Otherwise, a sixth argument below 540 sets the bit of value 4 at offset 60, the
                // bit cleared at entry.
                c.T0 = pm.ReadU32(c.SP + 180);
                c.V0 = ((int)c.T0 < 540) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = pm.ReadU32(c.S1 + 60);
                    c.V0 = c.V0 | 4;
                    pm.WriteU32(c.S1 + 60, c.V0);
                }
// Both routes end by setting bits 256 and 512 at offset 88 and clearing bits 16 and 128.
L_13:
                c.V0 = pm.ReadU32(c.S1 + 88);
                c.V1 = 4294967151;
                c.V0 = c.V0 | 768;
                c.V0 = c.V0 & c.V1;
                pm.WriteU32(c.S1 + 88, c.V0);
                goto L_16;
            }
            // Reached only when bit 262144 or bit 4 is set at offset 88, and only bit 262144 leads
            // to further work. A negative S7 does nothing. An entry for ceil(S2) not below S3
            // gives target 0. S3 below 361 does nothing. Otherwise the byte-driven target is used.
            // All of these use rate 2621.
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0)
            {
                if ((int)c.S7 < 0)
                {
                    c.V0 = 0xFFFF;
                }
                else
                {
                    c.V0 = 0xFFFF;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 << 1;
                    c.At = 0x80090000;
                    c.At = c.At + c.V0;
                    c.V0 = (uint)(short)pm.ReadU16(c.At + 29876);
                    c.V0 = ((int)c.V0 < (int)c.S3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = ((int)c.S3 < 361) ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = ((int)c.S3 < 361) ? 1u : 0u;
                        c.A0 = c.S1;
                        c.A1 = 0;
                        goto L_15;
                    }
                    if (c.V0 != 0) goto L_16;
                    c.T0 = pm.ReadU32(c.SP + 40);
                    c.V1 = (uint)(byte)pm.ReadU8(c.T0 + 0);
                    c.V0 = (c.V1 < 2) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 2;
                    }
                    else
                    {
                        c.V0 = 2;
                        c.V0 = (uint)(byte)pm.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & 128;
                        if (c.V0 != 0)
                        {
                            c.RA = 0x80039FA4;
                            func_80084DF8(c, m);
                            c.V1 = 262144;
                            c.V1 = c.V1 | 25559;
                            c.V0 = c.V0 & 1;
                            c.V0 = c.V0 << 16;
                            c.A1 = c.V0 + c.V1;
                            goto L_14;
                        }
                        c.RA = 0x80039FC4;
                        func_80084DF8(c, m);
                        c.V0 = c.V0 & 1;
                        c.V0 = c.V0 << 16;
                        c.V1 = 458752;
                        c.A1 = c.V0 + c.V1;
                        goto L_14;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (c.V1 < 3) ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = (c.V1 < 3) ? 1u : 0u;
                        c.RA = 0x80039FE8;
                        func_80084DF8(c, m);
                        c.V0 = c.V0 & 1;
                        c.V0 = c.V0 << 16;
                        c.V1 = 720896;
                        c.A1 = c.V0 + c.V1;
                        goto L_14;
                    }
                    if (c.V0 != 0)
                    {
                        c.A1 = 458752;
                    }
                    else
                    {
                        c.A1 = 458752;
                        c.RA = 0x8003A00C;
                        func_80084DF8(c, m);
                        c.V0 = c.V0 & 2;
                        c.V0 = c.V0 << 16;
                        c.V1 = 917504;
                        c.A1 = c.V1 - c.V0;
                    }
L_14:
                    c.A0 = c.S1;
L_15:
                    c.A2 = 2621;
                    c.RA = 0x8003A028;
                    func_8003E7A4(c, m);
                }
            }
// With bit 256 set and S2 positive, both tables use index ceil(S2/65536). If S3 is below the first
// table entry, func_8003E748 is called with 5898 when S3 is also below the second table (64 bytes
// further on), or with 3932 otherwise.
L_16:
            c.V0 = pm.ReadU32(c.S1 + 88);
            c.V0 = c.V0 & 256;
            if (c.V0 != 0)
            {
                if ((int)c.S2 <= 0)
                {
                    c.V0 = 0xFFFF;
                }
                else
                {
                    c.V0 = 0xFFFF;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V0 << 1;
                    c.At = 0x80090000;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(short)pm.ReadU16(c.At + 29876);
                    c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.At = 0x80090000;
                        c.At = c.At + c.V1;
                        c.V0 = (uint)(short)pm.ReadU16(c.At + 29940);
                        c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = 5898;
                            goto L_17;
                        }
                        c.A1 = 3932;
L_17:
                        c.RA = 0x8003A09C;
                        func_8003E748(c, m);
                    }
                }
            }
            // A nonzero result from func_8003C960(S1, S4, delta) refreshes SP+96 and S2 through
            // the same helpers used at the start, before they are passed on below.
            c.A2 = pm.ReadU32(c.SP + 88);
            c.A0 = c.S1;
            c.A1 = c.S4;
            c.RA = 0x8003A0AC;
            func_8003C960(c, m);
            if (c.V0 == 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = c.S4;
                c.RA = 0x8003A0BC;
                func_8003E510(c, m);
                pm.WriteU32(c.SP + 96, c.V0);
                c.A0 = c.S1;
                c.A1 = c.S4;
                c.RA = 0x8003A0CC;
                func_8003E370(c, m);
                c.A0 = c.S1;
                c.RA = 0x8003A0D4;
                func_8003E218(c, m);
                c.S2 = c.V0;
            }
            // A nonzero result from func_8003AEA8(S1, delta) ends the step. With FP 4, it also
            // sets bit 2048 at offset 88, which turns FP 4 into 3 on the next call.
            c.A1 = pm.ReadU32(c.SP + 88);
            c.A0 = c.S1;
            c.RA = 0x8003A0E4;
            func_8003AEA8(c, m);
            if (c.V0 == 0)
            {
                c.V0 = 4;
            }
            else
            {
                c.V0 = 4;
                if (c.FP != c.V0) goto L_19;
                c.V0 = pm.ReadU32(c.S1 + 88);
                c.V0 = c.V0 | 2048;
                pm.WriteU32(c.S1 + 88, c.V0);
                goto L_19;
            }
            // func_8003C138 receives S1, the SP+96 value, S6 and S4, plus S5 as its fifth argument
            // at SP+16.
            c.A1 = pm.ReadU32(c.SP + 96);
            c.A0 = c.S1;
            c.A2 = c.S6;
            c.A3 = c.S4;
            pm.WriteU32(c.SP + 16, c.S5);
            c.RA = 0x8003A120;
            func_8003C138(c, m);
            // func_8003C298 receives S1, S4, S5 and the entry pointer in registers. S6, the eighth
            // argument, the ninth argument and S0 go in stack slots SP+16 to SP+28, which are its
            // fifth to eighth arguments.
            c.T0 = pm.ReadU32(c.SP + 188);
            c.A3 = pm.ReadU32(c.SP + 80);
            pm.WriteU32(c.SP + 20, c.T0);
            c.T0 = pm.ReadU32(c.SP + 192);
            c.A0 = c.S1;
            c.A1 = c.S4;
            c.A2 = c.S5;
            pm.WriteU32(c.SP + 16, c.S6);
            pm.WriteU32(c.SP + 28, c.S0);
            pm.WriteU32(c.SP + 24, c.T0);
            c.RA = 0x8003A14C;
            func_8003C298(c, m);
// A chain that stops at the first nonzero result. func_8003B100 runs with the entry pointer, the
// sign at SP+56, the eighth and ninth arguments and S2. func_8003B1BC adds the match flag and the
// tenth argument. func_8003AF58 gets the spilled A1, the tenth argument and S2.
L_18:
            c.T0 = pm.ReadU32(c.SP + 188);
            c.A2 = pm.ReadU32(c.SP + 80);
            c.A3 = pm.ReadU32(c.SP + 56);
            pm.WriteU32(c.SP + 16, c.T0);
            c.T0 = pm.ReadU32(c.SP + 192);
            c.A0 = c.S1;
            c.A1 = c.S4;
            pm.WriteU32(c.SP + 24, c.S2);
            pm.WriteU32(c.SP + 20, c.T0);
            c.RA = 0x8003A174;
            func_8003B100(c, m);
            if (c.V0 != 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.T0 = pm.ReadU32(c.SP + 104);
                c.A2 = pm.ReadU32(c.SP + 80);
                c.A3 = pm.ReadU32(c.SP + 56);
                pm.WriteU32(c.SP + 16, c.T0);
                c.T0 = pm.ReadU32(c.SP + 196);
                c.A1 = c.S4;
                pm.WriteU32(c.SP + 20, c.S2);
                pm.WriteU32(c.SP + 24, c.T0);
                c.RA = 0x8003A1A0;
                func_8003B1BC(c, m);
                if (c.V0 != 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A1 = pm.ReadU32(c.SP + 40);
                    c.A2 = pm.ReadU32(c.SP + 196);
                    c.A3 = c.S2;
                    c.RA = 0x8003A1B8;
                    func_8003AF58(c, m);
                }
            }
// Every exit passes through here. Storing the current global word at offset 172 makes the next
// call's delta count only from this call.
L_19:
            c.V0 = 0x800A0000;
            c.V0 = pm.ReadU32(c.V0 + 5084);
            pm.WriteU32(c.S1 + 172, c.V0);
            // Registers are reloaded from the slots written at entry, and SP is raised by 160 to
            // release the frame.
            c.RA = pm.ReadU32(c.SP + 156);
            c.FP = pm.ReadU32(c.SP + 152);
            c.S7 = pm.ReadU32(c.SP + 148);
            c.S6 = pm.ReadU32(c.SP + 144);
            c.S5 = pm.ReadU32(c.SP + 140);
            c.S4 = pm.ReadU32(c.SP + 136);
            c.S3 = pm.ReadU32(c.SP + 132);
            c.S2 = pm.ReadU32(c.SP + 128);
            c.S1 = pm.ReadU32(c.SP + 124);
            c.S0 = pm.ReadU32(c.SP + 120);
            c.SP = c.SP + 160;
        }
    }
}
