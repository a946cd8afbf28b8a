/*
 * Several routines share one CPU register context and one memory image, taking arguments in A0–A3.
 * The larger ones reserve a stack frame, save the S registers and RA they overwrite, and restore
 * them before returning, so callers can rely on those registers surviving. One routine resolves
 * records through a global object pointer, fills a stack buffer through func_80060364 and passes
 * it to func_80060010, setting three GP-relative bytes around those calls. Another fills one or
 * two 40-byte records in a counted per-list array and hands each to func_80075E58. A grid walker
 * calls func_8005EBE8 once per cell of a block chosen by index, and two setters store their
 * arguments into GP-relative globals.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Takes A0, A1 and A2, kept in S2, S3 and S4 across its calls. It does nothing unless the
        /// global object pointer is non-null and the global index is below the count at offset 68
        /// of that object. It then resolves a record, fills the stack buffer at SP+16 through
        /// func_80060364, gets a second index from func_8002ACB4 and stores it globally, and ends
        /// with one or two func_80060010 calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060D5C(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory, and every method here
            // relies on it.
            PSMemory a = (PSMemory)m;
            // Reserves a 120-byte frame; S0–S5 and RA are saved in its top words and restored in
            // the epilogue, even when the early tests skip all work.
            c.SP -= 120u;
            a.WriteU32(c.SP + 104u, c.S4);
            c.S4 = c.A2;
            // A2 becomes the object pointer stored at a fixed global; a zero pointer goes straight
            // to the epilogue.
            c.A2 = 2148139008u;
            c.A2 = a.ReadU32(c.A2 + 3500u);
            a.WriteU32(c.SP + 96u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 100u, c.S3);
            c.S3 = c.A1;
            a.WriteU32(c.SP + 112u, c.RA);
            a.WriteU32(c.SP + 108u, c.S5);
            a.WriteU32(c.SP + 92u, c.S1);
            if (c.A2 == 0u)
            {
                a.WriteU32(c.SP + 88u, c.S0);
            }
            else
            {
                a.WriteU32(c.SP + 88u, c.S0);
                c.V1 = 2148139008u;
                c.V1 = a.ReadU32(c.V1 + 6156u);
                c.V0 = a.ReadU32(c.A2 + 68u);
                // Unsigned test: the index at offset 6156 must be below the word at offset 68 of
                // the object, otherwise nothing is done. Example: a count of 5 admits indices 0 to
                // 4.
                c.V0 = (uint)((c.V1 < c.V0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.V1 << 4;
                }
                else
                {
                    // Records at object offset 72 are 16 bytes each, and byte 6 of record idx is
                    // taken as a slot number. Example: index 3 reads the byte at record base + 54.
                    c.V0 = c.V1 << 4;
                    c.A3 = a.ReadU32(c.A2 + 124u);
                    c.A1 = a.ReadU32(c.A2 + 72u);
                    c.V1 = a.ReadU32(c.A2 + 120u);
                    c.A0 = a.ReadU32(c.A3 + 0u);
                    c.V0 = c.V0 + c.A1;
                    c.V0 = a.ReadU8(c.V0 + 6u);
                    c.V1 = c.V1 << 2;
                    c.A0 = c.A0 ^ c.V1;
                    // S5 is 1 only when the first word of the table at offset 124 equals the word
                    // at offset 120 times four. It decides whether table entries are offsets from
                    // the table itself or from the object, and it is kept for the second lookup.
                    c.S5 = (uint)((c.A0 < 1u) ? 1 : 0);
                    if (c.S5 != 0u)
                    {
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A3;
                        c.V0 = a.ReadU32(c.V0 + 0u);
                        c.A1 = c.A3 + c.V0;
                    }
                    else
                    {
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A3;
                        c.V0 = a.ReadU32(c.V0 + 0u);
                        c.A1 = c.A2 + c.V0;
                    }
                    c.A0 = c.A1;
                    c.A1 = c.SP + 16u;
                    c.S1 = c.SP + 80u;
                    c.A2 = c.S1;
                    // The word at SP+80 is cleared before the first func_80060364 call and its
                    // address is passed as the third argument; the later call reuses that address
                    // without clearing it again.
                    a.WriteU32(c.SP + 80u, 0u);
                    c.RA = 2147880476u;
                    func_80060364(c, m);
                    c.A0 = 2148139008u;
                    // Passes the halfword at the same address as the index, plus two sign-extended
                    // halfwords from fixed globals, to func_8002ACB4. Its V0 result is stored in
                    // the global at offset 5556 and used as a record index.
                    c.A0 = a.ReadU16(c.A0 + 6156u);
                    c.A1 = 2148270080u;
                    c.A1 = (uint)(short)a.ReadU16(c.A1 - 1930u);
                    c.A2 = 2148270080u;
                    c.A2 = (uint)(short)a.ReadU16(c.A2 - 1922u);
                    c.RA = 2147880508u;
                    func_8002ACB4(c, m);
                    c.V1 = 2148139008u;
                    c.V1 = a.ReadU32(c.V1 + 3500u);
                    c.A0 = a.ReadU32(c.V1 + 72u);
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 5556u, c.V0);
                    c.V1 = c.V0 << 4;
                    c.V1 = c.V1 + c.A0;
                    // S0 takes byte 6 of the record chosen by that result, using the object
                    // pointer and record array reloaded just above.
                    c.S0 = a.ReadU8(c.V1 + 6u);
                    c.V1 = 128u;
                    // The three GP bytes at 380 to 382 are 128, 128, 0 for the first func_80060010
                    // call, become 90, 90, 0 before the second call in the other path, and are all
                    // set to 128 at the end.
                    a.WriteU8(c.GP + 380u, (byte)c.V1);
                    a.WriteU8(c.GP + 381u, (byte)c.V1);
                    c.V1 = uint.MaxValue;
                    a.WriteU8(c.GP + 382u, (byte)0u);
                    // A result of all ones (-1 as signed) skips the second lookup: func_80060010
                    // is then called once, with the buffer filled from the first record, S3 and
                    // the unchanged S4.
                    if (c.V0 == c.V1)
                    {
                        c.A1 = c.SP + 16u;
                        c.A0 = c.S2;
                        c.A2 = c.S3;
                        c.A3 = c.S4;
                    }
                    else
                    {
                        c.A1 = c.SP + 16u;
                        // Otherwise the buffer is refilled by func_80060364 from the fixed address
                        // at offset 3756 and passed to func_80060010 with the fourth argument
                        // lowered by 16.
                        c.A0 = 2148139008u;
                        c.A0 = c.A0 + 3756u;
                        c.A2 = c.S1;
                        c.RA = 2147880588u;
                        func_80060364(c, m);
                        c.A0 = c.S2;
                        c.A1 = c.SP + 16u;
                        c.A2 = c.S3;
                        c.A3 = c.S4 - 16u;
                        c.RA = 2147880608u;
                        func_80060010(c, m);
                        // Reuses the earlier S5 choice: with S5 clear, the table entry for slot S0
                        // is added to the object pointer; with S5 set, it is added to the table
                        // base. Example: slot 2 reads the table word 8 bytes in.
                        if (c.S5 == 0u)
                        {
                            c.V0 = c.S0 << 2;
                            c.A0 = 2148139008u;
                            c.A0 = a.ReadU32(c.A0 + 3500u);
                            c.V1 = a.ReadU32(c.A0 + 124u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = a.ReadU32(c.V0 + 0u);
                            c.A1 = c.A0 + c.V0;
                        }
                        else
                        {
                            c.V0 = c.S0 << 2;
                            c.V0 = 2148139008u;
                            c.V0 = a.ReadU32(c.V0 + 3500u);
                            c.V1 = a.ReadU32(c.V0 + 124u);
                            c.V0 = c.S0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = a.ReadU32(c.V0 + 0u);
                            c.A1 = c.V1 + c.V0;
                        }
                        c.A0 = c.S2;
                        // For the final call, A1 is the resolved record address itself rather than
                        // the stack buffer, and the third argument is raised by 10.
                        c.A2 = c.S3 + 10u;
                        c.V0 = 90u;
                        a.WriteU8(c.GP + 380u, (byte)c.V0);
                        a.WriteU8(c.GP + 381u, (byte)c.V0);
                        a.WriteU8(c.GP + 382u, (byte)0u);
                        c.A3 = c.S4;
                    }
                    c.RA = 2147880740u;
                    func_80060010(c, m);
                    // Both paths end by writing 128 into all three GP bytes, which differs from
                    // the 128, 128, 0 set before the calls.
                    c.V0 = 128u;
                    a.WriteU8(c.GP + 380u, (byte)c.V0);
                    a.WriteU8(c.GP + 381u, (byte)c.V0);
                    a.WriteU8(c.GP + 382u, (byte)c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 112u);
            c.S5 = a.ReadU32(c.SP + 108u);
            c.S4 = a.ReadU32(c.SP + 104u);
            c.S3 = a.ReadU32(c.SP + 100u);
            c.S2 = a.ReadU32(c.SP + 96u);
            c.S1 = a.ReadU32(c.SP + 92u);
            c.S0 = a.ReadU32(c.SP + 88u);
            c.SP = c.SP + 120u;
        }
        
        /// <summary>
        /// Takes a selector in A0 (kept in T0) and two 16-bit coordinates in A1 and A2 (FP and S7).
        /// It writes four corner pairs spanning a width S6 and a height 4 into the next free
        /// 40-byte record of the current list and passes the record to func_80075E58. When the
        /// global byte exceeds its limit, it adds a second record covering the excess width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060F5C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = 2148139008u;
            // A mode byte at offset 5072 of 2, 5 or 11 forces S6 to zero, so nothing is written.
            c.V1 = a.ReadU8(c.V1 + 5072u);
            c.SP = c.SP - 72u;
            c.T0 = c.A0;
            a.WriteU32(c.SP + 64u, c.FP);
            c.FP = c.A1;
            a.WriteU32(c.SP + 60u, c.S7);
            c.S7 = c.A2;
            c.V0 = 2u;
            a.WriteU32(c.SP + 68u, c.RA);
            a.WriteU32(c.SP + 56u, c.S6);
            a.WriteU32(c.SP + 52u, c.S5);
            a.WriteU32(c.SP + 48u, c.S4);
            a.WriteU32(c.SP + 44u, c.S3);
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 36u, c.S1);
            if (c.V1 == c.V0)
            {
                a.WriteU32(c.SP + 32u, c.S0);
                c.S6 = 0u;
            }
            else
            {
                a.WriteU32(c.SP + 32u, c.S0);
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 11u;
                    c.S6 = 0u;
                }
                else
                {
                    c.V0 = 11u;
                    if (c.V1 == c.V0)
                    {
                        c.S6 = 0u;
                    }
                    else
                    {
                        c.A0 = 2148139008u;
                        c.A0 = a.ReadU8(c.A0 + 6188u);
                        c.V1 = 2148139008u;
                        c.V1 = a.ReadU32(c.V1 + 4008u);
                        // A signed compare picks the smaller of the byte at 6188 and the word at
                        // 4008, then multiplies it by four to give the width in S6. Example: byte
                        // 3 with limit 10 gives 12, byte 12 gives 40, and a width of 0 returns
                        // without writing.
                        c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.S6 = c.A0 << 2;
                        }
                        else
                        {
                            c.S6 = c.A0 << 2;
                            c.S6 = c.V1 << 2;
                        }
                    }
                }
            }
            if (c.S6 == 0u)
            {
                c.A2 = 186u;
            }
            else
            {
                c.A2 = 186u;
                c.V1 = 2148139008u;
                // The word at 6120 selects list k. The signed halfword at offset 6368+2k counts
                // the records used, and the word at 3984+4k points at that list's record array, so
                // the free record is array + count*40 (count*5, then *8).
                c.V1 = a.ReadU32(c.V1 + 6120u);
                c.S1 = 8u;
                c.S0 = 56u;
                c.S5 = c.FP + c.S6;
                c.S4 = c.S7 + 4u;
                c.V0 = c.V1 << 1;
                c.At = 2148139008u;
                c.At = c.At + c.V0;
                c.A0 = (uint)(short)a.ReadU16(c.At + 6368u);
                c.S2 = 2148139008u;
                c.S2 = c.S2 + 6368u;
                c.V1 = c.V1 << 2;
                c.At = 2148139008u;
                c.At = c.At + c.V1;
                c.A1 = a.ReadU32(c.At + 3984u);
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.A1 = c.A1 + c.V0;
                c.V0 = 32u;
                // Bytes 3 and 7 get 8 and 56; each corner group starting at 4, 12, 20 and 28 gets
                // 186 followed by 32, 32.
                a.WriteU8(c.A1 + 3u, (byte)c.S1);
                a.WriteU8(c.A1 + 7u, (byte)c.S0);
                a.WriteU8(c.A1 + 4u, (byte)c.A2);
                a.WriteU8(c.A1 + 5u, (byte)c.V0);
                a.WriteU8(c.A1 + 6u, (byte)c.V0);
                a.WriteU8(c.A1 + 12u, (byte)c.A2);
                a.WriteU8(c.A1 + 13u, (byte)c.V0);
                a.WriteU8(c.A1 + 14u, (byte)c.V0);
                a.WriteU8(c.A1 + 20u, (byte)c.A2);
                a.WriteU8(c.A1 + 21u, (byte)c.V0);
                a.WriteU8(c.A1 + 22u, (byte)c.V0);
                a.WriteU8(c.A1 + 28u, (byte)c.A2);
                a.WriteU8(c.A1 + 29u, (byte)c.V0);
                a.WriteU8(c.A1 + 30u, (byte)c.V0);
                // Corners (FP,S7), (FP+S6,S7), (FP,S7+4) and (FP+S6,S7+4) go at offsets 8, 16, 24
                // and 32, each second coordinate two bytes later, truncated to 16 bits.
                a.WriteU16(c.A1 + 8u, (ushort)c.FP);
                a.WriteU16(c.A1 + 10u, (ushort)c.S7);
                a.WriteU16(c.A1 + 16u, (ushort)c.S5);
                a.WriteU16(c.A1 + 18u, (ushort)c.S7);
                a.WriteU16(c.A1 + 24u, (ushort)c.FP);
                a.WriteU16(c.A1 + 26u, (ushort)c.S4);
                a.WriteU16(c.A1 + 32u, (ushort)c.S5);
                a.WriteU16(c.A1 + 34u, (ushort)c.S4);
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 6120u);
                c.A2 = c.V0 << 1;
                c.A2 = c.A2 + c.S2;
                c.A3 = a.ReadU16(c.A2 + 0u);
                // The first argument is k*1025*4 = k*4100, plus 4*T0, plus a fixed base, so each
                // list owns a 4100-byte block and T0 picks a word in it. Example: k=1 and T0=2
                // give base + 4108.
                c.A0 = c.V0 << 10;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 2;
                c.V1 = c.T0 << 2;
                c.V0 = 2148204544u;
                c.V0 = c.V0 - 7360u;
                c.S3 = c.V1 + c.V0;
                c.A0 = c.A0 + c.S3;
                // The counter is advanced after the record address was taken, so the record just
                // filled sits at the old count and the next one goes in the following slot.
                c.A3 = c.A3 + 1u;
                a.WriteU16(c.A2 + 0u, (ushort)c.A3);
                c.RA = 2147881180u;
                // A1 still holds the filled record here; S3 keeps the T0 part for the second call.
                func_80075E58(c, m);
                // The list index and count are reloaded after the call to address the next free
                // record, whose bytes become 8, 56 and then 128 throughout.
                c.V1 = 2148139008u;
                c.V1 = a.ReadU32(c.V1 + 6120u);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.S2;
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 0u);
                c.A2 = 128u;
                c.V1 = c.V1 << 2;
                c.At = 2148139008u;
                c.At = c.At + c.V1;
                c.V1 = a.ReadU32(c.At + 3984u);
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.A1 = c.V1 + c.V0;
                a.WriteU8(c.A1 + 3u, (byte)c.S1);
                a.WriteU8(c.A1 + 7u, (byte)c.S0);
                a.WriteU8(c.A1 + 4u, (byte)c.A2);
                a.WriteU8(c.A1 + 5u, (byte)c.A2);
                a.WriteU8(c.A1 + 6u, (byte)c.A2);
                a.WriteU8(c.A1 + 12u, (byte)c.A2);
                a.WriteU8(c.A1 + 13u, (byte)c.A2);
                a.WriteU8(c.A1 + 14u, (byte)c.A2);
                a.WriteU8(c.A1 + 20u, (byte)c.A2);
                a.WriteU8(c.A1 + 21u, (byte)c.A2);
                a.WriteU8(c.A1 + 22u, (byte)c.A2);
                a.WriteU8(c.A1 + 28u, (byte)c.A2);
                a.WriteU8(c.A1 + 29u, (byte)c.A2);
                a.WriteU8(c.A1 + 30u, (byte)c.A2);
                c.V1 = 2148139008u;
                c.V1 = a.ReadU8(c.V1 + 6188u);
                c.V0 = c.V1 << 2;
                // The byte at 6188 is read again. If four times it equals S6, the width was not
                // clamped, so the second record is neither linked nor counted, although its fixed
                // bytes were already written. Example: byte 12 with limit 10 gives 48 against 40,
                // so a record from FP+40 to FP+48 is added.
                if (c.S6 == c.V0)
                {
                    c.V0 = c.FP + c.V0;
                }
                else
                {
                    c.V0 = c.FP + c.V0;
                    a.WriteU16(c.A1 + 8u, (ushort)c.S5);
                    a.WriteU16(c.A1 + 10u, (ushort)c.S7);
                    a.WriteU16(c.A1 + 16u, (ushort)c.V0);
                    a.WriteU16(c.A1 + 18u, (ushort)c.S7);
                    a.WriteU16(c.A1 + 24u, (ushort)c.S5);
                    a.WriteU16(c.A1 + 26u, (ushort)c.S4);
                    a.WriteU16(c.A1 + 32u, (ushort)c.V0);
                    a.WriteU16(c.A1 + 34u, (ushort)c.S4);
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 6120u);
                    c.A2 = c.V0 << 1;
                    c.A2 = c.A2 + c.S2;
                    c.V1 = a.ReadU16(c.A2 + 0u);
                    c.A0 = c.V0 << 10;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.S3;
                    // The second record also advances the counter and goes to func_80075E58 under
                    // the same list and T0 argument.
                    c.V1 = c.V1 + 1u;
                    a.WriteU16(c.A2 + 0u, (ushort)c.V1);
                    c.RA = 2147881404u;
                    func_80075E58(c, m);
                }
            }
            // Restores S0–S7, FP and RA and releases the 72-byte frame.
            c.RA = a.ReadU32(c.SP + 68u);
            c.FP = a.ReadU32(c.SP + 64u);
            c.S7 = a.ReadU32(c.SP + 60u);
            c.S6 = a.ReadU32(c.SP + 56u);
            c.S5 = a.ReadU32(c.SP + 52u);
            c.S4 = a.ReadU32(c.SP + 48u);
            c.S3 = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 72u;
        }
        
        /// <summary>
        /// Stores A0 and A1 into the GP-relative words at 2352 and 2744, and does nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800611F0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.GP + 2352u, c.A0);
            a.WriteU32(c.GP + 2744u, c.A1);
        }
        
        /// <summary>
        /// Stores A0 into the GP-relative word at 2836.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80061200(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.GP + 2836u, c.A0);
        }
        
        /// <summary>
        /// Walks a grid described by the block at A1: word 0 is a base, words 1 and 2 are start
        /// values, word 3 is the column count and word 4 the row count. For each row r and column
        /// c, taken row-major, it calls func_8005EBE8 with A0 unchanged, A1 = base + r*columns + c,
        /// and A2 and A3 zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006120C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 52u, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 72u, c.RA);
            a.WriteU32(c.SP + 68u, c.S5);
            a.WriteU32(c.SP + 64u, c.S4);
            a.WriteU32(c.SP + 60u, c.S3);
            a.WriteU32(c.SP + 56u, c.S2);
            a.WriteU32(c.SP + 48u, c.S0);
            c.V0 = a.ReadU32(c.S1 + 16u);
            c.S4 = c.A0;
            // Signed tests: a row or column count of zero or less skips that loop entirely.
            if ((int)c.V0 <= 0)
            {
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                c.S5 = 33u;
                do
                {
                    // Interrupts.Poll is called once per row and once per cell.
                    Interrupts.Poll(c, m);
                    c.A0 = a.ReadU32(c.S1 + 12u);
                    if ((int)c.A0 <= 0)
                    {
                        c.S0 = 0u;
                    }
                    else
                    {
                        c.S0 = 0u;
                        c.S3 = c.S2 << 5;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = a.ReadU32(c.S1 + 4u);
                            c.A1 = a.ReadU32(c.S1 + 0u);
                            c.V0 = c.S0 << 5;
                            // The product uses the column count as read at the row start or after
                            // the previous cell. Example: 4 columns, row 2 and column 1 give A1 =
                            // base + 9.
                            long result = (long)(int)c.S2 * (long)(int)c.A0;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                            c.A0 = c.S4;
                            c.V1 = c.V1 + c.V0;
                            // Stack words at SP+16 to SP+28 carry the arguments beyond A0–A3: word
                            // 1 + 32c, word 2 + 32r, and 33 twice. Example: column 1, row 2 gives
                            // word 1 + 32 and word 2 + 64.
                            a.WriteU32(c.SP + 16u, c.V1);
                            c.V0 = a.ReadU32(c.S1 + 8u);
                            c.A2 = 0u;
                            c.A3 = 0u;
                            c.A1 = c.A1 + c.S0;
                            a.WriteU32(c.SP + 24u, c.S5);
                            a.WriteU32(c.SP + 28u, c.S5);
                            c.V0 = c.V0 + c.S3;
                            a.WriteU32(c.SP + 20u, c.V0);
                            c.T0 = c.LO;
                            c.A1 = c.A1 + c.T0;
                            c.RA = 2147881632u;
                            func_8005EBE8(c, m);
                            // Both counts are re-read from the block on every pass, so a count
                            // changed during a call alters how far the loops run.
                            c.A0 = a.ReadU32(c.S1 + 12u);
                            c.S0 = c.S0 + 1u;
                            c.V0 = (uint)(((int)c.S0 < (int)c.A0) ? 1 : 0);
                        }
                        while (c.V0 != 0u);
                    }
                    c.V0 = a.ReadU32(c.S1 + 16u);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)(((int)c.S2 < (int)c.V0) ? 1 : 0);
                }
                while (c.V0 != 0u);
            }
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
        /// Turns the index in A1 into a block pointer from a word table at a fixed address plus
        /// 31148 (index 3 reads offset 31160) and calls func_8006120C with A0 unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800612F0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            c.A1 = c.A1 << 2;
            a.WriteU32(c.SP + 16u, c.RA);
            c.At = 2148073472u;
            c.At = c.At + c.A1;
            c.A1 = a.ReadU32(c.At + 31148u);
            c.RA = 2147881744u;
            func_8006120C(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
