/*
 * Per-tick updates to fixed global memory, done through the CPU context: registers live in c,
 * every load and store goes through the PSMemory view of m, and methods that make calls move SP,
 * save RA and callee-saved registers, and restore them before returning. func_8004A688 turns the
 * change in a counter word since its previous call into an elapsed count at GP+3140, capped at 12.
 * func_80049F70 consumes that count: it adds count×26214 to one word and may then scale three
 * words by a 16.16 factor. func_8004A740 adds three words, reached through a pointer, onto the
 * three-word group at 2148270080−1932, and func_8004A598 caps that group's middle word with a
 * value from func_8004B994. func_8004A0BC walks four index-linked lists of 52-byte records,
 * checking distance against the same group, and func_8004A7EC is a halfword table lookup.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Accumulates the elapsed count into the word at 2148466688−28888, then, only when bit 512
        /// of the word at −28912 is set, shrinks the words at −28892, −28888 and −28884. It does
        /// this by multiplying each by a fixed 16.16 factor chosen from the mode byte at
        /// 2148139008+5072. Leaves the last product in LO/HI as a side effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049F70(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.V1 = p.ReadU32((c.GP + 3140u));
            // A2 holds the address of the accumulator word (2148466688−28888). The same word is
            // the middle one of the three words scaled below.
            c.A2 = 2148466688u;
            c.A2 = ((uint)((int)c.A2 - 28888));
            c.A0 = 2148466688u;
            c.A0 = p.ReadU32((c.A0 - 28912u));
            // Multiplies the count v by 26214 with shifts and adds: 3v, then 3v+48v=51v, then
            // 51v+51v·256=13107v, doubled to 26214v. A count of 2 adds 52428, and a count of 12
            // adds 314568.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A1 = c.V0 << 8;
            c.V1 = p.ReadU32(c.A2);
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 1;
            c.A0 = c.A0 & 512u;
            c.V1 = c.V1 + c.V0;
            // The sum is stored on both paths. With bit 512 clear, that store is all this method
            // does.
            if (c.A0 == 0u)
            {
                p.WriteU32(c.A2, c.V1);
                return;
            }
            p.WriteU32(c.A2, c.V1);
            c.V1 = 2148139008u;
            c.V1 = p.ReadU8(c.V1 + 5072u);
            c.V0 = 2u;
            // V0 becomes 11 on both paths so that the test below can check for 11. A3=58982 is
            // only used when the mode byte is neither 2 nor 11. For 11 it is set here but
            // overwritten in the first branch.
            if (c.V1 == c.V0)
            {
                c.V0 = 11u;
            }
            else
            {
                c.V0 = 11u;
                c.A3 = 58982u;
            }
            long product;
            // Mode 2 or 11 scales by 64225/65536 (about 0.98); any other mode scales by
            // 58982/65536 (about 0.9). Each word is read, scaled and written back in place. The
            // accumulator is scaled after the sum stored above.
            if (c.V1 == 2u || c.V1 == c.V0)
            {
                c.A3 = 2148466688u;
                c.A3 = p.ReadU32((c.A3 - 28892u));
                c.T0 = 64225u;
                // Signed 32×32→64 multiply. (LO>>16)+(HI<<16) keeps bits 16..47 of the product,
                // which is the product shifted right by 16 and truncated to 32 bits. The two
                // halves never overlap, so the add acts as an OR. Example: 65536 becomes 64225,
                // and −65536 becomes −64225.
                product = (long)(int)c.A3 * (long)(int)c.T0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                c.A3 = 2148466688u;
                c.A3 = p.ReadU32((c.A3 - 28888u));
                c.At = 2148466688u;
                // The scaled first word is written back only after the second word has been
                // loaded. The order does not matter because the three words are independent.
                p.WriteU32((c.At - 28892u), c.V0);
                product = (long)(int)c.A3 * (long)(int)c.T0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                p.WriteU32(c.A2, c.V0);
                c.A3 = 2148466688u;
                c.A3 = p.ReadU32((c.A3 - 28884u));
                product = (long)(int)c.A3 * (long)(int)c.T0;
                c.LO = (uint)product;
                // The third product is left in LO/HI and finished after the branches join.
                c.HI = (uint)(product >> 32);
            }
            else
            {
                c.T0 = 2148466688u;
                c.T0 = p.ReadU32((c.T0 - 28892u));
                // Same three steps as the other branch, with 58982 from A3 as the multiplier.
                product = (long)(int)c.T0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                c.T0 = 2148466688u;
                c.T0 = p.ReadU32((c.T0 - 28888u));
                c.At = 2148466688u;
                p.WriteU32((c.At - 28892u), c.V0);
                product = (long)(int)c.T0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                p.WriteU32(c.A2, c.V0);
                c.T0 = 2148466688u;
                c.T0 = p.ReadU32((c.T0 - 28884u));
                product = (long)(int)c.T0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // Completes the third word for whichever branch ran, using the same bits-16..47
            // extraction.
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            c.At = 2148466688u;
            p.WriteU32((c.At - 28884u), c.V0);
        }

        /// <summary>
        /// Walks four lists numbered 0 to 3 in S4. Each list is given by a start index in the
        /// halfword table at 2148139008+5208 and a stop pointer in the word table at
        /// 2148270080+6584. Records are 52 bytes long at the base held in 2148139008+5260 and are
        /// linked by the 16-bit next index at +48. Each record may dispatch a type handler and is
        /// tested for distance against the group at 2148270080−1932. Lists 1 to 3 also walk a
        /// pointer chain hung off the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A0BC(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // A 120-byte frame. S0–S7, FP and RA are saved at SP+80..116. SP+16 is a scratch
            // buffer for chain nodes, and SP+72 holds the current list's stop pointer across
            // calls.
            c.SP = ((uint)((int)c.SP - 120));
            p.WriteU32((c.SP + 96u), c.S4);
            // S4 is the list number. S5 points at the three-word group whose halfwords at +2 and
            // +10 are passed to every distance call.
            c.S4 = 0u;
            p.WriteU32((c.SP + 100u), c.S5);
            c.S5 = 2148270080u;
            c.S5 = ((uint)((int)c.S5 - 1932));
            c.V0 = 2147483648u;
            p.WriteU32((c.SP + 116u), c.RA);
            p.WriteU32((c.SP + 112u), c.FP);
            p.WriteU32((c.SP + 108u), c.S7);
            p.WriteU32((c.SP + 104u), c.S6);
            p.WriteU32((c.SP + 92u), c.S3);
            p.WriteU32((c.SP + 88u), c.S2);
            p.WriteU32((c.SP + 84u), c.S1);
            p.WriteU32((c.SP + 80u), c.S0);
            c.At = 2148139008u;
            // Set once per call, before any list is walked: the sentinel 0x80000000 goes into
            // 2148139008+3616, and the three words at 2148204544+856..864 are zeroed.
            p.WriteU32((c.At + 3616u), c.V0);
            c.At = 2148204544u;
            p.WriteU32((c.At + 856u), 0u);
            c.At = 2148204544u;
            p.WriteU32((c.At + 860u), 0u);
            c.At = 2148204544u;
            p.WriteU32((c.At + 864u), 0u);
            c.V0 = c.S4 << 1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.At = 2148139008u;
                c.At = c.At + c.V0;
                // Loads this list's start index (table stride 2) and stop pointer (table stride
                // 4). For list 2, these are read from +5212 and +6592.
                c.S6 = p.ReadU16((c.At + 5208u));
                c.V0 = c.S4 << 2;
                c.At = 2148270080u;
                c.At = c.At + c.V0;
                c.V0 = p.ReadU32((c.At + 6584u));
                p.WriteU32((c.SP + 72u), c.V0);
                c.V0 = 65535u;
                // A start index of 0xFFFF means an empty list, and the inner walk is skipped.
                if (c.S6 == c.V0)
                {
                    c.S2 = 0u;
                }
                else
                {
                    c.S2 = 0u;
                    c.S7 = 2148270080u;
                    // S7 addresses the word that receives the minimum halfword in the refresh step
                    // below.
                    c.S7 = ((uint)((int)c.S7 - 15996));
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.T0 = p.ReadU32((c.SP + 72u));
                        // S2 holds the record processed last, which is 0 before the first one. The
                        // walk therefore ends right after the record whose address equals the stop
                        // pointer. A stop pointer of 0 ends the list before any record is touched.
                        if (c.S2 == c.T0)
                        {
                            c.A0 = c.S6 & 65535u;
                            break;
                        }
                        c.A0 = c.S6 & 65535u;
                        c.T0 = 32767u;
                        // Index to record: an index above 32767 gives a null record; otherwise the
                        // record is base+index×52, built as ((i×3)×4+i)×4. Index 5 gives base+260.
                        c.V0 = (c.T0 < c.A0 ? 1u : 0u);
                        if (c.V0 != 0u)
                        {
                            c.S2 = 0u;
                        }
                        else
                        {
                            c.S2 = 0u;
                            c.V0 = c.A0 << 1;
                            c.V0 = c.V0 + c.A0;
                            c.V1 = 2148139008u;
                            c.V1 = p.ReadU32((c.V1 + 5260u));
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 2;
                            c.S2 = c.V1 + c.V0;
                        }
                        // A null record ends the current list.
                        if (c.S2 == 0u)
                        {
                            break;
                        }
                        // +50 is a 1-based link to a second record, with 0 meaning none. The next
                        // index is read now and decides whether the walk continues.
                        c.V0 = p.ReadU16((c.S2 + 50u));
                        c.S6 = p.ReadU16((c.S2 + 48u));
                        if (c.V0 == 0u)
                        {
                            // FP is cleared for every record, so PopMatrix at the end runs only if
                            // this record's chain set it.
                            c.FP = 0u;
                            c.S1 = 0u;
                        }
                        else
                        {
                            c.FP = 0u;
                            // Converts the 1-based link to an index, so a stored 1 gives record 0.
                            c.V0 = c.V0 - 1u;
                            c.A0 = c.V0 & 65535u;
                            c.T0 = 32767u;
                            c.V0 = (c.T0 < c.A0 ? 1u : 0u);
                            if (c.V0 != 0u)
                            {
                                c.S1 = 0u;
                            }
                            else
                            {
                                c.S1 = 0u;
                                c.V0 = c.A0 << 1;
                                c.V0 = c.V0 + c.A0;
                                c.V1 = 2148139008u;
                                c.V1 = p.ReadU32((c.V1 + 5260u));
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 2;
                                c.S1 = c.V1 + c.V0;
                            }
                            if (c.S1 != 0u)
                            {
                                // The linked record's +34 is another 1-based link, to a third
                                // record whose word at +8 is a handler type.
                                c.V0 = p.ReadU16((c.S1 + 34u));
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.V0 - 1u;
                                }
                                else
                                {
                                    c.V0 = c.V0 - 1u;
                                    c.A0 = c.V0 & 65535u;
                                    c.T0 = 32767u;
                                    c.V0 = (c.T0 < c.A0 ? 1u : 0u);
                                    if (c.V0 != 0u)
                                    {
                                        c.A2 = 0u;
                                    }
                                    else
                                    {
                                        c.A2 = 0u;
                                        c.V0 = c.A0 << 1;
                                        c.V0 = c.V0 + c.A0;
                                        c.V1 = 2148139008u;
                                        c.V1 = p.ReadU32((c.V1 + 5260u));
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 + c.A0;
                                        c.V0 = c.V0 << 2;
                                        c.A2 = c.V1 + c.V0;
                                    }
                                    c.A0 = p.ReadU32((c.A2 + 8u));
                                    // Signed types below 106 index a table of 4-byte code
                                    // addresses at 2148139008−31168. Type 5, for example, reads
                                    // the entry at −31148. The handler gets the current record in
                                    // A0 and the linked record in A1. Types 106 and above call
                                    // nothing.
                                    c.V0 = ((int)c.A0 < 106 ? 1u : 0u);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = c.A0 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.A0 << 2;
                                        c.At = 2148139008u;
                                        c.At = c.At + c.V0;
                                        c.V0 = p.ReadU32((c.At - 31168u));
                                        c.A0 = c.S2;
                                        c.A1 = c.S1;
                                        c.RA = 2147787356u;
                                        Dispatcher.Call(c, m, c.V0);
                                    }
                                }
                            }
                        }
                        // List 0 skips the distance test: V0=0 counts as near, so every list-0
                        // record reaches func_8004AF74.
                        if (c.S4 == 0u)
                        {
                            c.V0 = 0u;
                        }
                        else
                        {
                            c.V0 = 0u;
                            // Four signed point pairs, at +4/+8, +12/+16, +20/+24 and +28/+32, are
                            // each checked against the group's halfwords by func_80013BAC. The
                            // chain stops at the first result of 1000 or less. If the results are
                            // 1500 then 800, only two calls are made and the record counts as
                            // near.
                            c.A0 = (uint)(short)p.ReadU16(c.S2 + 4u);
                            c.A1 = (uint)(short)p.ReadU16(c.S2 + 8u);
                            c.A2 = (uint)(short)p.ReadU16(c.S5 + 2u);
                            c.A3 = (uint)(short)p.ReadU16(c.S5 + 10u);
                            c.RA = 2147787400u;
                            func_80013BAC(c, m);
                            c.V0 = ((int)c.V0 < 1001 ? 1u : 0u);
                            if (c.V0 == 0u)
                            {
                                c.A0 = (uint)(short)p.ReadU16(c.S2 + 12u);
                                c.A1 = (uint)(short)p.ReadU16(c.S2 + 16u);
                                c.A2 = (uint)(short)p.ReadU16(c.S5 + 2u);
                                c.A3 = (uint)(short)p.ReadU16(c.S5 + 10u);
                                c.RA = 2147787436u;
                                func_80013BAC(c, m);
                                c.V0 = ((int)c.V0 < 1001 ? 1u : 0u);
                                if (c.V0 == 0u)
                                {
                                    c.A0 = (uint)(short)p.ReadU16(c.S2 + 20u);
                                    c.A1 = (uint)(short)p.ReadU16(c.S2 + 24u);
                                    c.A2 = (uint)(short)p.ReadU16(c.S5 + 2u);
                                    c.A3 = (uint)(short)p.ReadU16(c.S5 + 10u);
                                    c.RA = 2147787472u;
                                    func_80013BAC(c, m);
                                    c.V0 = ((int)c.V0 < 1001 ? 1u : 0u);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = (uint)(short)p.ReadU16(c.S2 + 28u);
                                        c.A1 = (uint)(short)p.ReadU16(c.S2 + 32u);
                                        c.A2 = (uint)(short)p.ReadU16(c.S5 + 2u);
                                        c.A3 = (uint)(short)p.ReadU16(c.S5 + 10u);
                                        c.RA = 2147787508u;
                                        func_80013BAC(c, m);
                                    }
                                }
                            }
                        }
                        // A near record goes to func_8004AF74. A far record instead clears the
                        // word at 2148139008+6464, which also skips the chain work below because
                        // that work tests the same word.
                        c.V0 = ((int)c.V0 < 1001 ? 1u : 0u);
                        if (c.V0 != 0u)
                        {
                            c.A0 = c.S2;
                            c.RA = 2147787528u;
                            func_8004AF74(c, m);
                        }
                        else
                        {
                            c.At = 2148139008u;
                            p.WriteU32((c.At + 6464u), 0u);
                        }
                        // For list 0 the record is finished here. The next index in S6 is tested
                        // against 0xFFFF.
                        if (c.S4 == 0u)
                        {
                            c.V0 = 65535u;
                        }
                        else
                        {
                            c.V0 = 65535u;
                            c.V0 = 2148139008u;
                            c.V0 = p.ReadU32((c.V0 + 6464u));
                            // The chain work only runs when the word at +6464 is nonzero at this
                            // point.
                            if (c.V0 != 0u)
                            {
                                // S0 is the chain head at +44. Nodes link through the word at
                                // their offset 0, and 0 ends the chain.
                                c.S0 = p.ReadU32((c.S2 + 44u));
                                if (c.S0 != 0u)
                                {
                                    // Called with the linked record only when the chain is
                                    // nonempty. Its nonzero result in FP is what later triggers
                                    // PopMatrix.
                                    c.A0 = c.S1;
                                    c.RA = 2147787596u;
                                    func_80021A30(c, m);
                                    c.FP = c.V0;
                                }
                                c.S3 = 2148139008u;
                                // S3 keeps +6344 as it was before the walk, so that afterwards the
                                // code can tell whether the walk changed it.
                                c.S3 = p.ReadU32((c.S3 + 6344u));
                                c.V0 = 2147418112u;
                                c.V0 = c.V0 | 65535u;
                                c.T0 = 2147483648u;
                                c.At = 2148139008u;
                                // Sentinels: 0x80000000 goes into +5144 and 2148270080−27272, and
                                // 0x7FFFFFFF into +5200. The refresh test treats any other value
                                // left in +5144 or +5200 as written during the walk.
                                p.WriteU32((c.At + 5144u), c.T0);
                                c.At = 2148139008u;
                                p.WriteU32((c.At + 5200u), c.V0);
                                c.At = 2148270080u;
                                p.WriteU32((c.At - 27272u), c.T0);
                                if (c.S0 != 0u)
                                {
                                    do
                                    {
                                        Interrupts.Poll(c, m);
                                        if (c.S1 == 0u)
                                        {
                                            // With no linked record, the node itself is passed to
                                            // func_8004B0D0, together with the word at +6464.
                                            c.A0 = c.SP + 16u;
                                            c.A0 = 2148139008u;
                                            c.A0 = p.ReadU32((c.A0 + 6464u));
                                            c.A1 = c.S0;
                                            c.RA = 2147787776u;
                                            func_8004B0D0(c, m);
                                        }
                                        else
                                        {
                                            // With a linked record, func_80013A44 gets the stack
                                            // buffer at SP+16, the node and 52. func_80021DD8 runs
                                            // only when bits 0x3000 of the linked record's word at
                                            // +32 equal 0x2000: 0x2000 and 0x2400 qualify, but
                                            // 0x3000 does not. func_8004B0D0 then receives the
                                            // buffer instead of the node.
                                            c.A0 = c.SP + 16u;
                                            c.A1 = c.S0;
                                            c.A2 = 52u;
                                            c.RA = 2147787672u;
                                            func_80013A44(c, m);
                                            c.V1 = p.ReadU32((c.S1 + 32u));
                                            c.V0 = 8192u;
                                            c.V1 = c.V1 & 12288u;
                                            if (c.V1 != c.V0)
                                            {
                                                c.A0 = c.S1;
                                            }
                                            else
                                            {
                                                c.A0 = c.S1;
                                                c.A1 = c.S0 + 4u;
                                                c.A2 = c.SP + 20u;
                                                c.A3 = 0u;
                                                c.RA = 2147787708u;
                                                func_80021DD8(c, m);
                                            }
                                            c.A0 = 2148139008u;
                                            c.A0 = p.ReadU32((c.A0 + 6464u));
                                            c.A1 = c.SP + 16u;
                                            c.RA = 2147787724u;
                                            func_8004B0D0(c, m);
                                            c.V1 = 2148139008u;
                                            c.V1 = p.ReadU32((c.V1 + 6344u));
                                            c.V0 = c.SP + 16u;
                                            // If +6344 was left pointing at the stack buffer, it
                                            // is redirected to the node. The buffer is reused by
                                            // the next node and released when the frame is popped.
                                            if (c.V1 == c.V0)
                                            {
                                                c.At = 2148139008u;
                                                p.WriteU32((c.At + 6344u), c.S0);
                                            }
                                        }
                                        c.S0 = p.ReadU32(c.S0);
                                    } while (c.S0 != 0u);
                                }
                                c.V0 = 2148139008u;
                                c.V0 = p.ReadU32((c.V0 + 6344u));
                                // Refresh is considered only when +6344 is unchanged since before
                                // the walk.
                                if (c.S3 != c.V0)
                                {
                                    c.T0 = 2147483648u;
                                }
                                else
                                {
                                    c.T0 = 2147483648u;
                                    c.V0 = 2148139008u;
                                    c.V0 = p.ReadU32((c.V0 + 5144u));
                                    bool refresh = false;
                                    // Refresh happens when +5144 left its sentinel and the word at
                                    // +5220 is negative. Otherwise it happens when +5200 left its
                                    // sentinel and the word at +5244 is positive. The second test
                                    // is reached only if the first did not fire.
                                    if (c.V0 != c.T0)
                                    {
                                        c.V0 = 2148139008u;
                                        c.V0 = p.ReadU32((c.V0 + 5220u));
                                        refresh = (int)c.V0 < 0;
                                    }
                                    if (!refresh)
                                    {
                                        c.V1 = 2148139008u;
                                        c.V1 = p.ReadU32((c.V1 + 5200u));
                                        c.V0 = 2147418112u;
                                        c.V0 = c.V0 | 65535u;
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = 2148139008u;
                                            c.V0 = p.ReadU32((c.V0 + 5244u));
                                            refresh = (int)c.V0 > 0;
                                        }
                                    }
                                    if (refresh)
                                    {
                                        // Refresh copies the group's first word to
                                        // 2148270080−16000, stores the +6464 pointer in +6148 and
                                        // clears +6344. It then keeps in S7 the least of the
                                        // signed halfwords at +6, +14, +22 and +30 of that record.
                                        // For halfwords 40, 25, 30 and 50, S7 ends as 25<<16 =
                                        // 1638400.
                                        c.V1 = 2148270080u;
                                        c.V1 = p.ReadU32((c.V1 - 1932u));
                                        c.V0 = 2148139008u;
                                        c.V0 = p.ReadU32((c.V0 + 6464u));
                                        c.At = 2148270080u;
                                        p.WriteU32((c.At - 16000u), c.V1);
                                        c.A0 = (uint)(short)p.ReadU16(c.V0 + 6u);
                                        c.V1 = (uint)(short)p.ReadU16(c.V0 + 14u);
                                        c.At = 2148139008u;
                                        p.WriteU32((c.At + 6344u), 0u);
                                        c.At = 2148139008u;
                                        p.WriteU32((c.At + 6148u), c.V0);
                                        c.V0 = (((int)c.A0 < (int)c.V1) ? 1u : 0u);
                                        if (c.V0 != 0u)
                                        {
                                            c.At = 2148270080u;
                                            p.WriteU32((c.At - 15996u), c.A0);
                                        }
                                        else
                                        {
                                            c.At = 2148270080u;
                                            p.WriteU32((c.At - 15996u), c.V1);
                                        }
                                        c.V0 = 2148139008u;
                                        c.V0 = p.ReadU32((c.V0 + 6148u));
                                        c.V1 = (uint)(short)p.ReadU16(c.V0 + 22u);
                                        c.V0 = p.ReadU32(c.S7);
                                        c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
                                        if (c.V0 != 0u)
                                        {
                                            p.WriteU32(c.S7, c.V1);
                                        }
                                        c.V0 = 2148139008u;
                                        c.V0 = p.ReadU32((c.V0 + 6148u));
                                        c.V1 = (uint)(short)p.ReadU16(c.V0 + 30u);
                                        c.V0 = p.ReadU32(c.S7);
                                        c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
                                        if (c.V0 != 0u)
                                        {
                                            p.WriteU32(c.S7, c.V1);
                                        }
                                        c.V0 = p.ReadU32(c.S7);
                                        c.At = 2148139008u;
                                        // The refresh also clears the word at +5780 and the
                                        // halfword at +5476 before shifting the minimum into the
                                        // high half.
                                        p.WriteU32((c.At + 5780u), 0u);
                                        c.At = 2148139008u;
                                        p.WriteU16((c.At + 5476u), (ushort)0);
                                        c.V0 = c.V0 << 16;
                                        p.WriteU32(c.S7, c.V0);
                                    }
                                }
                                c.V0 = 65535u;
                                // FP is nonzero only if func_80021A30 ran for this record and
                                // returned nonzero.
                                if (c.FP != 0u)
                                {
                                    c.RA = 2147788104u;
                                    PopMatrix(c, m);
                                }
                            }
                            // V0 is 0xFFFF on every path that reaches the loop test, so the walk
                            // goes on until a next index of 0xFFFF or one of the breaks above.
                            c.V0 = 65535u;
                        }
                    }
                    while (c.S6 != c.V0);
                }
                // Moves to the next list and stops after list 3.
                c.S4 = c.S4 + 1u;
                c.V0 = ((int)c.S4 < 4 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = c.S4 << 1;
            }
            c.V0 = c.S4 << 1;
            // Restores every saved register and pops the 120-byte frame, so callers see S0–S7, FP
            // and RA unchanged.
            c.RA = p.ReadU32((c.SP + 116u));
            c.FP = p.ReadU32((c.SP + 112u));
            c.S7 = p.ReadU32((c.SP + 108u));
            c.S6 = p.ReadU32((c.SP + 104u));
            c.S5 = p.ReadU32((c.SP + 100u));
            c.S4 = p.ReadU32((c.SP + 96u));
            c.S3 = p.ReadU32((c.SP + 92u));
            c.S2 = p.ReadU32((c.SP + 88u));
            c.S1 = p.ReadU32((c.SP + 84u));
            c.S0 = p.ReadU32((c.SP + 80u));
            c.SP = ((uint)((int)c.SP + 120));
            return;
        }

        /// <summary>
        /// Clears bit 512 of the flag word at 2148270080−1940. When the pointer word at
        /// 2148139008+6148 is zero, it asks func_8004B994 for a limit and may lower the group's
        /// middle word to that limit, setting the bit again. On every path, the word at
        /// 2148466688−28900 is then capped by the word at −28864.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A598(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.SP = ((uint)((int)c.SP - 24));
            p.WriteU32((c.SP + 16u), c.S0);
            c.S0 = 2148270080u;
            c.S0 = ((uint)((int)c.S0 - 1940));
            p.WriteU32((c.SP + 20u), c.RA);
            c.V0 = p.ReadU32(c.S0);
            c.A0 = 2148139008u;
            c.A0 = p.ReadU32((c.A0 + 6148u));
            // 4294966783 is every bit except 512, so only that flag is cleared.
            c.V1 = 4294966783u;
            c.V0 = c.V0 & c.V1;
            if (c.A0 != 0u)
            {
                p.WriteU32(c.S0, c.V0);
            }
            else
            {
                p.WriteU32(c.S0, c.V0);
                c.A0 = 2148139008u;
                c.A0 = p.ReadU16((c.A0 + 6156u));
                c.A1 = 2148270080u;
                c.A1 = p.ReadU32((c.A1 - 1932u));
                c.A2 = 2148270080u;
                c.A2 = p.ReadU32((c.A2 - 1924u));
                c.RA = 2147788264u;
                // Arguments: the halfword at +6156 and the group's first and third words. The
                // result is also kept at 2148270080−1892.
                func_8004B994(c, m);
                c.V1 = 2148270080u;
                c.V1 = p.ReadU32((c.V1 - 1928u));
                c.A0 = c.V0;
                c.At = 2148270080u;
                p.WriteU32((c.At - 1892u), c.A0);
                // If the middle word is at least the result, it is lowered to the result and
                // copied to 2148466688−28900. The word at −1916 is zeroed if positive, bit 512 is
                // set again and −28888 is zeroed. Middle 500 with result 300 becomes 300. Middle
                // 200 stays unchanged, and the bit stays clear.
                c.V1 = ((int)c.V1 < (int)c.A0 ? 1u : 0u);
                if (c.V1 == 0u)
                {
                    c.V0 = 2148270080u;
                    c.V0 = p.ReadU32((c.V0 - 1916u));
                    c.At = 2148270080u;
                    p.WriteU32((c.At - 1928u), c.A0);
                    c.At = 2148466688u;
                    p.WriteU32((c.At - 28900u), c.A0);
                    if ((int)c.V0 > 0)
                    {
                        c.At = 2148270080u;
                        p.WriteU32((c.At - 1916u), 0u);
                    }
                    c.V0 = p.ReadU32(c.S0);
                    c.At = 2148466688u;
                    p.WriteU32((c.At - 28888u), 0u);
                    c.V0 = c.V0 | 512u;
                    p.WriteU32(c.S0, c.V0);
                }
            }
            // Signed cap: with −28900=900 and −28864=700, −28900 becomes 700 and −28888 is zeroed.
            // With 600 nothing changes.
            c.A0 = 2148466688u;
            c.A0 = ((uint)((int)c.A0 - 28900));
            c.V0 = p.ReadU32(c.A0);
            c.V1 = 2148466688u;
            c.V1 = p.ReadU32((c.V1 - 28864u));
            c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                p.WriteU32(c.A0, c.V1);
                c.At = 2148466688u;
                p.WriteU32((c.At - 28888u), 0u);
            }
            c.RA = p.ReadU32((c.SP + 20u));
            c.S0 = p.ReadU32((c.SP + 16u));
            c.SP = ((uint)((int)c.SP + 24));
            return;
        }

        /// <summary>
        /// Computes the elapsed count as the counter word at 2148139008+5084 minus the value saved
        /// at GP+252 on the previous call. It stores the count at GP+3140 and saves the counter
        /// back. When the word at 2148270080−1596 is nonzero, it then runs three update routines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A688(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.V0 = 2148139008u;
            c.V0 = p.ReadU32((c.V0 + 5084u));
            c.V1 = p.ReadU32((c.GP + 252u));
            c.A0 = 2148139008u;
            c.A0 = p.ReadU32((c.A0 + 5084u));
            c.SP = ((uint)((int)c.SP - 24));
            p.WriteU32((c.SP + 16u), c.RA);
            // Wrapping signed subtraction: 1000 after 995 gives 5. The same counter value becomes
            // the previous value for the next call.
            c.V0 = ((uint)((int)c.V0 - (int)c.V1));
            p.WriteU32((c.GP + 3140u), c.V0);
            // Counts of 13 and above are stored as 12, so 20 becomes 12. Negative counts pass this
            // signed test unchanged.
            c.V0 = ((int)c.V0 < 13 ? 1u : 0u);
            p.WriteU32((c.GP + 252u), c.A0);
            if (c.V0 != 0u)
            {
                c.V0 = 12u;
            }
            else
            {
                c.V0 = 12u;
                p.WriteU32((c.GP + 3140u), c.V0);
            }
            c.V0 = 2148270080u;
            c.V0 = p.ReadU32((c.V0 - 1596u));
            if (c.V0 != 0u)
            {
                c.V0 = p.ReadU32((c.GP + 3140u));
                // An unsigned compare: after the cap, only negative counts exceed 100, and those
                // are stored as 1.
                c.V0 = ((c.V0 < 101u) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    p.WriteU32((c.GP + 3140u), c.V0);
                }
                c.RA = 2147788532u;
                func_800482FC(c, m);
                c.RA = 2147788540u;
                func_8004C220(c, m);
                // A1 is reread from GP+3140 after the two calls. func_8005B850 gets it with A0 =
                // 2148466688−18036.
                c.A1 = p.ReadU32((c.GP + 3140u));
                c.A0 = 2148466688u;
                c.A0 = ((uint)((int)c.A0 - 18036));
                c.RA = 2147788560u;
                func_8005B850(c, m);
            }
            c.RA = p.ReadU32((c.SP + 16u));
            c.SP = ((uint)((int)c.SP + 24));
            return;
        }

        /// <summary>
        /// Forwards to func_8004A740 inside a 24-byte frame that preserves RA. It sets no arguments
        /// of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A720(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.SP = ((uint)((int)c.SP - 24));
            p.WriteU32((c.SP + 16u), c.RA);
            c.RA = 2147788592u;
            func_8004A740(c, m);
            c.RA = p.ReadU32((c.SP + 16u));
            c.SP = ((uint)((int)c.SP + 24));
            return;
        }

        /// <summary>
        /// Adds the three words at the pointer held in 2148270080−1416 onto the group at −1932,
        /// −1928 and −1924, using wrapping signed adds. A group of (100, 200, 300) plus (5, −3, 0)
        /// becomes (105, 197, 300).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A740(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.A1 = 2148270080u;
            c.A1 = p.ReadU32((c.A1 - 1416u));
            c.A0 = 2148270080u;
            c.A0 = ((uint)((int)c.A0 - 1932));
            c.V0 = p.ReadU32(c.A0);
            c.V1 = p.ReadU32(c.A1);
            c.V0 = ((uint)((int)c.V0 + (int)c.V1));
            p.WriteU32(c.A0, c.V0);
            c.V0 = 2148270080u;
            c.V0 = p.ReadU32((c.V0 - 1928u));
            c.V1 = p.ReadU32((c.A1 + 4u));
            c.V0 = ((uint)((int)c.V0 + (int)c.V1));
            c.At = 2148270080u;
            p.WriteU32((c.At - 1928u), c.V0);
            c.V0 = 2148270080u;
            c.V0 = p.ReadU32((c.V0 - 1924u));
            c.V1 = p.ReadU32((c.A1 + 8u));
            c.V0 = ((uint)((int)c.V0 + (int)c.V1));
            c.At = 2148270080u;
            p.WriteU32((c.At - 1924u), c.V0);
            c.V1 = 2148139008u;
            // Next it adds the word at GP+260 to the word at 2148139008+5540, and the halfword at
            // pointer+12 to the halfword at +6032. The halfword store keeps only the low 16 bits,
            // so 65530+10 gives 4.
            c.V1 = p.ReadU16((c.V1 + 6032u));
            c.V0 = 2148139008u;
            c.V0 = p.ReadU32((c.V0 + 5540u));
            c.A0 = p.ReadU32((c.GP + 260u));
            c.A1 = p.ReadU16((c.A1 + 12u));
            c.V0 = ((uint)((int)c.V0 + (int)c.A0));
            c.At = 2148139008u;
            p.WriteU32((c.At + 5540u), c.V0);
            c.V1 = ((uint)((int)c.V1 + (int)c.A1));
            c.At = 2148139008u;
            p.WriteU16((c.At + 6032u), ((ushort)c.V1));
            c.V1 = 65535u;
            // The word sum is capped at 65535 by a signed compare, so 65530+10 becomes 65535 while
            // negative sums are left alone.
            c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.At = 2148139008u;
                p.WriteU32((c.At + 5540u), c.V1);
            }
            return;
        }

        /// <summary>
        /// Returns in V0 the halfword at 2148073472+30372 plus twice the low byte of A0. Byte 100
        /// is remapped to entry 0 and zeroes A0. A0=0x105 reads offset 30382, and A0=0x64 reads
        /// offset 30372.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A7EC(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.V1 = c.A0 & 255u;
            c.V0 = 100u;
            if (c.V1 != c.V0)
            {
                c.V0 = c.A0 & 255u;
            }
            else
            {
                c.V0 = c.A0 & 255u;
                c.A0 = 0u;
                c.V0 = c.A0 & 255u;
            }
            c.V0 = c.V0 << 1;
            c.At = 2148073472u;
            c.At = c.At + c.V0;
            c.V0 = p.ReadU16((c.At + 30372u));
            return;
        }
    }
}
