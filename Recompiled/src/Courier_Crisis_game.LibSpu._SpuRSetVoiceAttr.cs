/*
 * Applies a block of attributes to a range of sound voices. _SpuRSetVoiceAttr saves the
 * callee-saved registers, clamps and checks the voice range, then passes each selected voice to
 * SpuSetOneVoice. SpuSetOneVoice writes fields into a 16-byte group per voice, found through the
 * pointer stored at 2148139008+1388. State is shared through CpuContext registers rather than
 * parameters: S0 is the attribute block, S1 its mask, S2 a flag that the mask is zero (so every
 * field is written), S4 the voice and S3 the voice times 8.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// On entry, A0 points to the attribute block (voice bitmask word at +0, attribute mask at +4),
    /// A1 and A2 are the first and last voice, and a nonzero A3 skips the final _spu_Fw1ts_game
    /// call. Returns 0 in V0, or 4294967293 when the range is rejected.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SpuRSetVoiceAttr(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;
        // The 80-byte frame holds the saved registers at 40 to 76, and A3 at slot 16 so it is
        // still available after the calls made in the loop.
        c.SP -= 80u;
        mem.WriteU32(c.SP + 40, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 68, c.S7);
        c.S7 = c.A2;
        mem.WriteU32(c.SP + 64, c.S6);
        c.S6 = 0u;
        mem.WriteU32(c.SP + 60, c.S5);
        c.S5 = 0u;
        c.V0 = c.A1 ^ c.S7;
        mem.WriteU32(c.SP + 76, c.RA);
        mem.WriteU32(c.SP + 72, c.FP);
        mem.WriteU32(c.SP + 56, c.S4);
        mem.WriteU32(c.SP + 52, c.S3);
        mem.WriteU32(c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 44, c.S1);
        mem.WriteU32(c.SP + 16, c.A3);
        c.S1 = mem.ReadU32(c.S0 + 4);
        // FP is 1 when the first and last voice are equal; that one voice is then set without
        // consulting the voice bitmask.
        c.FP = (uint)(c.V0 < 1u ? 1 : 0);
        // S2 is 1 when the attribute mask is zero, which makes each field test in SpuSetOneVoice
        // pass.
        c.S2 = (uint)(c.S1 < 1u ? 1 : 0);
        if ((int)c.A1 < 0)
        {
            c.A1 = 0u;
        }
        bool validRange = false;
        // The first voice must be below 24. A last voice of 24 or more becomes 23, and the last
        // voice must be non-negative and not below the first; S7 then becomes an exclusive end.
        // Example: A1=3, A2=40 covers voices 3 to 23 with S7=24, while A1=5, A2=2 fails.
        c.V0 = (uint)((int)c.S7 < 24 ? 1 : 0);
        if ((int)c.A1 < 24)
        {
            if (c.V0 == 0u)
            {
                c.S7 = 23u;
            }
            c.V0 = (uint)((int)c.S7 < (int)c.A1 ? 1 : 0);
            if ((int)c.S7 >= 0)
            {
                validRange = c.V0 == 0u;
                c.S7 = c.S7 + 1u;
            }
        }
        if (!validRange)
        {
            // 4294967293 is -3 as a signed value; no voice is touched on this path.
            c.V0 = 4294967293u;
        }
        else
        {
            c.S4 = c.A1;
            c.V0 = (uint)((int)c.S4 < (int)c.S7 ? 1 : 0);
            if (c.V0 != 0u)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 1u;
                    bool selected = true;
                    if (c.FP == 0u)
                    {
                        // For a multi-voice range, voice S4 is set only if bit S4 of the bitmask
                        // at S0+0 is set; for example, voice 5 needs bit value 32.
                        c.V1 = mem.ReadU32(c.S0);
                        c.V0 = c.V0 << ((int)c.S4 & 31);
                        c.V1 = c.V1 & c.V0;
                        selected = c.V1 != 0u;
                    }
                    // A false result means control was handed to Dispatcher.Call for an unmatched
                    // volume mode, so no later voice is processed.
                    if (selected && !SpuSetOneVoice(c, m, mem))
                    {
                        return;
                    }
                    c.S4 = c.S4 + 1u;
                    c.V0 = (uint)((int)c.S4 < (int)c.S7 ? 1 : 0);
                } while (c.V0 != 0u);
            }
            // The saved A3 decides the _spu_Fw1ts_game call, and V0 is cleared again after the
            // call so that the result stays 0.
            c.T0 = mem.ReadU32(c.SP + 16);
            c.V0 = 0u;
            if (c.T0 == 0u)
            {
                c.RA = 2148080512u;
                _spu_Fw1ts_game(c, m);
                c.V0 = 0u;
            }
        }
        c.RA = mem.ReadU32(c.SP + 76);
        c.FP = mem.ReadU32(c.SP + 72);
        c.S7 = mem.ReadU32(c.SP + 68);
        c.S6 = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP += 80u;
    }

    /// <summary>
    /// Handles voice S4. Each field is written when its bit in S1 is set or S2 is set. Returns
    /// false only when a volume mode's jump target matches neither slot table. Voice group
    /// addresses are the loaded pointer plus S3&lt;&lt;1, so voice 3 writes offset 4 at pointer+52.
    /// </summary>
    private static bool SpuSetOneVoice(CpuContext c, IMemory m, PSMemory mem)
    {
        c.S3 = c.S4 << 3;
        if (c.S2 == 0u)
        {
            c.V0 = c.S1 & 16u;
        }
        if (c.S2 != 0u || c.V0 != 0u)
        {
            c.V0 = c.S4 << 4;
            c.V1 = 2148139008u;
            c.V1 = mem.ReadU32(c.V1 + 1388);
            c.A0 = mem.ReadU16(c.S0 + 20);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.V0 + 4, (ushort)c.A0);
        }
        c.V0 = c.S1 & 64u;
        if (c.S2 != 0u || c.V0 != 0u)
        {
            // Bit 64 stores the halfword from S0+24 in a per-voice halfword array at
            // 2148139008+308. It runs before the bit-32 step, which reads that entry back.
            c.V1 = mem.ReadU16(c.S0 + 24);
            c.V0 = c.S4 << 1;
            c.At = 2148139008u;
            c.At = c.At + c.V0;
            mem.WriteU16(c.At + 308, (ushort)c.V1);
        }
        c.V0 = c.S4 << 1;
        if (c.S2 != 0u || (c.S1 & 32u) != 0u)
        {
            // Bit 32 splits the stored entry and the halfword at S0+22 into high and low bytes,
            // passed as (A0,A1) and (A2,A3) to _spu_note2pitch. The result overwrites offset 4,
            // including any bit-16 write.
            c.At = 2148139008u;
            c.At = c.At + c.V0;
            c.A1 = mem.ReadU16(c.At + 308);
            c.A3 = mem.ReadU16(c.S0 + 22);
            c.A0 = c.A1 >> 8;
            c.A1 = c.A1 & 255u;
            c.A2 = c.A3 >> 8;
            c.A3 = c.A3 & 255u;
            c.RA = 2148079288u;
            _spu_note2pitch(c, m);
            c.A0 = 2148139008u;
            c.A0 = mem.ReadU32(c.A0 + 1388);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.A0;
            mem.WriteU16(c.V1 + 4, (ushort)c.V0);
        }
        c.V0 = c.S3 << 1;
        // Offsets 8 and 10 receive the raw halfwords here, and the later steps merge bit fields
        // into these same halfwords.
        if (c.S2 != 0u || (c.S1 & 131072u) != 0u)
        {
            c.V1 = 2148139008u;
            c.V1 = mem.ReadU32(c.V1 + 1388);
            c.A0 = mem.ReadU16(c.S0 + 58);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.V0 + 8, (ushort)c.A0);
        }
        c.V0 = c.S3 << 1;
        if (c.S2 != 0u || (c.S1 & 262144u) != 0u)
        {
            c.V1 = 2148139008u;
            c.V1 = mem.ReadU32(c.V1 + 1388);
            c.A0 = mem.ReadU16(c.S0 + 60);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.V0 + 10, (ushort)c.A0);
        }

        c.V0 = c.S1 & 1u;
        bool setLeft = c.S2 != 0u || c.V0 != 0u;
        if (c.S2 == 0u)
        {
            c.V0 = c.S1 & 4u;
        }
        // Slot 7 means a plain volume write. Slots 0 to 6 come from the mode's jump target.
        // rightSlot stays -1 unless the left target lies in the second table.
        int leftSlot = 7;
        int rightSlot = -1;
        if (setLeft && (c.S2 != 0u || c.V0 != 0u))
        {
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 12);
            // The signed mode from S0+12 is compared unsigned, so a negative mode, like any mode
            // of 8 or more, leaves leftSlot at 7.
            c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.At = 2147549184u;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU32(c.At + 3884);
                leftSlot = SpuVolumeModeSlot(c.V0, 2148079464u);
                if (leftSlot < 0)
                {
                    // A target in the second table's range skips the left write and feeds that
                    // slot to the right-volume step instead.
                    rightSlot = SpuVolumeModeSlot(c.V0, 2148079672u);
                    if (rightSlot < 0)
                    {
                        Dispatcher.Call(c, m, c.V0);
                        return false;
                    }
                }
            }
        }
        if (setLeft && rightSlot < 0)
        {
            c.S6 = SpuWriteVolume(c, mem, leftSlot, c.S6, 8u, 0u);
        }

        bool setRight = rightSlot >= 0;
        if (!setRight)
        {
            // The right volume uses the same scheme with bits 2 and 8, the mode at S0+14, the jump
            // table at +3916 and only the second base; the value from S0+10 goes to offset 2.
            c.V0 = c.S1 & 2u;
            setRight = c.S2 != 0u || c.V0 != 0u;
            if (c.S2 == 0u)
            {
                c.V0 = c.S1 & 8u;
            }
            if (setRight)
            {
                rightSlot = 7;
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 14);
                    c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 << 2;
                    }
                    else
                    {
                        c.V0 = c.V1 << 2;
                        c.At = 2147549184u;
                        c.At = c.At + c.V0;
                        c.V0 = mem.ReadU32(c.At + 3916);
                        rightSlot = SpuVolumeModeSlot(c.V0, 2148079672u);
                        if (rightSlot < 0)
                        {
                            Dispatcher.Call(c, m, c.V0);
                            return false;
                        }
                    }
                }
            }
        }
        if (setRight)
        {
            c.S5 = SpuWriteVolume(c, mem, rightSlot, c.S5, 10u, 2u);
        }

        c.V0 = 65536u;
        if (c.S2 == 0u)
        {
            c.V0 = c.S1 & c.V0;
        }
        if (c.S2 != 0u || c.V0 != 0u)
        {
            c.A1 = mem.ReadU32(c.S0 + 32);
            // Bit 65536 passes A0 = voice*8|7 and the word at S0+32 to _spu_FsetRXXa_game, and bit
            // 128 uses |3 with S0+28. For example, voice 2 gives A0 = 23.
            c.A0 = c.S3 | 7u;
            c.RA = 2148079844u;
            _spu_FsetRXXa_game(c, m);
        }
        c.V0 = c.S1 & 128u;
        if (c.S2 != 0u || c.V0 != 0u)
        {
            c.A1 = mem.ReadU32(c.S0 + 28);
            c.A0 = c.S3 | 3u;
            c.RA = 2148079872u;
            _spu_FsetRXXa_game(c, m);
        }

        c.V0 = c.S1 & 2048u;
        // Bit 2048 replaces the high byte of offset 8 with the value from S0+48, capped at 127. It
        // ORs in 128 when bit 256 (or S2) is set and the word at S0+36 is 5. Example: 200 with
        // mode 5 gives 127|128 = 255.
        bool setAttack = c.S2 != 0u || c.V0 != 0u;
        if (c.S2 == 0u)
        {
            c.V0 = c.S1 & 256u;
        }
        if (setAttack)
        {
            c.A2 = 0u;
            if (c.S2 != 0u || c.V0 != 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 36);
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.A2 = 128u;
                }
            }
            c.V0 = mem.ReadU16(c.S0 + 48);
            c.A1 = c.V0;
            c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = 127u;
            }
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32(c.V0 + 1388);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V1 + 8);
            c.A0 = c.V0 & 255u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 8;
            c.V0 = c.A0 | c.V0;
            mem.WriteU16(c.V1 + 8, (ushort)c.V0);
        }

        c.V0 = c.S1 & 4096u;
        // Bit 4096 puts the value from S0+50, capped at 15, into bits 4 to 7 of offset 8, and bit
        // 32768 puts S0+56 into bits 0 to 3.
        if (c.S2 != 0u || c.V0 != 0u)
        {
            c.V0 = mem.ReadU16(c.S0 + 50);
            c.A1 = c.V0;
            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = 15u;
            }
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32(c.V0 + 1388);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V1 + 8);
            c.A0 = c.V0 & 65295u;
            c.V0 = c.A1 << 4;
            c.V0 = c.A0 | c.V0;
            mem.WriteU16(c.V1 + 8, (ushort)c.V0);
        }

        c.V0 = c.S1 & 32768u;
        if (c.S2 != 0u || c.V0 != 0u)
        {
            c.V0 = mem.ReadU16(c.S0 + 56);
            c.A1 = c.V0;
            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = 15u;
            }
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32(c.V0 + 1388);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V1 + 8);
            c.V0 = c.V0 & 65520u;
            c.V0 = c.A1 | c.V0;
            mem.WriteU16(c.V1 + 8, (ushort)c.V0);
        }

        c.V0 = c.S1 & 8192u;
        bool setSustain = c.S2 != 0u || c.V0 != 0u;
        if (c.S2 == 0u)
        {
            c.V0 = c.S1 & 512u;
        }
        if (setSustain)
        {
            c.A2 = 0u;
            if (c.S2 != 0u || c.V0 != 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 40);
                // Mode 1 maps to 0, 5 to 512, 7 to 768, and any other value to 256. Example: mode
                // 5 with value 10 gives (10|512)<<6 = 33408 in bits 6 to 15.
                if ((int)c.V1 < 4)
                {
                    c.V0 = 1u;
                    c.A2 = c.V1 == 1u ? 0u : 256u;
                }
                else
                {
                    c.V0 = 7u;
                    c.A2 = c.V1 == 5u ? 512u : c.V1 == 7u ? 768u : 256u;
                }
            }
            c.V0 = mem.ReadU16(c.S0 + 52);
            c.A1 = c.V0;
            c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = 127u;
            }
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32(c.V0 + 1388);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V1 + 10);
            c.A0 = c.V0 & 63u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 6;
            c.V0 = c.A0 | c.V0;
            mem.WriteU16(c.V1 + 10, (ushort)c.V0);
        }

        c.V0 = c.S1 & 16384u;
        // Bit 16384 replaces bits 0 to 5 of offset 10 with the value from S0+54, capped at 31. It
        // adds 32 when bit 1024 (or S2) is set and the word at S0+44 is 7, and keeps the bits
        // written above.
        bool setRelease = c.S2 != 0u || c.V0 != 0u;
        if (c.S2 == 0u)
        {
            c.V0 = c.S1 & 1024u;
        }
        if (setRelease)
        {
            c.A2 = 0u;
            if (c.S2 != 0u || c.V0 != 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 44);
                c.V0 = 7u;
                if (c.V1 == c.V0)
                {
                    c.A2 = 32u;
                }
            }
            c.V0 = mem.ReadU16(c.S0 + 54);
            c.A1 = c.V0;
            c.V0 = (uint)(c.A1 < 32u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = 31u;
            }
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32(c.V0 + 1388);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V1 + 10);
            c.A0 = c.V0 & 65472u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.A0 | c.V0;
            mem.WriteU16(c.V1 + 10, (ushort)c.V0);
        }
        return true;
    }

    /// <summary>
    /// Counts 8-byte entries from tableBase: a distance from 0 to 56 that is a multiple of 8 gives
    /// 0 to 7, and anything else gives -1. A target below the base wraps to a large distance.
    /// Example: tableBase+16 gives 2.
    /// </summary>
    private static int SpuVolumeModeSlot(uint target, uint tableBase)
    {
        uint offset = target - tableBase;
        if (offset > 56u || (offset & 7u) != 0u)
        {
            return -1;
        }
        return (int)(offset >> 3);
    }

    /// <summary>
    /// Slot 7 writes the raw halfword from S0+sourceOffset with bit 15 cleared. The other slots set
    /// bit 15, put the slot in bits 12 to 14, and clamp the value to 0..127.
    /// </summary>
    private static uint SpuWriteVolume(CpuContext c, PSMemory mem, int slot, uint volume, uint sourceOffset, uint targetOffset)
    {
        if (slot == 7)
        {
            volume = mem.ReadU16(c.S0 + sourceOffset);
            c.A1 = 0u;
        }
        else
        {
            // Example: slot 2 gives 40960. A source of 200 clamps to 127 and writes 41087, while
            // -5 becomes 0 and writes 40960.
            c.A1 = 32768u + (uint)slot * 4096u;
        }
        c.V0 = volume & 32767u;
        if (c.A1 != 0u)
        {
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + sourceOffset);
            c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
            c.V1 = c.A0;
            if (c.V0 == 0u)
            {
                volume = 127u;
            }
            else if ((int)c.A0 >= 0)
            {
                volume = c.V1;
            }
            else
            {
                volume = 0u;
            }
            c.V0 = volume & 32767u;
        }
        c.V1 = c.S3 << 1;
        c.A0 = 2148139008u;
        c.A0 = mem.ReadU32(c.A0 + 1388);
        c.V0 = c.V0 | c.A1;
        c.V1 = c.V1 + c.A0;
        mem.WriteU16(c.V1 + targetOffset, (ushort)c.V0);
        return volume;
    }
}
