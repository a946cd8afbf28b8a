/*
 * Computes two values, each shifted left 16, for the object at A0 measured against the record at
 * A2. Pass one calls func_8003E440, checks box halfwords A1+16 and A1+20, and fills value slot
 * SP+40 and flag slot SP+48. Pass two calls func_8003E370, checks A1+0 and A1+4, and fills SP+32
 * and SP+56. Each pass tries, in order: interpolation across the A2 record, a record chained from
 * the object's index at +100, one chained from its index at +98, and an alternative record reached
 * through a global table. L_resolve writes the pass-two result through A3 and the pass-one result
 * through the fifth argument, filling gaps from the object's word +68.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static unsafe partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D4A0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        long product;

        // Builds a 104-byte frame and saves S0 through S7, FP and RA at fixed offsets; L_exit
        // restores them from the same offsets. With a 104-byte frame, the caller's fifth-argument
        // slot lands at SP+120.
        c.SP = c.SP - 104;
        mem.WriteU32(c.SP + 76, c.S3);
        c.S3 = c.A0;
        mem.WriteU32(c.SP + 88, c.S6);
        c.S6 = c.A2;
        mem.WriteU32(c.SP + 84, c.S5);
        c.S5 = 0;
        mem.WriteU32(c.SP + 80, c.S4);
        c.S4 = 0;
        mem.WriteU32(c.SP + 100, c.RA);
        mem.WriteU32(c.SP + 96, c.FP);
        mem.WriteU32(c.SP + 92, c.S7);
        mem.WriteU32(c.SP + 72, c.S2);
        mem.WriteU32(c.SP + 68, c.S1);
        mem.WriteU32(c.SP + 64, c.S0);
        // The bounds box (A1) and the pass-two output pointer (A3) are kept in the frame. This is
        // needed because A1 and A3 are later reused as call arguments and chain-walk constants,
        // and are reloaded from SP+16 and SP+24 each time they are needed.
        mem.WriteU32(c.SP + 16, c.A1);
        mem.WriteU32(c.SP + 24, c.A3);
        // Slots 48 and 56 are the per-pass found flags and 40 and 32 the per-pass values. They
        // start at zero, so a pass that finds nothing leaves its flag clear for L_resolve.
        mem.WriteU32(c.SP + 48, 0);
        mem.WriteU32(c.SP + 56, 0);
        mem.WriteU32(c.SP + 40, 0);
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 30);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 24);
        // S4 and S7 cache the near and far chained records. Pass two reuses a cached record and
        // repeats a search only while the cache is still zero, even if pass one searched and found
        // nothing.
        c.S7 = 0;
        c.A1 = c.S6;
        mem.WriteU32(c.SP + 32, 0);
        // FP is the record's span from halfword +24 to +30 and serves as the interpolation range.
        // For example, +24 = 10 and +30 = 30 give FP = 20.
        c.FP = c.V1 - c.V0;
        c.RA = 0x8003D50C;
        // func_8003E440 gets the object in A0 and the record in A1. Its V0 result is used below as
        // an offset subtracted from the span. A negative result sends control to the chain search.
        func_8003E440(c, m);
        c.A0 = c.V0;
        if ((int)c.A0 < 0) goto L_searchNearA;
        c.V0 = 1;
        // With a zero span there is nothing to interpolate, so pass one takes the record's +24
        // halfword directly and sets its flag.
        if (c.FP == 0)
        {
            c.V0 = (uint)(short)mem.ReadU16(c.S6 + 24);
            c.T0 = 1;
            goto L_storeFlagA;
        }
        // The direction byte at object+36 picks the record halfwords that form the span S5:
        // direction 0 uses +26 minus +32, 1 uses +22 minus +28, 2 uses +32 minus +26, and 3 uses
        // +28 minus +22.
        c.V1 = mem.ReadU8(c.S3 + 36);
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            goto L_dir1A;
        }
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.S5 - c.A0;
            if (c.V1 == 0) goto L_dir0A;
            goto L_scaleA;
        }
        c.V0 = 2;
        if (c.V1 == c.V0)
        {
            c.V0 = 3;
            goto L_dir2A;
        }
        c.V0 = 3;
        if (c.V1 == c.V0)
        {
            c.V0 = c.S5 - c.A0;
            goto L_dir3A;
        }
        c.V0 = c.S5 - c.A0;
        goto L_scaleA;
    L_dir0A:
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 26);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 32);
        c.S5 = c.V1 - c.V0;
        goto L_spanA;
    L_dir1A:
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 22);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 28);
        c.S5 = c.V1 - c.V0;
        goto L_spanA;
    L_dir2A:
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 32);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 26);
        c.S5 = c.V1 - c.V0;
        goto L_spanA;
    L_dir3A:
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 28);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 22);
        c.S5 = c.V1 - c.V0;
    // Remaining distance along the span: S5 minus the offset returned by func_8003E440.
    L_spanA:
        c.V0 = c.S5 - c.A0;
    // Computes (S5 - offset) * FP / S5 using a signed 64-bit product and truncating signed
    // division, then adds +24 at L_storeScaledA. Example: +24 = 10, FP = 20, S5 = 40, offset 10
    // gives 30 * 20 / 40 = 15, so the stored value is 25 << 16. Offset 0 yields the +30 halfword
    // and offset S5 yields +24.
    L_scaleA:
        product = (long)(int)c.V0 * (long)(int)c.FP;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        // Follows hardware divide rules. For a zero divisor, LO keeps the product; dividing
        // 0x80000000 by -1 gives LO = 0x80000000 and HI = 0. Bios.Break is raised afterwards for a
        // zero divisor or for that overflow pair.
        if (c.S5 != 0)
        {
            if (c.V0 == 0x80000000 && c.S5 == uint.MaxValue)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.S5);
                c.HI = (uint)((int)c.V0 % (int)c.S5);
            }
        }
        if (c.S5 == 0) Bios.Break(c, m);
        c.At = uint.MaxValue;
        if (c.S5 != c.At)
        {
            c.At = 0x80000000;
        }
        else
        {
            c.At = 0x80000000;
            if (c.V0 == c.At) Bios.Break(c, m);
        }
        c.V1 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 24);
        c.T0 = 1;
        goto L_storeScaledA;

    // Uses the object's index at +100 to select a 32-byte entry in the table at word +64 of the
    // pointer stored at 0x800A0000 + 3500. The entry's halfword +10 is a record index. Any index
    // above 32767 means no record; otherwise the record address is the base word at 0x800A0000 +
    // 5260 plus index * 52, which the shift-and-add steps compute (index 3 gives offset 156).
    L_searchNearA:
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3500);
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 100);
        c.V1 = mem.ReadU32(c.V1 + 64);
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU16(c.V0 + 10);
        c.V0 = 32767;
        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.A0 << 1;
            c.A0 = 0;
        }
        else
        {
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A0 = c.V1 + c.V0;
        }
        c.V1 = 256;
        if (c.A0 == 0)
        {
            c.S4 = 0;
            goto L_nearDoneA;
        }
        c.V0 = mem.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 3968;
        c.S4 = c.A0;
        // Unless the first record qualifies, follows the chain through each record's halfword +0
        // until it reaches a record whose halfword +2, masked with 3968, equals 256. S4 ends as
        // that record, or zero if an index above 32767 ends the chain first.
        if (c.V0 != c.V1)
        {
            // A3, A1 and A2 are borrowed as loop constants (the 32767 limit, the record base, and
            // the 256 target). This is why the A3 output pointer had to be saved in the frame.
            c.A3 = 32767;
            c.A1 = 0x800A0000;
            c.A1 = mem.ReadU32(c.A1 + 5260);
            c.A2 = 256;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU16(c.A0);
                c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.A1 + c.V0;
                }
                c.A0 = c.V0;
                c.S4 = c.A0;
                if (c.A0 == 0) break;
                c.V0 = mem.ReadU16(c.A0 + 2);
                c.V0 = c.V0 & 3968;
            }
            while (c.V0 != c.A2);
        }
    // Without a near record, both pass values default to the object's word +68 while staying
    // unflagged, and the far chain is tried next.
    L_nearDoneA:
        if (c.S4 == 0)
        {
            c.T1 = mem.ReadU32(c.S3 + 68);
            mem.WriteU32(c.SP + 40, c.T1);
            c.T0 = mem.ReadU32(c.SP + 40);
            mem.WriteU32(c.SP + 32, c.T0);
        }
        else
        {
            // Containment test: the record applies only when box halfword +16 lies within record
            // +4..+12 and box halfword +20 lies within record +24..+16, with all comparisons
            // signed. V0 ends as 1 only when all four checks pass.
            c.T1 = mem.ReadU32(c.SP + 16);
            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 4);
            c.V1 = (uint)(short)mem.ReadU16(c.T1 + 16);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = (uint)(short)mem.ReadU16(c.S4 + 12);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.T0 = mem.ReadU32(c.SP + 16);
                    c.V0 = (uint)(short)mem.ReadU16(c.S4 + 16);
                    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 20);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 24);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        c.V0 = c.V0 ^ 1;
                    }
                }
            }
            c.T1 = 1;
            // On a hit, the value comes from halfword +6 of the 32-byte table entry that named the
            // chain, not from the chained record itself. Pass one is then complete.
            if (c.V0 != 0)
            {
                c.V1 = 0x800A0000;
                c.V1 = mem.ReadU32(c.V1 + 3500);
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 100);
                c.V1 = mem.ReadU32(c.V1 + 64);
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 6);
                mem.WriteU32(c.SP + 48, c.T1);
                goto L_storeA;
            }
        }
        // Skips the far search when S7 already holds a record. The search uses the object's index
        // at +98, with the same table, the same 52-byte stride and the same 3968/256 stop rule.
        if (c.S7 != 0) goto L_farCheckA;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3500);
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 98);
        c.V1 = mem.ReadU32(c.V1 + 64);
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU16(c.V0 + 10);
        c.V0 = 32767;
        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.A0 << 1;
            c.A0 = 0;
        }
        else
        {
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A0 = c.V1 + c.V0;
        }
        c.V1 = 256;
        if (c.A0 == 0)
        {
            c.S7 = 0;
            goto L_farDoneA;
        }
        c.V0 = mem.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 3968;
        c.S7 = c.A0;
        if (c.V0 != c.V1)
        {
            c.A3 = 32767;
            c.A1 = 0x800A0000;
            c.A1 = mem.ReadU32(c.A1 + 5260);
            c.A2 = 256;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU16(c.A0);
                c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.A1 + c.V0;
                }
                c.A0 = c.V0;
                c.S7 = c.A0;
                if (c.A0 == 0) break;
                c.V0 = mem.ReadU16(c.A0 + 2);
                c.V0 = c.V0 & 3968;
            }
            while (c.V0 != c.A2);
        }
    // If there is no far record either, both values fall back to object+68 and control jumps
    // straight to L_resolve, so pass two is not run in this case.
    L_farDoneA:
        if (c.S7 == 0)
        {
            c.T0 = mem.ReadU32(c.S3 + 68);
            mem.WriteU32(c.SP + 40, c.T0);
            c.T1 = mem.ReadU32(c.SP + 40);
            mem.WriteU32(c.SP + 32, c.T1);
            goto L_resolve;
        }
    // Same containment test as for the near record, applied to the far record in S7. A hit takes
    // halfword +6 from the table entry for index +98.
    L_farCheckA:
        c.T0 = mem.ReadU32(c.SP + 16);
        c.V0 = (uint)(short)mem.ReadU16(c.S7 + 4);
        c.V1 = (uint)(short)mem.ReadU16(c.T0 + 16);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = (uint)(short)mem.ReadU16(c.S7 + 12);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.T1 = mem.ReadU32(c.SP + 16);
                c.V0 = (uint)(short)mem.ReadU16(c.S7 + 16);
                c.V1 = (uint)(short)mem.ReadU16(c.T1 + 20);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.S7 + 24);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    c.V0 = c.V0 ^ 1;
                }
            }
        }
        c.T0 = 1;
        if (c.V0 == 0) goto L_tryPoseA;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3500);
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 98);
        c.V1 = mem.ReadU32(c.V1 + 64);
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 6);
    L_storeFlagA:
        mem.WriteU32(c.SP + 48, c.T0);
    L_storeA:
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.SP + 40, c.V0);
        goto L_secondAxisStart;

    // If the low four bits of object word +88 are zero, there is no alternative record to try, and
    // pass one ends unflagged.
    L_tryPoseA:
        c.V0 = mem.ReadU32(c.S3 + 88);
        c.V0 = c.V0 & 15;
        c.A0 = c.S3;
        if (c.V0 == 0) goto L_secondAxis;
        // Derives an alternative record. The signed byte n at object+35 selects halfword +12+2n of
        // the record, which indexes a 12-byte entry. That entry's first byte holds a direction in
        // bits 3..5 (S1) and a column in bits 0..2. Record byte +18+n picks a 24-byte entry; it is
        // offset 8 bytes when S1 differs from that entry's own bits 3..5, and the column selects a
        // halfword that indexes a 36-byte record array, giving S0.
        c.A0 = (uint)(sbyte)mem.ReadU8(c.S3 + 35);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.S6;
        c.A2 = mem.ReadU16(c.V0 + 12);
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3500);
        c.A1 = mem.ReadU32(c.V0 + 100);
        c.V1 = mem.ReadU32(c.A1);
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A2 = mem.ReadU8(c.V1);
        c.A0 = c.S6 + c.A0;
        c.V1 = mem.ReadU8(c.A0 + 18);
        c.A0 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU8(c.A0 + 1);
        c.V1 = c.A2 >> 3;
        c.S1 = c.V1 & 7;
        c.V1 = c.A2 & 7;
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 & 7;
        c.V0 = c.S1 ^ c.V0;
        c.V0 = (uint)(0 < c.V0 ? 1 : 0);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU16(c.V0 + 2);
        c.V0 = c.A0 << 3;
        c.V1 = mem.ReadU32(c.A1 + 4);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.S0 = c.V1 + c.V0;
        // The object's direction byte is set to S1 only for the duration of the call and restored
        // from S2 right after. This way the alternative record is measured with its own direction,
        // and the object keeps its original value.
        c.S2 = mem.ReadU8(c.S3 + 36);
        c.A0 = c.S3;
        c.A1 = c.S0;
        mem.WriteU8(c.S3 + 36, (byte)c.S1);
        c.RA = 0x8003D9D4;
        func_8003E440(c, m);
        c.A0 = c.V0;
        mem.WriteU8(c.S3 + 36, (byte)c.S2);
        if ((int)c.A0 < 0) goto L_secondAxisStart;
        // On success, the alternative record goes through the same span and interpolation steps as
        // the main record, using S1 as the direction and S0's halfwords. FP now holds S0's span,
        // and a zero span stores S0's +24 halfword directly.
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 30);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 24);
        c.FP = c.V0 - c.V1;
        c.V0 = 1;
        if (c.FP == 0)
        {
            c.V1 = c.V1 << 16;
            c.T1 = 1;
            mem.WriteU32(c.SP + 40, c.V1);
            mem.WriteU32(c.SP + 48, c.T1);
            goto L_secondAxisStart;
        }
        if (c.S1 == c.V0)
        {
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            goto L_dir1PoseA;
        }
        c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.S5 - c.A0;
            if (c.S1 == 0) goto L_dir0PoseA;
            goto L_scalePoseA;
        }
        c.V0 = 2;
        if (c.S1 == c.V0)
        {
            c.V0 = 3;
            goto L_dir2PoseA;
        }
        c.V0 = 3;
        if (c.S1 == c.V0)
        {
            c.V0 = c.S5 - c.A0;
            goto L_dir3PoseA;
        }
        c.V0 = c.S5 - c.A0;
        goto L_scalePoseA;
    L_dir0PoseA:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 26);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 32);
        c.S5 = c.V1 - c.V0;
        goto L_spanPoseA;
    L_dir1PoseA:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 22);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 28);
        c.S5 = c.V1 - c.V0;
        goto L_spanPoseA;
    L_dir2PoseA:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 26);
        c.S5 = c.V1 - c.V0;
        goto L_spanPoseA;
    L_dir3PoseA:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 28);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 22);
        c.S5 = c.V1 - c.V0;
    L_spanPoseA:
        c.V0 = c.S5 - c.A0;
    L_scalePoseA:
        product = (long)(int)c.V0 * (long)(int)c.FP;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        if (c.S5 != 0)
        {
            if (c.V0 == 0x80000000 && c.S5 == uint.MaxValue)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.S5);
                c.HI = (uint)((int)c.V0 % (int)c.S5);
            }
        }
        if (c.S5 == 0) Bios.Break(c, m);
        c.At = uint.MaxValue;
        if (c.S5 != c.At)
        {
            c.At = 0x80000000;
        }
        else
        {
            c.At = 0x80000000;
            if (c.V0 == c.At) Bios.Break(c, m);
        }
        c.V1 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 24);
        c.T0 = 1;
    // Common store for both interpolation routes: flag 48 is set, and slot 40 gets (quotient +
    // base) << 16, where V0 holds halfword +24 of whichever record was used.
    L_storeScaledA:
        mem.WriteU32(c.SP + 48, c.T0);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.SP + 40, c.V1);
    // L_secondAxisStart reloads A0 with the object. L_secondAxis is entered directly from
    // L_tryPoseA, where A0 already holds it.
    L_secondAxisStart:
        c.A0 = c.S3;
    L_secondAxis:
        c.A1 = c.S6;
        c.RA = 0x8003DAEC;
        // Pass two mirrors pass one, using func_8003E370 with the same main record and direction
        // logic, and storing into slots 32 and 56 instead of 40 and 48.
        func_8003E370(c, m);
        c.A0 = c.V0;
        if ((int)c.A0 < 0) goto L_searchNearB;
        c.V0 = 1;
        if (c.FP == 0)
        {
            c.V0 = (uint)(short)mem.ReadU16(c.S6 + 24);
            c.T1 = 1;
            mem.WriteU32(c.SP + 56, c.T1);
            goto L_storeB;
        }
        c.V1 = mem.ReadU8(c.S3 + 36);
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            goto L_dir1B;
        }
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.S5 - c.A0;
            if (c.V1 == 0) goto L_dir0B;
            goto L_scaleB;
        }
        c.V0 = 2;
        if (c.V1 == c.V0)
        {
            c.V0 = 3;
            goto L_dir2B;
        }
        c.V0 = 3;
        if (c.V1 == c.V0)
        {
            c.V0 = c.S5 - c.A0;
            goto L_dir3B;
        }
        c.V0 = c.S5 - c.A0;
        goto L_scaleB;
    L_dir0B:
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 26);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 32);
        c.S5 = c.V1 - c.V0;
        goto L_spanB;
    L_dir1B:
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 22);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 28);
        c.S5 = c.V1 - c.V0;
        goto L_spanB;
    L_dir2B:
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 32);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 26);
        c.S5 = c.V1 - c.V0;
        goto L_spanB;
    L_dir3B:
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 28);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 22);
        c.S5 = c.V1 - c.V0;
    L_spanB:
        c.V0 = c.S5 - c.A0;
    L_scaleB:
        product = (long)(int)c.V0 * (long)(int)c.FP;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        if (c.S5 != 0)
        {
            if (c.V0 == 0x80000000 && c.S5 == uint.MaxValue)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.S5);
                c.HI = (uint)((int)c.V0 % (int)c.S5);
            }
        }
        if (c.S5 == 0) Bios.Break(c, m);
        c.At = uint.MaxValue;
        if (c.S5 != c.At)
        {
            c.At = 0x80000000;
        }
        else
        {
            c.At = 0x80000000;
            if (c.V0 == c.At) Bios.Break(c, m);
        }
        c.V1 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 24);
        c.T0 = 1;
        goto L_storeScaledB;

    // Reuses the near record S4 left by pass one; the chain search runs again only while S4 is
    // zero.
    L_searchNearB:
        if (c.S4 != 0) goto L_nearCheckB;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3500);
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 100);
        c.V1 = mem.ReadU32(c.V1 + 64);
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU16(c.V0 + 10);
        c.V0 = 32767;
        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.A0 << 1;
            c.A0 = 0;
        }
        else
        {
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A0 = c.V1 + c.V0;
        }
        c.V1 = 256;
        if (c.A0 == 0)
        {
            c.S4 = 0;
            goto L_nearDoneB;
        }
        c.V0 = mem.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 3968;
        c.S4 = c.A0;
        if (c.V0 != c.V1)
        {
            c.A3 = 32767;
            c.A1 = 0x800A0000;
            c.A1 = mem.ReadU32(c.A1 + 5260);
            c.A2 = 256;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU16(c.A0);
                c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.A1 + c.V0;
                }
                c.A0 = c.V0;
                c.S4 = c.A0;
                if (c.A0 == 0) break;
                c.V0 = mem.ReadU16(c.A0 + 2);
                c.V0 = c.V0 & 3968;
            }
            while (c.V0 != c.A2);
        }
    // With no near record, slot 32 defaults to object+68 and the far chain is tried.
    L_nearDoneB:
        if (c.S4 == 0)
        {
            c.T1 = mem.ReadU32(c.S3 + 68);
            mem.WriteU32(c.SP + 32, c.T1);
            goto L_farB;
        }
    // Pass two tests containment with box halfwords +0 and +4 in place of +16 and +20; the record
    // ranges checked are the same as in pass one.
    L_nearCheckB:
        c.T0 = mem.ReadU32(c.SP + 16);
        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 4);
        c.V1 = (uint)(short)mem.ReadU16(c.T0);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 12);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.T1 = mem.ReadU32(c.SP + 16);
                c.V0 = (uint)(short)mem.ReadU16(c.S4 + 16);
                c.V1 = (uint)(short)mem.ReadU16(c.T1 + 4);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.S4 + 24);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    c.V0 = c.V0 ^ 1;
                }
            }
        }
        c.T0 = 1;
        if (c.V0 == 0) goto L_farB;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3500);
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 100);
        c.V1 = mem.ReadU32(c.V1 + 64);
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 6);
        mem.WriteU32(c.SP + 56, c.T0);
    L_storeB:
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.SP + 32, c.V0);
        goto L_resolve;

    // As in pass one, a cached S7 skips the far search.
    L_farB:
        if (c.S7 != 0) goto L_farCheckB;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3500);
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 98);
        c.V1 = mem.ReadU32(c.V1 + 64);
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU16(c.V0 + 10);
        c.V0 = 32767;
        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.A0 << 1;
            c.A0 = 0;
        }
        else
        {
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A0 = c.V1 + c.V0;
        }
        c.V1 = 256;
        if (c.A0 == 0)
        {
            c.S7 = 0;
            goto L_farDoneB;
        }
        c.V0 = mem.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 3968;
        c.S7 = c.A0;
        if (c.V0 != c.V1)
        {
            c.A3 = 32767;
            c.A1 = 0x800A0000;
            c.A1 = mem.ReadU32(c.A1 + 5260);
            c.A2 = 256;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU16(c.A0);
                c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.A1 + c.V0;
                }
                c.A0 = c.V0;
                c.S7 = c.A0;
                if (c.A0 == 0) break;
                c.V0 = mem.ReadU16(c.A0 + 2);
                c.V0 = c.V0 & 3968;
            }
            while (c.V0 != c.A2);
        }
    // Unlike pass one, a missing far record does not end the pass. Slot 32 takes object+68 at
    // L_farFallbackB, and the alternative record is still tried.
    L_farDoneB:
        if (c.S7 == 0) goto L_farFallbackB;
    L_farCheckB:
        c.T1 = mem.ReadU32(c.SP + 16);
        c.V0 = (uint)(short)mem.ReadU16(c.S7 + 4);
        c.V1 = (uint)(short)mem.ReadU16(c.T1);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = (uint)(short)mem.ReadU16(c.S7 + 12);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.T0 = mem.ReadU32(c.SP + 16);
                c.V0 = (uint)(short)mem.ReadU16(c.S7 + 16);
                c.A1 = (uint)(short)mem.ReadU16(c.T0 + 4);
                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.S7 + 24);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    c.V0 = c.V0 ^ 1;
                }
            }
        }
        c.T1 = 1;
        if (c.V0 == 0) goto L_tryPoseB;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3500);
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 98);
        c.V1 = mem.ReadU32(c.V1 + 64);
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 6);
        mem.WriteU32(c.SP + 56, c.T1);
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.SP + 32, c.V0);
        goto L_resolve;
    L_farFallbackB:
        c.T0 = mem.ReadU32(c.S3 + 68);
        mem.WriteU32(c.SP + 32, c.T0);
    // Same alternative-record derivation as L_tryPoseA, measured with func_8003E370, with results
    // going to slots 32 and 56. A negative result leaves slot 32 and flag 56 as they were.
    L_tryPoseB:
        c.V0 = mem.ReadU32(c.S3 + 88);
        c.V0 = c.V0 & 15;
        if (c.V0 == 0) goto L_resolve;
        c.A0 = (uint)(sbyte)mem.ReadU8(c.S3 + 35);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.S6;
        c.A2 = mem.ReadU16(c.V0 + 12);
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3500);
        c.A1 = mem.ReadU32(c.V0 + 100);
        c.V1 = mem.ReadU32(c.A1);
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A2 = mem.ReadU8(c.V1);
        c.A0 = c.S6 + c.A0;
        c.V1 = mem.ReadU8(c.A0 + 18);
        c.A0 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU8(c.A0 + 1);
        c.V1 = c.A2 >> 3;
        c.S1 = c.V1 & 7;
        c.V1 = c.A2 & 7;
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 & 7;
        c.V0 = c.S1 ^ c.V0;
        c.V0 = (uint)(0 < c.V0 ? 1 : 0);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU16(c.V0 + 2);
        c.V0 = c.A0 << 3;
        c.V1 = mem.ReadU32(c.A1 + 4);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.S0 = c.V1 + c.V0;
        c.S2 = mem.ReadU8(c.S3 + 36);
        c.A0 = c.S3;
        c.A1 = c.S0;
        mem.WriteU8(c.S3 + 36, (byte)c.S1);
        c.RA = 0x8003DFB0;
        func_8003E370(c, m);
        c.A0 = c.V0;
        mem.WriteU8(c.S3 + 36, (byte)c.S2);
        if ((int)c.A0 < 0) goto L_resolve;
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 30);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 24);
        c.FP = c.V0 - c.V1;
        c.V0 = 1;
        if (c.FP == 0)
        {
            c.V1 = c.V1 << 16;
            c.T1 = 1;
            mem.WriteU32(c.SP + 32, c.V1);
            mem.WriteU32(c.SP + 56, c.T1);
            goto L_resolve;
        }
        if (c.S1 == c.V0)
        {
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            goto L_dir1PoseB;
        }
        c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.S5 - c.A0;
            if (c.S1 == 0) goto L_dir0PoseB;
            goto L_scalePoseB;
        }
        c.V0 = 2;
        if (c.S1 == c.V0)
        {
            c.V0 = 3;
            goto L_dir2PoseB;
        }
        c.V0 = 3;
        if (c.S1 == c.V0)
        {
            c.V0 = c.S5 - c.A0;
            goto L_dir3PoseB;
        }
        c.V0 = c.S5 - c.A0;
        goto L_scalePoseB;
    L_dir0PoseB:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 26);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 32);
        c.S5 = c.V1 - c.V0;
        goto L_spanPoseB;
    L_dir1PoseB:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 22);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 28);
        c.S5 = c.V1 - c.V0;
        goto L_spanPoseB;
    L_dir2PoseB:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 26);
        c.S5 = c.V1 - c.V0;
        goto L_spanPoseB;
    L_dir3PoseB:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 28);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 22);
        c.S5 = c.V1 - c.V0;
    L_spanPoseB:
        c.V0 = c.S5 - c.A0;
    L_scalePoseB:
        product = (long)(int)c.V0 * (long)(int)c.FP;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        if (c.S5 != 0)
        {
            if (c.V0 == 0x80000000 && c.S5 == uint.MaxValue)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.S5);
                c.HI = (uint)((int)c.V0 % (int)c.S5);
            }
        }
        if (c.S5 == 0) Bios.Break(c, m);
        c.At = uint.MaxValue;
        if (c.S5 != c.At)
        {
            c.At = 0x80000000;
        }
        else
        {
            c.At = 0x80000000;
            if (c.V0 == c.At) Bios.Break(c, m);
        }
        c.V1 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 24);
        c.T0 = 1;
    L_storeScaledB:
        mem.WriteU32(c.SP + 56, c.T0);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.SP + 32, c.V1);

    // When both passes are flagged, the pass-two value goes through the A3 pointer and the
    // pass-one value through the fifth-argument pointer read from SP+120.
    L_resolve:
        c.T1 = mem.ReadU32(c.SP + 56);
        if (c.T1 != 0)
        {
            c.T0 = mem.ReadU32(c.SP + 48);
            if (c.T0 != 0)
            {
                c.T0 = mem.ReadU32(c.SP + 32);
                c.T1 = mem.ReadU32(c.SP + 24);
                mem.WriteU32(c.T1, c.T0);
                c.T0 = mem.ReadU32(c.SP + 40);
                c.T1 = mem.ReadU32(c.SP + 120);
                mem.WriteU32(c.T1, c.T0);
                goto L_exit;
            }
        }
        // FP is recomputed from the main record because the alternative-record path may have
        // replaced it with S0's span.
        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 30);
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 24);
        c.T1 = mem.ReadU32(c.SP + 56);
        c.FP = c.V1 - c.V0;
        // When only pass two is flagged, its value goes to the A3 pointer. The fifth-argument
        // output becomes halfword +6 of the table entry for index +98, shifted left 16, when the
        // main span is nonzero; otherwise it becomes the midpoint between the pass-two value and
        // object+68.
        if (c.T1 != 0)
        {
            c.T1 = mem.ReadU32(c.SP + 32);
            c.T0 = mem.ReadU32(c.SP + 24);
            mem.WriteU32(c.T0, c.T1);
            if (c.FP != 0)
            {
                c.V1 = 0x800A0000;
                c.V1 = mem.ReadU32(c.V1 + 3500);
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 98);
                c.V1 = mem.ReadU32(c.V1 + 64);
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 6);
                c.T0 = mem.ReadU32(c.SP + 120);
                c.V0 = c.V0 << 16;
                goto L_storeResult;
            }
            // The midpoint uses signed division by two: adding the sign bit before the arithmetic
            // shift rounds toward zero. Example: object+68 = 0x50000 and value 0x30000 give
            // 0x30000 + 0x10000 = 0x40000; a difference of -3 halves to -1, not -2.
            c.V0 = mem.ReadU32(c.S3 + 68);
            c.T1 = mem.ReadU32(c.SP + 32);
            c.T0 = mem.ReadU32(c.SP + 120);
            c.V0 = c.V0 - c.T1;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = c.T1 + c.V0;
            goto L_storeResult;
        }
        // When only pass one is flagged, its value goes to the fifth-argument output. The A3
        // output is object+68 when the span is nonzero; otherwise it is the same rounded midpoint
        // between the pass-one value and object+68.
        c.T1 = mem.ReadU32(c.SP + 48);
        if (c.T1 != 0)
        {
            c.T1 = mem.ReadU32(c.SP + 40);
            c.T0 = mem.ReadU32(c.SP + 120);
            mem.WriteU32(c.T0, c.T1);
            if (c.FP != 0)
            {
                c.V0 = mem.ReadU32(c.S3 + 68);
                c.T0 = mem.ReadU32(c.SP + 24);
                mem.WriteU32(c.T0, c.V0);
                goto L_exit;
            }
            c.V0 = mem.ReadU32(c.S3 + 68);
            c.T1 = mem.ReadU32(c.SP + 40);
            c.T0 = mem.ReadU32(c.SP + 24);
            c.V0 = c.V0 - c.T1;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = c.T1 + c.V0;
        }
        else
        {
            // When neither pass is flagged, both outputs take object+68 unchanged.
            c.V0 = mem.ReadU32(c.S3 + 68);
            c.T1 = mem.ReadU32(c.SP + 24);
            mem.WriteU32(c.T1, c.V0);
            c.V0 = mem.ReadU32(c.S3 + 68);
            c.T0 = mem.ReadU32(c.SP + 120);
        }
    L_storeResult:
        mem.WriteU32(c.T0, c.V0);
    // Restores the saved registers from the offsets used in the prologue and releases the 104-byte
    // frame. Results reach the caller only through the two output pointers.
    L_exit:
        c.RA = mem.ReadU32(c.SP + 100);
        c.FP = mem.ReadU32(c.SP + 96);
        c.S7 = mem.ReadU32(c.SP + 92);
        c.S6 = mem.ReadU32(c.SP + 88);
        c.S5 = mem.ReadU32(c.SP + 84);
        c.S4 = mem.ReadU32(c.SP + 80);
        c.S3 = mem.ReadU32(c.SP + 76);
        c.S2 = mem.ReadU32(c.SP + 72);
        c.S1 = mem.ReadU32(c.SP + 68);
        c.S0 = mem.ReadU32(c.SP + 64);
        c.SP = c.SP + 104;
    }
}
