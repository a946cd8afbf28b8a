/*
 * Reads and writes an array of 16-bit values reached through the pointer stored at 0x800A056C,
 * together with further pointers and counters kept in the words from 0x800A0568 to 0x800A05D0.
 * _spu_t_game is a four-mode command routine. Modes 0 and 1 wait for base+0x1A6 to match the
 * halfword at 0x800A0584, record a flag at 0x800A05BC and set bits 0x30 of base+0x1AA. Mode 2
 * stores a new halfword in both places, and mode 3 reads the flag, waits for matching bits, then
 * writes an address, a 64-byte block count and a control word through three more stored pointers.
 * _spu_Fw_game and _spu_Fr_game run modes 2, then 1 or 0, then 3, so the flag is set before mode 3
 * reads it; the other helpers scale values by the shift count at 0x800A0594, tear state down in
 * SpuQuit, or seed a two-word table in SpuInitMalloc.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Takes a mode in A0 and, for mode 3, an address in A1 and a size in A2. The four argument
        /// registers are stored into the caller's argument area before the 0x18-byte frame is made,
        /// so S0 = SP+0x1C points at the saved A1. Modes 0 to 3 return 0 in V0 on success and
        /// 0xFFFFFFFE when a wait times out; a negative or larger mode returns 0 without touching
        /// any shared word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_t_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            p.WriteU32(c.SP, c.A0);
            p.WriteU32(c.SP+0x4, c.A1);
            p.WriteU32(c.SP+0x8, c.A2);
            p.WriteU32(c.SP+0xC, c.A3);
            c.SP = c.SP-0x18;
            p.WriteU32(c.SP+0x10, c.S0);
            c.S0 = c.SP+0x1C;
            c.A2 = 0x1;
            p.WriteU32(c.SP+0x14, c.RA);
            p.WriteU32(c.SP+0x18, c.A0);
            // A2 holds 1 here; it is both the mode 1 test value and the value mode 0 later stores
            // into 0x800A05BC.
            if (c.A0 == c.A2) goto L0;
            // Signed compare: mode 0 goes to L1, and every negative mode falls through to return
            // 0.
            c.V0 = ((int)c.A0 < (int)0x2) ? 1u : 0u;
            if (c.V0 != 0) {
                if (c.A0 == 0x0) goto L1;
                c.V0 = 0x0;
                goto L2;
            }
            c.V0 = 0x2;
            if (c.A0 == c.V0) goto L3;
            c.V0 = 0x3;
            if (c.A0 == c.V0) goto L4;
            c.V0 = 0x0;
            goto L2;
        // Mode 2 shifts the saved A1 right by the low five bits of the word at 0x800A0594 and
        // stores it at 0x800A0584 and at base+0x1A6. For example, A1 = 0x1000 with shift 3 stores
        // 0x200.
        L3:
            c.A0 = p.ReadU32((uint)(c.SP+0x1C));
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x594));
            c.V1 = 0x800A0000;
            c.V1 = p.ReadU32((uint)(c.V1+0x56C));
            c.V0 = c.A0 >> (int)(c.V0 & 0x1F);
            c.At = 0x800A0000;
            p.WriteU16((uint)(c.At+0x584), (ushort)c.V0);
            p.WriteU16((uint)(c.V1+0x1A6), (ushort)c.V0);
            c.V0 = 0x0;
            goto L2;
        // Mode 1 clears the flag at 0x800A05BC, then polls unless base+0x1A6 already equals the
        // halfword at 0x800A0584.
        L0:
            c.A1 = 0x800A0000;
            c.A1 = p.ReadU32((uint)(c.A1+0x56C));
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU16((uint)(c.A0+0x584));
            c.V0 = p.ReadU16((uint)(c.A1+0x1A6));
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5BC), 0x0);
            c.V0 = c.V0 & 0xFFFF;
            if (c.V0 == c.A0) goto L5;
            c.V1 = 0x0;
            c.V1 = c.V1 + 0x1;
        // Each pass polls interrupts, then re-reads base+0x1A6. V1 counts from 1, so after 0xF00
        // (3840) unmatched re-reads the routine returns 0xFFFFFFFE. In that case base+0x1AA is
        // left unchanged, though the flag at 0x800A05BC has already been written.
        L6:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = ((uint)c.V1 < (uint)0xF01) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0xFFFFFFFE;
                goto L2;
            }
            c.V0 = 0xFFFFFFFE;
            c.V0 = p.ReadU16((uint)(c.A1+0x1A6));
            if (c.V0 == c.A0) goto L8;
            c.V1 = c.V1 + 0x1;
            goto L6;
        L8:
            c.V1 = c.V1 + 0x1;
        // AND with 0xFFCF clears bits 0x30, then 0x20 is set, leaving the pattern 0x20 that mode 3
        // waits for when the flag is 0.
        L5:
            c.V1 = 0x800A0000;
            c.V1 = p.ReadU32((uint)(c.V1+0x56C));
            c.A0 = p.ReadU16((uint)(c.V1+0x1AA));
            c.V0 = c.A0 & 0xFFCF;
            c.A0 = c.V0 | 0x20;
            p.WriteU16((uint)(c.V1+0x1AA), (ushort)c.A0);
            c.V0 = 0x0;
            goto L2;
        // Mode 0 runs the same wait as mode 1, but stores 1 at 0x800A05BC and afterwards sets both
        // bits 0x30 of base+0x1AA.
        L1:
            c.A1 = 0x800A0000;
            c.A1 = p.ReadU32((uint)(c.A1+0x56C));
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU16((uint)(c.A0+0x584));
            c.V0 = p.ReadU16((uint)(c.A1+0x1A6));
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5BC), c.A2);
            c.V0 = c.V0 & 0xFFFF;
            if (c.V0 == c.A0) goto L9;
            c.V1 = 0x0;
            c.V1 = c.V1 + 0x1;
        // Same 3840-re-read limit as the mode 1 loop.
        L10:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = ((uint)c.V1 < (uint)0xF01) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0xFFFFFFFE;
                goto L2;
            }
            c.V0 = 0xFFFFFFFE;
            c.V0 = p.ReadU16((uint)(c.A1+0x1A6));
            if (c.V0 == c.A0) goto L12;
            c.V1 = c.V1 + 0x1;
            goto L10;
        L12:
            c.V1 = c.V1 + 0x1;
        L9:
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x56C));
            c.A0 = p.ReadU16((uint)(c.V0+0x1AA));
            c.A0 = c.A0 | 0x30;
            p.WriteU16((uint)(c.V0+0x1AA), (ushort)c.A0);
            c.V0 = 0x0;
            goto L2;
        // Mode 3 expects bits 0x30 of base+0x1AA to read 0x30 when the flag at 0x800A05BC is 1 and
        // 0x20 otherwise, matching what mode 0 or mode 1 left there.
        L4:
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x5BC));
            if (c.V0 == c.A2) goto L13;
            c.A0 = 0x20;
            goto L14;
        L13:
            c.A0 = 0x20;
            c.A0 = 0x30;
        L14:
            c.A1 = 0x800A0000;
            c.A1 = p.ReadU32((uint)(c.A1+0x56C));
            c.V1 = 0x0;
            c.V0 = p.ReadU16((uint)(c.A1+0x1AA));
            c.A0 = c.A0 & 0xFFFF;
            c.V0 = c.V0 & 0x30;
            if (c.V0 == c.A0) goto L15;
            c.V1 = c.V1 + 0x1;
        // Polls until the masked bits match, with the same 3840-re-read limit. A timeout returns
        // 0xFFFFFFFE before any address or size is written.
        L16:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = ((uint)c.V1 < (uint)0xF01) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0xFFFFFFFE;
                goto L2;
            }
            c.V0 = 0xFFFFFFFE;
            c.V0 = p.ReadU16((uint)(c.A1+0x1AA));
            c.V0 = c.V0 & 0x30;
            if (c.V0 == c.A0) goto L17;
            c.V1 = c.V1 + 0x1;
            goto L16;
        L17:
            c.V1 = c.V1 + 0x1;
        // Flag 1 selects func_8009063C and any other value selects func_80090610. S0 moves to the
        // saved A2 slot on both paths, and A2 starts the control word as 0x1000000.
        L15:
            c.V1 = 0x800A0000;
            c.V1 = p.ReadU32((uint)(c.V1+0x5BC));
            c.V0 = 0x1;
            if (c.V1 != c.V0) goto L18;
            c.S0 = c.S0 + 0x4;
            c.RA = (uint)0x800902E8;
            func_8009063C(c, m);
            c.A2 = 0x1000000;
            goto L19;
        L18:
            c.S0 = c.S0 + 0x4;
            c.RA = (uint)0x800902F8;
            func_80090610(c, m);
            c.A2 = 0x1000000;
        // The address from the saved A1 is kept at 0x800A05C0 and also written through the pointer
        // at 0x800A0570.
        L19:
            c.A0 = p.ReadU32((uint)(c.S0-0x4));
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5C0), c.A0);
            c.A0 = p.ReadU32((uint)(c.S0+0x0));
            c.A1 = 0x800A0000;
            c.A1 = p.ReadU32((uint)(c.A1+0x570));
            // The size from the saved A2 is rounded up to 64-byte blocks: size>>6, plus one if any
            // of the low six bits are set. For example, 100 gives 1+1 = 2 and 128 gives 2.
            c.V1 = c.A0 >> 0x6;
            c.V0 = c.A0 & 0x3F;
            c.V0 = (0x0 < (uint)c.V0) ? 1u : 0u;
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x5C0));
            c.V1 = c.V1 + c.V0;
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5C4), c.V1);
            p.WriteU32((uint)(c.A1+0x0), c.A0);
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x5C4));
            c.V1 = 0x800A0000;
            c.V1 = p.ReadU32((uint)(c.V1+0x574));
            // The block count goes in the upper halfword with 0x10 in the low bits, so 2 blocks
            // write 0x00020010 through the pointer at 0x800A0574. Counts above 0xFFFF lose their
            // high bits in this shift.
            c.V0 = c.V0 << 0x10;
            c.V0 = c.V0 | 0x10;
            p.WriteU32((uint)(c.V1+0x0), c.V0);
            // Flag 1 yields control word 0x1000200 and any other flag yields 0x1000201. The word
            // is written through the pointer at 0x800A0578, and mode 3 returns 0.
            c.V1 = 0x800A0000;
            c.V1 = p.ReadU32((uint)(c.V1+0x5BC));
            c.V0 = 0x1;
            if (c.V1 == c.V0) goto L20;
            c.A2 = c.A2 | 0x201;
            goto L21;
        L20:
            c.A2 = c.A2 | 0x201;
            c.A2 = 0x1000000;
            c.A2 = c.A2 | 0x200;
        L21:
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x578));
            p.WriteU32((uint)(c.V0+0x0), c.A2);
            c.V0 = 0x0;
        // Common exit restores RA and S0 and frees the frame; V0 carries the result set by the
        // path taken.
        L2:
            c.RA = p.ReadU32((uint)(c.SP+0x14));
            c.S0 = p.ReadU32((uint)(c.SP+0x10));
            c.SP = c.SP+0x18;
        }

        /// <summary>
        /// Takes an address in A0 and a size in A1 and returns the size in V0. When the word at
        /// 0x800A0588 is nonzero, the pair goes to func_8008FDD0 instead. Otherwise the halfword at
        /// 0x800A0584 is shifted left, so mode 2's right shift by the same count restores it when
        /// no bits are shifted out; modes 1 and 3 then run in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fw_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x588));
            c.SP = c.SP-0x20;
            p.WriteU32((uint)(c.SP+0x14), c.S1);
            c.S1 = c.A0;
            p.WriteU32((uint)(c.SP+0x10), c.S0);
            c.S0 = c.A1;
            p.WriteU32((uint)(c.SP+0x18), c.RA);
            if (c.V0 != 0) goto L22;
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU16((uint)(c.V0+0x584));
            c.A1 = 0x800A0000;
            c.A1 = p.ReadU32((uint)(c.A1+0x594));
            c.A0 = 0x2;
            c.A1 = c.V0 << (int)(c.A1 & 0x1F);
            c.RA = (uint)0x800903D8;
            _spu_t_game(c, m);
            c.A0 = 0x1;
            c.RA = (uint)0x800903E0;
            _spu_t_game(c, m);
            c.A0 = 0x3;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = (uint)0x800903F0;
            _spu_t_game(c, m);
            // The value each _spu_t_game call left in V0, including a timeout code, is replaced by
            // the size.
            c.V0 = c.S0;
            goto L23;
        L22:
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = (uint)0x80090404;
            func_8008FDD0(c, m);
            c.V0 = c.S0;
        L23:
            c.RA = p.ReadU32((uint)(c.SP+0x18));
            c.S1 = p.ReadU32((uint)(c.SP+0x14));
            c.S0 = p.ReadU32((uint)(c.SP+0x10));
            c.SP = c.SP+0x20;
        }

        /// <summary>
        /// Follows the direct path of _spu_Fw_game, but uses mode 0 in place of mode 1. The flag at
        /// 0x800A05BC therefore becomes 1, and mode 3 waits for bits 0x30 and picks func_8009063C
        /// and control word 0x1000200. There is no check of 0x800A0588, and the size from A1 is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fr_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP-0x20;
            p.WriteU32((uint)(c.SP+0x14), c.S1);
            c.S1 = c.A0;
            p.WriteU32((uint)(c.SP+0x10), c.S0);
            c.S0 = c.A1;
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU16((uint)(c.V0+0x584));
            c.A1 = 0x800A0000;
            c.A1 = p.ReadU32((uint)(c.A1+0x594));
            c.A0 = 0x2;
            p.WriteU32((uint)(c.SP+0x18), c.RA);
            c.A1 = c.V0 << (int)(c.A1 & 0x1F);
            c.RA = (uint)0x80090454;
            _spu_t_game(c, m);
            c.A0 = 0x0;
            c.RA = (uint)0x8009045C;
            _spu_t_game(c, m);
            c.A0 = 0x3;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = (uint)0x8009046C;
            _spu_t_game(c, m);
            c.V0 = c.S0;
            c.RA = p.ReadU32((uint)(c.SP+0x18));
            c.S1 = p.ReadU32((uint)(c.SP+0x14));
            c.S0 = p.ReadU32((uint)(c.SP+0x10));
            c.SP = c.SP+0x20;
        }

        /// <summary>
        /// Writes A1 as a halfword to element A0 of the array behind the pointer at 0x800A056C, at
        /// byte offset A0*2. A zero A2 stores A1 as given; a nonzero A2 first shifts it right by
        /// the count at 0x800A0594, so 0x1000 with shift 3 stores 0x200.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FsetRXX_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            if (c.A2 == 0x0) goto L26;
            c.V0 = c.A0 << 0x1;
            goto L27;
        L26:
            c.V0 = c.A0 << 0x1;
            c.V1 = 0x800A0000;
            c.V1 = p.ReadU32((uint)(c.V1+0x56C));
            c.V0 = c.V0 + c.V1;
            p.WriteU16((uint)(c.V0+0x0), (ushort)c.A1);
            goto L28;
        L27:
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x56C));
            c.V1 = 0x800A0000;
            c.V1 = p.ReadU32((uint)(c.V1+0x594));
            c.V0 = c.V0 + c.A0;
            c.V1 = c.A1 >> (int)(c.V1 & 0x1F);
            p.WriteU16((uint)(c.V0+0x0), (ushort)c.V1);
        L28:
            {}
        }

        /// <summary>
        /// Takes an index or selector in A0 and a value in A1. When the word at 0x800A0590 is
        /// nonzero, a value that is not a multiple of the word at 0x800A0598 is rounded up by
        /// adding that divisor and clearing the bits set in the word at 0x800A059C. For example,
        /// divisor 8, mask 7 and value 13 give 21 &amp; ~7 = 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FsetRXXa_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x590));
            if (c.V0 == 0x0) goto L29;
            c.A2 = c.A0;
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x598));
            if (c.A0 == 0x0) goto L30;
            c.LO = c.A1 / c.A0;
            c.HI = c.A1 % c.A0;
        // A zero divisor calls Bios.Break.
        L30:
            if (c.A0 == 0x0) Bios.Break(c, m);
            c.V0 = c.HI;
            if (c.V0 == 0x0) goto L32;
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x59C));
            c.A1 = c.A1 + c.A0;
            c.V0 = ~(0x0 | c.V0);
            c.A1 = c.A1 & c.V0;
            goto L32;
        L29:
            c.A2 = c.A0;
        L32:
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x594));
            c.A3 = c.A1 >> (int)(c.V0 & 0x1F);
            c.V0 = 0xFFFFFFFE;
            if (c.A2 == c.V0) goto L33;
            c.V0 = 0xFFFFFFFF;
            if (c.A2 != c.V0) goto L34;
            c.V0 = c.A1;
            c.V0 = c.A3 & 0xFFFF;
            return;
        L33:
            c.V0 = 0xFFFFFFFF;
            c.V0 = c.A1;
            return;
        L34:
            c.V0 = c.A1;
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x56C));
            c.V1 = c.A2 << 1;
            c.V1 = c.V1 + c.A0;
            p.WriteU16((uint)(c.V1+0x0), (ushort)c.A3);
            return;
        }

        /// <summary>
        /// Reads the halfword at element A0 of the array behind 0x800A056C. A1 = 0xFFFFFFFF returns
        /// it raw; any other A1 returns it shifted left by the count at 0x800A0594, the inverse of
        /// the write shift. For example, 0x200 with shift 3 returns 0x1000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FgetRXXa_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x56C));
            c.A0 = c.A0 << 0x1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0xFFFFFFFF;
            c.A0 = p.ReadU16((uint)(c.A0+0x0));
            if (c.A1 != c.V0) goto L36;
            c.V0 = c.A0;
            return;
        L36:
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x594));
            c.V0 = c.A0 << (int)(c.V0 & 0x1F);
        }

        /// <summary>
        /// Updates the word behind the pointer at 0x800A057C in two read-modify-write steps. First,
        /// bits 16 to 18 are cleared with mask 0xFFF8FFFF and written back. Then 0x30000 is ORed in
        /// when A0 is nonzero, or 0x50000 when it is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FsetPCR_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.A1 = 0x800A0000;
            c.A1 = p.ReadU32((uint)(c.A1+0x57C));
            c.V1 = 0xFFF80000;
            c.V0 = p.ReadU32((uint)(c.A1+0x0));
            c.V1 = c.V1 | 0xFFFF;
            c.V0 = c.V0 & c.V1;
            p.WriteU32((uint)(c.A1+0x0), c.V0);
            // Pointer and word are read again, so the second step starts from the value the first
            // step wrote.
            if (c.A0 == 0x0) goto L37;
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x57C));
            c.V1 = p.ReadU32((uint)(c.V0+0x0));
            c.A0 = 0x30000;
            goto L38;
        L37:
            c.V0 = 0x800A0000;
            c.V0 = p.ReadU32((uint)(c.V0+0x57C));
            c.V1 = p.ReadU32((uint)(c.V0+0x0));
            c.A0 = 0x50000;
        L38:
            c.V1 = c.V1 | c.A0;
            p.WriteU32((uint)(c.V0+0x0), c.V1);
        }

        /// <summary>
        /// Clears bits 24 to 27 of the word behind the pointer at 0x800A0580 (mask 0xF0FFFFFF) and
        /// ORs in 0x20000000. Mode 3 of _spu_t_game calls it when the flag at 0x800A05BC is not 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090610(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x580));
            c.V1 = 0xF0FF0000;
            c.V0 = p.ReadU32((uint)(c.A0+0x0));
            c.V1 = c.V1 | 0xFFFF;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x20000000;
            c.V0 = c.V0 | c.V1;
            p.WriteU32((uint)(c.A0+0x0), c.V0);
        }

        /// <summary>
        /// Does the same as func_80090610 but ORs in 0x22000000, which also sets bit 25; mode 3
        /// chooses it when the flag is 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009063C(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x580));
            c.V1 = 0xF0FF0000;
            c.V0 = p.ReadU32((uint)(c.A0+0x0));
            c.V1 = c.V1 | 0xFFFF;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x22000000;
            c.V0 = c.V0 | c.V1;
            p.WriteU32((uint)(c.A0+0x0), c.V0);
        }

        /// <summary>
        /// Runs 60 iterations, counted in the stack slot at SP+0, while the slot at SP+4 starts at
        /// 13 and is multiplied by 13 each pass. Both slots live in the 8-byte frame and are
        /// dropped on return, so the effects are the time spent and one interrupt poll per
        /// iteration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fw1ts_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP-0x8;
            c.V0 = 0xD;
            p.WriteU32((uint)(c.SP+0x4), c.V0);
            p.WriteU32((uint)(c.SP+0x0), 0x0);
            goto L39;
        L40:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = p.ReadU32((uint)(c.SP+0x4));
            // Computes 13v as ((v*2+v)<<2)+v, that is 3v*4+v; the product wraps at 32 bits.
            c.V0 = c.V1 << 0x1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 0x2;
            c.V0 = c.V0 + c.V1;
            p.WriteU32((uint)(c.SP+0x4), c.V0);
            c.V0 = p.ReadU32((uint)(c.SP+0x0));
            c.V0 = c.V0 + 0x1;
            p.WriteU32((uint)(c.SP+0x0), c.V0);
            c.V0 = p.ReadU32((uint)(c.SP+0x0));
        L39:
            c.V0 = p.ReadU32((uint)(c.SP+0x0));
            // Signed compare against 0x3C, so the body runs for counter values 0 to 59.
            c.V0 = ((int)c.V0 < (int)0x3C) ? 1u : 0u;
            if (c.V0 != 0) goto L40;
            c.SP = c.SP+0x8;
        }

        /// <summary>
        /// Sets T2 = 0xB0 and T1 = 7 and passes control to Dispatcher.Call with 0xB0 as the target;
        /// A0 to A3 are not touched here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800906D0(CpuContext c, IMemory m)
        {
            c.T2 = 0xB0;
            c.T1 = 0x7;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Forwards A0 to DMACallback_game as its second argument, with 4 as the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SpuDataCallback_game(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP-0x18;
            p.WriteU32((uint)(c.SP+0x10), c.RA);
            c.A1 = c.A0;
            c.A0 = 0x4;
            c.RA = (uint)0x800906F4;
            DMACallback_game(c, m);
            c.RA = p.ReadU32((uint)(c.SP+0x10));
            c.SP = c.SP+0x18;
        }

        /// <summary>
        /// Acts only when the word at 0x800A0568 is 1, and clears it before anything else, so a
        /// second call returns at once. Inside the critical section it zeroes the words at
        /// 0x800A05A4 and 0x800A05A8 and passes 0 to _SpuDataCallback_game. It then hands the word
        /// at 0x800A0100 to func_80086B8C and then to func_80090780 before leaving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuQuit(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP-0x18;
            c.V1 = 0x800A0000;
            c.V1 = p.ReadU32((uint)(c.V1+0x568));
            c.V0 = 0x1;
            p.WriteU32((uint)(c.SP+0x10), c.RA);
            if (c.V1 != c.V0) goto L44;
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x568), 0x0);
            c.RA = (uint)0x8009072C;
            EnterCriticalSection_game(c, m);
            c.A0 = 0x0;
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5A4), 0x0);
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5A8), 0x0);
            c.RA = (uint)0x80090748;
            _SpuDataCallback_game(c, m);
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x100));
            c.RA = (uint)0x80090758;
            func_80086B8C(c, m);
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x100));
            c.RA = (uint)0x80090768;
            func_80090780(c, m);
            c.RA = (uint)0x80090770;
            ExitCriticalSection_game(c, m);
        L44:
            c.RA = p.ReadU32((uint)(c.SP+0x10));
            c.SP = c.SP+0x18;
        }

        /// <summary>
        /// Uses the same dispatch pattern as func_800906D0, with 0xD in T1 instead of 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090780(CpuContext c, IMemory m)
        {
            c.T2 = 0xB0;
            c.T1 = 0xD;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Takes a count in A0 and a table address in A1; a count of zero or below returns 0 and
        /// writes nothing. Otherwise it stores 0x40001010 in the table's first word and (0x10000
        /// &lt;&lt; shift) - 0x1010 in the second, taking the shift from 0x800A0594. It records the
        /// table at 0x800A05D0, zero at 0x800A05CC and the count at 0x800A05C8, then returns the
        /// count. For example, shift 3 gives 0x80000 - 0x1010 = 0x7EFF0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuInitMalloc(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = c.A0;
            if ((int)c.V0 <= 0x0) goto L47;
            c.V1 = 0x40000000;
            goto L48;
        L47:
            c.V1 = 0x40000000;
            c.V0 = 0x0;
            goto L49;
        L48:
            c.A0 = 0x800A0000;
            c.A0 = p.ReadU32((uint)(c.A0+0x594));
            c.V1 = c.V1 | 0x1010;
            p.WriteU32((uint)(c.A1+0x0), c.V1);
            c.V1 = 0x10000;
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5D0), c.A1);
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5CC), 0x0);
            c.At = 0x800A0000;
            p.WriteU32((uint)(c.At+0x5C8), c.V0);
            c.V1 = c.V1 << (int)(c.A0 & 0x1F);
            c.V1 = c.V1 - 0x1010;
            p.WriteU32((uint)(c.A1+0x4), c.V1);
        L49:
            {}
        }
    }
}
