/*
 * Packs small record fields into single words, clamps a rectangle's halfword width and height
 * against limits kept in memory, and moves words through pointers read from fixed slots at
 * 2149384192 minus 2492 to 2524 (called slot 2520 and so on in these comments). Each method takes
 * its arguments in A0 and A1 of the CpuContext and leaves its result in V0. Any S registers and RA
 * it uses are saved in a frame on the emulated stack and restored before it returns. func_801C59F0
 * assembles words in a shared buffer at 2149449728 plus 5520 and passes it to func_801C6198, so
 * that buffer holds only the latest call's words. The transfer routines call func_801C6AA8 and
 * then wait on status bits, calling func_801C6ADC on each pass and returning 4294967295 (-1) as
 * soon as it reports nonzero; func_801C610C and func_801C6134 write and read a byte table at
 * 2149449728 plus 5588.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_main
    {
        /// <summary>
        /// Packs four fields of the record at A0 into V0, ORed onto 3791650816: byte 0 and byte 2
        /// keep only their top five bits and land at bits 10 and 15. The signed halfwords at
        /// offsets 4 and 6 are negated, kept to eight bits, cut to five bits and land at bits 0 and
        /// 5. A zero A0 gives 0, and A0, A1 and A2 are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C57BC(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory;
            // every method here relies on it.
            PSMemory mem = (PSMemory)m;
            // A zero pointer skips all reads and returns 0; both paths lower and raise SP by 16,
            // so SP ends unchanged.
            if (c.A0 != unchecked((uint)0))
            {
                c.SP = unchecked((uint)(c.SP - unchecked((uint)16)));
                c.A1 = mem.ReadU8(unchecked((uint)(c.A0 + unchecked((uint)0))));
                c.A1 = unchecked((uint)((int)(c.A1) >> 3));
                // The four five-bit fields are also stored at SP+0, +4, +8 and +12; these slots
                // lie below SP once the frame is released, and nothing here reads them back.
                mem.WriteU32(c.SP + unchecked((uint)0), c.A1);
                c.A2 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.A0 + unchecked((uint)4)))));
                // Negating before masking maps the halfword to (256 - value) mod 256: a value of 8
                // becomes 248, which shifts down to 31, and 0 stays 0.
                c.A2 = unchecked((uint)(0 - c.A2));
                c.A2 = unchecked((uint)(c.A2 & 255));
                c.A2 = unchecked((uint)((int)(c.A2) >> 3));
                mem.WriteU32(c.SP + unchecked((uint)8), c.A2);
                c.V0 = mem.ReadU8(unchecked((uint)(c.A0 + unchecked((uint)2))));
                // Shifted only after its copy was stored, so the stack slot holds the plain 0..31
                // field.
                c.A1 = unchecked((uint)(c.A1 << 10));
                c.V0 = unchecked((uint)((int)(c.V0) >> 3));
                mem.WriteU32(c.SP + unchecked((uint)4), c.V0);
                c.V0 = unchecked((uint)(c.V0 << 15));
                c.V1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.A0 + unchecked((uint)6)))));
                // A0 is reused as scratch from here, so the caller's pointer is gone after this
                // method.
                c.A0 = unchecked((uint)((uint)3791650816));
                c.A1 = unchecked((uint)(c.A1 | c.A0));
                // Example: byte 0 = 64 gives 8 << 10 = 8192 and byte 2 = 16 gives 2 << 15 = 65536.
                // Halfword 4 = 8 gives 31 and halfword 6 = 0 gives 0, so V0 = 3791650816 | 65536 |
                // 8192 | 31.
                c.V0 = unchecked((uint)(c.V0 | c.A1));
                c.V1 = unchecked((uint)(0 - c.V1));
                c.V1 = unchecked((uint)(c.V1 & 255));
                c.V1 = unchecked((uint)((int)(c.V1) >> 3));
                // The offset-6 field goes to bits 5..9, next to the offset-4 field in bits 0..4.
                c.A0 = unchecked((uint)(c.V1 << 5));
                c.V0 = unchecked((uint)(c.V0 | c.A0));
                c.V0 = unchecked((uint)(c.V0 | c.A2));
                mem.WriteU32(c.SP + unchecked((uint)12), c.V1);
            }
            else
            {
                c.SP = unchecked((uint)(c.SP - unchecked((uint)16)));
                c.V0 = unchecked((uint)0);
            }
            c.SP = unchecked((uint)(c.SP + unchecked((uint)16)));
        }

        /// <summary>
        /// Derives a coordinate from the signed halfwords at A0+0 (x) and A0+4 (w), picked by a
        /// mode byte at 2149384192-2732 and a flag byte at 2149384192-2729. Mode 1 with the flag
        /// set gives 1024 - w - x, and mode 2 with the flag set gives 1024 - w/2 - x. Mode 2 with
        /// the flag clear gives x/2, and every other case gives x; halving rounds toward zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C5840(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = unchecked((uint)((uint)2149384192));
            c.V1 = unchecked((uint)mem.ReadU8(unchecked((uint)(c.V1 - unchecked((uint)2732)))));
            c.V0 = unchecked((uint)1);
            // Mode 1 branch; with the flag clear it falls through to the final read, so the 1024
            // set there is replaced by x.
            if (c.V1 == c.V0)
            {
                c.V0 = unchecked((uint)2);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)mem.ReadU8(unchecked((uint)(c.V0 - unchecked((uint)2729)))));
                if (c.V0 != unchecked((uint)0))
                {
                    c.V0 = unchecked((uint)1024);
                    c.V1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.A0 + unchecked((uint)4)))));
                    c.A0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.A0 + unchecked((uint)0)))));
                    Interrupts.Poll(c, m);
                    // Example: w = 100 and x = 20 give 1024 - 100 - 20 = 904; a sum above 1024
                    // gives a negative result held as a uint.
                    c.V0 = unchecked((uint)(c.V0 - c.V1));
                    c.V0 = unchecked((uint)(c.V0 - c.A0));
                    return;
                }
                c.V0 = unchecked((uint)1024);
            }
            else
            {
                c.V0 = unchecked((uint)2);
                if (c.V1 == c.V0)
                {
                    c.V0 = unchecked((uint)((uint)2149384192));
                    c.V0 = unchecked((uint)mem.ReadU8(unchecked((uint)(c.V0 - unchecked((uint)2729)))));
                    if (c.V0 != unchecked((uint)0))
                    {
                        // Reading unsigned and then shifting left and arithmetically right by 16
                        // sign-extends the halfword. Adding its sign bit before the shift right by
                        // 1 makes the halving round toward zero: w = -5 gives (-5 + 1) >> 1 = -2,
                        // and w = 7 gives 3.
                        c.V0 = unchecked((uint)mem.ReadU16(unchecked((uint)(c.A0 + unchecked((uint)4)))));
                        c.A0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.A0 + unchecked((uint)0)))));
                        c.V0 = unchecked((uint)(c.V0 << 16));
                        c.V1 = unchecked((uint)((int)(c.V0) >> 16));
                        c.V0 = unchecked((uint)(c.V0 >> 31));
                        c.V1 = unchecked((uint)(c.V1 + c.V0));
                        c.V1 = unchecked((uint)((int)(c.V1) >> 1));
                        c.V0 = unchecked((uint)((uint)1024));
                        Interrupts.Poll(c, m);
                        // Example: w = 7 and x = 10 give 1024 - 3 - 10 = 1011.
                        c.V0 = unchecked((uint)(c.V0 - c.V1));
                        c.V0 = unchecked((uint)(c.V0 - c.A0));
                        return;
                    }
                    // Mode 2 with the flag clear returns x halved toward zero; for example x = -3
                    // gives -1.
                    c.V0 = unchecked((uint)mem.ReadU16(unchecked((uint)(c.A0 + unchecked((uint)0)))));
                    c.V0 = unchecked((uint)(c.V0 << 16));
                    c.V1 = unchecked((uint)((int)(c.V0) >> 16));
                    c.V0 = unchecked((uint)(c.V0 >> 31));
                    c.V1 = unchecked((uint)(c.V1 + c.V0));
                    c.V0 = unchecked((uint)((int)(c.V1) >> 1));
                    return;
                }
            }
            // Reached for mode 1 with the flag clear and for any mode other than 1 or 2; the
            // result is x, sign-extended.
            c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.A0 + unchecked((uint)0)))));
        }

        /// <summary>
        /// Returns the word at the address held in slot 2520, the same word the transfer routines
        /// test for status bits and func_801C610C writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C58F0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = unchecked((uint)((uint)2149384192));
            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
            c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
        }

        /// <summary>
        /// Hands over a block of A1 words starting at A0 through the pointer slots, then waits. It
        /// sets bit 27 in the slot 2492 word and zeroes the slot 2496 word. It stores the last
        /// word's address and the count through slots 2504 and 2500, then writes 285212672 | 2 (bit
        /// 24 set) to the slot 2496 word and calls func_801C6AA8. V0 is A1 once bit 24 of that word
        /// reads clear, or -1 if func_801C6ADC returns nonzero first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C5908(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // 32-byte frame; S0, S1 and RA are saved at offsets 16, 20 and 24 and restored from
            // the same slots before return.
            c.SP = unchecked((uint)(c.SP - unchecked((uint)32)));
            mem.WriteU32(c.SP + unchecked((uint)16), c.S0);
            // The count is kept in S0 so it survives the calls below and can be returned.
            c.S0 = unchecked((uint)c.A1);
            c.A1 = unchecked((uint)((uint)2149384192));
            c.A1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.A1 - unchecked((uint)2492)))));
            mem.WriteU32(c.SP + unchecked((uint)24), c.RA);
            mem.WriteU32(c.SP + unchecked((uint)20), c.S1);
            c.V0 = unchecked((uint)mem.ReadU32(c.A1 + 0U));
            c.V1 = unchecked((uint)((uint)134217728));
            // Read-modify-write: only bit 27 (134217728) is added, and the word's other bits are
            // kept.
            c.V0 = unchecked((uint)(c.V0 | c.V1));
            mem.WriteU32(c.A1 + 0U, c.V0);
            c.V0 = unchecked((uint)((uint)2149384192));
            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2496)))));
            // This word is zeroed before the address and count are stored, and is given its final
            // value only after them.
            mem.WriteU32(c.V0 + 0U, unchecked((uint)0));
            // Example: A0 = 4096 and A1 = 8 give 4096 + 28 = 4124, the address of the eighth word;
            // a count of 0 gives A0 - 4.
            c.V0 = unchecked((uint)(c.S0 << 2));
            c.V0 = unchecked((uint)(c.V0 - unchecked((uint)4)));
            c.V1 = unchecked((uint)((uint)2149384192));
            c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2504)))));
            c.A0 = unchecked((uint)(c.A0 + c.V0));
            mem.WriteU32(c.V1 + 0U, c.A0);
            c.V0 = unchecked((uint)((uint)2149384192));
            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2500)))));
            c.V1 = unchecked((uint)((uint)285212672));
            mem.WriteU32(c.V0 + 0U, c.S0);
            c.V0 = unchecked((uint)((uint)2149384192));
            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2496)))));
            c.V1 = unchecked((uint)(c.V1 | 2U));
            mem.WriteU32(c.V0 + 0U, c.V1);
            // RA is loaded with a fixed return address before each call, as at every call site
            // here.
            c.RA = unchecked((uint)((uint)2149341572));
            func_801C6AA8(c, m);
            c.V0 = unchecked((uint)((uint)2149384192));
            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2496)))));
            c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
            c.V1 = unchecked((uint)((uint)16777216));
            c.V0 = unchecked((uint)(c.V0 & c.V1));
            // If bit 24 is already clear after func_801C6AA8, the count is returned without
            // polling.
            if (c.V0 == unchecked((uint)0))
            {
                c.V0 = unchecked((uint)c.S0);
            }
            else
            {
                c.V0 = unchecked((uint)c.S0);
                c.S1 = unchecked((uint)((uint)16777216));
                // Each pass polls interrupts, asks func_801C6ADC whether to stop, and re-reads the
                // word. The loop has no pass limit, so it ends only when bit 24 clears or an abort
                // is reported.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.RA = unchecked((uint)((uint)2149341616));
                    func_801C6ADC(c, m);
                    if (c.V0 != unchecked((uint)0))
                    {
                        // 4294967295 is -1 as a signed word, the abort result.
                        c.V0 = unchecked((uint)4294967295);
                        break;
                    }
                    c.V0 = unchecked((uint)4294967295);
                    c.V0 = unchecked((uint)((uint)2149384192));
                    c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2496)))));
                    c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                    c.V0 = unchecked((uint)(c.V0 & c.S1));
                    if (c.V0 == unchecked((uint)0))
                    {
                        c.V0 = unchecked((uint)c.S0);
                        break;
                    }
                    c.V0 = unchecked((uint)c.S0);
                }
            }
            c.RA = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)24)));
            c.S1 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)20)));
            c.S0 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)16)));
            c.SP = unchecked((uint)(c.SP + unchecked((uint)32)));
        }

        /// <summary>
        /// Clamps the rectangle at A0 and builds a word packet for it, with A1 as a further
        /// operand. The signed halfwords at offsets 4 and 6 are clamped to 0..limit-1 and written
        /// back; the limits are signed halfwords at 2149384192-2728 and -2726. When the halfwords
        /// at offsets 0 and 4 are both multiples of 64, a six-word packet is built, otherwise a
        /// longer one. Either packet at 2149449728+5520 goes to func_801C6198, and V0 is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C59F0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = unchecked((uint)(c.SP - unchecked((uint)64)));
            // The record pointer and A1 move to T0 and T1 because A0 and A1 are reused as scratch
            // from here on.
            c.T0 = unchecked((uint)c.A0);
            mem.WriteU32(c.SP + unchecked((uint)56), c.RA);
            mem.WriteU32(c.SP + unchecked((uint)52), c.S1);
            mem.WriteU32(c.SP + unchecked((uint)48), c.S0);
            c.A0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.T0 + unchecked((uint)4)))));
            c.T1 = unchecked((uint)c.A1);
            // Negative values clamp to 0.
            if (unchecked((int)((int)c.A0)) < 0)
            {
                c.A1 = unchecked((uint)c.A0);
                c.V0 = unchecked((uint)((uint)0));
            }
            else
            {
                c.A1 = unchecked((uint)c.A0);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.V0 - unchecked((uint)2728)))));
                c.V1 = unchecked((uint)c.V0);
                c.V0 = unchecked((uint)(c.V0 - unchecked((uint)1)));
                // V0 becomes 1 when limit - 1 < value, which caps the value at limit - 1: with a
                // limit of 1024, 1500 becomes 1023 and 500 stays 500.
                c.V0 = unchecked((uint)((int)(c.V0) < unchecked((int)((int)c.A0)) ? 1 : 0));
                if (c.V0 != unchecked((uint)0))
                {
                    c.V0 = unchecked((uint)(c.V1 - unchecked((uint)1)));
                }
                else
                {
                    c.V0 = unchecked((uint)(c.V1 - unchecked((uint)1)));
                    c.V0 = unchecked((uint)c.A1);
                }
            }
            c.A1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.T0 + unchecked((uint)6)))));
            // The clamped value replaces the original in the caller's record.
            mem.WriteU16(c.T0 + unchecked((uint)4), unchecked((ushort)c.V0));
            // Same clamp for offset 6, against the limit at 2149384192-2726.
            if (unchecked((int)((int)c.A1)) < 0)
            {
                c.A0 = unchecked((uint)c.A1);
                c.V1 = unchecked((uint)((uint)0));
            }
            else
            {
                c.A0 = unchecked((uint)c.A1);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.V0 - unchecked((uint)2726)))));
                c.V1 = unchecked((uint)c.V0);
                c.V0 = unchecked((uint)(c.V0 - unchecked((uint)1)));
                c.V0 = unchecked((uint)((int)(c.V0) < unchecked((int)((int)c.A1)) ? 1 : 0));
                if (c.V0 != unchecked((uint)0))
                {
                    c.V1 = unchecked((uint)(c.V1 - unchecked((uint)1)));
                }
                else
                {
                    c.V1 = unchecked((uint)(c.V1 - unchecked((uint)1)));
                    c.V1 = unchecked((uint)c.A0);
                }
            }
            // Only the low six bits of offset 0 matter here; any nonzero value selects the longer
            // packet without checking offset 4.
            c.V0 = unchecked((uint)mem.ReadU16(unchecked((uint)(c.T0 + unchecked((uint)0)))));
            c.V0 = unchecked((uint)(c.V0 & 63));
            bool useFillCommand = false;
            if (c.V0 != unchecked((uint)0))
            {
                mem.WriteU16(c.T0 + unchecked((uint)6), unchecked((ushort)c.V1));
            }
            else
            {
                mem.WriteU16(c.T0 + unchecked((uint)6), unchecked((ushort)c.V1));
                // Offset 4 is tested after clamping, so clamping can change which packet is built.
                // Example: offset 0 = 128 with offset 4 = 256 takes the six-word path, while
                // offset 0 = 130 does not.
                c.V0 = unchecked((uint)mem.ReadU16(unchecked((uint)(c.T0 + unchecked((uint)4)))));
                c.V0 = unchecked((uint)(c.V0 & 63));
                if (c.V0 == unchecked((uint)0))
                {
                    c.V0 = unchecked((uint)((uint)100597760));
                    useFillCommand = true;
                }
                else
                {
                    c.V0 = unchecked((uint)((uint)100597760));
                }
            }
            if (!useFillCommand)
            {
                // 16711680 | 65535 = 16777215, a mask for the low 24 bits.
                c.A1 = unchecked((uint)((uint)16711680));
                c.A1 = unchecked((uint)(c.A1 | 65535));
                c.A0 = unchecked((uint)((uint)3841916928));
                c.A0 = unchecked((uint)(c.A0 | 65535));
                c.A3 = unchecked((uint)((uint)67043328));
                c.A2 = unchecked((uint)((uint)2149449728));
                // A2 is the address of packet word 5556. The first word (5520) holds that
                // address's low 24 bits ORed with 134217728, and word 5556 itself is later set to
                // 67043328 | 65535 = 67108863.
                c.A2 = unchecked((uint)(c.A2 + unchecked((uint)5556)));
                c.V0 = unchecked((uint)(c.A2 & c.A1));
                c.V1 = unchecked((uint)((uint)134217728));
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                // The constants go in S0 and S1 so they survive the func_801C61E4 calls and can be
                // ORed into words 5560 and 5568; the caller's values come back from the frame at
                // the end.
                c.S0 = unchecked((uint)((uint)3808428032));
                c.S1 = unchecked((uint)((uint)3841982464));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5520U, c.V0);
                c.V0 = unchecked((uint)((uint)3858759680));
                // A1's low 24 bits with 1610612736 ORed in become word 5544.
                c.A1 = unchecked((uint)(c.T1 & c.A1));
                c.V1 = unchecked((uint)((uint)1610612736));
                c.A1 = unchecked((uint)(c.A1 | c.V1));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5536U, c.V0);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                c.V1 = unchecked((uint)((uint)3774873600));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5524U, c.S0);
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5528U, c.A0);
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5532U, c.S1);
                c.A0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                // Bit 31 of A1 moves to bit 10, so a negative A1 ORs in 1024. It joins 3774873600
                // and the low 11 bits of the slot 2520 word to form word 5540.
                c.V0 = unchecked((uint)(c.T1 >> 31));
                c.V0 = unchecked((uint)(c.V0 << 10));
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5544U, c.A1);
                c.A0 = unchecked((uint)(c.A0 & 2047));
                c.A0 = unchecked((uint)(c.A0 | c.V0));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5540U, c.A0);
                // The rectangle is copied as two whole words: offset 0 (halfwords 0 and 2) to
                // 5548, and offset 4 (the clamped halfwords 4 and 6) to 5552.
                c.V0 = unchecked((uint)mem.ReadU32(c.T0 + 0U));
                c.A3 = unchecked((uint)(c.A3 | 65535));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5548U, c.V0);
                c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.T0 + unchecked((uint)4)))));
                mem.WriteU32(c.A2 + 0U, c.A3);
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5552U, c.V0);
                // func_801C61E4 is called with 3, 4 and 5 in A0, and each result is ORed with a
                // different constant into words 5560, 5564 and 5568.
                c.A0 = unchecked((uint)((uint)3));
                c.RA = unchecked((uint)((uint)2149342056));
                func_801C61E4(c, m);
                c.V0 = unchecked((uint)(c.V0 | c.S0));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5560U, c.V0);
                c.A0 = unchecked((uint)((uint)4));
                c.RA = unchecked((uint)((uint)2149342076));
                func_801C61E4(c, m);
                c.V1 = unchecked((uint)((uint)3825205248));
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5564U, c.V0);
                c.A0 = unchecked((uint)((uint)5));
                c.RA = unchecked((uint)((uint)2149342100));
                func_801C61E4(c, m);
                c.V0 = unchecked((uint)(c.V0 | c.S1));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5568U, c.V0);
            }
            else
            {
                // Six-word packet: 100597760 | 65535 at 5520 and 3858759680 at 5524. The bit-10
                // and low-11-bit word goes at 5528, A1's low 24 bits with 33554432 at 5532, and
                // the two rectangle words at 5536 and 5540.
                c.V0 = unchecked((uint)(c.V0 | 65535));
                c.V1 = unchecked((uint)((uint)16711680));
                c.V1 = unchecked((uint)(c.V1 | 65535));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5520U, c.V0);
                c.V0 = unchecked((uint)((uint)3858759680));
                c.V1 = unchecked((uint)(c.T1 & c.V1));
                c.A1 = unchecked((uint)((uint)33554432));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5524U, c.V0);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                c.V1 = unchecked((uint)(c.V1 | c.A1));
                c.A0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                c.V0 = unchecked((uint)(c.T1 >> 31));
                c.V0 = unchecked((uint)(c.V0 << 10));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5532U, c.V1);
                c.V1 = unchecked((uint)((uint)3774873600));
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                c.A0 = unchecked((uint)(c.A0 & 2047));
                c.A0 = unchecked((uint)(c.A0 | c.V0));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5528U, c.A0);
                c.V0 = unchecked((uint)mem.ReadU32(c.T0 + 0U));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5536U, c.V0);
                c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.T0 + unchecked((uint)4)))));
                c.At = unchecked((uint)((uint)2149449728));
                mem.WriteU32(c.At + 5540U, c.V0);
            }
            // Both paths pass the packet's start address to func_801C6198; the buffer is shared,
            // so the next call overwrites it.
            c.A0 = unchecked((uint)((uint)2149449728));
            c.A0 = unchecked((uint)(c.A0 + unchecked((uint)5520)));
            c.RA = unchecked((uint)((uint)2149342256));
            func_801C6198(c, m);
            // The result is 0 on both paths.
            c.V0 = unchecked((uint)((uint)0));
            c.RA = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)56)));
            c.S1 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)52)));
            c.S0 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)48)));
            c.SP = unchecked((uint)(c.SP + unchecked((uint)64)));
        }

        /// <summary>
        /// Sends the rectangle header at A0 and then (w*h + 1)/2 words read from A1. Here w and h,
        /// the halfwords at offsets 4 and 6, are clamped to 0..limit rather than limit - 1. The
        /// first (count mod 16) words go one at a time through slot 2524, and the remaining whole
        /// 16-word blocks are described to slots 2520, 2516, 2512 and 2508. V0 is 0 on success, or
        /// -1 when the count is not positive or func_801C6ADC aborts the wait.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C5C4C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // 80-byte frame; RA and S0 to S5 are saved at offsets 48 to 72 and restored from the
            // same slots on every exit.
            c.SP = unchecked((uint)(c.SP - unchecked((uint)80)));
            mem.WriteU32(c.SP + unchecked((uint)52), c.S1);
            c.S1 = unchecked((uint)c.A0);
            mem.WriteU32(c.SP + unchecked((uint)56), c.S2);
            c.S2 = unchecked((uint)c.A1);
            mem.WriteU32(c.SP + unchecked((uint)72), c.RA);
            mem.WriteU32(c.SP + unchecked((uint)68), c.S5);
            mem.WriteU32(c.SP + unchecked((uint)64), c.S4);
            mem.WriteU32(c.SP + unchecked((uint)60), c.S3);
            mem.WriteU32(c.SP + unchecked((uint)48), c.S0);
            c.RA = unchecked((uint)((uint)2149342328));
            // Called before anything is read, so it runs even when the count later proves to be
            // zero.
            func_801C6AA8(c, m);
            c.A1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.S1 + unchecked((uint)4)))));
            // S5 is not changed after this, so the header word written below is 2684354560.
            c.S5 = unchecked((uint)((uint)0));
            if (unchecked((int)((int)c.A1)) < 0)
            {
                c.V1 = unchecked((uint)c.A1);
                c.V1 = unchecked((uint)((uint)0));
            }
            else
            {
                c.V1 = unchecked((uint)c.A1);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.V0 - unchecked((uint)2728)))));
                c.A0 = unchecked((uint)c.V0);
                // Caps the width at the limit itself: with a limit of 1024, 1500 becomes 1024.
                c.V0 = unchecked((uint)((int)(c.V0) < unchecked((int)((int)c.A1)) ? 1 : 0));
                if (c.V0 != unchecked((uint)0))
                {
                    c.V1 = unchecked((uint)c.A0);
                }
            }
            c.A1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.S1 + unchecked((uint)6)))));
            mem.WriteU16(c.S1 + unchecked((uint)4), unchecked((ushort)c.V1));
            if (unchecked((int)((int)c.A1)) < 0)
            {
                c.V1 = unchecked((uint)c.A1);
                c.A0 = unchecked((uint)((uint)0));
                c.V0 = unchecked((uint)(c.A0 << 16));
            }
            else
            {
                c.V1 = unchecked((uint)c.A1);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.V0 - unchecked((uint)2726)))));
                c.A0 = unchecked((uint)c.V1);
                c.V1 = unchecked((uint)c.V0);
                c.V0 = unchecked((uint)((int)(c.V0) < unchecked((int)((int)c.A1)) ? 1 : 0));
                if (c.V0 == unchecked((uint)0))
                {
                    c.V0 = unchecked((uint)(c.A0 << 16));
                }
                else
                {
                    // A height above its limit is replaced by the limit; the shift left and
                    // arithmetic shift right by 16 then sign-extend the chosen halfword.
                    c.V0 = unchecked((uint)(c.A0 << 16));
                    c.A0 = unchecked((uint)c.V1);
                    c.V0 = unchecked((uint)(c.A0 << 16));
                }
            }
            c.V1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.S1 + unchecked((uint)4)))));
            c.V0 = unchecked((uint)((int)(c.V0) >> 16));
            // The 64-bit signed product is split into LO and HI; only the low word is used next.
            long product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = unchecked((uint)product);
            c.HI = unchecked((uint)(product >> 32));
            mem.WriteU16(c.S1 + unchecked((uint)6), unchecked((ushort)c.A0));
            c.A2 = unchecked((uint)c.LO);
            // Adding 1 and the sign bit before an arithmetic shift by 1 gives (w*h + 1)/2 rounded
            // toward zero: 10 by 7 gives 71 >> 1 = 35 words.
            c.V1 = unchecked((uint)(c.A2 + unchecked((uint)1)));
            c.V0 = unchecked((uint)(c.V1 >> 31));
            c.V1 = unchecked((uint)(c.V1 + c.V0));
            c.A0 = unchecked((uint)((int)(c.V1) >> 1));
            // A zero width or height gives 0 words and returns -1 without writing anything.
            if (unchecked((int)((int)c.A0)) > 0)
            {
                // In the 10 by 7 case, 71 >> 5 = 2 whole 16-word blocks go in S4, and 35 - 32 = 3
                // single words go in S0.
                c.S0 = unchecked((uint)((int)(c.V1) >> 5));
                c.V1 = unchecked((uint)c.S0);
                c.V0 = unchecked((uint)(c.V1 << 4));
                c.S0 = unchecked((uint)(c.A0 - c.V0));
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                c.S4 = unchecked((uint)c.V1);
                c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                c.V1 = unchecked((uint)((uint)67108864));
                c.V0 = unchecked((uint)(c.V0 & c.V1));
                bool aborted = false;
                // Waits until bit 26 (67108864) of the slot 2520 word is set; if it already is, no
                // polling happens.
                if (c.V0 != unchecked((uint)0))
                {
                    c.A0 = unchecked((uint)((uint)2684354560));
                }
                else
                {
                    c.A0 = unchecked((uint)((uint)2684354560));
                    c.S3 = unchecked((uint)((uint)67108864));
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.RA = unchecked((uint)((uint)2149342552));
                        func_801C6ADC(c, m);
                        if (c.V0 != unchecked((uint)0))
                        {
                            // An abort leaves V0 at -1 and skips every write below.
                            c.V0 = unchecked((uint)4294967295);
                            aborted = true;
                            break;
                        }
                        c.V0 = unchecked((uint)4294967295);
                        c.V0 = unchecked((uint)((uint)2149384192));
                        c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                        c.V0 = unchecked((uint)(c.V0 & c.S3));
                        if (c.V0 != unchecked((uint)0))
                        {
                            c.A0 = unchecked((uint)((uint)2684354560));
                            break;
                        }
                        c.A0 = unchecked((uint)((uint)2684354560));
                    }
                }
                if (!aborted)
                {
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2520)))));
                    // The slot 2520 word gets 67108864. The slot 2524 word then receives, in
                    // order, 16777216, the header word and the two rectangle words, which now hold
                    // the clamped size.
                    c.V0 = unchecked((uint)((uint)67108864));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2524)))));
                    c.V0 = unchecked((uint)((uint)16777216));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V0 = unchecked((uint)((uint)2149384192));
                    c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2524)))));
                    if (c.S5 != unchecked((uint)0))
                    {
                        c.A0 = unchecked((uint)((uint)2952790016));
                    }
                    mem.WriteU32(c.V0 + 0U, c.A0);
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2524)))));
                    c.V0 = unchecked((uint)mem.ReadU32(c.S1 + 0U));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2524)))));
                    c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.S1 + unchecked((uint)4)))));
                    // S0 is decremented before the test so the loop writes exactly the remainder
                    // count: a remainder of 3 writes three words, and 0 skips the loop because S0
                    // becomes -1.
                    c.S0 = unchecked((uint)(c.S0 - unchecked((uint)1)));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V0 = unchecked((uint)4294967295);
                    if (c.S0 != c.V0)
                    {
                        c.A0 = unchecked((uint)4294967295);
                        do
                        {
                            Interrupts.Poll(c, m);
                            // S2 advances past each word sent, so afterwards it points at the
                            // first word of the block part.
                            c.V1 = unchecked((uint)mem.ReadU32(c.S2 + 0U));
                            c.S2 = unchecked((uint)(c.S2 + unchecked((uint)4)));
                            c.V0 = unchecked((uint)((uint)2149384192));
                            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2524)))));
                            c.S0 = unchecked((uint)(c.S0 - unchecked((uint)1)));
                            mem.WriteU32(c.V0 + 0U, c.V1);
                        }
                        while (c.S0 != c.A0);
                    }
                    // With no whole blocks, nothing more is set up.
                    if (c.S4 == unchecked((uint)0))
                    {
                        c.V1 = unchecked((uint)((uint)67108864));
                    }
                    else
                    {
                        c.V1 = unchecked((uint)((uint)67108864));
                        c.V0 = unchecked((uint)((uint)2149384192));
                        c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                        // Block setup: 67108864 | 2 to slot 2520, the next source address to 2516,
                        // and (blocks << 16) | 16 to 2512, so 2 blocks gives 131088. Last,
                        // 16777216 | 513 goes to 2508; the routine returns without waiting for the
                        // blocks.
                        c.V1 = unchecked((uint)(c.V1 | 2U));
                        mem.WriteU32(c.V0 + 0U, c.V1);
                        c.V0 = unchecked((uint)((uint)2149384192));
                        c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2516)))));
                        c.A0 = unchecked((uint)((uint)16777216));
                        mem.WriteU32(c.V0 + 0U, c.S2);
                        c.V0 = unchecked((uint)(c.S4 << 16));
                        c.V1 = unchecked((uint)((uint)2149384192));
                        c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2512)))));
                        c.V0 = unchecked((uint)(c.V0 | 16U));
                        mem.WriteU32(c.V1 + 0U, c.V0);
                        c.V0 = unchecked((uint)((uint)2149384192));
                        c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2508)))));
                        c.A0 = unchecked((uint)(c.A0 | 513U));
                        mem.WriteU32(c.V0 + 0U, c.A0);
                    }
                    c.V0 = unchecked((uint)((uint)0));
                }
            }
            else
            {
                // Count not positive: V0 = -1 and nothing is written.
                c.S0 = unchecked((uint)((int)(c.V1) >> 5));
                c.V0 = unchecked((uint)4294967295);
            }
            c.RA = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)72)));
            c.S5 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)68)));
            c.S4 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)64)));
            c.S3 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)60)));
            c.S2 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)56)));
            c.S1 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)52)));
            c.S0 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)48)));
            c.SP = unchecked((uint)(c.SP + unchecked((uint)80)));
        }

        /// <summary>
        /// Reads a rectangle back into memory at A1, sizing and clamping it as func_801C5C4C does.
        /// It waits for bit 26, then sends 16777216, 3221225472 and the two rectangle words through
        /// slot 2524. After waiting for bit 27 it reads (count mod 16) words from slot 2524 into A1
        /// one at a time. Whole blocks are set up with 3 and 512 in place of that routine's 2 and
        /// 513; V0 is 0 on success, or -1 when the count is not positive or either wait is aborted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C5E88(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = unchecked((uint)(c.SP - unchecked((uint)72)));
            mem.WriteU32(c.SP + unchecked((uint)52), c.S1);
            c.S1 = unchecked((uint)c.A0);
            mem.WriteU32(c.SP + unchecked((uint)56), c.S2);
            c.S2 = unchecked((uint)c.A1);
            mem.WriteU32(c.SP + unchecked((uint)68), c.RA);
            mem.WriteU32(c.SP + unchecked((uint)64), c.S4);
            mem.WriteU32(c.SP + unchecked((uint)60), c.S3);
            mem.WriteU32(c.SP + unchecked((uint)48), c.S0);
            c.RA = unchecked((uint)((uint)2149342896));
            // As in the sending routine, func_801C6AA8 runs before the size is known.
            func_801C6AA8(c, m);
            c.A1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.S1 + unchecked((uint)4)))));
            // The width clamp to 0..limit and the height clamp after it match func_801C5C4C and
            // are written back to the record.
            if (unchecked((int)((int)c.A1)) < 0)
            {
                c.V1 = unchecked((uint)c.A1);
                c.V1 = unchecked((uint)((uint)0));
            }
            else
            {
                c.V1 = unchecked((uint)c.A1);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.V0 - unchecked((uint)2728)))));
                c.A0 = unchecked((uint)c.V0);
                c.V0 = unchecked((uint)((int)(c.V0) < unchecked((int)((int)c.A1)) ? 1 : 0));
                if (c.V0 != unchecked((uint)0))
                {
                    c.V1 = unchecked((uint)c.A0);
                }
            }
            c.A1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.S1 + unchecked((uint)6)))));
            mem.WriteU16(c.S1 + unchecked((uint)4), unchecked((ushort)c.V1));
            if (unchecked((int)((int)c.A1)) < 0)
            {
                c.V1 = unchecked((uint)c.A1);
                c.A0 = unchecked((uint)((uint)0));
                c.V0 = unchecked((uint)(c.A0 << 16));
            }
            else
            {
                c.V1 = unchecked((uint)c.A1);
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.V0 - unchecked((uint)2726)))));
                c.A0 = unchecked((uint)c.V1);
                c.V1 = unchecked((uint)c.V0);
                c.V0 = unchecked((uint)((int)(c.V0) < unchecked((int)((int)c.A1)) ? 1 : 0));
                if (c.V0 == unchecked((uint)0))
                {
                    c.V0 = unchecked((uint)(c.A0 << 16));
                }
                else
                {
                    c.V0 = unchecked((uint)(c.A0 << 16));
                    c.A0 = unchecked((uint)c.V1);
                    c.V0 = unchecked((uint)(c.A0 << 16));
                }
            }
            c.V1 = unchecked((uint)(short)mem.ReadU16(unchecked((uint)(c.S1 + unchecked((uint)4)))));
            c.V0 = unchecked((uint)((int)(c.V0) >> 16));
            long product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = unchecked((uint)product);
            c.HI = unchecked((uint)(product >> 32));
            mem.WriteU16(c.S1 + unchecked((uint)6), unchecked((ushort)c.A0));
            c.A2 = unchecked((uint)c.LO);
            // Example: a 10 by 7 rectangle gives (70 + 1) >> 1 = 35 words, 2 blocks of 16 and 3
            // single reads.
            c.V1 = unchecked((uint)(c.A2 + unchecked((uint)1)));
            c.V0 = unchecked((uint)(c.V1 >> 31));
            c.V1 = unchecked((uint)(c.V1 + c.V0));
            c.A0 = unchecked((uint)((int)(c.V1) >> 1));
            if (unchecked((int)((int)c.A0)) > 0)
            {
                c.S0 = unchecked((uint)((int)(c.V1) >> 5));
                c.V1 = unchecked((uint)c.S0);
                c.V0 = unchecked((uint)(c.V1 << 4));
                c.S0 = unchecked((uint)(c.A0 - c.V0));
                c.V0 = unchecked((uint)((uint)2149384192));
                c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                c.S4 = unchecked((uint)c.V1);
                c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                c.V1 = unchecked((uint)((uint)67108864));
                c.V0 = unchecked((uint)(c.V0 & c.V1));
                bool aborted = false;
                // First wait, on bit 26 of the slot 2520 word; skipped if that bit is already set.
                if (c.V0 == unchecked((uint)0))
                {
                    c.S3 = unchecked((uint)((uint)67108864));
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.RA = unchecked((uint)((uint)2149343120));
                        func_801C6ADC(c, m);
                        if (c.V0 != unchecked((uint)0))
                        {
                            c.V0 = unchecked((uint)4294967295);
                            aborted = true;
                            break;
                        }
                        c.V0 = unchecked((uint)4294967295);
                        c.V0 = unchecked((uint)((uint)2149384192));
                        c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                        c.V0 = unchecked((uint)(c.V0 & c.S3));
                    }
                    while (c.V0 == unchecked((uint)0));
                }
                if (!aborted)
                {
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2520)))));
                    c.V0 = unchecked((uint)((uint)67108864));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2524)))));
                    c.V0 = unchecked((uint)((uint)16777216));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2524)))));
                    // The header word here is 3221225472 where the sending routine uses
                    // 2684354560.
                    c.V0 = unchecked((uint)((uint)3221225472));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2524)))));
                    c.V0 = unchecked((uint)mem.ReadU32(c.S1 + 0U));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V1 = unchecked((uint)((uint)2149384192));
                    c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2524)))));
                    c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.S1 + unchecked((uint)4)))));
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V0 = unchecked((uint)((uint)2149384192));
                    c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                    c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                    c.V1 = unchecked((uint)((uint)134217728));
                    c.V0 = unchecked((uint)(c.V0 & c.V1));
                    // Second wait, on bit 27 (134217728), before any word is read; an abort here
                    // also returns -1.
                    if (c.V0 == unchecked((uint)0))
                    {
                        c.S1 = unchecked((uint)((uint)134217728));
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.RA = unchecked((uint)((uint)2149343292));
                            func_801C6ADC(c, m);
                            if (c.V0 != unchecked((uint)0))
                            {
                                c.V0 = unchecked((uint)4294967295);
                                aborted = true;
                                break;
                            }
                            c.V0 = unchecked((uint)4294967295);
                            c.V0 = unchecked((uint)((uint)2149384192));
                            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                            c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                            c.V0 = unchecked((uint)(c.V0 & c.S1));
                        }
                        while (c.V0 == unchecked((uint)0));
                    }
                    if (!aborted)
                    {
                        // Remainder loop: a remainder of 0 makes S0 -1 and skips reading.
                        c.S0 = unchecked((uint)(c.S0 - unchecked((uint)1)));
                        c.V0 = unchecked((uint)4294967295);
                        if (c.S0 != c.V0)
                        {
                            c.V1 = unchecked((uint)4294967295);
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = unchecked((uint)((uint)2149384192));
                                c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2524)))));
                                c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0U));
                                c.S0 = unchecked((uint)(c.S0 - unchecked((uint)1)));
                                // Each word is stored before the exit test, and S2 advances only
                                // when more words follow.
                                mem.WriteU32(c.S2 + 0U, c.V0);
                                if (c.S0 == c.V1)
                                {
                                    break;
                                }
                                c.S2 = unchecked((uint)(c.S2 + unchecked((uint)4)));
                            }
                            // Brings S2 one past the last stored word, where the block part
                            // begins; without it, slot 2516 would get the address of the last
                            // single word.
                            c.S2 = unchecked((uint)(c.S2 + unchecked((uint)4)));
                        }
                        if (c.S4 == unchecked((uint)0))
                        {
                            c.V1 = unchecked((uint)((uint)67108864));
                        }
                        else
                        {
                            c.V1 = unchecked((uint)((uint)67108864));
                            c.V0 = unchecked((uint)((uint)2149384192));
                            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
                            // Block setup matches func_801C5C4C but with 67108864 | 3 and 16777216
                            // | 512; the routine does not wait for the blocks to arrive.
                            c.V1 = unchecked((uint)(c.V1 | 3U));
                            mem.WriteU32(c.V0 + 0U, c.V1);
                            c.V0 = unchecked((uint)((uint)2149384192));
                            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2516)))));
                            c.A0 = unchecked((uint)((uint)16777216));
                            mem.WriteU32(c.V0 + 0U, c.S2);
                            c.V0 = unchecked((uint)(c.S4 << 16));
                            c.V1 = unchecked((uint)((uint)2149384192));
                            c.V1 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V1 - unchecked((uint)2512)))));
                            c.V0 = unchecked((uint)(c.V0 | 16U));
                            mem.WriteU32(c.V1 + 0U, c.V0);
                            c.V0 = unchecked((uint)((uint)2149384192));
                            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2508)))));
                            c.A0 = unchecked((uint)(c.A0 | 512U));
                            mem.WriteU32(c.V0 + 0U, c.A0);
                        }
                        c.V0 = unchecked((uint)((uint)0));
                    }
                }
            }
            else
            {
                // Count not positive: V0 = -1 and nothing is read or written.
                c.S0 = unchecked((uint)((int)(c.V1) >> 5));
                c.V0 = unchecked((uint)4294967295);
            }
            c.RA = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)68)));
            c.S4 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)64)));
            c.S3 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)60)));
            c.S2 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)56)));
            c.S1 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)52)));
            c.S0 = unchecked((uint)mem.ReadU32(c.SP + unchecked((uint)48)));
            c.SP = unchecked((uint)(c.SP + unchecked((uint)72)));
        }

        /// <summary>
        /// Writes A0 to the slot 2520 word and records A0's low byte in a byte table at 2149449728
        /// + 5588, indexed by A0's top byte. Example: A0 = 134217729 has top byte 8 and low byte 1,
        /// so 1 is stored at offset 5596.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C610C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = unchecked((uint)((uint)2149384192));
            c.V0 = unchecked((uint)mem.ReadU32(unchecked((uint)(c.V0 - unchecked((uint)2520)))));
            mem.WriteU32(c.V0 + 0U, c.A0);
            // The top byte selects one of 256 entries. Only the low byte is kept in the table, so
            // the middle two bytes survive only in the slot 2520 word.
            c.V0 = unchecked((uint)(c.A0 >> 24));
            c.At = unchecked((uint)((uint)2149449728));
            c.At = unchecked((uint)(c.At + c.V0));
            mem.WriteU8(c.At + 5588U, unchecked((byte)c.A0));
        }

        /// <summary>
        /// Returns, zero-extended, the byte at index A0 of the table func_801C610C fills; after
        /// that method's example, A0 = 8 returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C6134(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.At = unchecked((uint)((uint)2149449728));
            c.At = unchecked((uint)(c.At + c.A0));
            c.V0 = unchecked((uint)mem.ReadU8(c.At + 5588U));
        }
    }
}
