/*
 * Runs a startup sequence: it sets up the CD, pad, graphics and sound libraries, shows four still
 * images read from disc, loads one more file into memory at 2149056512, and ends with shutdown
 * calls. Each image is loaded the same way: search the disc, round the size up to whole sectors,
 * read into the buffer whose address sits at GP+44, poll the read until it finishes, parse it as a
 * TIM and upload it with LoadImage. Screens are held for a fixed number of VSyncs, and two of them
 * also wait for a pad press and its release. PadInit_main must run before PadRead_main, because it
 * seeds the word at 2149449728+5500 that PadRead_main complements. The four short stubs forward to
 * Dispatcher.Call with a selector in T1.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

using s64 = System.Int64;
using u64 = System.UInt64;
using s32 = System.Int32;
using u32 = System.UInt32;
using s16 = System.Int16;
using u16 = System.UInt16;
using s8  = System.SByte;
using u8  = System.Byte;

namespace Recompiled {
/// <summary>
/// main
/// </summary>
public static partial class Courier_Crisis_main {

    /// <summary>
    /// Drives the whole startup in a fixed order: library setup, three image screens, a dimmed
    /// fourth screen built with MoveImage, then a retried load of one file to 2149056512, then the
    /// shutdown calls. RA and S0–S3 are saved in a 128-byte frame and restored at the end, so the
    /// caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C1618(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Frame layout: SP+16 holds a fifth call argument, SP+24 a RECT for MoveImage, SP+32 a
        // POLY_F4, SP+56 four CdMix bytes, SP+64 and SP+96 reply buffers for CD commands, SP+72
        // the CdSearchFile result, and SP+104..123 the saved registers.
        c.SP -= 128;
        a.WriteU32(c.SP + 120, c.RA);
        a.WriteU32(c.SP + 116, c.S3);
        a.WriteU32(c.SP + 112, c.S2);
        a.WriteU32(c.SP + 108, c.S1);
        a.WriteU32(c.SP + 104, c.S0);
        c.RA = 2149324340;
        func_801C0BB0(c, m);
        // S2 carries the CdRead mode 128 into the first image loop. It is set again before each
        // later search because every image loop reads it as the third CdRead argument.
        c.S2 = 128;
        c.RA = 2149324348;
        ResetCallback_main(c, m);
        c.RA = 2149324356;
        CdInit_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324364;
        func_801C32F0(c, m);
        c.A0 = 0u;
        c.RA = 2149324372;
        PadInit_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324380;
        ResetGraph_main(c, m);
        c.RA = 2149324388;
        InitGeom_main(c, m);
        // Both geometry offsets are 160.
        c.A0 = 160;
        c.A1 = 160;
        c.RA = 2149324400;
        SetGeomOffset_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324408;
        SetGraphDebug_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324416;
        SetDispMask_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324424;
        VSync_main(c, m);
        c.RA = 2149324432;
        SpuInit_main(c, m);
        // Master and CD volume get 16383 on both channels, then CD mixing is switched on with the
        // value 1.
        c.A0 = 16383;
        c.A1 = 16383;
        c.RA = 2149324444;
        SpuSetCommonMasterVolume(c, m);
        c.A0 = 16383;
        c.A1 = 16383;
        c.RA = 2149324456;
        SpuSetCommonCDVolume(c, m);
        c.A0 = 1;
        c.RA = 2149324464;
        SpuSetCommonCDMix(c, m);
        // CdControl and CdControlB share the reply buffer at S0 = SP+64. The command codes 12 and
        // 13 are passed exactly as given, with no parameter pointer.
        c.A0 = 12;
        c.A1 = 0u;
        c.S0 = c.SP + 64;
        c.A2 = c.S0;
        // All four attenuation bytes at SP+56..59 become 127 before their address is handed to
        // CdMix.
        c.V0 = 127;
        a.WriteU8(c.SP + 56, (byte)c.V0);
        a.WriteU8(c.SP + 57, (byte)c.V0);
        a.WriteU8(c.SP + 58, (byte)c.V0);
        a.WriteU8(c.SP + 59, (byte)c.V0);
        c.RA = 2149324504;
        CdControl_main(c, m);
        c.A0 = 13;
        c.A1 = 0u;
        c.A2 = c.S0;
        c.RA = 2149324520;
        CdControlB_main(c, m);
        c.A0 = c.SP + 56;
        c.RA = 2149324528;
        CdMix_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324536;
        VSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324544;
        VSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324552;
        VSync_main(c, m);
        // Sets shared globals. GP+44 gets the load buffer 2147549184, which every CdRead below
        // uses. GP+12 = 320 and GP+16 = 240 are read back later as a MoveImage size. A RECT at
        // 2149449728+5336 is set to {0,0,320,240}, and ClearImage fills it with colour 0,0,0 from
        // A1..A3.
        c.A0 = 2149449728;
        c.A0 = c.A0 + 5336;
        c.A1 = 0u;
        c.A2 = 0u;
        c.V0 = 2147549184;
        c.V1 = 320;
        a.WriteU32(c.GP + 44, c.V0);
        c.V0 = 240;
        a.WriteU32(c.GP + 12, c.V1);
        a.WriteU32(c.GP + 16, c.V0);
        a.WriteU16(c.A0, (ushort)0);
        c.At = 2149449728;
        a.WriteU16(c.At + 5338, (ushort)0);
        c.At = 2149449728;
        a.WriteU16(c.At + 5340, (ushort)c.V1);
        c.At = 2149449728;
        a.WriteU16(c.At + 5342, (ushort)c.V0);
        c.A3 = 0u;
        c.RA = 2149324628;
        ClearImage_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324636;
        func_801C0C74(c, m);
        // The first image is named by the string at 2149318656+56. CdSearchFile fills the result
        // at SP+72 and returns 0 on a miss; on a miss, func_801C87FC gets the string at +16 and no
        // read is tried.
        c.A1 = 2149318656;
        c.A1 = c.A1 + 56;
        c.A0 = c.SP + 72;
        c.RA = 2149324652;
        CdSearchFile(c, m);
        // S1 counts read attempts, with at most 100 per image.
        c.S1 = 0u;
        if (c.V0 == 0u) {
            c.A0 = 2149318656;
            c.A0 = c.A0 + 16;
            c.RA = 2149324676;
            func_801C87FC(c, m);
        } else {
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The size word at SP+76 is offset 4 of the search result.
                c.S0 = a.ReadU32(c.SP + 76);
                // Command 2 gets the position at the start of the search result before every
                // attempt, so each retry begins from the same place.
                c.A0 = 2u;
                c.A1 = c.SP + 72;
                c.A2 = c.SP + 96;
                // Rounds the size up to whole 2048-byte sectors: a size of 5000 gives
                // (5000+2047)>>11 = 3, and a size of 0 gives 0.
                c.S0 = c.S0 + 2047;
                c.S0 = c.S0 >> 11;
                c.RA = 2149324712;
                CdControlB_main(c, m);
                c.A1 = a.ReadU32(c.GP + 44);
                c.A0 = c.S0;
                c.A2 = c.S2;
                c.RA = 2149324728;
                CdRead_main(c, m);
                // CdReadSync is polled with mode 1. A positive result means sectors are still
                // pending, so the loop waits one VSync and asks again. A result of 0 ends the wait
                // with success; a negative result is an error and falls through to the retry
                // counter.
                c.A0 = 1u;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = 0u;
                    c.RA = 2149324740;
                    CdReadSync_main(c, m);
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    c.A0 = 0u;
                    c.RA = 2149324756;
                    VSync_main(c, m);
                    c.A0 = 1u;
                }
                // On success the buffer is parsed as a TIM: OpenTIM gets the buffer, and ReadTIM
                // fills the TIM_IMAGE at 2149449728+5368, whose prect and paddr fields sit at
                // +5380 and +5384. A zero return or a null paddr leaves the retry loop without an
                // upload; otherwise LoadImage(prect, paddr) runs and the loop ends.
                if (c.V0 == 0u) {
                    c.A0 = a.ReadU32(c.GP + 44);
                    c.RA = 2149324784;
                    OpenTIM_main(c, m);
                    c.A0 = 2149449728;
                    c.A0 = c.A0 + 5368;
                    c.RA = 2149324800;
                    ReadTIM_main(c, m);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = 2149449728;
                    c.A1 = a.ReadU32(c.A1 + 5384);
                    if (c.A1 == 0u) {
                        break;
                    }
                    c.A0 = 2149449728;
                    c.A0 = a.ReadU32(c.A0 + 5380);
                    c.RA = 2149324844;
                    LoadImage_main(c, m);
                    break;
                }
                // Only failed reads reach this point. After the 100th failure S1 is 100 and the
                // loop ends with nothing parsed.
                c.S1 = c.S1 + 1;
                c.V0 = (int)c.S1 < 100 ? 1u : 0u;
            } while (c.V0 != 0u);
        }
        // However the loop ended, the prect left by ReadTIM is set to x 0, y 256 and the same
        // pixels are uploaded again. S0 = 120 is the frame count for the wait after this upload.
        c.V0 = 2149449728;
        c.V0 = a.ReadU32(c.V0 + 5380);
        a.WriteU16(c.V0, (ushort)0);
        c.V1 = 2149449728;
        c.V1 = a.ReadU32(c.V1 + 5380);
        c.V0 = 256;
        a.WriteU16(c.V1 + 2, (ushort)c.V0);
        c.A0 = 2149449728;
        c.A0 = a.ReadU32(c.A0 + 5380);
        c.A1 = 2149449728;
        c.A1 = a.ReadU32(c.A1 + 5384);
        c.S0 = 120;
        c.RA = 2149324924;
        LoadImage_main(c, m);
        c.A0 = 0u;
        c.RA = 2149324932;
        func_801C0C74(c, m);
        // SetDispMask(1) comes only after the first image is in place.
        c.A0 = 1u;
        c.RA = 2149324940;
        SetDispMask_main(c, m);
        // Holds exactly 120 VSyncs: S0 counts down from 120 to 0, one VSync per pass.
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 0u;
            c.RA = 2149324948;
            VSync_main(c, m);
            c.S0 = c.S0 - 1;
        } while ((int)c.S0 > 0);
        // Waits up to 240 more frames and stops early once PadRead_main(1) returns nonzero,
        // meaning some bit of the pad word is cleared.
        c.S0 = 240;
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 0u;
            c.RA = 2149324972;
            VSync_main(c, m);
            c.A0 = 1u;
            c.RA = 2149324980;
            PadRead_main(c, m);
            if (c.V0 != 0u) {
                break;
            }
            c.S0 = c.S0 - 1;
        } while ((int)c.S0 > 0);
        // Then waits frame by frame until PadRead_main returns 0, so a held button must be
        // released before moving on. V0 = 1 on exit feeds the stack argument below.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 1u;
            c.RA = 2149325008;
            PadRead_main(c, m);
            if (c.V0 == 0u) {
                c.V0 = 1u;
                break;
            }
            c.V0 = 1u;
            c.A0 = 0u;
            c.RA = 2149325024;
            VSync_main(c, m);
        }
        // The 1 at SP+16 is the fifth argument to func_801C11DC. The others are the string at +88,
        // the load buffer, 0 and 89.
        a.WriteU32(c.SP + 16, c.V0);
        c.A0 = 2149318656;
        c.A0 = c.A0 + 88;
        c.A1 = 2147549184;
        c.A2 = 0u;
        c.A3 = 89u;
        c.RA = 2149325060;
        func_801C11DC(c, m);
        // The second image uses the same load pattern with the string at +116.
        c.A0 = c.SP + 72;
        c.A1 = 2149318656;
        c.A1 = c.A1 + 116;
        c.S2 = 128;
        c.RA = 2149325080;
        CdSearchFile(c, m);
        c.S1 = 0u;
        if (c.V0 == 0u) {
            c.A0 = 2149318656;
            c.A0 = c.A0 + 16;
            c.RA = 2149325104;
            func_801C87FC(c, m);
        } else {
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.S0 = a.ReadU32(c.SP + 76);
                c.A0 = 2u;
                c.A1 = c.SP + 72;
                c.A2 = c.SP + 96;
                c.S0 = c.S0 + 2047;
                c.S0 = c.S0 >> 11;
                c.RA = 2149325140;
                CdControlB_main(c, m);
                c.A1 = a.ReadU32(c.GP + 44);
                c.A0 = c.S0;
                c.A2 = c.S2;
                c.RA = 2149325156;
                CdRead_main(c, m);
                c.A0 = 1u;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = 0u;
                    c.RA = 2149325168;
                    CdReadSync_main(c, m);
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    c.A0 = 0u;
                    c.RA = 2149325184;
                    VSync_main(c, m);
                    c.A0 = 1u;
                }
                if (c.V0 == 0u) {
                    c.A0 = a.ReadU32(c.GP + 44);
                    c.RA = 2149325212;
                    OpenTIM_main(c, m);
                    c.A0 = 2149449728;
                    c.A0 = c.A0 + 5368;
                    c.RA = 2149325228;
                    ReadTIM_main(c, m);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = 2149449728;
                    c.A1 = a.ReadU32(c.A1 + 5384);
                    if (c.A1 == 0u) {
                        break;
                    }
                    c.A0 = 2149449728;
                    c.A0 = a.ReadU32(c.A0 + 5380);
                    c.RA = 2149325272;
                    LoadImage_main(c, m);
                    break;
                }
                c.S1 = c.S1 + 1;
                c.V0 = (int)c.S1 < 100 ? 1u : 0u;
            } while (c.V0 != 0u);
        }
        // The second image is also uploaded again at (0,256). S0 = 60 sets its display time.
        c.V0 = 2149449728;
        c.V0 = a.ReadU32(c.V0 + 5380);
        a.WriteU16(c.V0, (ushort)0);
        c.V1 = 2149449728;
        c.V1 = a.ReadU32(c.V1 + 5380);
        c.V0 = 256;
        a.WriteU16(c.V1 + 2, (ushort)c.V0);
        c.A0 = 2149449728;
        c.A0 = a.ReadU32(c.A0 + 5380);
        c.A1 = 2149449728;
        c.A1 = a.ReadU32(c.A1 + 5384);
        c.S0 = 60;
        c.RA = 2149325352;
        LoadImage_main(c, m);
        c.A0 = 0u;
        c.RA = 2149325360;
        VSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149325368;
        func_801C0C74(c, m);
        // Counts 60 VSyncs: S0 is decremented after each one and the loop breaks at 0. This screen
        // has no pad check.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 0u;
            c.RA = 2149325376;
            VSync_main(c, m);
            c.S0 = c.S0 - 1;
            if ((int)c.S0 <= 0) {
                break;
            }
            c.V0 = 1u;
        }
        c.V0 = 1u;
        // func_801C11DC is called again with a fifth argument of 1, the string at +144 and 428 in
        // A3.
        a.WriteU32(c.SP + 16, c.V0);
        c.A0 = 2149318656;
        c.A0 = c.A0 + 144;
        c.A1 = 2147549184;
        c.A2 = 0u;
        c.A3 = 428u;
        c.RA = 2149325416;
        func_801C11DC(c, m);
        // The third image uses the string at +176. Here S1 is cleared only inside the found
        // branch; the loop is otherwise the same.
        c.A0 = c.SP + 72;
        c.A1 = 2149318656;
        c.A1 = c.A1 + 176;
        c.S2 = 128;
        c.RA = 2149325436;
        CdSearchFile(c, m);
        if (c.V0 == 0u) {
            c.A0 = 2149318656;
            c.A0 = c.A0 + 16;
            c.RA = 2149325460;
            func_801C87FC(c, m);
        } else {
            c.S1 = 0u;
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.S0 = a.ReadU32(c.SP + 76);
                c.A0 = 2u;
                c.A1 = c.SP + 72;
                c.A2 = c.SP + 96;
                c.S0 = c.S0 + 2047;
                c.S0 = c.S0 >> 11;
                c.RA = 2149325500;
                CdControlB_main(c, m);
                c.A1 = a.ReadU32(c.GP + 44);
                c.A0 = c.S0;
                c.A2 = c.S2;
                c.RA = 2149325516;
                CdRead_main(c, m);
                c.A0 = 1u;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = 0u;
                    c.RA = 2149325528;
                    CdReadSync_main(c, m);
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    c.A0 = 0u;
                    c.RA = 2149325544;
                    VSync_main(c, m);
                    c.A0 = 1u;
                }
                if (c.V0 == 0u) {
                    c.A0 = a.ReadU32(c.GP + 44);
                    c.RA = 2149325572;
                    OpenTIM_main(c, m);
                    c.A0 = 2149449728;
                    c.A0 = c.A0 + 5368;
                    c.RA = 2149325588;
                    ReadTIM_main(c, m);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = 2149449728;
                    c.A1 = a.ReadU32(c.A1 + 5384);
                    if (c.A1 == 0u) {
                        break;
                    }
                    c.A0 = 2149449728;
                    c.A0 = a.ReadU32(c.A0 + 5380);
                    c.RA = 2149325632;
                    LoadImage_main(c, m);
                    break;
                }
                c.S1 = c.S1 + 1;
                c.V0 = (int)c.S1 < 100 ? 1u : 0u;
            } while (c.V0 != 0u);
        }
        c.V0 = 2149449728;
        c.V0 = a.ReadU32(c.V0 + 5380);
        a.WriteU16(c.V0, (ushort)0);
        c.V1 = 2149449728;
        c.V1 = a.ReadU32(c.V1 + 5380);
        c.V0 = 256;
        a.WriteU16(c.V1 + 2, (ushort)c.V0);
        c.A0 = 2149449728;
        c.A0 = a.ReadU32(c.A0 + 5380);
        c.A1 = 2149449728;
        c.A1 = a.ReadU32(c.A1 + 5384);
        // The third screen repeats the first screen's timing: 120 frames, then the press and
        // release gate.
        c.S0 = 120;
        c.RA = 2149325712;
        LoadImage_main(c, m);
        c.A0 = 0u;
        c.RA = 2149325720;
        func_801C0C74(c, m);
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 0u;
            c.RA = 2149325728;
            VSync_main(c, m);
            c.S0 = c.S0 - 1;
        } while ((int)c.S0 > 0);
        c.S0 = 240;
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 0u;
            c.RA = 2149325752;
            VSync_main(c, m);
            c.A0 = 1u;
            c.RA = 2149325760;
            PadRead_main(c, m);
            if (c.V0 != 0u) {
                break;
            }
            c.S0 = c.S0 - 1;
        } while ((int)c.S0 > 0);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 1u;
            c.RA = 2149325788;
            PadRead_main(c, m);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = 0u;
            c.RA = 2149325804;
            VSync_main(c, m);
        }
        // Four VSyncs, then func_801C0C74(0), before the drawing environment is rebuilt.
        c.A0 = 0u;
        c.RA = 2149325820;
        VSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149325828;
        VSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149325836;
        VSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149325844;
        VSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149325852;
        func_801C0C74(c, m);
        // SetDefDrawEnv fills the DRAWENV at 2149449728+5408 from the rect at 5336, with each
        // value sign-extended from 16 bits. The height goes through SP+16 as the fifth argument.
        c.A1 = 2149449728;
        c.A1 = (uint)(short)a.ReadU16(c.A1 + 5336);
        c.A2 = 2149449728;
        c.A2 = (uint)(short)a.ReadU16(c.A2 + 5338);
        c.A3 = 2149449728;
        c.A3 = (uint)(short)a.ReadU16(c.A3 + 5340);
        c.V0 = 2149449728;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 5342);
        c.S0 = 2149449728;
        c.S0 = c.S0 + 5408;
        c.A0 = c.S0;
        a.WriteU32(c.SP + 16, c.V0);
        c.RA = 2149325904;
        SetDefDrawEnv_main(c, m);
        // The GetTPage(0,2,0,0) result is stored into the DRAWENV tpage field at offset 20 (5428)
        // so that PutDrawEnv applies it.
        c.A0 = 0u;
        c.A1 = 2u;
        c.A2 = 0u;
        c.A3 = 0u;
        c.RA = 2149325924;
        GetTPage_main(c, m);
        c.At = 2149449728;
        a.WriteU16(c.At + 5428, (ushort)c.V0);
        c.A0 = c.S0;
        c.RA = 2149325940;
        PutDrawEnv_main(c, m);
        // Builds a POLY_F4 at SP+32 with vertices (0,0), (320,0), (0,256), (320,256) and colour
        // 32,32,32 at SP+36..38. It is marked semi-transparent, drawn directly with DrawPrim, and
        // finished with DrawSync(0).
        c.S0 = c.SP + 32;
        c.A0 = c.S0;
        c.RA = 2149325952;
        SetPolyF4_main(c, m);
        c.A0 = c.S0;
        c.A1 = 1u;
        c.V1 = 320;
        c.V0 = 256;
        a.WriteU16(c.SP + 50, (ushort)c.V0);
        a.WriteU16(c.SP + 54, (ushort)c.V0);
        c.V0 = 32;
        a.WriteU16(c.SP + 40, (ushort)0);
        a.WriteU16(c.SP + 42, (ushort)0);
        a.WriteU16(c.SP + 44, (ushort)c.V1);
        a.WriteU16(c.SP + 46, (ushort)0);
        a.WriteU16(c.SP + 48, (ushort)0);
        a.WriteU16(c.SP + 52, (ushort)c.V1);
        a.WriteU8(c.SP + 36, (byte)c.V0);
        a.WriteU8(c.SP + 37, (byte)c.V0);
        a.WriteU8(c.SP + 38, (byte)c.V0);
        c.RA = 2149326020;
        SetSemiTrans_main(c, m);
        c.A0 = c.S0;
        c.RA = 2149326028;
        DrawPrim_main(c, m);
        c.A0 = 0u;
        c.RA = 2149326036;
        DrawSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149326044;
        VSync_main(c, m);
        // The fourth image uses the string at +204. Unlike the first three, it is not uploaded
        // again at (0,256).
        c.A0 = c.SP + 72;
        c.A1 = 2149318656;
        c.A1 = c.A1 + 204;
        c.S2 = 128;
        c.RA = 2149326064;
        CdSearchFile(c, m);
        c.S1 = 0u;
        if (c.V0 == 0u) {
            c.A0 = 2149318656;
            c.A0 = c.A0 + 16;
            c.RA = 2149326088;
            func_801C87FC(c, m);
        } else {
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.S0 = a.ReadU32(c.SP + 76);
                c.A0 = 2u;
                c.A1 = c.SP + 72;
                c.A2 = c.SP + 96;
                c.S0 = c.S0 + 2047;
                c.S0 = c.S0 >> 11;
                c.RA = 2149326124;
                CdControlB_main(c, m);
                c.A1 = a.ReadU32(c.GP + 44);
                c.A0 = c.S0;
                c.A2 = c.S2;
                c.RA = 2149326140;
                CdRead_main(c, m);
                c.A0 = 1u;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = 0u;
                    c.RA = 2149326152;
                    CdReadSync_main(c, m);
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    c.A0 = 0u;
                    c.RA = 2149326168;
                    VSync_main(c, m);
                    c.A0 = 1u;
                }
                if (c.V0 == 0u) {
                    c.A0 = a.ReadU32(c.GP + 44);
                    c.RA = 2149326196;
                    OpenTIM_main(c, m);
                    c.A0 = 2149449728;
                    c.A0 = c.A0 + 5368;
                    c.RA = 2149326212;
                    ReadTIM_main(c, m);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = 2149449728;
                    c.A1 = a.ReadU32(c.A1 + 5384);
                    if (c.A1 == 0u) {
                        break;
                    }
                    c.A0 = 2149449728;
                    c.A0 = a.ReadU32(c.A0 + 5380);
                    c.RA = 2149326256;
                    LoadImage_main(c, m);
                    break;
                }
                c.S1 = c.S1 + 1;
                c.V0 = (int)c.S1 < 100 ? 1u : 0u;
            } while (c.V0 != 0u);
        }
        // Copies the VRAM area {0,256,80,80} to (16,144), and DrawSync waits for the copy to
        // finish.
        c.A0 = c.SP + 24;
        c.A1 = 16u;
        c.A2 = 144u;
        c.V0 = 256;
        a.WriteU16(c.SP + 26, (ushort)c.V0);
        c.V0 = 80;
        a.WriteU16(c.SP + 24, (ushort)0);
        a.WriteU16(c.SP + 28, (ushort)c.V0);
        a.WriteU16(c.SP + 30, (ushort)c.V0);
        c.RA = 2149326316;
        MoveImage_main(c, m);
        c.A0 = 0u;
        c.RA = 2149326324;
        DrawSync_main(c, m);
        // The second copy takes its source position from the rect at 5336 and its size from GP+12
        // and GP+16, which were set to 320 and 240. The destination comes from
        // 2149449728+5344/5346, sign-extended. S3 = 128 becomes the CdRead mode for the loop
        // below.
        c.A1 = 2149449728;
        c.A1 = (uint)(short)a.ReadU16(c.A1 + 5344);
        c.A2 = 2149449728;
        c.A2 = (uint)(short)a.ReadU16(c.A2 + 5346);
        c.V0 = 2149449728;
        c.V0 = a.ReadU16(c.V0 + 5336);
        c.V1 = 2149449728;
        c.V1 = a.ReadU16(c.V1 + 5338);
        c.A3 = a.ReadU32(c.GP + 12);
        c.T0 = a.ReadU32(c.GP + 16);
        c.A0 = c.SP + 24;
        c.S3 = 128;
        a.WriteU16(c.SP + 24, (ushort)c.V0);
        a.WriteU16(c.SP + 26, (ushort)c.V1);
        a.WriteU16(c.SP + 28, (ushort)c.A3);
        a.WriteU16(c.SP + 30, (ushort)c.T0);
        c.RA = 2149326392;
        MoveImage_main(c, m);
        c.A0 = 0u;
        c.RA = 2149326400;
        DrawSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149326408;
        VSync_main(c, m);
        // The final loop repeats until a read succeeds. It searches for the string at 2149318656
        // itself, stores the size word at 2149056512 and reads the sectors to 2149056512|4,
        // straight after that word.
        c.S2 = 2149056512;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = 2149318656;
            c.A0 = c.SP + 72;
            c.RA = 2149326428;
            CdSearchFile(c, m);
            // On a search miss, func_801C87FC gets the +16 string and V0 = 0 leads to the +236
            // call and a new search. Outer passes have no upper bound.
            if (c.V0 == 0u) {
                c.A0 = 2149318656;
                c.A0 = c.A0 + 16;
                c.RA = 2149326452;
                func_801C87FC(c, m);
                c.V0 = 0u;
            } else {
                c.V0 = a.ReadU32(c.SP + 76);
                c.S1 = 0u;
                a.WriteU32(c.S2, c.V0);
                c.S2 = 2149056512;
                c.S2 = c.S2 | 4u;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.S0 = a.ReadU32(c.SP + 76);
                    c.A0 = 2u;
                    c.A1 = c.SP + 72;
                    c.A2 = c.SP + 96;
                    c.S0 = c.S0 + 2047;
                    c.S0 = c.S0 >> 11;
                    c.RA = 2149326516;
                    CdControlB_main(c, m);
                    c.A0 = c.S0;
                    c.A1 = c.S2;
                    c.A2 = c.S3;
                    c.RA = 2149326532;
                    CdRead_main(c, m);
                    c.A0 = 1u;
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A1 = 0u;
                        c.RA = 2149326544;
                        CdReadSync_main(c, m);
                        if ((int)c.V0 <= 0) {
                            break;
                        }
                        c.A0 = 0u;
                        c.RA = 2149326560;
                        VSync_main(c, m);
                        c.A0 = 1u;
                    }
                    // A finished read sets V0 = 1, which leaves both loops. After 100 failed reads
                    // V0 is 0, which also triggers the +236 call and a fresh search, with S2 reset
                    // to the base address.
                    if (c.V0 == 0u) {
                        c.S1 = c.S1 + 1;
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 1u;
                        break;
                    }
                    c.S1 = c.S1 + 1;
                    c.V0 = (int)c.S1 < 100 ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = 0u;
                }
            }
            if (c.V0 != 0u) {
                break;
            }
            c.A0 = 2149318656;
            c.A0 = c.A0 + 236;
            c.S2 = 2149056512;
            c.RA = 2149326612;
            func_801C87FC(c, m);
        }
        // Shutdown order: PadStop, StopCallback, two dispatch stubs, two VSyncs, then
        // func_801C1F94 with the string at +268, A1 = 2149515264|65280 and A2 = 0.
        c.RA = 2149326628;
        PadStop_main(c, m);
        c.RA = 2149326636;
        StopCallback_main(c, m);
        c.RA = 2149326644;
        func_801C1FBC(c, m);
        c.RA = 2149326652;
        func_801C1FA4(c, m);
        c.A0 = 0u;
        c.RA = 2149326660;
        VSync_main(c, m);
        c.A0 = 0u;
        c.RA = 2149326668;
        VSync_main(c, m);
        c.A0 = 2149318656;
        c.A0 = c.A0 + 268;
        c.A1 = 2149515264;
        c.A1 = c.A1 | 65280u;
        c.A2 = 0u;
        c.RA = 2149326692;
        func_801C1F94(c, m);
        // Restores the saved registers, then pops the 128-byte frame last.
        c.RA = a.ReadU32(c.SP + 120);
        c.S3 = a.ReadU32(c.SP + 116);
        c.S2 = a.ReadU32(c.SP + 112);
        c.S1 = a.ReadU32(c.SP + 108);
        c.S0 = a.ReadU32(c.SP + 104);
        c.SP = c.SP + 128;
    }

    /// <summary>
    /// Calls Dispatcher.Call with target 160 and 57 in T1. A0..A3 pass through untouched, so
    /// callers load the arguments before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C1F84(CpuContext c, IMemory m) {
        c.T2 = 160;
        c.T1 = 57;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Same forwarding with 81 in T1. Here it receives the three arguments set up at the end of
    /// func_801C1618.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C1F94(CpuContext c, IMemory m) {
        c.T2 = 160;
        c.T1 = 81;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Same forwarding with 113 in T1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C1FA4(CpuContext c, IMemory m) {
        c.T2 = 160;
        c.T1 = 113;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Same forwarding with 114 in T1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C1FBC(CpuContext c, IMemory m) {
        c.T2 = 160;
        c.T1 = 114;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Stores the caller's A0 at 2149449728+15188 and sets the word at +5500 to all ones, so
    /// PadRead_main returns 0 until that word changes. Next it calls ResetCallback and PAD_init
    /// with the mode 536870912|1 and the word's address, then func_801C207C(0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadInit_main(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 24;
        c.V0 = uint.MaxValue;
        a.WriteU32(c.SP + 16, c.RA);
        c.At = 2149449728;
        a.WriteU32(c.At + 15188, c.A0);
        c.At = 2149449728;
        a.WriteU32(c.At + 5500, c.V0);
        c.RA = 2149326840;
        ResetCallback_main(c, m);
        c.A0 = 536870912u;
        c.A1 = 2149449728;
        c.A1 = c.A1 + 5500;
        c.A0 = c.A0 | 1u;
        c.RA = 2149326860;
        PAD_init_main(c, m);
        c.A0 = 0u;
        c.RA = 2149326868;
        func_801C207C(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls func_801C206C with A0 as received, then returns the bitwise complement of the word at
    /// 2149449728+5500. An all-ones word gives 0; the word 4294967279, which has only bit 4
    /// cleared, gives 16. RA and SP are restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadRead_main(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.RA = 2149326900;
        func_801C206C(c, m);
        c.V0 = 2149449728;
        c.V0 = (u32)a.ReadU32(c.V0 + 5500);
        c.RA = a.ReadU32(c.SP + 16);
        c.V0 = ~(0u | c.V0);
        c.SP = c.SP + 24;
    }
}
}
