/*
 * Fixed-point helpers that work on a shared CpuContext and emulated memory. They take inputs from
 * A-registers or from memory those registers point at, and return results in V0 or by writing
 * memory. NormalClip feeds three A-register values to the Gte unit and returns one of its
 * registers, and RotTransPers4 passes its context straight to LibGte. The three matrix routines
 * look each angle up in one packed table in emulated memory. They combine the entry's two signed
 * 16-bit halves through 32-bit multiplies and 12-bit arithmetic right shifts, store 16-bit entries
 * through A1, and return A1 in V0. _patch_gte_game copies a block of words between
 * critical-section calls, and the short stubs each load a constant pair into T2 and T1 and hand T2
 * to Dispatcher.Call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Writes A0, A2 and A1 into Gte registers 12, 14 and 13 in that order, runs Nclip, and
        /// returns register 24 in V0. Nothing is read or written through m here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NormalClip(CpuContext c, IMemory m)
        {
            Gte.Write(12, c.A0);
            // A2 goes to register 14 and A1 to register 13, so the arguments do not map to
            // registers in argument order. Keep this pairing when editing.
            Gte.Write(14, c.A2);
            Gte.Write(13, c.A1);
            Gte.Nclip();
            // Register 24 is read only after Nclip, so the value returned reflects the three
            // writes above.
            c.V0 = Gte.Read(24);
        }
        /// <summary>
        /// Forwards the same context and memory to LibGte.RotTransPers4, so registers and memory on
        /// return are whatever that routine leaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RotTransPers4(CpuContext c, IMemory m)
        {
            LibGte.RotTransPers4(c, m);
        }
        /// <summary>
        /// Reads three signed 16-bit angles at A0, A0+2 and A0+4 and writes nine 16-bit entries at
        /// A1+0 through A1+16, returning A1 in V0. All three angles are read before the first
        /// store, so the output buffer may overlap the inputs without corrupting them. Angle0
        /// yields T3 (signed low half) and T0 (high half). Angle1 yields T6 with T4 = -T6, plus T1.
        /// Angle2 yields T5 and T2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RotMatrix(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

// The halfword is sign-extended so that the (int) test below separates negative angles from
// non-negative ones.
c.T7 = (uint)(short)mem.ReadU16(c.A0);
            c.V0 = c.A1;
            // Only the low 12 bits index the table, so angles wrap every 4096. Angle 5000 gives
            // 5000 & 4095 = 904, byte offset 3616, and reads the word at 2148139008 + 3616 -
            // 16148. Shifting left then arithmetically right by 16 sign-extends the low half, and
            // an arithmetic right shift by 16 extracts the high half.
            if ((int)c.T7 >= 0) {
                c.T9 = c.T7 & 4095;
                c.T8 = c.T9 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T3 = (uint)((int)c.T8 >> 16);
                c.T0 = (uint)((int)c.T9 >> 16);
            }
            else {
                c.T9 = c.T7 & 4095;
                // A negative angle is negated before masking, so -1 uses index 1 and -5000 uses
                // index 904. The high half is taken as is and the low half is negated, so -a gives
                // the entry for a with only its low half's sign flipped.
                c.T7 = 0-c.T7;
                if ((int)c.T7 >= 0) {
                    c.T7 = c.T7 & 4095;
                }
                else {
                    c.T7 = c.T7 & 4095;
                }
                c.T8 = c.T7 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T8 = (uint)((int)c.T8 >> 16);
                c.T3 = 0 - c.T8;
                c.T0 = (uint)((int)c.T9 >> 16);
            }
            // In both branches the second angle leaves its signed low half in T6, its negation in
            // T4, and its high half in T1. T4 seeds the chained products further down.
            c.T7 = (uint)(short)mem.ReadU16(c.A0+2);
            if ((int)c.T7 >= 0) {
                c.T9 = c.T7 & 4095;
                c.T8 = c.T9 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T6 = c.T9 << 16;
                c.T6 = (uint)((int)c.T6 >> 16);
                c.T4 = 0 - c.T6;
                c.T1 = (uint)((int)c.T9 >> 16);
            }
            else {
                c.T9 = c.T7 & 4095;
                c.T7 = 0-c.T7;
                if ((int)c.T7 >= 0) {
                    c.T7 = c.T7 & 4095;
                }
                else {
                    c.T7 = c.T7 & 4095;
                }
                c.T8 = c.T7 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T4 = c.T9 << 16;
                c.T4 = (uint)((int)c.T4 >> 16);
                c.T6 = 0 - c.T4;
                c.T1 = (uint)((int)c.T9 >> 16);
            }
            // The unsigned 64-bit product of two 32-bit patterns has the same low 32 bits as the
            // signed product. LO read back as int is therefore the signed product whenever that
            // fits in 32 bits. HI is not read again in this method.
            var ResultOfMultiply = (ulong)c.T1 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply);
	        c.HI = (uint)(ResultOfMultiply>>32);
            // The third angle is loaded before the first store below, which keeps all inputs safe
            // from overlapping output.
            c.T7 = (uint)(short)mem.ReadU16(c.A0+4);
            // A1+4 receives angle1's signed low half without the 12-bit shift that every other
            // entry gets.
            mem.WriteU16(c.A1+4,(ushort)c.T6);
            c.T8 = c.LO;
            // The product is negated before the shift, which rounds differently from shifting
            // first. For a product of 1, (-1) >> 12 gives -1, whereas -(1 >> 12) gives 0.
            c.T9 = 0 - c.T8;
            c.T6 = (uint)((int)c.T9 >> 12);
            var ResultOfMultiply0 = (ulong)c.T1 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply0);
	        c.HI = (uint)(ResultOfMultiply0>>32);
            mem.WriteU16(c.A1+10,(ushort)c.T6);
            // The pending T1*T0 product is taken from LO inside each branch and stored at A1+16
            // before the third lookup reuses the temporaries.
            if ((int)c.T7 >= 0) {
                c.T9 = c.T7 & 4095;
                c.T7 = c.LO;
                c.T6 = (uint)((int)c.T7 >> 12);
                mem.WriteU16(c.A1+16,(ushort)c.T6);
                c.T8 = c.T9 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T5 = (uint)((int)c.T8 >> 16);
                c.T2 = (uint)((int)c.T9 >> 16);
            }
            else {
                c.T9 = c.T7 & 4095;
                c.T8 = c.LO;
                c.T6 = (uint)((int)c.T8 >> 12);
                mem.WriteU16(c.A1+16,(ushort)c.T6);
                c.T7 = 0-c.T7;
                if ((int)c.T7 >= 0) {
                    c.T7 = c.T7 & 4095;
                }
                else {
                    c.T7 = c.T7 & 4095;
                }
                c.T8 = c.T7 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T8 = (uint)((int)c.T8 >> 16);
                c.T5 = 0 - c.T8;
                c.T2 = (uint)((int)c.T9 >> 16);
            }
            var ResultOfMultiply1 = (ulong)c.T2 * (ulong)c.T1;
            c.LO = (uint)(ResultOfMultiply1);
	        c.HI = (uint)(ResultOfMultiply1>>32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            // Each entry is an int truncated to 16 bits when stored, so a value outside the short
            // range wraps.
            mem.WriteU16(c.A1,(ushort)c.T6);
            var ResultOfMultiply2 = (ulong)c.T5 * (ulong)c.T1;
            c.LO = (uint)(ResultOfMultiply2);
	        c.HI = (uint)(ResultOfMultiply2>>32);
            c.T7 = c.LO;
            c.T6 = 0 - c.T7;
            c.T7 = (uint)((int)c.T6 >> 12);
            var ResultOfMultiply3 = (ulong)c.T2 * (ulong)c.T4;
            c.LO = (uint)(ResultOfMultiply3);
	        c.HI = (uint)(ResultOfMultiply3>>32);
            mem.WriteU16(c.A1+2,(ushort)c.T7);
            c.T7 = c.LO;
            c.T8 = (uint)((int)c.T7 >> 12);
            // T8 is itself a shifted product, so this term takes two rounds of multiply and 12-bit
            // shift: ((T2*T4 >> 12) * T3) >> 12. Each shift rounds toward negative infinity.
            var ResultOfMultiply4 = (ulong)c.T8 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply4);
	        c.HI = (uint)(ResultOfMultiply4>>32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            var ResultOfMultiply5 = (ulong)c.T5 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply5);
	        c.HI = (uint)(ResultOfMultiply5>>32);
            c.T7 = c.LO;
            c.T9 = (uint)((int)c.T7 >> 12);
            // A1+6 is (T5*T0 >> 12) minus the chained term. The two parts are shifted separately,
            // so each rounds on its own.
            c.T7 = c.T9 - c.T6;
            var ResultOfMultiply6 = (ulong)c.T8 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply6);
	        c.HI = (uint)(ResultOfMultiply6>>32);
            mem.WriteU16(c.A1+6,(ushort)c.T7);
            c.T6 = c.LO;
            c.T7 = (uint)((int)c.T6 >> 12);
            var ResultOfMultiply7 = (ulong)c.T5 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply7);
	        c.HI = (uint)(ResultOfMultiply7>>32);
            c.T6 = c.LO;
            c.T9 = (uint)((int)c.T6 >> 12);
            // A1+12 adds (T5*T3 >> 12) to the chained ((T2*T4 >> 12) * T0) >> 12 computed just
            // above.
            c.T6 = c.T9 + c.T7;
            var ResultOfMultiply8 = (ulong)c.T5 * (ulong)c.T4;
            c.LO = (uint)(ResultOfMultiply8);
	        c.HI = (uint)(ResultOfMultiply8>>32);
            mem.WriteU16(c.A1+12,(ushort)c.T6);
            c.T7 = c.LO;
            // T8 is reseeded with T5*T4 >> 12 for the last two entries, A1+8 and A1+14, which
            // follow the same two-stage pattern.
            c.T8 = (uint)((int)c.T7 >> 12);
            var ResultOfMultiply9 = (ulong)c.T8 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply9);
	        c.HI = (uint)(ResultOfMultiply9>>32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            var ResultOfMultiply10 = (ulong)c.T2 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply10);
	        c.HI = (uint)(ResultOfMultiply10>>32);
            c.T7 = c.LO;
            c.T9 = (uint)((int)c.T7 >> 12);
            c.T7 = c.T9 + c.T6;
            var ResultOfMultiply11 = (ulong)c.T8 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply11);
	        c.HI = (uint)(ResultOfMultiply11>>32);
            mem.WriteU16(c.A1+8,(ushort)c.T7);
            c.T6 = c.LO;
            c.T7 = (uint)((int)c.T6 >> 12);
            var ResultOfMultiply12 = (ulong)c.T2 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply12);
	        c.HI = (uint)(ResultOfMultiply12>>32);
            c.T6 = c.LO;
            c.T9 = (uint)((int)c.T6 >> 12);
            c.T6 = c.T9 - c.T7;
            mem.WriteU16(c.A1+14,(ushort)c.T6);
        }
        /// <summary>
        /// Reads the same inputs, uses the same table and output offsets as RotMatrix, and also
        /// reads all angles before any store, but with different sign handling and pairings. Angle0
        /// keeps its signed low half in T3 with T6 = -T3, while angle1 and angle2 keep their signed
        /// low halves in T4 and T5. The unshifted entry goes to A1+10 as -T3. The chained terms
        /// start from T4*T3 &gt;&gt; 12 and T1*T3 &gt;&gt; 12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RotMatrixYXZ(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

c.T7 = (uint)(short)mem.ReadU16(c.A0);
            c.V0 = c.A1;
            if ((int)c.T7 >= 0) {
                c.T9 = c.T7 & 4095;
                c.T8 = c.T9 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T3 = (uint)((int)c.T8 >> 16);
                // T6 is stored at A1+10 without scaling, right after the third angle has been
                // read.
                c.T6 = 0 - c.T3;
                c.T0 = (uint)((int)c.T9 >> 16);
            }
            else {
                c.T9 = c.T7 & 4095;
                c.T7 = 0-c.T7;
                if ((int)c.T7 >= 0) {
                    c.T7 = c.T7 & 4095;
                }
                else {
                    c.T7 = c.T7 & 4095;
                }
                c.T8 = c.T7 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T6 = c.T9 << 16;
                c.T6 = (uint)((int)c.T6 >> 16);
                c.T3 = 0 - c.T6;
                c.T0 = (uint)((int)c.T9 >> 16);
            }
            c.T7 = (uint)(short)mem.ReadU16(c.A0+2);
            if ((int)c.T7 >= 0) {
                c.T9 = c.T7 & 4095;
                c.T8 = c.T9 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T4 = (uint)((int)c.T8 >> 16);
                c.T1 = (uint)((int)c.T9 >> 16);
            }
            else {
                c.T9 = c.T7 & 4095;
                c.T7 = 0-c.T7;
                if ((int)c.T7 >= 0) {
                    c.T7 = c.T7 & 4095;
                }
                else {
                    c.T7 = c.T7 & 4095;
                }
                c.T8 = c.T7 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T8 = (uint)((int)c.T8 >> 16);
                c.T4 = 0 - c.T8;
                c.T1 = (uint)((int)c.T9 >> 16);
            }
            var ResultOfMultiply = (ulong)c.T4 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply);
	        c.HI = (uint)(ResultOfMultiply>>32);
            c.T7 = (uint)(short)mem.ReadU16(c.A0+4);
            mem.WriteU16(c.A1+10,(ushort)c.T6);
            c.T8 = c.LO;
            c.T6 = (uint)((int)c.T8 >> 12);
            var ResultOfMultiply0 = (ulong)c.T1 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply0);
	        c.HI = (uint)(ResultOfMultiply0>>32);
            // A1+4 is T4*T0 >> 12, and the T1*T0 product waiting in LO goes to A1+16 inside the
            // branch below.
            mem.WriteU16(c.A1+4,(ushort)c.T6);
            if ((int)c.T7 >= 0) {
                c.T9 = c.T7 & 4095;
                c.T7 = c.LO;
                c.T6 = (uint)((int)c.T7 >> 12);
                mem.WriteU16(c.A1+16,(ushort)c.T6);
                c.T8 = c.T9 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T5 = (uint)((int)c.T8 >> 16);
                c.T2 = (uint)((int)c.T9 >> 16);
            }
            else {
                c.T9 = c.T7 & 4095;
                c.T8 = c.LO;
                c.T6 = (uint)((int)c.T8 >> 12);
                mem.WriteU16(c.A1+16,(ushort)c.T6);
                c.T7 = 0-c.T7;
                if ((int)c.T7 >= 0) {
                    c.T7 = c.T7 & 4095;
                }
                else {
                    c.T7 = c.T7 & 4095;
                }
                c.T8 = c.T7 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T8 = (uint)((int)c.T8 >> 16);
                c.T5 = 0 - c.T8;
                c.T2 = (uint)((int)c.T9 >> 16);
            }
            var ResultOfMultiply1 = (ulong)c.T5 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply1);
	        c.HI = (uint)(ResultOfMultiply1>>32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            mem.WriteU16(c.A1+6,(ushort)c.T6);
            var ResultOfMultiply2 = (ulong)c.T2 * (ulong)c.T0;
            c.LO = (uint)(ResultOfMultiply2);
	        c.HI = (uint)(ResultOfMultiply2>>32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            var ResultOfMultiply3 = (ulong)c.T4 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply3);
	        c.HI = (uint)(ResultOfMultiply3>>32);
            mem.WriteU16(c.A1+8,(ushort)c.T6);
            c.T7 = c.LO;
            c.T8 = (uint)((int)c.T7 >> 12);
            var ResultOfMultiply4 = (ulong)c.T8 * (ulong)c.T5;
            c.LO = (uint)(ResultOfMultiply4);
	        c.HI = (uint)(ResultOfMultiply4>>32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            var ResultOfMultiply5 = (ulong)c.T1 * (ulong)c.T2;
            c.LO = (uint)(ResultOfMultiply5);
	        c.HI = (uint)(ResultOfMultiply5>>32);
            c.T7 = c.LO;
            c.T9 = (uint)((int)c.T7 >> 12);
            c.T7 = c.T9 + c.T6;
            var ResultOfMultiply6 = (ulong)c.T1 * (ulong)c.T5;
            c.LO = (uint)(ResultOfMultiply6);
	        c.HI = (uint)(ResultOfMultiply6>>32);
            // A1+0 is (T1*T2 >> 12) plus ((T4*T3 >> 12) * T5) >> 12. Each product is shifted
            // before adding, so rounding happens per term.
            mem.WriteU16(c.A1,(ushort)c.T7);
            c.T6 = c.LO;
            c.T9 = (uint)((int)c.T6 >> 12);
            // Here the product is shifted first and then negated, unlike the negate-then-shift at
            // A1+10 in RotMatrix. For a product of 1 this yields 0 rather than -1.
            c.T7 = 0 - c.T9;
            var ResultOfMultiply7 = (ulong)c.T8 * (ulong)c.T2;
            c.LO = (uint)(ResultOfMultiply7);
	        c.HI = (uint)(ResultOfMultiply7>>32);
            c.T6 = c.LO;
            c.T9 = (uint)((int)c.T6 >> 12);
            c.T6 = c.T7 + c.T9;
            var ResultOfMultiply8 = (ulong)c.T1 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply8);
	        c.HI = (uint)(ResultOfMultiply8>>32);
            mem.WriteU16(c.A1+2,(ushort)c.T6);
            c.T7 = c.LO;
            // The second seed, T8 = T1*T3 >> 12, feeds the chained terms of A1+14 and A1+12.
            c.T8 = (uint)((int)c.T7 >> 12);
            var ResultOfMultiply9 = (ulong)c.T8 * (ulong)c.T2;
            c.LO = (uint)(ResultOfMultiply9);
	        c.HI = (uint)(ResultOfMultiply9>>32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            var ResultOfMultiply10 = (ulong)c.T4 * (ulong)c.T5;
            c.LO = (uint)(ResultOfMultiply10);
	        c.HI = (uint)(ResultOfMultiply10>>32);
            c.T7 = c.LO;
            c.T9 = (uint)((int)c.T7 >> 12);
            c.T7 = c.T9 + c.T6;
            var ResultOfMultiply11 = (ulong)c.T4 * (ulong)c.T2;
            c.LO = (uint)(ResultOfMultiply11);
	        c.HI = (uint)(ResultOfMultiply11>>32);
            mem.WriteU16(c.A1+14,(ushort)c.T7);
            c.T6 = c.LO;
            c.T9 = (uint)((int)c.T6 >> 12);
            c.T7 = 0 - c.T9;
            var ResultOfMultiply12 = (ulong)c.T8 * (ulong)c.T5;
            c.LO = (uint)(ResultOfMultiply12);
	        c.HI = (uint)(ResultOfMultiply12>>32);
            c.T6 = c.LO;
            c.T9 = (uint)((int)c.T6 >> 12);
            c.T6 = c.T7 + c.T9;
            mem.WriteU16(c.A1+12,(ushort)c.T6);
        }
        /// <summary>
        /// Takes the angle straight from A0 and updates the first six 16-bit entries at A1 in
        /// place, leaving A1+12 to A1+16 untouched and returning A1 in V0. Let s be the signed low
        /// half and c the high half. For each k in 0, 2, 4, entries x at A1+k and y at A1+k+6
        /// become (c*x - s*y) &gt;&gt; 12 and (s*x + c*y) &gt;&gt; 12. If the entry held c = 4096
        /// and s = 0, every entry would stay unchanged, since 4096*x &gt;&gt; 12 = x.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RotMatrixZ(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

// A0 is used as a full 32-bit value, so only its sign and the low 12 bits of its magnitude select
// the entry.
c.T7 = c.A0;
            c.V0 = c.A1;
            if ((int)c.T7 >= 0) {
                c.T9 = c.T7 & 4095;
                c.T8 = c.T9 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T8 = c.T9 << 16;
                c.T1 = (uint)((int)c.T8 >> 16);
                c.T0 = (uint)((int)c.T9 >> 16);
            }
            else {
                c.T9 = c.T7 & 4095;
                c.T7 = 0-c.T7;
                if ((int)c.T7 >= 0) {
                    c.T7 = c.T7 & 4095;
                }
                else {
                    c.T7 = c.T7 & 4095;
                }
                c.T8 = c.T7 << 2;
                c.T9 = 2148139008;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9-16148);
                c.T6 = c.T9 << 16;
                c.T6 = (uint)((int)c.T6 >> 16);
                c.T1 = 0 - c.T6;
                c.T0 = (uint)((int)c.T9 >> 16);
            }
            // All six inputs are loaded into T2 to T7 before the first store at A1. In-place
            // writing therefore never feeds updated values into later entries.
            c.T2 = (uint)(short)mem.ReadU16(c.A1);
            c.T5 = (uint)(short)mem.ReadU16(c.A1+6);
            var ResultOfMultiply = (ulong)c.T0 * (ulong)c.T2;
            c.LO = (uint)(ResultOfMultiply);
	        c.HI = (uint)(ResultOfMultiply>>32);
            c.T3 = (uint)(short)mem.ReadU16(c.A1+2);
            c.T6 = (uint)(short)mem.ReadU16(c.A1+8);
            c.T8 = c.LO;
            c.T4 = (uint)(short)mem.ReadU16(c.A1+4);
            c.T7 = (uint)(short)mem.ReadU16(c.A1+10);
            var ResultOfMultiply0 = (ulong)c.T1 * (ulong)c.T5;
            c.LO = (uint)(ResultOfMultiply0);
	        c.HI = (uint)(ResultOfMultiply0>>32);
            c.T9 = c.LO;
            // The subtraction is done on the unshifted products and the difference is shifted
            // once, giving one rounding per entry.
            c.T9 = c.T8 - c.T9;
            c.T8 = (uint)((int)c.T9 >> 12);
            var ResultOfMultiply1 = (ulong)c.T0 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply1);
	        c.HI = (uint)(ResultOfMultiply1>>32);
            mem.WriteU16(c.A1,(ushort)c.T8);
            c.T8 = c.LO;
            var ResultOfMultiply2 = (ulong)c.T1 * (ulong)c.T6;
            c.LO = (uint)(ResultOfMultiply2);
	        c.HI = (uint)(ResultOfMultiply2>>32);
            c.T9 = c.LO;
            c.T9 = c.T8 - c.T9;
            c.T8 = (uint)((int)c.T9 >> 12);
            var ResultOfMultiply3 = (ulong)c.T0 * (ulong)c.T4;
            c.LO = (uint)(ResultOfMultiply3);
	        c.HI = (uint)(ResultOfMultiply3>>32);
            mem.WriteU16(c.A1+2,(ushort)c.T8);
            c.T8 = c.LO;
            var ResultOfMultiply4 = (ulong)c.T1 * (ulong)c.T7;
            c.LO = (uint)(ResultOfMultiply4);
	        c.HI = (uint)(ResultOfMultiply4>>32);
            c.T9 = c.LO;
            c.T9 = c.T8 - c.T9;
            c.T8 = (uint)((int)c.T9 >> 12);
            var ResultOfMultiply5 = (ulong)c.T1 * (ulong)c.T2;
            c.LO = (uint)(ResultOfMultiply5);
	        c.HI = (uint)(ResultOfMultiply5>>32);
            mem.WriteU16(c.A1+4,(ushort)c.T8);
            c.T8 = c.LO;
            var ResultOfMultiply6 = (ulong)c.T0 * (ulong)c.T5;
            c.LO = (uint)(ResultOfMultiply6);
	        c.HI = (uint)(ResultOfMultiply6>>32);
            c.T9 = c.LO;
            c.T9 = c.T8 + c.T9;
            c.T8 = (uint)((int)c.T9 >> 12);
            var ResultOfMultiply7 = (ulong)c.T1 * (ulong)c.T3;
            c.LO = (uint)(ResultOfMultiply7);
	        c.HI = (uint)(ResultOfMultiply7>>32);
            mem.WriteU16(c.A1+6,(ushort)c.T8);
            c.T8 = c.LO;
            var ResultOfMultiply8 = (ulong)c.T0 * (ulong)c.T6;
            c.LO = (uint)(ResultOfMultiply8);
	        c.HI = (uint)(ResultOfMultiply8>>32);
            c.T9 = c.LO;
            c.T9 = c.T8 + c.T9;
            c.T8 = (uint)((int)c.T9 >> 12);
            var ResultOfMultiply9 = (ulong)c.T1 * (ulong)c.T4;
            c.LO = (uint)(ResultOfMultiply9);
	        c.HI = (uint)(ResultOfMultiply9>>32);
            mem.WriteU16(c.A1+8,(ushort)c.T8);
            c.T8 = c.LO;
            var ResultOfMultiply10 = (ulong)c.T0 * (ulong)c.T7;
            c.LO = (uint)(ResultOfMultiply10);
	        c.HI = (uint)(ResultOfMultiply10>>32);
            c.T9 = c.LO;
            c.T9 = c.T8 + c.T9;
            c.T8 = (uint)((int)c.T9 >> 12);
            mem.WriteU16(c.A1+10,(ushort)c.T8);
        }
        /// <summary>
        /// Saves RA in a memory slot, enters a critical section, and makes a dispatched call. It
        /// then copies 14 words to the address found at offset 24 of the V0 that call leaves, and
        /// calls func_80087174. Finally it leaves the critical section and reloads RA. Each RA
        /// assignment before a call sets the return address the called code sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _patch_gte_game(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

c.At = 2148139008;
            // RA is kept in memory because every call below overwrites c.RA. The slot at
            // 2148139008 + 4912 is read back at the end.
            mem.WriteU32(c.At + 4912, c.RA);
            c.RA = 2148069184;
            EnterCriticalSection_game(c, m);
            c.T2 = 176;
            c.T1 = 86;
            c.RA = 2148069196;
            Dispatcher.Call(c, m, c.T2);
            c.T2 = 2148073472;
            c.T1 = 2148073472;
            // The copy destination is the word at offset 24 of whatever the dispatched call left
            // in V0.
            c.V0 = mem.ReadU32(c.V0+24);
            // The source runs from 2148073472 - 4200 up to, but not including, 2148073472 - 4144.
            // That is 56 bytes, or 14 words.
            c.T2 = c.T2 - 4200;
            c.T1 = c.T1 - 4144;
            // Each pass polls interrupts, reads one word and advances both pointers. The loop
            // breaks right after reading the 14th word, so 13 words are stored inside the loop.
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.T2);
                c.T2 = c.T2 + 4;
                c.V0 = c.V0 + 4;
                if (c.T2 == c.T1) {
                    break;
                }
                mem.WriteU32(c.V0-4,c.V1);
            }
            // Stores the last word read, which the break skipped, to V0 - 4. This completes all 14
            // words.
            mem.WriteU32(c.V0-4,c.V1);
            c.RA = 2148069244;
            // func_80087174 runs after the copy and before ExitCriticalSection_game, so both the
            // copy and this call happen inside the critical section.
            func_80087174(c, m);
            c.RA = 2148069252;
            ExitCriticalSection_game(c, m);
            c.RA = 2148139008;
            // RA is restored from the slot written on entry, restoring the caller's return
            // address.
            c.RA = mem.ReadU32(c.RA + 4912);
        }
        /// <summary>
        /// Loads 176 into T2 and 63 into T1, then passes T2 to Dispatcher.Call. A-registers are
        /// left as the caller set them, and results are whatever the dispatched code leaves in the
        /// context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008EFD8(CpuContext c, IMemory m)
        {
            c.T2 = 176;
            c.T1 = 63;
            Dispatcher.Call(c, m, c.T2);
        }
        /// <summary>
        /// This stub and those below share T2 = 160 and differ only in the T1 value set before
        /// Dispatcher.Call: 16, 19, 20, 21, 22, 23, 25, 26, 27, 40, 42, 43, 51 and 63, in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008EFF0(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 16;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F000(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 19;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F010(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 20;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F020(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 21;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F030(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 22;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F040(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 23;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F050(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 25;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F060(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 26;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F070(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 27;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F080(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 40;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F090(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 42;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F0A0(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 43;
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F0B0(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 51;
            Dispatcher.Call(c, m, c.T2);
        }
        /// <summary>
        /// Sets the same T1 value as func_8008EFD8 but with T2 = 160 instead of 176, so the two
        /// reach Dispatcher.Call with different T2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F0C0(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 63;
            Dispatcher.Call(c, m, c.T2);
        }
    }
}
