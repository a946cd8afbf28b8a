/*
 * Drives a device through pointers held in fixed words at 2149384192 plus an offset (written below
 * as base+N). Several routines load such a pointer and read or write the word it points at.
 * DecDCTReset and DecDCTPutEnv send the blocks at base+772 and base+904 through func_801CDC5C,
 * which first waits on a status bit via func_801CDD80; func_801CDCF0 sets up a second transfer
 * after waiting via func_801CDE18. A wait that runs out goes to func_801CDEC8, which reports state
 * through func_801C87FC and rewrites the control words. Arguments arrive in A0–A3, with more in
 * the caller's stack from SP+16, and results return in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled
{
    public static partial class Courier_Crisis_main
    {
        /// <summary>
        /// Fills one 16-byte slot at 528482304+4224+A0*16 for index A0. It waits for bit 24 of the
        /// slot's +8 word to clear, then sets or clears bit A0 in a flag byte, depending on whether
        /// the sixth argument is 1. It then sets bit A0*4+3 in an enable word and writes A1 to
        /// slot+0, A2 and A3 packed into slot+4, and the fifth argument to slot+8. The write to
        /// slot+8 happens only after bit 6 of a status byte is set. Each caller argument is moved
        /// into an S register here so it survives the polling and the call to func_801C87FC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801CD6DC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 56-byte frame holds the saved S0–S5 and RA at offsets 24–48. The (SP - SP) term
            // is always zero, so each slot is SP plus the constant.
            c.SP -= 56u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 24u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + (c.SP - c.SP) + 32u, c.S2);
            c.S2 = c.A1;
            a.WriteU32(c.SP + (c.SP - c.SP) + 36u, c.S3);
            c.S3 = c.A2;
            a.WriteU32(c.SP + (c.SP - c.SP) + 40u, c.S4);
            c.S4 = c.A3;
            c.A0 = 0;
            // Each index owns 16 bytes, so A1 is the slot offset. For example, A0=2 gives A1=32,
            // and the status word is read from 528482304+32+4232.
            c.A1 = c.S0 << 4;
            c.V0 = 16777216u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 48u, c.RA);
            a.WriteU32(c.SP + (c.SP - c.SP) + 44u, c.S5);
            a.WriteU32(c.SP + (c.SP - c.SP) + 28u, c.S1);
            c.At = 528482304u | 0u;
            c.At = c.At + c.A1;
            c.V1 = a.ReadU32((c.At + 4232u) + 0);
            // Because the frame is 56 bytes, SP+72 and SP+76 are the caller's SP+16 and SP+20.
            // These hold the fifth argument word and the low byte of the sixth.
            c.S5 = a.ReadU32(c.SP + (c.SP - c.SP) + 72u);
            c.S1 = a.ReadU8(c.SP + (c.SP - c.SP) + 76u);
            // 4232 is 4224+8, so the bit-24 test reads the same slot word that gets the fifth
            // argument at the end.
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0u)
            {
                c.V0 = c.S1 & 255u;
            }
            else
            {
                c.V0 = c.S1 & 255u;
                // A0 counts polls up to 65536 while bit 24 stays set. The loop leaves through the
                // break once the bit clears, or through the jump to the report path when the count
                // reaches 65536.
                c.A2 = 65536u;
                c.V1 = 16777216u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.A0 == c.A2)
                    {
                        goto L_801CD85C;
                    }
                    c.At = 528482304u | 0u;
                    c.At = c.At + c.A1;
                    c.V0 = a.ReadU32((c.At + 4232u) + 0);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 1u;
                }
                c.A0 = c.A0 + 1u;
                c.V0 = c.S1 & 255u;
            }
            // Both the normal path and the timeout path arrive here with V0 holding the sixth
            // argument's byte. A value of exactly 1 sets the flag bit, and any other value clears
            // it.
            L_801CD848:
            Interrupts.Poll(c, m);
            c.A1 = 1u;
            if (c.V0 != c.A1)
            {
                // The shift amount is masked to 31, and the result is stored back as a byte. So
                // only indexes 0–7 change a bit in the flag byte at offset 2 of the structure
                // pointed to by base+720.
                c.V0 = c.A1 << (int)(c.S0 & 31u);
                goto L_801CD8D0;
            }
            c.V0 = c.A1 << (int)(c.S0 & 31u);
            c.V1 = 2149384192u | 720u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.A0 = a.ReadU8((c.V1 + 2u) + 0);
            c.A0 = c.A0 | c.V0;
            goto L_801CD8E8;
            // On timeout, func_801C87FC receives the fixed address 2149318656+2796 in A0 and the
            // still-set status word in A1. Afterwards control rejoins the flag update, so the slot
            // is still written.
            L_801CD85C:
            c.At = 528482304u | 0u;
            c.At = c.At + c.A1;
            c.A1 = a.ReadU32((c.At + 4232u) + 0);
            c.A0 = 2149318656u | 0u;
            c.A0 = c.A0 + 2796;
            c.RA = 2149373864u;
            func_801C87FC(c, m);
            c.V0 = c.S1 & 255u;
            goto L_801CD848;
            L_801CD8D0:
            c.V1 = 2149384192u | 720u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.A0 = a.ReadU8((c.V1 + 2u) + 0);
            // The mask is the complement of the index bit. For example, index 3 gives 0xFFFFFFF7,
            // which clears bit 3 and keeps the other bits of the byte.
            c.V0 = ~(0u | c.V0);
            c.A0 = c.A0 & c.V0;
            L_801CD8E8:
            a.WriteU8((c.V1 + 2u) + 0, (byte)c.A0);
            c.V0 = 2149384192u | 720u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.V0);
            // The enable bit is A0*4+3, masked to 31. For example, index 2 sets bit 11, while
            // index 8 gives 35&31=3 and so lands on bit 3.
            c.A2 = c.S0 << 2;
            c.A2 = c.A2 + 3u;
            c.V1 = 1u;
            c.V1 = c.V1 << (int)(c.A2 & 31u);
            c.A1 = 528482304u | 0u;
            c.A1 = c.A1 | 4224u;
            c.V0 = c.S0 << 4;
            c.A1 = c.V0 + c.A1;
            c.A0 = 2149384192u | 716u;
            c.A0 = a.ReadU32((c.A0 + 0) + 0);
            // A2 fills the high half and A3 the low half. A3 is ORed in unmasked, so only its low
            // 16 bits stay separate from A2's bits.
            c.V0 = c.S3 << 16;
            c.A2 = a.ReadU32((c.A0 + 0) + 0);
            c.V0 = c.V0 | c.S4;
            c.A2 = c.A2 | c.V1;
            a.WriteU32((c.A0 + 0) + 0, c.A2);
            a.WriteU32((c.A1 + 0) + 0, c.S2);
            c.A1 = c.A1 + 4u;
            a.WriteU32((c.A1 + 0) + 0, c.V0);
            // This wait on bit 6 of the byte at *(base+692) has no counter, unlike the 65536 bound
            // above. It gates only the final write to slot+8.
            c.V1 = 2149384192u | 692u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = a.ReadU8((c.V1 + 0) + 0);
            c.V0 = c.V0 & 64u;
            if (c.V0 != 0u)
            {
                c.A1 = c.A1 + 4u;
            }
            else
            {
                c.A1 = c.A1 + 4u;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU8((c.V1 + 0) + 0);
                    c.V0 = c.V0 & 64u;
                }
                while (c.V0 == 0u);
            }
            a.WriteU32((c.A1 + 0) + 0, c.S5);
            c.V0 = a.ReadU32((c.A1 + 0) + 0);
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.V0);
            // Restores RA and S0–S5 from the same offsets they were saved at and releases the
            // 56-byte frame.
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 48u);
            c.S5 = a.ReadU32(c.SP + (c.SP - c.SP) + 44u);
            c.S4 = a.ReadU32(c.SP + (c.SP - c.SP) + 40u);
            c.S3 = a.ReadU32(c.SP + (c.SP - c.SP) + 36u);
            c.S2 = a.ReadU32(c.SP + (c.SP - c.SP) + 32u);
            c.S1 = a.ReadU32(c.SP + (c.SP - c.SP) + 28u);
            c.S0 = a.ReadU32(c.SP + (c.SP - c.SP) + 24u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// With A0 equal to zero, ResetCallback_main is called first; with any A0, func_801CDB60 is
        /// then called with the same A0. A0 is kept in S0 across the first call so the mode still
        /// reaches func_801CDB60 intact. RA is saved on both branches because func_801CDB60 is
        /// always called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTReset(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.S0);
            c.S0 = c.A0;
            if (c.S0 != 0u)
            {
                a.WriteU32(c.SP + (c.SP - c.SP) + 20u, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + (c.SP - c.SP) + 20u, c.RA);
                c.RA = 2149374132u;
                Recompiled.Courier_Crisis_main.ResetCallback_main(c, m);
            }
            c.A0 = c.S0;
            c.RA = 2149374140u;
            func_801CDB60(c, m);
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 20u);
            c.S0 = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Copies three blocks into the buffer at A0: 16 words from base+776 to A0+0, 16 words from
        /// base+840 to A0+64, and 32 words from base+908 to A0+128, which is 256 bytes in all. The
        /// word at base+904 sits just before the third block and is not copied. The routine returns
        /// A0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTGetEnv(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A2 = c.A0;
            c.A1 = 2149384192u | 776u;
            c.V1 = 15u;
            c.A3 = uint.MaxValue;
            // V1 starts at 15 and loop ends once the decrement wraps it to uint.MaxValue, so each
            // 15-start loop moves exactly 16 words (31 gives 32).
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((c.A1 + 0) + 0);
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                a.WriteU32((c.A2 + 0) + 0, c.V0);
                if (c.V1 == c.A3)
                {
                    break;
                }
                c.A2 = c.A2 + 4u;
            }
            c.A2 = c.A2 + 4u;
            // The destination for each block is recomputed from A0, so the extra increment left
            // over from the previous loop has no effect.
            c.A2 = c.A0 + 64;
            c.A1 = 2149384192u | 840u;
            c.V1 = 15u;
            c.A3 = uint.MaxValue;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((c.A1 + 0) + 0);
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                a.WriteU32((c.A2 + 0) + 0, c.V0);
                if (c.V1 == c.A3)
                {
                    break;
                }
                c.A2 = c.A2 + 4u;
            }
            c.A2 = c.A2 + 4u;
            c.A2 = c.A0 + 128;
            c.A1 = 2149384192u | 908u;
            c.V1 = 31u;
            c.A3 = uint.MaxValue;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((c.A1 + 0) + 0);
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                a.WriteU32((c.A2 + 0) + 0, c.V0);
                if (c.V1 == c.A3)
                {
                    break;
                }
                c.A2 = c.A2 + 4u;
            }
            c.A2 = c.A2 + 4u;
            c.V0 = c.A0;
        }

        /// <summary>
        /// Copies 16 words from A0 to base+776 and 16 words from A0+64 to base+840; it does not
        /// copy the third block. It then sends the blocks starting at base+772 and base+904 through
        /// func_801CDC5C, each with size 32. The original A0 is kept in S0, because the copy loop
        /// advances A0, and is returned in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTPutEnv(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 2149384192u | 776u;
            c.V1 = 15u;
            c.A2 = uint.MaxValue;
            a.WriteU32(c.SP + (c.SP - c.SP) + 20u, c.RA);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((c.A0 + 0) + 0);
                c.A0 = c.A0 + 4u;
                c.V1 = c.V1 - 1u;
                a.WriteU32((c.A1 + 0) + 0, c.V0);
                if (c.V1 == c.A2)
                {
                    break;
                }
                c.A1 = c.A1 + 4u;
            }
            c.A1 = c.A1 + 4u;
            // The second source is recomputed from the saved S0 rather than continuing from A0.
            // Either way it lands on A0+64, since the first loop advanced A0 by exactly 64.
            c.A1 = 2149384192u | 840u;
            c.A0 = c.S0 + 64;
            c.V1 = 15u;
            c.A2 = uint.MaxValue;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((c.A0 + 0) + 0);
                c.A0 = c.A0 + 4u;
                c.V1 = c.V1 - 1u;
                a.WriteU32((c.A1 + 0) + 0, c.V0);
                if (c.V1 == c.A2)
                {
                    break;
                }
                c.A1 = c.A1 + 4u;
            }
            c.A1 = c.A1 + 4u;
            // Each block address given to func_801CDC5C points one word before a copied table.
            // That word is the one func_801CDC5C writes to *(base+1092), and the transfer begins
            // at the next word.
            c.A0 = 2149384192u | 772u;
            c.A1 = 32u;
            c.RA = 2149374416u;
            func_801CDC5C(c, m);
            c.A0 = 2149384192u | 904u;
            c.A1 = 32u;
            c.RA = 2149374432u;
            func_801CDC5C(c, m);
            c.V0 = c.S0;
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 20u);
            c.S0 = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns the unsigned 16-bit value at the address in A0, widened into V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTBufSize(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU16((c.A0 + 0) + 0);
        }
        /// <summary>
        /// Passes the same context and memory straight to LibPress.DecDCTin, so register arguments
        /// and the V0 result go through unchanged. The other forwarding routines below work the
        /// same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTin(CpuContext c, IMemory m)
        {
            LibPress.DecDCTin(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTout(CpuContext c, IMemory m)
        {
            LibPress.DecDCTout(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTinSync(CpuContext c, IMemory m)
        {
            LibPress.DecDCTinSync(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCToutSync(CpuContext c, IMemory m)
        {
            LibPress.DecDCToutSync(c, m);
        }

        /// <summary>
        /// Moves the caller's A0 into A1 and passes 0 in A0 to DMACallback_main. V0 is left as that
        /// call set it. RA is saved because the call overwrites it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTinCallback(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.RA);
            c.A1 = c.A0;
            c.A0 = 0;
            c.RA = 2149374764u;
            Recompiled.Courier_Crisis_main.DMACallback_main(c, m);
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCToutCallback(CpuContext c, IMemory m)
        {
            LibPress.DecDCToutCallback(c, m);
        }

        /// <summary>
        /// Acts on a mode in A0. Mode 0 writes bit 31 to *(base+1096), zeroes *(base+1052) and
        /// *(base+1064), writes 1610612736 (bits 30 and 29) to *(base+1096), and then sends both
        /// blocks. Mode 1 does the same writes without sending the blocks. Any other mode only
        /// calls func_801C87FC with 2149318656+2820 in A0 and the mode in A1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801CDB60(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            c.A1 = c.A0;
            if (c.A1 == 0u)
            {
                a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.RA);
                c.V0 = 1u;
                if (c.A1 == c.V0)
                {
                    c.V0 = 2147483648u;
                    goto L_801CDBC4;
                }
                c.V0 = 2147483648u;
                goto L_801CDBFC;
            }
            // The writes happen in a fixed order: bit 31 first, then the two zeroed words, and
            // bits 30 and 29 last. func_801CDEC8 repeats this same order.
            c.V1 = 2149384192u | 1096u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = 2147483648u;
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            c.V0 = 2149384192u | 1052u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.A0 = 2149384192u | 772u;
            a.WriteU32((c.V0 + 0) + 0, 0u);
            c.V0 = 2149384192u | 1064u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.A1 = 32u;
            a.WriteU32((c.V0 + 0) + 0, 0u);
            c.V1 = 2149384192u | 1096u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = 1610612736u;
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            // Each send waits for bit 29 of *(base+1096) to clear before it starts, so the second
            // block is not started until the first send's wait has passed.
            c.RA = 2149374928u;
            func_801CDC5C(c, m);
            c.A0 = 2149384192u | 904u;
            c.A1 = 32u;
            c.RA = 2149374944u;
            func_801CDC5C(c, m);
            goto L_801CDC48;
            L_801CDBC4:
            c.V1 = 2149384192u | 1096u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            c.V0 = 2149384192u | 1052u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            a.WriteU32((c.V0 + 0) + 0, 0u);
            c.V0 = 2149384192u | 1064u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            a.WriteU32((c.V0 + 0) + 0, 0u);
            c.V0 = 2149384192u | 1064u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.V1 = 2149384192u | 1096u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.V0 = 1610612736u;
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            goto L_801CDC48;
            L_801CDBFC:
            c.A0 = 2149318656u | 0u;
            c.A0 = c.A0 + 2820;
            c.RA = 2149375052u;
            func_801C87FC(c, m);
            L_801CDC48:
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Sends a block. A0 is the block address and A1 is the size. The routine first waits via
        /// func_801CDD80 and then continues whether or not that wait timed out. The word at A0 goes
        /// to *(base+1092), and A0+4 goes to *(base+1044) as the transfer address. The start value
        /// 16777729 (16777216|513) is written to *(base+1052) only after the other fields are set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801CDC5C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.S0);
            a.WriteU32(c.SP + (c.SP - c.SP) + 24u, c.RA);
            c.S0 = c.A1;
            c.RA = 2149375096u;
            func_801CDD80(c, m);
            c.V1 = 2149384192u | 1100u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            // The size word is (A1>>5)<<16 | 32. For example, A1=32 gives 65568 and A1=100 gives
            // 196640, because the remainder below 32 is dropped. Sizes of 2^21 or more lose high
            // bits in the shift.
            c.S0 = c.S0 >> 5;
            c.V0 = a.ReadU32((c.V1 + 0) + 0);
            c.S0 = c.S0 << 16;
            c.V0 = c.V0 | 136u;
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            c.V1 = 2149384192u | 1044u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = c.S1 + 4u;
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            c.V0 = 2149384192u | 1048u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.S0 = c.S0 | 32u;
            a.WriteU32((c.V0 + 0) + 0, c.S0);
            c.V1 = 2149384192u | 1092u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = a.ReadU32((c.S1 + 0) + 0);
            c.A0 = 16777216u;
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            c.V0 = 2149384192u | 1052u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.A0 = c.A0 | 513u;
            a.WriteU32((c.V0 + 0) + 0, c.A0);
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 24u);
            c.S1 = a.ReadU32(c.SP + (c.SP - c.SP) + 20u);
            c.S0 = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Sets up the second transfer after waiting on bit 24 of *(base+1064) via func_801CDE18.
        /// It ORs 136 into *(base+1100) and zeroes *(base+1064). It then writes A0 to *(base+1056)
        /// and the size word to *(base+1060), using the same (A1&gt;&gt;5)&lt;&lt;16|32 formula as
        /// func_801CDC5C. Last, it writes 16777728 (16777216|512) to *(base+1064) to start the
        /// transfer. Unlike func_801CDC5C, there is no header word; the transfer starts at A0
        /// itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801CDCF0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.S0);
            a.WriteU32(c.SP + (c.SP - c.SP) + 24u, c.RA);
            c.S0 = c.A1;
            c.RA = 2149375244u;
            func_801CDE18(c, m);
            c.V1 = 2149384192u | 1100u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = a.ReadU32((c.V1 + 0) + 0);
            c.S0 = c.S0 >> 5;
            c.V0 = c.V0 | 136u;
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            c.V0 = 2149384192u | 1064u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.S0 = c.S0 << 16;
            a.WriteU32((c.V0 + 0) + 0, 0u);
            c.V0 = 2149384192u | 1056u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.S0 = c.S0 | 32u;
            a.WriteU32((c.V0 + 0) + 0, c.S1);
            c.V0 = 2149384192u | 1060u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.V1 = 16777216u;
            a.WriteU32((c.V0 + 0) + 0, c.S0);
            c.V0 = 2149384192u | 1064u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.V1 = c.V1 | 512u;
            a.WriteU32((c.V0 + 0) + 0, c.V1);
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 24u);
            c.S1 = a.ReadU32(c.SP + (c.SP - c.SP) + 20u);
            c.S0 = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Waits for bit 29 of *(base+1096) to clear. It returns V0=0 if the bit is clear at the
        /// start or clears during polling. The bound is a counter in the stack slot at SP+16 that
        /// starts at 1048576 and is decremented before each poll. After 1048576 polls, the next
        /// decrement wraps the counter to uint.MaxValue. The routine then calls func_801CDEC8 with
        /// 2149318656+2848 and returns uint.MaxValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801CDD80(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            c.V1 = 2149384192u | 1096u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = 1048576u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 24u, c.RA);
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.V0);
            c.V0 = a.ReadU32((c.V1 + 0) + 0);
            c.V1 = 536870912u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.A0 = uint.MaxValue;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
                    c.V0 = c.V0 - 1u;
                    a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.V0);
                    c.V0 = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
                    if (c.V0 == c.A0)
                    {
                        c.A0 = 2149318656u | 0u;
                        c.A0 = c.A0 + 2848;
                        c.RA = 2149375456u;
                        func_801CDEC8(c, m);
                        c.V0 = uint.MaxValue;
                        goto L_801CDEA4;
                    }
                    c.V0 = 2149384192u | 1096u;
                    c.V0 = a.ReadU32((c.V0 + 0) + 0);
                    c.V0 = a.ReadU32((c.V0 + 0) + 0);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V0 = 0u;
                }
                c.V0 = 0u;
            }
            L_801CDEA4:
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Works like func_801CDD80 but waits on bit 24 of *(base+1064). On timeout it passes
        /// 2149318656+2864 to func_801CDEC8 and returns uint.MaxValue; otherwise it returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801CDE18(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            c.V1 = 2149384192u | 1064u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = 1048576u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 24u, c.RA);
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.V0);
            c.V0 = a.ReadU32((c.V1 + 0) + 0);
            c.V1 = 16777216u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.A0 = uint.MaxValue;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
                    c.V0 = c.V0 - 1u;
                    a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.V0);
                    c.V0 = a.ReadU32(c.SP + (c.SP - c.SP) + 16u);
                    if (c.V0 == c.A0)
                    {
                        c.A0 = 2149318656u | 0u;
                        c.A0 = c.A0 + 2864;
                        c.RA = 2149375608u;
                        func_801CDEC8(c, m);
                        c.V0 = uint.MaxValue;
                        goto L_801CDEA4;
                    }
                    c.V0 = 2149384192u | 1064u;
                    c.V0 = a.ReadU32((c.V0 + 0) + 0);
                    c.V0 = a.ReadU32((c.V0 + 0) + 0);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V0 = 0u;
                }
                c.V0 = 0u;
            }
            L_801CDEA4:
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Returns the current word at *(base+1096) in V0, without a stack frame and without
        /// changing other state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801CDEB0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2149384192u | 1096u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
        }

        /// <summary>
        /// Reports a failed wait and resets. The first func_801C87FC call gets the caller's message
        /// address as A1. The second gets bit 24 of *(base+1052) and of *(base+1064), the word at
        /// *(base+1044), and the word at *(base+1056) in the stack slot at SP+16. The third gets
        /// the inverse of bit 31 and bits 30, 29, 28, 27, 25 and 23 of the *(base+1096) word; the
        /// fifth and later values go in stack slots SP+16 through SP+28. The routine then writes
        /// the same control words as mode 1 of func_801CDB60 and leaves V0 at 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801CDEC8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 40u;
            c.A1 = c.A0;
            c.A0 = 2149318656u | 0u;
            c.A0 = c.A0 + 2976;
            a.WriteU32(c.SP + (c.SP - c.SP) + 36u, c.RA);
            a.WriteU32(c.SP + (c.SP - c.SP) + 32u, c.S0);
            c.RA = 2149375716u;
            func_801C87FC(c, m);
            c.A0 = 2149318656u | 0u;
            c.A0 = c.A0 + 2880;
            c.V0 = 2149384192u | 1096u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.V1 = 2149384192u | 1052u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.S0 = a.ReadU32((c.V0 + 0) + 0);
            c.A1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = 2149384192u | 1064u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.V1 = 2149384192u | 1044u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.A1 = c.A1 >> 24;
            c.A2 = a.ReadU32((c.V0 + 0) + 0);
            c.V0 = 2149384192u | 1056u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.A1 = c.A1 & 1u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            c.A2 = c.A2 >> 24;
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.V0);
            c.A3 = a.ReadU32((c.V1 + 0) + 0);
            c.A2 = c.A2 & 1u;
            c.RA = 2149375808u;
            func_801C87FC(c, m);
            c.A0 = 2149318656u | 0u;
            c.A0 = c.A0 + 2920;
            // The inverted bit 31 gives 1 when bit 31 of the saved word is clear, and 0 when it is
            // set.
            c.A1 = ~(0u | c.S0);
            c.A1 = c.A1 >> 31;
            c.A2 = c.S0 >> 30;
            c.A2 = c.A2 & 1u;
            c.A3 = c.S0 >> 29;
            c.A3 = c.A3 & 1u;
            c.V0 = c.S0 >> 28;
            c.V0 = c.V0 & 1u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 16u, c.V0);
            c.V0 = c.S0 >> 27;
            c.V0 = c.V0 & 1u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 20u, c.V0);
            c.V0 = c.S0 >> 25;
            c.V0 = c.V0 & 1u;
            c.S0 = c.S0 >> 23;
            c.S0 = c.S0 & 1u;
            a.WriteU32(c.SP + (c.SP - c.SP) + 24u, c.V0);
            a.WriteU32(c.SP + (c.SP - c.SP) + 28u, c.S0);
            c.RA = 2149375892u;
            func_801C87FC(c, m);
            c.V1 = 2149384192u | 1096u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V0 = 2147483648u;
            a.WriteU32((c.V1 + 0) + 0, c.V0);
            c.V0 = 2149384192u | 1052u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            a.WriteU32((c.V0 + 0) + 0, 0u);
            c.V0 = 2149384192u | 1064u;
            c.V0 = a.ReadU32((c.V0 + 0) + 0);
            a.WriteU32((c.V0 + 0) + 0, 0u);
            c.V0 = 0u;
            c.V1 = 2149384192u | 1064u;
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.A0 = 2149384192u | 1096u;
            c.A0 = a.ReadU32((c.A0 + 0) + 0);
            c.V1 = a.ReadU32((c.V1 + 0) + 0);
            c.V1 = 1610612736u;
            a.WriteU32((c.A0 + 0) + 0, c.V1);
            c.RA = a.ReadU32(c.SP + (c.SP - c.SP) + 36u);
            c.S0 = a.ReadU32(c.SP + (c.SP - c.SP) + 32u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Stores a value at 2149384192-8200 and returns the word that was there before. If A0-1,
        /// read as a signed value, is 0 or less, the stored value is 16777215. That covers A0 of 0,
        /// 1, or 2147483649 and above. Otherwise the stored value is A0*2; for example, A0=100
        /// stores 200.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecDCTvlcSize(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.T0 = 2149384192u - 8200u;
            c.At = c.A0 - 1u;
            if ((int)c.At <= 0)
            {
                c.V0 = a.ReadU32((c.T0 + 0) + 0);
            }
            else
            {
                c.V0 = a.ReadU32((c.T0 + 0) + 0);
                c.At = c.A0 << 1;
                a.WriteU32((c.T0 + 0) + 0, c.At);
                return;
            }
            c.At = 16711680u | 65535u;
            a.WriteU32((c.T0 + 0) + 0, c.At);
        }
    }
}
