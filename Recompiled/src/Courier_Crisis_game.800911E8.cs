/*
 * Copies fields from parameter blocks into 16-bit register slots reached through the base pointer
 * stored at 0x800A0000+1388, choosing fields by a mask. The first stage takes its block at A0:
 * word 0 is the mask, a zero mask applies every field, and each set bit writes one slot (copied,
 * clamped with a mode, or merged into flag halfword base+426). The voice stage from L_VoiceLoop
 * walks S4 towards S7, reads fields at S0, mask S1 and apply-all flag S2, and writes the voice's
 * group at base+S4*16. Volume fields share one pattern: mode below 8 picks a jump-table entry
 * setting A1 high bits, then the value is clamped and ORed in.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800911E8(CpuContext c, IMemory m)
    {
        // The explicit cast throws if m is not a PSMemory; every read and write below goes through
        // it.
        var a = (PSMemory)m;
        // Reserves 16 bytes of stack that L_Return hands back.
        c.SP -= 16;
        c.A2 = 0;
        // The first word of the block at A0 is the mask of fields to apply.
        c.T1 = a.ReadU32(c.A0 + 0);
        // T2 is 1 exactly when the mask is zero, since the unsigned test T1 < 1 holds for 0 alone;
        // each section below treats T2 = 1 as apply this field regardless of its bit.
        c.T2 = (uint)(c.T1 < 1 ? 1 : 0);
        c.T0 = 0;
        // With a nonzero mask, bit 0x1 gates the left value and bit 0x4 gates reading its mode at
        // A0+8; bit 0x1 set with 0x4 clear writes the raw value from A0+4.
        if (c.T2 == 0)
        {
            c.V0 = c.T1 & 1;
            if (c.V0 == 0)
            {
                c.V0 = c.T1 & 4;
                goto L_RightVolume;
            }
            c.V0 = c.T1 & 4;
            if (c.V0 == 0) goto L_8009127C;
        }
        // The mode is read as a signed halfword, so a negative mode sign-extends to a huge
        // unsigned number and fails the below-8 test, falling back to the raw value just as modes
        // 8 and up do.
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 8);
        c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.V1 << 2;
            goto L_8009127C;
        }
        // Scales the mode to a 4-byte table index: mode 3 reads the word at 0x80010000+3820+12.
        c.V0 = c.V1 << 2;
        // Switch::JumpTableFunction - vram: 0x80010EEC
        c.At = 0x80010000;
        c.At += c.V0;
        c.V0 = a.ReadU32(c.At + 3820);
        // The table word is a code address; the cases map it to a label that sets A1 to a pattern
        // from 0x8000 to 0xE000 in steps of 0x1000, or to the raw-value path.
        switch (c.V0)
        {
            case 0x80091244: c.A1 = 0x00008000; goto L_LeftApply;
            case 0x8009124C: c.A1 = 0x00009000; goto L_LeftApply;
            case 0x80091254: c.A1 = 0x0000A000; goto L_LeftApply;
            case 0x8009125C: c.A1 = 0x0000B000; goto L_LeftApply;
            case 0x80091264: c.A1 = 0x0000C000; goto L_LeftApply;
            case 0x8009126C: c.A1 = 0x0000D000; goto L_LeftApply;
            case 0x80091274: c.A1 = 0x0000E000; goto L_LeftApply;
            case 0x8009127C: goto L_8009127C;
            case 0x8009130C: goto L_8009130C;
            case 0x80091314: goto L_80091314;
            case 0x8009131C: goto L_8009131C;
            case 0x80091324: goto L_80091324;
            case 0x8009132C: goto L_8009132C;
            case 0x80091334: goto L_80091334;
            case 0x8009133C: goto L_8009133C;
            case 0x80091344: goto L_80091344;
            case 0x80091768: goto L_80091768;
            case 0x80091770: goto L_80091770;
            case 0x80091778: goto L_80091778;
            case 0x80091780: goto L_80091780;
            case 0x80091788: goto L_80091788;
            case 0x80091790: goto L_80091790;
            case 0x80091798: goto L_80091798;
            case 0x800917A0: goto L_800917A0;
            case 0x80091838: goto L_80091838;
            case 0x80091840: goto L_80091840;
            case 0x80091848: goto L_80091848;
            case 0x80091850: goto L_80091850;
            case 0x80091858: goto L_80091858;
            case 0x80091860: goto L_80091860;
            case 0x80091868: goto L_80091868;
            case 0x80091870: goto L_80091870;
        }
        // An address not listed is handed to Dispatcher.Call and the method returns straight
        // after, so none of the later sections run.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
        L_8009127C:
        c.A2 = a.ReadU16(c.A0 + 4);
        c.A1 = 0x00000000;
        L_LeftApply:
        if (c.A1 == 0)
        {
            // Keeps the low 15 bits, so raw 0x8123 is written as 0x0123.
            c.V0 = c.A2 & 0x00007FFFU;
        }
        else
        {
            // With a mode, the same field is reread as signed and clamped to 0..127: 200 becomes
            // 127 and -5 becomes 0.
            c.A3 = (uint)(short)a.ReadU16(c.A0 + 4);
            if ((int)c.A3 >= 128) c.A2 = 0x0000007F;
            else if ((int)c.A3 < 0) c.A2 = 0x00000000;
            else c.A2 = c.A3;
            c.V0 = c.A2 & 0x00007FFFU;
        }
        // The base pointer is reloaded from 0x800A0000+1388 before each write instead of being
        // held in a register.
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        // Mode pattern in the top bits, value in the low bits: A1 = 0x9000 with value 200 stores
        // 0x907F at base+384.
        c.V0 = c.V0 | c.A1;
        a.WriteU16(c.V1 + 384, (ushort)c.V0);
        // The right value mirrors the left: bit 0x2 gates it, bit 0x8 gates the mode at A0+10, the
        // raw value comes from A0+6 and the result goes to base+386.
        L_RightVolume:
        c.V0 = c.T1 & 2;
        if (c.T2 == 0)
        {
            if (c.V0 == 0)
            {
                c.V0 = c.T1 & 8;
                goto L_CdVolumeLeft;
            }
            c.V0 = c.T1 & 8;
            if (c.V0 == 0) goto L_80091344;
        }
        // Same signed read as the left mode, so negative right modes also take the raw path.
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 10);
        c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.V1 << 2;
            goto L_80091344;
        }
        c.V0 = c.V1 << 2;
        // Switch::JumpTableFunction - vram: 0x80010F0C
        c.At = 0x80010000;
        c.At += c.V0;
        c.V0 = a.ReadU32(c.At + 3852);
        switch (c.V0)
        {
            case 0x8009130C: goto L_8009130C;
            case 0x80091314: goto L_80091314;
            case 0x8009131C: goto L_8009131C;
            case 0x80091324: goto L_80091324;
            case 0x8009132C: goto L_8009132C;
            case 0x80091334: goto L_80091334;
            case 0x8009133C: goto L_8009133C;
            case 0x80091344: goto L_80091344;
            case 0x80091768: goto L_80091768;
            case 0x80091770: goto L_80091770;
            case 0x80091778: goto L_80091778;
            case 0x80091780: goto L_80091780;
            case 0x80091788: goto L_80091788;
            case 0x80091790: goto L_80091790;
            case 0x80091798: goto L_80091798;
            case 0x800917A0: goto L_800917A0;
            case 0x80091838: goto L_80091838;
            case 0x80091840: goto L_80091840;
            case 0x80091848: goto L_80091848;
            case 0x80091850: goto L_80091850;
            case 0x80091858: goto L_80091858;
            case 0x80091860: goto L_80091860;
            case 0x80091868: goto L_80091868;
            case 0x80091870: goto L_80091870;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
        // Each setter loads one mode pattern into A1 and joins the shared clamp and write at
        // L_RightApply; the jump tables reach them by address.
        L_8009130C:
        c.A1 = 0x00008000;
        goto L_RightApply;
        L_80091314:
        c.A1 = 0x00009000;
        goto L_RightApply;
        L_8009131C:
        c.A1 = 0x0000A000;
        goto L_RightApply;
        L_80091324:
        c.A1 = 0x0000B000;
        goto L_RightApply;
        L_8009132C:
        c.A1 = 0x0000C000;
        goto L_RightApply;
        L_80091334:
        c.A1 = 0x0000D000;
        goto L_RightApply;
        L_8009133C:
        c.A1 = 0x0000E000;
        goto L_RightApply;
        L_80091344:
        c.T0 = a.ReadU16(c.A0 + 6);
        c.A1 = 0x00000000;
        L_RightApply:
        if (c.A1 == 0)
        {
            c.V0 = c.T0 & 0x00007FFFU;
        }
        else
        {
            // Clamped like the left value: 300 stores 127, so with A1 = 0xE000 the slot gets
            // 0xE07F.
            c.A2 = (uint)(short)a.ReadU16(c.A0 + 6);
            if ((int)c.A2 >= 128) c.T0 = 0x0000007F;
            else if ((int)c.A2 < 0) c.T0 = 0x00000000;
            else c.T0 = c.A2;
            c.V0 = c.T0 & 0x00007FFFU;
        }
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        c.V0 = c.V0 | c.A1;
        a.WriteU16(c.V1 + 386, (ushort)c.V0);
        L_CdVolumeLeft:
        c.V0 = c.T1 & 64;
        if (c.T2 == 0 && c.V0 == 0) goto L_CdVolumeRight;
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        c.V0 = a.ReadU16(c.A0 + 16);
        a.WriteU16(c.V1 + 432, (ushort)c.V0);
        L_CdVolumeRight:
        c.V0 = c.T1 & 128;
        if (c.T2 == 0 && c.V0 == 0) goto L_ExtVolumeLeft;
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        c.V0 = a.ReadU16(c.A0 + 18);
        a.WriteU16(c.V1 + 434, (ushort)c.V0);
        L_ExtVolumeLeft:
        c.V0 = c.T1 & 1024;
        if (c.T2 == 0 && c.V0 == 0) goto L_ExtVolumeRight;
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        c.V0 = a.ReadU16(c.A0 + 28);
        a.WriteU16(c.V1 + 436, (ushort)c.V0);
        L_ExtVolumeRight:
        c.V0 = c.T1 & 2048;
        if (c.T2 == 0 && c.V0 == 0) goto L_CdReverb;
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        c.V0 = a.ReadU16(c.A0 + 30);
        a.WriteU16(c.V1 + 438, (ushort)c.V0);
        L_CdReverb:
        c.V0 = c.T1 & 256;
        if (c.T2 == 0 && c.V0 == 0) goto L_CdMix;
        c.V0 = a.ReadU32(c.A0 + 20);
        if (c.V0 == 0)
        {
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 1388);
            c.V1 = a.ReadU16(c.V0 + 426);
            c.V1 = c.V1 & 0x0000FFFBU;
        }
        else
        {
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 1388);
            c.V1 = a.ReadU16(c.V0 + 426);
            c.V1 = c.V1 | 0x00000004;
        }
        // Read-modify-write keeps the other bits of base+426, so the four flag sections combine
        // without clearing each other.
        a.WriteU16(c.V0 + 426, (ushort)c.V1);
        L_CdMix:
        c.V0 = c.T1 & 512;
        if (c.T2 == 0 && c.V0 == 0) goto L_ExtReverb;
        c.V0 = a.ReadU32(c.A0 + 24);
        if (c.V0 == 0)
        {
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 1388);
            c.V1 = a.ReadU16(c.V0 + 426);
            c.V1 = c.V1 & 0x0000FFFEU;
        }
        else
        {
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 1388);
            c.V1 = a.ReadU16(c.V0 + 426);
            c.V1 = c.V1 | 0x00000001;
        }
        a.WriteU16(c.V0 + 426, (ushort)c.V1);
        L_ExtReverb:
        c.V0 = c.T1 & 4096;
        if (c.T2 == 0 && c.V0 == 0) goto L_ExtMix;
        c.V0 = a.ReadU32(c.A0 + 32);
        if (c.V0 == 0)
        {
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 1388);
            c.V1 = a.ReadU16(c.V0 + 426);
            c.V1 = c.V1 & 0x0000FFF7U;
        }
        else
        {
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 1388);
            c.V1 = a.ReadU16(c.V0 + 426);
            c.V1 = c.V1 | 0x00000008;
        }
        a.WriteU16(c.V0 + 426, (ushort)c.V1);
        L_ExtMix:
        c.V0 = c.T1 & 8192;
        if (c.T2 == 0 && c.V0 == 0) goto L_Return;
        c.V0 = a.ReadU32(c.A0 + 36);
        if (c.V0 == 0)
        {
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 1388);
            c.V1 = a.ReadU16(c.V0 + 426);
            c.V1 = c.V1 & 0x0000FFFDU;
        }
        else
        {
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 1388);
            c.V1 = a.ReadU16(c.V0 + 426);
            c.V1 = c.V1 | 0x00000002;
        }
        a.WriteU16(c.V0 + 426, (ushort)c.V1);
        L_Return:
        c.SP += 16;
        return;
        // One pass per voice index S4, which L_NextVoice advances by one; S0, S1, S2, FP and S7
        // are read but not changed inside the loop.
        L_VoiceLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = 0x00000001;
        // With FP zero a voice is handled only when its bit in the word at S0+0 is set (S4 = 3
        // tests 0x8); with FP nonzero every index is handled.
        if (c.FP == 0)
        {
            c.V1 = a.ReadU32(c.S0 + 0);
            c.V0 = c.V0 << ((int)c.S4 & 0x1F);
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0) goto L_NextVoice;
        }
        // S3 is voice*8; S3<<1 is the voice's byte offset, so voice 2 uses base+32, and S3 ORed
        // with 3 or 7 forms the _spu_FsetRXXa_game argument.
        c.S3 = c.S4 << 3;
        if (c.S2 == 0)
        {
            c.V0 = c.S1 & 0x00000010;
            if (c.V0 == 0) goto L_VoiceSampleNote;
        }
        // Bit 0x10 copies S0+20 into slot +4 of the voice.
        c.V0 = c.S4 << 4;
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        c.A0 = a.ReadU16(c.S0 + 20);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.V0 + 4, (ushort)c.A0);
        L_VoiceSampleNote:
        c.V0 = c.S1 & 0x00000040;
        if (c.S2 == 0 && c.V0 == 0) goto L_VoiceNote;
        c.V1 = a.ReadU16(c.S0 + 24);
        c.V0 = c.S4 << 1;
        c.At = 0x800A0000;
        c.At += c.V0;
        a.WriteU16(c.At + 308, (ushort)c.V1);
        L_VoiceNote:
        if (c.S2 == 0)
        {
            c.V0 = c.S1 & 0x00000020;
            if (c.V0 == 0)
            {
                c.V0 = c.S4 << 1;
                goto L_VoiceAdsr1;
            }
        }
        c.V0 = c.S4 << 1;
        c.At = 0x800A0000;
        c.At += c.V0;
        // Both halfwords are split into bytes for _spu_note2pitch: a stored 0x3C05 gives A0 =
        // 0x3C, A1 = 0x05, and S0+22 fills A2 and A3 the same way; V0 is written as the result.
        c.A1 = a.ReadU16(c.At + 308);
        c.A3 = a.ReadU16(c.S0 + 22);
        c.A0 = c.A1 >> 8;
        c.A1 = c.A1 & 0x000000FFU;
        c.A2 = c.A3 >> 8;
        c.A3 = c.A3 & 0x000000FFU;
        c.RA = 0x800916B8;
        _spu_note2pitch(c, m);
        c.A0 = 0x800A0000;
        c.A0 = a.ReadU32(c.A0 + 1388);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.A0;
        a.WriteU16(c.V1 + 4, (ushort)c.V0);
        L_VoiceAdsr1:
        if (c.S2 == 0)
        {
            c.V0 = 0x00020000;
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0)
            {
                c.V0 = c.S3 << 1;
                goto L_VoiceAdsr2;
            }
        }
        c.V0 = c.S3 << 1;
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        c.A0 = a.ReadU16(c.S0 + 58);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.V0 + 8, (ushort)c.A0);
        L_VoiceAdsr2:
        if (c.S2 == 0)
        {
            c.V0 = 0x00040000;
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0)
            {
                c.V0 = c.S3 << 1;
                goto L_VoiceVolumeLeft;
            }
        }
        c.V0 = c.S3 << 1;
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 1388);
        c.A0 = a.ReadU16(c.S0 + 60);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.V0 + 10, (ushort)c.A0);
        L_VoiceVolumeLeft:
        c.V0 = c.S1 & 0x00000001;
        if (c.S2 == 0)
        {
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000004;
                goto L_VoiceVolumeRight;
            }
            c.V0 = c.S1 & 0x00000004;
            if (c.V0 == 0) goto L_800917A0;
        }
        // A negative or 8-and-up mode skips the table and writes the raw 15-bit value.
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 12);
        c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.V1 << 2;
            goto L_800917A0;
        }
        c.V0 = c.V1 << 2;
        // Switch::JumpTableFunction - vram: 0x80010F2C
        c.At = 0x80010000;
        c.At += c.V0;
        c.V0 = a.ReadU32(c.At + 3884);
        switch (c.V0)
        {
            case 0x80091768: goto L_80091768;
            case 0x80091770: goto L_80091770;
            case 0x80091778: goto L_80091778;
            case 0x80091780: goto L_80091780;
            case 0x80091788: goto L_80091788;
            case 0x80091790: goto L_80091790;
            case 0x80091798: goto L_80091798;
            case 0x800917A0: goto L_800917A0;
            case 0x80091838: goto L_80091838;
            case 0x80091840: goto L_80091840;
            case 0x80091848: goto L_80091848;
            case 0x80091850: goto L_80091850;
            case 0x80091858: goto L_80091858;
            case 0x80091860: goto L_80091860;
            case 0x80091868: goto L_80091868;
            case 0x80091870: goto L_80091870;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
        L_80091768:
        c.A1 = 0x00008000;
        goto L_VoiceVolumeLeftApply;
        L_80091770:
        c.A1 = 0x00009000;
        goto L_VoiceVolumeLeftApply;
        L_80091778:
        c.A1 = 0x0000A000;
        goto L_VoiceVolumeLeftApply;
        L_80091780:
        c.A1 = 0x0000B000;
        goto L_VoiceVolumeLeftApply;
        L_80091788:
        c.A1 = 0x0000C000;
        goto L_VoiceVolumeLeftApply;
        L_80091790:
        c.A1 = 0x0000D000;
        goto L_VoiceVolumeLeftApply;
        L_80091798:
        c.A1 = 0x0000E000;
        goto L_VoiceVolumeLeftApply;
        L_800917A0:
        c.S6 = a.ReadU16(c.S0 + 8);
        c.A1 = 0x00000000;
        L_VoiceVolumeLeftApply:
        if (c.A1 == 0)
        {
            c.V0 = c.S6 & 0x00007FFFU;
        }
        else
        {
            // Clamped to 0..127 before the mode pattern is ORed in, as in the first stage.
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 8);
            if ((int)c.A0 >= 128) c.S6 = 0x0000007F;
            else if ((int)c.A0 < 0) c.S6 = 0x00000000;
            else c.S6 = c.A0;
            c.V0 = c.S6 & 0x00007FFFU;
        }
        c.V1 = c.S3 << 1;
        c.A0 = 0x800A0000;
        c.A0 = a.ReadU32(c.A0 + 1388);
        c.V0 = c.V0 | c.A1;
        c.V1 = c.V1 + c.A0;
        a.WriteU16(c.V1 + 0, (ushort)c.V0);
        L_VoiceVolumeRight:
        c.V0 = c.S1 & 0x00000002;
        if (c.S2 == 0)
        {
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000008;
                goto L_VoiceLoopAddress;
            }
            c.V0 = c.S1 & 0x00000008;
            if (c.V0 == 0) goto L_80091870;
        }
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 14);
        c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.V1 << 2;
            goto L_80091870;
        }
        c.V0 = c.V1 << 2;
        // Switch::JumpTableFunction - vram: 0x80010F4C
        c.At = 0x80010000;
        c.At += c.V0;
        c.V0 = a.ReadU32(c.At + 3916);
        switch (c.V0)
        {
            case 0x80091838: goto L_80091838;
            case 0x80091840: goto L_80091840;
            case 0x80091848: goto L_80091848;
            case 0x80091850: goto L_80091850;
            case 0x80091858: goto L_80091858;
            case 0x80091860: goto L_80091860;
            case 0x80091868: goto L_80091868;
            case 0x80091870: goto L_80091870;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
        L_80091838:
        c.A1 = 0x00008000;
        goto L_VoiceVolumeRightApply;
        L_80091840:
        c.A1 = 0x00009000;
        goto L_VoiceVolumeRightApply;
        L_80091848:
        c.A1 = 0x0000A000;
        goto L_VoiceVolumeRightApply;
        L_80091850:
        c.A1 = 0x0000B000;
        goto L_VoiceVolumeRightApply;
        L_80091858:
        c.A1 = 0x0000C000;
        goto L_VoiceVolumeRightApply;
        L_80091860:
        c.A1 = 0x0000D000;
        goto L_VoiceVolumeRightApply;
        L_80091868:
        c.A1 = 0x0000E000;
        goto L_VoiceVolumeRightApply;
        L_80091870:
        c.S5 = a.ReadU16(c.S0 + 10);
        c.A1 = 0x00000000;
        L_VoiceVolumeRightApply:
        if (c.A1 == 0)
        {
            c.V0 = c.S5 & 0x00007FFFU;
        }
        else
        {
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 10);
            if ((int)c.A0 >= 128) c.S5 = 0x0000007F;
            else if ((int)c.A0 < 0) c.S5 = 0x00000000;
            else c.S5 = c.A0;
            c.V0 = c.S5 & 0x00007FFFU;
        }
        c.V1 = c.S3 << 1;
        c.A0 = 0x800A0000;
        c.A0 = a.ReadU32(c.A0 + 1388);
        c.V0 = c.V0 | c.A1;
        c.V1 = c.V1 + c.A0;
        a.WriteU16(c.V1 + 2, (ushort)c.V0);
        L_VoiceLoopAddress:
        c.V0 = 0x00010000;
        if (c.S2 == 0)
        {
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) goto L_VoiceStartAddress;
        }
        c.A1 = a.ReadU32(c.S0 + 32);
        c.A0 = c.S3 | 0x00000007;
        c.RA = 0x800918E4;
        _spu_FsetRXXa_game(c, m);
        L_VoiceStartAddress:
        c.V0 = c.S1 & 0x00000080;
        if (c.S2 == 0 && c.V0 == 0) goto L_VoiceAttack;
        c.A1 = a.ReadU32(c.S0 + 28);
        c.A0 = c.S3 | 0x00000003;
        c.RA = 0x80091900;
        _spu_FsetRXXa_game(c, m);
        L_VoiceAttack:
        c.V0 = c.S1 & 0x00000800;
        if (c.S2 == 0)
        {
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000100;
                goto L_VoiceDecay;
            }
            c.V0 = c.S1 & 0x00000100;
            c.A2 = 0x00000000;
            if (c.V0 == 0) goto L_VoiceAttackApply;
        }
        c.V1 = a.ReadU32(c.S0 + 36);
        c.V0 = 0x00000005;
        // Mode 5 sets 0x80 in A2; any other mode adds nothing.
        c.A2 = c.V1 == 5 ? 0x00000080U : 0x00000000U;
        L_VoiceAttackApply:
        c.V0 = a.ReadU16(c.S0 + 48);
        c.A1 = c.V0;
        c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
        if (c.V0 == 0) c.A1 = 0x0000007F;
        c.V0 = 0x800A0000;
        c.V0 = a.ReadU32(c.V0 + 1388);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.V1 + 8);
        c.A0 = c.V0 & 0x000000FFU;
        c.V0 = c.A1 | c.A2;
        c.V0 = c.V0 << 8;
        c.V0 = c.A0 | c.V0;
        a.WriteU16(c.V1 + 8, (ushort)c.V0);
        L_VoiceDecay:
        c.V0 = c.S1 & 0x00001000;
        if (c.S2 == 0 && c.V0 == 0) goto L_VoiceSustainLevel;
        c.V0 = a.ReadU16(c.S0 + 50);
        c.A1 = c.V0;
        c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
        if (c.V0 == 0) c.A1 = 0x0000000F;
        c.V0 = 0x800A0000;
        c.V0 = a.ReadU32(c.V0 + 1388);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.V1 + 8);
        c.A0 = c.V0 & 0x0000FF0FU;
        c.V0 = c.A1 << 4;
        c.V0 = c.A0 | c.V0;
        a.WriteU16(c.V1 + 8, (ushort)c.V0);
        L_VoiceSustainLevel:
        c.V0 = c.S1 & 0x00008000;
        if (c.S2 == 0 && c.V0 == 0) goto L_VoiceSustainRate;
        c.V0 = a.ReadU16(c.S0 + 56);
        c.A1 = c.V0;
        c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
        if (c.V0 == 0) c.A1 = 0x0000000F;
        c.V0 = 0x800A0000;
        c.V0 = a.ReadU32(c.V0 + 1388);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.V1 + 8);
        c.V0 = c.V0 & 0x0000FFF0U;
        c.V0 = c.A1 | c.V0;
        a.WriteU16(c.V1 + 8, (ushort)c.V0);
        L_VoiceSustainRate:
        c.V0 = c.S1 & 0x00002000;
        if (c.S2 == 0)
        {
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000200;
                goto L_VoiceRelease;
            }
            c.V0 = c.S1 & 0x00000200;
            c.A2 = 0x00000000;
            if (c.V0 == 0) goto L_VoiceSustainRateApply;
        }
        c.V1 = a.ReadU32(c.S0 + 40);
        // Modes below 4, compared signed, give 0 for 1 and 0x100 otherwise; from 4 up, 5 gives
        // 0x200, 7 gives 0x300, anything else 0x100.
        if ((int)c.V1 < 4)
        {
            c.V0 = 0x00000001;
            c.A2 = c.V1 == 1 ? 0x00000000U : 0x00000100U;
        }
        else
        {
            c.V0 = 0x00000007;
            if (c.V1 == 5) c.A2 = 0x00000200;
            else if (c.V1 == 7) c.A2 = 0x00000300;
            else c.A2 = 0x00000100;
        }
        L_VoiceSustainRateApply:
        c.V0 = a.ReadU16(c.S0 + 52);
        c.A1 = c.V0;
        c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
        if (c.V0 == 0) c.A1 = 0x0000007F;
        c.V0 = 0x800A0000;
        c.V0 = a.ReadU32(c.V0 + 1388);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.V1 + 10);
        c.A0 = c.V0 & 0x0000003FU;
        c.V0 = c.A1 | c.A2;
        c.V0 = c.V0 << 6;
        c.V0 = c.A0 | c.V0;
        a.WriteU16(c.V1 + 10, (ushort)c.V0);
        L_VoiceRelease:
        c.V0 = c.S1 & 0x00004000;
        if (c.S2 == 0)
        {
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 0x00000400;
                goto L_NextVoice;
            }
            c.V0 = c.S1 & 0x00000400;
            c.A2 = 0x00000000;
            if (c.V0 == 0) goto L_VoiceReleaseApply;
        }
        c.V1 = a.ReadU32(c.S0 + 44);
        c.V0 = 0x00000007;
        c.A2 = c.V1 == 7 ? 0x00000020U : 0x00000000U;
        L_VoiceReleaseApply:
        c.V0 = a.ReadU16(c.S0 + 54);
        c.A1 = c.V0;
        c.V0 = (uint)(c.A1 < 32 ? 1 : 0);
        if (c.V0 == 0) c.A1 = 0x0000001F;
        c.V0 = 0x800A0000;
        c.V0 = a.ReadU32(c.V0 + 1388);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.V1 + 10);
        c.A0 = c.V0 & 0x0000FFC0U;
        c.V0 = c.A1 | c.A2;
        c.V0 = c.A0 | c.V0;
        a.WriteU16(c.V1 + 10, (ushort)c.V0);
        L_NextVoice:
        c.S4 += 1;
        c.V0 = (uint)((int)c.S4 < (int)c.S7 ? 1 : 0);
        if (c.V0 != 0) goto L_VoiceLoop;
        // A zero word at SP+16 makes _spu_Fw1ts_game run once after all voices are done.
        c.T0 = a.ReadU32(c.SP + 16);
        c.V0 = 0x00000000;
        if (c.T0 == 0)
        {
            c.RA = 0x80091B80;
            _spu_Fw1ts_game(c, m);
            c.V0 = 0x00000000;
        }
        // Restores RA, FP and S0 to S7 from SP+40 to SP+76 and drops an 80-byte frame; V0 stays 0.
        c.RA = a.ReadU32(c.SP + 76);
        c.FP = a.ReadU32(c.SP + 72);
        c.S7 = a.ReadU32(c.SP + 68);
        c.S6 = a.ReadU32(c.SP + 64);
        c.S5 = a.ReadU32(c.SP + 60);
        c.S4 = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP += 80;
    }
}
