/*
 * Fills records whose address arrives in A1 (halfwords +0x40, +0x44, +0x46, +0x4C and words +0x5C,
 * +0x64) and drives a shared state block: the halfword at 0x800BF8A4 with neighbours 0x800BF8A8,
 * 0x800BF8AA, 0x800BF8B0 and the word 0x800BF8C8. Each method takes the CPU context and memory,
 * casts memory to PSMemory and hands results back in registers, mostly V0. Several setters store
 * 32-bit values equal to numbers that name methods here (0x80045A48, 0x80045CA0, 0x80045D34,
 * 0x80045D6C, 0x80045DAC, 0x80045E84). func_80045CA0 and func_80045D34 clear +0x5C when they act.
 * Two bytes relative to GP, +0x6E4 and +0x6C0, gate func_80045B5C, and other methods here set
 * them.
 */
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Fills the record at A1: +0x64 gets 0x80045938, built as the upper half 0x80040000 plus
        /// 0x5938. +0x4C gets 1 and +0x40 gets 0x19, and +0x46, +0x1C and +0x24 are cleared. It
        /// also zeroes the word 0x800A17F0, which func_80045CA0 compares against 0x800A16C8 and
        /// 0x800A16D4. Returns 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800459A8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5938u;
            a.WriteU32(c.A1 + 0x64u, c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0x19u;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            a.WriteU16(c.A1 + 0x46u, (ushort)0);
            a.WriteU32(c.A1 + 0x1Cu, 0u);
            a.WriteU32(c.A1 + 0x24u, 0u);
            c.At = 0x800A0000u;
            a.WriteU32(c.At + 0x17F0u, 0u);
            c.V0 = 0u;
        }
        /// <summary>
        /// Same record writes as func_800459A8 but with 0x38 in +0x40; +0x1C, +0x24 and 0x800A17F0
        /// are left as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800459E0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5938u;
            a.WriteU32(c.A1 + 0x64u, c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0x38u;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 0u;
            a.WriteU16(c.A1 + 0x46u, (ushort)0);
        }
        /// <summary>
        /// Zeroes the shared words 0x800BF8B8, 0x800BF8C0 and 0x800BF8D0 (0x800C0000 minus 0x748,
        /// 0x740, 0x730), then fills +0x64, +0x4C, +0x40 and +0x46 as func_800459A8 does. V0 is
        /// built first and stored only after the globals, because At is reloaded for each global
        /// address. func_80045ECC tests two of these words.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045A08(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5938u;
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x748u, 0u);
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x740u, 0u);
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x730u, 0u);
            a.WriteU32(c.A1 + 0x64u, c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0x19u;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 0u;
            a.WriteU16(c.A1 + 0x46u, (ushort)0);
        }
        /// <summary>
        /// Stores 0x8004503C in +0x64, the value func_80045B5C, func_80045DD8 and func_80045E24 put
        /// in 0x800BF8C8. Sets +0x40 to 0x10 and the GP+0x6E4 byte to 4; any nonzero value there
        /// makes func_80045B5C return at once. It also clears +0x46, +0x5C and the words from
        /// 0x800A0FA4 to 0x800A0FB0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045A48(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x503Cu;
            a.WriteU32(c.A1 + 0x64u, c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0x10u;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 4u;
            a.WriteU8(c.GP + 0x6E4u, (byte)c.V0);
            a.WriteU16(c.A1 + 0x46u, (ushort)0);
            a.WriteU32(c.A1 + 0x5Cu, 0u);
            c.At = 0x800A0000u;
            a.WriteU32(c.At + 0xFA8u, 0u);
            c.At = 0x800A0000u;
            a.WriteU32(c.At + 0xFA4u, 0u);
            c.At = 0x800A0000u;
            a.WriteU32(c.At + 0xFA8u, 0u);
            c.At = 0x800A0000u;
            a.WriteU32(c.At + 0xFACu, 0u);
            c.At = 0x800A0000u;
            a.WriteU32(c.At + 0xFB0u, 0u);
            c.V0 = 0u;
        }
        /// <summary>
        /// Stores 0x80045A48, the number that names func_80045A48, in +0x64, then sets +0x4C to 1
        /// and +0x40 to 0xC and clears +0x46.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045AA4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5A48u;
            a.WriteU32(c.A1 + 0x64u, c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0xCu;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 0u;
            a.WriteU16(c.A1 + 0x46u, (ushort)0);
        }
        /// <summary>
        /// Writes +0x46 = 4, +0x4C = 1, +0x44 = 0x4000 and +0x40 = 8 without touching +0x64.
        /// Returns 1 in V0, where the setters above return 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045ACC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 4u;
            a.WriteU16(c.A1 + 0x46u, (ushort)c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0x4000u;
            a.WriteU16(c.A1 + 0x44u, (ushort)c.V0);
            c.V0 = 8u;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 1u;
        }
        /// <summary>
        /// Identical to func_80045ACC except that +0x40 gets 9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045AF4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 4u;
            a.WriteU16(c.A1 + 0x46u, (ushort)c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0x4000u;
            a.WriteU16(c.A1 + 0x44u, (ushort)c.V0);
            c.V0 = 9u;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 1u;
        }
        /// <summary>
        /// Writes +0x44 = 0x4000 and +0x40 = 0xA, then clears +0x46 and the +0x4C flag that most
        /// setters here set to 1. Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045B1C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x4000u;
            a.WriteU16(c.A1 + 0x44u, (ushort)c.V0);
            c.V0 = 0xAu;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 0u;
            a.WriteU16(c.A1 + 0x46u, (ushort)0);
            a.WriteU16(c.A1 + 0x4Cu, (ushort)0);
        }
        /// <summary>
        /// Identical to func_80045B1C except that +0x40 gets 0xB.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045B3C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x4000u;
            a.WriteU16(c.A1 + 0x44u, (ushort)c.V0);
            c.V0 = 0xBu;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 0u;
            a.WriteU16(c.A1 + 0x46u, (ushort)0);
            a.WriteU16(c.A1 + 0x4Cu, (ushort)0);
        }
        /// <summary>
        /// Uses the low byte of A0, sign-extended, as an argument that picks state 0x1A or 0x1B for
        /// the halfword at 0x800BF8A4. It exits with nothing written when GP+0x6E4 is nonzero or
        /// when the state is 0x1A or 0x1B and the argument is not 2. It also exits when the mode
        /// byte GP+0x6C0 is not 0, 7 or 8, when mode 7 meets state 10, when mode 8 meets state 11,
        /// or when the state is 0xD.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045B5C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            // On the early return V0 still holds the nonzero gate byte. A2 gets the argument on
            // both paths so it survives A0 being reused for the mode byte and later the state
            // address.
            c.V0 = a.ReadU8(c.GP + 0x6E4u);
            if (c.V0 != 0u) {
                c.A2 = c.A0;
                return;
            }
            c.A2 = c.A0;
            c.A1 = 0x800C0000u;
            c.A1 = a.ReadU16(c.A1 - 0x75Cu);
            // Unsigned test: state minus 0x1A is below 2 only for 0x1A and 0x1B; a smaller state
            // wraps to a huge value and fails.
            c.V0 = c.A1 - 0x1Au;
            c.V0 = c.V0 < 0x2u ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = c.A0 << 24;
            } else {
                // Shifting left then arithmetically right by 24 sign-extends the low byte: 0x102
                // gives 2, 0xFE gives -2.
                c.V0 = c.A0 << 24;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V1 = 2u;
                if (c.V0 != c.V1) {
                    goto L2;
                }
            }
            // Modes 0, 7 and 8 reach L0, except mode 7 with state 10 and mode 8 with state 11;
            // every other case ends at L2.
            c.A0 = a.ReadU8(c.GP + 0x6C0u);
            c.V0 = 7u;
            if (c.A0 != c.V0) {
                c.V0 = 8u;
            } else {
                c.V0 = 8u;
                c.V1 = c.A1 & 0xFFFFu;
                c.V0 = 10u;
                if (c.V1 != c.V0) {
                    c.V0 = 8u;
                    goto L0;
                }
                c.V0 = 8u;
            }
            if (c.A0 != c.V0) {
                c.V1 = c.A1 & 0xFFFFu;
            } else {
                c.V1 = c.A1 & 0xFFFFu;
                c.V0 = 11u;
                if (c.V1 != c.V0) {
                    goto L0;
                }
            }
            // Reached by modes other than 7 and 8, and by mode 7 with state 10 or mode 8 with
            // state 11; of these, only mode 0 goes on.
            if (c.A0 != 0u) {
                goto L2;
            }
