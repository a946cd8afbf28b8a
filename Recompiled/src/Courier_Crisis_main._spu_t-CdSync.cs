/*
 * These routines read and write a set of globals just below 0x801D0000, and several of those
 * globals hold pointers through which halfword or word registers are updated. Arguments and
 * results travel in the CpuContext registers (A0–A3 in, V0 out), and each routine that calls
 * another saves RA and any S registers it uses on the emulated stack first. _spu_t_main is a
 * four-mode routine: mode 2 stores a shifted value, modes 0 and 1 record a direction flag and set
 * bits 4–5 of the halfword at offset 426, and mode 3 waits on those bits and then programs a
 * length and a count. _spu_Fw_main and _spu_Fr_main call it in the order 2, then 1 or 0, then 3,
 * because mode 3 reads the flag that modes 0 and 1 set. The routines near the end mostly forward
 * to LibCd or LibCdStream, or return a table entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using CourierCrisis.Shared;

namespace Recompiled
{
    public static partial class Courier_Crisis_main
    {
        /// <summary>
        /// A0 selects the mode and A1/A2 carry its operands. V0 returns 0 on success and 0xFFFFFFFE
        /// (-2) when a wait runs out. A mode that is negative or above 3 returns 0 and does nothing
        /// else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_t_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // The four argument registers are spilled to the caller's home slots. Mode 3 later
            // reads A1 and A2 back from these slots, because the helper it calls may overwrite the
            // registers.
            mem.WriteU32((c.SP), c.A0);
            mem.WriteU32((c.SP + 4), c.A1);
            mem.WriteU32((c.SP + 8), c.A2);
            mem.WriteU32((c.SP + 12), c.A3);
            c.SP = c.SP + unchecked((uint)(-24));
            mem.WriteU32((c.SP + 16), c.S0);
            // After the 24-byte frame is allocated, SP+28 is the old SP+4, so S0 now points at the
            // saved A1 slot.
            c.S0 = c.SP + 28;
            // A2 holds the constant 1 for the mode compare just below, and later as the value that
            // mode 0 stores into the flag global.
            c.A2 = 1;
            mem.WriteU32((c.SP + 20), c.RA);
            if (c.A0 == c.A2)
            {
                mem.WriteU32((c.SP + 24), c.A0);
            }
            else
            {
                mem.WriteU32((c.SP + 24), c.A0);
                // This is a signed compare, so a negative mode lands here and, being non-zero,
                // returns 0.
                c.V0 = unchecked((int)c.A0) < 2 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.A0 == 0)
                    {
                        c.V0 = 0;
                        goto L_800924E4;
                    }
                    c.V0 = 0;
                    goto L_80092618;
                }
                c.V0 = 2u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 3;
                }
                else
                {
                    c.V0 = 3;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = 0;
                        goto L_8009251C;
                    }
                    c.V0 = 0;
                    goto L_80092618;
                }
                // Mode 2 reads the original A1 back from its home slot and shifts it right by the
                // low 5 bits of the shift global at -1248. It stores the result both in the global
                // halfword at -1264 and at offset 422 of the block.
                c.A0 = mem.ReadU32((c.SP + 28));
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1248)));
                c.V1 = 0x801D0000;
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(-1288)));
                c.V0 = c.A0 >> (int)(c.V0 & 31);
                c.At = 0x801D0000;
                mem.WriteU16((c.At + unchecked((uint)(-1264))), unchecked((ushort)(c.V0)));
                mem.WriteU16((c.V1 + 422), unchecked((ushort)(c.V0)));
                c.V0 = 0;
                goto L_80092618;
            }
            // Mode 1 sets the flag word at -1208 to 0. That 0 later makes mode 3 expect bits 4–5
            // to read 0x20 and call func_801C9494.
            c.A1 = 0x801D0000;
            c.A1 = mem.ReadU32(c.A1 + unchecked((uint)(-1288)));
            c.A0 = 0x801D0000;
            c.A0 = mem.ReadU16(c.A0 + unchecked((uint)(-1264)));
            c.V0 = mem.ReadU16((c.A1 + 422));
            c.At = 0x801D0000;
            mem.WriteU32((c.At + unchecked((uint)(-1208))), 0);
            c.V0 = c.V0 & 65535;
            // The write cannot go ahead until the halfword at offset 422 matches the value that
            // mode 2 saved at -1264.
            if (c.V0 == c.A0)
            {
                c.V1 = 0;
            }
            else
            {
                c.V1 = 0;
                c.V1 = c.V1 + 1;
                // V1 starts at 1 and the check comes before each read, so at most 3840 reads are
                // made. On the next pass V1 is 3841 and the routine returns -2, leaving the flag
                // already written but the control bits untouched.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.V1 < 3841 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 4294967294;
                        goto L_80092618;
                    }
                    c.V0 = 4294967294;
                    c.V0 = mem.ReadU16((c.A1 + 422));
                    if (c.V0 == c.A0) break;
                    c.V1 = c.V1 + 1;
                }
                c.V1 = c.V1 + 1;
            }
            c.V1 = 0x801D0000;
            c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(-1288)));
            c.A0 = mem.ReadU16((c.V1 + 426));
            // 0xFFCF clears bits 4 and 5, and OR 0x20 then sets only bit 5. All other bits of the
            // halfword at offset 426 are kept.
            c.V0 = c.A0 & 65487;
            c.A0 = c.V0 | 32;
            mem.WriteU16((c.V1 + 426), unchecked((ushort)(c.A0)));
            c.V0 = 0;
            goto L_80092618;
        // Mode 0 mirrors mode 1, but it stores 1 in the flag at -1208 and sets both bits 4 and 5
        // (0x30).
        L_800924E4:
            c.A1 = 0x801D0000;
            c.A1 = mem.ReadU32(c.A1 + unchecked((uint)(-1288)));
            c.A0 = 0x801D0000;
            c.A0 = mem.ReadU16(c.A0 + unchecked((uint)(-1264)));
            c.V0 = mem.ReadU16((c.A1 + 422));
            c.At = 0x801D0000;
            mem.WriteU32((c.At + unchecked((uint)(-1208))), c.A2);
            c.V0 = c.V0 & 65535;
            if (c.V0 == c.A0)
            {
                c.V1 = 0;
            }
            else
            {
                c.V1 = 0;
                c.V1 = c.V1 + 1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.V1 < 3841 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 4294967294;
                        goto L_80092618;
                    }
                    c.V0 = 4294967294;
                    c.V0 = mem.ReadU16((c.A1 + 422));
                    if (c.V0 == c.A0) break;
                    c.V1 = c.V1 + 1;
                }
                c.V1 = c.V1 + 1;
            }
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1288)));
            c.A0 = mem.ReadU16((c.V0 + 426));
            c.A0 = c.A0 | 48;
            mem.WriteU16((c.V0 + 426), unchecked((ushort)(c.A0)));
            c.V0 = 0;
            goto L_80092618;
        // Mode 3 first picks the value that bits 4–5 must show, based on the flag left by mode 0
        // or 1: 0x30 if the flag is 1, otherwise 0x20.
        L_8009251C:
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1208)));
            if (c.V0 != c.A2)
            {
                c.A0 = 32;
            }
            else
            {
                c.A0 = 32;
                c.A0 = 48;
            }
            c.A1 = 0x801D0000;
            c.A1 = mem.ReadU32(c.A1 + unchecked((uint)(-1288)));
            c.V1 = 0;
            c.V0 = mem.ReadU16((c.A1 + 426));
            c.A0 = c.A0 & 65535;
            c.V0 = c.V0 & 48;
            // This wait has the same 3840-read limit as the others. It compares only bits 4–5
            // (mask 48) of the halfword at offset 426 against the expected value.
            if (c.V0 == c.A0)
            {
                c.V1 = c.V1 + 1;
            }
            else
            {
                c.V1 = c.V1 + 1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.V1 < 3841 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 4294967294;
                        goto L_80092618;
                    }
                    c.V0 = 4294967294;
                    c.V0 = mem.ReadU16((c.A1 + 426));
                    c.V0 = c.V0 & 48;
                    if (c.V0 == c.A0) break;
                    c.V1 = c.V1 + 1;
                }
                c.V1 = c.V1 + 1;
            }
            c.V1 = 0x801D0000;
            c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(-1208)));
            c.V0 = 1;
            // With flag 1, func_801C94C0 writes 0x22000000 into the top byte's low nibble field;
            // otherwise func_801C9494 writes 0x20000000. Both paths set A2 to 0x01000000 for the
            // final command word.
            if (c.V1 == c.V0)
            {
                // S0 moves from the A1 home slot to the A2 home slot, so S0-4 is the original A1
                // and S0 is the original A2.
                c.S0 = c.S0 + 4;
                c.RA = 2149355884; // 0x801C916C
                func_801C94C0(c, m);
                c.A2 = 16777216;
            }
            else
            {
                c.S0 = c.S0 + 4;
                c.RA = 2149355900; // 0x801C917C
                func_801C9494(c, m);
                c.A2 = 16777216;
            }
            c.A0 = mem.ReadU32((c.S0 - 4));
            c.At = 0x801D0000;
            // The original A1 is cached in the global at -1204 and then written through the
            // pointer held at -1284.
            mem.WriteU32((c.At + unchecked((uint)(-1204))), c.A0);
            c.A0 = mem.ReadU32(c.S0);
            c.A1 = 0x801D0000;
            c.A1 = mem.ReadU32(c.A1 + unchecked((uint)(-1284)));
            // This is the original A2 divided by 64, rounded up. For example, 100 gives 100>>6 = 1
            // plus 1 for the non-zero remainder 36, so 2 is stored at -1200.
            c.V1 = c.A0 >> 6;
            c.V0 = c.A0 & 63;
            c.V0 = 0u < c.V0 ? 1u : 0u;
            c.A0 = 0x801D0000;
            c.A0 = mem.ReadU32(c.A0 + unchecked((uint)(-1204)));
            c.V1 = c.V1 + c.V0;
            c.At = 0x801D0000;
            mem.WriteU32((c.At + unchecked((uint)(-1200))), c.V1);
            mem.WriteU32((c.A1), c.A0);
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1200)));
            c.V1 = 0x801D0000;
            c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(-1280)));
            // The count goes in the upper 16 bits and 16 in the lower bits. A count of 2 gives
            // 0x00020010, which is written through the pointer at -1280.
            c.V0 = c.V0 << 16;
            c.V0 = c.V0 | 16;
            mem.WriteU32((c.V1), c.V0);
            c.V1 = 0x801D0000;
            c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(-1208)));
            c.V0 = 1;
            // Flag other than 1 gives 0x01000201; flag 1 drops bit 0 and gives 0x01000200. The
            // chosen word is written through the pointer at -1276.
            if (c.V1 != c.V0)
            {
                c.A2 = c.A2 | 513;
            }
            else
            {
                c.A2 = c.A2 | 513;
                c.A2 = 16777216;
                c.A2 = c.A2 | 512;
            }
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1276)));
            mem.WriteU32((c.V0), c.A2);
            c.V0 = 0;
        // All modes exit here. The routine restores RA and S0 and releases the 24-byte frame, and
        // V0 keeps whatever status the path set.
        L_80092618:
            c.RA = mem.ReadU32((c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// A0 and A1 go either to func_801C8C54, when the word at -1260 is non-zero, or to
        /// _spu_t_main modes 2, 1 and 3. The second operand is always returned in V0, and any -2
        /// timeout from _spu_t_main is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fw_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1260)));
            c.SP = c.SP + unchecked((uint)(-32));
            mem.WriteU32((c.SP + 20), c.S1);
            c.S1 = c.A0;
            mem.WriteU32((c.SP + 16), c.S0);
            c.S0 = c.A1;
            if (c.V0 != 0)
            {
                mem.WriteU32((c.SP + 24), c.RA);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.RA = 2149356168; // 0x801C9288
                func_801C8C54(c, m);
                c.V0 = c.S0;
            }
            else
            {
                mem.WriteU32((c.SP + 24), c.RA);
                c.V0 = 0x801D0000;
                // The saved halfword at -1264 is shifted left by the same shift that mode 2
                // applies to the right. Mode 2 then writes that halfword back to offset 422
                // unchanged, unless its top bits are lost to the left shift.
                c.V0 = mem.ReadU16(c.V0 + unchecked((uint)(-1264)));
                c.A1 = 0x801D0000;
                c.A1 = mem.ReadU32(c.A1 + unchecked((uint)(-1248)));
                c.A0 = 2;
                c.A1 = c.V0 << (int)(c.A1 & 31);
                c.RA = 2149356124; // 0x801C925C
                _spu_t_main(c, m);
                c.A0 = 1;
                c.RA = 2149356132; // 0x801C9264
                _spu_t_main(c, m);
                // Mode 1 has already set the flag to 0, so mode 3 waits for 0x20, calls
                // func_801C9494 and issues 0x01000201. It takes the caller's A0 as its first
                // operand and A1 as the length.
                c.A0 = 3;
                c.A1 = c.S1;
                c.A2 = c.S0;
                c.RA = 2149356148; // 0x801C9274
                _spu_t_main(c, m);
                c.V0 = c.S0;
            }
            c.RA = mem.ReadU32((c.SP + 24));
            c.S1 = mem.ReadU32((c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// This follows the non-zero-flag path of _spu_Fw_main, but it uses mode 0 in place of mode
        /// 1. Mode 3 therefore sees flag 1, waits for 0x30, calls func_801C94C0 and issues
        /// 0x01000200. The original A1 is returned in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fr_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)(-32));
            mem.WriteU32((c.SP + 20), c.S1);
            c.S1 = c.A0;
            mem.WriteU32((c.SP + 16), c.S0);
            c.S0 = c.A1;
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU16(c.V0 + unchecked((uint)(-1264)));
            c.A1 = 0x801D0000;
            c.A1 = mem.ReadU32(c.A1 + unchecked((uint)(-1248)));
            c.A0 = 2;
            mem.WriteU32((c.SP + 24), c.RA);
            c.A1 = c.V0 << (int)(c.A1 & 31);
            c.RA = 2149356248; // 0x801C92D8
            _spu_t_main(c, m);
            c.A0 = 0;
            c.RA = 2149356256; // 0x801C92E0
            _spu_t_main(c, m);
            c.A0 = 3;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = 2149356272; // 0x801C92F0
            _spu_t_main(c, m);
            c.V0 = c.S0;
            c.RA = mem.ReadU32((c.SP + 24));
            c.S1 = mem.ReadU32((c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// A halfword is stored at base + 2*A0, where the base is the pointer at -1288. If A2 is 0,
        /// A1 is stored as is; otherwise A1 is first shifted right by the global shift. V0 is left
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FsetRXX_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            if (c.A2 != 0)
            {
                c.V0 = c.A0 << 1;
            }
            else
            {
                c.V0 = c.A0 << 1;
                c.V1 = 0x801D0000;
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(-1288)));
                c.V0 = c.V0 + c.V1;
                mem.WriteU16((c.V0), unchecked((ushort)(c.A1)));
                return;
            }
            c.A0 = 0x801D0000;
            c.A0 = mem.ReadU32(c.A0 + unchecked((uint)(-1288)));
            c.V1 = 0x801D0000;
            c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(-1248)));
            c.V0 = c.V0 + c.A0;
            c.V1 = c.A1 >> (int)(c.V1 & 31);
            mem.WriteU16((c.V0), unchecked((ushort)(c.V1)));
        }

        /// <summary>
        /// When the word at -1252 is non-zero, A1 is rounded up to a multiple of the divisor at
        /// -1244. It is first shifted right and then, based on the index in A0, either returned or
        /// stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FsetRXXa_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1252)));
            if (c.V0 == 0)
            {
                c.A2 = c.A0;
            }
            else
            {
                c.A2 = c.A0;
                c.A0 = 0x801D0000;
                c.A0 = mem.ReadU32(c.A0 + unchecked((uint)(-1244)));
                if (c.A0 != 0)
                {
                    c.LO = c.A1 / c.A0;
                    c.HI = c.A1 % c.A0;
                }
                // A zero divisor leads to Bios.Break, and the quotient and remainder registers are
                // left as they were.
                if (c.A0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.V0 = c.HI;
                if (c.V0 != 0)
                {
                    // A non-zero remainder adds one divisor and clears the bits in the mask word
                    // at -1240. For example, with a divisor of 8, a mask of 7 and A1 = 13, the
                    // result is (13+8) & ~7 = 16.
                    c.V0 = 0x801D0000;
                    c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1240)));
                    c.A1 = c.A1 + c.A0;
                    c.V0 = ~(0 | c.V0);
                    c.A1 = c.A1 & c.V0;
                }
            }
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1248)));
            c.A3 = c.A1 >> (int)(c.V0 & 31);
            c.V0 = 4294967294;
            // Index -2 returns the rounded value without storing anything, and index -1 returns
            // the shifted value's low 16 bits without storing anything. Any other index stores the
            // shifted value at base + 2*index and returns the rounded value.
            if (c.A2 == c.V0)
            {
                c.V0 = 0xFFFFFFFF;
                c.V0 = c.A1;
                return;
            }
            c.V0 = 0xFFFFFFFF;
            if (c.A2 == c.V0)
            {
                c.V0 = c.A1;
                c.V0 = c.A3 & 65535;
                return;
            }
            c.V0 = c.A1;
            c.A0 = 0x801D0000;
            c.A0 = mem.ReadU32(c.A0 + unchecked((uint)(-1288)));
            c.V1 = c.A2 << 1;
            c.V1 = c.V1 + c.A0;
            mem.WriteU16((c.V1), unchecked((ushort)(c.A3)));
        }

        /// <summary>
        /// The halfword at base + 2*A0 is read. If A1 is -1 it is returned raw; otherwise it is
        /// returned shifted left by the global shift, the reverse of the shift used by the setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FgetRXXa_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1288)));
            c.A0 = c.A0 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0xFFFFFFFF;
            c.A0 = mem.ReadU16((c.A0));
            if (c.A1 != c.V0)
            {
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1248)));
                c.V0 = c.A0 << (int)(c.V0 & 31);
                return;
            }
            c.V0 = c.A0;
        }

        /// <summary>
        /// Bits 16–18 of the word pointed to by -1272 are cleared (mask 0xFFF8FFFF) and written
        /// back. A second read-modify-write then ORs in 0x30000 when A0 is non-zero, or 0x50000
        /// when A0 is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FsetPCR_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.A1 = 0x801D0000;
            c.A1 = mem.ReadU32(c.A1 + unchecked((uint)(-1272)));
            c.V1 = 0xFFF80000;
            c.V0 = mem.ReadU32((c.A1));
            c.V1 = c.V1 | 65535;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32((c.A1), c.V0);
            if (c.A0 != 0)
            {
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1272)));
                c.V1 = mem.ReadU32((c.V0));
                c.A0 = 196608;
            }
            else
            {
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1272)));
                c.V1 = mem.ReadU32((c.V0));
                c.A0 = 327680;
            }
            c.V1 = c.V1 | c.A0;
            mem.WriteU32((c.V0), c.V1);
        }

        /// <summary>
        /// This is a read-modify-write of the word pointed to by -1268. Bits 24–27 are cleared with
        /// 0xF0FFFFFF and bit 29 is set. Bits 28–31 are kept, so bit 29 is ORed in rather than
        /// assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C9494(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.A0 = 0x801D0000;
            c.A0 = mem.ReadU32(c.A0 + unchecked((uint)(-1268)));
            c.V1 = 0xF0FF0000;
            c.V0 = mem.ReadU32((c.A0));
            c.V1 = c.V1 | 65535;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x20000000;
            c.V0 = c.V0 | c.V1;
            mem.WriteU32((c.A0), c.V0);
        }

        /// <summary>
        /// This matches func_801C9494 but ORs in 0x22000000, setting bit 25 as well as bit 29.
        /// _spu_t_main picks this variant when the flag word at -1208 is 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C94C0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.A0 = 0x801D0000;
            c.A0 = mem.ReadU32(c.A0 + unchecked((uint)(-1268)));
            c.V1 = 0xF0FF0000;
            c.V0 = mem.ReadU32((c.A0));
            c.V1 = c.V1 | 65535;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x22000000;
            c.V0 = c.V0 | c.V1;
            mem.WriteU32((c.A0), c.V0);
        }

        /// <summary>
        /// This is a busy delay of 60 iterations, each of which polls interrupts. A stack-local
        /// value starting at 13 is multiplied by 13 each pass, as (v*2 + v)*4 + v = 13v, wrapping
        /// at 32 bits, and the product is never used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fw1ts_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)(-8));
            c.V0 = 13;
            mem.WriteU32((c.SP + 4), c.V0);
            mem.WriteU32((c.SP), 0);
            while (true)
            {
                c.V0 = mem.ReadU32((c.SP));
                c.V0 = unchecked((int)c.V0) < 60 ? 1u : 0u;
                if (c.V0 == 0) break;
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32((c.SP + 4));
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                mem.WriteU32((c.SP + 4), c.V0);
                c.V0 = mem.ReadU32((c.SP));
                c.V0 = c.V0 + 1;
                mem.WriteU32((c.SP), c.V0);
                c.V0 = mem.ReadU32((c.SP));
            }
            c.SP = c.SP + 8;
        }

        /// <summary>
        /// T2 and T1 are loaded before Dispatcher.Call, and the caller's A0 and A1 are passed
        /// through untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C9554(CpuContext c, IMemory m)
        {
            c.T2 = 176;
            c.T1 = 7;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// The caller's A0 becomes the second argument, and DMACallback_main is called with 4 as
        /// the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SpuDataCallback_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)(-24));
            mem.WriteU32((c.SP + 16), c.RA);
            c.A1 = c.A0;
            c.A0 = 4;
            c.RA = 2149356920; // 0x801C9578
            DMACallback_main(c, m);
            c.RA = mem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Each value is masked to its low 15 bits (0x7FFF), so bit 15 is always written as 0. The
        /// values are stored at offsets 384 and 386 of the block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetCommonMasterVolume(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1288)));
            c.A0 = c.A0 & 32767;
            mem.WriteU16((c.V0 + 384), unchecked((ushort)(c.A0)));
            c.A0 = c.A1 & 32767;
            mem.WriteU16((c.V0 + 386), unchecked((ushort)(c.A0)));
        }

        /// <summary>
        /// Unlike the master volume, these two values are not masked. They are only truncated to 16
        /// bits when stored at offsets 432 and 434.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetCommonCDVolume(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1288)));
            mem.WriteU16((c.V0 + 432), unchecked((ushort)(c.A0)));
            mem.WriteU16((c.V0 + 434), unchecked((ushort)(c.A1)));
        }

        /// <summary>
        /// Only bit 0 of the halfword at offset 426 changes: it is cleared when A0 is 0 and set
        /// otherwise. Bits 4–5 used by _spu_t_main are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetCommonCDMix(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            if (c.A0 == 0)
            {
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1288)));
                c.V1 = mem.ReadU16((c.V0 + 426));
                c.V1 = c.V1 & 65534;
            }
            else
            {
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-1288)));
                c.V1 = mem.ReadU16((c.V0 + 426));
                c.V1 = c.V1 | 1;
            }
            mem.WriteU16((c.V0 + 426), unchecked((ushort)(c.V1)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StSetRing(CpuContext c, IMemory m)
        {
            LibCdStream.StSetRing(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdInit_main(CpuContext c, IMemory m)
        {
            LibCd.CdInit(c, m);
        }

        /// <summary>
        /// The dispatcher helper is called with A0 = 0xF0000003 and A1 = 32. func_801C96F8 and
        /// func_801C9720 are identical except that both pass A1 = 64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C96D0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)(-24));
            mem.WriteU32((c.SP + 16), c.RA);
            c.A0 = 0xF0000000;
            c.A0 = c.A0 | 3;
            c.A1 = 32;
            c.RA = 2149357288; // 0x801C96E8
            func_801C9554(c, m);
            c.RA = mem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C96F8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)(-24));
            mem.WriteU32((c.SP + 16), c.RA);
            c.A0 = 0xF0000000;
            c.A0 = c.A0 | 3;
            c.A1 = 64;
            c.RA = 2149357328; // 0x801C9710
            func_801C9554(c, m);
            c.RA = mem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C9720(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)(-24));
            mem.WriteU32((c.SP + 16), c.RA);
            c.A0 = 0xF0000000;
            c.A0 = c.A0 | 3;
            c.A1 = 64;
            c.RA = 2149357368; // 0x801C9738
            func_801C9554(c, m);
            c.RA = mem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdStatus_main(CpuContext c, IMemory m)
        {
            LibCd.CdStatus(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdMode_main(CpuContext c, IMemory m)
        {
            LibCd.CdMode(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdLastCom_main(CpuContext c, IMemory m)
        {
            LibCd.CdLastCom(c, m);
        }

        /// <summary>
        /// The fixed address 0x801D0000-244 is returned in V0 without reading memory, so callers
        /// get a pointer to the stored position rather than a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdLastPos_main(CpuContext c, IMemory m)
        {
            c.V0 = 0x801D0000;
            c.V0 = c.V0 + unchecked((uint)(-244));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReset_main(CpuContext c, IMemory m)
        {
            LibCd.CdReset(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdFlush_main(CpuContext c, IMemory m)
        {
            LibCd.CdFlush(c, m);
        }

        /// <summary>
        /// The previous value of the word at -260 is loaded into V0 before A0 replaces it, so the
        /// old setting is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdSetDebug_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(-260)));
            c.At = 0x801D0000;
            mem.WriteU32((c.At + unchecked((uint)(-260))), c.A0);
        }

        /// <summary>
        /// Only the low byte of A0 is used. Codes 0–27 return the word at 0x801D0000-232 + 4*code,
        /// and larger codes return the fixed address 0x801C0000+1636.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdComstr_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.A0 = c.A0 & 255;
            c.V0 = c.A0 < 28 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = c.A0 << 2;
                c.At = 0x801D0000;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU32(c.At + unchecked((uint)(-232)));
                return;
            }
            c.V0 = c.A0 << 2;
            c.V0 = 0x801C0000;
            c.V0 = c.V0 + 1636;
        }

        /// <summary>
        /// This uses the same lookup as CdComstr_main, with 7 entries in a table at 0x801D0000-104.
        /// Codes from 7 up return the same fixed address 0x801C0000+1636.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdIntstr_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.A0 = c.A0 & 255;
            c.V0 = c.A0 < 7 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = c.A0 << 2;
                c.At = 0x801D0000;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU32(c.At + unchecked((uint)(-104)));
                return;
            }
            c.V0 = c.A0 << 2;
            c.V0 = 0x801C0000;
            c.V0 = c.V0 + 1636;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdSync_main(CpuContext c, IMemory m)
        {
            LibCd.CdSync(c, m);
        }
    }
}
