/*
 * These methods orient an object to one of four directions and then work out a halfword at +162
 * from shared tables. The tables are reached through a global pointer: offset +64 holds 32-byte
 * records, and offset +72 holds 16-byte records. func_80042A08 and func_80042A40 fill the object's
 * id and heading fields from those records. func_800428B0 takes its heading from the existing +106
 * field instead. Both use a table word chosen by that heading to call SetCardinalHeading, then
 * finish in func_80042BE4, which writes +162. Values pass between methods in CpuContext registers,
 * and the finishing helpers pop stack frames that their callers pushed.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800428B0(CpuContext c, IMemory m)
    {
        // Pushes a 24-byte frame holding S0 and RA, and keeps the object in S0. The argument to
        // func_80041E94 is a base plus 568 times the word at +128 with its low two bits cleared.
        // The shifts build 8x, 9x, 72x, 71x, then 568x, so +128 = 5 gives 4 * 568 = 2272. The
        // heading index is then halfword +106 shifted right 12, so 16384 gives 4.
        var mem = (PSMemory)m; c.SP -= 24; mem.WriteU32(c.SP + 16, c.S0); c.S0 = c.A0; mem.WriteU32(c.SP + 20, c.RA); c.A2 = mem.ReadU32(c.S0 + 128); c.A1 = (uint)((int)(c.A1 << 16) >> 16); c.V0 = 1536; mem.WriteU16(c.S0 + 92, (ushort)c.V0); c.V0 = 2148204544; c.V0 += 1396; mem.WriteU32(c.S0 + 120, c.A1); c.A2 &= 65532; c.A1 = (uint)(c.A2 << 3); c.A1 += c.A2; c.A1 <<= 3; c.A1 -= c.A2; c.A1 <<= 3; c.A1 += c.V0; c.RA = 2147756288u; /*jal*/ func_80041E94(c, m); c.V0 = mem.ReadU16(c.S0 + 106); c.V1 = (uint)((int)c.V0 >> 12); c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.V1 << 2;
        }
        else
        {
            // Reads a word from the table at 2147549184 + 400, stepping 4 bytes per heading index.
            c.V0 = c.V1 << 2; c.At = 2147549184u; c.At += c.V0; c.V0 = mem.ReadU32(c.At + 400);
            // Known table values map to a direction. S0 cases fall through to the shared tail
            // below, A3 and S1 cases finish through their helpers and return, and any other value
            // goes to Dispatcher.Call.
            switch (c.V0)
            {
                case 2147756336: SetCardinalHeading(c, mem, c.S0, 0); break;
                case 2147756376: SetCardinalHeading(c, mem, c.S0, 1); break;
                case 2147756420: SetCardinalHeading(c, mem, c.S0, 2); break;
                case 2147756464: SetCardinalHeading(c, mem, c.S0, 3); break;
                case 2147756832: SetCardinalHeading(c, mem, c.A3, 0); FinishWithA3(c, m, mem); return;
                case 2147756872: SetCardinalHeading(c, mem, c.A3, 1); FinishWithA3(c, m, mem); return;
                case 2147756916: SetCardinalHeading(c, mem, c.A3, 2); FinishWithA3(c, m, mem); return;
                case 2147756960: SetCardinalHeading(c, mem, c.A3, 3); FinishWithA3(c, m, mem); return;
                case 2147760464: SetCardinalHeading(c, mem, c.S1, 0); FinishWithS1(c, m); return;
                case 2147760504: SetCardinalHeading(c, mem, c.S1, 1); FinishWithS1(c, m); return;
                case 2147760548: SetCardinalHeading(c, mem, c.S1, 2); FinishWithS1(c, m); return;
                case 2147760592: SetCardinalHeading(c, mem, c.S1, 3); FinishWithS1(c, m); return;
                default: /*jr*/ Dispatcher.Call(c, m, c.V0); return;
            }
        }
        // The shared tail runs func_80042BE4 and then func_80041CB0 on the object, clears +112,
        // returns 1 in V0 and pops the frame.
        c.A0 = c.S0; c.RA = 2147756516u; /*jal*/ func_80042BE4(c, m); c.A0 = c.S0; c.RA = 2147756524u; /*jal*/ func_80041CB0(c, m); mem.WriteU16(c.S0 + 112, 0); c.V0 = 1; c.RA = mem.ReadU32(c.SP + 20); c.S0 = mem.ReadU32(c.SP + 16); c.SP += 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042A08(CpuContext c, IMemory m)
    {
        // A3 keeps the object and A0 gets the global table pointer. The id passed in A1 is stored
        // at +98. The byte at +18 of the record entry (+64 table + id*32 + (A2 & 0xFF)) is loaded.
        // For example, id 3 with A2 = 2 reads offset 96 + 2 + 18 = 116. The frame saves RA only,
        // at SP+16.
        var mem = (PSMemory)m; c.A3 = c.A0; c.A0 = 2148139008; c.A0 = mem.ReadU32(c.A0 + 3500); c.SP -= 24; c.T0 = c.A1; mem.WriteU32(c.SP + 16, c.RA); mem.WriteU16(c.A3 + 98, (ushort)c.T0); c.V0 = mem.ReadU32(c.A0 + 64); c.V1 = c.T0 << 5; c.A1 = c.A2 & 0xFF; c.V0 = c.V1 + c.V0; c.V0 += c.A1; c.V0 = mem.ReadU8(c.V0 + 18); /*j*/ func_80042A40(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042A40(CpuContext c, IMemory m)
    {
        // That byte shifted left 12 becomes +106, and the same byte shifted right 2 becomes +36.
        // The entry's +14 byte becomes +102 and indexes a 16-byte record in the +72 table. Of that
        // record's bytes +4 and +5, +100 takes whichever one is not the id at +98. Finally the +18
        // byte is reloaded to choose the direction.
        var mem = (PSMemory)m; c.V0 <<= 12; mem.WriteU16(c.A3 + 106, (ushort)c.V0); c.V0 = mem.ReadU32(c.A0 + 64); c.V0 = c.V1 + c.V0; c.V0 += c.A1; c.V0 = mem.ReadU8(c.V0 + 18); c.V0 = (uint)((int)c.V0 >> 2); mem.WriteU8(c.A3 + 36, (byte)c.V0); c.A0 = 2148139008; c.A0 = mem.ReadU32(c.A0 + 3500); c.V0 = mem.ReadU32(c.A0 + 64); c.V0 = c.V1 + c.V0; c.V0 += c.A1; c.V0 = mem.ReadU8(c.V0 + 14); mem.WriteU16(c.A3 + 102, (ushort)c.V0); c.V0 = mem.ReadU32(c.A0 + 64); c.V1 += c.V0; c.V1 += c.A1; c.V0 = mem.ReadU8(c.V1 + 14); c.V1 = mem.ReadU32(c.A0 + 72); c.V0 <<= 4; c.A0 = c.V0 + c.V1; c.V1 = mem.ReadU8(c.A0 + 4); c.V0 = c.V1 & 0xFF; if (c.V0 == c.T0) { c.V0 = mem.ReadU8(c.A0 + 5); mem.WriteU16(c.A3 + 100, (ushort)c.V0); } else { mem.WriteU16(c.A3 + 100, (ushort)c.V1); } c.V0 = 2148139008; c.V0 = mem.ReadU32(c.V0 + 3500); c.V1 = mem.ReadU32(c.V0 + 64); c.V0 = c.T0 << 5; c.V0 = c.V0 + c.V1; c.V1 = c.A2 & 0xFF; c.V0 += c.V1; c.V1 = mem.ReadU8(c.V0 + 18); c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.V1 << 2;
        }
        else
        {
            // Below 16, the byte selects a word from the table at 2147549184 + 464.
            c.V0 = c.V1 << 2; c.At = 2147549184u; c.At += c.V0; c.V0 = mem.ReadU32(c.At + 464);
            // A3 cases set the object's direction and fall to FinishWithA3; S1 cases finish via
            // FinishWithS1.
            switch (c.V0)
            {
                case 2147756832: SetCardinalHeading(c, mem, c.A3, 0); break;
                case 2147756872: SetCardinalHeading(c, mem, c.A3, 1); break;
                case 2147756916: SetCardinalHeading(c, mem, c.A3, 2); break;
                case 2147756960: SetCardinalHeading(c, mem, c.A3, 3); break;
                case 2147760464: SetCardinalHeading(c, mem, c.S1, 0); FinishWithS1(c, m); return;
                case 2147760504: SetCardinalHeading(c, mem, c.S1, 1); FinishWithS1(c, m); return;
                case 2147760548: SetCardinalHeading(c, mem, c.S1, 2); FinishWithS1(c, m); return;
                case 2147760592: SetCardinalHeading(c, mem, c.S1, 3); FinishWithS1(c, m); return;
                default: /*jr*/ Dispatcher.Call(c, m, c.V0); return;
            }
        }
        // Also reached when the +18 byte is 16 or more, so no direction is set.
        FinishWithA3(c, m, mem);
    }

    /// <summary>
    /// Stores the direction at +36 and writes 0, 16384, 32768 or 49152 to both +106 and +44 of the
    /// object pointed to by +124. The velocity words +76, +80 and +84 are zeroed except for one.
    /// Direction 0 puts -(+164) in +84, 1 puts -(+164) in +76, 2 puts +164 in +84, and any other
    /// value puts +164 in +76.
    /// </summary>
    private static void SetCardinalHeading(CpuContext c, PSMemory mem, uint obj, int direction)
    {
        switch (direction)
        {
            case 0:
                c.V0 = mem.ReadU32(obj + 164); c.V1 = mem.ReadU32(obj + 124); mem.WriteU32(obj + 76, 0); mem.WriteU32(obj + 80, 0); mem.WriteU8(obj + 36, 0); mem.WriteU16(obj + 106, 0); c.V0 = 0u - c.V0; mem.WriteU32(obj + 84, c.V0); mem.WriteU32(c.V1 + 44, 0);
                break;
            case 1:
                c.V1 = mem.ReadU32(obj + 164); c.A0 = mem.ReadU32(obj + 124); c.V0 = 1; mem.WriteU8(obj + 36, (byte)c.V0); c.V0 = 16384; mem.WriteU16(obj + 106, (ushort)c.V0); c.V0 = 16384; mem.WriteU32(obj + 80, 0); mem.WriteU32(obj + 84, 0); c.V1 = 0u - c.V1; mem.WriteU32(obj + 76, c.V1); mem.WriteU32(c.A0 + 44, c.V0);
                break;
            case 2:
                c.V1 = mem.ReadU32(obj + 164); c.A0 = mem.ReadU32(obj + 124); c.V0 = 2; mem.WriteU8(obj + 36, (byte)c.V0); c.V0 = 4294934528; mem.WriteU16(obj + 106, (ushort)c.V0); c.V0 = 32768; mem.WriteU32(obj + 76, 0); mem.WriteU32(obj + 80, 0); mem.WriteU32(obj + 84, c.V1); mem.WriteU32(c.A0 + 44, c.V0);
                break;
            default:
                c.V1 = mem.ReadU32(obj + 164); c.A0 = mem.ReadU32(obj + 124); c.V0 = 3; mem.WriteU8(obj + 36, (byte)c.V0); c.V0 = 4294950912; mem.WriteU16(obj + 106, (ushort)c.V0); c.V0 = 49152; mem.WriteU32(obj + 80, 0); mem.WriteU32(obj + 84, 0); mem.WriteU32(obj + 76, c.V1); mem.WriteU32(c.A0 + 44, c.V0);
                break;
        }
    }

    /// <summary>
    /// Runs func_80042BE4 on A3, then reloads RA from SP+16 and pops 24 bytes, matching the frame
    /// func_80042A08 pushes.
    /// </summary>
    private static void FinishWithA3(CpuContext c, IMemory m, PSMemory mem)
    {
        c.A0 = c.A3; c.RA = 2147757012u; /*jal*/ func_80042BE4(c, m); c.RA = mem.ReadU32(c.SP + 16); c.SP += 24;
    }

    private static void FinishWithS1(CpuContext c, IMemory m)
    {
        // Runs func_80042BE4 on S1, then continues in func_80043C38.
        c.A0 = c.S1; c.RA = 2147760644u; /*jal*/ func_80042BE4(c, m); func_80043C38(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042BE4(CpuContext c, IMemory m)
    {
        // Nothing is written when bit value 4 of word +60 is set or word +132 is nonzero.
        var mem = (PSMemory)m; c.SP -= 24; mem.WriteU32(c.SP + 16, c.S0); c.S0 = c.A0; mem.WriteU32(c.SP + 20, c.RA); c.V0 = mem.ReadU32(c.S0 + 60); c.V0 = c.V0 & 4;
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU32(c.S0 + 132);
            if (c.V0 == 0)
            {
                // func_80031594 gets the sign-extended +102 id; a zero result skips all the
                // following work.
                c.A0 = (uint)(short)mem.ReadU16(c.S0 + 102); c.RA = 2147757092u; /*jal*/ func_80031594(c, m); c.A3 = c.V0;
                if (c.A3 == 0)
                {
                    c.T1 = 2;
                }
                else
                {
                    // Reads the +72 table's 16-byte record for the +102 id. A0 becomes its low two
                    // bits plus one. T1 stays 2 if bit value 4 is set and is 1 otherwise.
                    c.T1 = 2; c.T2 = 2148139008u; c.T2 = mem.ReadU32(c.T2 + 3500); c.V0 = (uint)(short)mem.ReadU16(c.S0 + 102); c.V1 = mem.ReadU32(c.T2 + 72); c.V0 = c.V0 << 4; c.V0 = c.V0 + c.V1; c.V0 = mem.ReadU32(c.V0); c.V1 = c.V0 & 3; c.V0 = c.V0 & 4;
                    if (c.V0 != 0) { c.A0 = c.V1 + 1; } else { c.A0 = c.V1 + 1; c.T1 = 1; }
                    c.T0 = mem.ReadU8(c.S0 + 36); c.A2 = c.T0 & 255; c.V0 = (uint)(c.A2 < 2 ? 1 : 0);
                    // Directions 0–1 give A1 = 60*(result-1)+15, directions 2–3 give
                    // 60*(result-1)+33, and other directions leave A1 at 0. For example, result 2
                    // with direction 0 gives 75.
                    if (c.V0 == 0) { c.A1 = 0; } else { c.A1 = 0; c.V1 = c.A3 - 1; c.V0 = c.V1 << 4; c.V0 = c.V0 - c.V1; c.V0 <<= 2; c.A1 = c.V0 + 0xF; }
                    c.V0 = c.T0 - 2; c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                    if (c.V0 == 0) { c.V1 = c.A3 - 1; } else { c.V1 = c.A3 - 1; c.V0 = c.V1 << 4; c.V0 = c.V0 - c.V1; c.V0 <<= 2; c.A1 = c.V0 + 33; }
                    // The offset is A0*T1*66 + A1, built as 32x+x then doubled. For example, A0 =
                    // 2 and T1 = 2 give 4*66 = 264, plus 75 makes 339. A3 and T0 receive the
                    // signed halfwords at +4 and +8 of the +98 id's 32-byte record.
                    long product = (long)(int)c.A0 * (int)c.T1; c.LO = (uint)product; c.HI = (uint)(product >> 32); c.V0 = (uint)(short)mem.ReadU16(c.S0 + 98); c.V1 = mem.ReadU32(c.T2 + 64); c.V0 = c.V0 << 5; c.V0 = c.V0 + c.V1; c.A3 = (uint)(short)mem.ReadU16(c.V0 + 4); c.T0 = (uint)(short)mem.ReadU16(c.V0 + 8); c.A0 = c.LO; c.V0 = c.A0 << 5; c.V0 = c.V0 + c.A0; c.V0 <<= 1; c.A0 = c.V0 + c.A1; c.V0 = 1;
                    bool alongX = false, alongZ = false;
                    // Directions 0 and 2 select alongX, 1 and 3 select alongZ, and any other
                    // direction writes nothing.
                    if (c.A2 == c.V0)
                    {
                        c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0); alongZ = true;
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            alongX = c.A2 == 0;
                        }
                        else
                        {
                            c.V0 = 2;
                            if (c.A2 == c.V0) { c.V0 = 3; alongX = true; }
                            else { c.V0 = 3; alongZ = c.A2 == c.V0; }
                        }
                    }
                    if (alongX)
                    {
                        // Adding 32768 before the shift right by 16 rounds word +64 to its nearest
                        // upper half. For example, 0x00138000 gives 20. When that is below A3,
                        // +162 = A3 - offset; otherwise it is A3 + offset.
                        c.V0 = mem.ReadU32(c.S0 + 64); c.V1 = 32768; c.V0 = c.V0 + c.V1; c.V0 = (uint)((int)c.V0 >> 16); c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
                        if (c.V0 != 0) { c.V0 = c.A3 - c.A0; } else { c.V0 = c.A3 - c.A0; c.V0 = c.A3 + c.A0; }
                        mem.WriteU16(c.S0 + 162, (ushort)c.V0);
                    }
                    else if (alongZ)
                    {
                        // Rounds word +72 the same way. When T0 is below it, +162 = T0 + offset;
                        // otherwise it is T0 - offset.
                        c.V0 = mem.ReadU32(c.S0 + 72); c.V1 = 32768; c.V0 = c.V0 + c.V1; c.V0 = (uint)((int)c.V0 >> 16); c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0) { c.V0 = c.T0 + c.A0; } else { c.V0 = c.T0 + c.A0; c.V0 = c.T0 - c.A0; }
                        mem.WriteU16(c.S0 + 162, (ushort)c.V0);
                    }
                }
            }
        }
        // Restores RA and S0 and pops the 24-byte frame on every path.
        c.RA = mem.ReadU32(c.SP + 20); c.S0 = mem.ReadU32(c.SP + 16); c.SP += 24;
    }
}
