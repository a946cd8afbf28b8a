/*
 * Keeps state in fixed GP-relative words and works on it: an in-order binary-tree iterator, a
 * recursive tree walk, a four-vertex clipper against a depth limit, and a queue of 20-byte
 * records. Registers in the CpuContext carry arguments in A0-A3 and stack slots from SP+16, and
 * results come back in V0. The record count at GP+1388 is cleared by func_8007BC24, func_8007BDE8
 * and func_8007BAF0. func_8007BAF0 dispatches each record by its type word before clearing the
 * count, and func_8007BE60 reaches it last after four other calls. A 16-bit scale at GP+1392, set
 * through func_8007BEA0, is applied by func_8007BEAC as value*scale/255.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Numerics;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Returns at once without touching registers or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007B6E4(CpuContext c, IMemory m) {
        }
        
        /// <summary>
        /// Also empty: the call leaves the context and memory as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007B6EC(CpuContext c, IMemory m) {
        }
        
        /// <summary>
        /// Steps an in-order walk of a binary tree one node per call and returns that node's word
        /// at +16 in V0, or 0 when the walk is over. Nodes hold the left link at +0, the right link
        /// at +4 and a parent link at +8 that this routine writes while descending. The cursor node
        /// is the word at GP+2532 and the halfword at GP+2228 is the phase: 0 starts from the
        /// cursor as root, 1 continues, and any other value returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007B6F4(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            // A zero cursor means no tree or a finished walk; V0 stays 0.
            c.V1 = _m.ReadU32(c.GP + 2532);
            c.V0 = 0;
            
            if (c.V1 == 0) {
                return;
            }
            
            c.A0 = _m.ReadU16(c.GP + 2228);
            c.V0 = 1;
            
            // Phase 0: descend from the root through left links to the leftmost node, which comes
            // first in order.
            if (c.A0 == 0) {
                c.V0 = _m.ReadU32(c.V1);
                
                if (c.V0 != 0) {
                    // Each step stores the current node at its left child's +8 as that child's
                    // parent, then moves the cursor to the child; the loop ends at a node whose
                    // left link is zero.
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = _m.ReadU32(c.GP + 2532);
                        c.V1 = _m.ReadU32(c.V0);
                        _m.WriteU32(c.V1 + 8, c.V0);
                        c.V0 = _m.ReadU32(c.V0);
                        c.V1 = _m.ReadU32(c.V0);
                        _m.WriteU32(c.GP + 2532, c.V0);
                    } while (c.V1 != 0);
                }
                
                // Switch to phase 1 so later calls continue from the cursor instead of restarting.
                c.V1 = _m.ReadU32(c.GP + 2532);
                c.V0 = 1;
                _m.WriteU16(c.GP + 2228, (ushort)c.V0);
                c.V0 = _m.ReadU32(c.V1 + 16);
                return;
            }
            
            // Any phase other than 0 or 1 ends the call with 0 and leaves the cursor alone.
            if (c.A0 != c.V0) {
                c.V0 = 0;
                return;
            }
            
            // Phase 1 finds the successor: with a right subtree it is that subtree's leftmost
            // node, otherwise the first ancestor reached from a left child.
            c.V0 = _m.ReadU32(c.V1 + 4);
            
            // No right child: climb parent links, keeping the node just left in A0. Example: leaf
            // L under root R whose right child is Rt; from L the parent R has right link Rt, not
            // L, so the climb came from the left and R's +16 is returned.
            if (c.V0 == 0) {
                c.V0 = _m.ReadU32(c.V1 + 8);
                _m.WriteU32(c.GP + 2532, c.V0);
                c.A0 = c.V1;
                
                while (c.V0 != 0) {
                    Interrupts.Poll(c, m);
                    c.V1 = _m.ReadU32(c.GP + 2532);
                    c.V0 = _m.ReadU32(c.V1 + 4);
                    
                    // The parent's right link differs from the node we came from, so this parent
                    // has not been returned yet.
                    if (c.A0 != c.V0) {
                        c.V0 = _m.ReadU32(c.GP + 2532);
                        
                        if (c.V0 != 0) {
                            c.V0 = _m.ReadU32(c.V0 + 16);
                            return;
                        }
                        break;
                    }
                    // Came up from the right subtree, so this parent is already done; keep
                    // climbing.
                    c.V0 = _m.ReadU32(c.V1 + 8);
                    _m.WriteU32(c.GP + 2532, c.V0);
                    c.A0 = c.V1;
                }
                
                // A zero parent link ended the climb; the cursor is now 0, so later calls return 0
                // at once until it is set again.
                c.V0 = 0;
                return;
            }
            
            // Right child exists: point its parent link back at the cursor, then descend its left
            // links, recording parent links as in phase 0.
            _m.WriteU32(c.V0 + 8, c.V1);
            c.V0 = _m.ReadU32(c.V1 + 4);
            
            while (true) {
                c.V1 = _m.ReadU32(c.V0);
                _m.WriteU32(c.GP + 2532, c.V0);
                
                if (c.V1 == 0) {
                    break;
                }
                Interrupts.Poll(c, m);
                c.V0 = _m.ReadU32(c.GP + 2532);
                c.V1 = _m.ReadU32(c.V0);
                _m.WriteU32(c.V1 + 8, c.V0);
                c.V0 = _m.ReadU32(c.V0);
            }
            
            // The cursor now holds the leftmost node of the right subtree; return its payload.
            c.V0 = _m.ReadU32(c.GP + 2532);
            c.V0 = _m.ReadU32(c.V0 + 16);
            return;
        }
        
        /// <summary>
        /// Walks a binary tree depth first, the left link at +0 before the right link at +4,
        /// recursing only on nonzero links. A1 is a position, A2 a depth value and A3 a spread: a
        /// child gets the position minus or plus half the spread, depth plus 4, and half the
        /// spread. Example: A1=160, A2=0, A3=80 gives the left child 120, 4, 40 and the right child
        /// 200, 4, 40. S0-S3 and RA are saved in a 40-byte frame so each level keeps its values
        /// across the recursion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007B83C(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.SP = c.SP - 40;
            _m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            _m.WriteU32(c.SP + 32, c.RA);
            _m.WriteU32(c.SP + 28, c.S3);
            _m.WriteU32(c.SP + 24, c.S2);
            _m.WriteU32(c.SP + 20, c.S1);
            // A0 takes the left link and doubles as the node argument of the recursive call.
            c.A0 = _m.ReadU32(c.S0);
            c.S2 = c.A1;
            c.S3 = c.A2;
            c.S1 = c.A3;
            
            if (c.A0 != 0) {
                // The spread halves with an unsigned shift, so after enough levels it reaches 0
                // and children share the parent's position.
                c.A3 = c.S1 >> 1;
                c.A1 = c.S2 - c.A3;
                c.A2 = c.S3 + 4;
                c.RA = 2147989628;
                func_8007B83C(c, m);
            }
            
            // The right link is read through S0 because the recursive call above may have changed
            // A0.
            c.A0 = _m.ReadU32(c.S0 + 4);
            c.A3 = c.S1 >> 1;
            
            if (c.A0 != 0) {
                c.A1 = c.S2 + c.A3;
                c.A2 = c.S3 + 4;
                c.RA = 2147989656;
                func_8007B83C(c, m);
            }
            
            c.RA = _m.ReadU32(c.SP + 32);
            c.S3 = _m.ReadU32(c.SP + 28);
            c.S2 = _m.ReadU32(c.SP + 24);
            c.S1 = _m.ReadU32(c.SP + 20);
            c.S0 = _m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
        
        /// <summary>
        /// Clips a four-vertex polygon against the depth limit read once from GP+728, keeping the
        /// part where z is at least the limit, and writes the result at A1; V0 returns the number
        /// of vertices written. Input vertices are 8 bytes apart with signed 16-bit x, y, z at +0,
        /// +2, +4; output vertices are three halfwords, 6 bytes apart. Each edge runs from the
        /// previous vertex (T1, starting at vertex 3) to the current one (T0), so the four edges
        /// close the outline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007B8B8(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.SP = c.SP - 32;
            c.T3 = 0;
            c.T2 = _m.ReadU32(c.GP + 728);
            c.V1 = 3;
            c.T4 = 0;
            c.T0 = c.A0;
            c.T5 = c.T2;
            
            // Per edge: inside to inside writes the current vertex; inside to outside writes only
            // the crossing; outside to inside writes the crossing then the current vertex; outside
            // to outside writes nothing. Alternating inside and outside vertices give the most
            // output, 2 kept plus 4 crossings, so the buffer must hold six vertices (36 bytes).
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 << 3;
                c.T1 = c.A0 + c.V0;
                c.A3 = (uint)(short)_m.ReadU16(c.T1 + 4);
                // The previous vertex is inside when its z is not below the limit, compared as
                // signed values.
                c.V0 = (uint)((int)c.A3 < (int)c.T2 ? 1 : 0);
                
                if (c.V0 == 0) {
                    c.A2 = (uint)(short)_m.ReadU16(c.T0 + 4);
                    c.V0 = (uint)((int)c.A2 < (int)c.T2 ? 1 : 0);
                    
                    if (c.V0 == 0) {
                        // Both ends inside: copy the current vertex unchanged.
                        c.V0 = _m.ReadU16(c.T0);
                        _m.WriteU16(c.A1, (ushort)c.V0);
                        c.V0 = _m.ReadU16(c.T0 + 2);
                        c.A1 = c.A1 + 2;
                        _m.WriteU16(c.A1, (ushort)c.V0);
                        c.V0 = _m.ReadU16(c.T0 + 4);
                        c.T3 = c.T3 + 1;
                        c.A1 = c.A1 + 2;
                        _m.WriteU16(c.A1, (ushort)c.V0);
                    } else {
                        // The current vertex is outside, so the edge crosses the limit. The
                        // crossing fraction t = ((limit - prev.z) << 16) / (cur.z - prev.z) is
                        // 16.16 fixed point; the equal-z branch takes a fixed factor instead of
                        // dividing.
                        if (c.A2 == c.A3) {
                            c.V1 = c.T2 - c.A3;
                            c.A2 = 0x1000000;
                        } else {
                            c.V1 = c.T2 - c.A3;
                            c.V1 = c.V1 << 16;
                            c.V0 = c.A2 - c.A3;
                            
                            if (c.V0 != 0) {
                                if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                                }
                            }
                            
                            // Bios.Break is raised for a zero divisor or for the one signed
                            // quotient that overflows; the guarded division above skips those
                            // inputs so the C# division does not throw first.
                            if (c.V0 == 0) {
                                Bios.Break(c, m);
                            }
                            c.At = 0x80000000;
                            
                            if (c.V0 == 0xFFFFFFFF && c.V1 == c.At) {
                                Bios.Break(c, m);
                            }
                            c.A2 = c.LO;
                        }
                        
                        // Each coordinate is prev + ((cur - prev) * t >> 16), using the low 32
                        // bits of the product. Example: prev (x 0, z 10), cur (x 100, z 30), limit
                        // 20: t = (10 << 16) / 20 = 32768, x = 0 + (100 * 32768 >> 16) = 50.
                        c.V0 = (uint)(short)_m.ReadU16(c.T0);
                        c.V1 = (uint)(short)_m.ReadU16(c.T1);
                        c.V0 = c.V0 - c.V1;
                        long product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T6 = c.LO;
                        c.V0 = (uint)((int)c.T6 >> 16);
                        c.V1 = c.V1 + c.V0;
                        _m.WriteU16(c.A1, (ushort)c.V1);
                        c.V0 = (uint)(short)_m.ReadU16(c.T0 + 2);
                        c.V1 = (uint)(short)_m.ReadU16(c.T1 + 2);
                        c.V0 = c.V0 - c.V1;
                        product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T3 = c.T3 + 1;
                        c.A1 = c.A1 + 2;
                        c.T6 = c.LO;
                        c.V0 = (uint)((int)c.T6 >> 16);
                        c.V1 = c.V1 + c.V0;
                        _m.WriteU16(c.A1, (ushort)c.V1);
                        c.A1 = c.A1 + 2;
                        // The crossing point's z is the limit itself, cut to 16 bits.
                        _m.WriteU16(c.A1, (ushort)c.T5);
                    }
                    
                    c.A1 = c.A1 + 2;
                    c.V1 = c.T4;
                } else {
                    // Previous vertex outside: the edge writes output only when the current vertex
                    // is inside.
                    c.V0 = (uint)(short)_m.ReadU16(c.T0 + 4);
                    c.V0 = (uint)((int)c.V0 < (int)c.T2 ? 1 : 0);
                    c.V1 = c.T4;
                    
                    if (c.V0 == 0) {
                        c.A2 = (uint)(short)_m.ReadU16(c.T0 + 4);
                        c.V0 = (uint)((int)c.A2 < (int)c.T2 ? 1 : 0);
                        c.V1 = c.T4;
                        
                        if (c.V0 == 0) {
                            c.V0 = (uint)(short)_m.ReadU16(c.T1 + 4);
                            
                            // Same crossing computation as above, measured from the outside
                            // previous vertex toward the inside current one.
                            if (c.A2 == c.V0) {
                                c.V1 = c.T2 - c.V0;
                                c.A2 = 0x1000000;
                            } else {
                                c.V1 = c.T2 - c.V0;
                                c.V1 = c.V1 << 16;
                                c.V0 = c.A2 - c.V0;
                                
                                if (c.V0 != 0) {
                                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                                        c.LO = 0x80000000;
                                        c.HI = 0;
                                    } else {
                                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                                    }
                                }
                                
                                if (c.V0 == 0) {
                                    Bios.Break(c, m);
                                }
                                c.At = 0x80000000;
                                
                                if (c.V0 == 0xFFFFFFFF && c.V1 == c.At) {
                                    Bios.Break(c, m);
                                }
                                c.A2 = c.LO;
                            }
                            
                            c.V0 = (uint)(short)_m.ReadU16(c.T0);
                            c.V1 = (uint)(short)_m.ReadU16(c.T1);
                            c.V0 = c.V0 - c.V1;
                            long product = (long)(int)c.V0 * (long)(int)c.A2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.T6 = c.LO;
                            c.V0 = (uint)((int)c.T6 >> 16);
                            c.V1 = c.V1 + c.V0;
                            _m.WriteU16(c.A1, (ushort)c.V1);
                            c.V0 = (uint)(short)_m.ReadU16(c.T0 + 2);
                            c.V1 = (uint)(short)_m.ReadU16(c.T1 + 2);
                            c.V0 = c.V0 - c.V1;
                            product = (long)(int)c.V0 * (long)(int)c.A2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.A1 = c.A1 + 2;
                            c.T6 = c.LO;
                            c.V0 = (uint)((int)c.T6 >> 16);
                            c.V1 = c.V1 + c.V0;
                            _m.WriteU16(c.A1, (ushort)c.V1);
                            c.A1 = c.A1 + 2;
                            _m.WriteU16(c.A1, (ushort)c.T5);
                            // After the crossing point, copy the inside current vertex, so this
                            // edge adds two vertices to the count.
                            c.V0 = _m.ReadU16(c.T0);
                            c.A1 = c.A1 + 2;
                            _m.WriteU16(c.A1, (ushort)c.V0);
                            c.V0 = _m.ReadU16(c.T0 + 2);
                            c.A1 = c.A1 + 2;
                            _m.WriteU16(c.A1, (ushort)c.V0);
                            c.V0 = _m.ReadU16(c.T0 + 4);
                            c.T3 = c.T3 + 2;
                            c.A1 = c.A1 + 2;
                            _m.WriteU16(c.A1, (ushort)c.V0);
                            c.A1 = c.A1 + 2;
                            c.V1 = c.T4;
                        }
                    }
                }
                
                // T4 counts edges 0 to 3; the current index, already copied to V1, becomes the
                // next edge's previous vertex.
                c.T4 = c.T4 + 1;
                c.V0 = (uint)((int)c.T4 < 4 ? 1 : 0);
                
                if (c.V0 == 0) {
                    break;
                }
                c.T0 = c.T0 + 8;
            }
            
            c.T0 = c.T0 + 8;
            c.V0 = c.T3;
            c.SP = c.SP + 32;
            return;
        }
        
        /// <summary>
        /// Runs every queued 20-byte record in the table at 0x800B0000 - 0x6798, then empties the
        /// queue by writing 0 to the count at GP+1388. The type word at +0 picks the handler: 1
        /// calls func_8007F598, 0 calls func_8007F214 and 2 calls func_8007F3C0; other types are
        /// skipped. Each handler gets the signed halfword at +4 and the bytes at +6, +7, +8 in
        /// A0-A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BAF0(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.V0 = _m.ReadU32(c.GP + 1388);
            c.SP = c.SP - 56;
            _m.WriteU32(c.SP + 40, c.S0);
            c.S0 = 0;
            _m.WriteU32(c.SP + 48, c.RA);
            
            // A count of zero or less skips the loop but still resets the count below.
            if ((int)c.V0 <= 0) {
                _m.WriteU32(c.SP + 44, c.S1);
            } else {
                _m.WriteU32(c.SP + 44, c.S1);
                c.S1 = 0;
                
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x800B0000;
                    c.V0 = c.V0 - 0x6798;
                    // S1 is the byte offset of record S0 and grows by 20 each pass.
                    c.V1 = c.S1 + c.V0;
                    c.A0 = _m.ReadU32(c.V1);
                    c.V0 = 1;
                    
                    if (c.A0 == c.V0) {
                        c.A0 = (uint)(short)_m.ReadU16(c.V1 + 4);
                        c.A1 = _m.ReadU8(c.V1 + 6);
                        c.A2 = _m.ReadU8(c.V1 + 7);
                        c.A3 = _m.ReadU8(c.V1 + 8);
                        c.RA = 2147990460;
                        func_8007F598(c, m);
                    } else {
                        c.V0 = 2;
                        
                        if (c.A0 == 0) {
                            // Types 0 and 2 also pass stack arguments: the halfword at +10 at
                            // SP+16 and the signed halfwords at +12 and +14 at SP+20 and SP+24.
                            c.V0 = _m.ReadU16(c.V1 + 10);
                            c.A0 = (uint)(short)_m.ReadU16(c.V1 + 4);
                            c.A1 = _m.ReadU8(c.V1 + 6);
                            c.A2 = _m.ReadU8(c.V1 + 7);
                            c.A3 = _m.ReadU8(c.V1 + 8);
                            _m.WriteU32(c.SP + 16, c.V0);
                            c.V0 = (uint)(short)_m.ReadU16(c.V1 + 12);
                            _m.WriteU32(c.SP + 20, c.V0);
                            c.V0 = (uint)(short)_m.ReadU16(c.V1 + 14);
                            _m.WriteU32(c.SP + 24, c.V0);
                            // Type 0 adds a fourth stack argument at SP+28: the word at GP+732
                            // when the signed byte at +16 is nonzero, otherwise 0.
                            c.V0 = (uint)(sbyte)_m.ReadU8(c.V1 + 16);
                            
                            if (c.V0 != 0) {
                                c.V0 = _m.ReadU32(c.GP + 732);
                                _m.WriteU32(c.SP + 28, c.V0);
                            } else {
                                _m.WriteU32(c.SP + 28, 0);
                            }
                            
                            c.RA = 2147990428;
                            func_8007F214(c, m);
                        } else if (c.A0 == c.V0) {
                            c.V0 = _m.ReadU16(c.V1 + 10);
                            c.A0 = (uint)(short)_m.ReadU16(c.V1 + 4);
                            c.A1 = _m.ReadU8(c.V1 + 6);
                            c.A2 = _m.ReadU8(c.V1 + 7);
                            c.A3 = _m.ReadU8(c.V1 + 8);
                            _m.WriteU32(c.SP + 16, c.V0);
                            c.V0 = (uint)(short)_m.ReadU16(c.V1 + 12);
                            _m.WriteU32(c.SP + 20, c.V0);
                            c.V0 = (uint)(short)_m.ReadU16(c.V1 + 14);
                            _m.WriteU32(c.SP + 24, c.V0);
                            c.RA = 2147990516;
                            func_8007F3C0(c, m);
                        }
                    }
                    
                    // The count is re-read on every pass, so a handler that changes it changes how
                    // many records run.
                    c.V0 = _m.ReadU32(c.GP + 1388);
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S1 = c.S1 + 20;
                }
                
                c.S1 = c.S1 + 20;
            }
            
            _m.WriteU32(c.GP + 1388, 0);
            c.RA = _m.ReadU32(c.SP + 48);
            c.S1 = _m.ReadU32(c.SP + 44);
            c.S0 = _m.ReadU32(c.SP + 40);
            c.SP = c.SP + 56;
            return;
        }
        
        /// <summary>
        /// Calls func_8007F0C0 and func_8007EF7C, empties the record queue, sets the scale at
        /// GP+1392 to 255 so func_8007BEAC returns its input unchanged, and then calls
        /// func_8007F060 with 200.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BC24(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.SP = c.SP - 24;
            _m.WriteU32(c.SP + 16, c.RA);
            c.RA = 2147990580;
            func_8007F0C0(c, m);
            c.RA = 2147990588;
            func_8007EF7C(c, m);
            _m.WriteU32(c.GP + 1388, 0);
            c.A0 = 255;
            c.RA = 2147990600;
            func_8007BEA0(c, m);
            c.A0 = 200;
            c.RA = 2147990608;
            func_8007F060(c, m);
            c.RA = _m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        /// <summary>
        /// Forwards to func_8007F1F4, keeping RA in its own frame around the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BC60(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.SP = c.SP - 24;
            _m.WriteU32(c.SP + 16, c.RA);
            c.RA = 2147990640;
            func_8007F1F4(c, m);
            c.RA = _m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        /// <summary>
        /// Passes A0-A2 and the pointer word at 0x800A0000+5464 to func_8005C130 after calling
        /// func_8007F800 and func_8007EF7C, then walks the table at that pointer. Table words are
        /// stored in reversed byte order: +0 holds the entry count and each 8-byte entry from +4
        /// holds a record offset from the table start. For entry i it calls func_8007F6E4 with i,
        /// record+48, the swapped words at record+12 and record+16, and 1 at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BC80(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.SP = c.SP - 64;
            _m.WriteU32(c.SP + 32, c.S0);
            c.S0 = c.A0;
            _m.WriteU32(c.SP + 36, c.S1);
            c.S1 = c.A1;
            _m.WriteU32(c.SP + 40, c.S2);
            c.S2 = c.A2;
            _m.WriteU32(c.SP + 56, c.RA);
            _m.WriteU32(c.SP + 52, c.S5);
            _m.WriteU32(c.SP + 48, c.S4);
            _m.WriteU32(c.SP + 44, c.S3);
            c.RA = 2147990704;
            func_8007F800(c, m);
            c.RA = 2147990712;
            func_8007EF7C(c, m);
            c.A3 = 0x800A0000;
            c.A3 = _m.ReadU32(c.A3 + 5464);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.RA = 2147990736;
            func_8005C130(c, m);
            // The pointer is read again after func_8005C130 returns, so the walk uses whatever
            // table it points to then.
            c.S3 = 0x800A0000;
            c.S3 = _m.ReadU32(c.S3 + 5464);
            c.A1 = _m.ReadU32(c.S3);
            // Byte swap by shifts and masks: 0x03000000 becomes 0x00000003. The count is then
            // tested as signed, so zero or a negative swapped value skips the loop.
            c.V1 = 16711680;
            c.A0 = c.A1 >> 24;
            c.V0 = c.A1 >> 8;
            c.V0 = c.V0 & 65280;
            c.A0 = c.A0 | c.V0;
            c.V0 = c.A1 << 8;
            c.V0 = c.V0 & c.V1;
            c.A0 = c.A0 | c.V0;
            c.A1 = c.A1 << 24;
            c.S2 = c.A0 | c.A1;
            if ((int)c.S2 <= 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.S4 = 16711680;
                c.S5 = 1;
                c.S1 = c.S3;
                
                do {
                    Interrupts.Poll(c, m);
                    // S1 steps 8 bytes per entry; its word at +4 is the swapped offset of that
                    // entry's record.
                    c.V1 = _m.ReadU32(c.S1 + 4);
                    // A0 is the index before the increment below, sign-extended from 16 bits.
                    c.A0 = c.S0 << 16;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A1 = c.V1 >> 24;
                    c.V0 = c.V1 >> 8;
                    c.V0 = c.V0 & 65280;
                    c.A1 = c.A1 | c.V0;
                    c.V0 = c.V1 << 8;
                    c.V0 = c.V0 & c.S4;
                    c.A1 = c.A1 | c.V0;
                    c.V1 = c.V1 << 24;
                    c.A1 = c.A1 | c.V1;
                    c.A1 = c.S3 + c.A1;
                    c.V1 = _m.ReadU32(c.A1 + 12);
                    c.T0 = _m.ReadU32(c.A1 + 16);
                    c.S1 = c.S1 + 8;
                    c.S0 = c.S0 + 1;
                    c.A1 = c.A1 + 48;
                    // The fifth argument, always 1, goes in the first stack slot.
                    _m.WriteU32(c.SP + 16, c.S5);
                    c.A2 = c.V1 >> 24;
                    c.V0 = c.V1 >> 8;
                    c.V0 = c.V0 & 65280;
                    c.A2 = c.A2 | c.V0;
                    c.V0 = c.V1 << 8;
                    c.V0 = c.V0 & c.S4;
                    c.A2 = c.A2 | c.V0;
                    c.V1 = c.V1 << 24;
                    c.A2 = c.A2 | c.V1;
                    c.A3 = c.T0 >> 24;
                    c.V0 = c.T0 >> 8;
                    c.V0 = c.V0 & 65280;
                    c.A3 = c.A3 | c.V0;
                    c.V0 = c.T0 << 8;
                    c.V0 = c.V0 & c.S4;
                    c.A3 = c.A3 | c.V0;
                    c.T0 = c.T0 << 24;
                    c.A3 = c.A3 | c.T0;
                    c.RA = 2147990964;
                    func_8007F6E4(c, m);
                    c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                } while (c.V0 != 0);
            }
            
            c.RA = _m.ReadU32(c.SP + 56);
            c.S5 = _m.ReadU32(c.SP + 52);
            c.S4 = _m.ReadU32(c.SP + 48);
            c.S3 = _m.ReadU32(c.SP + 44);
            c.S2 = _m.ReadU32(c.SP + 40);
            c.S1 = _m.ReadU32(c.SP + 36);
            c.S0 = _m.ReadU32(c.SP + 32);
            c.SP = c.SP + 64;
            return;
        }
        
        /// <summary>
        /// Calls func_8008F0A0 with the address 0x800B0000 - 0x6298, 0 and 352, empties the record
        /// queue, then calls func_8007C00C, func_8007BEF8, func_8007C3DC, func_8007C6DC and
        /// func_8007EF7C in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BDE8(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = 0x800B0000;
            c.A0 = c.A0 - 0x6298;
            c.A1 = 0;
            _m.WriteU32(c.SP + 16, c.RA);
            c.A2 = 352;
            c.RA = 2147991044;
            func_8008F0A0(c, m);
            _m.WriteU32(c.GP + 1388, 0);
            c.RA = 2147991056;
            func_8007C00C(c, m);
            c.RA = 2147991064;
            func_8007BEF8(c, m);
            c.RA = 2147991072;
            func_8007C3DC(c, m);
            c.RA = 2147991080;
            func_8007C6DC(c, m);
            c.RA = 2147991088;
            func_8007EF7C(c, m);
            c.RA = _m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        /// <summary>
        /// Drains the record queue by calling func_8007BAF0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BE40(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.SP = c.SP - 24;
            _m.WriteU32(c.SP + 16, c.RA);
            c.RA = 2147991120;
            func_8007BAF0(c, m);
            c.RA = _m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        /// <summary>
        /// Calls func_8007C038, func_8007C554, func_8007C8BC and func_8007F01C, then drains the
        /// record queue last, so any records in the queue by then run before it returns and the
        /// count is left at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BE60(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.SP = c.SP - 24;
            _m.WriteU32(c.SP + 16, c.RA);
            c.RA = 2147991152;
            func_8007C038(c, m);
            c.RA = 2147991160;
            func_8007C554(c, m);
            c.RA = 2147991168;
            func_8007C8BC(c, m);
            c.RA = 2147991176;
            func_8007F01C(c, m);
            c.RA = 2147991184;
            func_8007BE40(c, m);
            c.RA = _m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        /// <summary>
        /// Stores the low 16 bits of A0 as the scale at GP+1392 read by func_8007BEAC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BEA0(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            _m.WriteU16(c.GP + 1392, (ushort)c.A0);
            return;
        }
        
        /// <summary>
        /// Returns in V0 the value A0 * scale / 255, where A0 and the scale at GP+1392 are signed
        /// 16-bit values and the quotient truncates toward zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BEAC(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.V0 = (uint)(short)_m.ReadU16(c.GP + 1392);
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            long product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = c.LO;
            // Multiplying by 0x80808081, keeping the high word, adding the dividend back, shifting
            // right by 7 and subtracting the sign bit divides by 255 without a divide. Example: A0
            // = 100, scale 128: product 12800, high word -6375, (-6375 + 12800) >> 7 = 50, sign 0,
            // so 50.
            c.V0 = 0x80800000;
            c.V0 = c.V0 | 0x8081;
            product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.HI;
            c.V0 = c.V1 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 7);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V0 = c.V0 - c.A0;
            // Only the low 16 bits are kept, sign-extended, so results beyond the signed 16-bit
            // range wrap.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            return;
        }
        
        /// <summary>
        /// Stores the low 16 bits of A0 into the halfword at GP+1396.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BEEC(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            _m.WriteU16(c.GP + 1396, (ushort)c.A0);
            return;
        }
    }
}
