/*
 * Builds and links graphics command data in memory and runs a small table of code-address
 * callbacks, all through CpuContext registers. Arguments arrive in A0-A3 and the caller's stack
 * slots, results leave in V0, and saved registers are spilled to and restored from each frame.
 * GetTPage_main and GetClut_main pack coordinates into 16-bit words, and the Dump helpers split
 * such words for the code address held at 0x801D0000-2736. The Load helpers build a rectangle on
 * the stack, pass it to LoadImage_main and return the packed word. The Prim helpers treat the low
 * 24 bits of an entry's first word as its link. func_801C321C and func_801C3098 share the slot
 * table at 0x801D0000-2852 and the status word reached through the pointer at 0x801D0000-2856.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class Courier_Crisis_main {
        /// <summary>
        /// Drains pending bits 24..30 of the status word reached through the pointer at
        /// 0x801D0000-2856. For each set bit i it rewrites the status word and calls slot i of the
        /// table at 0x801D0000-2852 if that slot is nonzero, then rereads the status word. It
        /// repeats until those seven bits read zero, then may call func_801C87FC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C3098(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 0x801D0000u;
        c.V0 = mem.ReadU32(c.V0 - 2856);
        c.SP = (uint)(c.SP - 48);
        mem.WriteU32(0x28+ c.SP, c.RA);
        mem.WriteU32(0x24+ c.SP, c.S5);
        mem.WriteU32(0x20+ c.SP, c.S4);
        mem.WriteU32(0x1C+ c.SP, c.S3);
        mem.WriteU32(0x18+ c.SP, c.S2);
        mem.WriteU32(0x14+ c.SP, c.S1);
        mem.WriteU32(0x10+ c.SP, c.S0);
        c.V0 = mem.ReadU32(c.V0);
        // Bits 24..30 become a seven-bit pending mask; status 0x85000000 shifts to 0x85 and masks
        // to 5, so slots 0 and 2 are pending.
        c.V0 = c.V0 >> 24;
        c.S1 = c.V0 & 127;
            if(c.S1 != 0) {
                c.S4 = 1u;
                // S3 becomes 0x00FFFFFF, which keeps the low 24 bits when the status word is
                // rewritten.
                c.S3 = 16711680u;
                c.S3 = c.S3 | 65535u;
                // S5 is the slot table base; S2 walks it four bytes per bit index.
                c.S5 = 0x801D0000u;
                c.S5 = (uint)(c.S5 - 2852);
                do {
Interrupts.Poll(c, m);
                    if(c.S1 == 0) {
                        c.S0 = 0u;
                        goto L1012;
                    }
                    c.S0 = 0u;
                    c.S2 = c.S5;
                    while(true) {
Interrupts.Poll(c, m);
                        // At most seven bits are handled per pass; at index 7 control jumps to the
                        // reread even if S1 still holds bits.
                        c.V0 = (uint)((int)c.S0 < (int)(7) ? 1 : 0);
                        if(c.V0 == 0) {
                            c.V0 = c.S1 & 1u;
                            goto L1012;
                        }
                        c.V0 = c.S1 & 1u;
                        if(c.V0 != 0) {
                            c.V0 = (uint)(c.S0 + 24);
                            c.A0 = 0x801D0000u;
                            c.A0 = mem.ReadU32(c.A0 - 2856);
                            // The mask is (1 << (i+24)) | 0x00FFFFFF, so the write keeps the low
                            // 24 bits and bit i+24 and clears the other top-byte bits; for i = 2
                            // the mask is 0x04FFFFFF.
                            c.V0 = (uint)(c.S4 << (int)(c.V0 & 0x1F));
                            c.V1 = mem.ReadU32(c.A0);
                            c.V0 = c.V0 | c.S3;
                            c.V1 = c.V1 & c.V0;
                            mem.WriteU32(c.A0, c.V1);
                            // A zero slot is skipped; otherwise its word is called as a code
                            // address with RA set for the return.
                            c.V0 = mem.ReadU32(c.S2);
                            if(c.V0 != 0) {
            c.RA = (uint)(0x801C3140);
            Dispatcher.Call(c, m, c.V0);
                            }
                        } else {
                            c.V0 = (uint)(c.S0 + 24);
                        }
                        c.S2 = (uint)(c.S2 + 4);
                        // Each handled bit is shifted out, so the inner loop ends as soon as no
                        // higher bits remain.
                        c.S1 = c.S1 >> 1;
                        if(c.S1 == 0) break;
                        c.S0 = (uint)(c.S0 + 1);
                    }
                    c.S0 = (uint)(c.S0 + 1);
                    L1012: ;
                    // The outer loop ends only when this fresh read shows bits 24..30 all zero.
                    c.V0 = 0x801D0000u;
                    c.V0 = mem.ReadU32(c.V0 - 2856);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V0 = c.V0 >> 24;
                    c.S1 = c.V0 & 127;
                } while(c.S1 != 0);
            }
            c.A1 = 0x801D0000u;
            c.A1 = mem.ReadU32(c.A1 - 2856);
            c.V0 = mem.ReadU32(c.A1);
            // The extra calls run when the status word's top byte is exactly 0x80 or its bit 15 is
            // set; otherwise control goes straight to the epilogue.
            c.V1 = 4278190080u;
            c.V0 = c.V0 & c.V1;
            c.V1 = 2147483648u;
            if(c.V0 != c.V1) {
                c.V0 = mem.ReadU32(c.A1);
                c.V0 = (uint)(c.V0 & 32768);
                if(c.V0 == 0) goto L1000;
            }
            // func_801C87FC receives address 0x801C019C in A0 and the full status word in A1.
            c.A0 = 0x801C0000u;
            c.A0 = (uint)(c.A0 + 412);
            c.A1 = mem.ReadU32(c.A1);
            c.S0 = 0u;
            c.RA = (uint)(0x801C31C0);
            func_801C87FC(c, m);
            // Seven more calls for index 0..6: A0 is 0x801C01B8, A1 the index, A2 the first word
            // of 16-byte record i in the array whose base pointer is stored at 0x801D0000-2820.
            do {
Interrupts.Poll(c, m);
                c.A0 = 0x801C0000u;
                c.A0 = (uint)(c.A0 + 440);
                c.A1 = c.S0;
                c.V0 = 0x801D0000u;
                c.V0 = mem.ReadU32(c.V0 - 2820);
                c.V1 = (uint)(c.S0 << 4);
                c.V1 = (uint)(c.V1 + c.V0);
                c.A2 = mem.ReadU32(c.V1);
                c.S0 = (uint)(c.S0 + 1);
                c.RA = (uint)(0x801C31E8);
                func_801C87FC(c, m);
                c.V0 = (uint)((int)c.S0 < (int)(7) ? 1 : 0);
            } while(c.V0 != 0);
            L1000: ;
            c.RA = mem.ReadU32(0x28+ c.SP);
            c.S5 = mem.ReadU32(0x24+ c.SP);
            c.S4 = mem.ReadU32(0x20+ c.SP);
            c.S3 = mem.ReadU32(0x1C+ c.SP);
            c.S2 = mem.ReadU32(0x18+ c.SP);
            c.S1 = mem.ReadU32(0x14+ c.SP);
            c.S0 = mem.ReadU32(0x10+ c.SP);
            c.SP = (uint)(c.SP + 48);
        }
    	/// <summary>
    	/// Sets slot A0 of the table at 0x801D0000-2852 to A1 and returns the slot's previous value
    	/// in V0. If the value is unchanged nothing is written. Otherwise the status word is
    	/// rewritten with its top byte cleared and bit 23 set. Bit A0+16 is set for a nonzero value
    	/// and cleared for zero.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C321C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A2 = (uint)c.A0;
        c.V1 = 0x801D0000u;
        c.V1 = (uint)(c.V1 - 2852);
        c.V0 = (uint)(c.A2 << 2);
        c.V1 = (uint)(c.V0 + c.V1);
        c.A3 = mem.ReadU32(c.V1);
        c.A0 = c.A1;
        if(c.A0 != c.A3) {
            if(c.A0 == 0) {
                c.V0 = 16711680u;
            } else {
                c.V0 = 16711680u;
                c.A1 = 0x801D0000u;
                c.A1 = mem.ReadU32(c.A1 - 2856);
                c.V0 = c.V0 | 65535u;
                mem.WriteU32(c.V1, c.A0);
                // Example: index 2 with a nonzero value turns status 0x85001234 into 0x00001234 |
                // 0x00840000 = 0x00841234.
                c.A0 = mem.ReadU32(c.A1);
                c.V1 = (uint)(c.A2 + 16);
                c.A0 = c.A0 & c.V0;
                c.V0 = 1u;
                c.V0 = (uint)(c.V0 << (int)(c.V1 & 0x1F));
                c.V1 = 8388608u;
                c.V0 = c.V0 | c.V1;
                c.A0 = c.A0 | c.V0;
                mem.WriteU32(c.A1, c.A0);
                goto L1013;
            }
            c.A1 = 0x801D0000u;
            c.A1 = mem.ReadU32(c.A1 - 2856);
            c.V0 = c.V0 | 65535u;
            mem.WriteU32(c.V1, 0u);
            c.V1 = mem.ReadU32(c.A1);
            c.A0 = (uint)(c.A2 + 16);
            c.V1 = c.V1 & c.V0;
            c.V0 = 8388608u;
            c.V1 = c.V1 | c.V0;
            c.V0 = 1u;
            c.V0 = (uint)(c.V0 << (int)(c.A0 & 0x1F));
            // ~(1 << (i+16)) clears only this slot's bit, leaving bit 23 that was just set.
            c.V0 = (uint)(~(0u | c.V0));
            c.V1 = c.V1 & c.V0;
            mem.WriteU32(c.A1, c.V1);
        }
        L1013: ;
        c.V0 = c.A3;
        }
    	/// <summary>
    	/// Writes zero to A1 consecutive words from A0, and A1 = 0 writes nothing. The counter
    	/// starts at A1-1 and stops when it wraps to 0xFFFFFFFF, so A1 = 3 clears A0, A0+4 and
    	/// A0+8.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C32C4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 8);
        if(c.A1 == 0) {
            c.V0 = (uint)(c.A1 - 1);
        } else {
            c.V0 = (uint)(c.A1 - 1);
            c.V1 = 4294967295u;
            while(true) {
Interrupts.Poll(c, m);
                mem.WriteU32(c.A0, 0u);
                c.V0 = (uint)(c.V0 - 1);
                if(c.V0 == c.V1) break;
                c.A0 = (uint)(c.A0 + 4);
            }
            c.A0 = (uint)(c.A0 + 4);
        }
        c.SP = (uint)(c.SP + 8);
        }
    	/// <summary>
    	/// Returns the old word at 0x801D0000-2816 in V0 and stores A0 there; SetDefDrawEnv_main
    	/// branches on this word through func_801C3308.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C32F0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 0x801D0000u;
        c.V0 = mem.ReadU32(c.V0 - 2816);
        c.At = 0x801D0000u;
        mem.WriteU32(c.At - 2816, c.A0);
        }
    	/// <summary>
    	/// Returns the word at 0x801D0000-2816 in V0 without changing it.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C3308(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 0x801D0000u;
        c.V0 = mem.ReadU32(c.V0 - 2816);
        }
    	/// <summary>
    	/// A0 is a source pointer, A1 a mode, and A2 is passed on as GetTPage_main's second
    	/// argument. A3 is x; the stack arguments are y, width and height. The code builds the
    	/// rectangle {x, y, width scaled by mode, height} at SP+16 and passes it with A0 to
    	/// LoadImage_main. It returns GetTPage_main(mode, A2, x, y) masked to 16 bits.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadTPage_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 48);
        mem.WriteU32(0x24+ c.SP, c.S3);
        // With the 48-byte frame in place, offsets 0x40, 0x44 and 0x48 are the caller's stack
        // argument slots at its SP+0x10, +0x14 and +0x18.
        c.S3 = mem.ReadU32(0x40+ c.SP);
        c.V1 = mem.ReadU32(0x44+ c.SP);
        c.V0 = mem.ReadU32(0x48+ c.SP);
        c.T0 = c.A0;
        mem.WriteU32(0x18+ c.SP, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(0x20+ c.SP, c.S2);
        c.S2 = c.A2;
        mem.WriteU32(0x1C+ c.SP, c.S1);
        c.S1 = c.A3;
        mem.WriteU32(0x28+ c.SP, c.RA);
        // The halfwords at SP+0x10..0x16 hold x, y, width and height, in that order, for
        // LoadImage_main to read by pointer.
        mem.WriteU16(0x10+ c.SP, (ushort)c.S1);
        mem.WriteU16(0x16+ c.SP, (ushort)c.V0);
        c.V0 = 1u;
        if(c.S0 == c.V0) {
            mem.WriteU16(0x12+ c.SP, (ushort)c.S3);
            goto L1027;
        }
        mem.WriteU16(0x12+ c.SP, (ushort)c.S3);
        c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
        if(c.V0 != 0) {
            if(c.S0 == 0) {
                c.A0 = (uint)(c.SP + 16);
                goto L1003;
            }
            c.A0 = (uint)(c.SP + 16);
            goto L1011;
        }
        c.V0 = 2u;
        if(c.S0 == c.V0) {
            c.A0 = (uint)(c.SP + 16);
            goto L1007;
        }
        c.A0 = (uint)(c.SP + 16);
        goto L1011;
        // Mode 0 stores width/4 rounded toward zero: a negative width gets +3 before the
        // arithmetic shift, so 256 gives 64 and -5 gives -1.
        L1003: ;
        if((int)c.V1 >= 0) {
            c.V0 = c.V1;
        } else {
            c.V0 = c.V1;
            c.V0 = (uint)(c.V1 + 3);
        }
        c.V0 = (uint)((int)c.V0 >> 2);
        mem.WriteU16(0x14+ c.SP, (ushort)c.V0);
        goto L1005;
        L1027: ;
        // Mode 1 stores width/2 rounded toward zero by adding the sign bit first, so 256 gives 128
        // and -3 gives -1.
        c.V0 = (uint)(c.V1 >> 31);
        c.V0 = (uint)((int)c.V1 + (int)c.V0);
        c.V0 = (uint)((int)c.V0 >> 1);
        mem.WriteU16(0x14+ c.SP, (ushort)c.V0);
        goto L1005;
        L1007: ;
        // Mode 2 stores the width unchanged.
        mem.WriteU16(0x14+ c.SP, (ushort)c.V1);
        L1005: ;
        c.A0 = (uint)(c.SP + 16);
        L1011: ;
        c.A1 = c.T0;
        c.RA = (uint)(0x801C33CC);
        LoadImage_main(c,m);
        // GetTPage_main's arguments (mode, original A2, x, y) come from the saved registers,
        // because A0 and A1 were reused for the LoadImage_main call.
        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S1;
        c.A3 = c.S3;
        c.RA = (uint)(0x801C33E0);
        GetTPage_main(c,m);
        c.V0 = (uint)(c.V0 & 65535);
        c.RA = mem.ReadU32(0x28+ c.SP);
        c.S3 = mem.ReadU32(0x24+ c.SP);
        c.S2 = mem.ReadU32(0x20+ c.SP);
        c.S1 = mem.ReadU32(0x1C+ c.SP);
        c.S0 = mem.ReadU32(0x18+ c.SP);
        c.SP = (uint)(c.SP + 48);
        }
    	/// <summary>
    	/// Loads a 256-by-1 rectangle at (A1, A2) from source pointer A0 through LoadImage_main,
    	/// then returns GetClut_main(A1, A2) masked to 16 bits.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadClut_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 40);
        c.V0 = (uint)c.A0;
        mem.WriteU32(0x18+ c.SP, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(0x1C+ c.SP, c.S1);
        c.S1 = c.A2;
        c.A0 = (uint)(c.SP + 16);
        c.A1 = c.V0;
        c.V0 = 256u;
        mem.WriteU16(0x14+ c.SP, (ushort)c.V0);
        c.V0 = 1u;
        mem.WriteU32(0x20+ c.SP, c.RA);
        mem.WriteU16(0x10+ c.SP, (ushort)c.S0);
        mem.WriteU16(0x12+ c.SP, (ushort)c.S1);
        mem.WriteU16(0x16+ c.SP, (ushort)c.V0);
        c.RA = (uint)(0x801C3444);
        LoadImage_main(c,m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = (uint)(0x801C3450);
        GetClut_main(c,m);
        c.V0 = (uint)(c.V0 & 65535);
        c.RA = mem.ReadU32(0x20+ c.SP);
        c.S1 = mem.ReadU32(0x1C+ c.SP);
        c.S0 = mem.ReadU32(0x18+ c.SP);
        c.SP = (uint)(c.SP + 40);
        }
    	/// <summary>
    	/// Same as LoadClut_main, but the rectangle is 16 wide and 1 high.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadClut2_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 40);
        c.V0 = (uint)c.A0;
        mem.WriteU32(0x18+ c.SP, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(0x1C+ c.SP, c.S1);
        c.S1 = c.A2;
        c.A0 = (uint)(c.SP + 16);
        c.A1 = c.V0;
        c.V0 = 16u;
        mem.WriteU16(0x14+ c.SP, (ushort)c.V0);
        c.V0 = 1u;
        mem.WriteU32(0x20+ c.SP, c.RA);
        mem.WriteU16(0x10+ c.SP, (ushort)c.S0);
        mem.WriteU16(0x12+ c.SP, (ushort)c.S1);
        mem.WriteU16(0x16+ c.SP, (ushort)c.V0);
        c.RA = (uint)(0x801C34AC);
        LoadImage_main(c,m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = (uint)(0x801C34B8);
        GetClut_main(c,m);
        c.V0 = (uint)(c.V0 & 65535);
        c.RA = mem.ReadU32(0x20+ c.SP);
        c.S1 = mem.ReadU32(0x1C+ c.SP);
        c.S0 = mem.ReadU32(0x18+ c.SP);
        c.SP = (uint)(c.SP + 40);
        }
    	/// <summary>
    	/// Fills the structure at A0 from x = A1, y = A2, width = A3 and height from the first
    	/// stack argument, and returns the pointer in V0. Offsets 0 and 8 both get x, and 2 and 10
    	/// both get y. Halfwords 12..18 and bytes 24..27 are zero, halfword 20 is 10 and byte 22 is
    	/// 1.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDefDrawEnv_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 40);
        mem.WriteU32(0x18+ c.SP, c.S2);
        c.S2 = mem.ReadU32(0x38+ c.SP);
        mem.WriteU32(0x14+ c.SP, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(0x1C+ c.SP, c.S3);
        c.S3 = c.A1;
        mem.WriteU32(0x20+ c.SP, c.S4);
        c.S4 = c.A2;
        mem.WriteU32(0x10+ c.SP, c.S0);
        mem.WriteU32(0x24+ c.SP, c.RA);
        c.S0 = c.A3;
        c.RA = (uint)(0x801C3508);
        // The V0 from func_801C3308 survives the stores below and selects the height limit for
        // byte 23.
        func_801C3308(c,m);
        c.V1 = 1u;
        mem.WriteU16(c.S1, (ushort)c.S3);
        mem.WriteU16(2+ c.S1, (ushort)c.S4);
        mem.WriteU16(4+ c.S1, (ushort)c.S0);
        mem.WriteU16(12+ c.S1, (ushort)0);
        mem.WriteU16(14+ c.S1, (ushort)0);
        mem.WriteU16(16+ c.S1, (ushort)0);
        mem.WriteU16(18+ c.S1, (ushort)0);
        mem.WriteU8(25+ c.S1, (byte)0);
        mem.WriteU8(26+ c.S1, (byte)0);
        mem.WriteU8(27+ c.S1, (byte)0);
        mem.WriteU8(22+ c.S1, (byte)c.V1);
        // Byte 23 is 1 when height is below 257 (flag word zero) or below 289 (flag word nonzero).
        // Height 288 gives 0 and 1 respectively, and 240 gives 1 either way.
        if(c.V0 == 0) {
            mem.WriteU16(6+ c.S1, (ushort)c.S2);
            c.V0 = (uint)((int)c.S2 < 257 ? 1 : 0);
        } else {
            mem.WriteU16(6+ c.S1, (ushort)c.S2);
            c.V0 = (uint)((int)c.S2 < 289 ? 1 : 0);
        }
        mem.WriteU8(23+ c.S1, (byte)c.V0);
        c.V0 = (uint)c.S1;
        c.V1 = 10u;
        mem.WriteU16(8+ c.V0, (ushort)c.S3);
        mem.WriteU16(10+ c.V0, (ushort)c.S4);
        mem.WriteU16(20+ c.V0, (ushort)c.V1);
        mem.WriteU8(24+ c.V0, (byte)0);
        c.RA = mem.ReadU32(0x24+ c.SP);
        c.S4 = mem.ReadU32(0x20+ c.SP);
        c.S3 = mem.ReadU32(0x1C+ c.SP);
        c.S2 = mem.ReadU32(0x18+ c.SP);
        c.S1 = mem.ReadU32(0x14+ c.SP);
        c.S0 = mem.ReadU32(0x10+ c.SP);
        c.SP = (uint)(c.SP + 40);
        }
    	/// <summary>
    	/// Fills the structure at A0 with x = A1, y = A2, width = A3 and height from the caller's
    	/// first stack argument. It zeroes halfwords 8..14 and bytes 16..19 and returns the pointer
    	/// in V0. With no frame of its own, SP+0x10 is that stack argument directly.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDefDispEnv_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32(0x10+ c.SP);
        c.V0 = (uint)c.A0;
        mem.WriteU16(c.V0, (ushort)c.A1);
        mem.WriteU16(2+ c.V0, (ushort)c.A2);
        mem.WriteU16(4+ c.V0, (ushort)c.A3);
        mem.WriteU16(8+ c.V0, (ushort)0);
        mem.WriteU16(10+ c.V0, (ushort)0);
        mem.WriteU16(12+ c.V0, (ushort)0);
        mem.WriteU16(14+ c.V0, (ushort)0);
        mem.WriteU8(17+ c.V0, (byte)0);
        mem.WriteU8(16+ c.V0, (byte)0);
        mem.WriteU8(19+ c.V0, (byte)0);
        mem.WriteU8(18+ c.V0, (byte)0);
        mem.WriteU16(6+ c.V0, (ushort)c.V1);
        }
    	/// <summary>
    	/// Packs the result as (A0&amp;3)&lt;&lt;7 | (A1&amp;3)&lt;&lt;5 | (x&amp;1023)&gt;&gt;6 |
    	/// (y&amp;256)&gt;&gt;4 | (y&amp;512)&lt;&lt;2, where A2 is x and A3 is y. Example: mode 2,
    	/// A1 = 1, x = 640, y = 256 gives 256+32+10+16 = 314.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTPage_main(CpuContext c, IMemory m) {
        c.V0 = (uint)(c.A0 & 3);
        c.V0 = (uint)(c.V0 << 7);
        c.A1 = (uint)(c.A1 & 3);
        c.A1 = (uint)(c.A1 << 5);
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)(c.A3 & 256);
        c.V1 = (uint)((int)c.V1 >> 4);
        c.V0 = (uint)(c.V0 | c.V1);
        c.A2 = (uint)(c.A2 & 1023);
        c.A2 = (uint)((int)c.A2 >> 6);
        c.V0 = (uint)(c.V0 | c.A2);
        c.A3 = (uint)(c.A3 & 512);
        c.A3 = (uint)(c.A3 << 2);
        c.V0 = (uint)(c.V0 | c.A3);
        }
    	/// <summary>
    	/// Packs x = A0 and y = A1 as (y&lt;&lt;6) | ((x&gt;&gt;4)&amp;63), kept to 16 bits. x =
    	/// 320, y = 480 gives 30720+20 = 30740, and x from 320 to 335 gives the same word.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetClut_main(CpuContext c, IMemory m) {
        c.V0 = (uint)(c.A1 << 6);
        c.A0 = (uint)((int)c.A0 >> 4);
        c.A0 = (uint)(c.A0 & 63);
        c.V0 = c.V0 | c.A0;
        c.V0 = (uint)(c.V0 & 65535);
        }
    	/// <summary>
    	/// Splits page word v and calls the code address stored at 0x801D0000-2736. A0 is
    	/// 0x801C01C8, A1 = (v&gt;&gt;7)&amp;3, A2 = (v&gt;&gt;5)&amp;3 and A3 =
    	/// (v&amp;31)&lt;&lt;6. The stack slot SP+0x10 gets ((v&lt;&lt;4)&amp;256) +
    	/// ((v&gt;&gt;2)&amp;512). For v = 314 the arguments are 2, 1, 1664 and 256.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void DumpTPage_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        c.A3 = (uint)(c.A0 & 65535);
        c.V1 = (uint)(c.A3 << 4);
        c.V1 = (uint)(c.V1 & 256);
        c.V0 = (uint)((int)c.A3 >> 2);
        c.V0 = (uint)(c.V0 & 512);
        c.V1 = (uint)(c.V1 + c.V0);
        c.A1 = (uint)((int)c.A3 >> 7);
        c.A2 = (uint)((int)c.A3 >> 5);
        c.A3 = (uint)(c.A3 << 6);
        c.A0 = 0x801C0000u;
        c.A0 = (uint)(c.A0 + 456);
        c.A1 = (uint)(c.A1 & 3);
        c.A2 = (uint)(c.A2 & 3);
        c.V0 = 0x801D0000u;
        c.V0 = mem.ReadU32(c.V0 - 2736);
        c.A3 = (uint)(c.A3 & 1984);
        mem.WriteU32(0x18+ c.SP, c.RA);
        mem.WriteU32(0x10+ c.SP, c.V1);
        c.RA = (uint)(0x801C366C);
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(0x18+ c.SP);
        c.SP = (uint)(c.SP + 32);
        }
    	/// <summary>
    	/// Splits palette word v and calls the code address at 0x801D0000-2736 with A0 =
    	/// 0x801C01E0, A1 = (v&amp;63)&lt;&lt;4 and A2 = (v&amp;65535)&gt;&gt;6. For v = 30740 that
    	/// gives 320 and 480.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void DumpClut_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        c.A2 = (uint)c.A0;
        c.A1 = (uint)(c.A2 & 63);
        c.A2 = (uint)(c.A2 & 65535);
        c.A0 = 0x801C0000u;
        c.A0 = (uint)(c.A0 + 480);
        c.A1 = (uint)(c.A1 << 4);
        c.V0 = 0x801D0000u;
        c.V0 = mem.ReadU32(c.V0 - 2736);
        mem.WriteU32(0x10+ c.SP, c.RA);
        c.A2 = (uint)((int)c.A2 >> 6);
        c.RA = (uint)(0x801C36AC);
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(0x10+ c.SP);
        c.SP = (uint)(c.SP + 24);
        }
    	/// <summary>
    	/// Returns the entry's link as an address: the low 24 bits of the word at A0 with
    	/// 0x80000000 set, so 0x04123456 gives 0x80123456.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void NextPrim_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = 16711680u;
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        c.V1 = 2147483648u;
        c.V0 = c.V0 | c.V1;
        }
    	/// <summary>
    	/// V0 is 1 only when the low 24 bits of the word at A0 are 0xFFFFFF, the value
    	/// TermPrim_main writes; the top byte is ignored.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void IsEndPrim_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = 16711680u;
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        c.V0 = c.V0 ^ c.V1;
        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
        }
    	/// <summary>
    	/// Inserts entry A1 right after head A0 while keeping both top bytes. A1 first takes A0's
    	/// old link, then A0 links to A1's low 24 bits. Reversing these two writes would lose the
    	/// old link.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddPrim_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A2 = 16711680u;
        c.A2 = c.A2 | 65535u;
        c.A3 = 4278190080u;
        c.V1 = mem.ReadU32(c.A1);
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 & c.A3;
        c.V0 = c.V0 & c.A2;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.A1, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        c.A1 = c.A1 & c.A2;
        c.V0 = c.V0 & c.A3;
        c.V0 = c.V0 | c.A1;
        mem.WriteU32(c.A0, c.V0);
        }
    	/// <summary>
    	/// Inserts the chain A1..A2 after head A0. Last entry A2 takes A0's old link, then A0 links
    	/// to first entry A1. Links between A1 and A2 are left as they are.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddPrims_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A3 = 16711680u;
        c.A3 = c.A3 | 65535u;
        c.T0 = 4278190080u;
        c.V1 = mem.ReadU32(c.A2);
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 & c.T0;
        c.V0 = c.V0 & c.A3;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.A2, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        c.A1 = c.A1 & c.A3;
        c.V0 = c.V0 & c.T0;
        c.V0 = c.V0 | c.A1;
        mem.WriteU32(c.A0, c.V0);
        }
    	/// <summary>
    	/// Replaces the low 24 bits of the word at A0 with those of A1 and keeps the top byte; A0's
    	/// previous link is dropped.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void CatPrim_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A2 = 16711680u;
        c.A2 = c.A2 | 65535u;
        c.V1 = 4278190080u;
        c.V0 = mem.ReadU32(c.A0);
        c.A1 = c.A1 & c.A2;
        c.V0 = c.V0 & c.V1;
        c.V0 = c.V0 | c.A1;
        mem.WriteU32(c.A0, c.V0);
        }
    	/// <summary>
    	/// Sets the low 24 bits of the word at A0 to 0xFFFFFF and keeps the top byte, so
    	/// IsEndPrim_main then returns 1 for this entry.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void TermPrim_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = 16711680u;
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
        }
    	/// <summary>
    	/// Sets bit 1 of the byte at A0+7 when A1 is nonzero and clears it otherwise, keeping the
    	/// other bits, so 36 becomes 38.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSemiTrans_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if(c.A1 != 0) {
            c.V0 = mem.ReadU8(7+ c.A0);
            c.V0 = c.V0 | 2u;
        } else {
            c.V0 = mem.ReadU8(7+ c.A0);
            c.V0 = c.V0 & 253u;
        }
        mem.WriteU8(7+ c.A0, (byte)c.V0);
        }
    	/// <summary>
    	/// Does the same for bit 0 of the byte at A0+7, so 36 becomes 37 when A1 is nonzero.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetShadeTex_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if(c.A1 != 0) {
            c.V0 = mem.ReadU8(7+ c.A0);
            c.V0 = c.V0 | 1u;
        } else {
            c.V0 = mem.ReadU8(7+ c.A0);
            c.V0 = c.V0 & 254u;
        }
        mem.WriteU8(7+ c.A0, (byte)c.V0);
        }
    	/// <summary>
    	/// Writes 4 to the byte at A0+3 and 32 to the byte at A0+7, leaving the link bits
    	/// untouched. Because the whole byte at +7 is replaced, it overwrites bits set earlier by
    	/// SetSemiTrans_main or SetShadeTex_main.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPolyF3_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 4u;
        mem.WriteU8(3+ c.A0, (byte)c.V0);
        c.V0 = 32u;
        mem.WriteU8(7+ c.A0, (byte)c.V0);
        }
    	/// <summary>
    	/// Same as SetPolyF3_main but writes 7 and 36; 36 is 32 with bit 2 also set.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPolyFT3_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 7u;
        mem.WriteU8(3+ c.A0, (byte)c.V0);
        c.V0 = 36u;
        mem.WriteU8(7+ c.A0, (byte)c.V0);
        }
    }
}
