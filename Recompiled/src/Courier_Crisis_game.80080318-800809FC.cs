/*
 * Runs a two-voice SPU audio stream through the SpuSt library calls, plus a helper that splits a
 * signed 16-bit value by 1200 to scale a table entry. func_800809FC stops the stream with
 * SpuStQuit, restarts it with SpuStInit and keeps the returned block pointer at GP+1792;
 * func_800809B8 resets the two 48-byte channel records at 0x800AA6B0, registers three callbacks
 * and starts the first transfer. The callbacks func_80080634 and func_80080688 call func_800803E8,
 * which writes each masked voice's next data address into its 16-byte entry under GP+1792, and
 * then func_80080568, which flips the half flag at GP+1460 and steps the channel block counters.
 * Shared state is the mode word at GP+768, the half flag at GP+1460, the buffer pointer at GP+776
 * and the call counters at GP+2140, GP+2964 and GP+3052.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes a 16-bit value in the low half of A0 and returns a sign-extended 16-bit result in V0.
    /// The value is split into quotient q and remainder r by 1200. The halfword at 0x800991BC + 2*r
    /// is shifted right by 3 and 4096 is added. That sum is multiplied by q-4 when q &gt; 5, kept
    /// as is when q == 5, and divided by 6-q when q &lt; 5. Example: 7300 gives q = 6 and r = 100,
    /// so the result is twice (entry[100] &gt;&gt; 3) + 4096.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080318(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // V0 becomes 0x1B4E81B5. The high word of the signed 64-bit product, shifted right by 7
        // and corrected by the input's sign, is the input divided by 1200.
        c.V0 = 0x1B4E0000u;
        c.V0 = c.V0 | 0x81B5u;
        // Shifting left by 16 and then arithmetic-right by 16 keeps only the low halfword of A0,
        // as a signed value.
        c.A0 = c.A0 << 16;
        c.A1 = (uint)((int)c.A0 >> 16);
        var result = (long)(int)c.A1 * (long)(int)c.V0;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        // A0 becomes 0 for a non-negative input and 0xFFFFFFFF for a negative one. Subtracting it
        // adds 1 to negative quotients, so the division truncates toward zero.
        c.A0 = (uint)((int)c.A0 >> 31);
        c.A3 = c.HI;
        c.A2 = (uint)((int)c.A3 >> 7);
        c.A2 = c.A2 - c.A0;
        // V1 = 5q, then V0 = 16*5q - 5q = 75q, then shifting by 4 gives 1200q. A1 therefore ends
        // as the remainder r = input - 1200q, which has the input's sign.
        c.V1 = c.A2 << 2;
        c.V1 = c.V1 + c.A2;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 4;
        c.A1 = c.A1 - c.V0;
        // The remainder is sign-extended and doubled in one step, so it indexes halfword entries.
        c.A1 = c.A1 << 16;
        c.A1 = (uint)((int)c.A1 >> 15);
        c.At = 0x800A0000u;
        c.At = c.At + c.A1;
        c.V0 = ram.ReadU16(c.At - 0x6E44u);
        c.A2 = c.A2 << 16;
        c.A2 = (uint)((int)c.A2 >> 16);
        // q is narrowed to a signed 16-bit value, and A0 = q - 5 selects one of the three cases
        // below.
        c.A0 = c.A2 - 5u;
        c.V0 = c.V0 >> 3;
        // V1 = (entry >> 3) + 4096 is the value that the three cases keep, multiply or divide.
        c.V1 = c.V0 + 4096u;
        if (c.A0 == 0)
        {
            c.V0 = c.V1;
        }
        else
        {
            c.V0 = c.V1;
            // For q < 5 the sum is divided by 1 - (q - 5) = 6 - q. For example, q = 0 divides by 6
            // and q = 4 divides by 2.
            if ((int)c.A0 <= 0)
            {
                c.V0 = 0u - c.A0;
                c.V0 = c.V0 + 1u;
                if (c.V0 != 0)
                {
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                // Bios.Break is raised for a zero divisor, and for 0x80000000 divided by -1, whose
                // quotient is set apart above.
                if (c.V0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFFu;
                if (c.V0 != c.At)
                {
                    c.At = 0x80000000u;
                }
                else
                {
                    c.At = 0x80000000u;
                    if (c.V1 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
            }
            else
            {
                // For q > 5 the sum is multiplied by q - 4, so q = 6 doubles it. The first
                // assignment to V0 is overwritten at once.
                c.V0 = 0u - c.A0;
                c.V0 = c.A2 - 4u;
                long result2 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)result2;
                c.HI = (uint)(result2 >> 32);
                c.V0 = c.LO;
            }
        }
        // Only the low 16 bits of the result are kept, sign-extended, so products above 32767
        // wrap.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
    }
    /// <summary>
    /// Returns without touching any register or memory. func_800803E8 still loads A0 with a
    /// buffer-half address and A1 with 1024 before calling it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800803E0(CpuContext c, IMemory m)
    {
    }
    /// <summary>
    /// For each of the two voices whose bit is set in mask A0, chooses where that voice's next data
    /// comes from. It writes the result into the voice's 16-byte entry in the block at GP+1792 (S0
    /// is 0 or 16), using the matching 48-byte channel record (S2 is 0 or 48). S0 to S5 and RA are
    /// kept in the 48-byte frame and restored before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800803E8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 48;
        ram.WriteU32((uint)(c.SP + 36), c.S5);
        c.S5 = c.A0;
        ram.WriteU32((uint)(c.SP + 20), c.S1);
        c.S1 = 0;
        ram.WriteU32((uint)(c.SP + 32), c.S4);
        c.S4 = 3;
        ram.WriteU32((uint)(c.SP + 28), c.S3);
        c.S3 = 6;
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.S0 = 0;
        ram.WriteU32((uint)(c.SP + 24), c.S2);
        c.S2 = 0;
        ram.WriteU32((uint)(c.SP + 40), c.RA);
        // The loop runs for S1 = 0 and S1 = 1, calling Interrupts.Poll on each pass.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = 1u;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.V0 = c.V0 & c.S5;
            if (c.V0 == 0)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                // In mode 3 (GP+768) the record test is skipped, so the buffer path below is
                // always taken.
                c.V1 = ram.ReadU32((uint)(c.GP + 768));
                c.V0 = 0x800B0000u;
                c.V0 = c.V0 - 22864u;
                bool pending = false;
                if (c.V1 == c.S4)
                {
                    c.A1 = c.S2 + c.V0;
                }
                else
                {
                    c.A1 = c.S2 + c.V0;
                    c.V0 = ram.ReadU32(c.A1);
                    // A0 stays at 1 (buffer path) when the record's first word is below 3, or when
                    // its words at +8 and +12 match. Only a first word of 3 or more, with +8
                    // different from +12, leaves A0 at 0 (record path).
                    c.V0 = c.V0 < 3u ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        c.V1 = ram.ReadU32((uint)(c.A1 + 8));
                        c.V0 = ram.ReadU32((uint)(c.A1 + 12));
                        pending = c.V1 != c.V0;
                        // A0 is still 0 here, so this comparison keeps it 0.
                        c.A0 = 0u < c.A0 ? 1u : 0;
                    }
                }
                if (!pending)
                {
                    c.A0 = 1u;
                    c.A0 = 0u < c.A0 ? 1u : 0;
                }
                if (c.A0 != 0)
                {
                    // GP+1460 is the half flag that func_80080568 toggles. When it is set, the
                    // second 1024-byte half of the buffer at GP+776 is used; otherwise the first
                    // half is used.
                    c.V0 = ram.ReadU32((uint)(c.GP + 1460));
                    c.A0 = ram.ReadU32((uint)(c.GP + 776));
                    if (c.V0 != 0)
                    {
                        c.A0 = c.A0 + 1024u;
                    }
                    c.A1 = 1024u;
                    c.RA = 0x8008049Cu;
                    func_800803E0(c, m);
                    // The half offset is applied again from fresh reads of GP+1460 and GP+776, not
                    // from the A0 passed to the call.
                    c.V0 = ram.ReadU32((uint)(c.GP + 1792));
                    c.V1 = ram.ReadU32((uint)(c.GP + 1460));
                    c.A0 = ram.ReadU32((uint)(c.GP + 776));
                    if (c.V1 == 0)
                    {
                        c.V0 = c.V0 + c.S0;
                    }
                    else
                    {
                        c.V0 = c.V0 + c.S0;
                        c.A0 = c.A0 + 1024u;
                    }
                    // Word +20 of the voice entry receives the data address, and the byte at +8
                    // receives 6.
                    ram.WriteU32((uint)(c.V0 + 20), c.A0);
                    ram.WriteU8((uint)(c.V0 + 8), (byte)c.S3);
                }
                else
                {
                    // The data address is record+20 plus record+12 * 2048, plus 1024 when record+4
                    // is nonzero. For example, base 0x80100000 with block 2 and flag 1 gives
                    // 0x80101400.
                    c.V0 = ram.ReadU32((uint)(c.A1 + 12));
                    c.V1 = ram.ReadU32((uint)(c.A1 + 20));
                    c.A0 = ram.ReadU32((uint)(c.GP + 1792));
                    c.A1 = ram.ReadU32((uint)(c.A1 + 4));
                    c.V0 = c.V0 << 11;
                    c.V1 = c.V1 + c.V0;
                    if (c.A1 == 0)
                    {
                        c.A0 = c.A0 + c.S0;
                    }
                    else
                    {
                        c.A0 = c.A0 + c.S0;
                        c.V1 = c.V1 + 1024u;
                    }
                    ram.WriteU32((uint)(c.A0 + 20), c.V1);
                }
                // After either path, mode 3 sets the entry's byte at +8 to 2 and its word at +12
                // to 1024. Any other mode sets that byte to 6.
                c.V0 = ram.ReadU32((uint)(c.GP + 768));
                if (c.V0 != c.S4)
                {
                    c.V1 = 2u;
                    c.V0 = ram.ReadU32((uint)(c.GP + 1792));
                    c.V0 = c.V0 + c.S0;
                    ram.WriteU8((uint)(c.V0 + 8), (byte)c.S3);
                }
                else
                {
                    c.V1 = 2u;
                    c.V0 = ram.ReadU32((uint)(c.GP + 1792));
                    c.V0 = c.V0 + c.S0;
                    ram.WriteU8((uint)(c.V0 + 8), (byte)c.V1);
                    c.V0 = ram.ReadU32((uint)(c.GP + 1792));
                    c.V1 = 1024u;
                    c.V0 = c.V0 + c.S0;
                    ram.WriteU32((uint)(c.V0 + 12), c.V1);
                }
            }
            // S0 moves to the next 16-byte voice entry and S2 to the next 48-byte channel record.
            // The loop ends once S1 reaches 2.
            c.S0 = c.S0 + 16;
            c.S1 = c.S1 + 1;
            c.V0 = (int)c.S1 < 2 ? 1u : 0;
            if (c.V0 == 0)
            {
                break;
            }
            c.S2 = c.S2 + 48;
        }
        c.S2 = c.S2 + 48;
        c.RA = ram.ReadU32((uint)(c.SP + 40));
        c.S5 = ram.ReadU32((uint)(c.SP + 36));
        c.S4 = ram.ReadU32((uint)(c.SP + 32));
        c.S3 = ram.ReadU32((uint)(c.SP + 28));
        c.S2 = ram.ReadU32((uint)(c.SP + 24));
        c.S1 = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// Flips GP+1460 between 0 and 1; any nonzero value becomes 0. Only in mode 2 does it then
    /// update the channel records selected by mask A0. For an active record (first word 3 or more,
    /// +8 different from +12), the flag at +4 is toggled. When that flag was 1, the counter at +12
    /// is first incremented, and reset to 0 once it reaches the limit at +16, so the counter moves
    /// on every second call. Example: limit 3, counter 2 and flag 1 give counter 0 and flag 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080568(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32((uint)(c.GP + 1460));
        c.V1 = ram.ReadU32((uint)(c.GP + 768));
        c.V0 = c.V0 < 1u ? 1u : 0;
        ram.WriteU32((uint)(c.GP + 1460), c.V0);
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
            c.T1 = 0u;
            c.T2 = 1u;
            c.A3 = 0x800B0000u;
            c.A3 = c.A3 - 22864u;
            while (true)
            {
                Interrupts.Poll(c, m);
                // T2 stays 1, so this tests bit T1 of the mask. Records are 48 bytes apart,
                // starting at 0x800AA6B0.
                c.V0 = c.T2 << ((int)c.T1 & 31);
                c.V0 = c.V0 & c.A0;
                if (c.V0 == 0)
                {
                    c.A1 = 0u;
                }
                else
                {
                    c.A1 = 0u;
                    c.V0 = ram.ReadU32(c.A3);
                    c.T0 = c.A3;
                    c.V0 = c.V0 < 3u ? 1u : 0;
                    bool pending = false;
                    if (c.V0 != 0)
                    {
                        // A2 points at the record's +8 word, so A2 + 4 is the counter at +12 and
                        // A2 + 8 is the limit at +16.
                        c.A2 = c.A3 + 8u;
                    }
                    else
                    {
                        c.A2 = c.A3 + 8u;
                        c.V1 = ram.ReadU32((uint)(c.A3 + 8));
                        c.V0 = ram.ReadU32((uint)(c.A3 + 12));
                        pending = c.V1 != c.V0;
                        c.A1 = 0u < c.A1 ? 1u : 0;
                    }
                    if (!pending)
                    {
                        c.A1 = 1u;
                        c.A1 = 0u < c.A1 ? 1u : 0;
                    }
                    // A1 is 0 only for an active record. Inactive and idle records are left
                    // unchanged.
                    if (c.A1 == 0)
                    {
                        c.V0 = ram.ReadU32((uint)(c.T0 + 4));
                        if (c.V0 == 0)
                        {
                            c.V0 = c.V0 < 1u ? 1u : 0;
                        }
                        else
                        {
                            c.V0 = c.V0 < 1u ? 1u : 0;
                            c.V0 = ram.ReadU32((uint)(c.A2 + 4));
                            c.V1 = ram.ReadU32((uint)(c.A2 + 8));
                            c.V0 = c.V0 + 1u;
                            ram.WriteU32((uint)(c.A2 + 4), c.V0);
                            // The comparison is signed, so the counter wraps to 0 whenever it is
                            // not below the limit, including a limit of 0 or less.
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                ram.WriteU32((uint)(c.A2 + 4), 0u);
                            }
                            // The flag is read again and inverted, so 0 becomes 1 and any nonzero
                            // value becomes 0.
                            c.V0 = ram.ReadU32((uint)(c.T0 + 4));
                            c.V0 = c.V0 < 1u ? 1u : 0;
                        }
                        ram.WriteU32((uint)(c.T0 + 4), c.V0);
                    }
                }
                c.T1 = c.T1 + 1u;
                c.V0 = (int)c.T1 < 2 ? 1u : 0;
                if (c.V0 == 0)
                {
                    break;
                }
                c.A3 = c.A3 + 48u;
            }
            c.A3 = c.A3 + 48u;
        }
    }
    /// <summary>
    /// Registered by func_80080940 as the SpuSt preparation-finished callback, and counts its calls
    /// in GP+3052. When A1 equals 4, it runs func_800803E8 and then func_80080568 on the voice mask
    /// in A0. It then calls SpuStTransfer(5, mask). S0 carries the mask across the calls, which is
    /// why S0 is saved in the 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080634(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32((uint)(c.GP + 3052));
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        ram.WriteU32((uint)(c.SP + 20), c.RA);
        c.V0 = c.V0 + 1u;
        ram.WriteU32((uint)(c.GP + 3052), c.V0);
        c.V0 = 4u;
        if (c.A1 != c.V0)
        {
            c.S0 = c.A0;
        }
        else
        {
            c.S0 = c.A0;
            c.RA = 0x80080660u;
            func_800803E8(c, m);
            c.A0 = c.S0;
            c.RA = 0x80080668u;
            func_80080568(c, m);
        }
        c.A0 = 5u;
        c.A1 = c.S0;
        c.RA = 0x80080674u;
        // The mask from S0 is passed as the second argument on both paths, whether or not A1 was
        // 4.
        SpuStTransfer(c, m);
        c.RA = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Registered by func_80080940 as the transfer-finished callback, and counts its calls in
    /// GP+2140. It sets the next data addresses for the voices in mask A0, then flips the buffer
    /// half and block counters. In this order the addresses are built from the flag and counters
    /// before they change.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080688(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32((uint)(c.GP + 2140));
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        ram.WriteU32((uint)(c.SP + 20), c.RA);
        c.V0 = c.V0 + 1u;
        ram.WriteU32((uint)(c.GP + 2140), c.V0);
        c.S0 = c.A0;
        c.RA = 0x800806A8u;
        func_800803E8(c, m);
        c.A0 = c.S0;
        c.RA = 0x800806B0u;
        func_80080568(c, m);
        c.RA = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Registered by func_80080940 as the stream-finished callback, and counts its calls in
    /// GP+2964. It calls SpuSetKey with 0 and the finished voice mask, which is moved from A0 into
    /// A1. It then sets mode GP+768 to 1 and clears all three SpuSt callbacks through
    /// func_80080988.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800806C4(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32((uint)(c.GP + 2964));
        c.SP = c.SP - 24;
        c.A1 = c.A0;
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        c.V0 = c.V0 + 1u;
        ram.WriteU32((uint)(c.GP + 2964), c.V0);
        c.A0 = 0u;
        c.RA = 0x800806E4u;
        SpuSetKey(c, m);
        c.V0 = 1u;
        ram.WriteU32((uint)(c.GP + 768), c.V0);
        c.RA = 0x800806F4u;
        func_80080988(c, m);
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Zeroes the words at +4, +8 and +12 of the channel record in A0: the half flag, the word
    /// compared with +12, and the block counter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080704(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        ram.WriteU32((uint)(c.A0 + 4), 0u);
        ram.WriteU32((uint)(c.A0 + 12), 0u);
        ram.WriteU32((uint)(c.A0 + 8), 0u);
    }
    /// <summary>
    /// Resets both channel records for the stream whose base is in GP+772; when that word is 0,
    /// nothing is written. Each record gets first word 1, which func_800803E8 treats like any value
    /// below 3. Its data base is GP+772 plus the offset word from 0x800A101C (4 bytes per channel),
    /// and its block limit is the signed halfword from 0x800A1024 (2 bytes per channel). Flag and
    /// counters are zeroed. Example: GP+772 = 0x80120000 with offset 0x8000 gives base 0x80128000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080714(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32((uint)(c.GP + 772));
        c.SP = c.SP - 32;
        ram.WriteU32((uint)(c.SP + 28), c.RA);
        ram.WriteU32((uint)(c.SP + 24), c.S2);
        ram.WriteU32((uint)(c.SP + 20), c.S1);
        if (c.V0 == 0)
        {
            ram.WriteU32((uint)(c.SP + 16), c.S0);
        }
        else
        {
            ram.WriteU32((uint)(c.SP + 16), c.S0);
            c.S1 = 0u;
            c.S2 = 0x800A0000u;
            c.S2 = c.S2 + 4124u;
            c.S0 = 0x800B0000u;
            c.S0 = c.S0 - 22864u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = 1u;
                ram.WriteU32(c.S0, c.V0);
                c.V0 = ram.ReadU32((uint)(c.GP + 772));
                c.V1 = ram.ReadU32(c.S2);
                c.V0 = c.V0 + c.V1;
                ram.WriteU32((uint)(c.S0 + 20), c.V0);
                c.V0 = c.S1 << 1;
                c.At = 0x800A0000u;
                c.At = c.At + c.V0;
                // The limit is read as a signed halfword, so entries of 0x8000 or more become
                // negative limits.
                c.V0 = (uint)(short)ram.ReadU16((uint)(c.At + 4132));
                ram.WriteU32((uint)(c.S0 + 16), c.V0);
                ram.WriteU32((uint)(c.S0 + 12), 0u);
                ram.WriteU32((uint)(c.S0 + 8), 0u);
                c.A0 = c.S0;
                c.RA = 0x80080788u;
                func_80080704(c, m);
                c.S2 = c.S2 + 4u;
                c.S1 = c.S1 + 1u;
                c.V0 = (int)c.S1 < 2 ? 1u : 0;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S0 = c.S0 + 48u;
            }
            c.S0 = c.S0 + 48u;
        }
        c.RA = ram.ReadU32((uint)(c.SP + 28));
        c.S2 = ram.ReadU32((uint)(c.SP + 24));
        c.S1 = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Writes 2048 to the first word of the block at GP+1792, then asks SpuMalloc for a 2048-byte
    /// area for each of the two voices. Each SPU address is stored both at 0x800A12BC + 4*i and at
    /// +16 of voice i's entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800807B8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V1 = ram.ReadU32((uint)(c.GP + 1792));
        c.SP = c.SP - 32;
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.S0 = 0;
        ram.WriteU32((uint)(c.SP + 20), c.S1);
        c.S1 = 0x800A0000u;
        c.S1 = c.S1 + 4796u;
        c.V0 = 2048u;
        ram.WriteU32((uint)(c.SP + 24), c.RA);
        ram.WriteU32(c.V1, c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = 2048u;
            c.RA = 0x800807E8u;
            SpuMalloc(c, m);
            c.A0 = c.V0;
            // A result of 0 or below stops the loop. Slots for the remaining voices keep whatever
            // they held.
            if ((int)c.A0 <= 0)
            {
                c.V1 = c.S0 << 4;
                break;
            }
            c.V1 = c.S0 << 4;
            c.V0 = ram.ReadU32((uint)(c.GP + 1792));
            ram.WriteU32(c.S1, c.A0);
            c.S0 = c.S0 + 1u;
            c.V0 = c.V0 + c.V1;
            ram.WriteU32((uint)(c.V0 + 16), c.A0);
            c.V0 = (int)c.S0 < 2 ? 1u : 0;
            c.S1 = c.S1 + 4u;
            if (c.V0 == 0)
            {
                break;
            }
        }
        c.RA = ram.ReadU32((uint)(c.SP + 24));
        c.S1 = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// When GP+776 is nonzero, passes that buffer, 0 and 2048 to func_8008F0A0. It then stores the
    /// byte 12 at every 16th byte of the buffer, offsets 0 through 2032: 128 stores spanning the
    /// same 2048 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008082C(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.A0 = ram.ReadU32((uint)(c.GP + 776));
        c.SP = c.SP - 24;
        if (c.A0 == 0)
        {
            ram.WriteU32((uint)(c.SP + 16), c.RA);
        }
        else
        {
            ram.WriteU32((uint)(c.SP + 16), c.RA);
            c.A1 = 0u;
            c.A2 = 2048u;
            c.RA = 0x80080848u;
            func_8008F0A0(c, m);
            c.A2 = 128u;
            c.A0 = 0u;
            c.A1 = 12u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32((uint)(c.GP + 776));
                // The address is formed and A0 incremented before the bound test, so the store for
                // index 127 happens after the loop exits.
                c.V1 = c.A0 << 4;
                c.A0 = c.A0 + 1u;
                c.V1 = c.V1 + c.V0;
                c.V0 = (int)c.A0 < (int)c.A2 ? 1u : 0;
                if (c.V0 == 0)
                {
                    break;
                }
                ram.WriteU8(c.V1, (byte)c.A1);
            }
            ram.WriteU8(c.V1, (byte)c.A1);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Fills a voice-attribute block at SP+16 and passes it to SpuSetVoiceAttr once for voice 0 and
    /// once for voice 1. Fields set before the loop stay the same for both calls: 0xFF93 at +4, 1
    /// at +36 and +40, 3 at +44, zeros at +48 to +54, and 15 at +56. For each voice, +0 gets the
    /// bit 1 &lt;&lt; i and +8 and +10 get 0x3FFF. +20 gets the halfword from 0x800A1028 + 2*i, and
    /// +28 gets the word at +16 of the voice's GP+1792 entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080880(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 96;
        ram.WriteU32((uint)(c.SP + 80), c.S0);
        c.S0 = 0;
        ram.WriteU32((uint)(c.SP + 88), c.S2);
        c.S2 = 0x3FFF;
        ram.WriteU32((uint)(c.SP + 84), c.S1);
        c.S1 = 0x800A0000u;
        c.S1 = c.S1 + 4136u;
        c.V0 = 0xFF93u;
        ram.WriteU32((uint)(c.SP + 20), c.V0);
        c.V0 = 1u;
        ram.WriteU32((uint)(c.SP + 52), c.V0);
        ram.WriteU32((uint)(c.SP + 56), c.V0);
        c.V0 = 3u;
        ram.WriteU32((uint)(c.SP + 60), c.V0);
        c.V0 = 15u;
        ram.WriteU32((uint)(c.SP + 92), c.RA);
        ram.WriteU16((uint)(c.SP + 64), 0);
        ram.WriteU16((uint)(c.SP + 66), 0);
        ram.WriteU16((uint)(c.SP + 68), 0);
        ram.WriteU16((uint)(c.SP + 70), 0);
        ram.WriteU16((uint)(c.SP + 72), (ushort)c.V0);
        do
        {
            Interrupts.Poll(c, m);
            c.V1 = ram.ReadU32((uint)(c.GP + 1792));
            c.A0 = ram.ReadU16(c.S1);
            c.S1 = c.S1 + 2u;
            c.V0 = c.S0 << 4;
            c.V1 = c.V1 + c.V0;
            c.V1 = ram.ReadU32((uint)(c.V1 + 16));
            c.V0 = 1u;
            c.V0 = c.V0 << ((int)c.S0 & 31);
            // S0 is incremented only after the mask bit is built, so voice i uses bit 1 << i and
            // the loop stops after i = 1.
            c.S0 = c.S0 + 1u;
            ram.WriteU16((uint)(c.SP + 36), (ushort)c.A0);
            c.A0 = c.SP + 16u;
            ram.WriteU16((uint)(c.SP + 24), (ushort)c.S2);
            ram.WriteU16((uint)(c.SP + 26), (ushort)c.S2);
            ram.WriteU32((uint)(c.SP + 16), c.V0);
            ram.WriteU32((uint)(c.SP + 44), c.V1);
            c.RA = 0x80080918u;
            SpuSetVoiceAttr(c, m);
            c.V0 = (int)c.S0 < 2 ? 1u : 0;
        } while (c.V0 != 0);
        c.RA = ram.ReadU32((uint)(c.SP + 92));
        c.S2 = ram.ReadU32((uint)(c.SP + 88));
        c.S1 = ram.ReadU32((uint)(c.SP + 84));
        c.S0 = ram.ReadU32((uint)(c.SP + 80));
        c.SP = c.SP + 96;
    }
    /// <summary>
    /// Registers func_80080634, func_80080688 and func_800806C4, whose addresses are built as
    /// 0x80080000 plus 0x634, 0x688 and 0x6C4. They become the SpuSt preparation-finished,
    /// transfer-finished and stream-finished callbacks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080940(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        c.A0 = 0x80080000u;
        c.A0 = c.A0 + 1588u;
        c.RA = 0x80080958u;
        SpuStSetPreparationFinishedCallback(c, m);
        c.A0 = 0x80080000u;
        c.A0 = c.A0 + 1672u;
        c.RA = 0x80080968u;
        SpuStSetTransferFinishedCallback(c, m);
        c.A0 = 0x80080000u;
        c.A0 = c.A0 + 1732u;
        c.RA = 0x80080978u;
        SpuStSetStreamFinishedCallback(c, m);
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Passes 0 to each of the three SpuSt callback setters, the counterpart of func_80080940.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080988(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        c.A0 = 0u;
        c.RA = 0x80080998u;
        SpuStSetPreparationFinishedCallback(c, m);
        c.A0 = 0u;
        c.RA = 0x800809A0u;
        SpuStSetTransferFinishedCallback(c, m);
        c.A0 = 0u;
        c.RA = 0x800809A8u;
        SpuStSetStreamFinishedCallback(c, m);
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Starts streaming on both voices. It resets the channel records, registers the callbacks,
    /// fills the voice entries for mask 3 and flips the half flag and counters, then calls
    /// SpuStTransfer(4, 3). The records are reset before func_800803E8 reads them, and the
    /// callbacks are registered before SpuStTransfer is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800809B8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        c.RA = 0x800809C8u;
        func_80080714(c, m);
        c.RA = 0x800809D0u;
        func_80080940(c, m);
        c.A0 = 3u;
        c.RA = 0x800809D8u;
        func_800803E8(c, m);
        c.A0 = 3u;
        c.RA = 0x800809E0u;
        func_80080568(c, m);
        c.A0 = 4u;
        c.A1 = 3u;
        c.RA = 0x800809ECu;
        SpuStTransfer(c, m);
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Stops and rebuilds the stream, with four VSync_game(0) calls between steps. Inside one
    /// SwEnterCriticalSection/SwExitCriticalSection pair it clears the callbacks. It then calls
    /// SpuSetKey(0, 3) for both voices, and in a second critical section writes 16 to a built
    /// address and calls SpuStQuit. SpuStInit(0) then supplies the new block pointer. After that,
    /// callbacks are cleared again, mode GP+768 is set to 1, and func_80080714 and func_80080880
    /// rebuild the records and voice attributes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800809FC(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        c.A0 = 0u;
        c.RA = 0x80080A0Cu;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A14u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A1Cu;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A24u;
        VSync_game(c, m);
        c.RA = 0x80080A2Cu;
        SwEnterCriticalSection(c, m);
        c.RA = 0x80080A34u;
        func_80080988(c, m);
        c.RA = 0x80080A3Cu;
        SwExitCriticalSection(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A44u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A4Cu;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A54u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A5Cu;
        VSync_game(c, m);
        c.A0 = 0u;
        c.A1 = 3u;
        c.RA = 0x80080A68u;
        SpuSetKey(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A70u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A78u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A80u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080A88u;
        VSync_game(c, m);
        c.RA = 0x80080A90u;
        SwEnterCriticalSection(c, m);
        // The high half comes from 0x80092FBC, and the signed low half from 0x80092FC0 is added to
        // it. A low half of 0x8000 or more therefore subtracts: 0x8009 and 0x8000 give 0x80088000.
        c.V0 = 0x80090000u;
        c.V0 = ram.ReadU16(c.V0 + 12220);
        c.V1 = 0x80090000u;
        c.V1 = (uint)(short)ram.ReadU16(c.V1 + 12224);
        c.V0 = c.V0 << 16;
        c.V0 = c.V0 + c.V1;
        c.V1 = 16u;
        ram.WriteU32(c.V0, c.V1);
        c.RA = 0x80080AB4u;
        SpuStQuit(c, m);
        c.RA = 0x80080ABCu;
        SwExitCriticalSection(c, m);
        c.A0 = 0u;
        c.RA = 0x80080AC4u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080ACCu;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080AD4u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080ADCu;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080AE4u;
        SpuStInit(c, m);
        // V0 holds SpuStInit's result. Every voice-entry access in this code goes through this
        // pointer at GP+1792.
        ram.WriteU32((uint)(c.GP + 1792), c.V0);
        c.RA = 0x80080AF0u;
        func_80080988(c, m);
        c.A0 = 0u;
        c.RA = 0x80080AF8u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080B00u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080B08u;
        VSync_game(c, m);
        c.A0 = 0u;
        c.RA = 0x80080B10u;
        VSync_game(c, m);
        c.V0 = 1u;
        ram.WriteU32((uint)(c.GP + 768), c.V0);
        c.RA = 0x80080B20u;
        func_80080714(c, m);
        c.RA = 0x80080B28u;
        // func_80080880 reads each voice's +16 word through the GP+1792 pointer that was just
        // replaced.
        func_80080880(c, m);
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
}
