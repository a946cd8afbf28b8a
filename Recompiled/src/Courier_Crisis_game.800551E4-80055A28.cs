/*
 * Five routines of this partial class work on emulated MIPS state: arguments arrive in A0–A3,
 * results leave in V0, and each routine that calls others saves RA and the S registers it uses in
 * a stack frame, restoring them before it leaves. func_800551E4 finds an object's entry in one
 * 176-byte table and a partner entry in a 64-entry table. It then either adds the object's words
 * at +76/+84 into +64/+72, or copies new values from the partner into +76/+84. On one path it
 * appends the object to a list whose count lives at GP+280. func_80055684 hands each listed object
 * to func_80041F58 and resets that count, so it drains what func_800551E4 queued. func_800556E4
 * turns three halfword points into a vector with catan, rsin and rcos, func_800558EC claims one of
 * ten 24-byte slots for an object, and func_80055A28 tests whether a point lies inside two
 * inclusive ranges.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Takes an object address in A0 and a key in A1. It finds the first-table entry whose +116
        /// word equals A0 (kept in S0) and a second-table entry whose +116 word equals A1 (kept in
        /// S2), then acts on the low two bits of S0's +128 word. Every path leaves through BB_14,
        /// which restores the 72-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800551E4(CpuContext c, IMemory m)
        {
            // The cast gives access to the PSMemory read and write helpers; a memory object of
            // another type makes it throw InvalidCastException.
            var psmem = (PSMemory)m;
            c.SP = c.SP - 72;
            psmem.WriteU32((c.SP + 64), (uint)c.RA);
            psmem.WriteU32((c.SP + 60), (uint)c.S3);
            psmem.WriteU32((c.SP + 56), (uint)c.S2);
            psmem.WriteU32((c.SP + 52), (uint)c.S1);
            psmem.WriteU32((c.SP + 48), (uint)c.S0);
            // This halfword is a one-based index into an array of 52-byte records whose base
            // pointer is the word at 2148139008 + 5260; a value of 0 skips the record checks and
            // goes straight to the table search at BB_5.
            c.V0 = psmem.ReadU16((c.A0 + 50));
            if (c.V0 == 0) 
            {
                c.S1 = c.A1;
                goto BB_5;
            } 
            c.S1 = c.A1;
            // Converts to a zero-based index and scales by 52, e.g. stored 3 gives index 2 and
            // ((2*2+2)*4+2)*4 = 104 = 2*52 bytes past the base.
            c.V0 = c.V0 - 1;
            c.A1 = c.V0 & 65535;
            c.V0 = 32767;
            // An index above 32767 (a stored value of 32769 or more) sets the record pointer to 0
            // instead of computing an address.
            c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
            if (c.V0 != 0) 
            {
                c.V0 = c.A1 << 1;
            } 
            else 
            {
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.A1;
                c.V1 = 2148139008u;
                c.V1 = psmem.ReadU32((c.V1 + 5260));
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = (c.V1 + c.V0) | 0;
                goto BB_0;
            } 
            c.V0 = 0;
        BB_0:
            c.V0 = psmem.ReadU16((c.V0 + 34));
            if (c.V0 == 0) 
            {
                c.V0 = c.V0 - 1;
                goto BB_5;
            } 
            c.V0 = c.V0 - 1;
            c.A1 = c.V0 & 65535;
            c.V0 = 32767;
            c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
            if (c.V0 != 0) 
            {
                c.V0 = c.A1 << 1;
                goto BB_3;
            } 
            // Same stride-52 address computation for the second record; an index above 32767 gives
            // pointer 0 through BB_3.
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V1 = 2148139008u;
            c.V1 = psmem.ReadU32((c.V1 + 5260));
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.V1 = (c.V1 + c.V0) | 0;
            goto BB_4;
        BB_1:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Turns the matching byte offset into the entry address, base 2148270080 - 27264, so
            // the fields tested at -27204 and -27148 are the entry's +60 and +116.
            c.V0 = 2148270080u;
            c.V0 = (c.V0 - 27264) | 0;
            c.S0 = c.V1 + c.V0;
            goto BB_6;
        BB_2:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // S2 becomes the address of the second-table entry whose +116 word matched the
            // caller's A1.
            c.S2 = c.V1;
            goto BB_7;
        BB_3:
            c.V1 = 0;
        BB_4:
            c.V1 = psmem.ReadU32((c.V1 + 8));
            c.V0 = 1;
            if (c.V1 != c.V0) 
            {
                goto BB_14;
            } 
        BB_5:
            c.V0 = 2148139008u;
            c.V0 = psmem.ReadU32((c.V0 + 3540));
            c.S2 = 0;
            c.A1 = 0;
            if (((int)c.V0 <= 0)) 
            {
                c.S0 = 0;
            } 
            else 
            {
                c.S0 = 0;
                c.A2 = c.V0;
                c.V1 = 0;
                // Linear search over the counted entries, 176 bytes apart, with V1 as the byte
                // offset. An entry matches when its +60 word is nonzero and its +116 word equals
                // A0. Interrupts.Poll is called on each pass and at the jumps out of loops.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.At = 2148270080u;
                    c.At = c.At + c.V1;
                    c.V0 = psmem.ReadU32((c.At - 27204));
                    if (c.V0 != 0) 
                    {
                        c.At = 2148270080u;
                        c.At = c.At + c.V1;
                        c.V0 = psmem.ReadU32((c.At - 27148));
                        if (c.V0 == c.A0) 
                        {
                            goto BB_1;
                        } 
                    } 
                    c.A1 = c.A1 + 1;
                    c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
                    if (c.V0 == 0) 
                    {
                        break;
                    } 
                    c.V1 = c.V1 + 176;
                }
                c.V1 = c.V1 + 176;
            }
        // If no first-table entry matched, the method returns without changes.
        BB_6:
            if (c.S0 == 0) 
            {
                goto BB_14;
            } 
            c.A0 = psmem.ReadU32((c.S0 + 128));
            // RA is loaded with the address that follows the call site before each func_ call, as
            // the emulated jump-and-link would do.
            c.RA = 0x8005532Cu;
            func_80058968(c, m);
            // The +128 word is read again after the call, and its low two bits choose the path. 0
            // or 2 continue below, 1 returns, and 3 goes to BB_9. For example, +128 = 6 gives bits
            // 2.
            c.V0 = psmem.ReadU32((c.S0 + 128));
            c.V1 = c.V0 & 3;
            if (c.V1 == 0) 
            {
                c.V0 = 2;
            } 
            else 
            {
                c.V0 = 2;
                if (c.V1 != c.V0) 
                {
                    c.V0 = 3;
                    goto BB_9;
                } 
                c.V0 = 3;
            }
            // Scans all 64 second-table entries from 2148270080 - 15988, stride 176, for bit 0 of
            // +60 set and +116 equal to the caller's A1 held in S1. V1 walks entry addresses and
            // A0 walks the byte offset used for the key read.
            c.A1 = 0;
            c.V1 = 2148270080u;
            c.V1 = (c.V1 - 15988) | 0;
            c.A0 = 0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psmem.ReadU32((c.V1 + 60));
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) 
                {
                    c.At = 2148270080u;
                    c.At = c.At + c.A0;
                    c.V0 = psmem.ReadU32((c.At - 15872));
                    if (c.V0 == c.S1) 
                    {
                        goto BB_2;
                    } 
                } 
                c.V1 = c.V1 + 176;
                c.A1 = c.A1 + 1;
                c.V0 = (uint)((int)c.A1 < 64 ? 1 : 0);
                if (c.V0 == 0) 
                {
                    break;
                } 
                c.A0 = c.A0 + 176;
            }
            c.A0 = c.A0 + 176;
        BB_7:
            if (c.S2 == 0) 
            {
                goto BB_14;
            } 
            c.A0 = c.S2;
            c.RA = 0x800553A8u;
            // func_8003E218 gets the matched entry, and its signed result chooses the mode: 65535
            // or less takes the branch below, while larger values go on to the queueing code.
            func_8003E218(c, m);
            c.V1 = 65535;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 == 0) 
            {
                c.A0 = c.S0;
                c.RA = 0x800553C0u;
                // After func_80043D14 on S0, the words at +76 and +84 are added into +64 and +72;
                // for example +64 = 1000 with +76 = 24 becomes 1024. The method then returns.
                func_80043D14(c, m);
                c.V0 = psmem.ReadU32((c.S0 + 64));
                c.A0 = psmem.ReadU32((c.S0 + 76));
                c.V1 = psmem.ReadU32((c.S0 + 72));
                c.A1 = psmem.ReadU32((c.S0 + 84));
                c.V0 = (c.V0 + c.A0) | 0;
                c.V1 = (c.V1 + c.A1) | 0;
                psmem.WriteU32((c.S0 + 64), (uint)c.V0);
                psmem.WriteU32((c.S0 + 72), (uint)c.V1);
                goto BB_14;
            } 
            // GP+280 holds the length of a list of object addresses stored as words from
            // 2148139008 + 11684. If S0 is already listed, the method returns, so this method adds
            // an object at most once until func_80055684 resets the count.
            c.A1 = psmem.ReadU32((c.GP + 280));
            if (c.A1 == 0) 
            {
                c.V1 = 0;
            } 
            else 
            {
                c.V1 = 0;
                c.A0 = 2148139008u;
                c.A0 = c.A0 + 11684;
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = psmem.ReadU32(c.A0);
                    if (c.V0 == c.S0) 
                    {
                        c.V1 = c.V1 + 1;
                        goto BB_14;
                    } 
                    c.V1 = c.V1 + 1;
                    c.V0 = (uint)(c.V1 < c.A1 ? 1 : 0);
                    if (c.V0 == 0) 
                    {
                        break;
                    } 
                    c.A0 = c.A0 + 4;
                }
                c.A0 = c.A0 + 4;
            } 
            // Appends S0 at byte offset count*4 and stores count+1, e.g. count 2 writes at
            // 2148139008 + 11692 and leaves 3.
            c.V0 = psmem.ReadU32((c.GP + 280));
            c.V1 = c.V0 + 1;
            c.V0 = c.V0 << 2;
            psmem.WriteU32((c.GP + 280), (uint)c.V1);
            c.At = 2148139008u;
            c.At = (c.At + c.V0) | 0;
            psmem.WriteU32((c.At + 11684), (uint)c.S0);
            c.A0 = c.S2;
            c.RA = 0x80055440u;
            // func_8007CEBC's result for the matched entry becomes the second argument of
            // func_8007D018, whose first argument is 3 and whose last two are 0.
            func_8007CEBC(c, m);
            c.A0 = 3;
            c.A1 = c.V0;
            c.A2 = 0;
            c.A3 = 0;
            c.RA = 0x80055454u;
            func_8007D018(c, m);
            c.A0 = c.S0;
            c.RA = 0x8005545Cu;
            func_800448EC(c, m);
            // Clears S0's +80 and gives +76 and +84 (stored at BB_13) the entry's +8 and +12 words
            // doubled by the shift, e.g. 5 becomes 10.
            c.V0 = psmem.ReadU32((c.S2 + 8));
            psmem.WriteU32((c.S0 + 80), 0u);
            c.V0 = c.V0 << 1;
            psmem.WriteU32((c.S0 + 76), (uint)c.V0);
            c.V0 = psmem.ReadU32((c.S2 + 12));
            c.V0 = c.V0 << 1;
            goto BB_13;
        BB_8:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.S2 = c.V1;
            goto BB_10;
        // Reached only when the low bits are 1 or 3: 1 returns with nothing changed, and 3 repeats
        // the 64-entry search above and continues at BB_10.
        BB_9:
            if (c.V1 != c.V0) 
            {
                c.A1 = 0;
                goto BB_14;
            } 
            c.A1 = 0;
            c.V1 = 2148270080u;
            c.V1 = (c.V1 - 15988) | 0;
            c.A0 = 0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psmem.ReadU32((c.V1 + 60));
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) 
                {
                    c.At = 2148270080u;
                    c.At = c.At + c.A0;
                    c.V0 = psmem.ReadU32((c.At - 15872));
                    if (c.V0 == c.S1) 
                    {
                        goto BB_8;
                    } 
                } 
                c.V1 = c.V1 + 176;
                c.A1 = c.A1 + 1;
                c.V0 = (uint)((int)c.A1 < 64 ? 1 : 0);
                if (c.V0 == 0) 
                {
                    break;
                } 
                c.A0 = c.A0 + 176;
            }
            c.A0 = c.A0 + 176;
        BB_10:
            if (c.S2 == 0) 
            {
                goto BB_14;
            } 
            // This path needs the GP+276 word to be at least 11, compared unsigned, and
            // func_8003E218 on the entry to return more than 65536. Otherwise it returns. BB_12
            // resets GP+276 to 0 once the path completes.
            c.V0 = psmem.ReadU32((c.GP + 276));
            c.V0 = (uint)(c.V0 < 11 ? 1 : 0);
            if (c.V0 != 0) 
            {
                goto BB_14;
            } 
            c.A0 = c.S2;
            c.RA = 0x800554F8u;
            func_8003E218(c, m);
            c.V1 = 65536;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 == 0) 
            {
                goto BB_14;
            } 
            c.A0 = c.S2;
            c.RA = 0x80055510u;
            // S1 now holds func_8007CEBC's result for the entry and is later passed to
            // func_8007CE0C. S3 starts at 0 and only the test reaching func_80084DF8 below can set
            // it to 1.
            func_8007CEBC(c, m);
            c.A0 = psmem.ReadU32((c.S0 + 128));
            c.S3 = 0;
            c.S1 = c.V0;
            c.RA = 0x80055520u;
            // func_80058968 is called again with S0's +128 word. Its result v is sorted by
            // unsigned tests of the form (v - low) & 65535 < width.
            func_80058968(c, m);
            c.V1 = c.V0;
            c.V0 = (c.V1 - 244) | 0;
            c.V0 = c.V0 & 65535;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            // The cascade sends v in 244..245, 250..251, 0..64, 191..224 and 90..119 on to the
            // tests at BB_11's entry below; any other v, e.g. 120..149 or 150..190, goes straight
            // to BB_11 with S3 = 0.
            if (c.V0 != 0) 
            {
                c.V0 = (c.V1 - 90) | 0;
            } 
            else 
            {
                c.V0 = (c.V1 - 90) | 0;
                c.V0 = (c.V1 - 250) | 0;
                c.V0 = c.V0 & 65535;
                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                if (c.V0 != 0) 
                {
                    c.V0 = (c.V1 - 90) | 0;
                } 
                else 
                {
                    c.V0 = (c.V1 - 90) | 0;
                    c.V0 = c.V1 & 65535;
                    c.V0 = (uint)(c.V0 < 65 ? 1 : 0);
                    if (c.V0 != 0) 
                    {
                        c.V0 = (c.V1 - 90) | 0;
                    } 
                    else 
                    {
                        c.V0 = (c.V1 - 90) | 0;
                        c.V0 = (c.V1 - 191) | 0;
                        c.V0 = c.V0 & 65535;
                        c.V0 = (uint)(c.V0 < 34 ? 1 : 0);
                        if (c.V0 != 0) 
                        {
                            c.V0 = (c.V1 - 90) | 0;
                        } 
                        else 
                        {
                            c.V0 = (c.V1 - 90) | 0;
                            c.V0 = c.V0 & 65535;
                            c.V0 = (uint)(c.V0 < 30 ? 1 : 0);
                            if (c.V0 == 0) 
                            {
                                c.V0 = (c.V1 - 90) | 0;
                                goto BB_11;
                            } 
                            c.V0 = (c.V1 - 90) | 0;
                        } 
                    } 
                } 
            } 
            // Of the values that arrive here, 90..119 pass this first test and keep S3 = 0. The
            // others fail both this test and the 120..149 test, so S3 becomes 1 when func_80084DF8
            // returns an odd value. For example, v = 200 gives 110 and 80, both at least 30.
            c.V0 = c.V0 & 65535;
            c.V0 = (uint)(c.V0 < 30 ? 1 : 0);
            if (c.V0 != 0) 
            {
                c.V0 = (c.V1 - 120) | 0;
            } 
            else 
            {
                c.V0 = (c.V1 - 120) | 0;
                c.V0 = c.V0 & 65535;
                c.V0 = (uint)(c.V0 < 30 ? 1 : 0);
                if (c.V0 == 0) 
                {
                    c.RA = 0x800555A8u;
                    func_80084DF8(c, m);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0) 
                    {
                        c.S3 = 1;
                    } 
                } 
            } 
        BB_11:
            if (c.S3 != 0) 
            {
                c.A0 = c.S1;
                c.RA = 0x800555C8u;
                func_8007CE0C(c, m);
                c.A0 = 44;
            } 
            else 
            {
                c.A0 = c.S1;
                c.RA = 0x800555D8u;
                func_8007CE0C(c, m);
                c.A0 = 48;
                // Arguments follow the MIPS o32 layout: A0–A3 in registers and further ones from
                // SP+16. The call therefore also gets 5850 (6000 in the shared call below),
                // func_8007CE0C's result and 0.
                c.A1 = 0;
                c.A2 = 255;
                c.A3 = 255;
                c.V1 = 5850;
                // The shift pair keeps the low 16 bits as a signed value, e.g. 65535 becomes -1.
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                psmem.WriteU32((c.SP + 16), (uint)c.V1);
                psmem.WriteU32((c.SP + 20), (uint)c.V0);
                psmem.WriteU32((c.SP + 24), 0u);
                c.RA = 0x80055604u;
                func_8007CCA0(c, m);
                c.RA = 0x8005560Cu;
                func_80084DF8(c, m);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0) 
                {
                    goto BB_12;
                } 
                c.A0 = c.S1;
                c.RA = 0x80055620u;
                func_8007CE0C(c, m);
                c.A0 = 1;
            } 
            c.A1 = 0;
            c.A2 = 255;
            c.A3 = 255;
            c.V1 = 6000;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            psmem.WriteU32((c.SP + 16), (uint)c.V1);
            psmem.WriteU32((c.SP + 20), (uint)c.V0);
            psmem.WriteU32((c.SP + 24), 0u);
            c.RA = 0x8005564Cu;
            func_8007CCA0(c, m);
        BB_12:
            c.V0 = psmem.ReadU32((c.S2 + 8));
            psmem.WriteU32((c.S0 + 76), (uint)c.V0);
            c.V0 = psmem.ReadU32((c.S2 + 12));
            psmem.WriteU32((c.GP + 276), 0u);
        BB_13:
            psmem.WriteU32((c.S0 + 84), (uint)c.V0);
        BB_14:
            c.RA = psmem.ReadU32((c.SP + 64));
            c.S3 = psmem.ReadU32((c.SP + 60));
            c.S2 = psmem.ReadU32((c.SP + 56));
            c.S1 = psmem.ReadU32((c.SP + 52));
            c.S0 = psmem.ReadU32((c.SP + 48));
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Calls func_80041F58 once for each object address in the list filled by func_800551E4, in
        /// order, then empties the list by writing 0 to the count at GP+280. The count is reread
        /// after every call, so a callee that changes it changes how many entries are visited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80055684(CpuContext c, IMemory m)
        {
            var psmem = (PSMemory)m;
            c.V0 = psmem.ReadU32((c.GP + 280));
            c.SP = c.SP - 40;
            psmem.WriteU32((c.SP + 24), (uint)c.S0);
            c.S0 = 0;
            psmem.WriteU32((c.SP + 32), (uint)c.RA);
            // An empty list skips the loop; S1 is saved on both branches because the epilogue
            // restores it either way.
            if (c.V0 == 0) 
            {
                psmem.WriteU32((c.SP + 28), (uint)c.S1);
            } 
            else 
            {
                psmem.WriteU32((c.SP + 28), (uint)c.S1);
                c.S1 = 2148139008u;
                c.S1 = c.S1 + 11684;
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = psmem.ReadU32(c.S1);
                    c.S1 = c.S1 + 4;
                    c.RA = 0x800556B4u;
                    func_80041F58(c, m);
                    c.V0 = psmem.ReadU32((c.GP + 280));
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                } while (c.V0 != 0);
            } 
            psmem.WriteU32((c.GP + 280), 0u);
            c.RA = psmem.ReadU32((c.SP + 32));
            c.S1 = psmem.ReadU32((c.SP + 28));
            c.S0 = psmem.ReadU32((c.SP + 24));
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// A1 points to three groups of signed halfwords, P0 at +0/+2/+4, P1 at +8/+10/+12 and P2
        /// at +16/+18/+20. A0 receives three words at +0, +4 and +8. Nothing is written unless P0
        /// and P1 have the same +2 halfword.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800556E4(CpuContext c, IMemory m)
        {
            var psmem = (PSMemory)m;
            c.SP = c.SP - 32;
            psmem.WriteU32((c.SP + 24), (uint)c.RA);
            psmem.WriteU32((c.SP + 20), (uint)c.S1);
            psmem.WriteU32((c.SP + 16), (uint)c.S0);
            c.V1 = (uint)((int)(short)psmem.ReadU16((c.A1 + 2)));
            c.V0 = (uint)((int)(short)psmem.ReadU16((c.A1 + 10)));
            if (c.V1 != c.V0) 
            {
                c.S1 = c.A0;
            } 
            else 
            {
                c.S1 = c.A0;
                c.V1 = (uint)((int)(short)psmem.ReadU16(c.A1));
                c.V0 = (uint)((int)(short)psmem.ReadU16((c.A1 + 8)));
                // When P0 and P1 are equal in all three halfwords, the output is (0, 65536, 0).
                if (c.V1 == c.V0) 
                {
                    c.V1 = (uint)((int)(short)psmem.ReadU16((c.A1 + 4)));
                    c.V0 = (uint)((int)(short)psmem.ReadU16((c.A1 + 12)));
                    if (c.V1 != c.V0) 
                    {
                        c.V0 = 65536;
                    } 
                    else 
                    {
                        c.V0 = 65536;
                        psmem.WriteU32((c.S1 + 8), 0u);
                        psmem.WriteU32((c.S1 + 0), 0u);
                        psmem.WriteU32((c.S1 + 4), (uint)c.V0);
                        goto BB_0;
                    } 
                    // This branch handles P0 and P1 differing only in the +4 halfword. Output +8
                    // is 0, and the P0 - P2 differences of the +2 and +0 halfwords go to output +4
                    // and +0.
                    psmem.WriteU32((c.S1 + 8), 0u);
                    c.V0 = (uint)((int)(short)psmem.ReadU16((c.A1 + 2)));
                    c.V1 = (uint)((int)(short)psmem.ReadU16((c.A1 + 18)));
                    c.V0 = (c.V0 - c.V1) | 0;
                    psmem.WriteU32((c.S1 + 4), (uint)c.V0);
                    c.V0 = (uint)((int)(short)psmem.ReadU16((c.A1 + 0)));
                    c.V1 = (uint)((int)(short)psmem.ReadU16((c.A1 + 16)));
                    c.V0 = (c.V0 - c.V1) | 0;
                    psmem.WriteU32((c.S1 + 0), (uint)c.V0);
                    // The divisor is the low 16 bits of the +0 difference, sign-extended and
                    // multiplied by 16, e.g. a difference of 3 gives 48. A zero difference skips
                    // catan and uses angle 0.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    if (c.V0 != 0) 
                    {
                        c.A0 = psmem.ReadU32((c.S1 + 4));
                        c.A0 = c.A0 << 16;
                        // Signed division with results in LO and HI, with LO = 2147483648 for
                        // -2147483648 / -1. The dividend is the +4 difference shifted left 16, so
                        // LO is the slope times 4096, e.g. (6<<16) / 48 = 8192.
                        if (c.V0 != 0) { if ((c.A0 == 0x80000000) && (c.V0 == 0xFFFFFFFF)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); } }
                        // Break is called for a zero divisor or for -2147483648 / -1; the
                        // enclosing test already rules out a zero divisor.
                        if (c.V0 == 0) 
                        {
                            Recompiled.Bios.Break(c, m);
                        } 
                        c.At = 0xFFFFFFFF;
                        if (c.V0 != c.At) 
                        {
                            c.At = 2147483648u;
                        } 
                        else 
                        {
                            c.At = 2147483648u;
                            if (c.A0 == c.At) 
                            {
                                Recompiled.Bios.Break(c, m);
                            } 
                        } 
                        c.A0 = c.LO;
                        c.RA = 0x800557BCu;
                        catan(c, m);
                        c.V0 = c.V0 << 4;
                    } 
                    else 
                    {
                        c.V0 = 0;
                    } 
                    // Keeps the low 12 bits of the catan result, sign-extended, so the angle given
                    // to rsin and rcos lies in -2048..2047.
                    c.S0 = c.V0 << 16;
                    c.S0 = (uint)((int)c.S0 >> 20);
                    c.A0 = c.S0;
                    c.RA = 0x800557D8u;
                    rsin(c, m);
                    c.A0 = c.S0;
                    c.V0 = c.V0 << 4;
                    psmem.WriteU32((c.S1 + 0), (uint)c.V0);
                    c.RA = 0x800557E8u;
                    rcos(c, m);
                    // Output +4 is made non-positive. If rcos*16 is 0 or positive, +4 gets its
                    // negation. If it is negative, +4 gets it unchanged and +0 is negated, so the
                    // whole vector flips. For example, rcos = 4096 stores -65536.
                    c.V1 = c.V0 << 4;
                    c.V0 = (0u - c.V1);
                    if (((int)c.V0 <= 0)) 
                    {
                        psmem.WriteU32((c.S1 + 4), (uint)c.V0);
                    } 
                    else 
                    {
                        psmem.WriteU32((c.S1 + 4), (uint)c.V0);
                        c.V0 = psmem.ReadU32((c.S1 + 0));
                        psmem.WriteU32((c.S1 + 4), (uint)c.V1);
                        c.V0 = (0u - c.V0);
                        psmem.WriteU32((c.S1 + 0), (uint)c.V0);
                    } 
                } 
                else 
                {
                    // This branch handles P0 and P1 differing in the +0 halfword. Output +0 is 0,
                    // the P0 - P2 differences of +2 and +4 go to +4 and +8, the angle comes from
                    // the +4 difference over the +8 one, and the sine goes to +8.
                    psmem.WriteU32((c.S1 + 0), 0u);
                    c.V0 = (uint)((int)(short)psmem.ReadU16((c.A1 + 2)));
                    c.V1 = (uint)((int)(short)psmem.ReadU16((c.A1 + 18)));
                    c.V0 = (c.V0 - c.V1) | 0;
                    psmem.WriteU32((c.S1 + 4), (uint)c.V0);
                    c.V0 = (uint)((int)(short)psmem.ReadU16((c.A1 + 4)));
                    c.V1 = (uint)((int)(short)psmem.ReadU16((c.A1 + 20)));
                    c.V0 = (c.V0 - c.V1) | 0;
                    psmem.WriteU32((c.S1 + 8), (uint)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    if (c.V0 != 0) 
                    {
                        c.A0 = psmem.ReadU32((c.S1 + 4));
                        c.A0 = c.A0 << 16;
                        if (c.V0 != 0) { if ((c.A0 == 0x80000000) && (c.V0 == 0xFFFFFFFF)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); } }
                        if (c.V0 == 0) 
                        {
                            Recompiled.Bios.Break(c, m);
                        } 
                        c.At = 0xFFFFFFFF;
                        if (c.V0 != c.At) 
                        {
                            c.At = 2147483648u;
                        } 
                        else 
                        {
                            c.At = 2147483648u;
                            if (c.A0 == c.At) 
                            {
                                Recompiled.Bios.Break(c, m);
                            } 
                        } 
                        c.A0 = c.LO;
                        c.RA = 0x80055888u;
                        catan(c, m);
                        c.V0 = c.V0 << 4;
                    } 
                    else 
                    {
                        c.V0 = 0;
                    } 
                    c.S0 = c.V0 << 16;
                    c.S0 = (uint)((int)c.S0 >> 20);
                    c.A0 = c.S0;
                    c.RA = 0x800558A4u;
                    rsin(c, m);
                    c.A0 = c.S0;
                    c.V0 = c.V0 << 4;
                    psmem.WriteU32((c.S1 + 8), (uint)c.V0);
                    c.RA = 0x800558B4u;
                    rcos(c, m);
                    c.V1 = c.V0 << 4;
                    c.V0 = (0u - c.V1);
                    if (((int)c.V0 <= 0)) 
                    {
                        psmem.WriteU32((c.S1 + 4), (uint)c.V0);
                    } 
                    else 
                    {
                        psmem.WriteU32((c.S1 + 4), (uint)c.V0);
                        c.V0 = psmem.ReadU32((c.S1 + 8));
                        psmem.WriteU32((c.S1 + 4), (uint)c.V1);
                        c.V0 = (0u - c.V0);
                        psmem.WriteU32((c.S1 + 8), (uint)c.V0);
                    } 
                } 
            } 
        BB_0:
            c.RA = psmem.ReadU32((c.SP + 24));
            c.S1 = psmem.ReadU32((c.SP + 20));
            c.S0 = psmem.ReadU32((c.SP + 16));
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Takes an object in A0 (kept in S1) and picks one of ten 24-byte slots at 2148139008 +
        /// 11444. When two func_80055AE8 calls on the object's halfwords at +66 and +74 both return
        /// nonzero, it fills the slot; otherwise it zeroes the object's +76 and +84 words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800558EC(CpuContext c, IMemory m)
        {
            var psmem = (PSMemory)m;
            c.SP = c.SP - 32;
            psmem.WriteU32((c.SP + 20), (uint)c.S1);
            c.S1 = c.A0;
            psmem.WriteU32((c.SP + 16), (uint)c.S0);
            c.S0 = 0;
            c.A0 = 0;
            c.A1 = 0;
            psmem.WriteU32((c.SP + 28), (uint)c.RA);
            psmem.WriteU32((c.SP + 24), (uint)c.S2);
            // Takes the first slot whose first byte is 0. A1 is its byte offset, and A0 counts the
            // slots checked, stopping after 10.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = c.A1;
                c.At = 2148139008u;
                c.At = c.At + c.V1;
                c.V0 = psmem.ReadU8((c.At + 11444));
                if (c.V0 == 0) 
                {
                    c.A0 = c.A0 + 1;
                    goto BB_1;
                } 
                c.A0 = c.A0 + 1;
                c.V0 = (uint)(c.A0 < 10 ? 1 : 0);
                if (c.V0 == 0) 
                {
                    break;
                } 
                c.A1 = c.V1 + 24;
            }
            c.A1 = c.V1 + 24;
        BB_0:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // When all ten slots are occupied, the slot index comes from the word at GP+300, which
            // is then incremented; e.g. index 2 gives base + 48.
            if (c.S0 == 0) 
            {
                c.V0 = psmem.ReadU32((c.GP + 300));
                c.A0 = 2148139008u;
                c.A0 = (c.A0 + 11444) | 0;
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 3;
                c.S0 = (c.V1 + c.A0) | 0;
                c.V0 = c.V0 + 1;
                psmem.WriteU32((c.GP + 300), (uint)c.V0);
            } 
            // The halfwords at +66 and +74 are shifted by -24 and then by +24, each wrapped to a
            // signed 16-bit value, and passed as func_80055AE8's two arguments; e.g. 100 gives 76
            // and then 124.
            c.A0 = psmem.ReadU16((c.S1 + 66));
            c.A1 = psmem.ReadU16((c.S1 + 74));
            c.A0 = c.A0 - 24;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 - 24;
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 0x80055988u;
            func_80055AE8(c, m);
            c.A0 = psmem.ReadU16((c.S1 + 66));
            c.A1 = psmem.ReadU16((c.S1 + 74));
            c.S2 = c.V0;
            c.A0 = c.A0 + 24;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 + 24;
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 0x800559B0u;
            func_80055AE8(c, m);
            c.A0 = c.V0;
            // Both results must be nonzero. Otherwise the slot is left unwritten, though any
            // GP+300 increment stays, and the object's +76 and +84 are cleared.
            if (c.A0 != 0) 
            {
                if (c.S2 != 0) 
                {
                    c.V0 = 1;
                    goto BB_2;
                } 
                c.V0 = 1;
            } 
            psmem.WriteU32((c.S1 + 76), 0u);
            psmem.WriteU32((c.S1 + 84), 0u);
            goto BB_3;
        BB_1:
            c.V0 = 2148139008u;
            c.V0 = (c.V0 + 11444) | 0;
            c.S0 = c.A1 + c.V0;
            goto BB_0;
        BB_2:
            psmem.WriteU32((c.S0 + 4), (uint)c.S1);
            c.V1 = psmem.ReadU32((c.S0 + 4));
            psmem.WriteU8((c.S0 + 0), (byte)c.V0);
            psmem.WriteU32((c.S0 + 12), (uint)c.A0);
            psmem.WriteU32((c.S0 + 8), (uint)c.S2);
            c.V0 = psmem.ReadU32((c.V1 + 64));
            c.V1 = psmem.ReadU32((c.S0 + 4));
            psmem.WriteU32((c.S0 + 16), (uint)c.V0);
            c.V0 = psmem.ReadU32((c.V1 + 72));
            psmem.WriteU32((c.S0 + 20), (uint)c.V0);
        BB_3:
            c.RA = psmem.ReadU32((c.SP + 28));
            c.S2 = psmem.ReadU32((c.SP + 24));
            c.S1 = psmem.ReadU32((c.SP + 20));
            c.S0 = psmem.ReadU32((c.SP + 16));
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Returns 1 in V0 when A0 and A1, each taken as a signed 16-bit value, both lie within the
        /// ranges spanned by halfwords of the record at A2. A0 is tested against +0 and +24, and A1
        /// against +4 and +28, in either order and with inclusive bounds. Otherwise it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80055A28(CpuContext c, IMemory m)
        {
            var psmem = (PSMemory)m;
            c.V0 = (uint)((int)(short)psmem.ReadU16((c.A2 + 0)));
            c.V1 = c.A0;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            // A0 greater than both bounds returns 0, e.g. bounds 10 and 30 with A0 = 35.
            if (c.V0 != 0) 
            {
                c.V0 = (uint)((int)(short)psmem.ReadU16((c.A2 + 24)));
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0) 
                {
                    c.V0 = 0;
                    return;
                } 
                c.V0 = 0;
            } 
            // A0 less than both bounds returns 0.
            c.V0 = (uint)((int)(short)psmem.ReadU16((c.A2 + 0)));
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) 
            {
                c.V0 = (uint)((int)(short)psmem.ReadU16((c.A2 + 24)));
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0) 
                {
                    c.V0 = 0;
                    return;
                } 
                c.V0 = 0;
            } 
            // The same two tests for A1 against the +4 and +28 bounds.
            c.V0 = (uint)((int)(short)psmem.ReadU16((c.A2 + 4)));
            c.V1 = c.A1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) 
            {
                c.V0 = (uint)((int)(short)psmem.ReadU16((c.A2 + 28)));
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0) 
                {
                    c.V0 = 0;
                    return;
                } 
            } 
            c.A0 = (uint)((int)(short)psmem.ReadU16((c.A2 + 4)));
            c.V1 = c.A1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.A0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            // A1 at or above the +4 bound returns 1 here, since A1 above both bounds has already
            // returned 0. Below the +4 bound, the result is 1 only when A1 is at least the +28
            // bound.
            if (c.A0 == 0) 
            {
                c.V0 = 1;
                return;
            } 
            c.V0 = 1;
            c.V0 = (uint)((int)(short)psmem.ReadU16((c.A2 + 28)));
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.V0 = c.V0 ^ 1;
        }

    }
}
