/*
 * Appends one 12-byte entry to the table at 0x800AD720, whose used count is the signed halfword at
 * GP+3072 and is capped at 256. When the table is full, func_8005A6CC is called only if the words
 * at 0x800C1698 and 0x800C1690 are equal. If they differ, or the count is still 256 or more after
 * that call, the entry is dropped and nothing is written.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A2CC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)(short)a.ReadU16(c.GP + 3072u);
            c.SP = c.SP - 56u;
            a.WriteU32(c.SP + 36u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 44u, c.S3);
            c.S3 = c.A2;
            a.WriteU32(c.SP + 40u, c.S2);
            c.S2 = c.A3;
            c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
            if (c.V0 != 0u)
            {
                a.WriteU32(c.SP + 48u, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + 48u, c.RA);
                c.V1 = 2148270080u; // lui v1, 0x800C
                c.V1 = a.ReadU32(c.V1 + 5784u);
                c.V0 = 2148270080u; // lui v0, 0x800C
                c.V0 = a.ReadU32(c.V0 + 5776u);
                if (c.V1 != c.V0) goto L_Restore;
                c.RA = 2147853092u; // 0x8005A324
                func_8005A6CC(c, m);
                c.V0 = (uint)(short)a.ReadU16(c.GP + 3072u);
                c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A1 = 0u;
                    goto L_StoreEntry;
                }
                c.A1 = 0u;
            }
            // The slot address is count * 12, computed as ((n << 1) + n) << 2. A count of 3 gives
            // slot 0x800AD744, and the stored count becomes 4.
            c.V1 = (uint)(short)a.ReadU16(c.GP + 0xC00u);
            c.A0 = c.V1 + 1u;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V1 = 2148204544u; // lui v1, 0x800B
            c.V1 = c.V1 - 10464u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 16u, c.V0);
            a.WriteU16(c.GP + 3072u, (ushort)(c.A0));
            c.A1 = 1u;
            // A1 works as a flag here and is 1 only when a slot was reserved. The fields are +0 =
            // A0, +4 = A3, +8 = low byte of A1 and +9 = low byte of A2, the layout func_8005A280
            // reads back.
            L_StoreEntry:
            if (c.A1 != 0u)
            {
                c.V0 = a.ReadU32(c.SP + 16u);
                a.WriteU8(c.V0 + 8u, (byte)((c.S0 & 0xFF)));
                c.V1 = a.ReadU32(c.SP + 16u);
                a.WriteU32(c.V0 + 0u, c.S1);
                a.WriteU32(c.V1 + 4u, c.S2);
                a.WriteU8(c.V1 + 9u, (byte)((c.S3 & 0xFF)));
            }
            L_Restore:
            c.RA = a.ReadU32(c.SP + 48u);
            c.S3 = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }
    }
}