L0:
            c.A0 = 0x800C0000u;
            c.A0 = c.A0 - 0x75Cu;
            c.V1 = a.ReadU16(c.A0);
            c.V0 = 0xDu;
            if (c.V1 == c.V0) {
                c.A1 = 1u;
                return;
            }
            c.A1 = 1u;
            // Argument 1 gives state 0x1B with 0x800BF8AA = 5, 0x800BF8A8 = 0xC000 and word
            // 0x800A1494 = 1. Argument 0 gives state 0x1A with 0x4000 and zeroes. Argument 2 gives
            // state 0x1B with 0xC000 but zeroes 0x800BF8AA and 0x800A1494.
            c.V0 = c.A2 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                // 0x800BF8B0 (state address + 0xC) gets 1 on every path past the 0xD check, before
                // the argument is tested further.
                a.WriteU16(c.A0 + 0xCu, (ushort)c.A1);
            } else {
                a.WriteU16(c.A0 + 0xCu, (ushort)c.A1);
                c.V0 = 5u;
                c.At = 0x800C0000u;
                a.WriteU16(c.At - 0x756u, (ushort)c.V0);
                c.V0 = 0xC000u;
                c.At = 0x800C0000u;
                a.WriteU16(c.At - 0x758u, (ushort)c.V0);
                c.V0 = 0x1Bu;
                c.At = 0x800A0000u;
                // V1 is 1 on this arm, so 0x800A1494 becomes nonzero only for argument 1.
                a.WriteU32(c.At + 0x1494u, c.V1);
                a.WriteU16(c.A0, (ushort)c.V0);
                goto L1;
            }
            if (c.V1 != 0u) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                c.V0 = 0x4000u;
                c.At = 0x800C0000u;
                a.WriteU16(c.At - 0x758u, (ushort)c.V0);
                c.V0 = 0x1Au;
                c.At = 0x800A0000u;
                a.WriteU32(c.At + 0x1494u, 0u);
                c.At = 0x800C0000u;
                a.WriteU16(c.At - 0x756u, (ushort)0);
                a.WriteU16(c.A0, (ushort)c.V0);
                goto L1;
            }
            // Any other argument, such as 3 or 0xFF read as -1, changes nothing beyond 0x800BF8B0,
            // yet still reaches L1.
            if (c.V1 != c.V0) {
                c.V0 = 0xC000u;
            } else {
                c.V0 = 0xC000u;
                c.At = 0x800C0000u;
                a.WriteU16(c.At - 0x758u, (ushort)c.V0);
                c.V0 = 0x1Bu;
                c.At = 0x800A0000u;
                a.WriteU32(c.At + 0x1494u, 0u);
                c.At = 0x800C0000u;
                a.WriteU16(c.At - 0x756u, (ushort)0);
                a.WriteU16(c.A0, (ushort)c.V0);
                a.WriteU16(c.A0 + 0xCu, (ushort)c.A1);
            }
