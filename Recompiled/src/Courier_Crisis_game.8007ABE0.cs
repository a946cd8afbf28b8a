/*
 * Inserts the node passed in A1 into a binary tree, starting at the link slot whose address is in
 * A0, and then restores the tree's order along the path it took. At each node the descent picks
 * child link +0 or +4. Most nodes are settled by type-pair handlers or by a 2D side-of-line test
 * on vertices taken from both nodes' records. The descent stops early, and the new node is spliced
 * into the current node's place, when the current node's record short at +40 is below the new
 * node's short at +34. The path is recorded on two stacks inside a 904-byte scratch block carved
 * from a global word, which is handed back on exit. On the way back up, a child whose record short
 * at +40 exceeds its parent's is rotated above that parent.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007ABE0(CpuContext c, IMemory m) {
        var mp = (PSMemory)m;
        // Reserves a 72-byte frame. S0–S6 and RA are saved at offsets 40–68 and reloaded from the
        // same layout before return, and SP+16 holds the scratch block base for the whole call.
        c.SP -= 72u;
        mp.WriteU32(c.SP + 52u, c.S3);
        // S3 always holds the address of the link being examined, starting with the caller's slot.
        // S2 keeps the new node for the entire call.
        c.S3 = c.A0;
        mp.WriteU32(c.SP + 48u, c.S2);
        c.S2 = c.A1;
        mp.WriteU32(c.SP + 68u, c.RA);
        mp.WriteU32(c.SP + 64u, c.S6);
        mp.WriteU32(c.SP + 60u, c.S5);
        mp.WriteU32(c.SP + 56u, c.S4);
        mp.WriteU32(c.SP + 44u, c.S1);
        mp.WriteU32(c.SP + 40u, c.S0);
        // The global word is lowered by 904 to claim a scratch block, and the new value, the block
        // base, is also kept at SP+16. The final steps add 904 back.
        c.V1 = 2148270080u;
        c.V1 = c.V1 + 5780u;
        c.A0 = mp.ReadU32(c.V1);
        c.V0 = c.A0 - 904u;
        mp.WriteU32(c.V1, c.V0);
        mp.WriteU32(c.SP + 16u, c.V0);
        // Sets up two stacks in the block. base+88 holds the top pointer of a direction stack that
        // starts at base+104, and base+92 holds the top pointer of a slot stack that starts at
        // base+504; each spans 400 bytes. Example: with old value X, base = X−904, and X−816 is
        // base+88, which is set to X−800 = base+104.
        c.V0 = c.A0 - 800u;
        // S6 is the base of a byte table and S4 the base of a function-pointer table, both used by
        // the type-pair checks. S5 = 1 serves both as a true flag and as a direction value.
        c.S6 = 2148139008u;
        c.S6 = c.S6 - 28792u;
        c.S4 = 2148139008u;
        c.S4 = c.S4 - 28600u;
        c.S5 = 1u;
        mp.WriteU32(c.A0 - 816u, c.V0);
        c.V0 = c.A0 - 400u;
        mp.WriteU32(c.A0 - 812u, c.V0);
        // Set by the descent loop's exits. clearLinks means the new node was stored into an empty
        // link as a leaf; splice means it must take the current node's place.
        bool clearLinks = false;
        bool splice = false;
        while (true) {
            Interrupts.Poll(c, m);
            // Each pass saves the current node (*S3) at base+100 and loads both nodes' records
            // (node+16) for the comparisons.
            c.T1 = mp.ReadU32(c.SP + 16u);
            c.A0 = mp.ReadU32(c.S3);
            mp.WriteU32(c.T1 + 100u, c.A0);
            c.A3 = mp.ReadU32(c.A0 + 16u);
            c.A2 = mp.ReadU32(c.S2 + 16u);
            // If the current record's short at +40 is below the new record's short at +34, the
            // result is 3, meaning splice here, and every geometry test is skipped. Example: 5 vs
            // 9 gives 3.
            c.V0 = (uint)(short)mp.ReadU16(c.A3 + 40u);
            c.V1 = (uint)(short)mp.ReadU16(c.A2 + 34u);
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = 3u;
                c.S1 = c.A0;
                // The two +20 type bytes index a byte table with 12-byte rows: entry [current*12 +
                // new]. Example: current 2 and new 5 read offset 29. The entry is read
                // sign-extended and only tested against zero.
                c.A1 = mp.ReadU8(c.S1 + 20u);
                c.T0 = mp.ReadU8(c.S2 + 20u);
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S6;
                c.V0 = c.V0 + c.T0;
                c.V0 = (uint)((sbyte)mp.ReadU8(c.V0));
                bool decided = false;
                // When that entry is zero, the mirrored entry [new*12 + current] is checked. If it
                // is also zero, no handler runs and the generic test below decides.
                if (c.V0 == 0) {
                    c.S0 = c.T1;
                    c.V0 = c.T0 << 1;
                    c.V0 = c.V0 + c.T0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S6;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = (uint)((sbyte)mp.ReadU8(c.V0));
                    if (c.V0 != 0) {
                        // The first word of the current node's record points at a block. Equality
                        // of its shorts at +4/+12, then +8/+16, picks which handler runs and which
                        // pointers it gets. Handlers here receive the new node first and the
                        // current node second, and are indexed by the new node's type.
                        c.A3 = mp.ReadU32(c.A3);
                        c.V1 = (uint)(short)mp.ReadU16(c.A3 + 4u);
                        c.V0 = (uint)(short)mp.ReadU16(c.A3 + 12u);
                        if (c.V1 != c.V0) {
                            c.A0 = c.S2;
                            c.V1 = (uint)(short)mp.ReadU16(c.A3 + 8u);
                            c.V0 = (uint)(short)mp.ReadU16(c.A3 + 16u);
                            // When both pairs differ, the handler comes from the second table and
                            // gets only the two nodes.
                            if (c.V1 != c.V0) {
                                c.V0 = c.T0 << 2;
                                c.At = 2148139008u;
                                c.At = c.At + c.V0;
                                c.V0 = mp.ReadU32(c.At - 28648u);
                                c.A0 = c.S2;
                                c.A1 = c.S1;
                                // RA is loaded with the return address the called routine expects,
                                // as a real call would set it, and the dispatcher runs the routine
                                // whose address is in V0.
                                c.RA = 2147986948u;
                                Dispatcher.Call(c, m, c.V0);
                            } else {
                                // When +8 equals +16, the handler comes from the S4 table and also
                                // receives the block addresses +12 and +20.
                                c.V0 = c.T0 << 2;
                                c.A0 = c.S2;
                                c.V0 = c.V0 + c.S4;
                                c.V0 = mp.ReadU32(c.V0);
                                c.A1 = c.S1;
                                c.A2 = c.A3 + 12u;
                                c.A3 = c.A3 + 20u;
                                c.RA = 2147986916u;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        } else {
                            // When +4 equals +12, checked before the other pair, the handler
                            // receives the block addresses +4 and +28.
                            c.A0 = c.S2;
                            c.V0 = c.T0 << 2;
                            c.V0 = c.V0 + c.S4;
                            c.V0 = mp.ReadU32(c.V0);
                            c.A1 = c.S1;
                            c.A2 = c.A3 + 4u;
                            c.A3 = c.A3 + 28u;
                            c.RA = 2147986860u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        // In this branch, a nonzero handler return fixes the result at 0 (follow
                        // link +0). A zero return leaves the result to the generic test.
                        if (c.V0 != 0) { c.V1 = 0u; decided = true; } else {
                            c.V1 = 0u;
                        }
                    }
                } else {
                    c.S0 = c.T1;
                    // Mirror of the branch above. The block comes from the new node's record, the
                    // handler is indexed by the current node's type, and its arguments are
                    // (current, new).
                    c.A3 = mp.ReadU32(c.A2);
                    c.V1 = (uint)(short)mp.ReadU16(c.A3 + 4u);
                    c.V0 = (uint)(short)mp.ReadU16(c.A3 + 12u);
                    if (c.V1 != c.V0) {
                        c.V0 = c.A1 << 2;
                        c.V1 = (uint)(short)mp.ReadU16(c.A3 + 8u);
                        c.V0 = (uint)(short)mp.ReadU16(c.A3 + 16u);
                        if (c.V1 != c.V0) {
                            c.V0 = c.A1 << 2;
                            c.At = 2148139008u;
                            c.At = c.At + c.V0;
                            c.V0 = mp.ReadU32(c.At - 28648u);
                            c.A0 = c.S1;
                            c.A1 = c.S2;
                            c.RA = 2147986752u;
                            Dispatcher.Call(c, m, c.V0);
                        } else {
                            c.V0 = c.A1 << 2;
                            c.A0 = c.S1;
                            c.V0 = c.V0 + c.S4;
                            c.V0 = mp.ReadU32(c.V0);
                            c.A1 = c.S2;
                            c.A2 = c.A3 + 12u;
                            c.A3 = c.A3 + 20u;
                            c.RA = 2147986720u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                    } else {
                        // A0 still holds the current node from the read at the top of the pass, so
                        // it is the first argument here as well.
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.S4;
                        c.V0 = mp.ReadU32(c.V0);
                        c.A1 = c.S2;
                        c.A2 = c.A3 + 4u;
                        c.A3 = c.A3 + 28u;
                        c.RA = 2147986664u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    // Here a nonzero handler return fixes the result at 1 (follow link +4).
                    if (c.V0 == 0) { c.V1 = 1u; } else {
                        c.V1 = 1u;
                        decided = true;
                    }
                }
                // Generic test. Two quick separations come first: if the current record's +44 is
                // below the new record's +38 the result is 1, and if the new record's +44 is below
                // the current record's +38 the result is 0.
                if (!decided) {
                    c.A1 = mp.ReadU32(c.S1 + 16u);
                    c.A0 = mp.ReadU32(c.S2 + 16u);
                    c.V0 = (uint)(short)mp.ReadU16(c.A1 + 44u);
                    c.V1 = (uint)(short)mp.ReadU16(c.A0 + 38u);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                    if (c.V0 != 0) { c.V1 = 1u; } else {
                    c.V1 = 1u;
                    c.V0 = (uint)(short)mp.ReadU16(c.A0 + 44u);
                    c.V1 = (uint)(short)mp.ReadU16(c.A1 + 38u);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                    if (c.V0 != 0) { c.V1 = 0u; } else {
                    c.V1 = 0u;
                    // Bytes +46 and +47 of a record each select a 6-byte vertex starting at
                    // record+4, at address record + 4 + 6*index. Example: index 2 gives record+16.
                    // The current node's pair is cached at base+32/+36 and the new node's at
                    // base+40/+44.
                    c.V1 = mp.ReadU8(c.A1 + 46u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + 4u;
                    c.V0 = c.A1 + c.V0;
                    mp.WriteU32(c.S0 + 32u, c.V0);
                    c.A0 = mp.ReadU32(c.S1 + 16u);
                    c.V1 = mp.ReadU8(c.A0 + 47u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + 4u;
                    c.A0 = c.A0 + c.V0;
                    mp.WriteU32(c.S0 + 36u, c.A0);
                    c.A0 = mp.ReadU32(c.S2 + 16u);
                    c.V1 = mp.ReadU8(c.A0 + 46u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + 4u;
                    c.A0 = c.A0 + c.V0;
                    mp.WriteU32(c.S0 + 40u, c.A0);
                    c.A0 = mp.ReadU32(c.S2 + 16u);
                    c.V1 = mp.ReadU8(c.A0 + 47u);
                    c.A1 = mp.ReadU32(c.S0 + 36u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mp.ReadU32(c.S0 + 32u);
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + 4u;
                    c.A0 = c.A0 + c.V0;
                    mp.WriteU32(c.S0 + 44u, c.A0);
                    // Computes midpoints from the shorts at vertex +0 and +4, halving with an
                    // arithmetic shift, so it rounds toward negative infinity: (10 + −3)>>1 = 3
                    // and (−3 + −4)>>1 = −4. The current midpoint goes to base+20/+24 and the new
                    // midpoint to base+26/+30.
                    c.V0 = (uint)(short)mp.ReadU16(c.V1);
                    c.V1 = (uint)(short)mp.ReadU16(c.A1);
                    c.A0 = mp.ReadU32(c.S0 + 32u);
                    c.A1 = mp.ReadU32(c.S0 + 36u);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mp.WriteU16(c.S0 + 20u, (ushort)(c.V0));
                    c.V0 = (uint)(short)mp.ReadU16(c.A0 + 4u);
                    c.V1 = (uint)(short)mp.ReadU16(c.A1 + 4u);
                    c.A0 = mp.ReadU32(c.S0 + 40u);
                    c.A1 = mp.ReadU32(c.S0 + 44u);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mp.WriteU16(c.S0 + 24u, (ushort)(c.V0));
                    c.V0 = (uint)(short)mp.ReadU16(c.A0);
                    c.V1 = (uint)(short)mp.ReadU16(c.A1);
                    c.A0 = mp.ReadU32(c.S0 + 40u);
                    c.A1 = mp.ReadU32(c.S0 + 44u);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mp.WriteU16(c.S0 + 26u, (ushort)(c.V0));
                    c.V0 = (uint)(short)mp.ReadU16(c.A0 + 4u);
                    c.V1 = (uint)(short)mp.ReadU16(c.A1 + 4u);
                    c.A2 = mp.ReadU32(c.S0 + 40u);
                    c.A0 = mp.ReadU32(c.S0 + 44u);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mp.WriteU16(c.S0 + 30u, (ushort)(c.V0));
                    // Side test. For an edge P→Q and a point R, using a = vertex+0 and b =
                    // vertex+4, it computes (Qb−Pb)(Ra−Pa) − (Qa−Pa)(Rb−Pb). Each difference is
                    // truncated to 16 bits and read as signed. This first test uses the new node's
                    // edge and the current node's midpoint.
                    c.A1 = mp.ReadU16(c.A0);
                    c.V0 = mp.ReadU16(c.A2);
                    c.A1 = c.A1 - c.V0;
                    mp.WriteU16(c.SP + 24u, (ushort)(c.A1));
                    c.V1 = mp.ReadU16(c.A0 + 4u);
                    c.V0 = mp.ReadU16(c.A2 + 4u);
                    c.V1 = c.V1 - c.V0;
                    mp.WriteU16(c.SP + 28u, (ushort)(c.V1));
                    c.A0 = mp.ReadU16(c.S0 + 20u);
                    c.V0 = mp.ReadU16(c.A2);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.A0 = c.A0 - c.V0;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult = (long)((int)c.V1) * ((int)c.V0);
                    c.LO = (uint)mult;
                    c.HI = (uint)(mult >> 32);
                    mp.WriteU16(c.SP + 32u, (ushort)(c.A0));
                    c.V1 = mp.ReadU16(c.S0 + 24u);
                    c.V0 = mp.ReadU16(c.A2 + 4u);
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.V1 = c.V1 - c.V0;
                    c.A3 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_1 = (long)((int)c.A1) * ((int)c.V0);
                    c.LO = (uint)mult_1;
                    c.HI = (uint)(mult_1 >> 32);
                    mp.WriteU16(c.SP + 36u, (ushort)(c.V1));
                    c.T0 = c.LO;
                    // ~V0 is negative exactly when V0 ≥ 0, so the flag is 1 for a non-negative
                    // result. Example: for edge (0,0)→(10,0), point (5,3) gives 0·5 − 10·3 = −30,
                    // flag 0, and point (5,−3) gives +30, flag 1.
                    c.V0 = c.A3 - c.T0;
                    c.V0 = ~(((uint)0) | c.V0);
                    c.V0 = ((int)c.V0 < 0) ? 1u : 0;
                    // base+8 receives the flag unchanged.
                    if (c.V0 == 0) { mp.WriteU32(c.S0 + 0u, c.V0);
                    mp.WriteU32(c.S0 + 8u, 0u);
                    } else {
                    mp.WriteU32(c.S0 + 0u, c.V0);
                    mp.WriteU32(c.S0 + 8u, c.S5);
                    }
                    // Second side test, using the current node's edge and the new node's midpoint.
                    // This time base+4 receives the inverted flag: 1 when the result is negative.
                    c.V1 = mp.ReadU32(c.S0 + 36u);
                    c.A2 = mp.ReadU32(c.S0 + 32u);
                    c.A1 = (uint)mp.ReadU16(c.V1);
                    c.V0 = (uint)mp.ReadU16(c.A2);
                    c.A1 = c.A1 - c.V0;
                    mp.WriteU16(c.SP + 24u, (ushort)(c.A1));
                    c.V1 = (uint)mp.ReadU16(c.V1 + 4u);
                    c.V0 = (uint)mp.ReadU16(c.A2 + 4u);
                    c.V1 = c.V1 - c.V0;
                    mp.WriteU16(c.SP + 28u, (ushort)(c.V1));
                    c.A0 = mp.ReadU16(c.S0 + 26u);
                    c.V0 = mp.ReadU16(c.A2);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.A0 = c.A0 - c.V0;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_2 = (long)((int)c.V1) * ((int)c.V0);
                    c.LO = (uint)mult_2;
                    c.HI = (uint)(mult_2 >> 32);
                    mp.WriteU16(c.SP + 32u, (ushort)(c.A0));
                    c.V1 = mp.ReadU16(c.S0 + 30u);
                    c.V0 = mp.ReadU16(c.A2 + 4u);
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.V1 = c.V1 - c.V0;
                    c.A3 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_3 = (long)((int)c.A1) * ((int)c.V0);
                    c.LO = (uint)mult_3;
                    c.HI = (uint)(mult_3 >> 32);
                    mp.WriteU16(c.SP + 36u, (ushort)(c.V1));
                    c.T0 = c.LO;
                    c.V0 = c.A3 - c.T0;
                    c.V0 = ~(((uint)0) | c.V0);
                    c.V0 = ((int)c.V0 < 0) ? 1u : 0;
                    if (c.V0 == 0) { mp.WriteU32(c.S0 + 0u, c.V0);
                    mp.WriteU32(c.S0 + 4u, c.S5);
                    } else {
                    mp.WriteU32(c.S0 + 0u, c.V0);
                    mp.WriteU32(c.S0 + 4u, 0u);
                    }
                    // If base+4 and base+8 agree, V1 already holds the agreed value and it becomes
                    // the result. Otherwise the endpoints are tested.
                    c.V1 = mp.ReadU32(c.S0 + 4u);
                    c.V0 = mp.ReadU32(c.S0 + 8u);
                    if (c.V1 != c.V0) {
                    // Tests the new node's two vertices against the current node's edge. The raw
                    // differences go to base+48 (vertex at base+40) and base+56 (vertex at
                    // base+44), and their flags to base+72 and base+76.
                    c.V1 = mp.ReadU32(c.S0 + 36u);
                    c.A2 = mp.ReadU32(c.S0 + 32u);
                    c.A1 = (uint)mp.ReadU16(c.V1);
                    c.V0 = (uint)mp.ReadU16(c.A2);
                    c.A3 = mp.ReadU32(c.S0 + 40u);
                    c.A1 = c.A1 - c.V0;
                    mp.WriteU16(c.SP + 24u, (ushort)(c.A1));
                    c.V1 = (uint)mp.ReadU16(c.V1 + 4u);
                    c.V0 = (uint)mp.ReadU16(c.A2 + 4u);
                    c.V1 = c.V1 - c.V0;
                    mp.WriteU16(c.SP + 28u, (ushort)(c.V1));
                    c.A0 = mp.ReadU16(c.A3);
                    c.V0 = mp.ReadU16(c.A2);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.A0 = c.A0 - c.V0;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_4 = (long)((int)c.V1) * ((int)c.V0);
                    c.LO = (uint)mult_4;
                    c.HI = (uint)(mult_4 >> 32);
                    mp.WriteU16(c.SP + 32u, (ushort)(c.A0));
                    c.V1 = mp.ReadU16(c.A3 + 4u);
                    c.V0 = mp.ReadU16(c.A2 + 4u);
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.V1 = c.V1 - c.V0;
                    c.T0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_5 = (long)((int)c.A1) * ((int)c.V0);
                    c.LO = (uint)mult_5;
                    c.HI = (uint)(mult_5 >> 32);
                    mp.WriteU16(c.SP + 36u, (ushort)(c.V1));
                    c.A2 = mp.ReadU32(c.S0 + 32u);
                    c.A0 = mp.ReadU32(c.S0 + 36u);
                    c.T1 = c.LO;
                    c.V1 = c.T0 - c.T1;
                    c.V0 = ~(((uint)0) | c.V1);
                    c.V0 = ((int)c.V0 < 0) ? 1u : 0;
                    mp.WriteU32(c.S0 + 48u, c.V1);
                    mp.WriteU32(c.S0 + 72u, c.V0);
                    c.A1 = (uint)mp.ReadU16(c.A0);
                    c.V0 = (uint)mp.ReadU16(c.A2);
                    c.A3 = mp.ReadU32(c.S0 + 44u);
                    c.A1 = c.A1 - c.V0;
                    mp.WriteU16(c.SP + 24u, (ushort)(c.A1));
                    c.V1 = (uint)mp.ReadU16(c.A0 + 4u);
                    c.V0 = (uint)mp.ReadU16(c.A2 + 4u);
                    c.V1 = c.V1 - c.V0;
                    mp.WriteU16(c.SP + 28u, (ushort)(c.V1));
                    c.A0 = mp.ReadU16(c.A3);
                    c.V0 = mp.ReadU16(c.A2);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.A0 = c.A0 - c.V0;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_6 = (long)((int)c.V1) * ((int)c.V0);
                    c.LO = (uint)mult_6;
                    c.HI = (uint)(mult_6 >> 32);
                    mp.WriteU16(c.SP + 32u, (ushort)(c.A0));
                    c.V1 = mp.ReadU16(c.A3 + 4u);
                    c.V0 = mp.ReadU16(c.A2 + 4u);
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.V1 = c.V1 - c.V0;
                    c.T0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_7 = (long)((int)c.A1) * ((int)c.V0);
                    c.LO = (uint)mult_7;
                    c.HI = (uint)(mult_7 >> 32);
                    mp.WriteU16(c.SP + 36u, (ushort)(c.V1));
                    c.T1 = c.LO;
                    c.V1 = c.T0 - c.T1;
                    c.V0 = ~(((uint)0) | c.V1);
                    c.V0 = ((int)c.V0 < 0) ? 1u : 0;
                    mp.WriteU32(c.S0 + 56u, c.V1);
                    mp.WriteU32(c.S0 + 76u, c.V0);
                    c.V1 = mp.ReadU32(c.S0 + 72u);
                    // If both new vertices give the same flag, the result is 1 minus that flag,
                    // the same inversion used for base+4.
                    if (c.V1 == c.V0) { c.V1 = ((c.V1 < 1u) ? 1u : 0u); } else {
                    c.V1 = ((c.V1 < 1u) ? 1u : 0u);
                    // Otherwise tests the current node's two vertices against the new node's edge.
                    // The raw values go to base+52 and base+60, and the flags to base+64 and
                    // base+68.
                    c.V1 = mp.ReadU32(c.S0 + 44u);
                    c.A2 = mp.ReadU32(c.S0 + 40u);
                    c.A1 = (uint)mp.ReadU16(c.V1);
                    c.V0 = (uint)mp.ReadU16(c.A2);
                    c.A3 = mp.ReadU32(c.S0 + 32u);
                    c.A1 = c.A1 - c.V0;
                    mp.WriteU16(c.SP + 24u, (ushort)(c.A1));
                    c.V1 = (uint)mp.ReadU16(c.V1 + 4u);
                    c.V0 = (uint)mp.ReadU16(c.A2 + 4u);
                    c.V1 = c.V1 - c.V0;
                    mp.WriteU16(c.SP + 28u, (ushort)(c.V1));
                    c.A0 = mp.ReadU16(c.A3);
                    c.V0 = mp.ReadU16(c.A2);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.A0 = c.A0 - c.V0;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_8 = (long)((int)c.V1) * ((int)c.V0);
                    c.LO = (uint)mult_8;
                    c.HI = (uint)(mult_8 >> 32);
                    mp.WriteU16(c.SP + 32u, (ushort)(c.A0));
                    c.V1 = mp.ReadU16(c.A3 + 4u);
                    c.V0 = mp.ReadU16(c.A2 + 4u);
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.V1 = c.V1 - c.V0;
                    c.T0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_9 = (long)((int)c.A1) * ((int)c.V0);
                    c.LO = (uint)mult_9;
                    c.HI = (uint)(mult_9 >> 32);
                    mp.WriteU16(c.SP + 36u, (ushort)(c.V1));
                    c.A2 = mp.ReadU32(c.S0 + 40u);
                    c.A0 = mp.ReadU32(c.S0 + 44u);
                    c.T1 = c.LO;
                    c.V1 = c.T0 - c.T1;
                    c.V0 = ~(((uint)0) | c.V1);
                    c.V0 = ((int)c.V0 < 0) ? 1u : 0;
                    mp.WriteU32(c.S0 + 52u, c.V1);
                    mp.WriteU32(c.S0 + 64u, c.V0);
                    c.A1 = (uint)mp.ReadU16(c.A0);
                    c.V0 = (uint)mp.ReadU16(c.A2);
                    c.A3 = mp.ReadU32(c.S0 + 36u);
                    c.A1 = c.A1 - c.V0;
                    mp.WriteU16(c.SP + 24u, (ushort)(c.A1));
                    c.V1 = (uint)mp.ReadU16(c.A0 + 4u);
                    c.V0 = (uint)mp.ReadU16(c.A2 + 4u);
                    c.V1 = c.V1 - c.V0;
                    mp.WriteU16(c.SP + 28u, (ushort)(c.V1));
                    c.A0 = mp.ReadU16(c.A3);
                    c.V0 = mp.ReadU16(c.A2);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.A0 = c.A0 - c.V0;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_10 = (long)((int)c.V1) * ((int)c.V0);
                    c.LO = (uint)mult_10;
                    c.HI = (uint)(mult_10 >> 32);
                    mp.WriteU16(c.SP + 32u, (ushort)(c.A0));
                    c.V1 = mp.ReadU16(c.A3 + 4u);
                    c.V0 = mp.ReadU16(c.A2 + 4u);
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.V1 = c.V1 - c.V0;
                    c.T0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult_11 = (long)((int)c.A1) * ((int)c.V0);
                    c.LO = (uint)mult_11;
                    c.HI = (uint)(mult_11 >> 32);
                    mp.WriteU16(c.SP + 36u, (ushort)(c.V1));
                    c.T1 = c.LO;
                    c.V1 = c.T0 - c.T1;
                    c.V0 = ~(((uint)0) | c.V1);
                    c.V0 = ((int)c.V0 < 0) ? 1u : 0;
                    mp.WriteU32(c.S0 + 60u, c.V1);
                    mp.WriteU32(c.S0 + 68u, c.V0);
                    c.V1 = mp.ReadU32(c.S0 + 64u);
                    // If those two flags agree, the result is that flag unchanged.
                    if (c.V1 == c.V0) { c.V1 = ((0u < c.V1) ? 1u : 0u); } else {
                    c.V1 = ((0u < c.V1) ? 1u : 0u);
                    // Final tie-break by magnitude. All four raw values are made absolute. For the
                    // current node's pair, base+52 keeps the smaller magnitude and base+80 the
                    // flag of the vertex with the larger one; on a tie the second value is kept as
                    // the minimum and the first vertex's flag is used. Example: |52| = 4 and |60|
                    // = 9 keep 4 and take flag68.
                    c.V0 = mp.ReadU32(c.S0 + 52u);
                    c.V1 = mp.ReadU32(c.S0 + 60u);
                    if ((int)c.V0 < 0) { c.V0 = 0u - c.V0; }
                    mp.WriteU32(c.S0 + 52u, c.V0);
                    c.V0 = mp.ReadU32(c.S0 + 48u);
                    if ((int)c.V1 < 0) { c.V1 = 0u - c.V1; }
                    mp.WriteU32(c.S0 + 60u, c.V1);
                    c.V1 = mp.ReadU32(c.S0 + 56u);
                    c.A0 = mp.ReadU32(c.S0 + 52u);
                    c.A1 = mp.ReadU32(c.S0 + 60u);
                    if ((int)c.V0 < 0) { c.V0 = 0u - c.V0; }
                    if ((int)c.V1 < 0) { c.V1 = 0u - c.V1; }
                    c.A0 = ((((int)c.A0 < (int)c.A1)) ? 1u : 0u);
                    mp.WriteU32(c.S0 + 48u, c.V0);
                    if (c.A0 == 0) { mp.WriteU32(c.S0 + 56u, c.V1);
                    c.V0 = mp.ReadU32(c.S0 + 64u);
                    c.V1 = mp.ReadU32(c.S0 + 60u);
                    mp.WriteU32(c.S0 + 80u, c.V0);
                    mp.WriteU32(c.S0 + 52u, c.V1);
                    } else {
                    mp.WriteU32(c.S0 + 56u, c.V1);
                    c.V0 = mp.ReadU32(c.S0 + 68u);
                    mp.WriteU32(c.S0 + 80u, c.V0);
                    }
                    // Same selection for the new node's pair into base+48 and base+84. Example:
                    // |48| = 7 and |56| = 3 is not "less", so base+84 = flag72 and base+48 = 3.
                    c.V0 = mp.ReadU32(c.S0 + 48u);
                    c.V1 = mp.ReadU32(c.S0 + 56u);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                    if (c.V0 != 0) { c.V0 = mp.ReadU32(c.S0 + 76u);
                    mp.WriteU32(c.S0 + 84u, c.V0);
                    } else {
                    c.V0 = mp.ReadU32(c.S0 + 72u);
                    mp.WriteU32(c.S0 + 84u, c.V0);
                    mp.WriteU32(c.S0 + 48u, c.V1);
                    }
                    // If the current pair's smaller magnitude is below the new pair's, the result
                    // is flag80. Otherwise it is 1 minus flag84.
                    c.V0 = mp.ReadU32(c.S0 + 52u);
                    c.V1 = mp.ReadU32(c.S0 + 48u);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                    if (c.V0 != 0) { c.V0 = mp.ReadU32(c.S0 + 80u);
                    c.V1 = ((0u < c.V0) ? 1u : 0u);
                    } else {
                    c.V0 = mp.ReadU32(c.S0 + 84u);
                    c.V1 = ((c.V0 < 1u) ? 1u : 0u);
                    }
                    }
                    }
                    }
                    }
                    }
                }
                // The result is stored at base+96. Only 0, 1 and 3 are written above.
                c.V0 = mp.ReadU32(c.SP + 16u);
                mp.WriteU32(c.V0 + 96u, c.V1);
            } else {
                c.V0 = 3u;
                mp.WriteU32(c.T1 + 96u, c.V0);
            }
            // Branches on the result. 1 descends into link +4 and 0 into link +0. Values 2 and 3
            // end the descent with splice set. A negative value, or one of 4 and up, ends the loop
            // with neither flag set.
            c.A0 = mp.ReadU32(c.SP + 16u);
            c.V1 = mp.ReadU32(c.A0 + 96u);
            if (c.V1 == c.S5) {
                c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
                // Before descending, pushes the current slot onto the slot stack and direction 2
                // onto the direction stack. Unwinding pairs the two stacks entry by entry.
                c.V1 = mp.ReadU32(c.A0 + 92u);
                c.V0 = c.V1 + 4u;
                mp.WriteU32(c.A0 + 92u, c.V0);
                mp.WriteU32(c.V1 + 0u, c.S3);
                c.V1 = mp.ReadU32(c.SP + 16u);
                c.A0 = mp.ReadU32(c.V1 + 88u);
                c.V0 = c.A0 + 4u;
                mp.WriteU32(c.V1 + 88u, c.V0);
                c.V0 = 2u;
                mp.WriteU32(c.A0 + 0u, c.V0);
                c.V0 = mp.ReadU32(c.SP + 16u);
                c.V1 = mp.ReadU32(c.V0 + 100u);
                c.V0 = mp.ReadU32(c.V1 + 4u);
                // S3 becomes the address of the current node's +4 link. If that link is empty, the
                // new node is stored there and the loop ends as a leaf insertion.
                c.S3 = c.V1 + 4u;
                if (c.V0 == 0) {
                    mp.WriteU32(c.V1 + 4u, c.S2);
                    clearLinks = true;
                    break;
                }
            } else {
                c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
                if (c.V0 != 0) {
                    if (c.V1 != 0) {
                        break;
                    }
                } else {
                    c.V0 = (((int)c.V1 < 4) ? 1u : 0u);
                    if (c.V0 != 0) {
                        splice = true;
                    }
                    break;
                }
                // The result-0 path pushes the slot and direction 1, then follows link +0. The
                // node address itself serves as the address of its +0 link.
                c.V1 = mp.ReadU32(c.A0 + 92u);
                c.V0 = c.V1 + 4u;
                mp.WriteU32(c.A0 + 92u, c.V0);
                mp.WriteU32(c.V1 + 0u, c.S3);
                c.V1 = mp.ReadU32(c.SP + 16u);
                c.A0 = mp.ReadU32(c.V1 + 88u);
                c.V0 = c.A0 + 4u;
                mp.WriteU32(c.V1 + 88u, c.V0);
                mp.WriteU32(c.A0 + 0u, c.S5);
                c.V0 = mp.ReadU32(c.SP + 16u);
                c.A0 = mp.ReadU32(c.V0 + 100u);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.S3 = c.A0;
                if (c.V0 == 0) {
                    mp.WriteU32(c.A0 + 0u, c.S2);
                    clearLinks = true;
                    break;
                }
            }
        }
        // A leaf insertion gives the new node two empty links.
        if (clearLinks) {
            mp.WriteU32(c.S2 + 0u, 0u);
            mp.WriteU32(c.S2 + 4u, 0u);
        } else if (splice) {
            // Splice: the new node takes the slot that held the current node, which S3 still
            // addresses. If the current node's +40 value is below the new one's, the current node
            // becomes the new node's +0 child and hands its +4 subtree over. Otherwise it becomes
            // the +4 child and hands over its +0 subtree.
            c.A2 = mp.ReadU32(c.SP + 16u);
            c.A1 = mp.ReadU32(c.A2 + 100u);
            c.V0 = mp.ReadU32(c.S2 + 16u);
            c.V1 = mp.ReadU32(c.A1 + 16u);
            c.A0 = (uint)(short)mp.ReadU16(c.V0 + 40u);
            c.V0 = (uint)(short)mp.ReadU16(c.V1 + 40u);
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0;
            if (c.V0 != 0) { mp.WriteU32(c.S2 + 0u, c.A1);
            c.V0 = mp.ReadU32(c.A2 + 100u);
            c.V0 = mp.ReadU32(c.V0 + 4u);
            mp.WriteU32(c.S2 + 4u, c.V0);
            c.V0 = mp.ReadU32(c.A2 + 100u);
            mp.WriteU32(c.V0 + 4u, 0u);
            } else {
            c.V0 = mp.ReadU32(c.A1 + 0u);
            mp.WriteU32(c.S2 + 0u, c.V0);
            c.V0 = mp.ReadU32(c.A2 + 100u);
            mp.WriteU32(c.S2 + 4u, c.V0);
            c.V0 = mp.ReadU32(c.A2 + 100u);
            mp.WriteU32(c.V0 + 0u, 0u);
            }
            mp.WriteU32(c.S3 + 0u, c.S2);
        }
        // Unwinding pops one slot and one direction per pass, most recent first. Both tops are
        // lowered before the emptiness check, and the loop ends once the direction top falls below
        // base+104. Example: two pushes leave the top at base+112, pops reach base+108 and
        // base+104, and the third pass exits.
        while (true) {
            c.V1 = mp.ReadU32(c.SP + 16u);
            c.V0 = mp.ReadU32(c.V1 + 88u);
            c.V0 = c.V0 - 4u;
            mp.WriteU32(c.V1 + 88u, c.V0);
            c.V0 = mp.ReadU32(c.V1 + 92u);
            c.A0 = mp.ReadU32(c.V1 + 88u);
            c.V0 = c.V0 - 4u;
            mp.WriteU32(c.V1 + 92u, c.V0);
            c.V1 = c.V1 + 104u;
            c.A0 = (c.A0 < c.V1) ? 1u : 0;
            if (c.A0 != 0) {
                break;
            }
            Interrupts.Poll(c, m);
            c.V1 = mp.ReadU32(c.SP + 16u);
            c.V0 = mp.ReadU32(c.V1 + 92u);
            // The node is read fresh through the popped slot, so the link fields it compares
            // include any rotation made on the previous pass one level lower.
            c.S3 = mp.ReadU32(c.V0 + 0u);
            c.V0 = mp.ReadU32(c.V1 + 88u);
            c.A0 = mp.ReadU32(c.S3 + 0u);
            mp.WriteU32(c.V1 + 100u, c.A0);
            c.V1 = mp.ReadU32(c.V0 + 0u);
            c.V0 = 1u;
            // Direction 1 (came through link +0). If the node's record +40 is below its +0
            // child's, a right rotation is done: the child takes the slot, the child's +4 subtree
            // becomes the node's +0, and the node becomes the child's +4.
            if (c.V1 == c.V0) { c.A1 = mp.ReadU32(c.A0 + 0u);
            c.V0 = mp.ReadU32(c.A0 + 16u);
            c.V1 = mp.ReadU32(c.A1 + 16u);
            c.V0 = (uint)(short)mp.ReadU16(c.V0 + 40u);
            c.V1 = (uint)(short)mp.ReadU16(c.V1 + 40u);
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
            if (c.V0 != 0) { mp.WriteU32(c.S3 + 0u, c.A1);
            c.A0 = mp.ReadU32(c.SP + 16u);
            c.V0 = mp.ReadU32(c.A1 + 4u);
            c.V1 = mp.ReadU32(c.A0 + 100u);
            mp.WriteU32(c.V1 + 0u, c.V0);
            c.V1 = mp.ReadU32(c.S3 + 0u);
            c.V0 = mp.ReadU32(c.A0 + 100u);
            mp.WriteU32(c.V1 + 4u, c.V0);
                }
            }
            c.A0 = mp.ReadU32(c.SP + 16u);
            c.V0 = mp.ReadU32(c.A0 + 88u);
            c.V1 = mp.ReadU32(c.V0 + 0u);
            c.V0 = 2u;
            // Direction 2 is the mirror case: a left rotation through link +4, where the child's
            // +0 subtree moves to the node's +4 and the node becomes the child's +0.
            if (c.V1 == c.V0) { c.V0 = mp.ReadU32(c.A0 + 100u);
            c.A1 = mp.ReadU32(c.V0 + 4u);
            c.V0 = mp.ReadU32(c.V0 + 16u);
            c.V1 = mp.ReadU32(c.A1 + 16u);
            c.V0 = (uint)(short)mp.ReadU16(c.V0 + 40u);
            c.V1 = (uint)(short)mp.ReadU16(c.V1 + 40u);
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
            if (c.V0 != 0) { mp.WriteU32(c.S3 + 0u, c.A1);
            c.A0 = mp.ReadU32(c.SP + 16u);
            c.V0 = mp.ReadU32(c.A1 + 0u);
            c.V1 = mp.ReadU32(c.A0 + 100u);
            mp.WriteU32(c.V1 + 4u, c.V0);
            c.V1 = mp.ReadU32(c.S3 + 0u);
            c.V0 = mp.ReadU32(c.A0 + 100u);
            mp.WriteU32(c.V1 + 0u, c.V0);
                }
            }
        }
        // Hands the scratch block back by adding 904 to the global word, then restores the saved
        // registers and releases the frame.
        c.V1 = 2148270080u;
        c.V1 = c.V1 + 5780u;
        c.V0 = mp.ReadU32(c.V1);
        c.V0 = c.V0 + 904u;
        mp.WriteU32(c.V1, c.V0);
        c.RA = mp.ReadU32(c.SP + 68u);
        c.S6 = mp.ReadU32(c.SP + 64u);
        c.S5 = mp.ReadU32(c.SP + 60u);
        c.S4 = mp.ReadU32(c.SP + 56u);
        c.S3 = mp.ReadU32(c.SP + 52u);
        c.S2 = mp.ReadU32(c.SP + 48u);
        c.S1 = mp.ReadU32(c.SP + 44u);
        c.S0 = mp.ReadU32(c.SP + 40u);
        c.SP = c.SP + 72u;
        return;
    }
}
