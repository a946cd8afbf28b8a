/*
 * Walks zero-terminated byte strings using a CpuContext register set and PSMemory. Two methods
 * issue one call per character, one copies a string into a buffer whose write offset is kept in
 * memory, and one only moves the stack pointer down and back. func_80060010 has func_8005FEB8 fill
 * four halfwords in a stack scratch area for each character, then builds a record and passes it to
 * func_80075E58. The record sits in a slot chosen by a shared index word and a counter kept per
 * index. func_80060250 maps characters through a table to a code and calls func_8005EBE8 with a
 * fixed 16-unit step between characters. Arguments come in A0–A3, and for func_8005EBE8 also in
 * stack words above SP.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80060010(CpuContext c, IMemory m) { 
            var a = (PSMemory)m;
            // Opens a 56-byte frame and stores S0–S5 and RA, so the caller's values survive the
            // nested calls; they are reloaded just before SP is restored.
            c.SP = c.SP - 56u;
            c.V0 = c.A0;
            a.WriteU32(c.SP + 36u, c.S3);
            c.S3 = c.A1;
            a.WriteU32(c.SP + 48u, c.RA);
            a.WriteU32(c.SP + 44u, c.S5);
            a.WriteU32(c.SP + 40u, c.S4);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 28u, c.S1);
            a.WriteU32(c.SP + 24u, c.S0);
            // An empty string (first byte zero) skips the loop entirely and goes straight to the
            // register restore.
            c.A0 = a.ReadU8(c.S3);
            c.S1 = c.A2;
            if (c.A0 == 0u)
            {
                c.S2 = c.A3;
            }
            else {
                c.S2 = c.A3;
                // S5 is the base of a halfword counter array indexed by the shared index word read
                // at base+6120.
                c.S5 = 2148139008u;
                c.S5 = c.S5 + 6368u;
                // The incoming A0, times 4, becomes a byte offset inside the first argument passed
                // to func_80075E58.
                c.S4 = c.V0 << 2;

                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // A1 points at an 8-byte scratch area (SP+16..23) that func_8005FEB8 fills.
                    // Halfwords at 16 and 18 are copied as a byte pair, and those at 20 and 22 are
                    // added as a width and a height.
                    c.A1 = c.SP + 16u;
                    c.RA = 2147876956u;
                    func_8005FEB8(c, m);
                    // A zero result skips building the record, but the string pointer still
                    // advances below.
                    if (c.V0 == 0u)
                    {
                        c.A1 = 0u;
                    }
                    else {
                        c.A1 = 0u;
                        c.V1 = 2148139008u;
                        c.V1 = a.ReadU32(c.V1 + 6120u);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.S5;
                        c.A0 = (uint)(short)a.ReadU16(c.V0);
                        c.V1 = c.V1 << 2;
                        c.At = 2148139008u;
                        c.At = c.At + c.V1;
                        // Record address = pointer word at base+3984+4k plus counter*40, with k
                        // the index and counter*40 built as ((c<<2)+c)<<3. For counter 3 that is
                        // +120.
                        c.S0 = a.ReadU32(c.At + 3984u);
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 3;
                        c.S0 = c.S0 + c.V0;
                        c.V0 = 9u;
                        a.WriteU8(c.S0 + 3u, (byte)c.V0);
                        c.V0 = 44u;
                        a.WriteU8(c.S0 + 7u, (byte)c.V0);
                        // The three bytes at GP+380..382 are copied into record bytes 4–6.
                        c.V0 = a.ReadU8(c.GP + 380u);
                        a.WriteU8(c.S0 + 4u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.GP + 381u);
                        a.WriteU8(c.S0 + 5u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.GP + 382u);
                        c.A0 = c.S0;
                        a.WriteU8(c.S0 + 6u, (byte)c.V0);
                        c.RA = 2147877076u;
                        SetShadeTex_game(c, m);
                        c.A0 = c.S0;
                        c.A1 = 0u;
                        c.RA = 2147877088u;
                        SetSemiTrans_game(c, m);
                        // Four corner positions: (x,y) at 8/10, (x+w,y) at 16/18, (x,y+h) at
                        // 24/26, (x+w,y+h) at 32/34. Here x=S1, y=S2, w=SP+20, h=SP+22.
                        a.WriteU16(c.S0 + 8u, (ushort)c.S1);
                        a.WriteU16(c.S0 + 10u, (ushort)c.S2);
                        c.V0 = a.ReadU16(c.SP + 20u);
                        a.WriteU16(c.S0 + 18u, (ushort)c.S2);
                        a.WriteU16(c.S0 + 24u, (ushort)c.S1);
                        c.V0 = c.V0 + c.S1;
                        a.WriteU16(c.S0 + 16u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.SP + 22u);
                        c.V0 = c.V0 + c.S2;
                        a.WriteU16(c.S0 + 26u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.SP + 20u);
                        c.V0 = c.V0 + c.S1;
                        a.WriteU16(c.S0 + 32u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.SP + 22u);
                        c.V0 = c.V0 + c.S2;
                        a.WriteU16(c.S0 + 34u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.SP + 16u);
                        // The matching byte pairs at 12/13, 20/21, 28/29 and 36/37 repeat the same
                        // corner pattern using the low bytes of the scratch halfwords. Sums that
                        // exceed 255 wrap when stored as a byte.
                        a.WriteU8(c.S0 + 12u, (byte)c.V0);
                        c.V0 = a.ReadU16(c.SP + 18u);
                        a.WriteU8(c.S0 + 13u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 16u);
                        c.V1 = a.ReadU8(c.SP + 20u);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU8(c.S0 + 20u, (byte)c.V0);
                        c.V0 = a.ReadU16(c.SP + 18u);
                        a.WriteU8(c.S0 + 21u, (byte)c.V0);
                        c.V0 = a.ReadU16(c.SP + 16u);
                        a.WriteU8(c.S0 + 28u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 18u);
                        c.V1 = a.ReadU8(c.SP + 22u);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU8(c.S0 + 29u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 16u);
                        c.V1 = a.ReadU8(c.SP + 20u);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU8(c.S0 + 36u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 18u);
                        c.V1 = a.ReadU8(c.SP + 22u);
                        c.A0 = 768u;
                        c.A1 = 481u;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU8(c.S0 + 37u, (byte)c.V0);
                        c.RA = 2147877300u;
                        // GetClut_game(768, 481) result goes into the halfword at record+14.
                        GetClut_game(c, m);
                        c.A0 = 0u;
                        c.A1 = 0u;
                        c.A2 = 448u;
                        c.A3 = 0u;
                        a.WriteU16(c.S0 + 14u, (ushort)c.V0);
                        c.RA = 2147877324u;
                        // GetTPage_game(0, 0, 448, 0) result goes into the halfword at record+22.
                        GetTPage_game(c, m);
                        a.WriteU16(c.S0 + 22u, (ushort)c.V0);
                        c.V1 = 2148139008u;
                        c.V1 = a.ReadU32(c.V1 + 6120u);
                        c.A0 = 2148204544u;
                        c.A0 = c.A0 - 7360u;
                        c.A2 = c.V1 << 1;
                        c.A2 = c.A2 + c.S5;
                        c.A3 = a.ReadU16(c.A2);
                        // First argument = (base-7360) + A0*4 + k*4100, where k*4100 comes from
                        // ((k<<10)+k)<<2. With k=2 and A0=1 that is base-7360+4+8200.
                        c.V0 = c.V1 << 10;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.A0 = c.S4 + c.A0;
                        c.A0 = c.V0 + c.A0;
                        c.A1 = c.S0;
                        // The counter is bumped only after its slot is used, so the next record
                        // for the same index lands 40 bytes further on.
                        c.A3 = c.A3 + 1u;
                        a.WriteU16(c.A2, (ushort)c.A3);
                        c.RA = 2147877392u;
                        func_80075E58(c, m);
                    }
                    c.S3 = c.S3 + 1u;
                    // The advance width is read from SP+20 whether or not func_8005FEB8 returned
                    // nonzero, so it is whatever that slot holds after the call.
                    c.V0 = (uint)(short)a.ReadU16(c.SP + 20u);
                    c.A0 = a.ReadU8(c.S3);
                    if (c.A0 == 0u) {
                        break;
                    }
                    // x moves right by the signed width only when another character follows.
                    c.S1 = c.S1 + c.V0;
                }
                c.S1 = c.S1 + c.V0;
            }
            c.RA = a.ReadU32(c.SP + 48u);
            c.S5 = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 56u;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80060250(CpuContext c, IMemory m) { 
            var a = (PSMemory)m;
            // Same frame pattern: saves S0–S4 and RA in a 56-byte frame. S3 keeps A0, S1 keeps x,
            // and S2 keeps A3 for every call.
            c.SP = c.SP - 56u;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 52u, c.RA);
            a.WriteU32(c.SP + 48u, c.S4);
            a.WriteU32(c.SP + 44u, c.S3);
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 36u, c.S1);
            c.V0 = a.ReadU8(c.S0);
            c.S3 = c.A0;
            c.S1 = c.A2;
            if (c.V0 == 0u)
            {
                c.S2 = c.A3;
            }
            else {
                c.S2 = c.A3;
                // S4 is the base of a 22-entry word table indexed by (character - 36).
                c.S4 = 2147549184u;
                c.S4 = c.S4 + 1184u;
        
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The unsigned compare also rejects characters below 36, because the
                    // subtraction wraps to a large value. Those characters, and any above 57, fall
                    // back to code 8.
                    c.V1 = c.V0 - 36u;
                    c.V0 = (uint)(c.V1 < 22u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 << 2;
                        c.A1 = 8u;
                    }
                    else {
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.S4;
                        c.V0 = a.ReadU32(c.V0);
                        // For example, '0' (48) gives index 12, and the word at table+48 selects
                        // one of the codes listed here.
                        switch (c.V0)
                        {
                            case 2147877552u: c.A1 = 7u; break;
                            case 2147877560u: c.A1 = 9u; break;
                            case 2147877568u: c.A1 = 10u; break;
                            case 2147877576u: c.A1 = 11u; break;
                            case 2147877584u: c.A1 = 12u; break;
                            case 2147877592u: c.A1 = 13u; break;
                            case 2147877600u: c.A1 = 14u; break;
                            case 2147877608u: c.A1 = 15u; break;
                            case 2147877616u: c.A1 = 16u; break;
                            case 2147877624u: c.A1 = 17u; break;
                            case 2147877632u: c.A1 = 8u; break;
                            // A table word not listed is handed to Dispatcher.Call, and the method
                            // returns at once without the register restore below.
                            default:
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }
                    // Stack arguments for func_8005EBE8: SP+16 = x, SP+20 = A3, SP+24 = 16, SP+28
                    // = 32. A0 is the saved first argument, A1 is the code, and A2 and A3 are
                    // zero.
                    c.V0 = 16u;
                    a.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = 32u;
                    c.A0 = c.S3;
                    c.A2 = 0u;
                    c.A3 = 0u;
                    a.WriteU32(c.SP + 16u, c.S1);
                    a.WriteU32(c.SP + 20u, c.S2);
                    a.WriteU32(c.SP + 28u, c.V0);
                    c.RA = 2147877676u;
                    func_8005EBE8(c, m);
                    c.S0 = c.S0 + 1u;
                    c.V0 = a.ReadU8(c.S0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    // Characters are spaced a fixed 16 units apart, regardless of which code was
                    // chosen.
                    c.S1 = c.S1 + 16u;
                }
                c.S1 = c.S1 + 16u;
            }
            c.RA = a.ReadU32(c.SP + 52u);
            c.S4 = a.ReadU32(c.SP + 48u);
            c.S3 = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80060364(CpuContext c, IMemory m) { 
            var a = (PSMemory)m;
            // Copies bytes from A0 to A1 plus the offset word stored at A2, advancing that word
            // after each byte. The terminator is copied too.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A2);
                c.V1 = a.ReadU8(c.A0);
                c.V0 = c.A1 + c.V0;
                a.WriteU8(c.V0, (byte)c.V1);
                c.A3 = a.ReadU32(c.A2);
                c.A0 = c.A0 + 1u;
                c.V0 = c.A3 + 1u;
                // On the terminator the loop exits before storing the incremented offset.
                if (c.V1 == 0u) {
                    break;
                }
                a.WriteU32(c.A2, c.V0);
            }
            // The offset word is written as offset+1 and then back to offset, so it ends pointing
            // at the copied terminator. For example, offset 10 with "ab" writes at 10, 11 and 12,
            // and the word is left at 12, so the next append overwrites the zero.
            a.WriteU32(c.A2, c.V0);
            a.WriteU32(c.A2, c.A3);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80060390(CpuContext c, IMemory m) { 
            // The 48-byte frame is opened and closed with nothing in between, so SP ends unchanged
            // and memory is not touched.
            c.SP = c.SP - 48u;
            c.SP = c.SP + 48u;
        }
    }
}