// Every path that passed the 0xD check stores 0x8004503C in 0x800BF8C8. func_80045ECC clears that
// word, with 0x800BF8B8 and 0x800BF8C0, whenever one of them is nonzero.
L1:
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x503Cu;
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x738u, c.V0);
L2: ;
        }
        /// <summary>
        /// Chooses 4 or 5 for the GP+0x6E4 byte from signed comparisons of words at 0x800A1560,
        /// 0x800A16C8, 0x800A16D4 and 0x800A17F0. It then clears +0x5C of the record at A1 and
        /// calls func_80045DD8. A 0x18-byte stack frame keeps RA across that call, and both are
        /// restored on every exit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045CA0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU32(c.V0 + 0x1560u);
            c.SP = c.SP - 0x18u;
            // If 0x800A1560 is negative and 16C8 < 17F0, it returns V0 = 0 with nothing written;
            // otherwise it picks 5. If 0x800A1560 is not negative, 16C8 >= 17F0 gives 5, else 4
            // when 17F0 < 16D4, else 5. Example: 1560 = 0, 16C8 = 3, 17F0 = 5, 16D4 = 7 gives 4.
            if ((int)c.V0 >= 0) {
                a.WriteU32(c.SP + 0x10u, c.RA);
            } else {
                a.WriteU32(c.SP + 0x10u, c.RA);
                c.V1 = 0x800A0000u;
                c.V1 = a.ReadU32(c.V1 + 0x17F0u);
                c.V0 = 0x800A0000u;
                c.V0 = a.ReadU32(c.V0 + 0x16C8u);
                // Comparisons are signed, so a word such as 0xFFFFFFFF counts as -1, below 0.
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = 0u;
                    goto L0;
                }
                c.V0 = 0u;
                goto L2;
            }
            c.V1 = 0x800A0000u;
            c.V1 = a.ReadU32(c.V1 + 0x17F0u);
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU32(c.V0 + 0x16C8u);
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 5u;
                goto L1;
            }
            c.V0 = 5u;
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU32(c.V0 + 0x16D4u);
            c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = 4u;
                goto L1;
            }
            c.V0 = 4u;
