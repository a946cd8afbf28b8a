/*
 * Formats text into a caller's buffer in the manner of C sprintf, working entirely on emulated CPU
 * registers and memory. A0 is the destination, A1 the format string, and variadic values are read
 * as consecutive 32-bit words starting at the caller's spill slot for A2. sprintf walks the format
 * byte by byte and copies literal bytes. For each '%' it parses flags, width, precision and size
 * into a three-word record on its frame, converts the argument into scratch space that grows
 * downward from that record, then pads the field and copies it out with memmove. The format
 * cursor, the argument pointer and the record all live in the frame, so each parse step re-reads
 * and rewrites them there; the result is NUL-terminated and the count before the NUL is returned
 * in V0.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Frame layout after the 584-byte drop: SP+0..527 is digit scratch filled backward from
    /// SP+528, SP+528 is the flags word, SP+529 the sign character, SP+532 the width, SP+536 the
    /// precision, SP+544 the next-argument pointer, SP+552..580 the saved S0–S6 and RA, and SP+588
    /// the format cursor. S3 holds the destination and S2 the output count throughout; S4, S5 and
    /// S6 hold ' ', '-' and '+'.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void sprintf(CpuContext ctx, IMemory mem)
    {
        var m = (PSMemory)mem;
        // A1–A3 are spilled into the caller's argument slots so that the format pointer and the
        // first two variadic values sit in memory as consecutive words, ready to be read one by
        // one.
        m.WriteU32(ctx.SP + 4u, ctx.A1);
        m.WriteU32(ctx.SP + 8u, ctx.A2);
        m.WriteU32(ctx.SP + 12u, ctx.A3);
        // SP is lowered only after the spills, so they end up at offsets 588, 592 and 596 of the
        // new frame.
        ctx.SP = ctx.SP - 584u;
        m.WriteU32(ctx.SP + 564u, ctx.S3);
        ctx.S3 = ctx.A0;
        // V0 becomes the address of the spilled A2, the first variadic argument; once stored at
        // SP+544 it is advanced by 4 for each argument consumed.
        ctx.V0 = ctx.SP + 592u;
        m.WriteU32(ctx.SP + 580u, ctx.RA);
        m.WriteU32(ctx.SP + 576u, ctx.S6);
        m.WriteU32(ctx.SP + 572u, ctx.S5);
        m.WriteU32(ctx.SP + 568u, ctx.S4);
        m.WriteU32(ctx.SP + 560u, ctx.S2);
        m.WriteU32(ctx.SP + 556u, ctx.S1);
        m.WriteU32(ctx.SP + 552u, ctx.S0);
        // The format pointer is written again into its own spill slot, which from here on serves
        // as the cursor and always points at the byte currently held in A1.
        m.WriteU32(ctx.SP + 588u, ctx.A1);
        m.WriteU32(ctx.SP + 544u, ctx.V0);
        ctx.A1 = m.ReadU8(ctx.A1);
        // An empty format skips all work: S2 stays 0, finish writes a lone NUL, and 0 is returned.
        if (ctx.A1 == 0u)
        {
            ctx.S2 = 0u;
        }
        else
        {
            ctx.S2 = 0u;
            ctx.S5 = 45u;
            ctx.S6 = 43u;
            ctx.S4 = 32u;
            ctx.V0 = 37u;
            while (true)
            {
                // Interrupts are polled once per pass of every loop in this file, so long formats
                // or wide fields still reach the runtime's interrupt check.
                Interrupts.Poll(ctx, mem);
                // Any byte other than '%' goes straight to the store that follows this if/else, at
                // S3+S2.
                if (ctx.A1 != ctx.V0)
                {
                    ctx.V0 = ctx.S3 + ctx.S2;
                }
                else
                {
                    ctx.V0 = ctx.S3 + ctx.S2;
                    // Each conversion starts from a fresh record: three words read from a fixed
                    // address become the flags, width and precision at SP+528..536, which also
                    // overwrites the sign byte left by the previous conversion.
                    ctx.A1 = 2148139008u;
                    ctx.A1 = ctx.A1 + 236u;
                    ctx.V0 = m.ReadU32(ctx.A1);
                    ctx.V1 = m.ReadU32(ctx.A1 + 4u);
                    ctx.A0 = m.ReadU32(ctx.A1 + 8u);
                    m.WriteU32(ctx.SP + 528u, ctx.V0);
                    m.WriteU32(ctx.SP + 532u, ctx.V1);
                    m.WriteU32(ctx.SP + 536u, ctx.A0);
                    ctx.A2 = 35u;
                    ctx.V1 = 48u;
                    // Flag characters
                    while (true)
                    {
                        Interrupts.Poll(ctx, mem);
                        // The cursor is advanced before each test, so A0 keeps the address of the
                        // byte before the new one; the width '*' path relies on A0+2 being the
                        // byte after the '*'.
                        ctx.A0 = m.ReadU32(ctx.SP + 588u);
                        ctx.V0 = ctx.A0 + 1u;
                        m.WriteU32(ctx.SP + 588u, ctx.V0);
                        ctx.A1 = m.ReadU8(ctx.A0 + 1u);
                        // Flag bits: '-' sets 1 (left justify), '+' sets 2, '#' sets 4 and '0'
                        // sets 8; a space is not a bit but is stored as the sign character. Flags
                        // may repeat in any order, and the first other byte ends the loop with V0
                        // preset to '*'.
                        if (ctx.A1 == ctx.S5)
                        {
                            ctx.V0 = m.ReadU32(ctx.SP + 528u);
                            ctx.V0 = ctx.V0 | 1u;
                            m.WriteU32(ctx.SP + 528u, ctx.V0);
                        }
                        else if (ctx.A1 == ctx.S6)
                        {
                            ctx.V0 = m.ReadU32(ctx.SP + 528u);
                            ctx.V0 = ctx.V0 | 2u;
                            m.WriteU32(ctx.SP + 528u, ctx.V0);
                        }
                        else if (ctx.A1 == ctx.S4)
                        {
                            m.WriteU8(ctx.SP + 529u, (byte)ctx.A1);
                        }
                        else if (ctx.A1 == ctx.A2)
                        {
                            ctx.V0 = m.ReadU32(ctx.SP + 528u);
                            ctx.V0 = ctx.V0 | 4u;
                            m.WriteU32(ctx.SP + 528u, ctx.V0);
                        }
                        else
                        {
                            if (ctx.A1 != ctx.V1)
                            {
                                ctx.V0 = 42u;
                                break;
                            }
                            ctx.V0 = 42u;
                            ctx.V0 = m.ReadU32(ctx.SP + 528u);
                            ctx.V0 = ctx.V0 | 8u;
                            m.WriteU32(ctx.SP + 528u, ctx.V0);
                        }
                    }
                    // Field width
                    if (ctx.A1 != ctx.V0)
                    {
                        // V0 is primed with c - '0' so that widthCheck can test for a digit with
                        // one unsigned compare: bytes below '0' wrap to large values and fail the
                        // < 10 test.
                        ctx.V0 = ctx.A1 - 48u;
                        goto widthCheck;
                    }
                    ctx.V0 = ctx.A1 - 48u;
                    // A '*' width takes the next argument word. A negative value is negated and
                    // turns on left justify, so an argument of -6 gives width 6 with the field
                    // padded on the right.
                    ctx.V1 = m.ReadU32(ctx.SP + 544u);
                    ctx.V0 = ctx.V1 + 4u;
                    m.WriteU32(ctx.SP + 544u, ctx.V0);
                    ctx.V0 = m.ReadU32(ctx.V1);
                    if ((int)ctx.V0 >= 0)
                    {
                        m.WriteU32(ctx.SP + 532u, ctx.V0);
                    }
                    else
                    {
                        m.WriteU32(ctx.SP + 532u, ctx.V0);
                        ctx.V1 = m.ReadU32(ctx.SP + 528u);
                        ctx.V0 = 0u - ctx.V0;
                        m.WriteU32(ctx.SP + 532u, ctx.V0);
                        ctx.V1 = ctx.V1 | 1u;
                        m.WriteU32(ctx.SP + 528u, ctx.V1);
                    }
                    // The cursor skips the '*' and A1 is loaded with the following byte; V0 is set
                    // to '.' because precisionCheck compares A1 against V0.
                    ctx.V0 = ctx.A0 + 2u;
                    m.WriteU32(ctx.SP + 588u, ctx.V0);
                    ctx.A1 = m.ReadU8(ctx.A0 + 2u);
                    ctx.V0 = 46u;
                    goto precisionCheck;
                widthDigit:
                    Interrupts.Poll(ctx, mem);
                    ctx.V1 = m.ReadU32(ctx.SP + 532u);
                    // Width accumulates as width*10 + (c - '0'), with the multiply by ten done as
                    // (w<<2 + w)<<1. From width 1 and the byte '2': 10 - 48 + 50 = 12. Digits add
                    // onto the width word copied in at the start of the conversion.
                    ctx.V0 = ctx.V1 << 2;
                    ctx.V0 = ctx.V0 + ctx.V1;
                    ctx.V0 = ctx.V0 << 1;
                    ctx.V0 = ctx.V0 - 48u;
                    ctx.V0 = ctx.V0 + ctx.A1;
                    m.WriteU32(ctx.SP + 532u, ctx.V0);
                    ctx.V1 = m.ReadU32(ctx.SP + 588u);
                    ctx.V0 = ctx.V1 + 1u;
                    m.WriteU32(ctx.SP + 588u, ctx.V0);
                    ctx.A1 = m.ReadU8(ctx.V1 + 1u);
                    ctx.V0 = ctx.A1 - 48u;
                widthCheck:
                    ctx.V0 = (uint)(ctx.V0 < 10u ? 1 : 0);
                    if (ctx.V0 != 0u)
                    {
                        ctx.V0 = 46u;
                        goto widthDigit;
                    }
                    ctx.V0 = 46u;
                precisionCheck:
                    // Precision
                    if (ctx.A1 == ctx.V0)
                    {
                        // After '.', a '*' reads the precision from the next argument; otherwise
                        // digits accumulate into SP+536 the same way width does. A '.' followed by
                        // no digits leaves the precision as copied into the record.
                        ctx.A0 = m.ReadU32(ctx.SP + 588u);
                        ctx.V0 = ctx.A0 + 1u;
                        m.WriteU32(ctx.SP + 588u, ctx.V0);
                        ctx.A1 = m.ReadU8(ctx.A0 + 1u);
                        ctx.V0 = 42u;
                        if (ctx.A1 != ctx.V0)
                        {
                            ctx.V0 = ctx.A1 - 48u;
                            goto precisionDigitCheck;
                        }
                        ctx.V0 = ctx.A1 - 48u;
                        ctx.V1 = m.ReadU32(ctx.SP + 544u);
                        ctx.V0 = ctx.V1 + 4u;
                        m.WriteU32(ctx.SP + 544u, ctx.V0);
                        ctx.V0 = m.ReadU32(ctx.V1);
                        m.WriteU32(ctx.SP + 536u, ctx.V0);
                        ctx.V0 = ctx.A0 + 2u;
                        m.WriteU32(ctx.SP + 588u, ctx.V0);
                        ctx.A1 = m.ReadU8(ctx.A0 + 2u);
                        goto precisionDone;
                    precisionDigit:
                        Interrupts.Poll(ctx, mem);
                        ctx.V1 = m.ReadU32(ctx.SP + 536u);
                        // This is the same times-ten accumulation as for the width: precision 3
                        // followed by '5' gives 30 - 48 + 53 = 35.
                        ctx.V0 = ctx.V1 << 2;
                        ctx.V0 = ctx.V0 + ctx.V1;
                        ctx.V0 = ctx.V0 << 1;
                        ctx.V0 = ctx.V0 - 48u;
                        ctx.V0 = ctx.V0 + ctx.A1;
                        m.WriteU32(ctx.SP + 536u, ctx.V0);
                        ctx.V1 = m.ReadU32(ctx.SP + 588u);
                        ctx.V0 = ctx.V1 + 1u;
                        m.WriteU32(ctx.SP + 588u, ctx.V0);
                        ctx.A1 = m.ReadU8(ctx.V1 + 1u);
                        ctx.V0 = ctx.A1 - 48u;
                    precisionDigitCheck:
                        ctx.V0 = (uint)(ctx.V0 < 10u ? 1 : 0);
                        if (ctx.V0 != 0u)
                        {
                            goto precisionDigit;
                        }
                    precisionDone:
                        ctx.V0 = m.ReadU32(ctx.SP + 536u);
                        // Bit 16 records that a usable precision exists; a negative precision
                        // leaves it clear, so the conversion behaves as if none had been given.
                        if ((int)ctx.V0 >= 0)
                        {
                            ctx.V0 = m.ReadU32(ctx.SP + 528u);
                            ctx.V0 = ctx.V0 | 16u;
                            m.WriteU32(ctx.SP + 528u, ctx.V0);
                        }
                    }
                    ctx.V1 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = ctx.V1 & 1u;
                    // Left justify wins over zero padding: when bit 1 is set, bit 8 is cleared and
                    // all other bits are kept.
                    if (ctx.V0 == 0u)
                    {
                        // S1 is the end of the digit scratch; the converters write their text
                        // backward from here, so it reads forward from the final S1.
                        ctx.S1 = ctx.SP + 528u;
                    }
                    else
                    {
                        ctx.S1 = ctx.SP + 528u;
                        ctx.V0 = 4294967287u;
                        ctx.V0 = ctx.V1 & ctx.V0;
                        m.WriteU32(ctx.SP + 528u, ctx.V0);
                    }
                    ctx.V1 = ctx.A1 - 76u;
                    // Size modifiers and conversion dispatch
                    while (true)
                    {
                        Interrupts.Poll(ctx, mem);
                        // V1 = c - 'L'. The unsigned test accepts only 'L' through 'x' (45
                        // values); any other byte, including those below 'L' that wrap around, is
                        // treated as a literal. Accepted bytes index a table of 4-byte entries at
                        // a fixed address, and each entry is compared against known targets to
                        // pick a branch.
                        ctx.V0 = (uint)(ctx.V1 < 45u ? 1 : 0);
                        if (ctx.V0 == 0u)
                        {
                            ctx.V0 = ctx.V1 << 2;
                            goto literalChar;
                        }
                        ctx.V0 = ctx.V1 << 2;
                        ctx.At = 2147549184u;
                        ctx.At = ctx.At + ctx.V0;
                        ctx.V0 = m.ReadU32(ctx.At + 3568u);
                        uint jumpTarget = ctx.V0;
                        // The nested comparisons only split the known target values into groups;
                        // the order of the tests does not change which label is chosen.
                        if (jumpTarget <= 2148070724u)
                        {
                            if (jumpTarget <= 2148070320u)
                            {
                                if (jumpTarget == 2148070296u)
                                {
                                    goto sizeShort;
                                }
                                if (jumpTarget == 2148070308u)
                                {
                                    goto sizeLong;
                                }
                                if (jumpTarget == 2148070320u)
                                {
                                    goto sizeLongDouble;
                                }
                            }
                            else
                            {
                                if (jumpTarget == 2148070364u)
                                {
                                    // This target leaves the loop and falls into the
                                    // signed-decimal code below.
                                    break;
                                }
                                if (jumpTarget == 2148070444u)
                                {
                                    goto formatUnsigned;
                                }
                                if (jumpTarget == 2148070724u)
                                {
                                    goto formatOctal;
                                }
                            }
                        }
                        else if (jumpTarget <= 2148071000u)
                        {
                            if (jumpTarget == 2148070964u)
                            {
                                goto formatPointer;
                            }
                            if (jumpTarget == 2148070984u)
                            {
                                goto hexTable1;
                            }
                            if (jumpTarget == 2148071000u)
                            {
                                goto hexTable2;
                            }
                        }
                        else if (jumpTarget <= 2148071280u)
                        {
                            if (jumpTarget == 2148071248u)
                            {
                                goto formatChar;
                            }
                            if (jumpTarget == 2148071280u)
                            {
                                goto formatString;
                            }
                        }
                        else
                        {
                            if (jumpTarget == 2148071412u)
                            {
                                goto storeCount;
                            }
                            if (jumpTarget == 2148071464u)
                            {
                                goto literalChar;
                            }
                        }
                        // An entry that matches none of the known targets is handed to the
                        // dispatcher, and sprintf returns right afterward without reaching finish.
                        Dispatcher.Call(ctx, mem, ctx.V0);
                        return;
                    sizeShort:
                        ctx.V0 = m.ReadU32(ctx.SP + 528u);
                        ctx.V0 = ctx.V0 | 32u;
                        goto storeSizeFlag;
                    sizeLong:
                        ctx.V0 = m.ReadU32(ctx.SP + 528u);
                        ctx.V0 = ctx.V0 | 64u;
                        goto storeSizeFlag;
                    sizeLongDouble:
                        ctx.V0 = m.ReadU32(ctx.SP + 528u);
                        ctx.V0 = ctx.V0 | 128u;
                    storeSizeFlag:
                        m.WriteU32(ctx.SP + 528u, ctx.V0);
                        ctx.V1 = m.ReadU32(ctx.SP + 588u);
                        ctx.V0 = ctx.V1 + 1u;
                        m.WriteU32(ctx.SP + 588u, ctx.V0);
                        ctx.A1 = m.ReadU8(ctx.V1 + 1u);
                        ctx.V1 = ctx.A1 - 76u;
                    }
                    // Signed decimal
                    ctx.V1 = m.ReadU32(ctx.SP + 544u);
                    ctx.V0 = ctx.V1 + 4u;
                    m.WriteU32(ctx.SP + 544u, ctx.V0);
                    // With bit 32 set, the low 16 bits are sign-extended by shifting left 16 and
                    // then arithmetically right 16, so 0x0000FFFF becomes -1.
                    ctx.A0 = m.ReadU32(ctx.V1);
                    ctx.V1 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = ctx.V1 & 32u;
                    if (ctx.V0 == 0u)
                    {
                        ctx.V0 = ctx.A0 << 16;
                    }
                    else
                    {
                        ctx.V0 = ctx.A0 << 16;
                        ctx.A0 = (uint)((int)ctx.V0 >> 16);
                    }
                    // A negative value is negated and gets '-' as its sign. Otherwise bit 2 puts
                    // '+' in the sign byte, and if neither applies, the sign byte keeps whatever
                    // the record or a space flag put there. For example, -42 becomes 42 with sign
                    // '-'.
                    if ((int)ctx.A0 >= 0)
                    {
                        ctx.V0 = ctx.V1 & 2u;
                    }
                    else
                    {
                        ctx.V0 = ctx.V1 & 2u;
                        ctx.A0 = 0u - ctx.A0;
                        m.WriteU8(ctx.SP + 529u, (byte)ctx.S5);
                        goto formatDecimal;
                    }
                    if (ctx.V0 == 0u)
                    {
                        goto formatDecimal;
                    }
                    m.WriteU8(ctx.SP + 529u, (byte)ctx.S6);
                    goto formatDecimal;
                formatUnsigned:
                    ctx.V1 = m.ReadU32(ctx.SP + 544u);
                    ctx.V0 = ctx.V1 + 4u;
                    m.WriteU32(ctx.SP + 544u, ctx.V0);
                    ctx.A0 = m.ReadU32(ctx.V1);
                    ctx.V0 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = ctx.V0 & 32u;
                    if (ctx.V0 != 0u)
                    {
                        ctx.A0 = ctx.A0 & 65535u;
                    }
                    m.WriteU8(ctx.SP + 529u, (byte)0);
                formatDecimal:
                    ctx.V1 = m.ReadU32(ctx.SP + 528u);
                    // Without a precision (bit 16 clear), zero padding is done by turning the
                    // width into a digit count, minus one when a sign will be added. A count below
                    // 1 becomes 1, so zero prints as '0'. With a precision given, a zero value and
                    // precision 0 produce no digits.
                    ctx.V0 = ctx.V1 & 16u;
                    if (ctx.V0 != 0u)
                    {
                        ctx.V0 = ctx.V1 & 8u;
                    }
                    else
                    {
                        ctx.V0 = ctx.V1 & 8u;
                        if (ctx.V0 != 0u)
                        {
                            ctx.V1 = m.ReadU32(ctx.SP + 532u);
                            ctx.V0 = m.ReadU8(ctx.SP + 529u);
                            if (ctx.V0 == 0u)
                            {
                                m.WriteU32(ctx.SP + 536u, ctx.V1);
                            }
                            else
                            {
                                m.WriteU32(ctx.SP + 536u, ctx.V1);
                                ctx.V0 = ctx.V1 - 1u;
                                m.WriteU32(ctx.SP + 536u, ctx.V0);
                            }
                        }
                        ctx.V0 = m.ReadU32(ctx.SP + 536u);
                        if ((int)ctx.V0 > 0)
                        {
                            ctx.V0 = 1u;
                        }
                        else
                        {
                            ctx.V0 = 1u;
                            m.WriteU32(ctx.SP + 536u, ctx.V0);
                        }
                    }
                    if (ctx.A0 == 0u)
                    {
                        ctx.S0 = 0u;
                    }
                    else
                    {
                        ctx.S0 = 0u;
                        // Each pass divides by ten without a divide instruction: the high word of
                        // A0 times the constant built in A1, shifted right by 3, is the quotient,
                        // and A0 minus ten times that quotient is the digit. For 123: quotient 12
                        // and digit '3', then 12 gives '2', and 1 gives '1'.
                        ctx.A1 = 3435921408u;
                        ctx.A1 = ctx.A1 | 52429u;
                        while (true)
                        {
                            Interrupts.Poll(ctx, mem);
                            ulong product = (ulong)ctx.A0 * (ulong)ctx.A1;
                            ctx.LO = (uint)product;
                            ctx.HI = (uint)(product >> 32);
                            // S1 moves down one byte per digit and S0 counts the digits; the final
                            // digit is written after the break at the same S1, so S1 ends on the
                            // most significant digit.
                            ctx.S1 -= 1u;
                            ctx.S0 += 1u;
                            ctx.T0 = ctx.HI;
                            ctx.V1 = ctx.T0 >> 3;
                            ctx.V0 = ctx.V1 << 2;
                            ctx.V0 = ctx.V0 + ctx.V1;
                            ctx.V0 = ctx.V0 << 1;
                            ctx.V0 = ctx.A0 - ctx.V0;
                            ctx.V0 = ctx.V0 + 48u;
                            ctx.A0 = ctx.V1;
                            if (ctx.A0 == 0u)
                            {
                                break;
                            }
                            m.WriteU8(ctx.S1, (byte)ctx.V0);
                        }
                        m.WriteU8(ctx.S1, (byte)ctx.V0);
                    }
                    ctx.V0 = m.ReadU32(ctx.SP + 536u);
                    // Leading zeros are added until S0 reaches the digit count in SP+536, each one
                    // written below the current text. For '%05d' of -42: the count is 4, the
                    // digits are '42', and two zeros give '0042'.
                    ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                    if (ctx.V0 != 0u)
                    {
                        ctx.V1 = 48u;
                        ctx.S1 -= 1u;
                        while (true)
                        {
                            Interrupts.Poll(ctx, mem);
                            m.WriteU8(ctx.S1, (byte)ctx.V1);
                            ctx.V0 = m.ReadU32(ctx.SP + 536u);
                            ctx.S0 += 1u;
                            ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                            if (ctx.V0 == 0u)
                            {
                                break;
                            }
                            ctx.S1 -= 1u;
                        }
                        // The decrement and the increment cancel, so S1 stays on the last zero
                        // written.
                        ctx.S1 -= 1u;
                        ctx.S1 += 1u;
                    }
                    // A nonzero sign byte is prepended and counted, which finishes the -42 example
                    // as '-0042' with S0 = 5.
                    ctx.V0 = m.ReadU8(ctx.SP + 529u);
                    if (ctx.V0 == 0u)
                    {
                        goto emitField;
                    }
                    ctx.S1 -= 1u;
                    m.WriteU8(ctx.S1, (byte)ctx.V0);
                    ctx.S0 += 1u;
                    goto emitField;
                formatOctal:
                    ctx.V1 = m.ReadU32(ctx.SP + 544u);
                    ctx.V0 = ctx.V1 + 4u;
                    m.WriteU32(ctx.SP + 544u, ctx.V0);
                    ctx.A0 = m.ReadU32(ctx.V1);
                    ctx.V1 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = ctx.V1 & 32u;
                    if (ctx.V0 == 0u)
                    {
                        ctx.V0 = ctx.V1 & 16u;
                    }
                    else
                    {
                        ctx.V0 = ctx.V1 & 16u;
                        ctx.A0 = ctx.A0 & 65535u;
                    }
                    if (ctx.V0 != 0u)
                    {
                        ctx.V0 = ctx.V1 & 8u;
                    }
                    else
                    {
                        ctx.V0 = ctx.V1 & 8u;
                        if (ctx.V0 != 0u)
                        {
                            ctx.V0 = m.ReadU32(ctx.SP + 532u);
                            m.WriteU32(ctx.SP + 536u, ctx.V0);
                        }
                        ctx.V0 = m.ReadU32(ctx.SP + 536u);
                        if ((int)ctx.V0 > 0)
                        {
                            ctx.V0 = 1u;
                        }
                        else
                        {
                            ctx.V0 = 1u;
                            m.WriteU32(ctx.SP + 536u, ctx.V0);
                        }
                    }
                    if (ctx.A0 == 0u)
                    {
                        ctx.S0 = 0u;
                    }
                    else
                    {
                        ctx.S0 = 0u;
                        while (true)
                        {
                            Interrupts.Poll(ctx, mem);
                            ctx.S1 -= 1u;
                            // The low three bits give each digit, so 8 becomes '10' after two
                            // passes.
                            ctx.V0 = ctx.A0 & 7u;
                            ctx.V0 = ctx.V0 + 48u;
                            m.WriteU8(ctx.S1, (byte)ctx.V0);
                            ctx.A0 = ctx.A0 >> 3;
                            if (ctx.A0 == 0u)
                            {
                                break;
                            }
                            ctx.S0 += 1u;
                        }
                        ctx.S0 += 1u;
                    }
                    // With '#', a '0' is prepended only when there are digits and the leading one
                    // is not already '0'. A zero value with no digits gets nothing here; the
                    // padding below supplies its '0' when the count is at least 1.
                    ctx.V0 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = ctx.V0 & 4u;
                    if (ctx.V0 != 0u)
                    {
                        if (ctx.S0 == 0u)
                        {
                            ctx.V0 = 48u;
                        }
                        else
                        {
                            ctx.V0 = 48u;
                            ctx.V1 = m.ReadU8(ctx.S1);
                            if (ctx.V1 == ctx.V0)
                            {
                                ctx.V0 = 48u;
                            }
                            else
                            {
                                ctx.V0 = 48u;
                                ctx.S1 -= 1u;
                                m.WriteU8(ctx.S1, (byte)ctx.V0);
                                ctx.S0 += 1u;
                            }
                        }
                    }
                    ctx.V0 = m.ReadU32(ctx.SP + 536u);
                    ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                    if (ctx.V0 == 0u)
                    {
                        ctx.V1 = 48u;
                        goto emitField;
                    }
                    // Pads with '0' up to the digit count exactly as the decimal path does, and S1
                    // ends on the leftmost zero.
                    ctx.V1 = 48u;
                    ctx.S1 -= 1u;
                    while (true)
                    {
                        Interrupts.Poll(ctx, mem);
                        m.WriteU8(ctx.S1, (byte)ctx.V1);
                        ctx.V0 = m.ReadU32(ctx.SP + 536u);
                        ctx.S0 += 1u;
                        ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                        if (ctx.V0 == 0u)
                        {
                            break;
                        }
                        ctx.S1 -= 1u;
                    }
                    ctx.S1 -= 1u;
                    ctx.S1 += 1u;
                    goto emitField;
                formatPointer:
                    ctx.V1 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = 8u;
                    m.WriteU32(ctx.SP + 536u, ctx.V0);
                    ctx.V1 = ctx.V1 | 80u;
                    m.WriteU32(ctx.SP + 528u, ctx.V1);
                hexTable1:
                    ctx.A3 = 2147549184u;
                    ctx.A3 = ctx.A3 + 3528u;
                    goto formatHex;
                hexTable2:
                    ctx.A3 = 2147549184u;
                    ctx.A3 = ctx.A3 + 3548u;
                formatHex:
                    ctx.V1 = m.ReadU32(ctx.SP + 544u);
                    ctx.V0 = ctx.V1 + 4u;
                    m.WriteU32(ctx.SP + 544u, ctx.V0);
                    ctx.A0 = m.ReadU32(ctx.V1);
                    // Hex uses the same digit-count rules as decimal, except that zero padding
                    // reserves two places for the '#' prefix when bit 4 is set.
                    ctx.V1 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = ctx.V1 & 32u;
                    if (ctx.V0 == 0u)
                    {
                        ctx.V0 = ctx.V1 & 16u;
                    }
                    else
                    {
                        ctx.V0 = ctx.V1 & 16u;
                        ctx.A0 = ctx.A0 & 65535u;
                    }
                    if (ctx.V0 != 0u)
                    {
                        ctx.V0 = ctx.V1 & 8u;
                    }
                    else
                    {
                        ctx.V0 = ctx.V1 & 8u;
                        if (ctx.V0 == 0u)
                        {
                            ctx.V0 = ctx.V1 & 4u;
                        }
                        else
                        {
                            ctx.V0 = ctx.V1 & 4u;
                            ctx.A2 = m.ReadU32(ctx.SP + 532u);
                            if (ctx.V0 == 0u)
                            {
                                m.WriteU32(ctx.SP + 536u, ctx.A2);
                            }
                            else
                            {
                                m.WriteU32(ctx.SP + 536u, ctx.A2);
                                ctx.V0 = ctx.A2 - 2u;
                                m.WriteU32(ctx.SP + 536u, ctx.V0);
                            }
                        }
                        ctx.V0 = m.ReadU32(ctx.SP + 536u);
                        if ((int)ctx.V0 > 0)
                        {
                            ctx.V0 = 1u;
                        }
                        else
                        {
                            ctx.V0 = 1u;
                            m.WriteU32(ctx.SP + 536u, ctx.V0);
                        }
                    }
                    if (ctx.A0 == 0u)
                    {
                        ctx.S0 = 0u;
                    }
                    else
                    {
                        ctx.S0 = 0u;
                        while (true)
                        {
                            Interrupts.Poll(ctx, mem);
                            ctx.S1 -= 1u;
                            // Each pass takes the low four bits as an index into the table at A3
                            // and shifts the value right by 4. For example, 0x1F yields the table
                            // bytes at index 15 and then index 1, written backward.
                            ctx.V0 = ctx.A0 & 15u;
                            ctx.A0 = ctx.A0 >> 4;
                            ctx.V0 = ctx.A3 + ctx.V0;
                            ctx.V0 = m.ReadU8(ctx.V0);
                            ctx.S0 += 1u;
                            if (ctx.A0 == 0u)
                            {
                                break;
                            }
                            m.WriteU8(ctx.S1, (byte)ctx.V0);
                        }
                        m.WriteU8(ctx.S1, (byte)ctx.V0);
                    }
                    ctx.V0 = m.ReadU32(ctx.SP + 536u);
                    ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                    if (ctx.V0 != 0u)
                    {
                        ctx.V1 = 48u;
                        ctx.S1 -= 1u;
                        while (true)
                        {
                            Interrupts.Poll(ctx, mem);
                            m.WriteU8(ctx.S1, (byte)ctx.V1);
                            ctx.V0 = m.ReadU32(ctx.SP + 536u);
                            ctx.S0 += 1u;
                            ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                            if (ctx.V0 == 0u)
                            {
                                break;
                            }
                            ctx.S1 -= 1u;
                        }
                        ctx.S1 -= 1u;
                        ctx.S1 += 1u;
                    }
                    // With '#', two bytes are prepended: the conversion character still held in
                    // A1, and a '0' before it. The prefix is added even when the value is zero.
                    ctx.V0 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = ctx.V0 & 4u;
                    if (ctx.V0 == 0u)
                    {
                        ctx.V0 = 48u;
                        goto emitField;
                    }
                    ctx.V0 = 48u;
                    ctx.S1 -= 1u;
                    m.WriteU8(ctx.S1, (byte)ctx.A1);
                    ctx.S1 -= 1u;
                    ctx.S0 += 2u;
                    m.WriteU8(ctx.S1, (byte)ctx.V0);
                    goto emitField;
                formatChar:
                    ctx.V0 = m.ReadU32(ctx.SP + 544u);
                    ctx.S1 -= 1u;
                    ctx.V1 = ctx.V0 + 4u;
                    m.WriteU32(ctx.SP + 544u, ctx.V1);
                    ctx.V0 = m.ReadU32(ctx.V0);
                    ctx.S0 = 1u;
                    m.WriteU8(ctx.S1, (byte)ctx.V0);
                    goto emitField;
                formatString:
                    ctx.V0 = m.ReadU32(ctx.SP + 544u);
                    ctx.V1 = ctx.V0 + 4u;
                    m.WriteU32(ctx.SP + 544u, ctx.V1);
                    ctx.V1 = m.ReadU32(ctx.SP + 528u);
                    ctx.S1 = m.ReadU32(ctx.V0);
                    ctx.V0 = ctx.V1 & 4u;
                    if (ctx.V0 == 0u)
                    {
                        ctx.V0 = ctx.V1 & 16u;
                    }
                    else
                    {
                        ctx.V0 = ctx.V1 & 16u;
                        // With '#', the first byte is taken as the length and the text starts
                        // after it; a precision smaller than that length shortens the field. For a
                        // length byte of 10 and precision 4, S0 = 4.
                        ctx.S0 = m.ReadU8(ctx.S1);
                        if (ctx.V0 == 0u)
                        {
                            ctx.S1 += 1u;
                            goto emitField;
                        }
                        ctx.S1 += 1u;
                        ctx.V1 = m.ReadU32(ctx.SP + 536u);
                        ctx.V0 = ((int)ctx.V1 < (int)ctx.S0 ? 1U : 0U);
                        if (ctx.V0 == 0u)
                        {
                            goto emitField;
                        }
                        ctx.S0 = ctx.V1;
                        goto emitField;
                    }
                    if (ctx.V0 != 0u)
                    {
                        ctx.A0 = ctx.S1;
                    }
                    else
                    {
                        // With no precision, func_8008F070 is called with the string address in
                        // A0, and its V0 becomes the field length.
                        ctx.A0 = ctx.S1;
                        ctx.A0 = ctx.S1;
                        ctx.RA = 2148071372u;
                        func_8008F070(ctx, mem);
                        ctx.S0 = ctx.V0;
                        goto emitField;
                    }
                    // With a precision, func_8008F92C is called with A0 = the string, A1 = 0 and
                    // A2 = the precision. A nonzero result is taken as an address within the
                    // string, and the length is its distance from S1; a zero result uses the full
                    // precision.
                    ctx.A2 = m.ReadU32(ctx.SP + 536u);
                    ctx.A1 = 0u;
                    ctx.RA = 2148071392u;
                    func_8008F92C(ctx, mem);
                    if (ctx.V0 != 0u)
                    {
                        ctx.S0 = ctx.V0 - ctx.S1;
                        goto emitField;
                    }
                    ctx.S0 = ctx.V0 - ctx.S1;
                    ctx.S0 = m.ReadU32(ctx.SP + 536u);
                    goto emitField;
                storeCount:
                    ctx.V0 = m.ReadU32(ctx.SP + 544u);
                    ctx.V1 = ctx.V0 + 4u;
                    m.WriteU32(ctx.SP + 544u, ctx.V1);
                    ctx.V1 = m.ReadU32(ctx.SP + 528u);
                    ctx.S1 = m.ReadU32(ctx.V0);
                    ctx.V0 = ctx.V1 & 32u;
                    if (ctx.V0 != 0u)
                    {
                        m.WriteU16(ctx.S1, (ushort)ctx.S2);
                        goto nextChar;
                    }
                    m.WriteU32(ctx.S1, ctx.S2);
                    goto nextChar;
                literalChar:
                    ctx.V0 = 37u;
                    if (ctx.A1 != ctx.V0)
                    {
                        ctx.V0 = ctx.S3 + ctx.S2;
                        goto finish;
                    }
                    ctx.V0 = ctx.S3 + ctx.S2;
                }
                // Literal bytes are stored at S3+S2 and counted.
                m.WriteU8(ctx.V0, (byte)ctx.A1);
                ctx.S2 += 1u;
                goto nextChar;
            emitField:
                // Pad and copy the converted field into the output
                ctx.V0 = m.ReadU32(ctx.SP + 532u);
                ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                if (ctx.V0 == 0u)
                {
                    ctx.A0 = ctx.S3 + ctx.S2;
                }
                else
                {
                    ctx.A0 = ctx.S3 + ctx.S2;
                    ctx.V0 = m.ReadU32(ctx.SP + 528u);
                    ctx.V0 = ctx.V0 & 1u;
                    if (ctx.V0 != 0u)
                    {
                        // Left-justified fields skip the front padding and are copied first; the
                        // trailing loop then fills in the spaces.
                        ctx.A1 = ctx.S1;
                        goto copyField;
                    }
                    ctx.A1 = ctx.S1;
                    ctx.V1 = ctx.S2 + ctx.S3;
                    while (true)
                    {
                        Interrupts.Poll(ctx, mem);
                        m.WriteU8(ctx.V1, (byte)ctx.S4);
                        ctx.V1 += 1u;
                        ctx.V0 = m.ReadU32(ctx.SP + 532u);
                        ctx.V0 = ctx.V0 - 1u;
                        m.WriteU32(ctx.SP + 532u, ctx.V0);
                        ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                        if (ctx.V0 == 0u)
                        {
                            break;
                        }
                        ctx.S2 += 1u;
                    }
                    ctx.S2 += 1u;
                    // A0 is recomputed because S2 has advanced past the spaces.
                    ctx.A0 = ctx.S3 + ctx.S2;
                }
                ctx.A1 = ctx.S1;
            copyField:
                ctx.A2 = ctx.S0;
                ctx.RA = 2148071584u;
                memmove(ctx, mem);
                ctx.V0 = m.ReadU32(ctx.SP + 532u);
                // Trailing spaces count S0 up to the width: a left-justified field of 2 in width 5
                // gets three spaces, with S2 advanced by the copy length and then by each space.
                ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                if (ctx.V0 == 0u)
                {
                    ctx.S2 = ctx.S2 + ctx.S0;
                }
                else
                {
                    ctx.S2 = ctx.S2 + ctx.S0;
                    ctx.V1 = ctx.S2 + ctx.S3;
                    while (true)
                    {
                        Interrupts.Poll(ctx, mem);
                        m.WriteU8(ctx.V1, (byte)ctx.S4);
                        ctx.V1 += 1u;
                        ctx.V0 = m.ReadU32(ctx.SP + 532u);
                        ctx.S0 += 1u;
                        ctx.V0 = ((int)ctx.S0 < (int)ctx.V0 ? 1U : 0U);
                        if (ctx.V0 == 0u)
                        {
                            break;
                        }
                        ctx.S2 += 1u;
                    }
                    ctx.S2 += 1u;
                }
            nextChar:
                ctx.V1 = m.ReadU32(ctx.SP + 588u);
                ctx.V0 = ctx.V1 + 1u;
                m.WriteU32(ctx.SP + 588u, ctx.V0);
                ctx.A1 = m.ReadU8(ctx.V1 + 1u);
                if (ctx.A1 == 0u)
                {
                    break;
                }
                ctx.V0 = 37u;
            }
            ctx.V0 = 37u;
        }
    finish:
        ctx.V0 = ctx.S3 + ctx.S2;
        m.WriteU8(ctx.V0, (byte)0);
        ctx.V0 = ctx.S2;
        ctx.RA = m.ReadU32(ctx.SP + 580u);
        ctx.S6 = m.ReadU32(ctx.SP + 576u);
        ctx.S5 = m.ReadU32(ctx.SP + 572u);
        ctx.S4 = m.ReadU32(ctx.SP + 568u);
        ctx.S3 = m.ReadU32(ctx.SP + 564u);
        ctx.S2 = m.ReadU32(ctx.SP + 560u);
        ctx.S1 = m.ReadU32(ctx.SP + 556u);
        ctx.S0 = m.ReadU32(ctx.SP + 552u);
        ctx.SP = ctx.SP + 584u;
    }

    /// <summary>
    /// Sets T2 to 160 and T1 to 46, then passes control to the dispatcher with target 160. Whatever
    /// runs there supplies the V0 that sprintf reads back, along with any other register changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008F92C(CpuContext ctx, IMemory mem)
    {
        var m = (PSMemory)mem;
        ctx.T2 = 160u;
        ctx.T1 = 46u;
        Dispatcher.Call(ctx, mem, ctx.T2);
    }

    /// <summary>
    /// Copies A2 bytes from A1 to A0 one byte at a time, choosing the direction so that no source
    /// byte is overwritten before it is read: forward when the destination is below the source,
    /// backward otherwise, including for equal addresses. A count that is zero or negative as a
    /// signed value copies nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void memmove(CpuContext ctx, IMemory mem)
    {
        var m = (PSMemory)mem;
        ctx.V0 = (uint)(ctx.A0 < ctx.A1 ? 1 : 0);
        if (ctx.V0 != 0u)
        {
            ctx.V0 = ctx.A2;
        }
        else
        {
            // Copy backwards, starting from the end
            ctx.V0 = ctx.A2;
            if ((int)ctx.V0 <= 0)
            {
                ctx.A2 -= 1u;
                goto done;
            }
            ctx.A2 -= 1u;
            // A3 and A1 point at the last byte of each range: with A2 = 3, both start at offset 2.
            ctx.A3 = ctx.A2 + ctx.A0;
            ctx.A1 = ctx.A2 + ctx.A1;

            while (true)
            {
                Interrupts.Poll(ctx, mem);
                ctx.V0 = m.ReadU8(ctx.A1);
                ctx.A1 -= 1u;
                // V1 keeps the index of the byte just copied, and the loop ends after copying
                // index 0, so a count of 3 copies offsets 2, 1 and 0.
                ctx.V1 = ctx.A2;
                ctx.A2 -= 1u;
                m.WriteU8(ctx.A3, (byte)ctx.V0);
                if ((int)ctx.V1 <= 0) break;
                ctx.A3 -= 1u;
            }
            ctx.A3 -= 1u;
            goto done;
        }

        // This is a forward copy
        if ((int)ctx.V0 <= 0)
        {
            ctx.A2 -= 1u;
        }
        else
        {
            ctx.A2 -= 1u;
            while (true)
            {
                Interrupts.Poll(ctx, mem);
                ctx.V0 = m.ReadU8(ctx.A1);
                ctx.A1 += 1u;
                // As in the backward loop, V1 holds the index before the decrement, so exactly A2
                // bytes are copied.
                ctx.V1 = ctx.A2;
                ctx.A2 -= 1u;
                m.WriteU8(ctx.A0, (byte)ctx.V0);
                if ((int)ctx.V1 <= 0) break;
                ctx.A0 += 1u;
            }
            ctx.A0 += 1u;
        }

    done:
        ctx.V0 = ctx.A0;
    }
}
