/*
 * Turns a record's fields into a 10-character text code and reads such codes back, with a few
 * setup routines alongside, all working on a CpuContext register set and PSMemory. Arguments
 * arrive in A0–A3 and results leave in V0, and routines that call others save RA and S registers
 * in a frame cut from SP. func_8006CF74 packs a record into a 32-bit value XORed with a fixed
 * mask. func_8006D228 spells that value with a 16-entry character table and adds two check
 * characters. func_8006D2F0 reverses the spelling and checks those characters, using func_8006D444
 * to map each character back to its table index. func_8006D034 unmasks the value, checks it
 * against a table of allowed slots and only then writes it into a record.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Fills the block whose address is held in a global word (loaded into S0) with fixed data,
    /// then submits it through func_800856D0. Returns V0 = 1 only when that call returns exactly 1,
    /// and 0 otherwise, including when func_8008536C reports nonzero. func_8006DD98 runs first and
    /// func_8006DDD8 runs on both exits, so the two calls always come as a pair.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CCBC(CpuContext c, IMemory m) {
        var psM = ((RecompOne.Runtime.Memory.PSMemory)m);
        // A 152-byte frame. S0 and RA are saved at its top, SP+16 starts a 32-byte area for the
        // copied bytes, and SP+80 receives the output of func_800859B8.
        c.SP = c.SP - 152;
        psM.WriteU32(c.SP + 144, c.S0);
        c.S0 = 2148139008u;
        c.S0 = psM.ReadU32(c.S0 + 5464u);
        psM.WriteU32(c.SP + 148, c.RA);
        c.RA = 2147929304u;
        func_8006DD98(c, m);
        c.A0 = 0u;
        c.RA = 2147929312u;
        func_8008536C(c, m);
        // A nonzero result from func_8008536C (called with A0 = 0) skips all the filling and
        // returns 0 after func_8006DDD8.
        if (c.V0 != 0u) {
            c.RA = 2147929328u;
            func_8006DDD8(c, m);
            c.V0 = 0u;
        } else {
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 1668u;
            c.A1 = 0u;
            c.RA = 2147929352u;
            func_800851C0(c, m);
            c.A1 = 2147549184u;
            c.A1 = c.A1 + 1692u;
            // Copies 15 fixed bytes to SP+16: three words, a halfword and a byte. The loads
            // sign-extend but the writes truncate, so the bytes arrive unchanged.
            c.V0 = psM.ReadU32(c.A1);
            c.V1 = psM.ReadU32(c.A1 + 4);
            c.A0 = psM.ReadU32(c.A1 + 8);
            psM.WriteU32(c.SP + 16, c.V0);
            psM.WriteU32(c.SP + 20, c.V1);
            psM.WriteU32(c.SP + 24, c.A0);
            c.V0 = (uint)(short)psM.ReadU16(c.A1 + 12);
            c.V1 = (uint)(sbyte)psM.ReadU8(c.A1 + 14);
            psM.WriteU16(c.SP + 28, (ushort)c.V0);
            psM.WriteU8(c.SP + 30, (byte)c.V1);
            // Zeroes the last byte of the 32-byte area that starts at SP+16.
            psM.WriteU8(c.SP + 47, (byte)0);
            c.A0 = c.SP + 80u;
            c.A1 = c.SP + 16u;
            c.RA = 2147929416u;
            // Destination SP+80, source SP+16. What lands at SP+80 is later passed as A3 to
            // func_800856D0.
            func_800859B8(c, m);
            c.A3 = c.S0 + 516u;
            c.A2 = 2148204544u;
            c.A2 = c.A2 - 26632u;
            c.T0 = c.A2 + 48u;
            // Copies 48 bytes in 16-byte steps to S0+516 through S0+563. T0 marks the end of the
            // source, so the loop makes three passes.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psM.ReadU32(c.A2);
                c.V1 = psM.ReadU32(c.A2 + 4);
                c.A0 = psM.ReadU32(c.A2 + 8);
                c.A1 = psM.ReadU32(c.A2 + 12);
                psM.WriteU32(c.A3 + 0, c.V0);
                psM.WriteU32(c.A3 + 4, c.V1);
                psM.WriteU32(c.A3 + 8, c.A0);
                psM.WriteU32(c.A3 + 12, c.A1);
                c.A2 = c.A2 + 16u;
                if (c.A2 == c.T0) {
                    break;
                }
                c.A3 = c.A3 + 16u;
            }
            c.A3 = c.A3 + 16u;
            c.V0 = 17u;
            // Stores the constant 17 in the byte at S0+2.
            psM.WriteU8(c.S0 + 2, (byte)c.V0);
            c.A1 = 2148007936u;
            c.A1 = c.A1 + 23704u;
            // Each left/right pair moves one 4-byte word whatever its alignment. Together the
            // pairs copy 32 bytes from A1 to S0+96 through S0+127.
            c.V0 = psM.ReadWordLeft(c.V0, c.A1 + 3u);
            c.V0 = psM.ReadWordRight(c.V0, c.A1 + 0u);
            c.V1 = psM.ReadWordLeft(c.V1, c.A1 + 7u);
            c.V1 = psM.ReadWordRight(c.V1, c.A1 + 4u);
            c.A0 = psM.ReadWordLeft(c.A0, c.A1 + 11u);
            c.A0 = psM.ReadWordRight(c.A0, c.A1 + 8u);
            psM.WriteWordLeft(c.S0 + 99u, c.V0);
            psM.WriteWordRight(c.S0 + 96u, c.V0);
            psM.WriteWordLeft(c.S0 + 103u, c.V1);
            psM.WriteWordRight(c.S0 + 100u, c.V1);
            psM.WriteWordLeft(c.S0 + 107u, c.A0);
            psM.WriteWordRight(c.S0 + 104u, c.A0);
            c.V0 = psM.ReadWordLeft(c.V0, c.A1 + 15u);
            c.V0 = psM.ReadWordRight(c.V0, c.A1 + 12u);
            c.V1 = psM.ReadWordLeft(c.V1, c.A1 + 19u);
            c.V1 = psM.ReadWordRight(c.V1, c.A1 + 16u);
            c.A0 = psM.ReadWordLeft(c.A0, c.A1 + 23u);
            c.A0 = psM.ReadWordRight(c.A0, c.A1 + 20u);
            psM.WriteWordLeft(c.S0 + 111u, c.V0);
            psM.WriteWordRight(c.S0 + 108u, c.V0);
            psM.WriteWordLeft(c.S0 + 115u, c.V1);
            psM.WriteWordRight(c.S0 + 112u, c.V1);
            psM.WriteWordLeft(c.S0 + 119u, c.A0);
            psM.WriteWordRight(c.S0 + 116u, c.A0);
            c.V0 = psM.ReadWordLeft(c.V0, c.A1 + 27u);
            c.V0 = psM.ReadWordRight(c.V0, c.A1 + 24u);
            c.V1 = psM.ReadWordLeft(c.V1, c.A1 + 31u);
            c.V1 = psM.ReadWordRight(c.V1, c.A1 + 28u);
            psM.WriteWordLeft(c.S0 + 123u, c.V0);
            psM.WriteWordRight(c.S0 + 120u, c.V0);
            psM.WriteWordLeft(c.S0 + 127u, c.V1);
            psM.WriteWordRight(c.S0 + 124u, c.V1);
            c.A3 = c.S0 + 128u;
            c.A2 = 2148007936u;
            c.A2 = c.A2 + 23736u;
            // Copies the next 128 bytes of the source, which starts 32 bytes after A1, to S0+128
            // through S0+255. Plain word copies run only when the low two bits of both addresses
            // are zero. If S0 ends in binary 10, the OR is nonzero and the unaligned pair copy
            // runs instead; both paths move the same bytes.
            c.V0 = c.A3 | c.A2;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u) {
                c.T0 = c.A2 + 128u;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = psM.ReadU32(c.A2);
                    c.V1 = psM.ReadU32(c.A2 + 4);
                    c.A0 = psM.ReadU32(c.A2 + 8);
                    c.A1 = psM.ReadU32(c.A2 + 12);
                    psM.WriteU32(c.A3 + 0, c.V0);
                    psM.WriteU32(c.A3 + 4, c.V1);
                    psM.WriteU32(c.A3 + 8, c.A0);
                    psM.WriteU32(c.A3 + 12, c.A1);
                    c.A2 = c.A2 + 16u;
                    if (c.A2 == c.T0) {
                        break;
                    }
                    c.A3 = c.A3 + 16u;
                }
                c.A3 = c.A3 + 16u;
            } else {
                c.T0 = c.A2 + 128u;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = psM.ReadWordLeft(c.V0, c.A2 + 3u);
                    c.V0 = psM.ReadWordRight(c.V0, c.A2 + 0u);
                    c.V1 = psM.ReadWordLeft(c.V1, c.A2 + 7u);
                    c.V1 = psM.ReadWordRight(c.V1, c.A2 + 4u);
                    c.A0 = psM.ReadWordLeft(c.A0, c.A2 + 11u);
                    c.A0 = psM.ReadWordRight(c.A0, c.A2 + 8u);
                    c.A1 = psM.ReadWordLeft(c.A1, c.A2 + 15u);
                    c.A1 = psM.ReadWordRight(c.A1, c.A2 + 12u);
                    psM.WriteWordLeft(c.A3 + 3u, c.V0);
                    psM.WriteWordRight(c.A3 + 0u, c.V0);
                    psM.WriteWordLeft(c.A3 + 7u, c.V1);
                    psM.WriteWordRight(c.A3 + 4u, c.V1);
                    psM.WriteWordLeft(c.A3 + 11u, c.A0);
                    psM.WriteWordRight(c.A3 + 8u, c.A0);
                    psM.WriteWordLeft(c.A3 + 15u, c.A1);
                    psM.WriteWordRight(c.A3 + 12u, c.A1);
                    c.A2 = c.A2 + 16u;
                    if (c.A2 == c.T0) {
                        break;
                    }
                    c.A3 = c.A3 + 16u;
                }
                c.A3 = c.A3 + 16u;
            }
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 1668u;
            c.A1 = 0u;
            c.A2 = c.S0;
            c.A3 = c.SP + 80u;
            c.RA = 2147929800u;
            // Called with the same address func_800851C0 received, A1 = 0, the filled block in A2
            // and the SP+80 buffer in A3.
            func_800856D0(c, m);
            // (V0 ^ 1) < 1 holds only when V0 is exactly 1. For example, V0 = 2 gives 3, so S0 =
            // 0. S0 carries the result across func_8006DDD8.
            c.S0 = c.V0 ^ 1u;
            c.S0 = c.S0 < 1 ? 1u : 0;
            c.RA = 2147929812u;
            func_8006DDD8(c, m);
            c.V0 = c.S0;
        }
        c.RA = psM.ReadU32(c.SP + 148);
        c.S0 = psM.ReadU32(c.SP + 144);
        c.SP = c.SP + 152;
    }
    
    /// <summary>
    /// Sets byte A0+0 to 3 and then steps through five 56-byte strides starting at A0. In each
    /// stride, offsets +12..+19 receive 8 bytes copied from a fixed source and the other written
    /// offsets from +4 to +59 are zeroed. The +56 word of one stride is the +0 word of the next,
    /// and the writes reach up to A0+283.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CEEC(CpuContext c, IMemory m) {
        var psM = ((RecompOne.Runtime.Memory.PSMemory)m);
        c.V0 = 3u;
        psM.WriteU8(c.A0 + 0, (byte)c.V0);
        c.T0 = 2148204544u;
        c.T0 = c.T0 - 11004u;
        c.A2 = c.A0;
        c.A3 = 0u;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            psM.WriteU32(c.A2 + 4, 0u);
            psM.WriteU32(c.A2 + 8, 0u);
            // Unaligned-safe copy of 8 bytes from T0 into offsets +12..+19.
            c.V0 = psM.ReadWordLeft(c.V0, c.T0 + 3u);
            c.V0 = psM.ReadWordRight(c.V0, c.T0 + 0u);
            c.V1 = psM.ReadWordLeft(c.V1, c.T0 + 7u);
            c.V1 = psM.ReadWordRight(c.V1, c.T0 + 4u);
            psM.WriteWordLeft(c.A2 + 15u, c.V0);
            psM.WriteWordRight(c.A2 + 12u, c.V0);
            psM.WriteWordLeft(c.A2 + 19u, c.V1);
            psM.WriteWordRight(c.A2 + 16u, c.V1);
            psM.WriteU8(c.A2 + 20, (byte)0);
            c.A0 = 0u;
            c.V1 = c.A2;
            psM.WriteU32(c.A2 + 24, 0u);
            psM.WriteU16(c.A2 + 28, (ushort)0);
            psM.WriteU32(c.A2 + 52, 0u);
            psM.WriteU32(c.A2 + 56, 0u);
            // Zeroes the five words at +32, +36, +40, +44 and +48, with V1 advancing 4 bytes per
            // pass.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                psM.WriteU32(c.V1 + 32, 0u);
                c.A0 = c.A0 + 1u;
                c.V0 = (c.A0 < 5 ? 1u : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 4u;
            }
            c.V1 = c.V1 + 4u;
            c.A3 = c.A3 + 56u;
            // A3 takes the values 0, 56, 112, 168 and 224 before reaching 280, giving five
            // strides.
            c.V0 = (c.A3 < 280 ? 1u : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A2 = c.A2 + 56u;
        }
        c.A2 = c.A2 + 56u;
    }
    
    /// <summary>
    /// Packs the record at A0 into V0. Bits 0–15 hold the halfword at +24 and bit 16 stays zero.
    /// Bits 17–21 are a mask of slots, bits 22–25 the low nibble of byte +20, and bits 26–31 the
    /// halfword at +8 or the value 15. The whole value is then XORed with a mask. func_8006D034
    /// undoes each step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CF74(CpuContext c, IMemory m) {
        var psM = ((RecompOne.Runtime.Memory.PSMemory)m);
        c.SP = c.SP - 32;
        psM.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        c.A1 = 0u;
        psM.WriteU32(c.SP + 24, c.RA);
        psM.WriteU32(c.SP + 16, c.S0);
        c.V1 = (uint)(short)psM.ReadU16(c.S1 + 8u);
        c.S0 = psM.ReadU16(c.S1 + 24u);
        c.A0 = 0u;
        c.A2 = 1u;
        // Row offset = index * 5 * 8 = index * 40. For example, index 3 gives 120, so the five
        // slot words sit at +152, +160, +168, +176 and +184.
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 3;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.S1 + c.V1;
            c.V0 = psM.ReadU32(c.V0 + 32);
            // Bit k of A1 is set only when slot k's word is exactly 1; 0, -1 or any other value
            // leaves it clear. The shift in the first branch does not touch A1.
            if (c.V0 != c.A2) {
                c.V0 = c.V0 << ((int)(c.A0 & 31));
            } else {
                c.V0 = c.V0 << ((int)(c.A0 & 31));
                c.A1 = c.A1 | c.V0;
            }
            c.A0 = c.A0 + 1u;
            c.V0 = (c.A0 < 5 ? 1u : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V1 = c.V1 + 8u;
        }
        c.V1 = c.V1 + 8u;
        c.V0 = psM.ReadU8(c.S1 + 20u);
        c.V1 = c.A1 & 31u;
        c.V1 = c.V1 << 17;
        c.S0 = c.S0 | c.V1;
        c.V0 = c.V0 & 15u;
        c.V0 = c.V0 << 22;
        c.S0 = c.S0 | c.V0;
        c.RA = 2147930096u;
        // Called with A0 = 5, the loop counter, and A1 = the mask. A return of 4 forces the top
        // field to 15 (1006632960 is 15 << 26). Otherwise the halfword at +8 is shifted left by
        // 26, so only its low 6 bits survive; index 3 becomes 3 << 26.
        func_8006C008(c, m);
        c.V1 = 4u;
        if (c.V0 != c.V1) {
            c.V0 = psM.ReadU16(c.S1 + 8u);
            c.V0 = c.V0 << 26;
        } else {
            c.V0 = 1006632960u;
        }
        c.S0 = c.S0 | c.V0;
        // The mask is assembled from two halves, and its low byte is 165. XOR is its own inverse,
        // so func_8006D034 recovers the fields by XORing with the same value.
        c.V0 = 2779054080u;
        c.V0 = c.V0 | 42405u;
        c.V0 = c.S0 ^ c.V0;
        c.RA = psM.ReadU32(c.SP + 24);
        c.S1 = psM.ReadU32(c.SP + 20);
        c.S0 = psM.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    
    /// <summary>
    /// Decodes the text at A1 into the record at A0 and returns V0 = 1 on success or 0 on
    /// rejection. The record is written only after every check has passed, so a rejected code
    /// leaves it unchanged apart from whatever func_8006D2F0 itself does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D034(CpuContext c, IMemory m) {
        var psM = ((RecompOne.Runtime.Memory.PSMemory)m);
        c.SP = c.SP - 72;
        psM.WriteU32(c.SP + 48, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1;
        psM.WriteU32(c.SP + 64, c.RA);
        psM.WriteU32(c.SP + 60, c.S3);
        psM.WriteU32(c.SP + 56, c.S2);
        psM.WriteU32(c.SP + 52, c.S1);
        c.RA = 2147930200u;
        func_8006D2F0(c, m);
        c.V1 = c.V0;
        // func_8006D2F0 returns -1 for text it rejects, and that case returns 0 here.
        c.V0 = 4294967295u;
        bool accepted = false;
        if (c.V1 == c.V0) {
            c.V0 = 2779054080u;
        } else {
            c.V0 = 2779054080u;
            c.V0 = c.V0 | 42405u;
            // Unpacks the fields. S2 gets bits 22–25, S3 the low 16 bits sign-extended (65535
            // becomes -1), A3 bits 17–21 and S1 bits 26–31.
            c.V1 = c.V1 ^ c.V0;
            c.V0 = c.V1 >> 22;
            c.S2 = c.V0 & 15u;
            c.V0 = c.V1 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V1 >> 17;
            c.A3 = c.V0 & 31u;
            c.V0 = c.V1 >> 26;
            c.S1 = c.V0;
            c.V1 = c.V0;
            // The field widths keep A3 within 0–31 and S2 within 0–15, so once S1 is below 16 the
            // tests against 63 and 18 pass and the code is accepted. An S1 of 16 or more returns
            // 0.
            c.V0 = (((int)c.V1 < 16) ? 1u : 0);
            if (c.V0 == 0u) {
                c.V0 = (c.A3 < 63 ? 1u : 0);
            } else {
                c.V0 = (c.A3 < 63 ? 1u : 0);
                bool rejected = false;
                if (c.V0 != 0u) {
                    c.V0 = (c.S2 < 18 ? 1u : 0);
                } else {
                    c.V0 = (c.S2 < 18 ? 1u : 0);
                    c.V0 = (((int)c.V1 < 14) ? 1u : 0);
                    if (c.V0 != 0u) {
                        c.V0 = 0u;
                        rejected = true;
                    } else {
                        c.V0 = 0u;
                        c.V0 = (c.S2 < 18 ? 1u : 0);
                    }
                }
                if (!rejected) {
                    c.A2 = 0u;
                    accepted = c.V0 != 0u;
                }
            }
        }
        if (!accepted) {
            c.V0 = 0u;
        } else {
            // The table has rows of five words (20 bytes), and row S1 starts at base + S1 * 20; S1
            // = 2 gives +40. Each mask bit is saved in a local array at SP+16. A set bit on a slot
            // whose table word is -1 aborts with 0.
            c.T1 = 4294967295;
            c.T0 = 1u;
            c.V1 = 2148073472u;
            c.V1 = c.V1 + 31772u;
            c.V0 = c.S1 << 2;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 2;
            c.A1 = c.V0 + c.V1;
            c.A0 = c.SP + 16u;
            bool blocked = false;
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.A3 >> ((int)(c.A2 & 31));
                c.V1 = c.V0 & 1u;
                psM.WriteU32(c.A0 + 0, c.V1);
                c.V0 = psM.ReadU32(c.A1 + 0);
                if (c.V0 == c.T1) {
                    if (c.V1 == c.T0) {
                        c.V0 = 0u;
                        blocked = true;
                        break;
                    }
                    c.V0 = 0u;
                }
                c.A1 = c.A1 + 4u;
                c.A2 = c.A2 + 1u;
                c.V0 = (((int)c.A2 < 5) ? 1u : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 4u;
            }
            if (!blocked) {
                c.A0 = c.A0 + 4u;
                c.A0 = c.S0;
                c.RA = 2147930412u;
                // Called with the record in A0 before any decoded field is stored.
                func_80066ED8(c, m);
                // The index goes to both +8 and +10. S3 is stored as a full word at +24, although
                // func_8006CF74 reads only the low halfword there.
                psM.WriteU16(c.S0 + 8u, (ushort)c.S1);
                psM.WriteU16(c.S0 + 10u, (ushort)c.S1);
                psM.WriteU8(c.S0 + 20u, (byte)c.S2);
                psM.WriteU32(c.S0 + 24u, c.S3);
                c.V0 = 2148204544u;
                // The row count is a signed halfword at a fixed address; zero or less skips this
                // pass. For each row r below the count, each slot k whose table word is not -1
                // gets 1 at +32 + r*40 + k*8 and 0 at +36. Slots marked -1 are left alone. A3
                // advances 20 bytes per row through the table and T0 40 bytes per row through the
                // record.
                c.V0 = (uint)(short)psM.ReadU16(c.V0 - 11868u);
                if (((int)c.V0 <= 0)) {
                    c.A2 = 0u;
                } else {
                    c.A2 = 0u;
                    c.T2 = 4294967295;
                    c.T1 = 1u;
                    c.T0 = 0u;
                    c.A3 = 2148073472u;
                    c.A3 = c.A3 + 31772u;
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A1 = 0u;
                        c.A0 = c.T0;
                        c.V1 = c.A3;
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = psM.ReadU32(c.V1 + 0);
                            if (c.V0 == c.T2) {
                                c.V0 = c.S0 + c.A0;
                            } else {
                                c.V0 = c.S0 + c.A0;
                                psM.WriteU32(c.V0 + 32, c.T1);
                                psM.WriteU32(c.V0 + 36, 0u);
                            }
                            c.A0 = c.A0 + 8u;
                            c.A1 = c.A1 + 1u;
                            c.V0 = (((int)c.A1 < 5) ? 1u : 0);
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.V1 = c.V1 + 4u;
                        }
                        c.V1 = c.V1 + 4u;
                        c.V0 = 2148204544u;
                        c.V0 = (uint)(short)psM.ReadU16(c.V0 - 11868u);
                        c.T0 = c.T0 + 40u;
                        c.A2 = c.A2 + 1u;
                        c.V0 = (((int)c.A2 < (int)c.V0) ? 1u : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.A3 = c.A3 + 20u;
                    }
                    c.A3 = c.A3 + 20u;
                }
                // Runs after the all-rows pass and overwrites row S1 with the decoded bits. Each
                // slot's +32 word gets 0 or 1, and its +36 word gets -1 when the bit is 1 and 0
                // otherwise. These +32 words are the ones func_8006CF74 tests for 1.
                c.A2 = 0u;
                c.T0 = 1u;
                c.A3 = 4294967295;
                c.A1 = c.SP + 16u;
                c.V0 = c.S1 << 2;
                c.V0 = c.V0 + c.S1;
                c.A0 = c.V0 << 3;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = psM.ReadU32(c.A1 + 0);
                    c.V1 = c.S0 + c.A0;
                    if (c.V0 != c.T0) {
                        psM.WriteU32(c.V1 + 32, c.V0);
                        psM.WriteU32(c.V1 + 36, 0u);
                    } else {
                        psM.WriteU32(c.V1 + 32, c.V0);
                        psM.WriteU32(c.V1 + 36, c.A3);
                    }
                    c.A1 = c.A1 + 4u;
                    c.A2 = c.A2 + 1u;
                    c.V0 = (((int)c.A2 < 5) ? 1u : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A0 = c.A0 + 8u;
                }
                c.A0 = c.A0 + 8u;
                c.V0 = 1u;
            }
        }
        c.RA = psM.ReadU32(c.SP + 64);
        c.S3 = psM.ReadU32(c.SP + 60);
        c.S2 = psM.ReadU32(c.SP + 56);
        c.S1 = psM.ReadU32(c.SP + 52);
        c.S0 = psM.ReadU32(c.SP + 48);
        c.SP = c.SP + 72;
    }
    
    /// <summary>
    /// Writes value A1 as ten table characters at A0 followed by a zero byte at A0+10, 11 bytes in
    /// all. Position 0 and position 9 are check characters and positions 1–8 hold the nibbles. The
    /// table is the same one func_8006D444 searches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D228(CpuContext c, IMemory m) {
        var psM = ((RecompOne.Runtime.Memory.PSMemory)m);
        c.T1 = c.A0;
        c.A2 = 0u;
        c.T0 = 1u;
        c.A3 = c.T1 + 1u;
        c.A0 = 0u;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Pass i (T0 runs from 1 to 8) takes the nibble at shift 4(i-1), lowest nibble first,
            // and writes its character at A0+i. A2 sums the nibbles, at most 120. For example, A1
            // = 18 puts table[2] at position 1 and table[1] at position 2, with table[0]
            // everywhere else and a sum of 3.
            c.V0 = c.A1 >> ((int)(c.A0 & 31));
            c.V0 = c.V0 & 15u;
            c.At = 2148073472u;
            c.At = c.At + c.V0;
            c.V1 = psM.ReadU8(c.At + 32708u);
            c.A2 = c.A2 + c.V0;
            c.A0 = c.A0 + 4u;
            c.T0 = c.T0 + 1u;
            c.V0 = (c.T0 < 9u ? 1u : 0);
            psM.WriteU8(c.A3 + 0u, (byte)c.V1);
            if (c.V0 == 0u) {
                break;
            }
            c.A3 = c.A3 + 1u;
        }
        c.A3 = c.A3 + 1u;
        c.V0 = 2779054080u;
        c.V0 = c.V0 | 42405u;
        // The sum is XORed with the mask, whose low byte is 165. Its low nibble picks the
        // character at position 0 and the next nibble the character at position 9. With a sum of
        // 3: 3 ^ 165 = 166, giving index 6 at position 0 and index 10 at position 9.
        c.A2 = c.A2 ^ c.V0;
        c.V0 = c.A2 & 15u;
        psM.WriteU8(c.T1 + 10u, (byte)0);
        c.At = 2148073472u;
        c.At = c.At + c.V0;
        c.V0 = psM.ReadU8(c.At + 32708u);
        psM.WriteU8(c.T1, (byte)c.V0);
        c.V0 = c.A2 >> 4;
        c.V0 = c.V0 & 15u;
        c.At = 2148073472u;
        c.At = c.At + c.V0;
        c.A0 = psM.ReadU8(c.At + 32708u);
        c.V1 = psM.ReadU8(c.T1 + 0u);
        c.V0 = psM.ReadU8(c.T1 + 1u);
        c.V1 = c.V1 & 1u;
        c.V0 = c.V0 & 1u;
        // When the low bits of characters 0 and 1 differ, the text is left as it is. Otherwise the
        // five pairs (0,1), (2,3), …, (8,9) are swapped. After the swap the first two characters
        // still share a low bit, so func_8006D2F0 sees the same condition and swaps them back.
        if (c.V1 != c.V0) {
            psM.WriteU8(c.T1 + 9u, (byte)c.A0);
            return;
        }
        psM.WriteU8(c.T1 + 9u, (byte)c.A0);
        c.A0 = c.T1;
        c.A1 = c.A0 + 10u;
        // A0 takes T1, T1+2, … T1+8, which makes five swaps.
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = psM.ReadU8(c.A0 + 1u);
            c.V1 = psM.ReadU8(c.A0 + 0u);
            psM.WriteU8(c.A0 + 0u, (byte)c.V0);
            psM.WriteU8(c.A0 + 1u, (byte)c.V1);
            c.A0 = c.A0 + 2u;
            c.V0 = (c.A0 < c.A1 ? 1u : 0);
        } while (c.V0 != 0u);
    }

    /// <summary>
    /// Parses ten characters back into the 32-bit value in V0. Returns -1 if any character is
    /// missing from the table or if the check characters do not match the nibble sum.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D2F0(CpuContext c, IMemory m) {
        var psM = ((RecompOne.Runtime.Memory.PSMemory)m);
        c.SP = c.SP - 72;
        c.A1 = c.A0;
        psM.WriteU32(c.SP + 48, c.S2);
        c.S2 = 0u;
        psM.WriteU32(c.SP + 52, c.S3);
        c.S3 = 0u;
        c.A0 = c.SP + 16u;
        psM.WriteU32(c.SP + 64, c.RA);
        psM.WriteU32(c.SP + 60, c.S5);
        psM.WriteU32(c.SP + 56, c.S4);
        psM.WriteU32(c.SP + 44, c.S1);
        psM.WriteU32(c.SP + 40, c.S0);
        c.RA = 2147930916u;
        // Called with the local 16-byte buffer at SP+16 in A0 and the caller's pointer in A1.
        func_8008F050(c, m);
        c.V1 = psM.ReadU8(c.SP + 16u);
        c.V0 = psM.ReadU8(c.SP + 17u);
        c.S5 = 0u;
        c.V1 = c.V1 & 1u;
        c.V0 = c.V0 & 1u;
        // Undoes func_8006D228's pair swap under the same low-bit test. A0 visits SP+17, 19, 21,
        // 23 and 25 and stops at SP+27.
        if (c.V1 != c.V0) {
            c.S4 = 0u;
        } else {
            c.S4 = 0u;
            c.A0 = c.SP + 17u;
            c.A1 = c.SP + 16u;
            c.A2 = c.SP + 27u;
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psM.ReadU8(c.A0 + 0u);
                c.V1 = psM.ReadU8(c.A1 + 0u);
                psM.WriteU8(c.A1 + 0u, (byte)c.V0);
                psM.WriteU8(c.A0 + 0u, (byte)c.V1);
                c.A0 = c.A0 + 2u;
                c.V0 = (c.A0 < c.A2 ? 1u : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A1 = c.A1 + 2u;
            }
            c.A1 = c.A1 + 2u;
        }
        c.S0 = 0u;
        // S1 starts at -4, so it is 0 at position 1 and 28 at position 8, matching func_8006D228's
        // shifts.
        c.S1 = 4294967292;
        bool invalid = false;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.SP + 16u;
            c.V1 = c.V0 + c.S0;
            c.A0 = psM.ReadU8(c.V1 + 0u);
            // Bytes 97–122 (lowercase a–z) get 224 added, which wraps in a byte to minus 32. For
            // example, 98 becomes 322, stored as 66. The result is written back into the buffer,
            // and other bytes are unchanged.
            c.V0 = c.A0 - 97u;
            c.V0 = (c.V0 < 26u ? 1u : 0);
            if (c.V0 == 0u) {
                c.V0 = c.A0 + 224u;
            } else {
                c.V0 = c.A0 + 224u;
                psM.WriteU8(c.V1 + 0u, (byte)c.V0);
            }
            c.A0 = psM.ReadU8(c.V1 + 0u);
            c.A1 = c.SP + 32u;
            c.RA = 2147931044u;
            // Looks the character up, with its index written to SP+32. A zero return ends the
            // parse with -1.
            func_8006D444(c, m);
            if (c.V0 == 0u) {
                c.V0 = 4294967295;
                invalid = true;
                break;
            }
            c.V0 = 4294967295;
            // Position 0 fills S5, the low check nibble, and position 9 fills S4, the high check
            // nibble. Positions 1–8 add their index to S3 and OR it into S2 at shift S1.
            if (c.S0 != 0u) {
                c.V0 = 9u;
                if (c.S0 == c.V0) {
                    c.V0 = psM.ReadU8(c.SP + 32u);
                    c.S4 = c.V0 & 15u;
                } else {
                    c.V0 = psM.ReadU8(c.SP + 32u);
                    c.S3 = c.V0 + c.S3;
                    c.V0 = c.V0 & 15u;
                    c.V0 = c.V0 << ((int)(c.S1 & 31));
                    c.S2 = c.S2 | c.V0;
                }
            } else {
                c.V0 = 9u;
                c.V0 = psM.ReadU8(c.SP + 32u);
                c.S5 = c.V0 & 15u;
            }
            c.S0 = c.S0 + 1u;
            c.V0 = (c.S0 < 10u ? 1u : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S1 = c.S1 + 4u;
        }
        if (!invalid) {
            c.S1 = c.S1 + 4u;
            // Valid only if ((S4 << 4) | S5) ^ 165 equals the low byte of the sum. Continuing the
            // example: 166 ^ 165 = 3 matches a sum of 3, so S2 is returned; a mismatch returns -1.
            c.V0 = c.S4 << 4;
            c.V0 = c.V0 | c.S5;
            c.V0 = c.V0 ^ 165u;
            c.V1 = c.S3 & 255u;
            if (c.V0 == c.V1) {
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                c.S2 = 4294967295;
                c.V0 = c.S2;
            }
        }
        c.RA = psM.ReadU32(c.SP + 64);
        c.S5 = psM.ReadU32(c.SP + 60);
        c.S4 = psM.ReadU32(c.SP + 56);
        c.S3 = psM.ReadU32(c.SP + 52);
        c.S2 = psM.ReadU32(c.SP + 48);
        c.S1 = psM.ReadU32(c.SP + 44);
        c.S0 = psM.ReadU32(c.SP + 40);
        c.SP = c.SP + 72;
    }
    
    /// <summary>
    /// Searches the 16-byte character table for the low byte of A0. The first match writes its
    /// index to the byte at A1 and returns V0 = 1. No match returns 0 and leaves A1's byte
    /// unwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D444(CpuContext c, IMemory m) {
        var psM = ((RecompOne.Runtime.Memory.PSMemory)m);
        c.V1 = 0u;
        c.A0 = c.A0 & 255u;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.At = 2148073472u;
            c.At = c.At + c.V1;
            c.V0 = psM.ReadU8(c.At + 32708u);
            if (c.V0 != c.A0) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                psM.WriteU8(c.A1 + 0u, (byte)c.V1);
                return;
            }
            c.V1 = c.V1 + 1u;
            c.V0 = (c.V1 < 16u ? 1u : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = 0u;
        }
        c.V0 = 0u;
    }

    /// <summary>
    /// Clears a global word and calls func_8005EBE8, whose V0 passes straight back. The callee gets
    /// A0 = 0, A1 = this routine's A0, and A2 = A3 = 0. This routine's A1, A2, A3 and its first
    /// stack argument go into the outgoing slots at SP+16 through SP+28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D484(CpuContext c, IMemory m) {
        var psM = ((RecompOne.Runtime.Memory.PSMemory)m);
        c.SP = c.SP - 40;
        // After the 40-byte drop, SP+56 is the entry SP+16, which holds the caller's first stack
        // argument.
        c.V0 = psM.ReadU32(c.SP + 56);
        psM.WriteU32(c.SP + 32, c.S0);
        c.S0 = psM.ReadU32(c.SP + 60);
        c.V1 = c.A0;
        c.A0 = 0u;
        psM.WriteU32(c.SP + 16, c.A1);
        c.A1 = c.V1;
        psM.WriteU32(c.SP + 20, c.A2);
        c.A2 = 0u;
        psM.WriteU32(c.SP + 24, c.A3);
        c.A3 = 0u;
        psM.WriteU32(c.SP + 36, c.RA);
        c.At = 2148139008u;
        // Zeroes the global word before func_8005EBE8 runs.
        psM.WriteU32(c.At + 6068u, 0u);
        psM.WriteU32(c.SP + 28, c.V0);
        c.RA = 2147931336u;
        func_8005EBE8(c, m);
        c.RA = psM.ReadU32(c.SP + 36);
        c.S0 = psM.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }
}