L0:
            c.V0 = 5u;
L1:
            a.WriteU8(c.GP + 0x6E4u, (byte)c.V0);
            // Clears the 0x80045CA0 that func_80045D6C stores in +0x5C.
            a.WriteU32(c.A1 + 0x5Cu, 0u);
            // RA is overwritten for the call, so the copy saved at SP+0x10 is reloaded at L2.
            c.RA = 0x80045D24u;
            func_80045DD8(c, m);
L2:
            c.RA = a.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x18u;
        }
        /// <summary>
        /// Reads the byte at 0x800A151C; sign extension does not change the zero test. If it is
        /// zero, it clears +0x5C of the record, the 0x80045D34 that func_80045DAC stored, and calls
        /// func_80045E24, which returns 0. Otherwise it returns 0 with nothing changed. RA is kept
        /// in a 0x18-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045D34(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 0x151Cu);
            c.SP = c.SP - 0x18u;
            if (c.V0 != 0u) {
                a.WriteU32(c.SP + 0x10u, c.RA);
            } else {
                a.WriteU32(c.SP + 0x10u, c.RA);
                a.WriteU32(c.A1 + 0x5Cu, 0u);
                c.RA = 0x80045D50u;
                func_80045E24(c, m);
                goto L0;
            }
            c.V0 = 0u;
L0:
            c.RA = a.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x18u;
        }
        /// <summary>
        /// Stores its own name's number 0x80045D6C in +0x64 and 0x80045CA0 in +0x5C, and sets +0x4C
        /// = 1 and +0x40 = 0x2A. Sets GP+0x6E4 to 3, which keeps func_80045B5C inactive while that
        /// byte stays nonzero. Clears +0x46 and +0x44 and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045D6C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5D6Cu;
            a.WriteU32(c.A1 + 0x64u, c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0x2Au;
            a.WriteU16(c.A1 + 0x40u, (ushort)c.V0);
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5CA0u;
            a.WriteU32(c.A1 + 0x5Cu, c.V0);
            c.V0 = 3u;
            a.WriteU8(c.GP + 0x6E4u, (byte)c.V0);
            c.V0 = 0u;
            a.WriteU16(c.A1 + 0x46u, (ushort)0);
            a.WriteU16(c.A1 + 0x44u, (ushort)0);
        }
        /// <summary>
        /// Stores 0x80045DAC in +0x64 and 0x80045D34 in +0x5C, sets +0x4C and clears +0x44. Unlike
        /// func_80045D6C it leaves +0x40, +0x46 and GP+0x6E4 untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045DAC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5DACu;
            a.WriteU32(c.A1 + 0x64u, c.V0);
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5D34u;
            a.WriteU32(c.A1 + 0x5Cu, c.V0);
            c.V0 = 1u;
            a.WriteU16(c.A1 + 0x4Cu, (ushort)c.V0);
            c.V0 = 0u;
            a.WriteU16(c.A1 + 0x44u, (ushort)0);
        }
        /// <summary>
        /// Sets state 0x2B: 0x800BF8B0 = 1, 0x800BF8AA = 3, 0x800BF8A8 = 0xC000 and 0x800BF8C8 =
        /// 0x8004503C. It also zeroes the mode byte GP+0x6C0, which is one of the modes that let
        /// func_80045B5C reach its state switch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045DD8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x2Bu;
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x75Cu, (ushort)c.V0);
            c.V0 = 1u;
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x750u, (ushort)c.V0);
            c.V0 = 3u;
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x756u, (ushort)c.V0);
            c.V0 = 0xC000u;
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x758u, (ushort)c.V0);
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x503Cu;
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x738u, c.V0);
            a.WriteU8(c.GP + 0x6C0u, (byte)0);
            c.V0 = 0u;
        }
        /// <summary>
        /// Like func_80045DD8 but for state 1. It writes 1 to both 0x800BF8A4 and 0x800BF8B0 from
        /// the same V0 and zeroes 0x800BF8AA and 0x800BF8A8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045E24(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x75Cu, (ushort)c.V0);
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x750u, (ushort)c.V0);
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x503Cu;
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x738u, c.V0);
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x756u, (ushort)0);
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x758u, (ushort)0);
            a.WriteU8(c.GP + 0x6C0u, (byte)0);
            c.V0 = 0u;
        }
        /// <summary>
        /// Zeroes 0x800BF8A8 and stores 0x80045E84, the number naming the next method, in
        /// 0x800BF8C8; V0 still holds that value on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045E64(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80040000u;
            c.V0 = c.V0 + 0x5E84u;
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x758u, (ushort)0);
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x738u, c.V0);
        }
        /// <summary>
        /// Sets state 0x12 with 0x800BF8A8 = 0x4000 and mode byte 6. It clears 0x800BF8B0,
        /// 0x800BF8AA, 0x800BF8C8 (undoing func_80045E64's store) and the halfword 0x800A159C, then
        /// returns 1. While the mode stays 6, func_80045B5C returns without writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045E84(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x12u;
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x75Cu, (ushort)c.V0);
            c.V0 = 0x4000u;
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x758u, (ushort)c.V0);
            c.V0 = 0x6u;
            a.WriteU8(c.GP + 0x6C0u, (byte)c.V0);
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x750u, (ushort)0);
            c.At = 0x800C0000u;
            a.WriteU16(c.At - 0x756u, (ushort)0);
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x738u, 0u);
            c.At = 0x800A0000u;
            a.WriteU16(c.At + 0x159Cu, (ushort)0);
            c.V0 = 1u;
        }
        /// <summary>
        /// Takes a code in A0 and returns 0 or -1 (0xFFFFFFFF) in V0. It zeroes 0x800BF8C0,
        /// 0x800BF8C8 and 0x800BF8B8 if any of them is nonzero. Then, if bit 64 of the word at
        /// 0x800E8F10 is set, it returns 0. Otherwise codes 0x14, 0x15, 0x16 and 0x2C return -1 and
        /// leave the word alone. Any other code sets the bit and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80045ECC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800C0000u;
            c.V0 = a.ReadU32(c.V0 - 0x740u);
            c.SP = c.SP - 0x18u;
            // The first nonzero word sends control to the clearing writes; only when all three are
            // zero does it jump past them to L0.
            if (c.V0 != 0u) {
                a.WriteU32(c.SP + 0x10u, c.RA);
            } else {
                a.WriteU32(c.SP + 0x10u, c.RA);
                c.V0 = 0x800C0000u;
                c.V0 = a.ReadU32(c.V0 - 0x738u);
                if (c.V0 == 0u) {
                    c.V0 = 0x800C0000u;
                    c.V0 = a.ReadU32(c.V0 - 0x748u);
                    if (c.V0 == 0u) {
                        goto L0;
                    }
                }
            }
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x740u, 0u);
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x738u, 0u);
            c.At = 0x800C0000u;
            a.WriteU32(c.At - 0x748u, 0u);
