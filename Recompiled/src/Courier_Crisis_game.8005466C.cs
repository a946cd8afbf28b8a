/*
 * Walks a table of 176-byte records and, for each qualifying record, passes its data with the two
 * incoming arguments to three helper calls. The record count is a global word that is re-read
 * after every pass. A record is skipped when its word at +60 is negative, when its pointer at +116
 * is zero, or when a 16-bit value derived from its word at +128 falls in 242 through 255. Each
 * helper's result decides whether the next one runs. The function always returns 0.
 */
using global::RecompOne.Runtime;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Memory;
using global::System;
using global::System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005466C(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // The record count is read here and read again at the end of each pass, so a count
            // changed by a helper call is honoured.
            c.V0 = 2148139008u;
            c.V0 = ram.ReadU32(c.V0 + 3540u);
            // The 48-byte frame holds RA and S0 to S4, which are restored before returning.
            c.SP = c.SP - 48u;
            ram.WriteU32(c.SP + 32u, c.S2);
            // S2 keeps the first argument and S4 the second across the calls, and S3 counts
            // records from 0.
            c.S2 = c.A0;
            ram.WriteU32(c.SP + 40u, c.S4);
            c.S4 = c.A1;
            ram.WriteU32(c.SP + 36u, c.S3);
            c.S3 = 0u;
            ram.WriteU32(c.SP + 44u, c.RA);
            ram.WriteU32(c.SP + 28u, c.S1);
            // With a count of 0 the loop is skipped and the function returns at once.
            if (c.V0 == 0u)
            {
                ram.WriteU32(c.SP + 24u, c.S0);
                goto label_1;
            }
            ram.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 2148270080u;
            c.S0 = c.S0 - 27264u;
            while (true)
            {
                // Pending interrupts are serviced once per record.
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S0 + 60u);
                if ((int)(c.V0) < 0)
                {
                    goto label_2;
                }
                c.S1 = ram.ReadU32(c.S0 + 116u);
                if (c.S1 == 0u)
                {
                    goto label_2;
                }
                c.A0 = ram.ReadU32(c.S0 + 128u);
                c.RA = 2147829460u;
                func_80058968(c, m);
                // The helper's result is kept only as a 16-bit value at GP+1224 and read back
                // sign-extended.
                ram.WriteU16(c.GP + 1224u, (ushort)(c.V0));
                c.V0 = ram.ReadU16(c.GP + 1224u);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                // Values below 242 or at least 256 go on to the helpers, and 242 to 255 are
                // skipped; for example 245 fails this test, passes the test below 249 and jumps to
                // label_3.
                c.V0 = (uint)((int)(c.V0) < 242 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = ram.ReadU16(c.GP + 1224u);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)(c.V0) >> 16);
                    c.V0 = (uint)((int)(c.V0) < 249 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        goto label_3;
                    }
                }
                c.V0 = ram.ReadU16(c.GP + 1224u);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                c.V0 = (uint)((int)(c.V0) < 249 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S4;
                    goto label_4;
                }
                c.A0 = c.S4;
                c.V0 = ram.ReadU16(c.GP + 1224u);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto label_3;
                }
                label_4:
                c.A1 = c.S1;
                c.RA = 2147829584u;
                func_8004E804(c, m);
                // Only the low 16 bits of this result are tested.
                c.V0 = c.V0 & 65535u;
                if (c.V0 == 0u)
                {
                    c.A0 = c.S2;
                    goto label_5;
                }
                c.A0 = c.S2;
                c.A1 = c.S4;
                c.A2 = c.S1 + 4u;
                c.RA = 2147829608u;
                func_8004FBE8(c, m);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S2;
                    goto label_5;
                }
                c.A0 = c.S2;
                c.A1 = c.S4;
                c.A2 = c.S0;
                // Before the last call, the first-argument structure gets the record's +116
                // pointer at +8 and zero at +12, and the record address is passed as the third
                // argument.
                ram.WriteU32(c.S2 + 8u, c.S1);
                ram.WriteU32(c.S2 + 12u, 0u);
                c.RA = 2147829636u;
                func_800547C4(c, m);
                label_5: ;
                label_2: ;
                label_3: ;
                c.V0 = 2148139008u;
                c.V0 = ram.ReadU32(c.V0 + 3540u);
                c.S3 = c.S3 + 1u;
                // The index is compared unsigned, and the loop ends once it reaches the count.
                c.V0 = (uint)(c.S3 < c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S0 = c.S0 + 176u;
            }
            c.S0 = c.S0 + 176u;
            label_1: ;
            c.V0 = 0u;
            c.RA = ram.ReadU32(c.SP + 44u);
            c.S4 = ram.ReadU32(c.SP + 40u);
            c.S3 = ram.ReadU32(c.SP + 36u);
            c.S2 = ram.ReadU32(c.SP + 32u);
            c.S1 = ram.ReadU32(c.SP + 28u);
            c.S0 = ram.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

    }

}
