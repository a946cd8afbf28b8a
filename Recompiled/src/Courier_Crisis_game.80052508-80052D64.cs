/*
 * Advances an object through a record whose address arrives in A0 and whose first word points to
 * the object. func_80052508 picks a scale and threshold, adds a scaled copy of the record's
 * +16..24 vector to the object, and passes a copy of the object's words 28..36 to func_80052D64.
 * It then either writes that edited copy back or runs one of two call chains that end at L7
 * without writing it back. func_80052D64 calls func_80016194 and, when the negated result is not
 * negative, adds a 16.16-scaled copy of one vector onto another in place. func_80052C08 pushes the
 * object by half of its signed halfword at +60 and may clear that halfword. Values are 16.16 fixed
 * point, and state is shared through GP offsets and fixed addresses near 0x800A0000 and
 * 0x800C0000.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes the record pointer in A0 and keeps it in S1 throughout. The order is: pick a mode,
        /// step the object, edit the copy through func_80052D64, take the commit or a call chain,
        /// run func_80052C08, then cap the object's three words at 28..36 in two ways.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052508(CpuContext c, IMemory m) {
            // The cast assumes m is a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory a = (PSMemory)m;
            // Reserves an 80-byte frame. S0..S5 and RA are saved at SP+48..72, while SP+16..40
            // hold outgoing stack arguments and the copy of the object's vector.
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 52u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 60u, c.S3);
            c.S3 = 0u;
            a.WriteU32(c.SP + 56u, c.S2);
            // S2 becomes 0x14CCC = 85196, about 1.3 in 16.16, which is the default scale passed to
            // func_80052D64.
            c.S2 = 65536u;
            c.S2 = c.S2 | 19660u;
            a.WriteU32(c.SP + 64u, c.S4);
            a.WriteU32(c.SP + 72u, c.RA);
            a.WriteU32(c.SP + 68u, c.S5);
            a.WriteU32(c.SP + 48u, c.S0);
            // S0 holds the object pointer until func_80052D64 returns; after that S0 is reused for
            // its result.
            c.S0 = a.ReadU32(c.S1);
            c.S4 = 0u;
            c.RA = 0x80052544u;
            func_8006BC4C(c, m);
            // Only the low 16 bits of the result count, read as signed. 0 selects A1 = 13, any
            // other value below 3 (negatives included) selects 12, and 3 or more selects 9.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (c.V0 != 0u) {
                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                c.A1 = 0x0000000Du;
                goto L0;
            }
            if (c.V0 == 0u) {
                c.A1 = 0x00000009u;
            } else {
                c.A1 = 0x00000009u;
                c.A1 = 0x0000000Cu;
            }
L0:
            c.V1 = c.A1 << 3;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 - c.A1;
            c.V0 = c.V1 << 2;
            c.A0 = a.ReadU32(c.S1 + 8u);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V1 = a.ReadU16(c.A0 + 2u);
            c.V0 = c.V0 - c.A1;
            c.S5 = c.V0 << 2;
            c.V0 = 0x00000003u;
            // The word at GP+2648 is cleared on every call, before any branch.
            a.WriteU32(c.GP + 2648u, 0u);
            // Takes the top four bits of the halfword at offset 2 of the structure that record+8
            // points to; the value 3 turns on the mode flagged by S4 = 1.
            c.V1 = c.V1 >> 12;
            if (c.V1 == c.V0) {
                // Subtracts the record's +32..40 from the object's 28..36. The add after
                // func_80052C08 restores them, so both blocks must stay keyed on S4.
                c.A0 = a.ReadU32(c.S1);
                c.V1 = a.ReadU32(c.S1 + 32u);
                c.V0 = a.ReadU32(c.A0 + 28u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.A0 + 28u, c.V0);
                c.A0 = a.ReadU32(c.S1);
                c.V1 = a.ReadU32(c.S1 + 36u);
                c.V0 = a.ReadU32(c.A0 + 32u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.A0 + 32u, c.V0);
                c.A0 = a.ReadU32(c.S1);
                c.V1 = a.ReadU32(c.S1 + 40u);
                c.V0 = a.ReadU32(c.A0 + 36u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.A0 + 36u, c.V0);
                // In this mode the scale rises to 0x18000 (1.5) and S5 = A1 * 98304, for example
                // 884736 when A1 = 9.
                c.S2 = 65536u;
                c.S2 = c.S2 | 32768u;
                c.S4 = 1u;
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.A1;
                c.S5 = c.V0 << 15;
            }
            // The step factor is GP+1228 minus (record+96 minus 1), taken as signed; for example 5
            // and 3 give 3. A0 keeps the GP+1228 value for the subtraction further down.
            c.V1 = a.ReadU32(c.S1 + 96u);
            c.A0 = a.ReadU32(c.GP + 1228u);
            c.V0 = a.ReadU32(c.S1 + 16u);
            c.V1 = c.V1 - 1u;
            c.V1 = c.A0 - c.V1;
            { var p = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            c.V0 = a.ReadU32(c.S0 + 16u);
            c.T0 = c.LO;
            c.V0 = c.V0 + c.T0;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 20u);
            { var p = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            c.V0 = a.ReadU32(c.S0 + 20u);
            c.T0 = c.LO;
            c.V0 = c.V0 + c.T0;
            a.WriteU32(c.S0 + 20u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 24u);
            { var p = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            c.V0 = a.ReadU32(c.S0 + 24u);
            c.T0 = c.LO;
            c.V0 = c.V0 + c.T0;
            a.WriteU32(c.S0 + 24u, c.V0);
            // 0xFFFF4290 is -48496 signed, about -0.74 in 16.16. The block runs only when the
            // record's component at +20 is below it.
            c.V0 = a.ReadU32(c.S1 + 20u);
            c.V1 = 0xFFFF0000u;
            c.V1 = c.V1 | 0x00004290u;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.S1 + 16u);
                c.V1 = a.ReadU32(c.S0 + 28u);
                // Copies the record's three components into the object at 508..516.
                a.WriteU32(c.S0 + 508u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 20u);
                a.WriteU32(c.S0 + 512u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 24u);
                // The subtraction at object+20 happens when object+28 or object+36 is nonzero;
                // when both are zero the code jumps to L1 without it.
                if (c.V1 != 0u) {
                    a.WriteU32(c.S0 + 516u, c.V0);
                } else {
                    a.WriteU32(c.S0 + 516u, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 36u);
                    if (c.V0 == 0u) {
                        goto L1;
                    }
                }
                c.V1 = a.ReadU32(c.S0 + 20u);
                // Subtracts (GP+1228 value + 2) << 16, for example 0x50000 when that value is 3.
                c.V0 = c.A0 + 2u;
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 - c.V0;
                a.WriteU32(c.S0 + 20u, c.V1);
L1:
                c.V0 = a.ReadU32(c.S0 + 20u);
                c.V1 = a.ReadU32(c.S0 + 20u);
                a.WriteU32(c.S0 + 56u, c.V0);
                a.WriteU32(c.S0 + 544u, c.V1);
                c.V0 = a.ReadU32(c.S1 + 48u);
                c.V0 = c.V0 | 0x00000002u;
                a.WriteU32(c.S1 + 48u, c.V0);
                c.V1 = a.ReadU32(c.S0 + 8u);
                // S3 = 1 records that this block ran. The scale for func_80052D64 drops to 0x10000
                // (1.0), overriding both earlier choices.
                c.S3 = 1u;
                c.S2 = 65536u;
                c.V0 = 1u;
                a.WriteU32(c.S0 + 540u, c.V0);
                c.V1 = c.V1 | 0x00000200u;
                a.WriteU32(c.S0 + 8u, c.V1);
            }
            // Copies the object's 28..36 to SP+32..40. func_80052D64 edits this copy in place, and
            // it reaches the object again only on the commit path after L4.
            c.V0 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 28u);
            a.WriteU32(c.SP + 32u, c.V0);
            c.V0 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 32u);
            a.WriteU32(c.SP + 36u, c.V0);
            c.V0 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 36u);
            c.A0 = c.SP + 32u;
            c.A1 = c.S1 + 16u;
            c.A2 = c.S2;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 0x80052754u;
            func_80052D64(c, m);
            // From here S0 holds func_80052D64's non-negative scale, not the object pointer.
            c.S0 = c.V0;
            c.V0 = 0x00000001u;
            // Runs only when S4 == 1 and S3 == 1; any other combination goes straight to the L4
            // test.
            if (c.S4 == c.V0) {
                if (c.S3 != c.S4) {
                    c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                    goto L4;
                }
                c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                c.V1 = 0x800A0000u;
                // If the byte at 0x800A0000+5072 equals 5, the func_8007CF8C calls and the
                // func_8004ACE8 step are skipped.
                c.V1 = a.ReadU8(c.V1 + 5072u);
                c.V0 = 0x00000005u;
                if (c.V1 == c.V0) {
                    c.V0 = 0x00080000u;
                } else {
                    c.V0 = 0x00080000u;
                    // Above 0x80000 (8.0) the calls are (15, 0) then (46, 0). Above 0x40000 (4.0)
                    // they are (15, 0) then (46, 80). At or below 4.0, neither call is made.
                    c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = 0x0000000Fu;
                    } else {
                        c.A0 = 0x0000000Fu;
                        c.A1 = 0u;
                        c.RA = 0x80052794u;
                        func_8007CF8C(c, m);
                        c.A0 = 0x0000002Eu;
                        c.A1 = 0x00000000u;
                        goto L2;
                    }
                    c.V0 = 0x00040000u;
                    c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        goto L3;
                    }
                    c.A1 = 0u;
                    c.RA = 0x800527B8u;
                    func_8007CF8C(c, m);
                    c.A0 = 0x0000002Eu;
                    c.A1 = 0x00000050u;
L2:
                    c.RA = 0x800527C8u;
                    func_8007CF8C(c, m);
L3:
                    c.A0 = a.ReadU32(c.S1 + 8u);
                    c.RA = 0x800527D4u;
                    func_8004ACE8(c, m);
                    c.V1 = c.V0;
                    if (c.V1 == 0u) {
                        c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                        goto L4;
                    }
                    c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                    c.V0 = a.ReadU32(c.V1 + 60u);
                    c.V0 = c.V0 | 0x00000004u;
                    a.WriteU32(c.V1 + 60u, c.V0);
                }
            }
            // If S0 is above S5 (signed) and the byte at 0x800A0000+5072 is not 2, one of two call
            // chains runs and ends at L7 without committing SP+32..40. Otherwise the commit below
            // runs.
            c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
L4:
            if (c.V0 == 0u) {
                c.V0 = 0x00000002u;
            } else {
                c.V0 = 0x00000002u;
                c.V1 = 0x800A0000u;
                c.V1 = a.ReadU8(c.V1 + 5072u);
                if (c.V1 != c.V0) {
                    if (c.S3 != 0u) {
                        c.V1 = 0x00000408u;
                    } else {
                        c.V1 = 0x00000408u;
                        // The first chain needs S3 == 0, the low 12 bits of that same halfword
                        // equal to 0x408, and a return from func_8006BBF4 other than 4.
                        c.V0 = a.ReadU32(c.S1 + 8u);
                        c.V0 = a.ReadU16(c.V0 + 2u);
                        c.V0 = c.V0 & 0x00000FFFu;
                        if (c.V0 == c.V1) {
                            c.RA = 0x8005283Cu;
                            func_8006BBF4(c, m);
                            c.V1 = 0x00000004u;
                            if (c.V0 == c.V1) {
                                c.A0 = 0x00000033u;
                            } else {
                                c.A0 = 0x00000033u;
                                c.V1 = 0x800C0000u;
                                // Reads the halfword at 0x800C0000-0x75C before clearing the one
                                // at -0x760; the value read is stored as a byte at
                                // 0x800A0000+5352.
                                c.V1 = a.ReadU16(c.V1 - 0x75Cu);
                                c.V0 = 0x00000005u;
                                c.At = 0x800C0000u;
                                a.WriteU16(c.At - 0x760u, (ushort)0u);
                                c.At = 0x800A0000u;
                                a.WriteU8(c.At + 5108u, (byte)c.V0);
                                c.At = 0x800A0000u;
                                a.WriteU8(c.At + 5352u, (byte)c.V1);
                                c.A1 = 0u;
                                c.RA = 0x80052874u;
                                func_80045FA8(c, m);
                                c.A0 = 0x00000007u;
                                c.A1 = 0u;
                                c.A2 = 0u;
                                c.A3 = 0u;
                                c.RA = 0x80052888u;
                                func_8007D018(c, m);
                                c.A0 = c.S0;
                                c.RA = 0x80052890u;
                                func_800474E8(c, m);
                                c.At = 0x800C0000u;
                                // Only this chain clears the words at 0x800C0000-0x780 and -0x778.
                                a.WriteU32(c.At - 0x780u, 0u);
                                c.At = 0x800C0000u;
                                a.WriteU32(c.At - 0x778u, 0u);
                                goto L7;
                            }
                        }
                        c.A2 = 0x800C0000u;
                        c.A2 = c.A2 - 0x760u;
                        // The signed halfword here picks the first argument: 0x42 when it is 92 or
                        // more, or -92 or less, and 0x46 otherwise. For example 100 gives 0x42 and
                        // -50 gives 0x46.
                        c.V1 = (uint)(short)a.ReadU16(c.A2);
                        c.V0 = (uint)((int)c.V1 < 0x0000005C ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = (uint)((int)c.V1 < -91 ? 1 : 0);
                        } else {
                            c.V0 = (uint)((int)c.V1 < -91 ? 1 : 0);
                            c.V0 = 0x800C0000u;
                            c.V0 = a.ReadU16(c.V0 - 0x75Cu);
                            c.A0 = 0x00000042u;
                            goto L5;
                        }
                        if (c.V0 == 0u) {
                            c.A0 = 0x00000042u;
                        } else {
                            c.A0 = 0x00000042u;
                            c.V0 = 0x800C0000u;
                            c.V0 = a.ReadU16(c.V0 - 0x75Cu);
                            c.V1 = 0x00000005u;
                            goto L6;
                        }
                        c.V0 = 0x800C0000u;
                        c.V0 = a.ReadU16(c.V0 - 0x75Cu);
                        c.A0 = 0x00000046u;
L5:
                        c.V1 = 0x00000005u;
L6:
                        a.WriteU16(c.A2, (ushort)0u);
                        c.At = 0x800A0000u;
                        a.WriteU8(c.At + 5108u, (byte)c.V1);
                        c.At = 0x800A0000u;
                        a.WriteU8(c.At + 5352u, (byte)c.V0);
                        c.A1 = 0u;
                        c.RA = 0x80052918u;
                        func_80045FA8(c, m);
                        c.A0 = 0x00000007u;
                        c.V0 = 0x800A0000u;
                        // Read-increment-write of the word at 0x800A0000+5512 on each pass through
                        // this chain; 0xFFFFFFFF wraps to 0.
                        c.V0 = a.ReadU32(c.V0 + 5512u);
                        c.A1 = 0u;
                        c.A2 = 0u;
                        c.V0 = c.V0 + 1u;
                        c.At = 0x800A0000u;
                        a.WriteU32(c.At + 5512u, c.V0);
                        c.A3 = 0u;
                        c.RA = 0x80052940u;
                        func_8007D018(c, m);
                        // func_800474E8 receives func_80052D64's scale as its argument.
                        c.A0 = c.S0;
                        c.RA = 0x80052948u;
                        func_800474E8(c, m);
                        goto L7;
                    }
                }
            }
            // Commits the edited SP+32..40 copy into the object's 28..36.
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.SP + 32u);
            a.WriteU32(c.V1 + 28u, c.V0);
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.SP + 36u);
            a.WriteU32(c.V1 + 32u, c.V0);
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.SP + 40u);
            if (c.S4 == 0u) {
                a.WriteU32(c.V1 + 36u, c.V0);
            } else {
                a.WriteU32(c.V1 + 36u, c.V0);
                c.V1 = a.ReadU32(c.S1 + 8u);
                // GP+284 holds the record+8 value last passed through this block. The call is not
                // repeated while GP+284 still equals record+8.
                c.V0 = a.ReadU32(c.GP + 284u);
                if (c.V1 != c.V0) {
                    if (c.S3 != 0u) {
                        c.V0 = 0x00030000u;
                    } else {
                        c.V0 = 0x00030000u;
                        // Also requires S3 == 0 and a scale above 0x30000 (3.0).
                        c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A0 = 0x0000000Fu;
                        } else {
                            c.A0 = 0x0000000Fu;
                            c.A1 = 0u;
                            c.V1 = 0x800A0000u;
                            c.V1 = a.ReadU32(c.V1 + 3532u);
                            c.A2 = 0x000000FFu;
                            c.V0 = 0x00001770u;
                            // The fifth to seventh arguments (0x1770, 0xFF, 0) go on the stack at
                            // SP+16..24, next to A0..A3 = 15, 0, 0xFF, 0xFF. Before the call, the
                            // word at 0x800A0000+3532 is copied to +5772.
                            a.WriteU32(c.SP + 16u, c.V0);
                            c.V0 = 0x000000FFu;
                            a.WriteU32(c.SP + 20u, c.V0);
                            a.WriteU32(c.SP + 24u, 0u);
                            c.At = 0x800A0000u;
                            a.WriteU32(c.At + 5772u, c.V1);
                            c.A3 = 0x000000FFu;
                            c.RA = 0x800529DCu;
                            func_8007CCA0(c, m);
                            c.V0 = a.ReadU32(c.S1 + 8u);
                            a.WriteU32(c.GP + 284u, c.V0);
                        }
                    }
                }
            }
L7:
            c.A0 = c.S1;
            c.RA = 0x800529F0u;
            func_80052C08(c, m);
            if (c.S4 != 0u) {
                // Adds back the record's +32..40 that were subtracted at entry.
                c.A0 = a.ReadU32(c.S1);
                c.V1 = a.ReadU32(c.S1 + 32u);
                c.V0 = a.ReadU32(c.A0 + 28u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 28u, c.V0);
                c.A0 = a.ReadU32(c.S1);
                c.V1 = a.ReadU32(c.S1 + 36u);
                c.V0 = a.ReadU32(c.A0 + 32u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 32u, c.V0);
                c.A0 = a.ReadU32(c.S1);
                c.V1 = a.ReadU32(c.S1 + 40u);
                c.V0 = a.ReadU32(c.A0 + 36u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 36u, c.V0);
            }
            // Caps the word at 0x800A0000+6128 at 0x780000 (120.0). When the word is larger, the
            // object's 28..36 are multiplied in 16.16 by 0x780000 / (word >> 16) and the word is
            // set to the cap. For example 0xF00000 (240) gives 0x8000 (0.5), which halves each
            // component.
            c.V1 = 0x800A0000u;
            c.V1 = a.ReadU32(c.V1 + 6128u);
            c.A1 = 0x00780000u;
            c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = (uint)((int)c.V1 >> 16);
            } else {
                c.V1 = (uint)((int)c.V1 >> 16);
                c.A0 = a.ReadU32(c.S1);
                if (c.V1 != 0u) {
                    if (c.A1 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V1);
                        c.HI = (uint)((int)c.A1 % (int)c.V1);
                    }
                }
                if (c.V1 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFFu;
                if (c.V1 != c.At) {
                    c.At = 0x80000000u;
                } else {
                    c.At = 0x80000000u;
                    if (c.A1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.LO;
                c.T0 = a.ReadU32(c.A0 + 28u);
                { var p = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                a.WriteU32(c.A0 + 28u, c.V0);
                c.A0 = a.ReadU32(c.S1);
                c.T0 = a.ReadU32(c.A0 + 32u);
                { var p = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                a.WriteU32(c.A0 + 32u, c.V0);
                c.A0 = a.ReadU32(c.S1);
                c.T0 = a.ReadU32(c.A0 + 36u);
                { var p = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                a.WriteU32(c.A0 + 36u, c.V0);
                c.At = 0x800A0000u;
                a.WriteU32(c.At + 6128u, c.A1);
            }
            // Positive values of the object's word at 32 pass unchanged. A value that is zero or
            // below, with magnitude above 0x1E0000 (30.0), has all three components scaled by
            // 0x1E0000 / (magnitude >> 16).
            c.A1 = a.ReadU32(c.S1);
            c.V1 = a.ReadU32(c.A1 + 32u);
            if ((int)c.V1 > 0) {
                c.V1 = 0u - c.V1;
            } else {
                c.V1 = 0u - c.V1;
                c.A0 = 0x001E0000u;
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V1 = (uint)((int)c.V1 >> 16);
                } else {
                    // The quotient uses only the integer part, so the result can land past the
                    // cap. -60.5 (0xFFC38000) gives 60 and a factor of 0.5, leaving -30.25.
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.T0 = a.ReadU32(c.A1 + 28u);
                    if (c.V1 != 0u) {
                        if (c.A0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.A0 / (int)c.V1);
                            c.HI = (uint)((int)c.A0 % (int)c.V1);
                        }
                    }
                    if (c.V1 == 0u) {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFFu;
                    if (c.V1 != c.At) {
                        c.At = 0x80000000u;
                    } else {
                        c.At = 0x80000000u;
                        if (c.A0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V1 = c.LO;
                    { var p = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 = c.T5 << 16;
                    c.V0 = c.T4 + c.T5;
                    a.WriteU32(c.A1 + 28u, c.V0);
                    c.A0 = a.ReadU32(c.S1);
                    c.T0 = a.ReadU32(c.A0 + 32u);
                    { var p = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 = c.T5 << 16;
                    c.V0 = c.T4 + c.T5;
                    a.WriteU32(c.A0 + 32u, c.V0);
                    c.A0 = a.ReadU32(c.S1);
                    c.T0 = a.ReadU32(c.A0 + 36u);
                    { var p = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 = c.T5 << 16;
                    c.V0 = c.T4 + c.T5;
                    a.WriteU32(c.A0 + 36u, c.V0);
                }
            }
            // Restores the callee-saved registers and frees the frame; the offsets must match the
            // prologue.
            c.RA = a.ReadU32(c.SP + 72u);
            c.S5 = a.ReadU32(c.SP + 68u);
            c.S4 = a.ReadU32(c.SP + 64u);
            c.S3 = a.ReadU32(c.SP + 60u);
            c.S2 = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 80u;
        }
        /// <summary>
        /// Takes the record pointer in A0. Adds the record's +16 and +24 components, each shifted
        /// right by 8 and multiplied by half the magnitude of the object's halfword at +60, to the
        /// object's 28 and 36. For example, halfword -200 and component 0x10000 add 0x100 * 100 =
        /// 0x6400.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052C08(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 64u;
            c.A1 = c.A0;
            a.WriteU32(c.SP + 60u, c.RA);
            a.WriteU32(c.SP + 56u, c.S0);
            c.S0 = a.ReadU32(c.A1);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 60u);
            if ((int)c.V1 < 0) {
                c.V1 = 0u - c.V1;
            }
            // << 15 followed by an arithmetic >> 16 halves the magnitude: 200 becomes 100, and
            // 32768 becomes 16384.
            c.V1 = c.V1 << 15;
            c.A0 = a.ReadU32(c.A1 + 16u);
            c.A0 = (uint)((int)c.A0 >> 8);
            c.V1 = (uint)((int)c.V1 >> 16);
            { var p = (long)(int)c.A0 * (long)(int)c.V1; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            c.A0 = c.LO;
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = a.ReadU32(c.A1 + 20u);
            c.V0 = (uint)((int)c.V0 >> 8);
            { var p = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            c.A3 = c.LO;
            a.WriteU32(c.SP + 20u, c.A3);
            c.V0 = a.ReadU32(c.A1 + 24u);
            c.V0 = (uint)((int)c.V0 >> 8);
            { var p = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            c.V1 = c.LO;
            a.WriteU32(c.SP + 24u, c.V1);
            // The middle term is overwritten with 0, so the object's word at 32 is not changed.
            a.WriteU32(c.SP + 20u, 0u);
            c.V1 = a.ReadU32(c.A1);
            c.V0 = a.ReadU32(c.V1 + 28u);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.V1 + 28u, c.V0);
            c.A0 = a.ReadU32(c.A1);
            c.V1 = a.ReadU32(c.SP + 20u);
            c.V0 = a.ReadU32(c.A0 + 32u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 32u, c.V0);
            c.A0 = a.ReadU32(c.A1);
            c.V1 = a.ReadU32(c.SP + 24u);
            c.V0 = a.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 36u, c.V0);
            // The pointer at object+352 leads to a structure whose signed halfwords at 4/28 and at
            // 8/32 are averaged into two midpoints.
            c.V0 = a.ReadU32(c.S0 + 352u);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 4u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 28u);
            c.A0 = c.A0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 1);
            a.WriteU16(c.SP + 32u, (ushort)c.A0);
            c.V0 = a.ReadU32(c.S0 + 352u);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 8u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 32u);
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 1);
            a.WriteU16(c.SP + 36u, (ushort)c.V1);
            // Builds (record+92 minus second midpoint, 0, first midpoint minus record+88) at
            // SP+40..48 and passes it to func_80016194 with the record's +16 vector.
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 92u);
            a.WriteU32(c.SP + 44u, 0u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 40u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 88u);
            c.A1 = c.A1 + 16u;
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 48u, c.A0);
            c.A0 = c.SP + 40u;
            c.RA = 0x80052D38u;
            func_80016194(c, m);
            // Clears the halfword at +60 when (result < 1) differs from (halfword > 0), which
            // means both are positive or neither is. Result 5 with halfword 10 clears it; result 5
            // with -10 keeps it.
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 60u);
            c.V0 = (uint)((int)c.V0 < 1 ? 1 : 0);
            c.V1 = (uint)(0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != c.V1) {
                a.WriteU16(c.S0 + 60u, (ushort)0u);
            }
            c.RA = a.ReadU32(c.SP + 60u);
            c.S0 = a.ReadU32(c.SP + 56u);
            c.SP = c.SP + 64u;
        }
        /// <summary>
        /// A0 points to a three-word vector edited in place, A1 to a three-word vector, and A2 is a
        /// 16.16 scale. It negates func_80016194's result, and if that is negative it returns 0
        /// with no edits. Otherwise k = (A2 * -result) &gt;&gt; 16, each A0 word gains (k * A1
        /// word) &gt;&gt; 16, and k is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052D64(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 36u, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 44u, c.RA);
            c.S2 = c.A2;
            c.RA = 0x80052D88u;
            func_80016194(c, m);
            // A zero result takes the editing branch with k = 0, so the additions change nothing.
            // As an example, a result of -0x20000 with A2 = 0x14CCC gives k = 0x29998. A result of
            // 0x80000000 stays negative after negation and returns 0.
            c.A1 = 0u - c.V0;
            if ((int)c.A1 < 0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                { var p = (long)(int)c.S2 * (long)(int)c.A1; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.A1 = c.T4 + c.T5;
                c.A3 = a.ReadU32(c.S1);
                { var p = (long)(int)c.A1 * (long)(int)c.A3; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V1 = c.T4 + c.T5;
                a.WriteU32(c.SP + 16u, c.V1);
                c.A3 = a.ReadU32(c.S1 + 4u);
                { var p = (long)(int)c.A1 * (long)(int)c.A3; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                a.WriteU32(c.SP + 20u, c.V0);
                // S1 is overwritten with the third component here; the caller's S1 comes back from
                // the stack on exit.
                c.S1 = a.ReadU32(c.S1 + 8u);
                { var p = (long)(int)c.A1 * (long)(int)c.S1; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                a.WriteU32(c.SP + 24u, c.V0);
                // Adds the three scaled terms, kept at SP+16..24, to A0's vector. V0 gets k for
                // the return.
                c.V0 = a.ReadU32(c.S0);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S0, c.V0);
                c.V0 = a.ReadU32(c.S0 + 4u);
                c.V1 = a.ReadU32(c.SP + 20u);
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.S0 + 8u);
                a.WriteU32(c.S0 + 4u, c.V0);
                c.A0 = a.ReadU32(c.SP + 24u);
                c.V0 = c.A1;
                c.V1 = c.V1 + c.A0;
                a.WriteU32(c.S0 + 8u, c.V1);
            }
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
    }
}
