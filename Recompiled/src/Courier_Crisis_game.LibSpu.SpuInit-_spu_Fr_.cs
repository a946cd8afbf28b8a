/*
 * Drives a block of 16-bit registers, reached through the pointer held at 0x800A056C, plus state
 * words near 0x800A0000, all emulated on a CpuContext register file and PSMemory. Initialisation
 * runs SpuInit_game, then _SpuInit_game, which calls ResetCallback_game, _spu_init_game,
 * SpuStart_game and _spu_FsetRXX_game in that order. The globals it clears are later read by the
 * transfer paths. Every method builds a stack frame under c.SP, saves RA and the S registers it
 * uses, and sets c.RA to a fixed return address before each call. Register waits poll with a cap
 * of 3840 re-reads. _spu_Fr__game raises flag 0x5BC, which _spu_FiDMA_game reads to choose its
 * wait.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Takes a 24-byte frame with RA at SP+16 and forces A0 to 0, so _SpuInit_game always takes its
    /// full-reset branches.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SpuInit_game(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.SP -= 24;
        psm.WriteU32(c.SP + 16, c.RA);
        c.A0 = 0; c.RA = 0x8008F9B8; _SpuInit_game(c, m);
        c.RA = psm.ReadU32(c.SP + 16); c.SP += 24;
    }

    /// <summary>
    /// S0 is saved at SP+16 and RA at SP+20 because S0 carries the caller's A0 across the calls to
    /// ResetCallback_game and _spu_init_game.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _SpuInit_game(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.SP -= 24;
        psm.WriteU32(c.SP + 16, c.S0);
        psm.WriteU32(c.SP + 20, c.RA);
        // The argument is copied into S0 because the calls below overwrite A0; _spu_init_game
        // receives it again, and the branch below tests it.
        c.S0 = c.A0;
        c.RA = 0x8008F9DC; ResetCallback_game(c, m);
        c.A0 = c.S0; c.RA = 0x8008F9E4; _spu_init_game(c, m);
        // Only a zero argument fills memory: V1 counts 23 down to 0, giving 24 halfword writes of
        // 0xC000 from 0x800A0162 down to 0x800A0134. Both branches leave A0 at 0xC000.
        if(c.S0 != 0) {
            c.A0 = 0xC000;
        } else {
            c.A0 = 0xC000;
            c.V1 = 23;
            c.V0 = 0x800A0000 + 0x162;
            while(true) {
                Interrupts.Poll(c, m);
                psm.WriteU16(c.V0, (ushort)c.A0);
                c.V1--;
                if((int)c.V1 < 0) break;
                c.V0 -= 2;
            }
            c.V0 -= 2;
        }
        // SpuStart_game runs here, before the globals are cleared and _spu_FsetRXX_game is called.
        c.RA = 0x8008FA10; SpuStart_game(c, m);
        // Arguments for _spu_FsetRXX_game are A0 = 0xD1, A1 = the word at 0x800A05D4 (also copied
        // to 0x800A0114) and A2 = 0.
        c.A0 = 0xD1;
        c.A1 = psm.ReadU32(0x800A0000 + 0x5D4);
        psm.WriteU32(0x800A0000 + 0x10C, 0u);
        psm.WriteU32(0x800A0000 + 0x110, 0u);
        psm.WriteU32(0x800A0000 + 0x11C, 0u);
        psm.WriteU16(0x800A0000 + 0x120, (ushort)0);
        psm.WriteU16(0x800A0000 + 0x122, (ushort)0);
        psm.WriteU32(0x800A0000 + 0x124, 0u);
        psm.WriteU32(0x800A0000 + 0x128, 0u);
        psm.WriteU32(0x800A0000 + 0x114, c.A1);
        c.A2 = 0; c.RA = 0x8008FA64; _spu_FsetRXX_game(c, m);
        // These words, including 0x800A0588 that _spu_init_game zeroed earlier, are cleared only
        // after _spu_FsetRXX_game returns.
        psm.WriteU32(0x800A0000 + 0x5C8, 0u);
        psm.WriteU32(0x800A0000 + 0x5CC, 0u);
        psm.WriteU32(0x800A0000 + 0x5D0, 0u);
        psm.WriteU32(0x800A0000 + 0x108, 0u);
        psm.WriteU32(0x800A0000 + 0x588, 0u);
        psm.WriteU32(0x800A0000 + 0x104, 0u);
        psm.WriteU32(0x800A0000 + 0x130, 0u);
        psm.WriteU32(0x800A0000 + 0x12C, 0u);
        psm.WriteU32(0x800A0000 + 0x564, 0u);
        c.RA = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// The word at 0x800A0568 acts as a run-once guard: when it is nonzero, only the frame is built
    /// and torn down.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SpuStart_game(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 0x568);
        c.SP -= 24;
        if(c.V0 != 0) {
            psm.WriteU32(c.SP + 16, c.RA);
        } else {
            // The guard is set to 1 before the setup calls, so any later call skips them.
            psm.WriteU32(c.SP + 16, c.RA);
            c.V0 = 1;
            psm.WriteU32(0x800A0000 + 0x568, c.V0);
            // The setup sits between EnterCriticalSection_game and ExitCriticalSection_game.
            c.RA = 0x8008FAE8; EnterCriticalSection_game(c, m);
            // 0x80090000 - 0x64 gives 0x8008FF9C, the value passed to _SpuDataCallback_game.
            c.A0 = 0x80090000 - 0x64;
            c.RA = 0x8008FAF8; _SpuDataCallback_game(c, m);
            c.A0 = 0xF0000000 | 9; c.A1 = 0x20; c.A2 = 0x2000; c.A3 = 0;
            c.RA = 0x8008FB10; func_80086B7C(c, m);
            // The V0 result of func_80086B7C is stored at 0x800A0100 and also passed as A0 to
            // func_80086BAC.
            c.A0 = c.V0;
            psm.WriteU32(0x800A0000 + 0x100, c.A0);
            c.RA = 0x8008FB24; func_80086BAC(c, m);
            c.RA = 0x8008FB2C; ExitCriticalSection_game(c, m);
        }
        c.RA = psm.ReadU32(c.SP + 16); c.SP += 24;
    }

    /// <summary>
    /// A nonzero A0, kept in S0, skips the block that copies 16 bytes through func_8008FDD0, resets
    /// the 24 register groups and runs the extra waits. Both paths end by setting 0x800A05A0 to 1,
    /// writing 0xC000 to base+0x1AA and clearing the words at 0x800A05A4 and 0x800A05A8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _spu_init_game(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.SP -= 32;
        psm.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        // The word at the address stored in 0x800A057C gets 720896 (0xB0000) ORed in, so its other
        // bits are kept.
        c.A0 = 0x800A0000; c.A0 = psm.ReadU32(c.A0 + 0x57C);
        psm.WriteU32(c.SP + 24, c.RA);
        psm.WriteU32(c.SP + 20, c.S1);
        c.V0 = psm.ReadU32(c.A0);
        c.V1 = 720896u;
        c.V0 |= c.V1;
        psm.WriteU32(c.A0, c.V0);
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x56C);
        psm.WriteU32(0x800A0000 + 0x588, 0u);
        psm.WriteU32(0x800A0000 + 0x58C, 0u);
        psm.WriteU16(0x800A0000 + 0x584, (ushort)0);
        // The base is the pointer at 0x800A056C. Offset 0x182 + 0x28 is 0x1AA, the control
        // halfword that the other transfer methods later mask with 0x30.
        psm.WriteU16(c.V0 + 0x0180, (ushort)0);
        psm.WriteU16(c.V0 + 0x0182, (ushort)0);
        psm.WriteU16(c.V0 + 0x0182 + 0x28, (ushort)0);
        c.RA = 0x8008FB9C; _spu_Fw1ts_game(c, m);
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x056C);
        psm.WriteU16(c.V0 + 0x0180, (ushort)0);
        psm.WriteU16(c.V0 + 0x0182, (ushort)0);
        // Offset 0x182 + 0x28 + 0x4 is 0x1AE. The wait below runs only while its low 11 bits are
        // nonzero.
        c.V0 = psm.ReadU16(c.V0 + 0x0182 + 0x28 + 0x4);
        c.V0 &= 0x7FFu;
        if(c.V0 == 0) {
            c.V1 = 0;
        } else {
            c.V1 = 0;
            c.V1 += 1;
            // V1 starts at 1, and each pass re-reads 0x1AE. After 3840 nonzero reads,
            // func_8008F0C0 is called with 0x80010EA4 and 0x80010EB4, and initialisation goes on
            // anyway.
            while(true) {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < 3841 ? 1u : 0u;
                if(c.V0 == 0) {
                    c.A0 = 0x80010000 + 3748;
                    c.A1 = 0x80010000 + 3764;
                    c.RA = 0x8008FBEC; func_8008F0C0(c, m);
                    c.A0 = 0;
                    break;
                }
                c.V0 = 0x800A0000;
                c.V0 = psm.ReadU32(c.V0 + 0x056C);
                c.V0 = psm.ReadU16(c.V0 + 0x0182 + 0x28 + 0x4);
                c.V0 &= 0x7FFu;
                if(c.V0 == 0) {
                    c.V1 += 1;
                    break;
                }
                c.V1 += 1;
            }
        }
        c.A0 = 0;
        // 0x800C0000 - 4724 is 0x800BED8C. The loop zeroes 10 halfwords, from 0x800BED8C through
        // 0x800BED9E.
        c.A1 = 0x800C0000 - 4724;
        c.V0 = 0x2;
        psm.WriteU32(0x800A0000 + 0x590, c.V0);
        c.V0 = 0x3;
        psm.WriteU32(0x800A0000 + 0x594, c.V0);
        c.V0 = 0x8;
        psm.WriteU32(0x800A0000 + 0x598, c.V0);
        c.V0 = 0x7;
        psm.WriteU32(0x800A0000 + 0x59C, c.V0);
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x056C);
        c.V1 = 0x4;
        psm.WriteU16(c.V0 + 0x01AC, (ushort)c.V1);
        c.V1 = 0xFFFF;
        psm.WriteU16(c.V0 + 0x0184, (ushort)0);
        psm.WriteU16(c.V0 + 0x0186, (ushort)0);
        psm.WriteU16(c.V0 + 0x018C, (ushort)c.V1);
        psm.WriteU16(c.V0 + 0x018E, (ushort)c.V1);
        psm.WriteU16(c.V0 + 0x0198, (ushort)0);
        psm.WriteU16(c.V0 + 0x019A, (ushort)0);
        while (true) 
        {
            Interrupts.Poll(c, m);
             psm.WriteU16(c.A1, (ushort)0);
              c.A0 += 1;
               c.V0 = (int)c.A0 < 10 ? 1u : 0u;
            if(c.V0 == 0) break;
                           c.A1 += 2;
        }

        c.A1 += 2;
        // The full-reset path also sets the global halfword at 0x800A0584 to 0x200. func_8008FDD0
        // later copies that value into base+0x1A6.
        if(c.S0 != 0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            c.A0 = 0x800A0000; c.A0 += 0x5AC;
            c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x056C);
            c.V1 = 0x200;
            psm.WriteU16(0x800A0000 + 0x584, (ushort)c.V1);
            psm.WriteU16(c.V0 + 0x0190, (ushort)0);
            psm.WriteU16(c.V0 + 0x0192, (ushort)0);
            psm.WriteU16(c.V0 + 0x0194, (ushort)0);
            psm.WriteU16(c.V0 + 0x0196, (ushort)0);
            psm.WriteU16(c.V0 + 0x01B0, (ushort)0);
            psm.WriteU16(c.V0 + 0x01B2, (ushort)0);
            psm.WriteU16(c.V0 + 0x01B4, (ushort)0);
            psm.WriteU16(c.V0 + 0x01B6, (ushort)0);
            // 16 bytes are sent from 0x800A05AC, which is 8 halfword writes in func_8008FDD0.
            c.A1 = 16;
            c.RA = 0x8008FCDC; func_8008FDD0(c, m);
            c.A0 = 0;
            c.A2 = 16383;
            c.A1 = 0x200;
            c.V1 = 0x800A0000; c.V1 = psm.ReadU32(c.V1 + 0x56C);
            // 24 groups of 16 bytes are written from the base. In each group, offsets 0, 2, 8 and
            // 10 are set to 0, offset 4 to 16383 (0x3FFF) and offset 6 to 0x200. Offsets 12 and 14
            // are left unchanged.
            while (true) 
            {
                Interrupts.Poll(c, m);
                psm.WriteU16(c.V1, (ushort)0);
                psm.WriteU16(c.V1 + 2, (ushort)0);
                psm.WriteU16(c.V1 + 4, (ushort)c.A2);
                psm.WriteU16(c.V1 + 6, (ushort)c.A1);
                psm.WriteU16(c.V1 + 8, (ushort)0);
                psm.WriteU16(c.V1 + 10, (ushort)0);
                c.A0 += 1;
                c.V0 = (int)c.A0 < 24 ? 1u : 0u;
                if(c.V0 == 0) break;
                c.V1 += 16;

            }
            c.V1 += 16;
            // S1 = 0xFFFF and S0 = 0xFF are reused for two register pairs, each followed by four
            // _spu_Fw1ts_game calls. The saved S0 and S1 are restored at exit.
            c.S1 = 0xFFFF;
            c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x056C);
            c.S0 = 0xFF;
            psm.WriteU16(c.V0 + 0x0188, (ushort)c.S1);
            psm.WriteU16(c.V0 + 0x018A, (ushort)c.S0);
            c.RA = 0x8008FD3C; _spu_Fw1ts_game(c, m);
            c.RA = 0x8008FD44; _spu_Fw1ts_game(c, m);
            c.RA = 0x8008FD4C; _spu_Fw1ts_game(c, m);
            c.RA = 0x8008FD54; _spu_Fw1ts_game(c, m);
            c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x056C);
            psm.WriteU16(c.V0 + 0x018C, (ushort)c.S1); psm.WriteU16(c.V0 + 0x018E, (ushort)c.S0);
            c.RA = 0x8008FD70; _spu_Fw1ts_game(c, m);
            c.RA = 0x8008FD78; _spu_Fw1ts_game(c, m);
            c.RA = 0x8008FD80; _spu_Fw1ts_game(c, m);
            c.RA = 0x8008FD88; _spu_Fw1ts_game(c, m);
            c.V0 = 0;
        }
        c.A0 = 0x800A0000; c.A0 = psm.ReadU32(c.A0 + 0x056C);
        c.V1 = 0x1;
        psm.WriteU32(0x800A0000 + 0x5A0, c.V1);
        c.V1 = 0xC000;
        psm.WriteU16(c.A0 + 0x01AA, (ushort)c.V1);
        psm.WriteU32(0x800A0000 + 0x5A4, 0u);
        psm.WriteU32(0x800A0000 + 0x5A8, 0u);
        c.RA = psm.ReadU32(c.SP + 24);
        c.S1 = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Copies A1 bytes from the address in A0 into base+0x1A8, one halfword per write, in chunks of
    /// at most 64 bytes. It waits on bit 0x400 of base+0x1AE after each chunk. At the end, it waits
    /// until the low 11 bits of 0x1AE match the value read before the copy.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008FDD0(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x56C);
        c.V1 = 0x800A0000; c.V1 = psm.ReadU16(c.V1 + 0x584);
        c.SP -= 48;
        psm.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A1;
        psm.WriteU32(c.SP + 40, c.RA);
        psm.WriteU32(c.SP + 36, c.S3);
        psm.WriteU32(c.SP + 32, c.S2);
        psm.WriteU32(c.SP + 24, c.S0);
        // S3 keeps the low 11 bits of base+0x1AE taken before any data moves; the final wait
        // compares against them.
        c.A1 = psm.ReadU16(c.V0 + 0x1AE);
        c.S2 = c.A0;
        psm.WriteU16(c.V0 + 0x1A6, (ushort)c.V1);
        c.S3 = c.A1 & 0x7FF;
        c.RA = 0x8008FE10; _spu_Fw1ts_game(c, m);
        // A count of 0 skips the copy loop and goes straight to clearing bits and the final wait.
        if(c.S1 == 0) {
            c.V0 = c.S1 < 65 ? 1u : 0u;
        } else {
            c.V0 = c.S1 < 65 ? 1u : 0u;
            while (true) 
            {
                Interrupts.Poll(c, m);
                 // The chunk size S0 is the remaining count when it is 64 or less, and 64
                 // otherwise. Example: 100 bytes gives a 64-byte chunk, then a 36-byte chunk.
                 if(c.V0 == 0) 
                 {
                  c.S0 = 0x40;
                   }
                else
                 {
                    c.S0 = 0x40;
                     c.S0 = c.S1;
                    }
                        if((int)c.S0 <= 0) {
                 c.V1 = 0;
            } else {
                c.V1 = 0;
                c.A0 = 0x800A0000; c.A0 = psm.ReadU32(c.A0 + 0x56C);
                // V1 steps by 2 until it reaches S0, so a 16-byte chunk makes 8 writes, and an odd
                // chunk rounds up by one halfword.
                do 
                {
                    Interrupts.Poll(c, m);
                    c.V0 = psm.ReadU16(c.S2);
                    c.S2 += 2;
                    c.V1 += 2;
                    psm.WriteU16(c.A0 + 0x1A8, (ushort)c.V0);
                    c.V0 = (int)c.V1 < (int)c.S0 ? 1u : 0u;
                 } 
                 while(c.V0 != 0);
            }
            c.V1 = 0x800A0000; c.V1 = psm.ReadU32(c.V1 + 0x56C);
            c.A0 = psm.ReadU16(c.V1 + 0x1AA);
            // Bits 0x30 of base+0x1AA are cleared and only 0x10 is set; _spu_Fr__game sets both
            // bits instead.
            c.V0 = c.A0 & 0xFFCF;
            c.A0 = c.V0 | 0x10;
            psm.WriteU16(c.V1 + 0x1AA, (ushort)c.A0);
            c.RA = 0x8008FE78; _spu_Fw1ts_game(c, m);
            c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x56C);
            c.V0 = psm.ReadU16(c.V0 + 0x1AE);
            c.V0 &= 0x0400;
            // The wait lasts while bit 0x400 is set. After 3840 reads, func_8008F0C0 is called
            // with 0x80010EA4 and 0x80010EC4, and the copy continues.
            if(c.V0 == 0) {
                c.V1 = 0;
            } else {
                c.V1 = 0;
                c.V1 += 1;
                while (true) 
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.V1 < 3841 ? 1u : 0u;
                    if(c.V0 == 0) 
                    {
                    c.A0 = 0x80010000 + 3748;
                    c.A1 = 0x80010000 + 3780;
                    c.RA = 0x8008FEC0; func_8008F0C0(c, m);
                    break;
                        }
                    c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x56C);
                    c.V0 = psm.ReadU16(c.V0 + 0x1AE);
                    c.V0 &= 0x0400; 
                    if(c.V0 == 0) {
                        c.V1 += 1;
                        break;
                    }
                    c.V1 += 1;
                 }
                  }
            // S0 never exceeds S1, so the remaining count reaches exactly 0, and that ends the
            // outer loop.
            c.S1 -= c.S0;
            c.RA = 0x8008FEF0; _spu_Fw1ts_game(c, m);
            c.RA = 0x8008FEF8; _spu_Fw1ts_game(c, m);
            if (c.S1 == 0) break;
            c.V0 = c.S1 < 65 ? 1u : 0u;
             }
            c.V0 = c.S1 < 65 ? 1u : 0u;
        }
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x56C);
        c.A0 = psm.ReadU16(c.V0 + 0x1AA);
        c.V1 = 0;
        c.A0 &= 0xFFCF; psm.WriteU16(c.V0 + 0x1AA, (ushort)c.A0);
        c.V0 = psm.ReadU16(c.V0 + 0x1AE);
        c.A1 = c.S3 & 0xFFFF;
        c.V0 &= 0x7FF;
        // The final wait gives up after 3840 mismatched reads, calling func_8008F0C0 with
        // 0x80010EA4 and 0x80010ED8.
        if(c.V0 == c.A1) {
            c.V1 += 1;
        } else {
            c.V1 += 1;
            while (true) 
            {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < 3841 ? 1u : 0u;
                if(c.V0 == 0) 
                {
                    c.A0 = 0x80010000 + 3748;
                    c.A1 = 0x80010000 + 3800;
                    c.RA = 0x8008FF54; func_8008F0C0(c, m);
                    break;
                }
                c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x56C);
                c.V0 = psm.ReadU16(c.V0 + 0x1AE);
                c.V0 &= 0x7FF;
                if(c.V0 == c.A1) {
                    c.V1 += 1;
                    break;
                }
                c.V1 += 1;
            }
        }
        c.RA = psm.ReadU32(c.SP + 40);
        c.S3 = psm.ReadU32(c.SP + 36);
        c.S2 = psm.ReadU32(c.SP + 32);
        c.S1 = psm.ReadU32(c.SP + 28);
        c.S0 = psm.ReadU32(c.SP + 24);
        c.SP += 48;
        }

    /// <summary>
    /// When flag 0x800A05BC is zero, one _spu_Fw1ts_game call is made first; _spu_Fr__game sets
    /// that flag to 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _spu_FiDMA_game(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x5BC);
        c.SP -= 24;
        if(c.V0 != 0) {
            psm.WriteU32(c.SP + 16, c.RA);
        } else {
            psm.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x8008FFB8; _spu_Fw1ts_game(c, m);
        }
        // Bits 0x30 of base+0x1AA are cleared, then polled for up to 3840 reads. There is no
        // timeout call here, so the code goes on even if the bits stay set.
        c.A0 = 0x800A0000; c.A0 = psm.ReadU32(c.A0 + 0x56C);
        c.V0 = psm.ReadU16(c.A0 + 0x1AA);
        c.V0 &= 0xFFCF;
        psm.WriteU16(c.A0 + 0x1AA, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.A0 + 0x1AA);
        c.V0 &= 0x30;
        if(c.V0 == 0) {
            c.V1 = 0;
        } else {
            c.V1 = 0;
            c.V1 += 1;
            while (true) 
            {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < 3841 ? 1u : 0u;
                if(c.V0 == 0) break;
                c.V0 = psm.ReadU16(c.A0 + 0x1AA);
                c.V0 &= 0x30;
                if(c.V0 == 0) break;
                c.V1 += 1;
            }
            c.V1 += 1;
            c.V1 -= 1;
        }
        // A nonzero word at 0x800A05A4 is called through Dispatcher.Call with A0 = 0xF0000000.
        // Otherwise func_800906D0 gets A0 = 0xF0000009 and A1 = 0x20. _spu_init_game clears that
        // word, which selects the second path.
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x05A4);
        if(c.V0 == 0) {
            c.A0 = 0xF0000000;
            c.A0 |= 9; c.A1 = 0x20;
            c.RA = 0x8009004C; func_800906D0(c, m);
        } else {
            c.A0 = 0xF0000000;
            c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x05A4);
            c.RA = 0x80090038; Dispatcher.Call(c, m, c.V0);
        }
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// A0 is an address, A1 goes to base+0x1A6, and A2 is a count placed in the upper half of a
    /// word. Example: A2 = 4 gives 0x00040010 written through the pointer at 0x800A0574.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _spu_Fr__game(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x56C);
        c.SP -= 32;
        psm.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        psm.WriteU32(c.SP + 16, c.S0);
        psm.WriteU32(c.SP + 24, c.RA);
        psm.WriteU16(c.V0 + 0x1A6, (ushort)c.A1);
        c.S0 = c.A2;
        c.RA = 0x80090084; _spu_Fw1ts_game(c, m);
        c.V1 = 0x800A0000; c.V1 = psm.ReadU32(c.V1 + 0x56C);
        c.V0 = psm.ReadU16(c.V1 + 0x1AA);
        // Both bits 0x30 of base+0x1AA are set here; _spu_FiDMA_game clears them and waits on
        // them.
        c.V0 |= 0x30;
        psm.WriteU16(c.V1 + 0x1AA, (ushort)c.V0);
        c.S0 <<= 16;
        c.RA = 0x800900A8; _spu_Fw1ts_game(c, m);
        c.RA = 0x800900B0; func_8009063C(c, m);
        c.A0 = 0x01000000;
        c.A0 |= 0x0200;
        // Three words are written through the pointers stored at 0x800A0570, 0x800A0574 and
        // 0x800A0578: the address, the shifted count, and 0x01000200.
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x0570);
        psm.WriteU32(c.V0, c.S1);
        c.V0 = 0x800A0000; c.V0 = psm.ReadU32(c.V0 + 0x0574);
        c.S0 |= 0x10;
        psm.WriteU32(c.V0, c.S0);
        c.V1 = 0x800A0000; c.V1 = psm.ReadU32(c.V1 + 0x0578);
        c.V0 = 0x1;
        // Flag 0x800A05BC is set to 1 before the write through 0x800A0578, so it already reads 1
        // when that last word is stored.
        psm.WriteU32(0x800A0000 + 0x5BC, c.V0);
        psm.WriteU32(c.V1, c.A0);
        c.RA = psm.ReadU32(c.SP + 24);
        c.S1 = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP += 32;
    }
}
