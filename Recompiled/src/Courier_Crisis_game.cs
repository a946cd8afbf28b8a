/*
 * Sets up and runs a full-screen flat quad, copies between the two 256-line halves of a 320-wide
 * frame buffer, loads TIM images and keeps a set of frame counters, all through the GPU library
 * calls. Every method works on the shared CpuContext: arguments go in A0–A3 plus the stack slot at
 * SP+16, results come back in V0, and RA and the S registers used are saved in a stack frame and
 * restored before returning. func_80011310 clears the GP+16 flag, prepares the draw and display
 * environments, and sets GP+16 to 1 at its end; func_8001182C checks that flag each frame before
 * it draws the quad and moves an 80x80 tile. func_8001161C clears the flag again, and
 * func_800116FC resets the counters that func_8001173C advances.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Builds the semi-transparent flat quad at 2148270080+6560 with colour 8,8,8, prepares a
        /// draw-mode primitive at 2148270080-1232, and clears a 320x512 area of the frame buffer
        /// from 0,0 to black. It also zeroes the word at GP+32 and sets GP+28 to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011250(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.SP -= (uint)(40);
            mem.WriteU32((uint)(c.SP + 32), c.S0);
            // S0 keeps the quad address so it can be reloaded into A0 after SetPolyF4 returns.
            c.S0 = 2148270080 + 6560;
            c.V0 = 1;
            mem.WriteU32((uint)(c.SP + 36), c.RA);
            mem.WriteU32((uint)(c.GP + 32), 0);
            mem.WriteU32((uint)(c.GP + 28), c.V0);
            c.A0 = c.S0;
            // RA is loaded with the resume address before every call, as a jump-and-link would do;
            // callees that save and restore RA rely on it.
            c.RA = 2147553912;
            SetPolyF4_game(c, m);
            c.A0 = c.S0;
            c.V0 = 8;
            c.At = 2148270080;
            // The three bytes after the 4-byte tag are the quad's red, green and blue, all set to
            // 8. SetPolyF4 runs first so the header it writes is in place before the colour and
            // the semi-transparent bit are set.
            mem.WriteU8((uint)(c.At + 6564), (byte)(c.V0));
            c.At = 2148270080;
            mem.WriteU8((uint)(c.At + 6565), (byte)(c.V0));
            c.At = 2148270080;
            mem.WriteU8((uint)(c.At + 6566), (byte)(c.V0));
            c.A1 = 1;
            c.RA = 2147553952;
            SetSemiTrans_game(c, m);
            // GetTPage(0, 2, 0, 0): texture mode 0, blend rate 2, page origin 0,0. Only the low 16
            // bits of its result are passed on as the draw mode's page.
            c.A0 = 0;
            c.A1 = 2;
            c.A2 = 0;
            c.A3 = 0;
            c.RA = 2147553972;
            GetTPage_game(c, m);
            c.A0 = 2148270080;
            c.A0 -= 1232;
            c.A1 = 1;
            c.A2 = 1;
            c.A3 = c.V0 & 65535;
            // SetDrawMode's fifth argument goes in the stack slot at SP+16; 0 there is a zero
            // pointer for the texture-window rectangle.
            mem.WriteU32((uint)(c.SP + 16), 0);
            c.RA = 2147554000;
            SetDrawMode_game(c, m);
            // The RECT at SP+24 is x 0, y 0, w 320, h 512. With colour arguments 0,0,0, ClearImage
            // blanks both 256-line halves.
            c.A0 = c.SP + 24;
            c.A1 = 0;
            c.A2 = 0;
            c.A3 = 0;
            c.V0 = 320;
            mem.WriteU16((uint)(c.SP + 28), (ushort)(c.V0));
            c.V0 = 512;
            mem.WriteU16((uint)(c.SP + 24), (ushort)0);
            mem.WriteU16((uint)(c.SP + 26), (ushort)0);
            mem.WriteU16((uint)(c.SP + 30), (ushort)(c.V0));
            c.RA = 2147554044;
            ClearImage_game(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 36));
            c.S0 = mem.ReadU32((uint)(c.SP + 32));
            c.SP += (uint)(40);
        }
        /// <summary>
        /// Resets the display for a new screen. It waits for drawing and vertical sync, reserves a
        /// buffer below an address from func_80086CAC, and rebuilds the full-screen quad. It then
        /// copies one 320x256 half of the frame buffer over the other, sets a 320x240 display, and
        /// loads a TIM chosen from func_8006DA00's result. It ends by setting GP+16 to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011310(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.SP -= (uint)(192);
            mem.WriteU32((uint)(c.SP + 184), c.RA);
            mem.WriteU32((uint)(c.SP + 180), c.S3);
            mem.WriteU32((uint)(c.SP + 176), c.S2);
            mem.WriteU32((uint)(c.SP + 172), c.S1);
            mem.WriteU32((uint)(c.SP + 168), c.S0);
            // Clearing GP+16 keeps func_8001182C from drawing until this function sets it again at
            // the end. The word at 2148139008+3704 chooses the tile row there.
            c.At = 2148139008;
            mem.WriteU32((uint)(c.At + 3704), 0);
            mem.WriteU32((uint)(c.GP + 16), 0);
            c.A0 = 0;
            c.RA = 2147554108;
            DrawSync_game(c, m);
            c.A0 = 0;
            c.RA = 2147554116;
            VSync_game(c, m);
            c.RA = 2147554124;
            func_80086CAC(c, m);
            c.A0 = 270;
            c.S0 = c.V0;
            c.RA = 2147554136;
            // func_8005C418 is given 270, the same id used below as the default. Its V0 result is
            // treated as a byte size.
            func_8005C418(c, m);
            c.S1 = 2148270080 + 6560;
            c.A0 = c.S1;
            // Adding 2047 and masking with 4294965248 (-2048 as a signed word) rounds the size up
            // to a multiple of 2048; for example, 5000 becomes 6144. S0 is then moved down by that
            // amount.
            c.V0 += 2047;
            c.V1 = 4294965248;
            c.V0 = c.V0 & c.V1;
            c.S0 -= c.V0;
            // GP+24, the frame counter at GP+8 and the draw count at GP+20 restart at zero, so
            // func_8001182C draws the quad on its next three passes.
            mem.WriteU32((uint)(c.GP + 24), 0);
            mem.WriteU32((uint)(c.GP + 8), 0);
            mem.WriteU32((uint)(c.GP + 20), 0);
            // S3 lies 1024 bytes below that space. It is the destination handed to func_8005C430,
            // and OpenTIM later reads it as a TIM.
            c.S3 = c.S0 - 1024;
            c.RA = 2147554184;
            SetPolyF4_game(c, m);
            c.A0 = c.S1;
            c.V0 = 8;
            c.At = 2148270080;
            mem.WriteU8((uint)(c.At + 6564), (byte)(c.V0));
            c.At = 2148270080;
            mem.WriteU8((uint)(c.At + 6565), (byte)(c.V0));
            c.At = 2148270080;
            mem.WriteU8((uint)(c.At + 6566), (byte)(c.V0));
            c.A1 = 1;
            c.RA = 2147554224;
            SetSemiTrans_game(c, m);
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32((uint)(c.V0 + 6120));
            if (c.V0 == 0)
            {
                goto L_8001140C;
            }
            c.S2 = c.SP + 72;
            c.A0 = c.S2;
            c.A1 = 0;
            c.A2 = 0;
            c.A3 = 320;
            c.S1 = 320;
            c.S0 = 256;
            c.V0 = 256;
            c.At = 2148270080;
            // The quad's four vertices are written as x,y pairs (0,0), (320,0), (0,256) and
            // (320,256), covering the whole 320x256 draw area.
            mem.WriteU16((uint)(c.At + 6568), (ushort)0);
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6570), (ushort)0);
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6572), (ushort)(c.S1));
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6574), (ushort)0);
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6576), (ushort)0);
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6578), (ushort)(c.S0));
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6580), (ushort)(c.S1));
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6582), (ushort)(c.S0));
            // Height 256 is SetDefDrawEnv's fifth argument, passed in the stack slot at SP+16.
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            c.RA = 2147554344;
            SetDefDrawEnv_game(c, m);
            c.A0 = 0;
            c.A1 = 2;
            c.A2 = 0;
            c.A3 = 0;
            c.RA = 2147554364;
            GetTPage_game(c, m);
            c.A0 = c.S2;
            // The page from GetTPage is stored 20 bytes into the DRAWENV at SP+72, its
            // texture-page field, before PutDrawEnv applies it.
            mem.WriteU16((uint)(c.SP + 92), (ushort)(c.V0));
            c.RA = 2147554376;
            PutDrawEnv_game(c, m);
            c.A0 = 2148139008;
            c.A0 += 5996;
            c.A1 = 0;
            // The source RECT at 2148139008+5996 gets its x through the halfword at GP+2652 and y
            // 0 at +5998. A1 and A2 give the destination 0,256.
            mem.WriteU16((uint)(c.GP + 2652), (ushort)0);
            c.At = 2148139008;
            mem.WriteU16((uint)(c.At + 5998), (ushort)0);
            c.A2 = 256;
            goto L_800114C4;
        L_8001140C:
            c.S2 = c.SP + 72;
            c.A0 = c.S2;
            c.A1 = 0;
            c.A2 = 0;
            c.A3 = 320;
            c.S1 = 320;
            c.S0 = 256;
            c.V0 = 256;
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6568), (ushort)0);
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6570), (ushort)0);
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6572), (ushort)(c.S1));
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6574), (ushort)0);
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6576), (ushort)0);
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6578), (ushort)(c.S0));
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6580), (ushort)(c.S1));
            c.At = 2148270080;
            mem.WriteU16((uint)(c.At + 6582), (ushort)(c.S0));
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            c.RA = 2147554508;
            SetDefDrawEnv_game(c, m);
            c.A0 = 0;
            c.A1 = 2;
            c.A2 = 0;
            c.A3 = 0;
            c.RA = 2147554528;
            GetTPage_game(c, m);
            c.A0 = c.S2;
            mem.WriteU16((uint)(c.SP + 92), (ushort)(c.V0));
            c.RA = 2147554540;
            PutDrawEnv_game(c, m);
            c.A0 = 2148139008;
            c.A0 += 5996;
            c.A1 = 0;
            c.A2 = 0;
            mem.WriteU16((uint)(c.GP + 2652), (ushort)0);
            c.At = 2148139008;
            // In this branch the source y is 256 and the destination is 0,0.
            mem.WriteU16((uint)(c.At + 5998), (ushort)(c.S0));
        L_800114C4:
            c.At = 2148139008;
            // Both branches join here to set the source width to 320 and height to 256; S1 still
            // holds 320 and S0 holds 256.
            mem.WriteU16((uint)(c.At + 6000), (ushort)(c.S1));
            c.At = 2148139008;
            mem.WriteU16((uint)(c.At + 6002), (ushort)(c.S0));
            c.RA = 2147554592;
            MoveImage_game(c, m);
            // SetDefDispEnv(SP+48, 0, 0, 320, 240) shows a 320x240 area from the top of the frame
            // buffer. SetDispMask(1) then turns display output on.
            c.V0 = 240;
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            c.S0 = c.SP + 48;
            c.A0 = c.S0;
            c.A1 = 0;
            c.A2 = 0;
            c.A3 = 320;
            c.RA = 2147554624;
            SetDefDispEnv_game(c, m);
            c.A0 = c.S0;
            c.RA = 2147554632;
            PutDispEnv_game(c, m);
            c.A0 = 1;
            c.RA = 2147554640;
            SetDispMask_game(c, m);
            c.RA = 2147554648;
            func_8006DA00(c, m);
            // V1 is compared unsigned. 1 picks 1074, 2 picks 1075, 3 picks 1076 and 4 picks 1073;
            // 0 or any other value falls back to 270.
            c.V1 = c.V0;
            c.V0 = 2;
            if (c.V1 == c.V0)
            {
                c.V0 = c.V1 < 3 ? 1u : 0u;
                goto L_800115BC;
            }
            c.V0 = c.V1 < 3 ? 1u : 0u;
            if (c.V0 == 0)
            {
                goto L_800115AC;
            }
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                goto L_800115B4;
            }
            c.A0 = 270;
            goto L_800115C4;
        L_800115AC:
            c.V0 = 1;
            c.V0 = 3;
            if (c.V1 == c.V0)
            {
                c.V0 = 4;
                goto L_800115C0;
            }
            c.V0 = 4;
            if (c.V1 == c.V0)
            {
                goto L_800115C2;
            }
            c.A0 = 270;
            goto L_800115C4;
        L_800115B4:
            c.A0 = 1074;
            goto L_800115C4;
        L_800115BC:
            c.A0 = 1075;
            goto L_800115C4;
        L_800115C0:
            c.A0 = 1076;
            goto L_800115C4;
        L_800115C2:
            c.A0 = 1073;
        L_800115C4:
            c.A1 = c.S3;
            c.RA = 2147554752;
            func_8005C430(c, m);
            c.A0 = c.S3;
            c.RA = 2147554760;
            OpenTIM_game(c, m);
            c.A0 = c.SP + 24;
            c.RA = 2147554768;
            // ReadTIM fills the TIM_IMAGE at SP+24 and returns 0 when it finds no image. The pixel
            // rectangle pointer lands at SP+36 and the pixel data pointer at SP+40.
            ReadTIM_game(c, m);
            if (c.V0 != 0)
            {
                goto L_800115F0;
            }
            c.V0 = 1;
            goto L_8001161C;
        L_800115F0:
            c.A1 = mem.ReadU32((uint)(c.SP + 40));
            // Pixel data is uploaded with LoadImage only when its pointer is non-zero. Every path
            // ends with V0 = 1.
            if (c.A1 != 0)
            {
                goto L_80011608;
            }
            c.V0 = 1;
            goto L_8001161C;
        L_80011608:
            c.V0 = 1;
            c.A0 = mem.ReadU32((uint)(c.SP + 36));
            c.RA = 2147554804;
            LoadImage_game(c, m);
            c.V0 = 1;
        L_8001161C:
            mem.WriteU32((uint)(c.GP + 16), c.V0);
            c.RA = mem.ReadU32((uint)(c.SP + 184));
            c.S3 = mem.ReadU32((uint)(c.SP + 180));
            c.S2 = mem.ReadU32((uint)(c.SP + 176));
            c.S1 = mem.ReadU32((uint)(c.SP + 172));
            c.S0 = mem.ReadU32((uint)(c.SP + 168));
            c.SP += (uint)(192);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001161C(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.SP -= (uint)(128);
            mem.WriteU32((uint)(c.SP + 120), c.RA);
            c.At = 2148139008;
            mem.WriteU32((uint)(c.At + 3704), 0);
            mem.WriteU32((uint)(c.GP + 16), 0);
            c.A0 = 0;
            c.RA = 2147554872;
            DrawSync_game(c, m);
            c.A0 = 0;
            c.RA = 2147554880;
            VSync_game(c, m);
            c.A0 = c.SP + 24;
            c.A1 = 0;
            c.A2 = 0;
            c.V0 = 256;
            c.A3 = 320;
            // The 256-line height is SetDefDrawEnv's fifth argument, passed in the SP+16 slot.
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            c.RA = 2147554908;
            SetDefDrawEnv_game(c, m);
            c.A0 = c.SP + 24;
            c.RA = 2147554916;
            PutDrawEnv_game(c, m);
            c.A0 = 2148139008;
            c.A0 += 5996;
            c.A1 = 0;
            c.V0 = 320;
            c.At = 2148139008;
            // The source RECT is 0,0,320,256 at 2148139008+5996; MoveImage copies it to 0,256.
            mem.WriteU16((uint)(c.At + 6000), (ushort)(c.V0));
            c.V0 = 256;
            mem.WriteU16((uint)(c.GP + 2652), (ushort)0);
            c.At = 2148139008;
            mem.WriteU16((uint)(c.At + 5998), (ushort)0);
            c.At = 2148139008;
            mem.WriteU16((uint)(c.At + 6002), (ushort)(c.V0));
            c.A2 = 256;
            c.RA = 2147554972;
            MoveImage_game(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 120));
            c.SP += (uint)(128);
        }
        /// <summary>
        /// Sets the word at GP+2144 to 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800116AC(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.V0 = 2;
            mem.WriteU32((uint)(c.GP + 2144), c.V0);
        }
        /// <summary>
        /// Turns a packed value in A1 into the frame-buffer position for LoadClut and keeps A0 as
        /// the CLUT data. x is 512 plus bits 6-8 of A1 (A1 &amp; 448), and y is 511 minus bits
        /// 9-13. For example, A1 = 1600 gives x = 512+64 = 576 and y = 511-3 = 508.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800116BC(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.SP -= (uint)(24);
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            c.A2 = c.A1;
            c.V1 = c.A2 & 256;
            c.A1 = c.A2 & 192;
            c.A1 += 512;
            // The shift is arithmetic, but the mask to 31 keeps only five bits, so y always falls
            // in 480-511.
            c.A2 = (uint)(((int)(c.A2)) >> 9);
            c.A2 = c.A2 & 31;
            c.V0 = 511;
            c.A1 = c.V1 + c.A1;
            c.A2 = c.V0 - c.A2;
            c.RA = 2147555052;
            LoadClut_game(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 16));
            c.SP += (uint)(24);
        }
        /// <summary>
        /// Zeroes the six words at GP+2452, 2404, 1740, 2032, 2660 and 2856, which func_8001173C
        /// advances. The writes sit inside a critical section so interrupt-driven code cannot run
        /// between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800116FC(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.SP -= (uint)(24);
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            c.RA = 2147555084;
            SwEnterCriticalSection(c, m);
            mem.WriteU32((uint)(c.GP + 2452), 0);
            mem.WriteU32((uint)(c.GP + 2404), 0);
            mem.WriteU32((uint)(c.GP + 1740), 0);
            mem.WriteU32((uint)(c.GP + 2032), 0);
            mem.WriteU32((uint)(c.GP + 2660), 0);
            mem.WriteU32((uint)(c.GP + 2856), 0);
            c.RA = 2147555116;
            SwExitCriticalSection(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 16));
            c.SP += (uint)(24);
        }
        /// <summary>
        /// Adds one to the counters at GP+2452, GP+1740, GP+2404 and GP+2032. When the halfword
        /// pointed to by GP+2020 is non-zero, it adds the step at GP+4 to the accumulator at
        /// GP+2856, unless func_8006343C returns non-zero. A step that would pass 1068498944 pins
        /// the accumulator at 1073741823 instead. Every path ends by masking the accumulator to 30
        /// bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001173C(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.V0 = mem.ReadU32((uint)(c.GP + 2452));
            c.V0 += 1;
            mem.WriteU32((uint)(c.GP + 2452), c.V0);
            c.V0 = mem.ReadU32((uint)(c.GP + 2452));
            c.V0 = mem.ReadU32((uint)(c.GP + 1740));
            c.A0 = mem.ReadU32((uint)(c.GP + 2020));
            c.V0 += 1;
            mem.WriteU32((uint)(c.GP + 1740), c.V0);
            c.V0 = mem.ReadU32((uint)(c.GP + 1740));
            c.V0 = mem.ReadU32((uint)(c.GP + 2404));
            c.V1 = mem.ReadU32((uint)(c.GP + 2032));
            c.SP -= (uint)(24);
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            c.V0 += 1;
            c.V1 += 1;
            mem.WriteU32((uint)(c.GP + 2404), c.V0);
            mem.WriteU32((uint)(c.GP + 2032), c.V1);
            c.V0 = mem.ReadU32((uint)(c.GP + 2032));
            // A null pointer at GP+2020, or a zero halfword behind it, skips the update but still
            // reaches the final mask.
            if (c.A0 == 0)
            {
                goto L_80011824;
            }
            c.V0 = (uint)(((int)(short)mem.ReadU16((uint)c.A0)));
            if (c.V0 == 0)
            {
                c.V0 = 1073676288;
                goto L_80011824;
            }
            c.V0 = 1073676288;
            c.A0 = mem.ReadU32((uint)(c.GP + 2856));
            // 1073676288 | 65534 is 1073741822, so an accumulator already at 1073741823 or above
            // is left alone.
            c.V0 = c.V0 | 65534;
            c.V0 = ((int)(c.V0)) < ((int)(c.A0)) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = 1068498944;
                goto L_80011824;
            }
            c.V0 = 1068498944;
            c.V1 = mem.ReadU32((uint)(c.GP + 4));
            // 1068498944 minus the accumulator is the room left. If the step is larger, GP+2660 is
            // set to 1 and the saturating path is taken. For example, accumulator 1068000000 and
            // step 600000 leave room 498944, so it saturates.
            c.V0 -= c.A0;
            c.V0 = ((int)(c.V0)) < ((int)(c.V1)) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 1;
                goto L_8001179C;
            }
            c.V0 = 1;
            mem.WriteU32((uint)(c.GP + 2660), c.V0);
            c.RA = 2147555284;
            // In both cases a non-zero result from func_8006343C skips the store to GP+2856.
            func_8006343C(c, m);
            if (c.V0 != 0)
            {
                c.V0 = 1073676288;
                goto L_80011824;
            }
            c.V0 = 1073676288;
            c.V0 = c.V0 | 65535;
            goto L_800117F4;
        L_8001179C:
            c.RA = 2147555308;
            func_8006343C(c, m);
            if (c.V0 != 0)
            {
                goto L_80011824;
            }
            c.V0 = mem.ReadU32((uint)(c.GP + 2856));
            c.V1 = mem.ReadU32((uint)(c.GP + 4));
            c.V0 = c.V0 + c.V1;
        L_800117F4:
            mem.WriteU32((uint)(c.GP + 2856), c.V0);
        L_80011824:
            c.V0 = mem.ReadU32((uint)(c.GP + 2856));
            // Masking with 1073741823 keeps only bits 0-29 of GP+2856.
            c.V1 = 1073676288;
            c.V1 = c.V1 | 65535;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32((uint)(c.GP + 2856), c.V0);
            c.RA = mem.ReadU32((uint)(c.SP + 16));
            c.SP += (uint)(24);
        }
        /// <summary>
        /// Runs once per frame. It calls func_80075CEC, then func_8001173C and func_80083070, or
        /// func_80085F94 when the word at 2148139008+6432 is set. It then calls an optional handler
        /// whose address is at 2148139008+5336, followed by func_80081A8C. Only while GP+16 is
        /// non-zero does it draw the quad and copy an 80x80 tile to 16,144.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001182C(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.SP -= (uint)(24);
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            c.RA = 2147555388;
            func_80075CEC(c, m);
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32((uint)(c.V0 + 6432));
            if (c.V0 != 0)
            {
                goto L_80011888;
            }
            c.RA = 2147555432;
            func_8001173C(c, m);
            c.RA = 2147555440;
            func_80083070(c, m);
            goto L_8001189C;
        L_80011888:
            c.RA = 2147555416;
            func_80085F94(c, m);
        L_8001189C:
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32((uint)(c.V0 + 5336));
            if (c.V0 == 0)
            {
                goto L_800118C4;
            }
            c.RA = 2147555468;
            // The handler is called through the dispatcher at the address held in V0; a zero
            // address skips the call.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        L_800118C4:
            c.RA = 2147555476;
            func_80081A8C(c, m);
            c.V0 = mem.ReadU32((uint)(c.GP + 16));
            if (c.V0 == 0)
            {
                goto L_80011998;
            }
            // The quad is drawn only while the count at GP+20 is below 3. The count stops at 3, so
            // after func_80011310 zeroes it, the quad is drawn on three passes.
            c.V1 = mem.ReadU32((uint)(c.GP + 20));
            c.V0 = ((int)(c.V1)) < 3 ? 1u : 0u;
            if (c.V0 != 0)
            {
                goto L_80011900;
            }
            c.V0 = c.V1 + 1;
            goto L_8001190C;
        L_80011900:
            c.V0 = c.V1 + 1;
            mem.WriteU32((uint)(c.GP + 20), c.V0);
            c.A0 = 2148270080;
            c.A0 += 6560;
            c.RA = 2147555532;
            DrawPrim_game(c, m);
        L_8001190C:
            c.V0 = mem.ReadU32((uint)(c.GP + 8));
            c.V0 += 1;
            mem.WriteU32((uint)(c.GP + 8), c.V0);
            c.V0 = ((int)(c.V0)) < 7 ? 1u : 0u;
            if (c.V0 != 0)
            {
                goto L_80011954;
            }
            c.V0 = mem.ReadU32((uint)(c.GP + 12));
            mem.WriteU32((uint)(c.GP + 8), 0);
            c.V0 += 1;
            mem.WriteU32((uint)(c.GP + 12), c.V0);
            c.V0 = ((int)(c.V0)) < 8 ? 1u : 0u;
            if (c.V0 != 0)
            {
                goto L_80011954;
            }
            mem.WriteU32((uint)(c.GP + 12), 0);
        L_80011954:
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32((uint)(c.V0 + 3704));
            if (c.V0 == 0)
            {
                goto L_80011974;
            }
            c.V0 = 336;
            c.V1 = mem.ReadU32((uint)(c.GP + 12));
            goto L_8001197C;
        L_80011974:
            c.V0 = 336;
            c.V1 = mem.ReadU32((uint)(c.GP + 12));
            c.V0 = 256;
        L_8001197C:
            c.At = 2148139008;
            mem.WriteU16((uint)(c.At + 5998), (ushort)(c.V0));
            c.V0 = 80;
            c.At = 2148139008;
            mem.WriteU16((uint)(c.At + 6000), (ushort)(c.V0));
            c.At = 2148139008;
            mem.WriteU16((uint)(c.At + 6002), (ushort)(c.V0));
            // x = (GP+12 & 3) * 80, built as ((v<<2)+v)<<4. GP+12 = 6 gives 2*80 = 160, so x is
            // always one of 0, 80, 160 or 240.
            c.V1 = c.V1 & 3;
            c.V0 = c.V1 << 2;
            c.V0 += c.V1;
            c.V0 = c.V0 << 4;
            mem.WriteU16((uint)(c.GP + 2652), (ushort)(c.V0));
            c.A0 = 2148139008;
            c.A0 += 5996;
            // The 80x80 RECT at 2148139008+5996 is copied to 16,144 in the frame buffer.
            c.A1 = 16;
            c.A2 = 144;
            c.RA = 2147555700;
            MoveImage_game(c, m);
        L_80011998:
            c.RA = mem.ReadU32((uint)(c.SP + 16));
            c.SP += (uint)(24);
        }
        /// <summary>
        /// Loads a TIM from A0 into the frame buffer. A1 and A2 give an inclusive range of CLUT
        /// entries that get bit 15 set, and entry 0 is cleared. The CLUT is uploaded, then the
        /// pixels are uploaded and copied beside themselves. V0 is 0 when ReadTIM finds no image
        /// and 1 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011984(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            c.SP -= (uint)(32);
            mem.WriteU32((uint)(c.SP + 20), c.S1);
            // S1 and S0 keep the range start and end across the calls.
            c.S1 = c.A1;
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            mem.WriteU32((uint)(c.SP + 24), c.RA);
            c.S0 = c.A2;
            c.RA = 2147555744;
            OpenTIM_game(c, m);
            c.A0 = 2148270080;
            c.A0 -= 1220;
            c.RA = 2147555760;
            // The TIM_IMAGE at 2148270080-1220 receives the CLUT rect at -1216, the CLUT data at
            // -1212, the pixel rect at -1208 and the pixel data at -1204.
            ReadTIM_game(c, m);
            // A zero from ReadTIM returns at once, with V0 still 0.
            if (c.V0 == 0)
            {
                goto L_80011A58;
            }
            c.V0 = 0;
            c.V0 = 2148270080;
            c.V0 = mem.ReadU32((uint)(c.V0 - 1212));
            if (c.V0 == 0)
            {
                goto L_80011A48;
            }
            // Entry 0 is cleared in either case. The loop runs only when the start is positive and
            // not past the end.
            if (((int)(c.S1)) > 0)
            {
                goto L_80011A08;
            }
            mem.WriteU16((uint)c.V0, (ushort)0);
            goto L_80011A1C;
        L_80011A08:
            mem.WriteU16((uint)c.V0, (ushort)0);
            c.A1 = c.S1;
            c.V0 = ((int)(c.S0)) < ((int)(c.A1)) ? 1u : 0u;
            if (c.V0 != 0)
            {
                goto L_80011A1C;
            }
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 2148270080;
                c.V0 = mem.ReadU32((uint)(c.V0 - 1212));
                // Entries are 16-bit, so index A1 is doubled to get the byte offset. With A1 = 3
                // and A2 = 5, entries 3, 4 and 5 get 32768 ORed in.
                c.V1 = c.A1 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU16((uint)c.V1);
                c.A1 += 1;
                c.V0 = c.V0 | 32768;
                mem.WriteU16((uint)c.V1, (ushort)c.V0);
                c.V0 = ((int)(c.S0)) < ((int)(c.A1)) ? 1u : 0u;
            } while (c.V0 == 0);
        L_80011A1C:
            c.A0 = 2148270080;
            c.A0 = mem.ReadU32((uint)(c.A0 - 1216));
            c.A1 = 2148270080;
            c.A1 = mem.ReadU32((uint)(c.A1 - 1212));
            c.RA = 2147555880;
            // DrawSync waits for the CLUT transfer to finish before the pixel upload begins.
            LoadImage_game(c, m);
            c.A0 = 0;
            c.RA = 2147555888;
            DrawSync_game(c, m);
        L_80011A48:
            c.A1 = 2148270080;
            c.A1 = mem.ReadU32((uint)(c.A1 - 1204));
            if (c.A1 == 0)
            {
                goto L_80011AA0;
            }
            c.A0 = 2148270080;
            c.A0 = mem.ReadU32((uint)(c.A0 - 1208));
            c.RA = 2147555924;
            LoadImage_game(c, m);
            c.A0 = 0;
            c.RA = 2147555932;
            DrawSync_game(c, m);
            c.A0 = 2148270080;
            c.A0 = mem.ReadU32((uint)(c.A0 - 1208));
            // MoveImage copies the pixel rectangle to x + w, y, right next to itself; a rect at
            // 640,0 with width 64 is copied to 704,0.
            c.V0 = (uint)(((int)(short)mem.ReadU16((uint)c.A0)));
            c.A1 = (uint)(((int)(short)mem.ReadU16((uint)(c.A0 + 4))));
            c.A2 = (uint)(((int)(short)mem.ReadU16((uint)(c.A0 + 2))));
            c.A1 = c.V0 + c.A1;
            c.RA = 2147555964;
            MoveImage_game(c, m);
            c.A0 = 0;
            c.RA = 2147555972;
            DrawSync_game(c, m);
        L_80011AA0:
            c.V0 = 1;
        L_80011A58:
            c.RA = mem.ReadU32((uint)(c.SP + 24));
            c.S1 = mem.ReadU32((uint)(c.SP + 20));
            c.S0 = mem.ReadU32((uint)(c.SP + 16));
            c.SP += (uint)(32);
        }
    }
}
