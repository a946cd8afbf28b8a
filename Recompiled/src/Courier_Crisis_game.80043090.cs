/*
 * Updates the object whose base address is in S1, using the CpuContext register fields as working
 * values and PSMemory words at fixed offsets from that base and from several global blocks. It
 * first records whether the coordinates at S1+64 and S1+72 differ from the incoming S3 and S5.
 * When a wrapped counter at S1+94 returns to zero and S4 is zero, it tests those coordinates
 * against edges taken from a 32-byte record and a chain of 52-byte nodes. The result decides
 * between trying up to four slots through func_800442F8 and calling func_80043D14. The pointer at
 * S1+116 is then passed to func_80014338 and cleared. Only if S5 was set does the method go on to
 * mode-driven heading and movement updates chosen by the low bits of S1+128, a shared call to
 * func_80058580, and a possible push of a node onto a global list, before reloading saved
 * registers from its 80-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043090(CpuContext c, IMemory m)
        {
            // The cast needs the memory object to be a PSMemory, and any other IMemory throws
            // InvalidCastException before a register changes. Incoming register values matter: S1
            // is the object base, S3 and S5 are compared with its coordinates, S4 gates the edge
            // tests, S7 is passed to func_800442F8, and SP points at the frame read at the end.
            PSMemory ps = (PSMemory)m;
            // FP ends as 1 if the word at S1+64 differs from the incoming S3 or the word at S1+72
            // differs from the incoming S5. It is 0 only when both match. FP is read much later,
            // after S3 and S5 have been reused, to decide whether func_8002C888 runs.
            c.V0 = ps.ReadU32((uint)(c.S1 + 64u));
            if (c.S3 != c.V0) {
                c.FP = 1u;
            }
            else {
                c.FP = (uint)(1u);
                c.V0 = ps.ReadU32((uint)(c.S1 + 72u));
                if (c.S5 != c.V0) {
                    c.A2 = (uint)(40960u);
                    goto L_0x80043090;
                }
                c.A2 = (uint)(40960u);
                c.FP = (uint)(0u);
            }
            c.A2 = (uint)(40960u);
        L_0x80043090:
            c.A0 = ps.ReadU32((uint)(c.S1 + 64u));
            // S5 is cleared because its incoming value was used only by the FP test above. From
            // here on it is the flag that lets the second half of the method run.
            c.S5 = (uint)(0u);
            c.A1 = ps.ReadU32((uint)(c.S1 + 72u));
            // Adding 32768 and shifting right arithmetically by 16 divides by 65536, rounding to
            // nearest with halves going up. For example, 98304 + 32768 = 131072 and 131072 >> 16 =
            // 2, while −98304 + 32768 = −65536 and −65536 >> 16 = −1.
            c.V0 = (uint)(32768u);
            c.A0 = (uint)(c.A0 + c.V0);
            c.A0 = (uint)((int)((int)c.A0) >> (int)16);
            c.A1 = (uint)(c.A1 + c.V0);
            c.A1 = (uint)((int)((int)c.A1) >> (int)16);
            // RA is loaded with a return address before every call, because the callee receives
            // the whole context. func_80013E58 gets the two rounded coordinates in A0 and A1 and
            // returns its result in V0.
            c.RA = (uint)(2147758300u);
            func_80013E58(c, m);
            // S6 keeps func_80013E58's result for the rest of the method. The same signed test
            // against 3000 is repeated near the end to choose what is stored at S1+170.
            c.S6 = (uint)(c.V0);
            // The comparison is signed, so a negative result also counts as below 3000. S5 becomes
            // 1 only when the result is below 3000 and S6 and S4 are not both zero. For example,
            // S6 = 0 with S4 = 0 leaves S5 at 0.
            c.V0 = (uint)((int)c.S6 < (int)3000u ? 1 : 0);
            if (c.V0 != 0u) {
                if (c.S6 != 0u || c.S4 != 0u) {
                    c.S5 = (uint)(1u);
                }
            }
            // The halfword at S1+94 is a counter that cycles through 0 to 7, since (7 + 1) & 7 =
            // 0. It is written back on both branches before anything below can force it to 1.
            c.V0 = (uint)(ps.ReadU16((uint)(c.S1 + 94u)));
            // The unsigned greater-than-zero test turns any nonzero S5 into 1.
            c.S5 = (uint)(0u < c.S5 ? 1 : 0);
            c.V1 = ps.ReadU32((uint)(c.S1 + 116u));
            // S3 is reset to 0 and becomes a node address only if the lookup through S1+116
            // reaches a second node. Every later type check on S3+8 first treats 0 as meaning no
            // node.
            c.S3 = (uint)(0u);
            c.V0 = (uint)(c.V0 + 1u);
            c.V0 = (uint)(c.V0 & 7u);
            // When S1+116 holds 0, updating the counter is the only effect here and both node
            // lookups are skipped.
            if (c.V1 == 0u) {
                ps.WriteU16((uint)(c.S1 + 94u), (ushort)(c.V0));
            }
            else {
                ps.WriteU16((uint)(c.S1 + 94u), (ushort)(c.V0));
                // Halfword +50 of the object at S1+116 is a one-based id. A value of 0 skips the
                // lookup and leaves S3 at 0; any other value minus 1 becomes the table index,
                // masked to 16 bits.
                c.V0 = (uint)(ps.ReadU16((uint)(c.V1 + 50u)));
                if (c.V0 == 0u) {
                    c.V0 = (uint)(c.V0 - 1u);
                }
                else {
                    c.V0 = (uint)(c.V0 - 1u);
                    c.A0 = (uint)(c.V0 & 65535u);
                    c.V0 = (uint)(32767u);
                    // The signed test 32767 < index sends indices above 32767 to the fallthrough
                    // that sets V0 to 0, which yields a null address instead of a table element.
                    c.V0 = (uint)(uint)((int)(c.V0) < (int)(c.A0) ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(c.A0 << 1);
                    }
                    else {
                        // The element address is the word at 2148139008+5260 plus index × 52,
                        // built as ((2i + i) << 2 + i) << 2 = 52i. Id 5 gives index 4 and offset
                        // 208.
                        c.V0 = (uint)(c.A0 << 1);
                        c.V0 = (uint)(c.V0 + c.A0);
                        c.V1 = (uint)(2148139008u);
                        c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 5260u)));
                        c.V0 = (uint)(c.V0 << 2);
                        c.V0 = (uint)(c.V0 + c.A0);
                        c.V0 = (uint)(c.V0 << 2);
                        c.V0 = (uint)(c.V1 + c.V0);
                        goto L_0x80043250;
                    }
                    c.V0 = (uint)(0u);
                L_0x80043250:
                    c.V0 = (uint)(ps.ReadU16((uint)(c.V0 + 34u)));
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(c.V0 - 1u);
                    }
                    else {
                        c.V0 = (uint)(c.V0 - 1u);
                        c.A0 = (uint)(c.V0 & 65535u);
                        c.V0 = (uint)(32767u);
                        c.V0 = (uint)(uint)((int)(c.V0) < (int)(c.A0) ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.S3 = (uint)(0u);
                        }
                        else {
                            c.S3 = (uint)(0u);
                            c.V0 = (uint)(c.A0 << 1);
                            c.V0 = (uint)(c.V0 + c.A0);
                            c.V1 = (uint)(2148139008u);
                            c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 5260u)));
                            c.V0 = (uint)(c.V0 << 2);
                            c.V0 = (uint)(c.V0 + c.A0);
                            c.V0 = (uint)(c.V0 << 2);
                            c.S3 = (uint)(c.V1 + c.V0);
                        }
                        // If bit 0 of word +16 in the second node is set, the counter at S1+94 is
                        // forced to 1 and S5 to 1. The edge tests below are therefore skipped this
                        // call, while the second half of the method still runs.
                        c.V0 = (uint)(ps.ReadU32((uint)(c.S3 + 16u)));
                        c.V0 = (uint)(c.V0 & 1u);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(1u);
                        }
                        else {
                            c.V0 = (uint)(1u);
                            ps.WriteU16((uint)(c.S1 + 94u), (ushort)(c.V0));
                            c.S5 = (uint)(1u);
                        }
                    }
                }
            }
            // The edge tests run only when the counter reads 0, which happens once every eight
            // calls if nothing forces it to 1, and only when the incoming S4 is 0. Otherwise A2
            // stays 0 and control goes straight to the func_80014338 step.
            c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 94u)))));
            if (c.V0 != 0u) {
                c.A2 = (uint)(0u);
            }
            else {
                c.A2 = (uint)(0u);
                if (c.S4 == 0u) {
                    // The record is found by following the word at 2148139008+3500, then its word
                    // +64, indexed by the signed halfword at S1+100 times 32. The 32-byte record
                    // supplies edge halfwords at +4 and +8, a start node id at +10, and per-slot
                    // bytes at +14 and +18.
                    c.V1 = (uint)(2148139008u);
                    c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 3500u)));
                    c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 100u)))));
                    c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 64u)));
                    c.V0 = (uint)(c.V0 << 5);
                    c.V0 = (uint)(c.V0 + c.V1);
                    // Unlike the +50 and +34 ids, the +10 id is used as the index without
                    // subtracting 1, though the same 52-byte stride and >32767 null rule apply.
                    c.A0 = (uint)(ps.ReadU16((uint)(c.V0 + 10u)));
                    c.V0 = (uint)(32767u);
                    c.V0 = (uint)(uint)((int)(c.V0) < (int)(c.A0) ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(c.A0 << 1);
                    }
                    else {
                        c.V0 = (uint)(c.A0 << 1);
                        c.V0 = (uint)(c.V0 + c.A0);
                        c.V1 = (uint)(2148139008u);
                        c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 5260u)));
                        c.V0 = (uint)(c.V0 << 2);
                        c.V0 = (uint)(c.V0 + c.A0);
                        c.V0 = (uint)(c.V0 << 2);
                        c.A0 = (uint)(c.V1 + c.V0);
                        goto L_0x80043410;
                    }
                    c.A0 = (uint)(0u);
                L_0x80043410:
                    if (c.A0 != 0u) {
                        c.V1 = (uint)(256u);
                    }
                    else {
                        c.V1 = (uint)(256u);
                        c.V1 = (uint)(0u);
                        goto L_0x80043514;
                    }
                    // The walk stops at the first node whose bits 7–11 of halfword +2 (mask 3968)
                    // equal 256, and leaves that node's address in V1. The start node is checked
                    // before the loop.
                    c.V0 = (uint)(ps.ReadU16((uint)(c.A0 + 2u)));
                    c.V0 = (uint)(c.V0 & 3968u);
                    if (c.V0 == c.V1) {
                        c.V1 = (uint)(c.A0);
                    }
                    else {
                        c.V1 = (uint)(c.A0);
                        c.T0 = (uint)(32767u);
                        c.A1 = (uint)(2148139008u);
                        c.A1 = (uint)(ps.ReadU32((uint)(c.A1 + 5260u)));
                        c.A3 = (uint)(256u);
                        // Each step follows the next index in halfword +0 with the same stride and
                        // null rule, and reaching a null ends the walk with V1 = 0.
                        // Interrupts.Poll is called on every step.
                        do {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V1 = (uint)(ps.ReadU16((uint)(c.A0 + 0u)));
                            c.V0 = (uint)(uint)((int)(c.T0) < (int)(c.V1) ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = (uint)(c.V1 << 1);
                            }
                            else {
                                c.V0 = (uint)(c.V1 << 1);
                                c.V0 = (uint)(c.V0 + c.V1);
                                c.V0 = (uint)(c.V0 << 2);
                                c.V0 = (uint)(c.V0 + c.V1);
                                c.V0 = (uint)(c.V0 << 2);
                                c.V0 = (uint)(c.A1 + c.V0);
                                goto L_0x80043498;
                            }
                            c.V0 = (uint)(0u);
                        L_0x80043498:
                            c.A0 = (uint)(c.V0);
                            if (c.A0 == 0u) {
                                c.V1 = (uint)(c.A0);
                                break;
                            }
                            c.V1 = (uint)(c.A0);
                            c.V0 = (uint)(ps.ReadU16((uint)(c.A0 + 2u)));
                            c.V0 = (uint)(c.V0 & 3968u);
                        } while (c.V0 != c.A3);
                    }
                // No matching node: the top two bits of the heading at S1+106 choose the
                // coordinate and record edge. Heading 0 compares record +8 with S1+72, 16384
                // compares +4 with S1+64, 32768 compares +8 with S1+72, and 49152 compares +4 with
                // S1+64, the last two with the comparison reversed. Each edge is shifted left 16
                // to match the coordinates' scale.
                L_0x80043514:
                    if (c.V1 == 0u) {
                        c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 106u)))));
                        // The halfword is sign-extended before masking, but the mask keeps only
                        // bits 14 and 15, so V1 is exactly one of 0, 16384, 32768 or 49152.
                        c.V1 = (uint)(c.V0 & 49152u);
                        c.V0 = (uint)(16384u);
                        if (c.V1 == c.V0) {
                            c.V0 = (uint)((int)c.V1 < (int)16385u ? 1 : 0);
                        }
                        else {
                            c.V0 = (uint)((int)c.V1 < (int)16385u ? 1 : 0);
                            if (c.V0 != 0u) {
                                if (c.V1 != 0u) {
                                    goto L_0x80043740;
                                }
                            }
                            else {
                                c.V0 = (uint)(32768u);
                                if (c.V1 != c.V0) {
                                    goto L_0x80043740;
                                }
                                goto L_0x80043698;
                            }
                            c.V1 = (uint)(2148139008u);
                            c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 3500u)));
                            c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 100u)))));
                            c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 64u)));
                            c.V0 = (uint)(c.V0 << 5);
                            c.V0 = (uint)(c.V0 + c.V1);
                            c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.V0 + 8u)))));
                            c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
                            c.V0 = (uint)(c.V0 << 16);
                            goto L_0x804336D0;
                        }
                        c.V1 = (uint)(2148139008u);
                        c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 3500u)));
                        c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 100u)))));
                        c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 64u)));
                        c.V0 = (uint)(c.V0 << 5);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.V0 + 4u)))));
                        c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
                        c.V0 = (uint)(c.V0 << 16);
                    // For headings 0 and 16384, edge < coordinate goes to the label where A2 is
                    // still 0, so this part does nothing more; otherwise func_80043D14 is called.
                    // For example, edge 10 becomes 655360: a coordinate of 720896 skips, while
                    // 655360 calls func_80043D14.
                    L_0x804336D0:
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0u) {
                            goto L_0x80043928;
                        }
                        goto L_0x80043950;
                    L_0x80043698:
                        c.V1 = (uint)(2148139008u);
                        c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 3500u)));
                        c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 100u)))));
                        c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 64u)));
                        c.V0 = (uint)(c.V0 << 5);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.V0 + 8u)))));
                        c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
                        c.V0 = (uint)(c.V0 << 16);
                        goto L_0x8004381C;
                    L_0x80043740:
                        c.V1 = (uint)(2148139008u);
                        c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 3500u)));
                        c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 100u)))));
                        c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 64u)));
                        c.V0 = (uint)(c.V0 << 5);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.V0 + 4u)))));
                        c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
                        c.V0 = (uint)(c.V0 << 16);
                    L_0x8004381C:
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0u) {
                            goto L_0x80043928;
                        }
                        goto L_0x80043950;
                    }
                    // A matching node is in V1. A2 becomes 1 for heading 0 when S1+72 ≤ (node+8 −
                    // 36) << 16, and for 16384 when S1+64 ≤ (node+12 − 36) << 16. For 32768 it
                    // needs S1+72 ≥ (node+24 + 36) << 16, and for 49152 it needs S1+64 ≥ (node+4 +
                    // 36) << 16. In every other case A2 stays 0.
                    c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 106u)))));
                    c.A0 = (uint)(c.V0 & 49152u);
                    c.V0 = (uint)(16384u);
                    if (c.A0 == c.V0) {
                        c.V0 = (uint)((int)c.A0 < (int)16385u ? 1 : 0);
                    }
                    else {
                        c.V0 = (uint)((int)c.A0 < (int)16385u ? 1 : 0);
                        if (c.V0 != 0u) {
                            if (c.A0 != 0u) {
                                goto L_0x80043800;
                            }
                        }
                        else {
                            c.V0 = (uint)(32768u);
                            if (c.A0 != c.V0) {
                                goto L_0x80043800;
                            }
                            goto L_0x804337E8;
                        }
                        c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.V1 + 8u)))));
                        c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
                        // For example, node +8 = 100 gives an edge of 64 << 16 = 4194304. S1+72 =
                        // 4194304 then sets A2, while 4194305 does not.
                        c.V0 = (uint)(c.V0 - 36u);
                        c.V0 = (uint)(c.V0 << 16);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0u) {
                            goto L_0x80043928;
                        }
                        c.A2 = (uint)(1u);
                        goto L_0x80043928;
                    }
                    c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.V1 + 12u)))));
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
                    c.V0 = (uint)(c.V0 - 36u);
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        goto L_0x80043928;
                    }
                    c.A2 = (uint)(1u);
                    goto L_0x80043928;
                L_0x804337E8:
                    c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.V1 + 24u)))));
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
                    c.V0 = (uint)(c.V0 + 36u);
                    goto L_0x80043own;
                L_0x80043800:
                    c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.V1 + 4u)))));
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
                    c.V0 = (uint)(c.V0 + 36u);
                L_0x80043own:
                    c.V0 = (uint)(c.V0 << 16);
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 == 0u) {
                        c.A2 = (uint)(1u);
                    }
                }
            }
        L_0x80043928:
            if (c.A2 == 0u) {
                goto L_0x804342C8;
            }
            // A nonzero word at S1+132 bypasses the slot retry and falls through to func_80043D14.
            c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 132u)));
            if (c.V0 != 0u) {
                c.S2 = (uint)(0u);
            }
            else {
                c.S2 = (uint)(0u);
                // S4 is reused to hold 255, the slot-byte value that is skipped. Its incoming
                // value is no longer needed, because the S4 tests have already happened.
                c.S4 = (uint)(255u);
                // S2 starts at 1 and the loop runs while S2 is below 5, so at most four attempts
                // are made. On the call path the +1 and −1 cancel, so each attempt advances S2 by
                // exactly one whether the slot is skipped or refused. After four attempts without
                // success, control goes to func_80043D14.
                c.S2 = (uint)(c.S2 + 1u);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)c.S2 < (int)5u ? 1 : 0);
                    if (c.V0 == 0u) {
                        goto L_0x80043950;
                    }
                    c.RA = (uint)(2147759280u);
                    func_80084DF8(c, m);
                    c.V1 = (uint)(2148139008u);
                    c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 3500u)));
                    c.A0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 100u)))));
                    c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 64u)));
                    // The low two bits of func_80084DF8's result choose slot 0–3, and the record
                    // address is recomputed from S1+100 on each attempt. Byte +18+slot is compared
                    // with 255; if it differs, it goes to func_800442F8 with byte +14+slot and the
                    // incoming S7.
                    c.S0 = (uint)(c.V0 & 3u);
                    c.A0 = (uint)(c.A0 << 5);
                    c.A0 = (uint)(c.A0 + c.V1);
                    c.A0 = (uint)(c.A0 + c.S0);
                    c.A2 = (uint)(ps.ReadU8((uint)(c.A0 + 18u)));
                    if (c.A2 == c.S4) {
                        c.S2 = (uint)(c.S2 + 1u);
                    }
                    else {
                        c.S2 = (uint)(c.S2 + 1u);
                        c.S2 = (uint)(c.S2 - 1u);
                        c.A1 = (uint)(ps.ReadU8((uint)(c.A0 + 14u)));
                        c.A0 = (uint)(c.S7);
                        c.RA = (uint)(2147759344u);
                        func_800442F8(c, m);
                        // A nonzero return accepts the slot and leaves the loop, with S0 still
                        // holding the slot number.
                        if (c.V0 != 0u) {
                            break;
                        }
                        c.S2 = (uint)(c.S2 + 1u);
                    }
                }
                c.S2 = (uint)(c.S2 + 1u);
                // On success, func_80042A08 receives the object, the record index from S1+100 and
                // the chosen slot, and func_80043D14 is not called.
                c.A1 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 100u)))));
                c.A0 = (uint)(c.S1);
                c.A2 = (uint)(c.S0);
                c.RA = (uint)(2147759368u);
                func_80042A08(c, m);
                goto L_0x804342C8;
            }
        L_0x80043950:
            c.A0 = (uint)(c.S1);
            c.RA = (uint)(2147759384u);
            func_80043D14(c, m);
        L_0x804342C8:
            c.A0 = (uint)(ps.ReadU32((uint)(c.S1 + 116u)));
            c.RA = (uint)(2147759396u);
            func_80014338(c, m);
            // With S5 still 0, the method clears S1+136 only when the halfword at S1+102 differs
            // from the word at 2148139008+6156, and then goes to the register reload. S5 = 1
            // continues to the updates below.
            if (c.S5 != 0u) {
                ps.WriteU32((uint)(c.S1 + 116u), (uint)(0u));
            }
            else {
                ps.WriteU32((uint)(c.S1 + 116u), (uint)(0u));
                c.V1 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 102u)))));
                c.V0 = (uint)(2148139008u);
                c.V0 = (uint)(ps.ReadU32((uint)(c.V0 + 6156u)));
                if (c.V1 == c.V0) {
                    goto L_804344FC;
                }
                ps.WriteU32((uint)(c.S1 + 136u), (uint)(0u));
                goto L_804344FC;
            }
            // A func_80013E58 result below 3000, including a negative one under the signed test,
            // is stored at S1+170 as its low 16 bits. Larger results store 32767 there.
            c.V0 = (uint)((int)c.S6 < (int)3000u ? 1 : 0);
            if (c.V0 != 0u) {
                // func_8002C888 is called only when FP shows that the coordinates differed from
                // the incoming S3 or S5. It receives the halfword at +102 and both rounded
                // coordinates, and its result minus 7, shifted left 16, becomes word S1+68. For
                // example, 20 gives 13 << 16 = 851968.
                if (c.FP == 0u) {
                    ps.WriteU16((uint)(c.S1 + 170u), (ushort)(c.S6));
                }
                else {
                    ps.WriteU16((uint)(c.S1 + 170u), (ushort)(c.S6));
                    c.A1 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
                    c.A0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 102u)))));
                    c.A2 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
                    c.V0 = (uint)(32768u);
                    c.A1 = (uint)(c.A1 + c.V0);
                    c.A1 = (uint)((int)((int)c.A1) >> (int)16);
                    c.A2 = (uint)(c.A2 + c.V0);
                    c.A2 = (uint)((int)((int)c.A2) >> (int)16);
                    c.RA = (uint)(2147759492u);
                    func_8002C888(c, m);
                    c.V0 = (uint)(c.V0 - 7u);
                    c.V0 = (uint)(c.V0 << 16);
                    ps.WriteU32((uint)(c.S1 + 68u), (uint)(c.V0));
                }
            }
            else {
                c.V0 = (uint)(32767u);
                ps.WriteU16((uint)(c.S1 + 170u), (ushort)(c.V0));
            }
            // func_80013B64 takes the object's two coordinates and the words at 2148270080−1932
            // and −1924. Its result in A0 is the value the mode tests compare with 168.
            c.A0 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
            c.A1 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
            c.A2 = (uint)(2148270080u);
            c.A2 = (uint)(ps.ReadU32((uint)(c.A2 - 1932u)));
            c.A3 = (uint)(2148270080u);
            c.A3 = (uint)(ps.ReadU32((uint)(c.A3 - 1924u)));
            c.RA = (uint)(2147759548u);
            func_80013B64(c, m);
            // When S1+132 is set, the mode logic runs only if S3 points at a node whose word +8 is
            // 4 or 25. A null S3 or any other value goes straight to func_80058580.
            c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 132u)));
            if (c.V1 == 0u) {
                c.A0 = (uint)(c.V0);
            }
            else {
                c.A0 = (uint)(c.V0);
                if (c.S3 == 0u) {
                    c.V0 = (uint)(4u);
                    goto L_80043E0C;
                }
                c.V0 = (uint)(4u);
                c.V1 = (uint)(ps.ReadU32((uint)(c.S3 + 8u)));
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(25u);
                }
                else {
                    c.V0 = (uint)(25u);
                    if (c.V1 != c.V0) {
                        goto L_80043E0C;
                    }
                }
            }
            // The low two bits of S1+128 pick the mode. Mode 0 runs the probe and countdown logic,
            // mode 1 calls func_80041E94 with the table at 2148204544+3100, mode 2 branches on the
            // 168 threshold, and mode 3 does nothing here. A2 keeps the whole word for the table
            // index.
            c.A2 = (uint)(ps.ReadU32((uint)(c.S1 + 128u)));
            c.V0 = (uint)(1u);
            c.V1 = (uint)(c.A2 & 3u);
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < (int)2u ? 1 : 0);
            }
            else {
                c.V0 = (uint)((int)c.V1 < (int)2u ? 1 : 0);
                if (c.V0 != 0u) {
                    if (c.V1 == 0u) {
                        c.V0 = (uint)((int)c.A0 < (int)168u ? 1 : 0);
                        goto L_0x80043C60;
                    }
                    c.V0 = (uint)((int)c.A0 < (int)168u ? 1 : 0);
                    goto L_80043E0C;
                }
                c.V0 = (uint)(2u);
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.A0 < (int)168u ? 1 : 0);
                    goto L_0x80043C3C;
                }
                c.V0 = (uint)((int)c.A0 < (int)168u ? 1 : 0);
                goto L_80043E0C;
            L_0x80043C60:
                if (c.V0 == 0u) {
                    if (c.S3 == 0u) {
                        c.V0 = (uint)(4u);
                        goto L_0x80043C94;
                    }
                    c.V0 = (uint)(4u);
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S3 + 8u)));
                    if (c.V1 != c.V0) {
                        goto L_0x80043C94;
                    }
                }
                if (c.S3 == 0u) {
                    c.V0 = (uint)(4u);
                }
                else {
                    c.V0 = (uint)(4u);
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S3 + 8u)));
                    if (c.V1 == c.V0) {
                        c.A0 = (uint)(1u);
                        goto L_0x80043D08;
                    }
                    c.A0 = (uint)(1u);
                }
                // The words at 2148270080−1932 and −1924 are copied into the stack slots SP+16 and
                // SP+24, which hold the probe point, so the global words themselves are not
                // written. S0 keeps the address of the first word.
                c.S0 = (uint)(2148270080u);
                c.S0 = (uint)(c.S0 - 1932u);
                c.A0 = (uint)(2148139008u);
                c.A0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.A0 + 6032u)))));
                c.V0 = (uint)(ps.ReadU32((uint)(c.S0 + 0u)));
                c.V1 = (uint)(2148270080u);
                c.V1 = (uint)(ps.ReadU32((uint)(c.V1 - 1924u)));
                // The angle halfword at 2148139008+6032 is offset by +8192 for this probe and by
                // −8192 for the second, then shifted right arithmetically by 4 before rsin and
                // rcos.
                c.A0 = (uint)(c.A0 + 8192u);
                c.A0 = (uint)((int)((int)c.A0) >> (int)4);
                ps.WriteU32((uint)(c.SP + 16u), (uint)(c.V0));
                ps.WriteU32((uint)(c.SP + 24u), (uint)(c.V1));
                c.RA = (uint)(2147759764u);
                rsin(c, m);
                c.A0 = (uint)(2148139008u);
                c.A0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.A0 + 6032u)))));
                // Each trig result r is scaled to −624r: V0 = −16r, and then ((−64r − 16r) << 3) +
                // 16r = −624r. With r = 4096 the offset is −2555904, which is 39 × 65536 in the
                // coordinates' scale.
                c.V0 = (uint)(c.V0 << 4);
                c.V0 = (uint)(0u - c.V0);
                c.V1 = (uint)(c.V0 << 2);
                c.A1 = (uint)(ps.ReadU32((uint)(c.SP + 16u)));
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(c.V1 << 3);
                c.V1 = (uint)(c.V1 - c.V0);
                c.A0 = (uint)(c.A0 + 8192u);
                c.A0 = (uint)((int)((int)c.A0) >> (int)4);
                c.A1 = (uint)(c.A1 + c.V1);
                ps.WriteU32((uint)(c.SP + 16u), (uint)(c.A1));
                c.RA = (uint)(2147759820u);
                rcos(c, m);
                c.A2 = (uint)(ps.ReadU32((uint)(c.SP + 16u)));
                c.V0 = (uint)(c.V0 << 4);
                c.V0 = (uint)(0u - c.V0);
                c.V1 = (uint)(c.V0 << 2);
                c.A3 = (uint)(ps.ReadU32((uint)(c.SP + 24u)));
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(c.V1 << 3);
                c.V1 = (uint)(c.V1 - c.V0);
                c.A3 = (uint)(c.A3 + c.V1);
                ps.WriteU32((uint)(c.SP + 24u), (uint)(c.A3));
                c.A0 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
                c.A1 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
                c.RA = (uint)(2147759876u);
                // func_80013B64 measures from the object to the first probe point passed in A2 and
                // A3. S0 takes that result only after its address has been used to reread the
                // target word.
                func_80013B64(c, m);
                c.A0 = (uint)(2148139008u);
                c.A0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.A0 + 6032u)))));
                c.V1 = (uint)(ps.ReadU32((uint)(c.S0 + 0u)));
                c.A1 = (uint)(2148270080u);
                c.A1 = (uint)(ps.ReadU32((uint)(c.A1 - 1924u)));
                c.S0 = (uint)(c.V0);
                c.A0 = (uint)(c.A0 - 8192u);
                c.A0 = (uint)((int)((int)c.A0) >> (int)4);
                ps.WriteU32((uint)(c.SP + 16u), (uint)(c.V1));
                ps.WriteU32((uint)(c.SP + 24u), (uint)(c.A1));
                c.RA = (uint)(2147759920u);
                rsin(c, m);
                c.A0 = (uint)(2148139008u);
                c.A0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.A0 + 6032u)))));
                c.V0 = (uint)(c.V0 << 4);
                c.V0 = (uint)(0u - c.V0);
                c.V1 = (uint)(c.V0 << 2);
                c.A1 = (uint)(ps.ReadU32((uint)(c.SP + 16u)));
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(c.V1 << 3);
                c.V1 = (uint)(c.V1 - c.V0);
                c.A0 = (uint)(c.A0 - 8192u);
                c.A0 = (uint)((int)((int)c.A0) >> (int)4);
                c.A1 = (uint)(c.A1 + c.V1);
                ps.WriteU32((uint)(c.SP + 16u), (uint)(c.A1));
                c.RA = (uint)(2147759976u);
                rcos(c, m);
                c.A2 = (uint)(ps.ReadU32((uint)(c.SP + 16u)));
                c.V0 = (uint)(c.V0 << 4);
                c.V0 = (uint)(0u - c.V0);
                c.V1 = (uint)(c.V0 << 2);
                c.A3 = (uint)(ps.ReadU32((uint)(c.SP + 24u)));
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(c.V1 << 3);
                c.V1 = (uint)(c.V1 - c.V0);
                c.A3 = (uint)(c.A3 + c.V1);
                ps.WriteU32((uint)(c.SP + 24u), (uint)(c.A3));
                c.A0 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
                c.A1 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
                // If either probe result is below 36 under a signed test, the heading at S1+106 is
                // copied to S1+108 and A0 is 1. A0 becomes 0 only when both results are 36 or
                // more.
                c.S0 = (uint)((int)c.S0 < (int)36u ? 1 : 0);
                c.RA = (uint)(2147760032u);
                func_80013B64(c, m);
                if (c.S0 != 0u) {
                    c.V0 = (uint)((int)c.V0 < (int)36u ? 1 : 0);
                }
                else {
                    c.V0 = (uint)((int)c.V0 < (int)36u ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = (uint)(0u);
                        goto L_0x80043D08;
                    }
                    c.A0 = (uint)(0u);
                }
                c.V0 = (uint)(ps.ReadU16((uint)(c.S1 + 106u)));
                c.A0 = (uint)(1u);
                ps.WriteU16((uint)(c.S1 + 108u), (ushort)(c.V0));
            L_0x80043D08:
                c.A1 = (uint)(2148139008u);
                c.A1 = (uint)(ps.ReadU8((uint)(c.A1 + 5072u)));
                c.V0 = (uint)(2u);
                c.V1 = (uint)(c.A1 & 255u);
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(5u);
                }
                else {
                    c.V0 = (uint)(5u);
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(c.A1 - 11u);
                    }
                    else {
                        c.V0 = (uint)(c.A1 - 11u);
                        c.V0 = (uint)(uint)(c.V0 < (uint)2u ? 1 : 0);
                        if (c.V0 == 0u) {
                            goto L_0x80043C7C;
                        }
                    }
                }
                c.A0 = (uint)(0u);
            L_0x80043C7C:
                if (c.A0 != 0u) {
                    c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 160u)))));
                    if ((int)c.V0 > 0) {
                        c.V1 = (uint)(c.V0);
                    }
                    else {
                        c.V1 = (uint)(c.V0);
                        c.A0 = (uint)(c.S1);
                        c.RA = (uint)(2147760140u);
                        func_80042078(c, m);
                        c.V0 = (uint)(8u);
                        ps.WriteU16((uint)(c.S1 + 160u), (ushort)(c.V0));
                        goto L_80043E0C;
                    }
                    c.V0 = (uint)(c.V1 - 1u);
                    ps.WriteU16((uint)(c.S1 + 160u), (ushort)(c.V0));
                    goto L_80043E0C;
                }
            L_0x80043C94:
                ps.WriteU16((uint)(c.S1 + 160u), (ushort)(0u));
                goto L_80043E0C;
            }
            // In mode 1, func_80041E94 runs only if bit 0 of word +8 in the object at S1+124 is
            // set. It receives the object, an element of the table at 2148204544+3100, and the
            // mode word with its low two bits forced to 3.
            c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
            c.V0 = (uint)(ps.ReadU32((uint)(c.V0 + 8u)));
            c.V0 = (uint)(c.V0 & 1u);
            if (c.V0 == 0u) {
                c.A0 = (uint)(c.S1);
                goto L_80043E0C;
            }
            c.A0 = (uint)(c.S1);
            // Clearing the low two bits and multiplying gives an offset of 568w, since ((9w << 3)
            // − w) << 3 = 568w. Only bits 2–15 of S1+128 count; a masked word of 4 gives an offset
            // of 2272.
            c.A2 = (uint)(c.A2 & 65532u);
            c.A1 = (uint)(c.A2 << 3);
            c.A1 = (uint)(c.A1 + c.A2);
            c.A1 = (uint)(c.A1 << 3);
            c.A1 = (uint)(c.A1 - c.A2);
            c.A1 = (uint)(c.A1 << 3);
            c.V0 = (uint)(2148204544u);
            c.V0 = (uint)(c.V0 + 3100u);
            c.A1 = (uint)(c.A1 + c.V0);
            c.A2 = (uint)(c.A2 | 3u);
            c.RA = (uint)(2147760244u);
            func_80041E94(c, m);
            goto L_80043E0C;
        L_0x80043C3C:
            if (c.V0 != 0u) {
                c.A0 = (uint)(c.S1);
            }
            else {
                c.A0 = (uint)(c.S1);
                c.A2 = (uint)(c.A2 & 65532u);
                c.A1 = (uint)(c.A2 << 3);
                c.A1 = (uint)(c.A1 + c.A2);
                c.A1 = (uint)(c.A1 << 3);
                c.A1 = (uint)(c.A1 - c.A2);
                c.A1 = (uint)(c.A1 << 3);
                c.V0 = (uint)(2148204544u);
                c.V0 = (uint)(c.V0 + 1396u);
                c.A1 = (uint)(c.A1 + c.V0);
                c.RA = (uint)(2147760300u);
                func_80041E94(c, m);
                c.V0 = (uint)(ps.ReadU16((uint)(c.S1 + 108u)));
                ps.WriteU16((uint)(c.S1 + 160u), (ushort)(0u));
                ps.WriteU16((uint)(c.S1 + 106u), (ushort)(c.V0));
                goto L_80043E0C;
            }
            // In mode 2, a result below 168 branches on the same bit 0 of [S1+124]+8. When it is
            // set, func_80041E94 is called and the heading is snapped to a quadrant; when it is
            // clear, the heading and two words are aimed at the point at 2148270080−1932 and
            // −1924.
            c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
            c.V0 = (uint)(ps.ReadU32((uint)(c.V0 + 8u)));
            c.V0 = (uint)(c.V0 & 1u);
            if (c.V0 == 0u) {
                c.A2 = (uint)(c.A2 & 65532u);
            }
            else {
                c.A2 = (uint)(c.A2 & 65532u);
                c.A1 = (uint)(c.A2 << 3);
                c.A1 = (uint)(c.A1 + c.A2);
                c.A1 = (uint)(c.A1 << 3);
                c.A1 = (uint)(c.A1 - c.A2);
                c.A1 = (uint)(c.A1 << 3);
                c.V0 = (uint)(2148204544u);
                c.V0 = (uint)(c.V0 + 1396u);
                c.A1 = (uint)(c.A1 + c.V0);
                c.RA = (uint)(2147760380u);
                func_80041E94(c, m);
                // A type-4 or type-25 S3 node ends this path right after func_80041E94, leaving
                // the heading unchanged.
                if (c.S3 == 0u) {
                    c.V0 = (uint)(4u);
                }
                else {
                    c.V0 = (uint)(4u);
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S3 + 8u)));
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(25u);
                        goto L_80043E0C;
                    }
                    c.V0 = (uint)(25u);
                    if (c.V1 == c.V0) {
                        goto L_80043E0C;
                    }
                }
                // The heading saved at S1+108 is restored into S1+106. Its top four bits index a
                // table of handler addresses at 2147549184+528, and since a 16-bit value shifted
                // right 12 is at most 15, the range check always passes.
                c.V0 = (uint)(ps.ReadU16((uint)(c.S1 + 108u)));
                c.V1 = (uint)(c.V0 >> 12);
                ps.WriteU16((uint)(c.S1 + 106u), (ushort)(c.V0));
                c.V0 = (uint)(c.V1 < (uint)16u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = (uint)(c.V1 << 2);
                }
                else {
                    c.V0 = (uint)(c.V1 << 2);
                    c.At = (uint)(2147549184u);
                    c.At = (uint)(c.At + c.V0);
                    c.V0 = (uint)(ps.ReadU32((uint)(c.At + 528u)));
                    // Four handler addresses are jumped to directly. Any other table value is
                    // passed to the dispatcher, and this method returns at once, skipping
                    // everything below, including the register reload.
                    uint jumpTarget = (uint)(c.V0);
                    if (jumpTarget <= 2147760504u) {
                        if (jumpTarget == 2147760464u) {
                            goto L_80043F58;
                        }
                        if (jumpTarget == 2147760504u) {
                            goto L_80043F74;
                        }
                    }
                    else {
                        if (jumpTarget == 2147760548u) {
                            goto L_80043FB4;
                        }
                        if (jumpTarget == 2147760592u) {
                            goto L_80043FE8;
                        }
                    }
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
                // Each handler sets the heading at S1+106 to 0, 16384, 32768 or 49152 and writes
                // the matching 0–3 into byte S1+36. It sets either +76 or +84 from the word at
                // S1+164 (negated for 0 and 16384) and zeroes the others, including +80. It also
                // copies the quadrant into word +44 of the object at S1+124.
                L_80043F58:
                    c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 164u)));
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
                    ps.WriteU32((uint)(c.S1 + 76u), (uint)(0u));
                    ps.WriteU32((uint)(c.S1 + 80u), (uint)(0u));
                    ps.WriteU8((uint)(c.S1 + 36u), (byte)(0u));
                    ps.WriteU16((uint)(c.S1 + 106u), (ushort)(0u));
                    c.V0 = (uint)(0u - c.V0);
                    ps.WriteU32((uint)(c.S1 + 84u), (uint)(c.V0));
                    ps.WriteU32((uint)(c.V1 + 44u), (uint)(0u));
                    goto L_804341F0;
                L_80043F74:
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 164u)));
                    c.A0 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
                    c.V0 = (uint)(1u);
                    ps.WriteU8((uint)(c.S1 + 36u), (byte)(c.V0));
                    c.V0 = (uint)(16384u);
                    ps.WriteU16((uint)(c.S1 + 106u), (ushort)(c.V0));
                    c.V0 = (uint)(16384u);
                    ps.WriteU32((uint)(c.S1 + 80u), (uint)(0u));
                    ps.WriteU32((uint)(c.S1 + 84u), (uint)(0u));
                    c.V1 = (uint)(0u - c.V1);
                    goto L_8004418C;
                L_80043FB4:
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 164u)));
                    c.A0 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
                    c.V0 = (uint)(2u);
                    ps.WriteU8((uint)(c.S1 + 36u), (byte)(c.V0));
                    // 4294934528 truncates to the halfword 32768 when written.
                    c.V0 = (uint)(4294934528u);
                    ps.WriteU16((uint)(c.S1 + 106u), (ushort)(c.V0));
                    c.V0 = (uint)(32768u);
                    ps.WriteU32((uint)(c.S1 + 76u), (uint)(0u));
                    ps.WriteU32((uint)(c.S1 + 80u), (uint)(0u));
                    ps.WriteU32((uint)(c.S1 + 84u), (uint)(c.V1));
                    goto L_80044104;
                L_80043FE8:
                    c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 164u)));
                    c.A0 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
                    c.V0 = (uint)(3u);
                    ps.WriteU8((uint)(c.S1 + 36u), (byte)(c.V0));
                    // 4294950912 truncates to the halfword 49152 when written.
                    c.V0 = (uint)(4294950912u);
                    ps.WriteU16((uint)(c.S1 + 106u), (ushort)(c.V0));
                    c.V0 = (uint)(49152u);
                    ps.WriteU32((uint)(c.S1 + 80u), (uint)(0u));
                    ps.WriteU32((uint)(c.S1 + 84u), (uint)(0u));
                L_8004418C:
                    ps.WriteU32((uint)(c.S1 + 76u), (uint)(c.V1));
                L_80044104:
                    ps.WriteU32((uint)(c.A0 + 44u), (uint)(c.V0));
                }
            L_804341F0:
                c.A0 = (uint)(c.S1);
                c.RA = (uint)(2147760644u);
                func_80042BE4(c, m);
                goto L_80043E0C;
            }
            // With a type-4 S3 node this path is skipped. Otherwise func_80025CE4 receives the
            // target pair and the object's coordinates, and its low 16 bits shifted left 13 become
            // the heading. For example, 2 gives 16384, 7 gives 57344, and 8 wraps to 0.
            if (c.S3 == 0u) {
                c.V0 = (uint)(4u);
            }
            else {
                c.V0 = (uint)(4u);
                c.V1 = (uint)(ps.ReadU32((uint)(c.S3 + 8u)));
                if (c.V1 == c.V0) {
                    goto L_80043E0C;
                }
            }
            c.S0 = (uint)(2148270080u);
            c.S0 = (uint)(c.S0 - 1932u);
            c.A0 = (uint)(ps.ReadU32((uint)(c.S0 + 0u)));
            c.A1 = (uint)(2148270080u);
            c.A1 = (uint)(ps.ReadU32((uint)(c.A1 - 1924u)));
            c.A2 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
            c.A3 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
            c.RA = (uint)(2147760712u);
            func_80025CE4(c, m);
            c.V0 = (uint)(c.V0 & 65535u);
            c.V0 = (uint)(c.V0 << 13);
            ps.WriteU16((uint)(c.S1 + 106u), (ushort)(c.V0));
            c.A0 = (uint)(ps.ReadU32((uint)(c.S0 + 0u)));
            c.A1 = (uint)(2148270080u);
            c.A1 = (uint)(ps.ReadU32((uint)(c.A1 - 1924u)));
            c.A2 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
            c.A3 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
            c.RA = (uint)(2147760752u);
            func_80013B64(c, m);
            // A0 is the func_80013B64 result for the object against the target, and the movement
            // words change only when it is positive.
            c.A0 = (uint)(c.V0);
            if ((int)((int)c.A0) > 0) {
                c.V0 = (uint)(ps.ReadU32((uint)(c.S0 + 0u)));
                c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 64u)));
                // Word +76 becomes twice (target word −1932 minus S1+64) divided by A0, truncated
                // toward zero. For example, a gap of 655360 with A0 = 10 gives 65536 × 2 = 131072.
                // Because A0 is positive here, the zero-divisor and −1 branches around the
                // division are never taken.
                c.V0 = (uint)(c.V0 - c.V1);
                if (c.A0 != 0u) {
                    if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                        c.LO = (uint)0x80000000;
                        c.HI = (uint)0u;
                    }
                    else {
                        c.LO = (uint)((int)((int)c.V0) / (int)((int)c.A0));
                        c.HI = (uint)((int)((int)c.V0) % (int)((int)c.A0));
                    }
                }
                if (c.A0 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = (uint)(uint.MaxValue);
                if (c.A0 != c.At) {
                    c.At = (uint)(2147483648u);
                }
                else {
                    c.At = (uint)(2147483648u);
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = (uint)(c.LO);
                // Word +84 is computed the same way from the target word at −1924 and S1+72.
                c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 72u)));
                c.V0 = (uint)(c.V0 << 1);
                ps.WriteU32((uint)(c.S1 + 76u), (uint)(c.V0));
                c.V0 = (uint)(2148270080u);
                c.V0 = (uint)(ps.ReadU32((uint)(c.V0 - 1924u)));
                c.V0 = (uint)(c.V0 - c.V1);
                if (c.A0 != 0u) {
                    if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                        c.LO = (uint)0x80000000;
                        c.HI = (uint)0u;
                    }
                    else {
                        c.LO = (uint)((int)((int)c.V0) / (int)((int)c.A0));
                        c.HI = (uint)((int)((int)c.V0) % (int)((int)c.A0));
                    }
                }
                if (c.A0 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = (uint)(uint.MaxValue);
                if (c.A0 != c.At) {
                    c.At = (uint)(2147483648u);
                }
                else {
                    c.At = (uint)(2147483648u);
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = (uint)(c.LO);
                c.A1 = (uint)(c.V0 << 1);
                // When the result is below 24 and S1+68 minus 4718592 is below the word at
                // 2148270080−1928, words +76 and +84 are zeroed after an optional transfer.
                c.V0 = (uint)((int)c.A0 < (int)24u ? 1 : 0);
                if (c.V0 == 0u) {
                    ps.WriteU32((uint)(c.S1 + 84u), (uint)(c.A1));
                }
                else {
                    ps.WriteU32((uint)(c.S1 + 84u), (uint)(c.A1));
                    c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 68u)));
                    c.A0 = (uint)(2148270080u);
                    c.A0 = (uint)(ps.ReadU32((uint)(c.A0 - 1928u)));
                    c.V1 = (uint)(4290248704u);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 76u)));
                        // The transfer needs a nonzero +76 or +84 and a nonzero result from
                        // func_8004582C. Its argument is bit 15 of (the angle at 2148139008+6032
                        // minus the heading).
                        if (c.V0 != 0u || c.A1 != 0u) {
                            c.A0 = (uint)(2148139008u);
                            c.A0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.A0 + 6032u)))));
                            c.V0 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 106u)))));
                            c.A0 = (uint)(c.A0 - c.V0);
                            c.A0 = (uint)((int)((int)c.A0) >> (int)15);
                            c.A0 = (uint)(c.A0 & 1u);
                            c.RA = (uint)(2147761004u);
                            func_8004582C(c, m);
                            if (c.V0 == 0u) {
                                c.A0 = (uint)(393216u);
                            }
                            else {
                                c.A0 = (uint)(393216u);
                                c.A0 = (uint)(c.A0 | 43690u);
                                c.RA = (uint)(2147761020u);
                                func_800474E8(c, m);
                                c.A0 = (uint)(3u);
                                c.A1 = (uint)(0u);
                                c.A2 = (uint)(0u);
                                c.A3 = (uint)(0u);
                                c.RA = (uint)(2147761040u);
                                func_8007D018(c, m);
                                c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
                                // The low 16 bits of func_80058AA0's result scale both words. Each
                                // product is divided by 120 using a multiply by 2290614272|34953,
                                // adding the dividend, shifting right 6 and correcting for sign.
                                // For example, 1200 gives a high word of −560, then −560 + 1200 =
                                // 640 and 640 >> 6 = 10. The quotients are added to the words at
                                // 2148270080−1920 and −1912.
                                c.A0 = (uint)(ps.ReadU16((uint)(c.V0 + 62u)));
                                c.A1 = (uint)(ps.ReadU16((uint)(c.V0 + 64u)));
                                c.RA = (uint)(2147761064u);
                                func_80058AA0(c, m);
                                c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 76u)));
                                c.V0 = (uint)(c.V0 & 65535u);
                                long product1 = (long)((int)c.V1) * (long)((int)c.V0);
                                c.LO = (uint)(product1 >> 0);
                                c.HI = (uint)(product1 >> 32);
                                c.V1 = (uint)(c.LO);
                                c.A2 = (uint)(2290614272u);
                                c.A2 = (uint)(c.A2 | 34953u);
                                long product2 = (long)((int)c.V1) * (long)((int)c.A2);
                                c.LO = (uint)(product2 >> 0);
                                c.HI = (uint)(product2 >> 32);
                                c.A1 = (uint)(2148270080u);
                                c.A1 = (uint)(ps.ReadU32((uint)(c.A1 - 1920u)));
                                c.T1 = (uint)(c.HI);
                                c.A0 = (uint)(c.T1 + c.V1);
                                c.A0 = (uint)((int)((int)c.A0) >> (int)6);
                                c.V1 = (uint)((int)((int)c.V1) >> (int)31);
                                c.A0 = (uint)(c.A0 - c.V1);
                                c.A1 = (uint)(c.A1 + c.A0);
                                c.At = (uint)(2148270080u);
                                ps.WriteU32((uint)(c.At - 1920u), (uint)(c.A1));
                                c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 84u)));
                                long product3 = (long)((int)c.V1) * (long)((int)c.V0);
                                c.LO = (uint)(product3 >> 0);
                                c.HI = (uint)(product3 >> 32);
                                c.V1 = (uint)(c.LO);
                                long product4 = (long)((int)c.V1) * (long)((int)c.A2);
                                c.LO = (uint)(product4 >> 0);
                                c.HI = (uint)(product4 >> 32);
                                c.A0 = (uint)(2148270080u);
                                c.A0 = (uint)(ps.ReadU32((uint)(c.A0 - 1912u)));
                                c.T1 = (uint)(c.HI);
                                c.V0 = (uint)(c.T1 + c.V1);
                                c.V0 = (uint)((int)((int)c.V0) >> (int)6);
                                c.V1 = (uint)((int)((int)c.V1) >> (int)31);
                                c.V0 = (uint)(c.V0 - c.V1);
                                c.A0 = (uint)(c.A0 + c.V0);
                                c.At = (uint)(2148270080u);
                                ps.WriteU32((uint)(c.At - 1912u), (uint)(c.A0));
                            }
                        }
                        // The zeroing happens whenever the S1+68 test passed, whether or not the
                        // transfer ran.
                        ps.WriteU32((uint)(c.S1 + 76u), (uint)(0u));
                        ps.WriteU32((uint)(c.S1 + 84u), (uint)(0u));
                    }
                }
            }
        L_80043E0C:
            c.A1 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
            c.A2 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 106u)))));
            c.A3 = (uint)(((short)((ushort)ps.ReadU16((uint)(c.S1 + 168u)))));
            c.A0 = (uint)(c.S1);
            c.RA = (uint)(2147761228u);
            func_80058580(c, m);
            // The object at S1+124 selects a word from its array at +352 using the halfword at
            // +140 as a 4-byte index. A zero entry ends the method without the calls below.
            c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 124u)));
            c.V1 = (uint)(ps.ReadU16((uint)(c.V0 + 140u)));
            c.V1 = (uint)(c.V1 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = (uint)(ps.ReadU32((uint)(c.V1 + 352u)));
            if (c.V0 != 0u) {
                c.A0 = (uint)(c.S1);
                c.RA = (uint)(2147761276u);
                // After func_80042240, a node at S1+116 whose word +44 is zero is pushed onto a
                // singly linked list. Its word +0 takes the old head from 2148139008+5988, the
                // node becomes the head, the count at +6312 goes up by one, and S1+116 is cleared.
                // A nonzero +44 instead calls func_80013F88 with 3 and skips func_80041C28.
                func_80042240(c, m);
                c.A1 = (uint)(ps.ReadU32((uint)(c.S1 + 116u)));
                if (c.A1 != 0u) {
                    c.V0 = (uint)(ps.ReadU32((uint)(c.A1 + 44u)));
                    if (c.V0 != 0u) {
                        goto L_80043E84;
                    }
                    c.V1 = (uint)(2148139008u);
                    c.V1 = (uint)(ps.ReadU32((uint)(c.V1 + 5988u)));
                    c.V0 = (uint)(2148139008u);
                    c.V0 = (uint)(ps.ReadU32((uint)(c.V0 + 6312u)));
                    c.At = (uint)(2148139008u);
                    ps.WriteU32((uint)(c.At + 5988u), (uint)(c.A1));
                    c.V0 = (uint)(c.V0 + 1u);
                    ps.WriteU32((uint)(c.A1 + 0u), (uint)(c.V1));
                    c.At = (uint)(2148139008u);
                    ps.WriteU32((uint)(c.At + 6312u), (uint)(c.V0));
                    ps.WriteU32((uint)(c.S1 + 116u), (uint)(0u));
                }
                c.A0 = (uint)(c.S1);
                c.RA = (uint)(2147761360u);
                // func_80041C28 runs when S1+116 was empty or its node was just pushed.
                func_80041C28(c, m);
                goto L_804344FC;
            L_80043E84:
                c.A0 = (uint)(3u);
                c.RA = (uint)(2147761376u);
                func_80013F88(c, m);
            }
        L_804344FC:
            c.RA = (uint)(ps.ReadU32((uint)(c.SP + 76u)));
            c.FP = (uint)(ps.ReadU32((uint)(c.SP + 72u)));
            c.S7 = (uint)(ps.ReadU32((uint)(c.SP + 68u)));
            c.S6 = (uint)(ps.ReadU32((uint)(c.SP + 64u)));
            c.S5 = (uint)(ps.ReadU32((uint)(c.SP + 60u)));
            c.S4 = (uint)(ps.ReadU32((uint)(c.SP + 56u)));
            c.S3 = (uint)(ps.ReadU32((uint)(c.SP + 52u)));
            c.S2 = (uint)(ps.ReadU32((uint)(c.SP + 48u)));
            c.S1 = (uint)(ps.ReadU32((uint)(c.SP + 44u)));
            c.S0 = (uint)(ps.ReadU32((uint)(c.SP + 40u)));
            c.SP = (uint)(c.SP + 80u);
        }
    }
}
