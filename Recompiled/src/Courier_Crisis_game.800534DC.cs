/*
 * Tests three points around the object at A0 against a linked list of 52-byte, four-cornered
 * entries in the x/z plane. For each entry that holds a point, it calls func_8004BBCC and derives
 * a candidate value. It also updates the words addressed by A1 and A2 from the entry's attribute
 * halfword, and may store the candidate at object +56 with a three-word vector at +508. If the
 * running minimum stays 0x7FFFFFFF, it falls back to the entry at +500 or +504 through
 * func_800561AC, func_80052D64 and func_80055DE4, or to func_80026744. V0 returns 1 when object
 * +56 is below object +20 plus 0x20000.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800534DC(CpuContext c, IMemory m)
    {
        // All loads and stores go through PSMemory. The 112-byte frame built below holds the saved
        // registers, three 8-byte probe records at SP+16..+38, and scratch words from SP+40 that
        // later calls receive as a pointer.
        var psMem = (PSMemory)m;

        // Saves RA and S0–S7 at SP+72..+104; the same slots are reloaded just before the frame is
        // released. S1 takes the object pointer from A0 and keeps it for the whole method.
        c.SP -= 112;  // 0x70
        psMem.WriteU32(c.SP + 76, c.S1);
        c.S1 = c.A0;
        psMem.WriteU32(c.SP + 104, c.RA);
        psMem.WriteU32(c.SP + 100, c.S7);
        psMem.WriteU32(c.SP + 96, c.S6);
        psMem.WriteU32(c.SP + 92, c.S5);
        psMem.WriteU32(c.SP + 88, c.S4);
        psMem.WriteU32(c.SP + 84, c.S3);
        psMem.WriteU32(c.SP + 80, c.S2);
        psMem.WriteU32(c.SP + 72, c.S0);
        
        // Three probe points: centre, (-6, -6) and (+6, +6)
        c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 18);
        // Each probe record is three sign-extended halfwords spaced 8 bytes apart: x from object
        // +18, y from +22 and z from +26, so probe n starts at SP+16+n*8. The y halfword is
        // copied, but the inside test below only reads x (offset 0) and z (offset 4).
        psMem.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 22);
        psMem.WriteU16(c.SP + 18, (ushort)c.V0);
        c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 26);
        psMem.WriteU16(c.SP + 20, (ushort)c.V0);
        c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 18);
        // The offset is applied after sign extension and then truncated back to 16 bits, so an x
        // of -32765 minus 6 wraps to 32765 in the stored record.
        c.V0 = c.V0 - 6;
        psMem.WriteU16(c.SP + 24, (ushort)c.V0);
        c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 22);
        psMem.WriteU16(c.SP + 26, (ushort)c.V0);
        c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 26);
        c.V0 = c.V0 - 6;
        psMem.WriteU16(c.SP + 28, (ushort)c.V0);
        c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 18);
        // A1 and A2 point at single words that the attribute handling below reads and overwrites;
        // S5 and S3 keep these pointers across the calls.
        c.S5 = c.A1;
        c.V0 = c.V0 + 6;
        psMem.WriteU16(c.SP + 32, (ushort)c.V0);
        c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 22);
        c.S3 = c.A2;
        c.S4 = 0x7FFF0000;  // Large value for comparison
        // S4 becomes 0x7FFFFFFF, the largest signed int, so any candidate below it replaces it.
        // After the loop, this same value is the test for no candidate having been recorded.
        c.S4 = c.S4 | 0xFFFF;
        psMem.WriteU16(c.SP + 34, (ushort)c.V0);
        c.V1 = (uint)(short)psMem.ReadU16(c.S1 + 26);
        c.S6 = 0;  // Loop counter
        c.S7 = 0xFF;  // End-of-list marker
        c.V0 = 1;
        c.At = 0x800A0000;
        // The global word at 0x800A0000 + 5588 is set to 1 here and is cleared only in the branch
        // taken when S4 is never lowered.
        psMem.WriteU32(c.At + 5588, c.V0);
        c.V1 = c.V1 + 6;
        psMem.WriteU16(c.SP + 36, (ushort)c.V1);
        
        // Probe each of the three points
        while (true)
        {
            // The outer loop runs S6 = 0, 1, 2, and each pass walks the whole entry list again
            // from its head for one probe record.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = 0x800A0000;
            // The list head index comes from the global halfword at 0x800A0000 + 5208; 0xFFFF
            // means an empty list and skips the walk for this probe.
            c.A1 = psMem.ReadU16(c.A1 + 5208);
            c.V0 = c.S6 << 3;  // Loop counter * 8
            c.V1 = c.SP + 16;
            // For S6 = 2, S2 = SP+16+16 = SP+32, the (+6, +6) record.
            c.S2 = c.V1 + c.V0;  // Current probe point
            c.V0 = 0xFFFF;
            c.A0 = c.A1 & 0xFFFF;  // Current item index
            
            if (c.A1 != c.V0)
            {
                bool listEnded = false;
                
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 0x7FFF;
                    // Indices 0..0x7FFF map to entries. Any larger index leaves S0 at 0 and ends
                    // the walk, so 0xFFFF is not the only value that stops it.
                    c.V0 = c.V0 < c.A0 ? 1U : 0;
                    c.S0 = 0;
                    
                    if (c.V0 == 0)
                    {
                        c.V0 = c.A0 << 1;  // idx * 2
                        c.V0 = c.V0 + c.A0;  // idx * 3
                        c.V1 = 0x800A0000;
                        // Entries sit in an array whose base is the global word at 0x800A0000 +
                        // 5260; index 3 gives base + 156.
                        c.V1 = psMem.ReadU32(c.V1 + 5260);
                        c.V0 = c.V0 << 2;  // idx * 12
                        c.V0 = c.V0 + c.A0;  // idx * 13
                        c.V0 = c.V0 << 2;  // idx * 52
                        c.S0 = c.V1 + c.V0;
                    }
                    
                    if (c.S0 == 0)
                        break;
                    
                    // The four corners are (x, z) halfword pairs at +4/+8, +12/+16, +20/+24 and
                    // +28/+32. An entry whose x values at +4 and +28, or z values at +8 and +32,
                    // are equal is rejected before any edge test.
                    c.A0 = (uint)(short)psMem.ReadU16(c.S0 + 4);
                    c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 28);
                    
                    if (c.A0 == c.V0)
                    {
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V1 = (uint)(short)psMem.ReadU16(c.S0 + 8);
                        c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 32);
                        
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0;
                        }
                        else
                        {
                            // insideAll becomes true only when the first three edge tests all
                            // pass.
                            bool insideAll = false;
                            
                            // First edge
                            c.A1 = (uint)(short)psMem.ReadU16(c.S0 + 12);
                            // Each edge test takes the edge delta (dx, dz) and the point offset
                            // (px, pz) from the edge start and computes cross = dz*px - dx*pz; the
                            // point fails when cross < -3. Example: for edge (0,0)->(10,0), point
                            // (5,-1) gives 0*5 - 10*(-1) = 10 and passes, while point (5,1) gives
                            // -10 and fails.
                            c.A1 = c.A1 - c.A0;
                            // The deltas and offsets written to SP+40, +48, +56 and +64 are
                            // overwritten by every edge, so they are left holding the last tested
                            // edge's values.
                            psMem.WriteU32(c.SP + 40, c.A1);
                            
                            c.A0 = (uint)(short)psMem.ReadU16(c.S0 + 16);
                            c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 8);
                            c.A0 = c.A0 - c.V0;
                            psMem.WriteU32(c.SP + 48, c.A0);
                            
                            c.V1 = (uint)(short)psMem.ReadU16(c.S2);  // Current x
                            c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 4);
                            c.V1 = c.V1 - c.V0;
                            // Products are formed in 64 bits, but only the low 32 bits (LO) are
                            // used, so the difference below is taken modulo 2^32 before the signed
                            // test.
                            var mult1 = (long)(int)c.A0 * (long)(int)c.V1;
                            c.LO = (uint)mult1;
                            c.HI = (uint)(mult1 >> 32);
                            
                            psMem.WriteU32(c.SP + 56, c.V1);
                            c.V1 = (uint)(short)psMem.ReadU16(c.S2 + 4);  // Current z
                            c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 8);
                            c.A0 = c.LO;
                            c.V1 = c.V1 - c.V0;
                            var mult2 = (long)(int)c.A1 * (long)(int)c.V1;
                            c.LO = (uint)mult2;
                            c.HI = (uint)(mult2 >> 32);
                            
                            c.T1 = c.LO;
                            c.V0 = c.A0 - c.T1;
                            // The -3 threshold lets cross values of -3..-1, just on the outer side
                            // of an edge, still count as inside.
                            c.V0 = ((int)c.V0 < -3) ? 1U : 0;
                            psMem.WriteU32(c.SP + 64, c.V1);
                            
                            if (c.V0 == 0)
                            {
                                // Second edge
                                c.A1 = (uint)(short)psMem.ReadU16(c.S0 + 28);
                                c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 12);
                                c.A1 = c.A1 - c.V0;
                                psMem.WriteU32(c.SP + 40, c.A1);
                                
                                c.A0 = (uint)(short)psMem.ReadU16(c.S0 + 32);
                                c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 16);
                                c.A0 = c.A0 - c.V0;
                                psMem.WriteU32(c.SP + 48, c.A0);
                                
                                c.V1 = (uint)(short)psMem.ReadU16(c.S2);
                                c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 12);
                                c.V1 = c.V1 - c.V0;
                                var mult3 = (long)(int)c.A0 * (long)(int)c.V1;
                                c.LO = (uint)mult3;
                                c.HI = (uint)(mult3 >> 32);
                                
                                psMem.WriteU32(c.SP + 56, c.V1);
                                c.V1 = (uint)(short)psMem.ReadU16(c.S2 + 4);
                                c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 16);
                                c.A0 = c.LO;
                                c.V1 = c.V1 - c.V0;
                                var mult4 = (long)(int)c.A1 * (long)(int)c.V1;
                                c.LO = (uint)mult4;
                                c.HI = (uint)(mult4 >> 32);
                                
                                c.T1 = c.LO;
                                c.V0 = c.A0 - c.T1;
                                c.V0 = ((int)c.V0 < -3) ? 1U : 0;
                                psMem.WriteU32(c.SP + 64, c.V1);
                                
                                if (c.V0 == 0)
                                {
                                    // Third edge
                                    c.A1 = (uint)(short)psMem.ReadU16(c.S0 + 20);
                                    c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 28);
                                    c.A1 = c.A1 - c.V0;
                                    psMem.WriteU32(c.SP + 40, c.A1);
                                    
                                    c.A0 = (uint)(short)psMem.ReadU16(c.S0 + 24);
                                    c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 32);
                                    c.A0 = c.A0 - c.V0;
                                    psMem.WriteU32(c.SP + 48, c.A0);
                                    
                                    c.V1 = (uint)(short)psMem.ReadU16(c.S2);
                                    c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 28);
                                    c.V1 = c.V1 - c.V0;
                                    var mult5 = (long)(int)c.A0 * (long)(int)c.V1;
                                    c.LO = (uint)mult5;
                                    c.HI = (uint)(mult5 >> 32);
                                    
                                    psMem.WriteU32(c.SP + 56, c.V1);
                                    c.V1 = (uint)(short)psMem.ReadU16(c.S2 + 4);
                                    c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 32);
                                    c.A0 = c.LO;
                                    c.V1 = c.V1 - c.V0;
                                    var mult6 = (long)(int)c.A1 * (long)(int)c.V1;
                                    c.LO = (uint)mult6;
                                    c.HI = (uint)(mult6 >> 32);
                                    
                                    c.T1 = c.LO;
                                    c.V0 = c.A0 - c.T1;
                                    c.V0 = ((int)c.V0 < -3) ? 1U : 0;
                                    psMem.WriteU32(c.SP + 64, c.V1);
                                    insideAll = c.V0 == 0;
                                }
                            }
                            
                            if (insideAll)
                            {
                                // Fourth edge
                                c.A1 = (uint)(short)psMem.ReadU16(c.S0 + 4);
                                c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 20);
                                c.A1 = c.A1 - c.V0;
                                psMem.WriteU32(c.SP + 40, c.A1);
                                
                                c.A0 = (uint)(short)psMem.ReadU16(c.S0 + 8);
                                c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 24);
                                c.A0 = c.A0 - c.V0;
                                psMem.WriteU32(c.SP + 48, c.A0);
                                
                                c.V1 = (uint)(short)psMem.ReadU16(c.S2);
                                c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 20);
                                c.V1 = c.V1 - c.V0;
                                var mult7 = (long)(int)c.A0 * (long)(int)c.V1;
                                c.LO = (uint)mult7;
                                c.HI = (uint)(mult7 >> 32);
                                
                                psMem.WriteU32(c.SP + 56, c.V1);
                                c.V1 = (uint)(short)psMem.ReadU16(c.S2 + 4);
                                c.V0 = (uint)(short)psMem.ReadU16(c.S0 + 24);
                                c.A0 = c.LO;
                                c.V1 = c.V1 - c.V0;
                                var mult8 = (long)(int)c.A1 * (long)(int)c.V1;
                                c.LO = (uint)mult8;
                                c.HI = (uint)(mult8 >> 32);
                                psMem.WriteU32(c.SP + 64, c.V1);
                                
                                c.T1 = c.LO;
                                c.V0 = c.A0 - c.T1;
                                c.V0 = ((int)c.V0 < -3) ? 1U : 0;
                                c.V0 = c.V0 ^ 1;
                            }
                            else
                            {
                                // A failure on any of the first three edges skips the fourth test
                                // and reports a miss.
                                c.V0 = 0;
                            }
                        }
                    }
                    
                    // A0 = object +16 is the first argument for func_8004BBCC. It is set even when
                    // the point missed, but it is only used on a hit.
                    c.A0 = c.S1 + 16;
                    
                    if (c.V0 != 0)
                    {
                        c.A1 = c.S0;
                        c.RA = 0x800537E0;
                        // func_8004BBCC gets the object's +16 address and the entry. Its V0 minus
                        // the object's word at +524 becomes the candidate A2.
                        func_8004BBCC(c, m);
                        
                        c.V1 = psMem.ReadU32(c.S1 + 524);
                        // Every entry that passes the test is recorded at object +504, whether or
                        // not its candidate is stored later.
                        psMem.WriteU32(c.S1 + 504, c.S0);
                        
                        c.A1 = psMem.ReadU16(c.S0 + 18);
                        c.A2 = c.V0 - c.V1;
                        c.V0 = 0xFFFF;
                        c.A0 = c.S0;
                        
                        // The attribute halfword is the entry's own +18 unless that is 0xFFFF.
                        // Otherwise it is the halfword at +0, taken after following links when bit
                        // 7 of byte +1 is clear.
                        if (c.A1 != c.V0)
                        {
                            c.V0 = c.A1;
                        }
                        else
                        {
                            // When bit 7 of byte +1 is set, the halfword at +0 of this entry is
                            // used directly, without following links.
                            c.V0 = psMem.ReadU8(c.S0 + 1);
                            c.V0 = c.V0 >> 7;
                            
                            if (c.V0 == 0)
                            {
                                // Follow links until an entry above 0x7FFF
                                c.A1 = 0x800A0000;
                                c.A1 = psMem.ReadU32(c.A1 + 5260);
                                c.A3 = 0x7FFF;
                                
                                // Each step treats the halfword at +0 as the index of the next
                                // 52-byte entry and stops at the first entry whose +0 halfword
                                // exceeds 0x7FFF; that halfword is then the attribute. There is no
                                // step limit, so the chain has to reach such an entry.
                                do
                                {
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = psMem.ReadU16(c.A0);
                                    c.V1 = c.V0 << 1;
                                    c.V1 = c.V1 + c.V0;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.V1 + c.V0;
                                    c.V1 = c.V1 << 2;
                                    c.A0 = c.A1 + c.V1;
                                    c.V0 = psMem.ReadU16(c.A0);
                                    c.V0 = (c.A3 < c.V0) ? 1U : 0;
                                }
                                while (c.V0 == 0);
                            }
                            
                            c.V0 = psMem.ReadU16(c.A0);
                        }
                        
                        // The low byte of the attribute is the code used below, also kept in A3.
                        // Bit 0x4000 selects which caller word the code is compared against; for
                        // example, 0x4012 takes the flagged branch with code 0x12.
                        c.V1 = c.V0 & 0xFF;
                        c.V0 = c.V0 & 0x4000;
                        c.A3 = c.V1;
                        
                        if (c.V0 != 0)
                        {
                            // Has special flag
                            c.V0 = psMem.ReadU32(c.S3);
                            c.A0 = c.V1;
                            
                            if (c.V0 != c.A0)
                            {
                                psMem.WriteU32(c.S3, c.A0);
                                
                                c.V0 = 0x800A0000;
                                c.V0 = psMem.ReadU32(c.V0 + 3500);
                                c.V1 = psMem.ReadU32(c.V0 + 72);
                                c.V0 = c.A0 << 4;
                                c.V0 = c.V0 + c.V1;
                                c.A0 = psMem.ReadU8(c.V0 + 4);
                                c.V1 = psMem.ReadU32(c.S5);
                                
                                // The word at A1 (S5) is replaced by record byte +4 only when it
                                // matches neither byte +4 nor byte +5; either of those two values
                                // is kept as it is.
                                if (c.A0 != c.V1)
                                {
                                    c.V0 = psMem.ReadU8(c.V0 + 5);
                                    
                                    if (c.V0 != c.V1)
                                        psMem.WriteU32(c.S5, c.A0);
                                }
                            }
                        }
                        else
                        {
                            // Unflagged branch: the code is compared with the word at A1 (S5)
                            // instead and, when different, written there. Its 32-byte record in
                            // the table at word +64 of the same global object then decides whether
                            // the word at A2 is reset.
                            c.V0 = psMem.ReadU32(c.S5);
                            c.A1 = c.V1;
                            c.A0 = 0;
                            
                            if (c.V0 != c.A1)
                            {
                                psMem.WriteU32(c.S5, c.A1);
                                
                                c.V0 = 0x800A0000;
                                c.V0 = psMem.ReadU32(c.V0 + 3500);
                                c.V1 = psMem.ReadU32(c.V0 + 64);
                                c.V0 = c.A1 << 5;
                                c.A1 = c.V0 + c.V1;
                                c.V1 = c.A1 + c.A0;
                                
                                while (true)
                                {
                                    // Scans slots i = 0..3. A 0xFF in byte +18+i ends the scan as
                                    // not found; a byte +14+i equal to the word at A2 ends it as
                                    // found with A0 = i; four misses also leave A0 = 4. Example:
                                    // with +14 = 7, +15 = 9 and +20 = 0xFF, a word of 9 is found
                                    // at i = 1, and a word of 5 hits 0xFF at i = 2.
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = psMem.ReadU8(c.V1 + 18);
                                    
                                    if (c.V0 == c.S7)
                                    {
                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                        c.A0 = 4;
                                        c.V0 = 4;
                                        break;
                                    }
                                    
                                    // V1 is reused for the slot byte here and recomputed as the
                                    // slot address further down.
                                    c.V1 = psMem.ReadU8(c.V1 + 14);
                                    c.V0 = psMem.ReadU32(c.S3);
                                    
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = 4;
                                        break;
                                    }
                                    
                                    c.A0 = c.A0 + 1;
                                    c.V0 = ((int)c.A0 < 4) ? 1U : 0;
                                    c.V1 = c.A1 + c.A0;
                                    
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 4;
                                        break;
                                    }
                                }
                                
                                // A0 == 4 means the word at A2 was not found, so it falls back to
                                // the record's first slot byte at +14; in the example above, 5
                                // becomes 7.
                                if (c.A0 == c.V0)
                                {
                                    c.V0 = 0x800A0000;
                                    c.V0 = psMem.ReadU32(c.V0 + 3500);
                                    c.V1 = psMem.ReadU32(c.V0 + 64);
                                    c.V0 = c.A3 << 5;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = psMem.ReadU8(c.V0 + 14);
                                    psMem.WriteU32(c.S3, c.V0);
                                }
                            }
                        }
                        
                        // The candidate is capped at the object's word at +544, then folded into
                        // the running minimum S4.
                        c.V1 = psMem.ReadU32(c.S1 + 544);
                        c.V0 = ((int)c.V1 < (int)c.A2) ? 1U : 0;
                        
                        if (c.V0 != 0)
                            c.A2 = c.V1;
                        
                        c.V0 = ((int)c.A2 < (int)c.S4) ? 1U : 0;
                        
                        if (c.V0 != 0)
                            c.S4 = c.A2;
                        
                        c.V0 = psMem.ReadU32(c.S1 + 540);
                        // The candidate is stored when word +540 is zero, when word +544 is
                        // 0x7FFFFFFF, or when the candidate is below the word at +20.
                        bool storeHeight = true;
                        
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x7FFF0000;
                        }
                        else
                        {
                            c.V0 = 0x7FFF0000;
                            c.V0 = c.V0 | 0xFFFF;
                            
                            if (c.V1 != c.V0)
                            {
                                c.V0 = psMem.ReadU32(c.S1 + 20);
                                c.V0 = ((int)c.A2 < (int)c.V0) ? 1U : 0;
                                
                                if (c.V0 == 0)
                                    storeHeight = false;
                            }
                        }
                        
                        if (storeHeight)
                        {
                            c.V0 = psMem.ReadU32(c.S1 + 544);
                            // S4 is overwritten with the stored candidate even if an earlier
                            // candidate was lower; later candidates still fold into it by minimum.
                            // Word +540 is cleared on every store.
                            c.S4 = c.A2;
                            psMem.WriteU32(c.S1 + 56, c.A2);
                            psMem.WriteU32(c.S1 + 540, 0);
                            
                            // When the candidate differs from word +544, func_800556E4 is called
                            // with object +508 and entry +4, and the entry is recorded at both
                            // +500 and +504. When the two are equal, the three words +548..+556
                            // are copied to +508..+516 instead.
                            if (c.V0 != c.A2)
                            {
                                c.A0 = c.S1 + 508;
                                c.A1 = c.S0 + 4;
                                c.RA = 0x800539F8;
                                func_800556E4(c, m);
                                psMem.WriteU32(c.S1 + 500, c.S0);
                                psMem.WriteU32(c.S1 + 504, c.S0);
                            }
                            else
                            {
                                c.V0 = psMem.ReadU32(c.S1 + 548);
                                c.V1 = psMem.ReadU32(c.S1 + 552);
                                c.A0 = psMem.ReadU32(c.S1 + 556);
                                psMem.WriteU32(c.S1 + 508, c.V0);
                                psMem.WriteU32(c.S1 + 512, c.V1);
                                psMem.WriteU32(c.S1 + 516, c.A0);
                            }
                            
                            c.V0 = psMem.ReadU32(c.S1 + 512);
                            
                            // The vector is then kept with its middle word not positive: (3, 5,
                            // -2) becomes (-3, -5, 2), while (3, -5, 2) stays as it is.
                            if ((int)c.V0 > 0)
                            {
                                c.V0 = psMem.ReadU32(c.S1 + 508);
                                c.V1 = psMem.ReadU32(c.S1 + 512);
                                c.A0 = psMem.ReadU32(c.S1 + 516);
                                c.V0 = 0 - c.V0;
                                c.V1 = 0 - c.V1;
                                c.A0 = 0 - c.A0;
                                psMem.WriteU32(c.S1 + 508, c.V0);
                                psMem.WriteU32(c.S1 + 512, c.V1);
                                psMem.WriteU32(c.S1 + 516, c.A0);
                            }
                        }
                    }
                    
                    // The next index comes from the entry's halfword at +48; 0xFFFF ends the walk
                    // for this probe.
                    c.A1 = psMem.ReadU16(c.S0 + 48);
                    c.V0 = 0xFFFF;
                    
                    if (c.A1 == c.V0)
                    {
                        listEnded = true;
                        break;
                    }
                    
                    c.A0 = c.A1 & 0xFFFF;
                }
                
                if (listEnded)
                    c.A0 = c.A1 & 0xFFFF;
            }
            
            // Loop counter increment
            c.S6 = c.S6 + 1;
            // After three probes the loop exits. S4 still at 0x7FFFFFFF means no candidate lowered
            // it.
            c.V0 = ((int)c.S6 < 3) ? 1U : 0;
            
            if (c.V0 == 0)
                break;
            
            c.V0 = 0x7FFF0000;
        }
        
        c.V0 = 0x7FFF0000;
        c.V0 = c.V0 | 0xFFFF;
        c.V1 = 0x380;
        bool resultLoaded = false;
        
        if (c.S4 == c.V0)
        {
            // No surface found under the probe points
            c.A0 = psMem.ReadU32(c.S1 + 544);
            c.At = 0x800A0000;
            // The global at 0x800A0000 + 5588 is cleared here, marking this call as one without a
            // candidate.
            psMem.WriteU32(c.At + 5588, 0);
            c.A1 = psMem.ReadU32(c.S1 + 500);
            c.V0 = psMem.ReadU16(c.A1 + 2);
            // When halfword +2 of the entry at object +500, masked with 0xF80, equals 0x380 and
            // word +544 is not 0x7FFFFFFF, that entry becomes current at +504. Word +544 then
            // serves as the value A2, and the probe calls are skipped.
            c.V0 = c.V0 & 0xF80;
            bool skipProbe = false;
            
            if (c.V0 == c.V1)
            {
                c.A2 = c.A0;
                
                if (c.A0 != c.S4)
                {
                    psMem.WriteU32(c.S1 + 504, c.A1);
                    skipProbe = true;
                }
            }
            
            if (!skipProbe)
            {
                // The call and clamp paths need a current entry at +504 and the global byte at
                // 0x800A0000 + 5072 not equal to 5; if either check fails, func_80026744 supplies
                // A2.
                c.A0 = psMem.ReadU32(c.S1 + 504);
                c.V0 = 5;
                
                if (c.A0 != 0)
                {
                    c.V1 = 0x800A0000;
                    c.V1 = psMem.ReadU8(c.V1 + 5072);
                    
                    if (c.V1 != c.V0)
                    {
                        // The word at GP + 2648 chooses between the call path (nonzero) and the
                        // corner-range clamp (zero).
                        c.V0 = psMem.ReadU32(c.GP + 2648);
                        c.A1 = c.S1 + 28;
                        
                        if (c.V0 != 0)
                        {
                            c.A2 = c.S1 + 16;
                            c.A3 = c.SP + 40;
                            c.RA = 0x80053AD8;
                            // func_800561AC receives the current entry (A0 still holds the +504
                            // word), the object's +28 and +16 addresses, and the stack scratch at
                            // SP+40.
                            func_800561AC(c, m);
                            
                            c.V0 = psMem.ReadU32(c.S1 + 28);
                            c.V1 = psMem.ReadU32(c.S1 + 36);
                            // The approximate length of (word +28, word +36) is the larger
                            // absolute value plus half the smaller. Example: 0x80000 and 0x80000
                            // give 0x80000 + 0x40000 = 0xC0000.
                            c.A0 = c.V0;
                            
                            if ((int)c.V0 < 0)
                                c.A0 = 0 - c.A0;
                            
                            if ((int)c.V1 < 0)
                                c.V1 = 0 - c.V1;
                            
                            c.V0 = ((int)c.V1 < (int)c.A0) ? 1U : 0;
                            
                            if (c.V0 != 0)
                            {
                                c.V0 = (uint)((int)c.V1 >> 1);
                                c.V1 = c.A0 + c.V0;
                            }
                            else
                            {
                                c.V0 = (uint)((int)c.A0 >> 1);
                                c.V1 = c.V1 + c.V0;
                            }
                            
                            // Only a length above 0x80000 triggers scaling; an equal or smaller
                            // length leaves both words alone.
                            c.A0 = 0x80000;
                            c.V0 = ((int)c.A0 < (int)c.V1) ? 1U : 0;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            
                            if (c.V0 != 0)
                            {
                                c.T0 = psMem.ReadU32(c.S1 + 28);
                                
                                // Because the length exceeds 0x80000 here, the divisor length >>
                                // 16 is at least 8. For 0xC0000 the divisor is 12 and the quotient
                                // is 0x80000 / 12 = 43690.
                                if (c.V1 != 0)
                                {
                                    if (c.A0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                                    {
                                        c.LO = 0x80000000;
                                        c.HI = 0;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.A0 / (int)c.V1);
                                        c.HI = (uint)((int)c.A0 % (int)c.V1);
                                    }
                                }
                                
                                if (c.V1 == 0)
                                    Bios.Break(c, m);
                                
                                c.At = 0xFFFFFFFF;
                                
                                if (c.V1 != c.At)
                                {
                                    c.At = 0x80000000;
                                }
                                else
                                {
                                    c.At = 0x80000000;
                                    
                                    if (c.A0 == c.At)
                                        Bios.Break(c, m);
                                }
                                
                                c.V1 = c.LO;
                                // The 64-bit product is shifted right by 16 by joining LO >> 16
                                // with HI << 16, so the word is multiplied by quotient / 65536.
                                // With 43690, 0x80000 becomes 43690 * 8 = 349520, about two thirds
                                // of the original.
                                var mult9 = (long)(int)c.V1 * (long)(int)c.T0;
                                c.LO = (uint)mult9;
                                c.HI = (uint)(mult9 >> 32);
                                c.T4 = c.LO;
                                c.T5 = c.HI;
                                c.T4 = c.T4 >> 16;
                                c.T5 = c.T5 << 16;
                                c.V0 = c.T4 + c.T5;
                                // The same factor is applied to word +36, which keeps the ratio of
                                // the two words.
                                c.T0 = psMem.ReadU32(c.S1 + 36);
                                psMem.WriteU32(c.S1 + 28, c.V0);
                                
                                var mult10 = (long)(int)c.V1 * (long)(int)c.T0;
                                c.LO = (uint)mult10;
                                c.HI = (uint)(mult10 >> 32);
                                c.T4 = c.LO;
                                c.T5 = c.HI;
                                c.T4 = c.T4 >> 16;
                                c.T5 = c.T5 << 16;
                                c.V0 = c.T4 + c.T5;
                                psMem.WriteU32(c.S1 + 36, c.V0);
                            }
                            
                            c.A0 = c.S1 + 28;
                            c.A1 = c.SP + 40;
                            c.A2 = 0x20000;
                            c.RA = 0x80053BA8;
                            // func_80052D64 then takes the object's +28 address, the scratch at
                            // SP+40 and 0x20000.
                            func_80052D64(c, m);
                        }
                        else
                        {
                            // Clamp position to the surface bounds
                            c.V1 = (uint)(short)psMem.ReadU16(c.A0 + 4);
                            c.A0 = (uint)(short)psMem.ReadU16(c.A0 + 28);
                            c.V0 = ((int)c.V1 < (int)c.A0) ? 1U : 0;
                            c.A2 = c.V1 << 16;
                            
                            if (c.V0 == 0)
                            {
                                c.A2 = c.A0 << 16;
                                c.A0 = c.V1 << 16;
                            }
                            else
                            {
                                c.A0 = c.A0 << 16;
                            }
                            
                            c.V0 = psMem.ReadU32(c.S1 + 504);
                            c.A1 = (uint)(short)psMem.ReadU16(c.V0 + 8);
                            c.V1 = (uint)(short)psMem.ReadU16(c.V0 + 32);
                            c.V0 = ((int)c.A1 < (int)c.V1) ? 1U : 0;
                            c.A3 = c.A1 << 16;
                            
                            if (c.V0 == 0)
                            {
                                c.A3 = c.V1 << 16;
                                c.A1 = c.A1 << 16;
                            }
                            else
                            {
                                c.A1 = c.V1 << 16;
                            }
                            
                            // A position below the range moves to min + 0x10000 and one above it
                            // moves to max - 0x10000. The matching word (+28 for x, +36 for z) is
                            // zeroed only when its sign points further out. Example: with x
                            // corners 10 and 40, word +16 = 0x90000 becomes 0xB0000, and a
                            // negative +28 becomes 0.
                            c.V0 = psMem.ReadU32(c.S1 + 16);
                            c.V0 = ((int)c.V0 < (int)c.A2) ? 1U : 0;
                            
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x10000;
                                c.V1 = psMem.ReadU32(c.S1 + 28);
                                c.V0 = c.A2 + c.V0;
                                psMem.WriteU32(c.S1 + 16, c.V0);
                                
                                if ((int)c.V1 < 0)
                                    psMem.WriteU32(c.S1 + 28, 0);
                            }
                            else
                            {
                                c.V0 = 0x10000;
                            }
                            
                            // The upper check re-reads word +16. When max - min is under 0x10000,
                            // a value just raised to min + 0x10000 is then pulled down to max -
                            // 0x10000.
                            c.V0 = psMem.ReadU32(c.S1 + 16);
                            c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0;
                            
                            if (c.V0 != 0)
                            {
                                c.V0 = 0xFFFF0000;
                                c.V1 = psMem.ReadU32(c.S1 + 28);
                                c.V0 = c.A0 + c.V0;
                                psMem.WriteU32(c.S1 + 16, c.V0);
                                
                                if ((int)c.V1 > 0)
                                    psMem.WriteU32(c.S1 + 28, 0);
                            }
                            else
                            {
                                c.V0 = 0xFFFF0000;
                            }
                            
                            c.V0 = psMem.ReadU32(c.S1 + 24);
                            c.V0 = ((int)c.V0 < (int)c.A3) ? 1U : 0;
                            
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x10000;
                                c.V1 = psMem.ReadU32(c.S1 + 36);
                                c.V0 = c.A3 + c.V0;
                                psMem.WriteU32(c.S1 + 24, c.V0);
                                
                                if ((int)c.V1 < 0)
                                    psMem.WriteU32(c.S1 + 36, 0);
                            }
                            else
                            {
                                c.V0 = 0x10000;
                            }
                            
                            c.V0 = psMem.ReadU32(c.S1 + 24);
                            c.V0 = ((int)c.A1 < (int)c.V0) ? 1U : 0;
                            
                            if (c.V0 != 0)
                            {
                                c.V0 = 0xFFFF0000;
                                c.V1 = psMem.ReadU32(c.S1 + 36);
                                c.V0 = c.A1 + c.V0;
                                psMem.WriteU32(c.S1 + 24, c.V0);
                                
                                if ((int)c.V1 > 0)
                                    psMem.WriteU32(c.S1 + 36, 0);
                            }
                            else
                            {
                                c.V0 = 0xFFFF0000;
                            }
                        }
                        
                        c.A0 = psMem.ReadU32(c.S1 + 504);
                        c.A1 = (uint)(short)psMem.ReadU16(c.S1 + 18);
                        c.A2 = (uint)(short)psMem.ReadU16(c.S1 + 26);
                        c.RA = 0x80053CBC;
                        // func_80055DE4 gets the current entry and the x and z halfwords, and its
                        // V0 is written to word +56.
                        func_80055DE4(c, m);
                        
                        c.V1 = psMem.ReadU32(c.S1 + 504);
                        c.A0 = c.V0;
                        psMem.WriteU32(c.S1 + 56, c.A0);
                        
                        // When nibble 0xF000 of entry halfword +2 is nonzero and the result is
                        // 0x7FFFFFFF, word +56 becomes word +20 minus the low 32 bits of word +32
                        // times the global word at 0x800A0000 + 6484, and +32 is cleared. A
                        // nonzero nibble with any other result keeps that result and skips the
                        // next step.
                        c.V0 = psMem.ReadU16(c.V1 + 2);
                        c.V0 = c.V0 & 0xF000;
                        bool checkHeight = true;
                        
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x7FFF0000;
                        }
                        else
                        {
                            c.V0 = 0x7FFF0000;
                            c.V0 = c.V0 | 0xFFFF;
                            
                            if (c.A0 != c.V0)
                            {
                                checkHeight = false;
                            }
                            else
                            {
                                c.V1 = psMem.ReadU32(c.S1 + 32);
                                c.V0 = 0x800A0000;
                                c.V0 = psMem.ReadU32(c.V0 + 6484);
                                var mult11 = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)mult11;
                                c.HI = (uint)(mult11 >> 32);
                                c.V0 = psMem.ReadU32(c.S1 + 20);
                                psMem.WriteU32(c.S1 + 32, 0);
                                c.T0 = c.LO;
                                c.V0 = c.V0 - c.T0;
                                psMem.WriteU32(c.S1 + 56, c.V0);
                            }
                        }
                        
                        if (checkHeight)
                        {
                            c.V1 = psMem.ReadU32(c.S1 + 56);
                            c.V0 = 0x7FFF0000;
                            c.V0 = c.V0 | 0xFFFF;
                            
                            // If word +56 is still 0x7FFFFFFF, it is replaced by the sign-extended
                            // halfword +6 of the entry at +500, shifted left 16; a halfword of -3
                            // gives 0xFFFD0000.
                            if (c.V1 == c.V0)
                            {
                                c.V0 = psMem.ReadU32(c.S1 + 500);
                                c.V0 = (uint)(short)psMem.ReadU16(c.V0 + 6);
                                c.V0 = c.V0 << 16;
                                psMem.WriteU32(c.S1 + 56, c.V0);
                            }
                        }
                        
                        c.V0 = psMem.ReadU32(c.S1 + 20);
                        c.A0 = psMem.ReadU32(c.S1 + 56);
                        c.V1 = 0xFFFF0000;
                        // This path resets the vector at +508 to (0, -0x10000, 0) and loads the
                        // operands for the final comparison directly, which bypasses the handling
                        // below.
                        psMem.WriteU32(c.S1 + 512, c.V1);
                        c.V1 = 0x20000;
                        psMem.WriteU32(c.S1 + 508, 0);
                        psMem.WriteU32(c.S1 + 516, 0);
                        resultLoaded = true;
                    }
                }
                
                if (!resultLoaded)
                {
                    c.A0 = psMem.ReadU32(c.S1 + 16);
                    c.A1 = psMem.ReadU32(c.S1 + 24);
                    c.RA = 0x80053D6C;
                    // func_80026744 receives the position words at +16 and +24, and its V0 becomes
                    // the value A2 handled below.
                    func_80026744(c, m);
                    c.A2 = c.V0;
                }
            }
            
            if (!resultLoaded)
            {
                c.V0 = psMem.ReadU32(c.S1 + 540);
                bool applyHeight = true;
                
                // A2 is applied when word +540 is zero, when word +56 is below word +20 minus
                // 0x20000, or when A2 is below word +20. Otherwise word +56 is left as it was.
                if (c.V0 == 0)
                {
                    c.V0 = 0xFFFE0000;
                }
                else
                {
                    c.V0 = 0xFFFE0000;
                    c.A0 = psMem.ReadU32(c.S1 + 20);
                    c.V1 = psMem.ReadU32(c.S1 + 56);
                    c.V0 = c.A0 + c.V0;
                    c.V1 = ((int)c.V1 < (int)c.V0) ? 1U : 0;
                    c.V0 = ((int)c.A2 < (int)c.A0) ? 1U : 0;
                    
                    if (c.V1 == 0 && c.V0 == 0)
                        applyHeight = false;
                }
                
                if (applyHeight)
                {
                    c.V0 = psMem.ReadU32(c.S1 + 544);
                    psMem.WriteU32(c.S1 + 56, c.A2);
                    psMem.WriteU32(c.S1 + 540, 0);
                    
                    // As in the hit path, a value that differs from word +544 resets the vector to
                    // (0, -0x10000, 0), and an equal one copies +548..+556.
                    if (c.V0 != c.A2)
                    {
                        c.V0 = 0xFFFF0000;
                        psMem.WriteU32(c.S1 + 508, 0);
                        psMem.WriteU32(c.S1 + 512, c.V0);
                        psMem.WriteU32(c.S1 + 516, 0);
                    }
                    else
                    {
                        c.V0 = psMem.ReadU32(c.S1 + 548);
                        c.V1 = psMem.ReadU32(c.S1 + 552);
                        c.A0 = psMem.ReadU32(c.S1 + 556);
                        psMem.WriteU32(c.S1 + 508, c.V0);
                        psMem.WriteU32(c.S1 + 512, c.V1);
                        psMem.WriteU32(c.S1 + 516, c.A0);
                    }
                }
            }
        }
        
        if (!resultLoaded)
        {
            c.V0 = psMem.ReadU32(c.S1 + 20);
            c.A0 = psMem.ReadU32(c.S1 + 56);
            c.V1 = 0x20000;
        }
        
        // The result is V0 = 1 when word +56 < word +20 + 0x20000 (signed), else 0. Example: +20 =
        // 0x100000 and +56 = 0x110000 give 0x110000 < 0x120000, so the result is 1.
        c.V0 = c.V0 + c.V1;
        c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0;
        // Restores RA and S0–S7 from the slots written on entry and releases the 112-byte frame;
        // the result stays in V0.
        c.RA = psMem.ReadU32(c.SP + 104);
        c.S7 = psMem.ReadU32(c.SP + 100);
        c.S6 = psMem.ReadU32(c.SP + 96);
        c.S5 = psMem.ReadU32(c.SP + 92);
        c.S4 = psMem.ReadU32(c.SP + 88);
        c.S3 = psMem.ReadU32(c.SP + 84);
        c.S2 = psMem.ReadU32(c.SP + 80);
        c.S1 = psMem.ReadU32(c.SP + 76);
        c.S0 = psMem.ReadU32(c.SP + 72);
        c.SP = c.SP + 112;
    }
}