L0:
            c.A1 = 0x800F0000u;
            c.A1 = c.A1 - 0x70F0u;
            c.V1 = a.ReadU32(c.A1);
            c.V0 = c.V1 & 64u;
            if (c.V0 != 0u) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                // Code minus 0x14 is below 2 unsigned only for 0x14 and 0x15; smaller codes wrap
                // around and fail.
                c.V0 = c.A0 - 0x14u;
                c.V0 = c.V0 < 0x2u ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = uint.MaxValue;
                } else {
                    c.V0 = uint.MaxValue;
                    c.V0 = 0x16u;
                    if (c.A0 == c.V0) {
                        c.V0 = 0x2Cu;
                    } else {
                        c.V0 = 0x2Cu;
                        if (c.A0 == c.V0) {
                            c.V0 = c.V1 | 64u;
                        } else {
                            c.V0 = c.V1 | 64u;
                            c.A0 = 0x800F0000u;
                            c.A0 = a.ReadU32(c.A0 - 0x6F98u);
                            if (c.A0 == 0u) {
                                // Bit 64 is stored on both arms before the 0x800E9068 test. A
                                // second call with an unlisted code therefore returns 0 at once
                                // unless the bit was cleared in between.
                                a.WriteU32(c.A1, c.V0);
                                goto L1;
                            }
                            a.WriteU32(c.A1, c.V0);
                            c.RA = 0x80045F7Cu;
                            // func_80014338 runs with the flag already stored. 0x800E9068
                            // (0x800F0000 - 0x6F98) is zeroed only after the call, and V0 is then
                            // forced to 0, so the callee's V0 is not returned.
                            func_80014338(c, m);
                            c.At = 0x800F0000u;
                            a.WriteU32(c.At - 0x6F98u, 0u);
                            c.V0 = 0u;
                            goto L2;
                        }
                    }
                    // Codes 0x16 and 0x2C end here with -1; 0x14 and 0x15 got -1 earlier.
                    c.V0 = uint.MaxValue;
                    goto L2;
L1:
                    c.V0 = 0u;
                }
            }
L2:
            c.RA = a.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x18u;
        }
    }
}
