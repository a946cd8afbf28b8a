/*
 * Routines that choose and run a numbered mode loop, and test conditions for leaving or switching
 * modes. They share GP-relative flag words and fixed-address globals. func_80062C40 resets the
 * flags. func_80062C88 reads those flags and the results of func_8006C008 and func_8006BB88 to
 * pick a starting mode, prepares it through func_800630A8, then loops. Each pass waits in
 * VSync_game and calls the handler a table gives for the mode word in its frame, until a handler
 * entry sets the exit word. func_80063170, func_80063204 and func_800632E0 compare the word at
 * 0x800A13DC minus the value from func_800631CC against a threshold. func_80063204 and
 * func_800632E0, like func_80062C88, then set GP+0x1BC and call func_80066E74 with 0x800AD19C. All
 * methods use the registers in CpuContext: arguments go in A0-A3 and results in V0, and each saves
 * the callee-saved registers and RA it changes on the stack.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Builds two 32-bit words, each from two 16-bit halves taken from func_80084E2C and
    /// func_80084DF8 results. It XORs both with the words at 0x800A1478 and 0x800A13DC, passes the
    /// first to func_80084E20 and the second to func_80084E54.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062B74(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 0x20;
        psm.WriteU32((uint)(c.SP + 0x18U), c.RA);
        psm.WriteU32((uint)(c.SP + 0x14U), c.S1);
        psm.WriteU32((uint)(c.SP + 0x10U), c.S0);
        c.RA = 0x80062B88U;
        /* jal func_80084E2C */
        func_80084E2C(c, m);
        // Only the low 16 bits are kept; this is the low half of the first word. Example: V0 =
        // 0x12345678 gives S1 = 0x5678.
        c.S1 = (uint)((uint)(c.V0) & 0xFFFF);
        c.RA = 0x80062B90U;
        /* jal func_80084DF8 */
        func_80084DF8(c, m);
        c.S0 = (uint)((uint)(c.V0) & 0xFFFF);
        // If the second 16-bit value equals the first, func_80084DF8 is called once more and its
        // value replaces it; there is a single retry, so the two halves can still end up equal.
        if (c.S1 == c.S0) {
            c.RA = 0x80062BA4U;
            /* jal func_80084DF8 */
            func_80084DF8(c, m);
            c.S0 = (uint)((uint)(c.V0) & 0xFFFF);
        }
        c.RA = 0x80062BB0U;
        /* jal func_80084DF8 */
        func_80084DF8(c, m);
        // The next func_80084DF8 result becomes the high half of the first word; the shift drops
        // its own upper bits, so S1 = (value << 16) | low half.
        c.V0 = c.V0 << 16;
        c.S1 = (uint)(c.S1 | c.V0);
        c.RA = 0x80062BBCU;
        /* jal func_80084E2C */
        func_80084E2C(c, m);
        // A last func_80084E2C result becomes the high half of the second word, combined into S0
        // below.
        c.V0 = c.V0 << 16;
        c.V1 = 0x800A0000U;
        c.V1 = psm.ReadU32((uint)(c.V1 + 0x1478));
        c.A0 = 0x800A0000U;
        c.A0 = psm.ReadU32((uint)(c.A0 + 0x13DC));
        c.A1 = 0x800A0000U;
        // A0 and A1 both load the word at 0x800A13DC; each output word is XORed with it and with
        // the word at 0x800A1478.
        c.A1 = psm.ReadU32((uint)(c.A1 + 0x13DC));
        c.S0 = (uint)(c.S0 | c.V0);
        c.S1 = (uint)(c.S1 ^ c.V1);
        c.S0 = (uint)(c.S0 ^ c.V1);
        c.S0 = (uint)(c.S0 ^ c.A1);
        // A0 carries the first word to func_80084E20; S0 is callee-saved, so it survives that call
        // and is moved to A0 for func_80084E54.
        c.A0 = (uint)(c.S1 ^ c.A0);
        c.RA = 0x80062BF0U;
        /* jal func_80084E20 */
        func_80084E20(c, m);
        c.A0 = c.S0;
        c.RA = 0x80062BF8U;
        /* jal func_80084E54 */
        func_80084E54(c, m);
        c.RA = psm.ReadU32((uint)(c.SP + 0x18U));
        c.S1 = psm.ReadU32((uint)(c.SP + 0x14U));
        c.S0 = psm.ReadU32((uint)(c.SP + 0x10U));
        c.SP = c.SP + 0x20;
        return; 
    }
    /// <summary>
    /// Returns in V0 the bitwise OR of the results of func_80082ECC and func_80083174, called in
    /// that order. The first result is held in S0 across the second call. Example: 0x4 and 0x1 give
    /// 0x5.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062C10(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 0x18;
        psm.WriteU32((uint)(c.SP + 0x14U), c.RA);
        psm.WriteU32((uint)(c.SP + 0x10U), c.S0);
        c.RA = 0x80062C20U;
        /* jal func_80082ECC */
        func_80082ECC(c, m);
        c.S0 = c.V0;
        c.RA = 0x80062C28U;
        /* jal func_80083174 */
        func_80083174(c, m);
        c.V0 = (uint)(c.S0 | c.V0);
        c.RA = psm.ReadU32((uint)(c.SP + 0x14U));
        c.S0 = psm.ReadU32((uint)(c.SP + 0x10U));
        c.SP = c.SP + 0x18;
        return; 
    }
    /// <summary>
    /// Resets the GP-relative flags read by func_80062C88 and func_800632E0. GP+0x1C4 becomes 1,
    /// GP+0x1D8 and GP+0x1DC become 0xFFFFFFFF, and the other eleven listed words become 0. It uses
    /// no stack frame and changes only V0 among registers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062C40(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        /* addiu $v0, $zero, 1 */
        c.V0 = 0 + 1;
        // func_80062C88 tests this word for 1 twice: once to pick mode 2 first, and once to decide
        // whether to call func_80066530.
        psm.WriteU32((uint)(c.GP + 0x1C4), c.V0);
        /* addiu $v0, $zero, -1 */
        c.V0 = 0xFFFFFFFFU;
        psm.WriteU32((uint)(c.GP + 0x1B0), 0);
        psm.WriteU32((uint)(c.GP + 0x1B4), 0);
        psm.WriteU32((uint)(c.GP + 0x1B8), 0);
        psm.WriteU32((uint)(c.GP + 0x1C8), 0);
        psm.WriteU32((uint)(c.GP + 0x1CC), 0);
        psm.WriteU32((uint)(c.GP + 0x1D0), 0);
        psm.WriteU32((uint)(c.GP + 0x524), 0);
        psm.WriteU32((uint)(c.GP + 0x1BC), 0);
        psm.WriteU32((uint)(c.GP + 0x1D4), 0);
        psm.WriteU32((uint)(c.GP + 0x1D8), c.V0);
        psm.WriteU32((uint)(c.GP + 0x1DC), c.V0);
        psm.WriteU32((uint)(c.GP + 0x1C0), 0);
        psm.WriteU32((uint)(c.GP + 0x1E0), 0);
        return; 
    }
    /// <summary>
    /// Runs a mode loop. It picks a starting mode number into the word at SP+0x18 and prepares it
    /// with func_800630A8. On each pass it polls interrupts, waits in VSync_game, and calls the
    /// handler that the table at 0x800106AC gives for the current mode. The loop ends once the word
    /// at SP+0x20 is nonzero. Handlers receive A0 = SP+0x18, and the mode is re-read from there
    /// after calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062C88(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        // The 0xFD8-byte frame holds the mode at +0x18, the previous mode at +0x1C and the exit
        // word at +0x20. Five words at +0xFB0 are cleared on each mode change, and the saved S0,
        // S1 and RA sit at +0xFC8 to +0xFD0. The word at +0x10 is the stack argument slot for
        // func_80067030.
        c.SP = c.SP - 0xFD8;
        psm.WriteU32((uint)(c.SP + 0xFCCU), c.S1);
        /* addiu $s1, $zero, 1 */
        c.S1 = 0 + 1;
        psm.WriteU32((uint)(c.SP + 0xFD0U), c.RA);
        psm.WriteU32((uint)(c.SP + 0xFC8U), c.S0);
        // GP+0x1C8 is set to 1 here and back to 0 just before returning.
        psm.WriteU32((uint)(c.GP + 0x1C8), c.S1);
        c.RA = 0x80062CA8U;
        /* jal func_80062B74 */
        func_80062B74(c, m);
        /* lw $v0, 0x1C4($gp) */
        c.V0 = psm.ReadU32((uint)(c.GP + 0x1C4));
        // GP+0x1C4 equal to 1 selects mode 2. That branch calls func_8006C014 with A0 = 0 and
        // func_80066E74 with 0x800AD19C (0x800B0000 - 0x2E64), and clears GP+0x1CC.
        if (c.V0 != c.S1) {
            c.A0 = 0u;
        } else {
            c.A0 = 0u;
            c.V0 = 0 + 2;
            psm.WriteU32((uint)(c.SP + 0x18U), c.V0);
            c.RA = 0x80062CC4U;
            /* jal func_8006C014 */
            func_8006C014(c, m);
            c.A0 = 0x800B0000U;
            /* addiu $a0, $a0, -0x2E64 */
            c.A0 = (uint)(c.A0 + -11876);
            c.RA = 0x80062CD4U;
            /* jal func_80066E74 */
            func_80066E74(c, m);
            psm.WriteU32((uint)(c.GP + 0x1CC), 0u);
            goto L_modeSelected;
        }
        /* lw $v0, 0x1B4($gp) */
        c.V0 = psm.ReadU32((uint)(c.GP + 0x1B4));
        // If any of GP+0x1B4, GP+0x1B0 or GP+0x1B8 is nonzero the mode is 2; only when all three
        // are zero does control go to L_checkResume.
        if (c.V0 != 0) {
            c.V0 = 0 + 2;
        } else {
            c.V0 = 0 + 2;
            /* lw $v0, 0x1B0($gp) */
            c.V0 = psm.ReadU32((uint)(c.GP + 0x1B0));
            if (c.V0 != 0) {
                c.V0 = 0 + 2;
            } else {
                c.V0 = 0 + 2;
                /* lw $v0, 0x1B8($gp) */
                c.V0 = psm.ReadU32((uint)(c.GP + 0x1B8));
                if (c.V0 == 0) {
                    c.V0 = 0 + 2;
                    goto L_checkResume;
                }
                c.V0 = 0 + 2;
            }
        }
        psm.WriteU32((uint)(c.SP + 0x18U), c.V0);
        c.RA = 0x80062D18U;
        /* jal func_8006C008 */
        func_8006C008(c, m);
        /* addiu $v1, $zero, 3 */
        c.V1 = 0 + 3;
        // Mode 2 is kept either way. When func_8006C008 returns 3, the method also sets GP+0x1BC
        // to 1 and calls func_80066E74 with 0x800AD19C.
        if (c.V0 != c.V1) {
            /* addiu $v0, $zero, 1 */
            c.V0 = 0 + 1;
            goto L_modeSelected;
        }
        /* addiu $v0, $zero, 1 */
        c.V0 = 0 + 1;
        psm.WriteU32((uint)(c.GP + 0x1BC), c.V0);
        c.A0 = 0x800B0000U;
        /* addiu $a0, $a0, -0x2E64 */
        c.A0 = (uint)(c.A0 + -11876);
        c.RA = 0x80062D38U;
        /* jal func_80066E74 */
        func_80066E74(c, m);
        goto L_modeSelected;
    // GP+0x1CC equal to 1 gives mode 3. The word is cleared here, so a later run takes this path
    // only if it is set again.
    L_checkResume:
        /* lw $v0, 0x1CC($gp) */
        c.V0 = psm.ReadU32((uint)(c.GP + 0x1CC));
        if (c.V0 != c.S1) {
            /* addiu $v0, $zero, 3 */
            c.V0 = 0 + 3;
        } else {
            /* addiu $v0, $zero, 3 */
            c.V0 = 0 + 3;
            psm.WriteU32((uint)(c.SP + 0x18U), c.V0);
            psm.WriteU32((uint)(c.GP + 0x1CC), 0u);
            goto L_modeSelected;
        }
        c.RA = 0x80062D68U;
        /* jal func_8006BB88 */
        func_8006BB88(c, m);
        /* addiu $v1, $zero, 3 */
        c.V1 = 0 + 3;
        // When func_8006BB88 returns 3, the mode is 1 and one word in a table at 0x800AD1BC is
        // cleared. The word's offset is (first * 5 + second) * 8: first is the sign-extended low
        // half of func_8006BC4C's result and second is func_8006BBF4's result. Example: 2 and 3
        // give (10 + 3) * 8 = 0x68, so the word at 0x800AD224 is zeroed.
        if (c.V0 == c.V1) {
            c.RA = 0x80062D7CU;
            /* jal func_8006BC4C */
            func_8006BC4C(c, m);
            c.S0 = c.V0;
            c.RA = 0x80062D84U;
            /* jal func_8006BBF4 */
            func_8006BBF4(c, m);
            // Shift left then arithmetic shift right by 16 sign-extends the low half, so 0xFFFF
            // becomes -1 before the multiply.
            c.S0 = c.S0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.V1 = c.S0 << 2;
            c.V1 = (uint)(c.V1 + c.S0);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V1 = c.V1 << 3;
            c.At = 0x800B0000U;
            c.At = (uint)(c.At + c.V1);
            psm.WriteU32((uint)(c.At - 0x2E44), 0u);
            psm.WriteU32((uint)(c.SP + 0x18U), c.S1);
        } else {
            c.RA = 0x80062DB8U;
            /* jal func_8006C008 */
            func_8006C008(c, m);
            /* addiu $v1, $zero, 2 */
            c.V1 = 0 + 2;
            // If func_8006C008 returns anything but 2, the mode is 10 (0xA). Otherwise, if
            // func_8006BB88 returns anything but 1, the mode is 16 (0x10).
            if (c.V0 != c.V1) {
                c.V0 = 0 + 0xA;
            } else {
                c.V0 = 0 + 0xA;
                c.RA = 0x80062DCCU;
                /* jal func_8006BB88 */
                func_8006BB88(c, m);
                c.A2 = c.V0;
                if (c.A2 != c.S1) {
                    c.V0 = 0 + 0x10;
                } else {
                    c.V0 = 0 + 0x10;
                    // The word pair at 0x800A97FC (0x800B0000 - 0x6804) and 0x800A9800 is only
                    // read or written on this path, where func_8006BB88 returned 1.
                    c.A1 = 0x800B0000U;
                    /* addiu $a1, $a1, -0x6804 */
                    c.A1 = (uint)(c.A1 + -26628);
                    c.V0 = psm.ReadU32((uint)(c.A1 + 0));
                    // When the word at 0x800A97FC is nonzero and the word at 0x800A9800 is below
                    // the word at 0x800AD19C as unsigned numbers, the mode is 17 (0x11) and
                    // nothing is written. A zero word at 0x800A97FC skips this test.
                    if (c.V0 != 0) {
                        c.V1 = 0x800B0000U;
                        /* lw $v1, -0x2E64($v1) */
                        c.V1 = psm.ReadU32((uint)(c.V1 - 0x2E64));
                        c.V0 = 0x800B0000U;
                        /* lw $v0, -0x6800($v0) */
                        c.V0 = psm.ReadU32((uint)(c.V0 - 0x6800));
                        /* sltu $v0, $v0, $v1 */
                        c.V0 = c.V0 < c.V1 ? 1U : 0U;
                        if (c.V0 != 0) {
                            c.V0 = 0 + 0x11;
                            goto L_storeMode;
                        }
                        c.V0 = 0 + 0x11;
                    }
                    c.V1 = 0x800B0000U;
                    /* addiu $v1, $v1, -0x2E64 */
                    c.V1 = (uint)(c.V1 + -11876);
                    c.A0 = psm.ReadU32((uint)(c.V1 + 0));
                    c.V0 = psm.ReadU32((uint)(c.A1 + 4));
                    // When the word at 0x800AD19C equals the one at 0x800A9800, it is decremented
                    // first. Either way the pair at 0x800A97FC then gets 1 and the current
                    // 0x800AD19C word, and the mode becomes 15 (0xF). Example: both hold 5, so
                    // 0x800AD19C and 0x800A9800 both end at 4.
                    if (c.A0 != c.V0) {
                        /* addiu $v0, $a0, -1 */
                        c.V0 = (uint)(c.A0 + -1);
                    } else {
                        /* addiu $v0, $a0, -1 */
                        c.V0 = (uint)(c.A0 + -1);
                        psm.WriteU32((uint)(c.V1 + 0), c.V0);
                    }
                    /* lw $v1, 0x0($v1) */
                    c.V1 = psm.ReadU32((uint)(c.V1 + 0));
                    c.V0 = 0 + 0xF;
                    psm.WriteU32((uint)(c.A1 + 0), c.A2);
                    psm.WriteU32((uint)(c.SP + 0x18U), c.V0);
                    psm.WriteU32((uint)(c.A1 + 4), c.V1);
                    goto L_modeSelected;
                }
            }
        // Shared store for modes 10, 16 and 17 chosen in the branches above.
        L_storeMode:
            psm.WriteU32((uint)(c.SP + 0x18U), c.V0);
        }
    // GP+0x1D0 is cleared, and func_800630A8 prepares the chosen mode through the same pointer the
    // handlers get.
    L_modeSelected:
        psm.WriteU32((uint)(c.GP + 0x1D0), 0u);
        c.A0 = c.SP + 0x18;
        c.RA = 0x80062E58U;
        /* jal func_800630A8 */
        func_800630A8(c, m);
        c.V1 = psm.ReadU32((uint)(c.GP + 0x1C4));
        c.V0 = 0 + 1;
        // func_80066530 is called only if GP+0x1C4 is still 1 after func_800630A8.
        if (c.V1 != c.V0) {
            c.V0 = 0xFFFFFFFFU;
        } else {
            c.V0 = 0xFFFFFFFFU;
            c.RA = 0x80062E70U;
            /* jal func_80066530 */
            func_80066530(c, m);
            c.V0 = 0xFFFFFFFFU;
        }
        // The exit word starts at 0 and the previous mode at 0xFFFFFFFF. That differs from every
        // mode chosen above, so the first pass runs the mode-change code.
        psm.WriteU32((uint)(c.SP + 0x20U), 0u);
        psm.WriteU32((uint)(c.SP + 0x1CU), c.V0);
        // The three flags tested at the start are cleared once the mode is chosen.
        psm.WriteU32((uint)(c.GP + 0x1B0), 0u);
        psm.WriteU32((uint)(c.GP + 0x1B4), 0u);
        psm.WriteU32((uint)(c.GP + 0x1B8), 0u);
        c.RA = 0x80062E90U;
        /* jal func_8001161C */
        func_8001161C(c, m);
        c.V0 = psm.ReadU32((uint)(c.SP + 0x20U));
        // The loop body runs only while the exit word at SP+0x20 reads 0; it is tested here and
        // after every pass.
        if (c.V0 == 0) {
            /* li $s0, 1 */
            c.S0 = 0 + 1;
            do {
                // Each pass polls interrupts and calls VSync_game with A0 = 0 before reading the
                // mode, so each handler runs at most once per VSync_game return.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = 0u;
                c.RA = 0x80062EACU;
                /* jal VSync_game */
                VSync_game(c, m);
                c.V1 = psm.ReadU32((uint)(c.SP + 0x18U));
                c.V0 = psm.ReadU32((uint)(c.SP + 0x1CU));
                // Mode-change work runs only when the mode differs from the one recorded at
                // SP+0x1C.
                if (c.V1 == c.V0) {
                    /* sltiu $v0, $v1, 0x13 */
                    c.V0 = c.V1 < 0x13U ? 1U : 0U;
                } else {
                    /* sltiu $v0, $v1, 0x13 */
                    c.V0 = c.V1 < 0x13U ? 1U : 0U;
                    c.RA = 0x80062EC8U;
                    /* jal func_800687BC */
                    func_800687BC(c, m);
                    c.V1 = psm.ReadU32((uint)(c.SP + 0x18U));
                    c.V0 = 0 + 0x12;
                    // Modes 9, 10 and 18 (0x12) skip the func_80067030 set-up; mode - 9 as
                    // unsigned is below 2 only for 9 and 10.
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(c.V1 - 9);
                    } else {
                        c.V0 = (uint)(c.V1 - 9);
                        /* sltiu $v0, $v0, 2 */
                        c.V0 = c.V0 < 2U ? 1U : 0U;
                        if (c.V0 == 0) {
                            c.RA = 0x80062EECU;
                            /* jal func_8006DA00 */
                            func_8006DA00(c, m);
                            c.A0 = c.V0;
                            c.RA = 0x80062EF4U;
                            /* jal func_80069D80 */
                            func_80069D80(c, m);
                            c.V1 = psm.ReadU32((uint)(c.SP + 0x18U));
                            // func_80067030 gets A0 = the mode pointer and A1 = the word at
                            // GP+0x1AC. A2 is the mode's entry in the word table at 0x800985CC
                            // (0x800A0000 - 0x7A34 + mode * 4); mode 3, for example, reads
                            // 0x800985D8. A3 is the sign-extended low half of func_80069D80's
                            // result, and the stack slot at SP+0x10 holds 1.
                            c.A1 = psm.ReadU32((uint)(c.GP + 0x1AC));
                            psm.WriteU32((uint)(c.SP + 0x10U), c.S0);
                            c.V1 = c.V1 << 2;
                            c.At = 0x800A0000U;
                            c.At = (uint)(c.At + c.V1);
                            c.A2 = psm.ReadU32((uint)(c.At - 0x7A34));
                            c.A0 = c.SP + 0x18;
                            c.V0 = c.V0 << 16;
                            c.A3 = (uint)((int)c.V0 >> 16);
                            c.RA = 0x80062F20U;
                            /* jal func_80067030 */
                            func_80067030(c, m);
                            c.RA = 0x80062F28U;
                            /* jal func_80062C10 */
                            func_80062C10(c, m);
                        }
                    }
                    // The previous-mode word takes the mode as it stands after the calls above.
                    // The five words at SP+0xFB0 to SP+0xFC0 are cleared on every change.
                    c.V0 = psm.ReadU32((uint)(c.SP + 0x18U));
                    psm.WriteU32((uint)(c.SP + 0xFB0U), 0u);
                    psm.WriteU32((uint)(c.SP + 0xFB4U), 0u);
                    psm.WriteU32((uint)(c.SP + 0xFB8U), 0u);
                    psm.WriteU32((uint)(c.SP + 0xFBCU), 0u);
                    psm.WriteU32((uint)(c.SP + 0xFC0U), 0u);
                    psm.WriteU32((uint)(c.SP + 0x1CU), c.V0);
                    c.V1 = psm.ReadU32((uint)(c.SP + 0x18U));
                    /* sltiu $v0, $v1, 0x13 */
                    c.V0 = c.V1 < 0x13U ? 1U : 0U;
                }
                // Modes 0 to 18 index a table of code addresses at 0x800106AC. A mode of 0x13 or
                // more runs no handler, and the loop waits for the next pass.
                if (c.V0 == 0) {
                    /* sll $v0, $v1, 2 */
                    c.V0 = c.V1 << 2;
                } else {
                    /* sll $v0, $v1, 2 */
                    c.V0 = c.V1 << 2;
                    c.At = 0x80010000U;
                    c.At = (uint)(c.At + c.V0);
                    c.V0 = psm.ReadU32((uint)(c.At + 0x6AC));
                    // Sixteen listed addresses call a handler with A0 = SP+0x18, and the
                    // 0x80063070 entry sets the exit word instead. Any other address is passed to
                    // Dispatcher.Call, and the method returns straight after it.
                    switch (c.V0) {
                        case 0x80062F70U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062F78U;
                            /* jal func_8006445C */
                            func_8006445C(c, m);
                            break;
                        case 0x80062F80U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062F88U;
                            /* jal func_800644F8 */
                            func_800644F8(c, m);
                            break;
                        case 0x80062F90U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062F98U;
                            /* jal func_80065DAC */
                            func_80065DAC(c, m);
                            break;
                        case 0x80062FA0U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062FA8U;
                            /* jal func_80065F94 */
                            func_80065F94(c, m);
                            break;
                        case 0x80062FB0U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062FB8U;
                            /* jal func_800661AC */
                            func_800661AC(c, m);
                            break;
                        case 0x80062FC0U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062FC8U;
                            /* jal func_800655C8 */
                            func_800655C8(c, m);
                            break;
                        case 0x80062FD0U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062FD8U;
                            /* jal func_80065B28 */
                            func_80065B28(c, m);
                            break;
                        case 0x80062FE0U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062FE8U;
                            /* jal func_800659A0 */
                            func_800659A0(c, m);
                            break;
                        case 0x80062FF0U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80062FF8U;
                            /* jal func_80064E50 */
                            func_80064E50(c, m);
                            break;
                        case 0x80063000U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80063008U;
                            /* jal func_80065070 */
                            func_80065070(c, m);
                            break;
                        case 0x80063010U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80063018U;
                            /* jal func_80065424 */
                            func_80065424(c, m);
                            break;
                        case 0x80063020U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80063028U;
                            /* jal func_80064560 */
                            func_80064560(c, m);
                            break;
                        case 0x80063030U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80063038U;
                            /* jal func_8006464C */
                            func_8006464C(c, m);
                            break;
                        case 0x80063040U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80063048U;
                            /* jal func_80064834 */
                            func_80064834(c, m);
                            break;
                        case 0x80063050U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80063058U;
                            /* jal func_80064880 */
                            func_80064880(c, m);
                            break;
                        case 0x80063060U:
                            c.A0 = c.SP + 0x18;
                            c.RA = 0x80063068U;
                            /* jal func_800648C4 */
                            func_800648C4(c, m);
                            break;
                        case 0x80063070U:
                            // S0 holds 1 here, so the loop ends after this pass.
                            psm.WriteU32((uint)(c.SP + 0x20U), c.S0);
                            break;
                        default:
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
                c.V0 = psm.ReadU32((uint)(c.SP + 0x20U));
            } while (c.V0 == 0);
        }
        // After the loop, func_80068A40 gets the mode pointer; then GP+0x1C8 goes back to 0 and
        // the saved registers are restored.
        c.A0 = c.SP + 0x18;
        c.RA = 0x8006308CU;
        /* jal func_80068A40 */
        func_80068A40(c, m);
        psm.WriteU32((uint)(c.GP + 0x1C8), 0u);
        c.RA = psm.ReadU32((uint)(c.SP + 0xFD0U));
        c.S1 = psm.ReadU32((uint)(c.SP + 0xFCCU));
        c.S0 = psm.ReadU32((uint)(c.SP + 0xFC8U));
        c.SP = c.SP + 0xFD8;
        return; 
    }
    /// <summary>
    /// Prepares a mode through a fixed series of calls with global writes between them. The mode
    /// pointer from A0 is kept in S0 and passed to func_800641D8 last.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800630A8(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 0x18;
        psm.WriteU32((uint)(c.SP + 0x10U), c.S0);
        c.S0 = c.A0;
        psm.WriteU32((uint)(c.SP + 0x14U), c.RA);
        c.A0 = 0u;
        c.RA = 0x800630C0U;
        /* jal func_8006A6E0 */
        func_8006A6E0(c, m);
        c.RA = 0x800630C8U;
        /* jal func_80062C10 */
        func_80062C10(c, m);
        // Zeros the words at 0x800A0DAC and 0x800A1484 before func_8007F800 and func_80011310 run.
        c.At = 0x800A0000U;
        psm.WriteU32((uint)(c.At + 0xDAC), 0u);
        c.At = 0x800A0000U;
        psm.WriteU32((uint)(c.At + 0x1484), 0u);
        c.RA = 0x800630E0U;
        /* jal func_8007F800 */
        func_8007F800(c, m);
        c.RA = 0x800630E8U;
        /* jal func_80011310 */
        func_80011310(c, m);
        // Copies the word at 0x800A13F0 to 0x800A1558 before func_800218F8 (A0 = 0x28A0), and
        // again after func_800596EC. So 0x800A1558 ends with the value 0x800A13F0 holds after
        // those calls.
        c.V0 = 0x800A0000U;
        c.V0 = psm.ReadU32((uint)(c.V0 + 0x13F0));
        c.At = 0x800A0000U;
        psm.WriteU32((uint)(c.At + 0x1558), c.V0);
        c.A0 = 0 + 0x28A0;
        c.RA = 0x80063100U;
        /* jal func_800218F8 */
        func_800218F8(c, m);
        c.RA = 0x80063108U;
        /* jal func_80073AEC */
        func_80073AEC(c, m);
        c.RA = 0x80063110U;
        /* jal func_800596EC */
        func_800596EC(c, m);
        // The word at 0x800A0DAC is read after the calls above and used as an address; the word it
        // points to is set to 0.
        c.V0 = 0x800A0000U;
        c.V0 = psm.ReadU32((uint)(c.V0 + 0xDAC));
        c.V1 = 0x800A0000U;
        c.V1 = psm.ReadU32((uint)(c.V1 + 0x13F0));
        psm.WriteU32((uint)(c.V0 + 0u), 0u);
        c.At = 0x800A0000U;
        psm.WriteU32((uint)(c.At + 0x1558), c.V1);
        c.A0 = 0 + 0x22;
        c.RA = 0x80063134U;
        /* jal func_8005C418 */
        func_8005C418(c, m);
        c.A0 = 0 + 0x22;
        // Rounds func_8005C418's result up to a multiple of 0x800. Example: 0x1234 + 0x7FF =
        // 0x1A33, masked with 0xFFFFF800, gives 0x1800; 0 stays 0 and 0x800 stays 0x800.
        // func_8007BC80 then gets A0 = 0x22, A1 = 0 and the rounded value in A2.
        c.V0 = (uint)(c.V0 + 0x7FF);
        /* li $a2, 0xFFFFF800 */
        c.A2 = 4294965248U;
        c.A1 = 0u;
        c.A2 = (uint)(c.V0 & c.A2);
        c.RA = 0x8006314CU;
        /* jal func_8007BC80 */
        func_8007BC80(c, m);
        c.RA = 0x80063154U;
        /* jal func_80056FB0 */
        func_80056FB0(c, m);
        c.A0 = c.S0;
        c.RA = 0x8006315CU;
        /* jal func_800641D8 */
        func_800641D8(c, m);
        c.RA = psm.ReadU32((uint)(c.SP + 0x14U));
        c.S0 = psm.ReadU32((uint)(c.SP + 0x10U));
        c.SP = c.SP + 0x18;
        return; 
    }
    /// <summary>
    /// Returns 1 in V0 only when func_80086220 returns a positive signed value and the word at
    /// 0x800A13DC minus func_800631CC's value is at least 0x708 as a signed number; otherwise 0.
    /// Example: 5000 - 3000 = 2000 is at least 1800, giving 1. A stored value above the word makes
    /// the difference negative and gives 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063170(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 0x20;
        psm.WriteU32((uint)(c.SP + 0x18U), c.RA);
        psm.WriteU32((uint)(c.SP + 0x14U), c.S1);
        psm.WriteU32((uint)(c.SP + 0x10U), c.S0);
        c.RA = 0x80063184U;
        /* jal func_800631CC */
        func_800631CC(c, m);
        c.S0 = 0u;
        c.S1 = c.V0;
        c.RA = 0x80063190U;
        /* jal func_80086220 */
        func_80086220(c, m);
        {
            var t = (long)(int)c.V0;
            if (t <= 0) {
                c.V0 = c.S0;
            } else {
                c.V0 = c.S0;
                c.V0 = 0x800A0000U;
                c.V0 = psm.ReadU32((uint)(c.V0 + 0x13DC));
                c.V0 = (uint)(c.V0 - c.S1);
                // The compare yields 1 when the difference is below 0x708; XOR with 1 turns that
                // into the at-least result.
                c.V0 = (long)(int)c.V0 < (long)0x708 ? 1U : 0U;
                c.S0 = c.V0 ^ 1u;
                c.V0 = c.S0;
            }
        }
        c.RA = psm.ReadU32((uint)(c.SP + 0x18U));
        c.S1 = psm.ReadU32((uint)(c.SP + 0x14U));
        c.S0 = psm.ReadU32((uint)(c.SP + 0x10U));
        c.SP = c.SP + 0x20;
        return; 
    }
    /// <summary>
    /// Leaf routine: returns in V0 the word at 0x800AD51C (0x800B0000 - 0x2AE4). func_80063170,
    /// func_80063204 and func_800632E0 subtract this from the 0x800A13DC word.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800631CC(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x800B0000U;
        c.V0 = psm.ReadU32((uint)(c.V0 - 0x2AE4));
        return; 
    }
    /// <summary>
    /// Calls func_800842B0, then func_800842C8, setting no arguments and saving only RA. V0 is
    /// whatever func_800842C8 leaves.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800631DC(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 0x18;
        psm.WriteU32((uint)(c.SP + 0x10U), c.RA);
        c.RA = 0x800631ECU;
        /* jal func_800842B0 */
        func_800842B0(c, m);
        c.RA = 0x800631F4U;
        /* jal func_800842C8 */
        func_800842C8(c, m);
        c.RA = psm.ReadU32((uint)(c.SP + 0x10U));
        c.SP = c.SP + 0x18;
        return; 
    }
    /// <summary>
    /// Takes a record pointer in A0 whose first word is a mode number, and may switch that mode to
    /// 1; it returns 1 when it does and 0 otherwise. It acts only when three conditions hold.
    /// func_8006C008 must return 3, and the mode must be neither 2 nor 18. The word at 0x800A13DC
    /// minus func_800631CC's value must be at least 0xA8C as a signed number.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063204(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 0x20;
        psm.WriteU32((uint)(c.SP + 0x10U), c.S0);
        c.S0 = c.A0;
        psm.WriteU32((uint)(c.SP + 0x18U), c.RA);
        psm.WriteU32((uint)(c.SP + 0x14U), c.S1);
        c.RA = 0x8006321CU;
        /* jal func_8006C008 */
        func_8006C008(c, m);
        /* addiu $v1, $zero, 3 */
        c.V1 = 0 + 3;
        if (c.V0 != c.V1) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            // Mode 2 and mode 18 (0x12) both return 0 without further calls.
            c.V1 = psm.ReadU32((uint)(c.S0 + 0u));
            c.V0 = 0 + 2;
            if (c.V1 == c.V0) {
                c.V0 = 0 + 0x12;
            } else {
                c.V0 = 0 + 0x12;
                if (c.V1 == c.V0) {
                    c.V0 = 0u;
                    goto L_done;
                }
                c.V0 = 0u;
                c.RA = 0x80063248U;
                /* jal func_800631CC */
                func_800631CC(c, m);
                c.V1 = 0x800A0000U;
                c.V1 = psm.ReadU32((uint)(c.V1 + 0x13DC));
                c.V1 = (uint)(c.V1 - c.V0);
                /* slti $v1, $v1, 0xA8C */
                c.V1 = (long)(int)c.V1 < (long)0xA8C ? 1U : 0U;
                if (c.V1 != 0) {
                    c.V0 = 0u;
                    goto L_done;
                }
                c.V0 = 0u;
                c.S1 = 0 + 1;
                c.A0 = 0x800B0000U;
                /* addiu $a0, $a0, -0x2E64 */
                c.A0 = (uint)(c.A0 + -11876);
                // Before changing the mode, sets GP+0x1BC to 1 and calls func_80066E74 with
                // 0x800AD19C.
                psm.WriteU32((uint)(c.GP + 0x1BC), c.S1);
                c.RA = 0x8006327CU;
                /* jal func_80066E74 */
                func_80066E74(c, m);
                /* lw $v1, 0x0($s0) */
                c.V1 = psm.ReadU32((uint)(c.S0 + 0));
                c.V0 = 0 + 8;
                // For mode 8 only, the word at record + 0xF98 is used as an address, and 8 bytes
                // from 0x800AD504 (0x800B0000 - 11004) are copied to that address + 4. Each word
                // moves through a partial left/right load and store pair, which handles any byte
                // alignment on either side.
                if (c.V1 == c.V0) {
                    c.V0 = psm.ReadU32((uint)(c.S0 + 0xF98));
                    /* li $a2, 0x800B0000 */
                    c.A2 = 0x800B0000U;
                    c.A2 = (uint)(c.A2 + -11004);
                    c.V1 = psm.ReadWordLeft(c.V1, c.A2 + 3);
                    c.V1 = psm.ReadWordRight(c.V1, c.A2 + 0);
                    c.A0 = psm.ReadWordLeft(c.A0, c.A2 + 7);
                    c.A0 = psm.ReadWordRight(c.A0, c.A2 + 4);
                    psm.WriteWordLeft(c.V0 + 7, c.V1);
                    psm.WriteWordRight(c.V0 + 4, c.V1);
                    psm.WriteWordLeft(c.V0 + 11, c.A0);
                    psm.WriteWordRight(c.V0 + 8, c.A0);
                }
                // The mode word becomes 1 after any copy, and V0 = 1 reports the switch.
                psm.WriteU32((uint)(c.S0 + 0), c.S1);
                c.V0 = 0 + 1;
                goto L_done;
            }
            c.V0 = 0u;
        }
    L_done:
        c.RA = psm.ReadU32((uint)(c.SP + 0x18U));
        c.S1 = psm.ReadU32((uint)(c.SP + 0x14U));
        c.S0 = psm.ReadU32((uint)(c.SP + 0x10U));
        c.SP = c.SP + 0x20;
        return; 
    }
    /// <summary>
    /// Decides whether to call func_8006BB94 and with which argument, returning 1 if it was called
    /// and 0 if not. Checks run in order and the first that passes wins. func_80063648 == 1 with
    /// func_80063524 == 1 gives argument 1. func_80063648 == 4 with func_800635CC == 1, or == 3
    /// with func_8006361C == 1, gives 2. The func_8006C008 tests below come last.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800632E0(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 0x18;
        psm.WriteU32((uint)(c.SP + 0x14U), c.RA);
        psm.WriteU32((uint)(c.SP + 0x10U), c.S0);
        c.RA = 0x800632F0U;
        /* jal func_80063648 */
        func_80063648(c, m);
        c.S0 = c.V0;
        c.V0 = 0 + 1;
        // func_80063648 is called afresh for each check rather than its first result being reused.
        if (c.S0 == c.V0) {
            c.RA = 0x80063308U;
            /* jal func_80063524 */
            func_80063524(c, m);
            if (c.V0 == c.S0) {
                c.A0 = 0 + 1;
                goto L_request;
            }
            c.A0 = 0 + 1;
        }
        c.RA = 0x80063318U;
        /* jal func_80063648 */
        func_80063648(c, m);
        c.V1 = 0 + 4;
        if (c.V0 == c.V1) {
            c.RA = 0x8006332CU;
            /* jal func_800635CC */
            func_800635CC(c, m);
            c.V1 = 0 + 1;
            if (c.V0 == c.V1) {
                c.A0 = 0 + 2;
                goto L_request;
            }
            c.A0 = 0 + 2;
        }
        c.RA = 0x80063340U;
        /* jal func_80063648 */
        func_80063648(c, m);
        c.V1 = 0 + 3;
        if (c.V0 == c.V1) {
            c.RA = 0x80063354U;
            /* jal func_8006361C */
            func_8006361C(c, m);
            c.V1 = 0 + 1;
            if (c.V0 == c.V1) {
                c.A0 = 0 + 2;
                goto L_request;
            }
            c.A0 = 0 + 2;
        }
        c.RA = 0x80063368U;
        /* jal func_8006C008 */
        func_8006C008(c, m);
        c.V1 = 0 + 3;
        // This check needs func_8006C008 at 3 and both GP+0x1B4 and GP+0x1B0 at zero; if either
        // flag is nonzero, control falls through to the last check. The 0xA8C test then decides.
        // Below it, the method returns 0 at once without the last check. At or above it, the
        // method sets GP+0x1BC and GP+0x1B8, calls func_80066E74 with 0x800AD19C and requests with
        // 2.
        if (c.V0 == c.V1) {
            c.V0 = psm.ReadU32((uint)(c.GP + 0x1B4));
            if (c.V0 == 0) {
                c.V0 = psm.ReadU32((uint)(c.GP + 0x1B0));
                if (c.V0 == 0) {
                    c.RA = 0x8006339CU;
                    /* jal func_800631CC */
                    func_800631CC(c, m);
                    c.V1 = 0x800A0000U;
                    c.V1 = psm.ReadU32((uint)(c.V1 + 0x13DC));
                    c.V1 = (uint)(c.V1 - c.V0);
                    /* slti $v1, $v1, 0xA8C */
                    c.V1 = (long)(int)c.V1 < (long)0xA8C ? 1U : 0U;
                    if (c.V1 != 0) {
                        c.V0 = 0u;
                        goto L_done;
                    }
                    c.V0 = 0u;
                    /* li $a0, 0x800B0000 */
                    c.A0 = 0x800B0000U;
                    /* addiu $a0, $a0, -0x2E64 */
                    c.A0 = (uint)(c.A0 + -11876);
                    c.S0 = 0 + 1;
                    psm.WriteU32((uint)(c.GP + 0x1BC), c.S0);
                    c.RA = 0x800633D0U;
                    /* jal func_80066E74 */
                    func_80066E74(c, m);
                    // GP+0x1B8 is one of the three flags that make func_80062C88 choose mode 2
                    // when GP+0x1C4 is not 1.
                    psm.WriteU32((uint)(c.GP + 0x1B8), c.S0);
                    c.A0 = 0 + 2;
                    goto L_request;
                }
            }
        }
        // Last check: func_8006C008 and func_80063648 must both return 2 and func_8006357C must
        // return 1; then the argument is 2.
        c.RA = 0x800633E4U;
        /* jal func_8006C008 */
        func_8006C008(c, m);
        c.S0 = c.V0;
        c.V0 = 0 + 2;
        if (c.S0 != c.V0) {
            c.V0 = 0u;
            goto L_done;
        }
        c.V0 = 0u;
        c.RA = 0x800633FCU;
        /* jal func_80063648 */
        func_80063648(c, m);
        if (c.V0 != c.S0) {
            c.V0 = 0u;
            goto L_done;
        }
        c.V0 = 0u;
        c.RA = 0x8006340CU;
        /* jal func_8006357C */
        func_8006357C(c, m);
        c.V1 = 0 + 1;
        if (c.V0 != c.V1) {
            c.V0 = 0u;
            goto L_done;
        }
        c.V0 = 0u;
        c.A0 = 0 + 2;
    // Every passing check arrives here with A0 set to 1 or 2, and V0 = 1 after the call tells the
    // caller a request was made.
    L_request:
        c.RA = 0x80063424U;
        /* jal func_8006BB94 */
        func_8006BB94(c, m);
        c.V0 = 0 + 1;
    L_done:
        c.RA = psm.ReadU32((uint)(c.SP + 0x14U));
        c.S0 = psm.ReadU32((uint)(c.SP + 0x10U));
        c.SP = c.SP + 0x18;
        return; 
    }
    /// <summary>
    /// Returns 1 if func_80063648 returns 1, 4 or 3, checked in that order with a fresh call each
    /// time; otherwise 0. These are the values that open the first three checks of func_800632E0,
    /// here without their second calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006343C(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 0x18;
        psm.WriteU32((uint)(c.SP + 0x10U), c.RA);
        c.RA = 0x8006344CU;
        /* jal func_80063648 */
        func_80063648(c, m);
        c.V1 = 0 + 1;
        if (c.V0 == c.V1) {
            c.V0 = 0 + 1;
        } else {
            c.V0 = 0 + 1;
            c.RA = 0x80063460U;
            /* jal func_80063648 */
            func_80063648(c, m);
            c.V1 = 0 + 4;
            if (c.V0 == c.V1) {
                /* addiu $v0, $zero, 1 */
                c.V0 = 0 + 1;
            } else {
                /* addiu $v0, $zero, 1 */
                c.V0 = 0 + 1;
                c.RA = 0x80063474U;
                /* jal func_80063648 */
                func_80063648(c, m);
                c.V1 = 0 + 3;
                if (c.V0 != c.V1) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    /* addiu $v0, $zero, 1 */
                    c.V0 = 0 + 1;
                }
            }
        }
        c.RA = psm.ReadU32((uint)(c.SP + 0x10U));
        c.SP = c.SP + 0x18;
        return; 
    }
}
