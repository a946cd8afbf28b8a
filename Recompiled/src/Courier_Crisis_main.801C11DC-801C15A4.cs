/*
 * Plays a stream from disc and gives two frame-count waits. func_801C11DC looks up a file named by
 * its first argument, returning 0 if the lookup yields zero. Otherwise it fills a state block at
 * 2149449728+5312 with buffer pointers carved from its second argument and sets up the decoder,
 * ring and stream. It then retries two disc commands until they succeed and loops decoding frames
 * until GP+28 becomes 1 (returns 1) or, when the fifth argument is nonzero, a pad read is nonzero
 * (returns 0). func_801C1560 and func_801C15A4 wait A0*60 VSync calls, the second stopping early
 * on pad input and then waiting for release. Each method keeps its frame in memory at c.SP and
 * restores saved registers before returning.
 */
using System;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using Recomp = System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_main
    {
        [Recomp.MethodImpl(Recomp.MethodImplOptions.NoInlining)]
        public static void func_801C11DC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)(m);
            // The 120-byte frame holds saved S0–S4 and RA at SP+96..116. SP+136 is the caller's
            // SP+16, the fifth-argument slot, so S4 receives the fifth argument.
            c.SP = c.SP - 120;
            c.V0 = c.A0;
            a.WriteU32(c.SP + 96, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 108, c.S3);
            // S3 is the result for exits through L0; only the pad-abort break clears it to 0.
            c.S3 = 1;
            a.WriteU32(c.SP + 112, c.S4);
            c.S4 = a.ReadU32(c.SP + 136);
            c.A0 = c.SP + 56;
            c.A3 = c.A3 - 1;
            a.WriteU32(c.SP + 116, c.RA);
            a.WriteU32(c.SP + 104, c.S2);
            a.WriteU32(c.SP + 100, c.S1);
            // The fourth argument minus one is stored at GP+40; nothing here reads it back.
            a.WriteU32(c.GP + 40, c.A3);
            // CdSearchFile gets A0 = the SP+56 result buffer and A1 = the caller's first argument.
            c.A1 = c.V0;
            c.RA = 2149323292;
            CdSearchFile(c, m);
            // A nonzero result continues setup; V1 = 240 is set on both paths because the setup
            // below stores it into three fields.
            if (c.V0 != 0)
            {
                c.V1 = 240;
            }
            else
            {
                c.V1 = 240;
                // On a zero lookup result, func_801C87FC is called with 2149318656+16 and the
                // method returns 0 through L1 without touching the state block.
                c.A0 = 2149318656;
                c.A0 = c.A0 + 16;
                c.RA = 2149323316;
                func_801C87FC(c, m);
                c.V0 = 0;
                
                goto L1;
            }
            // The first three bytes of the lookup buffer are copied to GP+20..22 further down.
            c.A2 = a.ReadU8(c.SP + 56);
            c.A3 = a.ReadU8(c.SP + 57);
            c.T0 = a.ReadU8(c.SP + 58);
            c.A1 = a.ReadU32(c.GP + 12);
            c.V0 = 256;
            c.At = 2149449728;
            a.WriteU16(c.At + 5346, (UInt16)(c.V0));
            c.V0 = 16;
            c.At = 2149449728;
            a.WriteU32(c.At + 5312, c.S0);
            c.At = 2149449728;
            a.WriteU32(c.At + 5320, 0);
            c.At = 2149449728;
            a.WriteU32(c.At + 5352, 0);
            c.At = 2149449728;
            a.WriteU32(c.At + 5332, 0);
            c.At = 2149449728;
            a.WriteU32(c.At + 5364, 0);
            c.At = 2149449728;
            a.WriteU16(c.At + 5336, (UInt16)(0));
            c.At = 2149449728;
            a.WriteU16(c.At + 5338, (UInt16)(0));
            c.At = 2149449728;
            a.WriteU16(c.At + 5342, (UInt16)(c.V1));
            c.At = 2149449728;
            a.WriteU16(c.At + 5344, (UInt16)(0));
            c.At = 2149449728;
            a.WriteU16(c.At + 5350, (UInt16)(c.V1));
            c.At = 2149449728;
            a.WriteU16(c.At + 5356, (UInt16)(0));
            c.At = 2149449728;
            a.WriteU16(c.At + 5358, (UInt16)(0));
            c.At = 2149449728;
            a.WriteU16(c.At + 5360, (UInt16)(c.V0));
            c.At = 2149449728;
            a.WriteU16(c.At + 5362, (UInt16)(c.V1));
            // V1 = ((A1<<4)-A1)<<5 = A1*480, where A1 comes from GP+12. For A1=2: +5316 =
            // base+960, +5324 = base+1920, +5328 = base+17280, and GP+36 = GP+24 = base+32640.
            // Here base is the second argument.
            c.V1 = c.A1 << 4;
            c.V1 = c.V1 - c.A1;
            c.V1 = c.V1 << 5;
            c.V0 = c.S0 + c.V1;
            a.WriteU32(c.GP + 24, c.V0);
            c.At = 2149449728;
            a.WriteU32(c.At + 5316, c.V0);
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 + 15360;
            a.WriteU32(c.GP + 24, c.V0);
            c.At = 2149449728;
            a.WriteU32(c.At + 5324, c.V0);
            c.V0 = c.V0 + 30720;
            a.WriteU8(c.GP + 20, (Byte)(c.A2));
            a.WriteU8(c.GP + 21, (Byte)(c.A3));
            a.WriteU8(c.GP + 22, (Byte)(c.T0));
            a.WriteU32(c.GP + 24, c.V1);
            c.At = 2149449728;
            a.WriteU32(c.At + 5328, c.V1);
            a.WriteU32(c.GP + 24, c.V0);
            c.At = 2149449728;
            a.WriteU16(c.At + 5340, (UInt16)(c.A1));
            c.At = 2149449728;
            a.WriteU16(c.At + 5348, (UInt16)(c.A1));
            a.WriteU32(c.GP + 36, c.V0);
            c.A0 = 0;
            c.RA = 2149323576;
            // GP+28 is cleared right after the callback address 2149318656+3928 is registered; the
            // frame loop's exit test compares GP+28 with 1.
            DecDCTReset(c, m);
            c.A0 = 2149318656;
            c.A0 = c.A0 + 3928;
            a.WriteU32(c.GP + 28, 0);
            c.RA = 2149323596;
            DecDCToutCallback(c, m);
            c.A0 = a.ReadU32(c.GP + 36);
            c.A1 = 31;
            c.RA = 2149323608;
            // The ring pointer is the GP+36 value computed above, followed by 31.
            StSetRing(c, m);
            c.A0 = 0;
            c.A1 = 1;
            c.A2 = 4294967295;
            c.A3 = 0;
            a.WriteU32(c.SP + 16, 0);
            c.RA = 2149323632;
            StSetStream(c, m);
            c.A0 = 21;
            // Command 21 with the parameter block at 2149449728+5220 is reissued until
            // CdControl_main returns nonzero. CdRead2(448) is then retried the same way.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = 2149449728;
                c.A1 = c.A1 + 5220;
                c.A2 = 0;
                c.RA = 2149323652;
                CdControl_main(c, m);
                if (c.V0 != 0)
                {
                    break;
                }
                c.A0 = 21;
            }
            c.A0 = 21;
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = 448;
                c.RA = 2149323668;
                CdRead2(c, m);
            } while (c.V0 == 0);
            // S0 now points at the state block. func_801C1088 receives it once before the loop and
            // again after every DecDCTout.
            c.S0 = 2149449728;
            c.S0 = c.S0 + 5312;
            c.A0 = c.S0;
            c.RA = 2149323692;
            func_801C1088(c, m);
            c.S1 = c.SP + 88;
            c.S2 = 1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = 2149449728;
                // With index i at +5320, the input pointer is the word at state+4*i, so i=0 picks
                // +5312 and i=1 picks +5316.
                c.V0 = a.ReadU32(c.V0 + 5320);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S0;
                c.A0 = a.ReadU32(c.V0);
                c.A1 = 2;
                c.RA = 2149323732;
                DecDCTin(c, m);
                // The output size is (int16 at state+48) * (int16 at state+50) / 2, with the sign
                // bit added before the shift so negatives round toward zero. The initial 16*240
                // gives 1920.
                c.A1 = (UInt32)((Int32)(Int16)(a.ReadU16(c.S0 + 48)));
                c.V0 = (UInt32)((Int32)(Int16)(a.ReadU16(c.S0 + 50)));
                {Int64 tm = (Int64)(Int32)c.A1 * (Int64)(Int32)c.V0; c.LO = (UInt32)tm; c.HI = (UInt32)(tm >> 32);}
                c.V0 = 2149449728;
                // The output buffer is the word at state+4*j+12, with j from +5332, so it is +5324
                // or +5328.
                c.V0 = a.ReadU32(c.V0 + 5332);
                c.V0 = c.V0 << 2;
                c.V0 = c.S0 + c.V0;
                c.A0 = a.ReadU32(c.V0 + 12);
                c.A1 = c.LO;
                c.V0 = c.A1 >> 31;
                c.A1 = c.A1 + c.V0;
                c.A1 = (UInt32)((Int32)c.A1 >> 1);
                c.RA = 2149323792;
                DecDCTout(c, m);
                c.A0 = c.S0;
                c.RA = 2149323800;
                func_801C1088(c, m);
                c.V1 = 2149449728;
                c.V1 = a.ReadU32(c.V1 + 5364);
                // SP+88 is a countdown that starts at 8388608 and is decremented while +5364 stays
                // 0.
                c.V0 = 8388608;
                a.WriteU32(c.SP + 88, c.V0);
                if (c.V1 == 0)
                {
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.S1);
                        c.V0 = c.V0 - 1;
                        a.WriteU32(c.S1, c.V0);
                        c.V0 = a.ReadU32(c.S1);
                        // When the countdown reaches 0, S2=1 is written to state+52, which is
                        // +5364, so the wait ends. +5352 is flipped (0 becomes 1, any other value
                        // becomes 0). The halfwords at state+8*k+24 and +26 are then copied into
                        // +5356 and +5358: offsets +5336/+5338 when k=0, or +5344/+5346 when k=1.
                        if (c.V0 == 0)
                        {
                            c.A0 = 2149318656;
                            c.A0 = c.A0 + 32;
                            c.RA = 2149323872;
                            func_801C87FC(c, m);
                            c.V0 = 2149449728;
                            c.V0 = a.ReadU32(c.V0 + 5352);
                            a.WriteU32(c.S0 + 52, c.S2);
                            c.V0 = (UInt32)((UInt32)(c.V0) < (UInt32)(1) ? 1 : 0);
                            c.At = 2149449728;
                            a.WriteU32(c.At + 5352, c.V0);
                            c.V0 = c.V0 << 3;
                            c.V0 = c.S0 + c.V0;
                            c.V1 = a.ReadU16(c.V0 + 24);
                            c.At = 2149449728;
                            a.WriteU16(c.At + 5356, (UInt16)(c.V1));
                            c.V0 = a.ReadU16(c.V0 + 26);
                            c.At = 2149449728;
                            a.WriteU16(c.At + 5358, (UInt16)(c.V0));
                        }
                        c.V0 = 2149449728;
                        c.V0 = a.ReadU32(c.V0 + 5364);
                    } while (c.V0 == 0);
                }
                // The flag is cleared so the next frame waits again.
                c.At = 2149449728;
                a.WriteU32(c.At + 5364, 0);
                c.A0 = 0;
                c.RA = 2149323964;
                VSync_main(c, m);
                c.A0 = 2149449728;
                c.A0 = a.ReadU32(c.A0 + 5352);
                // func_801C0C74 receives 1 when +5352 is 0, and 0 otherwise.
                c.A0 = (UInt32)((UInt32)(c.A0) < (UInt32)(1) ? 1 : 0);
                c.RA = 2149323980;
                func_801C0C74(c, m);
                // GP+28 equal to 1 jumps to L0 with S3 still 1. If it is not 1 and S4 is 0, the
                // loop only ends that way.
                c.V0 = a.ReadU32(c.GP + 28);
                if (c.V0 == c.S2)
                {
                    goto L0;
                }
                if (c.S4 != 0)
                {
                    c.A0 = 1;
                    c.RA = 2149324012;
                    PadRead_main(c, m);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                }
            }
            c.S3 = 0;
            // Both successful exits share this teardown. Command 14 is sent with the byte 128 at
            // SP+80, the three callbacks are cleared with 0, and command 9 is sent; then S3
            // becomes the return value.
            L0:
            c.V0 = 128;
            a.WriteU8(c.SP + 80, (Byte)(c.V0));
            c.A0 = 14;
            c.A1 = c.SP + 80;
            c.A2 = 0;
            c.RA = 2149324048;
            CdControlB_main(c, m);
            c.A0 = 0;
            c.RA = 2149324056;
            DecDCToutCallback(c, m);
            c.A0 = 0;
            c.RA = 2149324064;
            CdDataCallback_main(c, m);
            c.A0 = 0;
            c.RA = 2149324072;
            CdReadyCallback_main(c, m);
            c.A0 = 9;
            c.A1 = 0;
            c.A2 = 0;
            c.RA = 2149324088;
            CdControlB_main(c, m);
            c.V0 = c.S3;
            L1:
            c.RA = a.ReadU32(c.SP + 116);
            c.S4 = a.ReadU32(c.SP + 112);
            c.S3 = a.ReadU32(c.SP + 108);
            c.S2 = a.ReadU32(c.SP + 104);
            c.S1 = a.ReadU32(c.SP + 100);
            c.S0 = a.ReadU32(c.SP + 96);
            c.SP = c.SP + 120;
        }

        [Recomp.MethodImpl(Recomp.MethodImplOptions.NoInlining)]
        public static void func_801C1560(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)(m);
            c.SP = c.SP - 24;
            // S0 = ((A0<<4)-A0)<<2 = A0*60, so A0=3 gives 180 VSync calls. A count that is zero or
            // negative as a signed value skips the loop; RA is saved on both branches.
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.V0 << 2;
            if ((Int32)(c.S0) <= 0)
            {
                a.WriteU32(c.SP + 20, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + 20, c.RA);
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 0;
                    c.RA = 2149324164;
                    VSync_main(c, m);
                    c.S0 = c.S0 - 1;
                } while ((Int32)(c.S0) > 0);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [Recomp.MethodImpl(Recomp.MethodImplOptions.NoInlining)]
        public static void func_801C15A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)(m);
            c.SP = c.SP - 24;
            // The count is A0*60, as in func_801C1560. Each iteration waits one VSync and stops
            // early if PadRead_main(1) is nonzero.
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.V0 << 2;
            if ((Int32)(c.S0) <= 0)
            {
                a.WriteU32(c.SP + 20, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + 20, c.RA);
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 0;
                    c.RA = 2149324232;
                    VSync_main(c, m);
                    c.A0 = 1;
                    c.RA = 2149324240;
                    PadRead_main(c, m);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.S0 = c.S0 - 1;
                } while ((Int32)(c.S0) > 0);
            }
            // The method then waits, one VSync per pass, until the pad read is 0, so V0 is always
            // 0 on return.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = 1;
                c.RA = 2149324268;
                PadRead_main(c, m);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = 0;
                c.RA = 2149324284;
                VSync_main(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
