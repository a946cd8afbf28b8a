/*
 * Walks a table of packed 16-bit entries and, for two entry kinds, builds a pair of points a
 * helper-supplied length apart, samples func_8002C888 at each point and passes the local point
 * block to func_8002D8FC or func_8002DFC0. When func_8002DFC0 returns nonzero, the record it
 * leaves in the stack slot is moved by an amount taken from the two samples. The local block at
 * SP+0x18 has the same layout as the six-word blocks taken by func_8002F440 and func_8002F50C: two
 * triples, each of first coordinate, sample and second coordinate. Those two routines sample a
 * probe point stepped toward the second triple and bring both sample words to a common level. All
 * three routines pass values through CpuContext registers and keep saved registers and locals in
 * PSMemory below SP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes a context value in A0, kept in S2 and passed to every func_8002C888, func_8002D8FC and
    /// func_8002DFC0 call, and a table pointer in A1, kept in S4. The table's first u16 is the
    /// entry count, and entry i is read at S4 + 8*i. V0 is set to 1 on return whether or not any
    /// entry was handled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002EEF0(CpuContext ctx, IMemory mem)
    {
        var m = (PSMemory)mem;

        // Frame layout: 0x10 holds the fifth argument for func_8002DFC0, 0x18 to 0x2C hold the two
        // points and the larger sample, 0x30 receives a record pointer from the callee, and 0x38
        // to 0x50 keep the caller's S0-S5 and RA. The epilogue restores those and releases the
        // same 88 bytes.
        ctx.SP -= 0x58;

        m.WriteU32(ctx.SP + 0x48, ctx.S4);

        ctx.S4 = ctx.A1;

        // The S registers are saved because this routine keeps its table pointer, index, context
        // value and direction mask in them across every helper call.
        m.WriteU32(ctx.SP + 0x50, ctx.RA);
        m.WriteU32(ctx.SP + 0x4C, ctx.S5);
        m.WriteU32(ctx.SP + 0x44, ctx.S3);
        m.WriteU32(ctx.SP + 0x40, ctx.S2);
        m.WriteU32(ctx.SP + 0x3C, ctx.S1);
        m.WriteU32(ctx.SP + 0x38, ctx.S0);

        // The count is tested once before the loop, so a table whose count is 0 skips straight to
        // the epilogue with V0 = 1. S3 is the running index, and S5 holds the mask for the two
        // direction bits.
        ctx.V0 = m.ReadU16(ctx.S4);
        ctx.S2 = ctx.A0;
        ctx.S3 = 0x0U;
        ctx.S5 = 0xC000U;
        if (ctx.V0 != 0)
        {
            // V0 carries the 16-bit index into each pass and is refreshed from S3 at the bottom of
            // the loop.
            ctx.V0 = ctx.S3 & 0xFFFFU;
            while (true)
            {
                // Interrupts.Poll runs once per entry, before that entry is read.
                Interrupts.Poll(ctx, mem);
                // Shifting the index left by 3 gives the entry offset. Entry 3, for example, has
                // its flag word at S4 + 24 + 4 and its coordinates at +6 and +0xA from there.
                ctx.V0 = ctx.V0 << 3;
                ctx.A0 = ctx.S4 + ctx.V0;
                ctx.A1 = m.ReadU16(ctx.A0 + 0x4);
                ctx.V0 = 0x1000U;
                // The record slot is cleared on each pass, so if the helper called later does not
                // write it, it reads 0.
                m.WriteU32(ctx.SP + 0x30, 0U);
                // Bits 12-13 of the flag word choose the branch: 0x1000 takes this branch, 0 takes
                // the second one, and 0x2000 or 0x3000 go straight to the next entry. The low 12
                // bits in S1 are passed to each length and lookup helper. For flags 0x5123, V1 =
                // 0x1000, S1 = 0x123 and the direction bits are 0x4000.
                ctx.V1 = ctx.A1 & 0x3000;
                ctx.S1 = ctx.A1 & 0xFFF;
                if (ctx.V1 == ctx.V0)
                {
                    ctx.V1 = ctx.A1 & ctx.S5;
                    // The switch covers all four values of the direction bits. Point B at
                    // 0x24/0x2C is always the entry's signed halfwords at +6 and +0xA, and point A
                    // at 0x18/0x20 is B moved by the length that func_8002D8F4 returns in V0.
                    // 0x0000 subtracts that length from the second coordinate, 0x4000 subtracts it
                    // from the first, 0x8000 adds it to the second and 0xC000 adds it to the
                    // first.
                    switch (ctx.V1)
                    {
                        case 0x0U:
                            // The halfwords are sign-extended, so a stored 0xFFF0 becomes -16
                            // before any offset is applied.
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x6);
                            m.WriteU32(ctx.SP + 0x24, ctx.V0);
                            ctx.V1 = (uint)(short)m.ReadU16(ctx.A0 + 0xA);
                            ctx.A0 = ctx.S1;
                            m.WriteU32(ctx.SP + 0x18, ctx.V0);
                            m.WriteU32(ctx.SP + 0x2C, ctx.V1);
                            ctx.RA = 0x8002F2C0;
                            func_8002D8F4(ctx, mem);
                            ctx.V1 = m.ReadU32(ctx.SP + 0x2C);
                            // Example: a second coordinate of 200 and a length of 64 put point A
                            // at second coordinate 136.
                            ctx.V1 = ctx.V1 - ctx.V0;
                            m.WriteU32(ctx.SP + 0x20, ctx.V1);
                            break;
                        case 0x4000U:
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x6);
                            m.WriteU32(ctx.SP + 0x24, ctx.V0);
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0xA);
                            ctx.A0 = ctx.S1;
                            m.WriteU32(ctx.SP + 0x2C, ctx.V0);
                            ctx.RA = 0x8002F2F0;
                            func_8002D8F4(ctx, mem);
                            ctx.V1 = m.ReadU32(ctx.SP + 0x24);
                            ctx.A0 = m.ReadU32(ctx.SP + 0x2C);
                            ctx.V1 = ctx.V1 - ctx.V0;
                            m.WriteU32(ctx.SP + 0x18, ctx.V1);
                            m.WriteU32(ctx.SP + 0x20, ctx.A0);
                            break;
                        case 0x8000U:
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x6);
                            m.WriteU32(ctx.SP + 0x24, ctx.V0);
                            ctx.V1 = (uint)(short)m.ReadU16(ctx.A0 + 0xA);
                            ctx.A0 = ctx.S1;
                            m.WriteU32(ctx.SP + 0x18, ctx.V0);
                            m.WriteU32(ctx.SP + 0x2C, ctx.V1);
                            ctx.RA = 0x8002F320;
                            func_8002D8F4(ctx, mem);
                            ctx.V1 = m.ReadU32(ctx.SP + 0x2C);
                            ctx.V1 = ctx.V1 + ctx.V0;
                            m.WriteU32(ctx.SP + 0x20, ctx.V1);
                            break;
                        case 0xC000U:
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x6);
                            m.WriteU32(ctx.SP + 0x24, ctx.V0);
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0xA);
                            ctx.A0 = ctx.S1;
                            m.WriteU32(ctx.SP + 0x2C, ctx.V0);
                            ctx.RA = 0x8002F350;
                            func_8002D8F4(ctx, mem);
                            ctx.V1 = m.ReadU32(ctx.SP + 0x24);
                            ctx.A0 = m.ReadU32(ctx.SP + 0x2C);
                            ctx.V1 = ctx.V1 + ctx.V0;
                            m.WriteU32(ctx.SP + 0x18, ctx.V1);
                            m.WriteU32(ctx.SP + 0x20, ctx.A0);
                            break;
                    }
                    // Samples func_8002C888 at point A and then at point B. Each call gets the
                    // context value in A0 and one point's two coordinates in A1 and A2; A's result
                    // is held in S0 across the second call.
                    ctx.A1 = m.ReadU32(ctx.SP + 0x18);
                    ctx.A2 = m.ReadU32(ctx.SP + 0x20);
                    ctx.A0 = ctx.S2;
                    ctx.RA = 0x8002F374;
                    func_8002C888(ctx, mem);
                    ctx.A1 = m.ReadU32(ctx.SP + 0x24);
                    ctx.A2 = m.ReadU32(ctx.SP + 0x2C);
                    ctx.S0 = ctx.V0;
                    ctx.A0 = ctx.S2;
                    ctx.RA = 0x8002F388;
                    func_8002C888(ctx, mem);
                    ctx.V1 = ctx.V0;
                    // The signed comparison keeps the larger sample at 0x1C. Samples of 10 at A
                    // and 40 at B store 40, and -5 at A with -20 at B store -5.
                    ctx.V0 = (uint)((int)ctx.V1 < (int)ctx.S0 ? 1 : 0);
                    if (ctx.V0 != 0)
                    {
                        m.WriteU32(ctx.SP + 0x1C, ctx.S0);
                    }
                    else
                    {
                        m.WriteU32(ctx.SP + 0x1C, ctx.V1);
                    }
                    // Passes the address of the local block, the 12-bit field, the address of the
                    // record slot at 0x30 and the context value, in that order.
                    ctx.A0 = ctx.SP + 0x18;
                    ctx.A1 = ctx.S1;
                    ctx.A2 = ctx.SP + 0x30;
                    ctx.A3 = ctx.S2;
                    ctx.RA = 0x8002F3B8;
                    func_8002D8FC(ctx, mem);
                    if (ctx.V0 != 0)
                    {
                        ctx.V1 = m.ReadU32(ctx.SP + 0x18);
                        ctx.V0 = m.ReadU32(ctx.SP + 0x24);
                        // On a nonzero result, the coordinate in which A and B differ is reloaded
                        // from the returned record. When the first coordinates match, the second
                        // is reloaded from +8; otherwise the first is reloaded from +4.
                        if (ctx.V1 == ctx.V0)
                        {
                            ctx.V0 = m.ReadU32(ctx.SP + 0x30);
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.V0 + 0x8);
                            m.WriteU32(ctx.SP + 0x20, ctx.V0);
                        }
                        else
                        {
                            ctx.V0 = m.ReadU32(ctx.SP + 0x30);
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.V0 + 0x4);
                            m.WriteU32(ctx.SP + 0x18, ctx.V0);
                        }
                    }
                }
                else if (ctx.V1 == 0)
                {
                    // Builds the same point pairs as the first branch, but func_8002D464 supplies
                    // the length.
                    ctx.V1 = ctx.A1 & ctx.S5;
                    switch (ctx.V1)
                    {
                        case 0x0U:
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x6);
                            m.WriteU32(ctx.SP + 0x24, ctx.V0);
                            ctx.V1 = (uint)(short)m.ReadU16(ctx.A0 + 0xA);
                            ctx.A0 = ctx.S1;
                            m.WriteU32(ctx.SP + 0x18, ctx.V0);
                            m.WriteU32(ctx.SP + 0x2C, ctx.V1);
                            ctx.RA = 0x8002EFC0;
                            func_8002D464(ctx, mem);
                            ctx.V1 = m.ReadU32(ctx.SP + 0x2C);
                            ctx.V1 = ctx.V1 - ctx.V0;
                            m.WriteU32(ctx.SP + 0x20, ctx.V1);
                            break;
                        case 0x4000U:
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x6);
                            m.WriteU32(ctx.SP + 0x24, ctx.V0);
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0xA);
                            ctx.A0 = ctx.S1;
                            m.WriteU32(ctx.SP + 0x2C, ctx.V0);
                            ctx.RA = 0x8002EFF0;
                            func_8002D464(ctx, mem);
                            ctx.V1 = m.ReadU32(ctx.SP + 0x24);
                            ctx.A0 = m.ReadU32(ctx.SP + 0x2C);
                            ctx.V1 = ctx.V1 - ctx.V0;
                            m.WriteU32(ctx.SP + 0x18, ctx.V1);
                            m.WriteU32(ctx.SP + 0x20, ctx.A0);
                            break;
                        case 0x8000U:
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x6);
                            m.WriteU32(ctx.SP + 0x24, ctx.V0);
                            ctx.V1 = (uint)(short)m.ReadU16(ctx.A0 + 0xA);
                            ctx.A0 = ctx.S1;
                            m.WriteU32(ctx.SP + 0x18, ctx.V0);
                            m.WriteU32(ctx.SP + 0x2C, ctx.V1);
                            ctx.RA = 0x8002F020;
                            func_8002D464(ctx, mem);
                            ctx.V1 = m.ReadU32(ctx.SP + 0x2C);
                            ctx.V1 = ctx.V1 + ctx.V0;
                            m.WriteU32(ctx.SP + 0x20, ctx.V1);
                            break;
                        case 0xC000U:
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x6);
                            m.WriteU32(ctx.SP + 0x24, ctx.V0);
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0xA);
                            ctx.A0 = ctx.S1;
                            m.WriteU32(ctx.SP + 0x2C, ctx.V0);
                            ctx.RA = 0x8002F050;
                            func_8002D464(ctx, mem);
                            ctx.V1 = m.ReadU32(ctx.SP + 0x24);
                            ctx.A0 = m.ReadU32(ctx.SP + 0x2C);
                            ctx.V1 = ctx.V1 + ctx.V0;
                            m.WriteU32(ctx.SP + 0x18, ctx.V1);
                            m.WriteU32(ctx.SP + 0x20, ctx.A0);
                            break;
                    }
                    // Only point A is sampled before the call. Its sample goes to 0x1C, and 1 is
                    // stored at SP+0x10 as the fifth argument of func_8002DFC0.
                    ctx.A1 = m.ReadU32(ctx.SP + 0x18);
                    ctx.A2 = m.ReadU32(ctx.SP + 0x20);
                    ctx.A0 = ctx.S2;
                    ctx.RA = 0x8002F074;
                    func_8002C888(ctx, mem);
                    ctx.A0 = ctx.SP + 0x18;
                    ctx.A1 = ctx.S1;
                    ctx.A2 = ctx.SP + 0x30;
                    ctx.A3 = ctx.S2;
                    m.WriteU32(ctx.SP + 0x1C, ctx.V0);
                    ctx.V0 = 0x1U;
                    m.WriteU32(ctx.SP + 0x10, ctx.V0);
                    ctx.RA = 0x8002F094;
                    func_8002DFC0(ctx, mem);
                    // Point B is sampled only after a nonzero result, and the record at the
                    // pointer left in 0x30 is then adjusted.
                    if (ctx.V0 != 0)
                    {
                        ctx.A1 = m.ReadU32(ctx.SP + 0x24);
                        ctx.A2 = m.ReadU32(ctx.SP + 0x2C);
                        ctx.A0 = ctx.S2;
                        ctx.RA = 0x8002F0AC;
                        func_8002C888(ctx, mem);
                        ctx.A0 = m.ReadU32(ctx.SP + 0x1C);
                        ctx.V1 = ctx.V0;
                        // When B's sample is above A's, the record is raised by the gap less 96. A
                        // = 10 and B = 200 give S0 = 200 - 96 - 10 = 94, while B = 100 gives -6,
                        // which fails the positive test and changes nothing.
                        ctx.V0 = (uint)((int)ctx.A0 < (int)ctx.V1 ? 1 : 0);
                        if (ctx.V0 != 0)
                        {
                            ctx.V0 = ctx.V1 - 96;
                            ctx.S0 = ctx.V0 - ctx.A0;
                            if ((int)ctx.S0 > 0)
                            {
                                // The same amount is added to five halfwords of the record, at +6,
                                // +0xA, +0xE, +0x16 and +0x1E, and each result is truncated to 16
                                // bits on store.
                                ctx.V0 = m.ReadU32(ctx.SP + 0x30);
                                ctx.V1 = m.ReadU16(ctx.V0 + 0xA);
                                ctx.A0 = m.ReadU16(ctx.V0 + 0x6);
                                ctx.A1 = m.ReadU16(ctx.V0 + 0xE);
                                ctx.A2 = m.ReadU16(ctx.V0 + 0x1E);
                                ctx.A3 = m.ReadU16(ctx.V0 + 0x16);
                                ctx.T0 = m.ReadU16(ctx.V0 + 0x32);
                                ctx.V1 = ctx.V1 + ctx.S0;
                                ctx.A0 = ctx.A0 + ctx.S0;
                                ctx.A1 = ctx.A1 + ctx.S0;
                                ctx.A2 = ctx.A2 + ctx.S0;
                                ctx.A3 = ctx.A3 + ctx.S0;
                                // The halfword at +0x32 minus 1 indexes a table of 52-byte
                                // elements whose base is read from 0x800A148C; a field of 3
                                // selects offset 104. A field of 0 wraps to 0xFFFF here, and any
                                // result above 0x7FFF takes the arm that sets V1 to zero.
                                ctx.T0 = ctx.T0 - 1;
                                ctx.T0 = ctx.T0 & 0xFFFF;
                                m.WriteU16(ctx.V0 + 0xA, (ushort)ctx.V1);
                                m.WriteU16(ctx.V0 + 0x6, (ushort)ctx.A0);
                                m.WriteU16(ctx.V0 + 0xE, (ushort)ctx.A1);
                                m.WriteU16(ctx.V0 + 0x1E, (ushort)ctx.A2);
                                m.WriteU16(ctx.V0 + 0x16, (ushort)ctx.A3);
                                ctx.V0 = 0x7FFFU;
                                ctx.V0 = (uint)(ctx.V0 < ctx.T0 ? 1 : 0);
                                if (ctx.V0 == 0)
                                {
                                    // Times 3, shifted left by 2, plus T0 again, shifted left by
                                    // 2, gives 52*T0.
                                    ctx.V0 = ctx.T0 << 1;
                                    ctx.V0 = ctx.V0 + ctx.T0;
                                    ctx.V1 = 0x800A0000U;
                                    ctx.V1 = m.ReadU32(ctx.V1 + 0x148C);
                                    ctx.V0 = ctx.V0 << 2;
                                    ctx.V0 = ctx.V0 + ctx.T0;
                                    ctx.V0 = ctx.V0 << 2;
                                    ctx.V1 = ctx.V1 + ctx.V0;
                                }
                                else
                                {
                                    ctx.V1 = 0x0U;
                                }
                                // The 32-bit word at +0x18 of the chosen element moves by the same
                                // amount as the record's halfwords.
                                ctx.V0 = m.ReadU32(ctx.V1 + 0x18);
                                ctx.V0 = ctx.V0 + ctx.S0;
                                m.WriteU32(ctx.V1 + 0x18, ctx.V0);
                            }
                        }
                        else
                        {
                            // When A's sample is the higher one, the record is lowered by the gap,
                            // capped at 96. A = 300 and B = 100 give 200, which is clipped to 96;
                            // equal samples skip the adjustment.
                            ctx.V0 = (uint)((int)ctx.V1 < (int)ctx.A0 ? 1 : 0);
                            ctx.S0 = ctx.A0 - ctx.V1;
                            if (ctx.V0 != 0)
                            {
                                // This is a signed test, so any gap of 97 or more is replaced by
                                // 96.
                                ctx.V0 = (uint)((int)ctx.S0 < 97 ? 1 : 0);
                                if (ctx.V0 == 0)
                                {
                                    ctx.S0 = 96;
                                }
                                ctx.V0 = m.ReadU32(ctx.SP + 0x30);
                                ctx.V1 = m.ReadU16(ctx.V0 + 0xA);
                                ctx.A0 = m.ReadU16(ctx.V0 + 0x6);
                                ctx.A1 = m.ReadU16(ctx.V0 + 0xE);
                                ctx.A2 = m.ReadU16(ctx.V0 + 0x1E);
                                ctx.A3 = m.ReadU16(ctx.V0 + 0x16);
                                ctx.T0 = m.ReadU16(ctx.V0 + 0x32);
                                ctx.V1 = ctx.V1 - ctx.S0;
                                ctx.A0 = ctx.A0 - ctx.S0;
                                ctx.A1 = ctx.A1 - ctx.S0;
                                ctx.A2 = ctx.A2 - ctx.S0;
                                ctx.A3 = ctx.A3 - ctx.S0;
                                ctx.T0 = ctx.T0 - 1;
                                ctx.T0 = ctx.T0 & 0xFFFF;
                                m.WriteU16(ctx.V0 + 0xA, (ushort)ctx.V1);
                                m.WriteU16(ctx.V0 + 0x6, (ushort)ctx.A0);
                                m.WriteU16(ctx.V0 + 0xE, (ushort)ctx.A1);
                                m.WriteU16(ctx.V0 + 0x1E, (ushort)ctx.A2);
                                m.WriteU16(ctx.V0 + 0x16, (ushort)ctx.A3);
                                ctx.V0 = 0x7FFFU;
                                ctx.V0 = (uint)(ctx.V0 < ctx.T0 ? 1 : 0);
                                if (ctx.V0 == 0)
                                {
                                    ctx.V0 = ctx.T0 << 1;
                                    ctx.V0 = ctx.V0 + ctx.T0;
                                    ctx.V1 = 0x800A0000U;
                                    ctx.V1 = m.ReadU32(ctx.V1 + 0x148C);
                                    ctx.V0 = ctx.V0 << 2;
                                    ctx.V0 = ctx.V0 + ctx.T0;
                                    ctx.V0 = ctx.V0 << 2;
                                    ctx.V1 = ctx.V1 + ctx.V0;
                                }
                                else
                                {
                                    ctx.V1 = 0x0U;
                                }
                                ctx.V0 = m.ReadU32(ctx.V1 + 0x18);
                                ctx.V0 = ctx.V0 - ctx.S0;
                                m.WriteU32(ctx.V1 + 0x18, ctx.V0);
                            }
                        }
                        // Runs for every nonzero result, whether or not an adjustment was made. It
                        // sets bit 0x20 of the record's halfword at +2 and adds 96 to its halfword
                        // at +0xA.
                        ctx.A0 = m.ReadU32(ctx.SP + 0x30);
                        ctx.V0 = m.ReadU16(ctx.A0 + 0x2);
                        ctx.V1 = m.ReadU16(ctx.A0 + 0xA);
                        ctx.V0 = ctx.V0 | 0x20;
                        ctx.V1 = ctx.V1 + 96;
                        m.WriteU16(ctx.A0 + 0x2, (ushort)ctx.V0);
                        m.WriteU16(ctx.A0 + 0xA, (ushort)ctx.V1);
                        ctx.V1 = m.ReadU32(ctx.SP + 0x18);
                        ctx.V0 = m.ReadU32(ctx.SP + 0x24);
                        if (ctx.V1 == ctx.V0)
                        {
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x8);
                            m.WriteU32(ctx.SP + 0x20, ctx.V0);
                        }
                        else
                        {
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x4);
                            m.WriteU32(ctx.SP + 0x18, ctx.V0);
                        }
                    }
                }
                // The count is reread from the table on each pass, and the loop ends once the low
                // 16 bits of S3 reach it.
                ctx.V1 = m.ReadU16(ctx.S4);
                ctx.S3 = ctx.S3 + 1;
                ctx.V0 = ctx.S3 & 0xFFFF;
                ctx.V0 = (uint)(ctx.V0 < ctx.V1 ? 1 : 0);
                if (ctx.V0 == 0)
                {
                    break;
                }
                ctx.V0 = ctx.S3 & 0xFFFF;
            }
        }
        ctx.V0 = 0x1U;
        ctx.RA = m.ReadU32(ctx.SP + 0x50);
        ctx.S5 = m.ReadU32(ctx.SP + 0x4C);
        ctx.S4 = m.ReadU32(ctx.SP + 0x48);
        ctx.S3 = m.ReadU32(ctx.SP + 0x44);
        ctx.S2 = m.ReadU32(ctx.SP + 0x40);
        ctx.S1 = m.ReadU32(ctx.SP + 0x3C);
        ctx.S0 = m.ReadU32(ctx.SP + 0x38);
        ctx.SP += 88;
    }

    /// <summary>
    /// Takes a context value in A0, kept in S1, and a six-word block in A2, kept in S0. Words +0,
    /// +4 and +8 form one triple of first coordinate, sample and second coordinate, and words +0xC,
    /// +0x10 and +0x14 form the other. Both sample words end equal to the larger of two samples.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F440(CpuContext ctx, IMemory mem)
    {
        var m = (PSMemory)mem;

        // The 0x20-byte frame saves S0, S1 and RA, which are restored before returning.
        ctx.SP -= 0x20;

        m.WriteU32(ctx.SP + 0x10, ctx.S0);

        ctx.S0 = ctx.A2;

        m.WriteU32(ctx.SP + 0x18, ctx.RA);
        m.WriteU32(ctx.SP + 0x14, ctx.S1);

        // The first sample is taken at the first triple's coordinates and stored at +4 before the
        // probe point is built.
        ctx.A1 = m.ReadU32(ctx.S0 + 0x0);
        ctx.A2 = m.ReadU32(ctx.S0 + 0x8);
        ctx.S1 = ctx.A0;
        ctx.RA = 0x8002F464;
        func_8002C888(ctx, mem);
        ctx.A1 = m.ReadU32(ctx.S0 + 0x0);
        ctx.V1 = m.ReadU32(ctx.S0 + 0xC);
        m.WriteU32(ctx.S0 + 0x4, ctx.V0);
        // The probe lies 0x60 (96) units from the first triple toward the second, along the
        // coordinate in which they differ. With equal first coordinates, +0 is kept and +8 steps
        // toward +0x14. Otherwise +0 steps toward +0xC and the second coordinate comes from +0x14;
        // for example, +0 = 50 and +0xC = 300 give A1 = 146.
        if (ctx.A1 == ctx.V1)
        {
            ctx.A2 = m.ReadU32(ctx.S0 + 0x8);
            ctx.V0 = m.ReadU32(ctx.S0 + 0x14);
            ctx.V0 = (uint)((int)ctx.A2 < (int)ctx.V0 ? 1 : 0);
            ctx.A0 = ctx.S1;
            if (ctx.V0 != 0)
            {
                ctx.A2 = ctx.A2 + 0x60;
            }
            else
            {
                ctx.A2 = ctx.A2 - 0x60;
            }
        }
        else
        {
            ctx.V0 = (uint)((int)ctx.A1 < (int)ctx.V1 ? 1 : 0);
            ctx.A0 = ctx.S1;
            ctx.A2 = m.ReadU32(ctx.S0 + 0x14);
            if (ctx.V0 != 0)
            {
                ctx.A1 = ctx.A1 + 0x60;
            }
            else
            {
                ctx.A1 = ctx.A1 - 0x60;
            }
        }
        ctx.RA = 0x8002F4C8;
        func_8002C888(ctx, mem);
        // The probe's sample is stored at +0x10, and then the lower of +4 and +0x10 is overwritten
        // by the other, so 20 and 50 both become 50. Equal values need no store.
        m.WriteU32(ctx.S0 + 0x10, ctx.V0);
        ctx.A0 = m.ReadU32(ctx.S0 + 0x10);
        ctx.V1 = m.ReadU32(ctx.S0 + 0x4);
        ctx.V0 = (uint)((int)ctx.A0 < (int)ctx.V1 ? 1 : 0);
        if (ctx.A0 != ctx.V1)
        {
            if (ctx.V0 != 0)
            {
                m.WriteU32(ctx.S0 + 0x10, ctx.V1);
            }
            else
            {
                m.WriteU32(ctx.S0 + 0x4, ctx.A0);
            }
        }
        ctx.RA = m.ReadU32(ctx.SP + 0x18);
        ctx.S1 = m.ReadU32(ctx.SP + 0x14);
        ctx.S0 = m.ReadU32(ctx.SP + 0x10);
        ctx.SP += 32;
    }

    /// <summary>
    /// Works like func_8002F440, except that the step toward the second triple is the length
    /// func_8002D464 returns for the value passed in A1, kept in S1. Samples within 96 of each
    /// other are merged to the larger one, and samples further apart are both set 96 below the
    /// larger. V0 returns 0 when the two samples already match and 1 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F50C(CpuContext ctx, IMemory mem)
    {
        var m = (PSMemory)mem;

        // The 0x20-byte frame saves S0, S1, S2 and RA, which are restored before returning.
        ctx.SP -= 0x20;
        m.WriteU32(ctx.SP + 0x14, ctx.S1);
        ctx.S1 = ctx.A1;
        m.WriteU32(ctx.SP + 0x10, ctx.S0);
        ctx.S0 = ctx.A2;
        m.WriteU32(ctx.SP + 0x1C, ctx.RA);
        m.WriteU32(ctx.SP + 0x18, ctx.S2);

        ctx.A1 = m.ReadU32(ctx.S0 + 0x0);
        ctx.A2 = m.ReadU32(ctx.S0 + 0x8);
        ctx.S2 = ctx.A0;
        ctx.RA = 0x8002F538;
        func_8002C888(ctx, mem);
        ctx.A0 = m.ReadU32(ctx.S0 + 0x0);
        ctx.V1 = m.ReadU32(ctx.S0 + 0xC);
        m.WriteU32(ctx.S0 + 0x4, ctx.V0);
        // Example: +0 = +0xC = 40, +8 = 10, +0x14 = 500 and a length of 64 give a probe at (40,
        // 74), because 10 < 500 selects the adding arm.
        if (ctx.A0 == ctx.V1)
        {
            ctx.V0 = m.ReadU32(ctx.S0 + 0x8);
            ctx.V1 = m.ReadU32(ctx.S0 + 0x14);
            ctx.V0 = (uint)((int)ctx.V0 < (int)ctx.V1 ? 1 : 0);
            if (ctx.V0 != 0)
            {
                ctx.A0 = ctx.S1;
                ctx.RA = 0x8002F56C;
                func_8002D464(ctx, mem);
                ctx.A2 = m.ReadU32(ctx.S0 + 0x8);
                ctx.A1 = m.ReadU32(ctx.S0 + 0xC);
                ctx.A0 = ctx.S2;
                ctx.A2 = ctx.A2 + ctx.V0;
            }
            else
            {
                ctx.A0 = ctx.S1;
                ctx.RA = 0x8002F588;
                func_8002D464(ctx, mem);
                ctx.A2 = m.ReadU32(ctx.S0 + 0x8);
                ctx.A1 = m.ReadU32(ctx.S0 + 0xC);
                ctx.A0 = ctx.S2;
                ctx.A2 = ctx.A2 - ctx.V0;
            }
        }
        else
        {
            ctx.V0 = (uint)((int)ctx.A0 < (int)ctx.V1 ? 1 : 0);
            if (ctx.V0 != 0)
            {
                ctx.A0 = ctx.S1;
                ctx.RA = 0x8002F5B0;
                func_8002D464(ctx, mem);
                ctx.A1 = m.ReadU32(ctx.S0 + 0x0);
                ctx.A2 = m.ReadU32(ctx.S0 + 0x14);
                ctx.A0 = ctx.S2;
                ctx.A1 = ctx.A1 + ctx.V0;
            }
            else
            {
                ctx.A0 = ctx.S1;
                ctx.RA = 0x8002F5CC;
                func_8002D464(ctx, mem);
                ctx.A1 = m.ReadU32(ctx.S0 + 0x0);
                ctx.A2 = m.ReadU32(ctx.S0 + 0x14);
                ctx.A0 = ctx.S2;
                ctx.A1 = ctx.A1 - ctx.V0;
            }
        }
        ctx.RA = 0x8002F5E4;
        func_8002C888(ctx, mem);
        m.WriteU32(ctx.S0 + 0x10, ctx.V0);
        ctx.A0 = m.ReadU32(ctx.S0 + 0x10);
        ctx.V1 = m.ReadU32(ctx.S0 + 0x4);
        // The difference is the probe sample minus the first sample, and its magnitude picks the
        // outcome.
        ctx.V0 = ctx.A0 - ctx.V1;
        if (ctx.A0 == ctx.V1)
        {
            // Equal samples need no merge, and V0 = 0 reports that.
            ctx.V0 = 0x0U;
        }
        else
        {
            if ((int)ctx.V0 < 0)
            {
                ctx.V0 = 0x0U - ctx.V0;
            }
            // A gap of up to 96 sets both words to the larger sample, so 100 and 150 both become
            // 150.
            ctx.V0 = (uint)((int)ctx.V0 < 97 ? 1 : 0);
            if (ctx.V0 != 0)
            {
                ctx.V0 = (uint)((int)ctx.V1 < (int)ctx.A0 ? 1 : 0);
                if (ctx.V0 == 0)
                {
                    m.WriteU32(ctx.S0 + 0x4, ctx.A0);
                }
                else
                {
                    m.WriteU32(ctx.S0 + 0x10, ctx.V1);
                }
                ctx.V0 = 0x1U;
            }
            else
            {
                // A gap of 97 or more sets both words to the larger sample minus 96, whichever
                // word held it: 100 and 300 both become 204.
                ctx.V0 = (uint)((int)ctx.A0 < (int)ctx.V1 ? 1 : 0);
                if (ctx.V0 != 0)
                {
                    ctx.V0 = 0x1U;
                    ctx.V1 = ctx.V1 - 0x60;
                    m.WriteU32(ctx.S0 + 0x10, ctx.V1);
                    m.WriteU32(ctx.S0 + 0x4, ctx.V1);
                }
                else
                {
                    ctx.V0 = 0x1U;
                    ctx.V1 = ctx.A0 - 0x60;
                    m.WriteU32(ctx.S0 + 0x4, ctx.V1);
                    m.WriteU32(ctx.S0 + 0x10, ctx.V1);
                }
            }
        }
        ctx.RA = m.ReadU32(ctx.SP + 0x1C);
        ctx.S2 = m.ReadU32(ctx.SP + 0x18);
        ctx.S1 = m.ReadU32(ctx.SP + 0x14);
        ctx.S0 = m.ReadU32(ctx.SP + 0x10);
        ctx.SP += 32;
    }
}
