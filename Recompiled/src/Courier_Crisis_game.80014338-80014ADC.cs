/*
 * Game routines that work on a CpuContext register file and PSMemory. The first releases an object
 * by handing its linked data to other routines and pushing memory blocks onto a shared singly
 * linked list. The rest are fixed-point geometry helpers: one picks one of several fixed 16-bit
 * values from two thresholds, one derives a value from two points via catan, one intersects two 2D
 * segments, and three interpolate 16-bit points. Arguments arrive in A0–A3, plus stack words for
 * the intersection test, and results come back in V0 or through memory. The two functions that
 * call others save RA, and any S registers they use, in a stack frame and restore them before
 * returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Releases the object whose address arrives in A0, doing nothing when it is 0. A non-zero
        /// halfword at offset 50 selects a 52-byte record. That record's flags decide which linked
        /// values go to func_8002B378 and func_8006DF38, and whether func_80014064 is called. Its
        /// memory blocks and finally the object itself are then pushed onto the list whose head
        /// word is at 2148139008+5988.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014338(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // S0–S2 hold the record pointer, the object pointer and a skip flag across calls that
            // may change those registers, and each call overwrites RA, so all four are saved in
            // the 32-byte frame.
            c.SP = c.SP - 32u; // addiu $29, $29, -32
            a.WriteU32(c.SP + 20u, c.S1); // sw $17, 20($29)
            c.S1 = c.A0; // move $17, $4
            a.WriteU32(c.SP + 24u, c.S2); // sw $18, 24($29)
            // S2 becomes 1 only when the record's 0x80 flag is set, and that suppresses the
            // func_80014064 call below.
            c.S2 = 0u; // move $18, $0
            a.WriteU32(c.SP + 28u, c.RA); // sw $31, 28($29)
            a.WriteU32(c.SP + 16u, c.S0); // sw $16, 16($29)
            if(c.S1 != 0u)
            {
                // The halfword at offset 50 is a 1-based record number; 0 means the object has no
                // record.
                c.V0 = a.ReadU16(c.S1 + 50u); // lhu $2, 50($17)
                if(c.V0 == 0u)
                {
                    c.V0 = c.V0 - 1u;
                    // With no record, only the object's word at offset 44 is passed to
                    // func_8002B378, and only when non-zero. Control then reaches func_80014064
                    // and the final push, because S2 is still 0.
                    c.A0 = a.ReadU32(c.S1 + 44u); // lw $4, 44($17)
                    if(c.A0 != 0u)
                    {
                        c.RA = 0x80014480u;
                        func_8002B378(c, m);
                    }
                }
                else
                {
                    c.V0 = c.V0 - 1u;
                    // Index = number minus 1, masked to 16 bits. Indexes above 32767 leave S0 at
                    // 0, so no record address is computed.
                    c.A0 = c.V0 & 65535u; // andi $4, $2, 65535
                    c.V0 = 32767u;
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    c.S0 = 0u; // move $16, $0
                    if(c.V0 == 0u)
                    {
                        // Computes index*52 as ((index*2+index)*4+index)*4 and adds the array base
                        // held in the word at 2148139008+5260. For example, a stored number of 3
                        // gives index 2 and S0 = base + 104.
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0; // addu $2, $2, $4
                        c.V1 = a.ReadU32(2148139008u + 5260u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0; // addu $2, $2, $4
                        c.V0 = c.V0 << 2;
                        c.S0 = c.V1 + c.V0; // addu $16, $3, $2
                    }
                    // When bit 0x40 of the record's byte at 33 is clear, the object's word at
                    // offset 44 is passed to func_8002B378, if non-zero.
                    c.V0 = a.ReadU8(c.S0 + 33u); // lbu $2, 33($16)
                    c.V0 = c.V0 & 64u; // andi $2, $2, 64
                    if(c.V0 == 0u)
                    {
                        c.A0 = a.ReadU32(c.S1 + 44u); // lw $4, 44($17)
                        if(c.A0 != 0u)
                        {
                            c.RA = 0x800143C8u;
                            func_8002B378(c, m);
                        }
                    }
                    c.V0 = a.ReadU8(c.S0 + 33u); // lbu $2, 33($16)
                    c.V0 = c.V0 & 128u; // andi $2, $2, 128
                    if(c.V0 != 0u)
                    {
                        c.S2 = 1u; // li $18, 1
                    }
                    // A non-zero halfword at record offset 34 is passed in A0 to func_8006DF38.
                    c.A0 = a.ReadU16(c.S0 + 34u); // lhu $4, 34($16)
                    if(c.A0 != 0u)
                    {
                        c.RA = 0x800143F8u;
                        func_8006DF38(c, m);
                    }
                    // List push: the old head is read, the block becomes the new head, the old
                    // head goes into the block's first word, and the count at 2148139008+6312 goes
                    // up by one. For example, head H and count 4 become block[0]=H, head=block,
                    // count 5.
                    c.A0 = a.ReadU32(c.S0 + 44u); // lw $4, 44($16)
                    if(c.A0 != 0u)
                    {
                        c.V1 = a.ReadU32(2148139008u + 5988u);
                        c.V0 = a.ReadU32(2148139008u + 6312u);
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 5988u, c.A0);
                        c.V0 = c.V0 + 1u;
                        a.WriteU32(c.A0, c.V1); // sw $3, 0($4)
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 6312u, c.V0);
                    }
                    // The record itself is pushed the same way, so its first word is overwritten
                    // with the previous list head.
                    if(c.S0 != 0u)
                    {
                        c.V1 = a.ReadU32(2148139008u + 5988u);
                        c.V0 = a.ReadU32(2148139008u + 6312u);
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 5988u, c.S0);
                        c.V0 = c.V0 + 1u;
                        a.WriteU32(c.S0, c.V1); // sw $3, 0($16)
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 6312u, c.V0);
                    }
                    // Clearing offset 50 means a later call on the same object takes the no-record
                    // path.
                    a.WriteU16(c.S1 + 50u, (ushort)0u); // sh $0, 50($17)
                }
                // The object is passed in A0 to func_80014064 unless the record's 0x80 flag set
                // S2.
                if(c.S2 == 0u)
                {
                    c.A0 = c.S1; // move $4, $17
                    c.RA = 0x80014490u;
                    func_80014064(c, m);
                }
                // The object is pushed last, after func_80014064 has been given it. The push
                // overwrites the object's first word with the old list head.
                if(c.S1 != 0u)
                {
                    c.V1 = a.ReadU32(2148139008u + 5988u);
                    c.V0 = a.ReadU32(2148139008u + 6312u);
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 5988u, c.S1);
                    c.V0 = c.V0 + 1u;
                    a.WriteU32(c.S1, c.V1); // sw $3, 0($17)
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 6312u, c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 28u); // lw $31, 28($29)
            c.S2 = a.ReadU32(c.SP + 24u); // lw $18, 24($29)
            c.S1 = a.ReadU32(c.SP + 20u); // lw $17, 20($29)
            c.S0 = a.ReadU32(c.SP + 16u); // lw $16, 16($29)
            c.SP = c.SP + 32u; // addiu $29, $29, 32
        }

        /// <summary>
        /// Reads signed halfwords H0 (offset 0) and H4 (offset 4) from the struct at A1. It writes
        /// a halfword at A0+38 chosen by comparing H4 and then H0 against ±3784 and 1567/1568. H4
        /// is tested first, so it overrides H0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800144DC(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u); // lh $3, 4($5)
            c.A1 = (uint)(short)a.ReadU16(c.A1); // lh $5, 0($5)
            // H4 >= 3784 writes 16384 whatever H0 is.
            c.V0 = (uint)((int)c.V1 < 3784 ? 1 : 0);
            if(c.V0 == 0u)
            {
                c.V0 = 16384u;
            }
            else
            {
                // H4 <= -3784 writes -16384, stored as 0xC000.
                c.V0 = (uint)((int)c.V1 < -3783 ? 1 : 0); // slti $2, $3, -3783
                if(c.V0 != 0u)
                {
                    c.V0 = 4294950912u;
                }
                else
                {
                    // H4 is now in -3783..3783. H0 >= 3784 writes 0 and returns early.
                    c.V0 = (uint)((int)c.A1 < 3784 ? 1 : 0);
                    if(c.V0 == 0u)
                    {
                        a.WriteU16(c.A0 + 38u, (ushort)0u); // sh $0, 38($4)
                        return;
                    }
                    // H0 <= -3784 writes -32768.
                    c.V0 = (uint)((int)c.A1 < -3783 ? 1 : 0); // slti $2, $5, -3783
                    if(c.V0 != 0u)
                    {
                        c.V0 = 4294934528u;
                    }
                    else
                    {
                        // One unsigned subtract-and-compare tests 1567 <= H4 <= 3783, because
                        // values below 1567 wrap to huge unsigned numbers. H4=2000 gives 433 <
                        // 2217, which is true; H4=100 wraps, which is false.
                        c.V0 = c.V1 - 1567u;
                        c.V0 = (uint)(c.V0 < 2217u ? 1 : 0); // sltiu $2, $2, 2217
                        if(c.V0 != 0u)
                        {
                            // For H4 in 1567..3783: H0 < 1568 gives 24576, otherwise 8192. For
                            // example, H4=2000 and H0=0 gives 24576.
                            c.V0 = (uint)((int)c.A1 < 1568 ? 1 : 0); // slti $2, $5, 1568
                            c.V0 = c.V0 != 0u ? 24576u : 8192u;
                        }
                        else
                        {
                            // For H4 in -3783..1566 the cut is H0 < 1567: -24576 below it, -8192
                            // at or above it. H4=0 and H0=2000 gives -8192.
                            c.V0 = (uint)((int)c.A1 < 1567 ? 1 : 0);
                            c.V0 = c.V0 != 0u ? 4294942720u : 4294959104u;
                        }
                    }
                }
            }
            // Only the low 16 bits are stored, so negative choices land as their two's-complement
            // halfwords.
            a.WriteU16(c.A0 + 38u, (ushort)c.V0); // sh $2, 38($4)
        }

        /// <summary>
        /// Treats the upper halfwords of A0/A1 and A2/A3 as points (x0,y0) and (x1,y1). It returns
        /// in V0 a signed 16-bit value derived from dx=x1-x0 and dy=y1-y0. Axis-aligned cases use
        /// fixed values; all other cases go through catan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014558(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // RA is saved because the catan call overwrites it.
            c.SP = c.SP - 24u; // addiu $29, $29, -24
            a.WriteU32(c.SP + 16u, c.RA); // sw $31, 16($29)
            // The arithmetic shift keeps only the sign-extended upper halfword, so the low 16 bits
            // of each argument are ignored.
            c.A2 = (uint)((int)c.A2 >> 16); // sra $6, $6, 16
            c.A0 = (uint)((int)c.A0 >> 16); // sra $4, $4, 16
            c.A2 = c.A2 - c.A0; // subu $6, $6, $4
            c.A3 = (uint)((int)c.A3 >> 16); // sra $7, $7, 16
            c.A1 = (uint)((int)c.A1 >> 16); // sra $5, $5, 16
            c.V0 = c.A3 - c.A1; // subu $2, $7, $5
            // With dx=0, ~dy>>31 is all ones when dy >= 0, giving -32768, and 0 when dy < 0. A
            // zero-length pair (dx=dy=0) also yields -32768.
            if(c.A2 == 0u)
            {
                c.V0 = ~(0u | c.V0);
                c.V0 = (uint)((int)c.V0 >> 31); // sra $2, $2, 31
                c.V1 = 4294934528u;
                c.V0 = c.V0 & c.V1; // and $2, $2, $3
            }
            else if(c.V0 == 0u)
            {
                // With dy=0: dx<0 gives 16384 and dx>0 gives -16384.
                c.V0 = (int)c.A2 < 0 ? 16384u : 4294950912u;
            }
            else
            {
                // Passes dy*4096/dx, truncated, to catan. dx is non-zero here, and |dy| <= 65535
                // keeps dy<<12 away from 0x80000000, so neither trap condition can fire. For
                // example, dx=10 and dy=5 gives 2048.
                c.A0 = c.V0 << 12; // sll $4, $2, 12
                if((int)c.A2 > 0)
                {
                    if(c.A2 != 0u) { if(c.A0 == 2147483648u && c.A2 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.A0 / (int)c.A2); c.HI = (uint)((int)c.A0 % (int)c.A2); } } // div $0, $4, $6
                    if(c.A2 == 0u) Bios.Break(c, m); // teq $6, $0, 7
                    c.At = 2147483648u;
                    if(c.A2 == uint.MaxValue && c.A0 == c.At) Bios.Break(c, m); // teq $4, $1, 7
                    c.A0 = c.LO; // mflo $4
                    c.RA = 0x80014624u;
                    catan(c, m);
                    // catan's V0 times 16 is subtracted from -16384 when dx>0. The other branch
                    // subtracts it from 16384 when dx<0.
                    c.V1 = c.V0 << 4; // sll $3, $2, 4
                    c.V0 = 4294950912u;
                }
                else
                {
                    if(c.A2 != 0u) { if(c.A0 == 2147483648u && c.A2 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.A0 / (int)c.A2); c.HI = (uint)((int)c.A0 % (int)c.A2); } } // div $0, $4, $6
                    if(c.A2 == 0u) Bios.Break(c, m); // teq $6, $0, 7
                    c.At = 2147483648u;
                    if(c.A2 == uint.MaxValue && c.A0 == c.At) Bios.Break(c, m); // teq $4, $1, 7
                    c.A0 = c.LO; // mflo $4
                    c.RA = 0x800145E4u;
                    catan(c, m);
                    c.V1 = c.V0 << 4; // sll $3, $2, 4
                    c.V0 = 16384u;
                }
                c.V0 = c.V0 - c.V1; // subu $2, $2, $3
                // The shift pair wraps the difference into signed 16 bits. For example,
                // -16384-20000 = -36384 becomes 29152.
                c.V0 = c.V0 << 16; // sll $2, $2, 16
                c.V0 = (uint)((int)c.V0 >> 16); // sra $2, $2, 16
            }
            c.RA = a.ReadU32(c.SP + 16u); // lw $31, 16($29)
            c.SP = c.SP + 24u; // addiu $29, $29, 24
        }

        /// <summary>
        /// Intersects segment P1=(A0,A1)–P2=(A2,A3) with Q1–Q2, both given on the stack. Returns 0
        /// for no intersection. Returns 1 after writing the rounded meeting point through two
        /// output pointers. Returns 0xFFFFFFFF for parallel segments that pass every test, without
        /// writing anything. A bounding-box test runs first, then cross products check both line
        /// parameters without dividing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014648(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // The frame is not moved, so SP+16..36 are the caller's fifth to tenth argument words:
            // Q1=(T5,T6), Q2=(T1,T2), and output pointers T7 for x and T8 for y.
            c.T5 = a.ReadU32(c.SP + 16u); // lw $13, 16($29)
            c.T6 = a.ReadU32(c.SP + 20u); // lw $14, 20($29)
            c.T1 = a.ReadU32(c.SP + 24u); // lw $9, 24($29)
            c.T2 = a.ReadU32(c.SP + 28u); // lw $10, 28($29)
            c.T7 = a.ReadU32(c.SP + 32u); // lw $15, 32($29)
            c.T8 = a.ReadU32(c.SP + 36u); // lw $24, 36($29)
            // V1=P2x-P1x and T4=Q1x-Q2x stay full 32-bit for the later products. The box tests use
            // sign-extended 16-bit copies.
            c.V1 = c.A2 - c.A0; // subu $3, $6, $4
            c.T4 = c.T5 - c.T1; // subu $12, $13, $9
            // Orders P's x values so that A2 holds the larger and T0 the smaller.
            if((int)c.V1 >= 0)
            {
                c.V0 = c.A2 << 16;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A0 << 16;
                c.T0 = (uint)((int)c.V0 >> 16);
            }
            else
            {
                c.V0 = c.A2 << 16; // sll $2, $6, 16
                c.T0 = (uint)((int)c.V0 >> 16); // sra $8, $2, 16
                c.V0 = c.A0 << 16; // sll $2, $4, 16
                c.A2 = (uint)((int)c.V0 >> 16); // sra $6, $2, 16
            }
            // Rejects when max P.x < min Q.x or max Q.x < min P.x. The comparisons are strict, so
            // boxes that only touch still pass.
            if((int)c.T4 > 0)
            {
                c.V0 = c.T1 << 16; // sll $2, $9, 16
                c.V0 = (uint)((int)c.V0 >> 16); // sra $2, $2, 16
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt $2, $6, $2
                if(c.V0 != 0u) { c.V0 = 0u; return; }
                c.V0 = c.T5 << 16; // sll $2, $13, 16
            }
            else
            {
                c.V0 = c.T5 << 16; // sll $2, $13, 16
                c.V0 = (uint)((int)c.V0 >> 16); // sra $2, $2, 16
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt $2, $6, $2
                if(c.V0 != 0u) { c.V0 = 0u; return; }
                c.V0 = c.T1 << 16; // sll $2, $9, 16
            }
            c.V0 = (uint)((int)c.V0 >> 16); // sra $2, $2, 16
            c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0); // slt $2, $2, $8
            // T3=P2y-P1y is computed before the reject, and T0 is then reused for Q1y-Q2y. The y
            // test below mirrors the x test, with A2 as max P.y and A3 as min P.y.
            c.T3 = c.A3 - c.A1; // subu $11, $7, $5
            if(c.V0 != 0u) { c.V0 = 0u; return; }
            c.T0 = c.T6 - c.T2; // subu $8, $14, $10
            if((int)c.T3 >= 0)
            {
                c.V0 = c.A3 << 16; // sll $2, $7, 16
                c.A2 = (uint)((int)c.V0 >> 16); // sra $6, $2, 16
                c.V0 = c.A1 << 16; // sll $2, $5, 16
                c.A3 = (uint)((int)c.V0 >> 16); // sra $7, $2, 16
            }
            else
            {
                c.V0 = c.A3 << 16;
                c.A3 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A1 << 16;
                c.A2 = (uint)((int)c.V0 >> 16);
            }
            if((int)c.T0 > 0)
            {
                c.V0 = c.T2 << 16; // sll $2, $10, 16
                c.V0 = (uint)((int)c.V0 >> 16); // sra $2, $2, 16
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt $2, $6, $2
                if(c.V0 != 0u) { c.V0 = 0u; return; }
                c.V0 = c.T6 << 16; // sll $2, $14, 16
            }
            else
            {
                c.V0 = c.T6 << 16; // sll $2, $14, 16
                c.V0 = (uint)((int)c.V0 >> 16); // sra $2, $2, 16
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt $2, $6, $2
                if(c.V0 != 0u) { c.V0 = 0u; return; }
                c.V0 = c.T2 << 16; // sll $2, $10, 16
            }
            c.V0 = (uint)((int)c.V0 >> 16); // sra $2, $2, 16
            c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0); // slt $2, $2, $7
            if(c.V0 != 0u) { c.V0 = 0u; return; }
            c.V0 = 0u; // move $2, $0
            // D (A2) = dPy*(Q1x-Q2x) - dPx*(Q1y-Q2y). N1 (T0) = (Q1y-Q2y)*(P1x-Q1x) -
            // (Q1x-Q2x)*(P1y-Q1y). The point is later computed as P1 + dP*N1/D.
            c.T2 = c.A0 - c.T5; // subu $10, $4, $13
            c.LO = (uint)((long)(int)c.T0 * (long)(int)c.T2); c.HI = (uint)((long)(int)c.T0 * (long)(int)c.T2 >> 32); // mult $8, $10
            c.A3 = c.LO; // mflo $7
            c.T1 = c.A1 - c.T6; // subu $9, $5, $14
            c.LO = (uint)((long)(int)c.T4 * (long)(int)c.T1); c.HI = (uint)((long)(int)c.T4 * (long)(int)c.T1 >> 32); // mult $12, $9
            c.V0 = c.LO; // mflo $2
            c.LO = (uint)((long)(int)c.T3 * (long)(int)c.T4); c.HI = (uint)((long)(int)c.T3 * (long)(int)c.T4 >> 32); // mult $11, $12
            c.A2 = c.LO; // mflo $6
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.T0); c.HI = (uint)((long)(int)c.V1 * (long)(int)c.T0 >> 32); // mult $3, $8
            c.T4 = c.LO; // mflo $12
            c.A2 = c.A2 - c.T4;
            c.T0 = c.A3 - c.V0;
            // Requires N1/D in [0,1] without dividing: 0 <= N1 <= D when D>0, and D <= N1 <= 0
            // otherwise. When D=0 only N1=0 passes.
            if((int)c.A2 > 0)
            {
                if((int)c.T0 < 0) { c.V0 = 0u; return; }
                // This multiply is issued before the second check, and LO carries dPx*(P1y-Q1y) to
                // the mflo after the branch on both paths, so it must stay ahead of it.
                c.LO = (uint)((long)(int)c.V1 * (long)(int)c.T1); c.HI = (uint)((long)(int)c.V1 * (long)(int)c.T1 >> 32); // mult $3, $9
                if((int)c.A2 < (int)c.T0) { c.V0 = 0u; return; }
            }
            else
            {
                if((int)c.T0 > 0) { c.V0 = 0u; return; }
                c.LO = (uint)((long)(int)c.V1 * (long)(int)c.T1); c.HI = (uint)((long)(int)c.V1 * (long)(int)c.T1 >> 32); // mult $3, $9
                if((int)c.T0 < (int)c.A2) { c.V0 = 0u; return; }
            }
            c.V0 = c.LO; // mflo $2
            c.LO = (uint)((long)(int)c.T3 * (long)(int)c.T2); c.HI = (uint)((long)(int)c.T3 * (long)(int)c.T2 >> 32); // mult $11, $10
            c.T1 = c.LO; // mflo $9
            // N2 = dPx*(P1y-Q1y) - dPy*(P1x-Q1x) is the parameter along Q, range-checked against D
            // the same way.
            c.V0 = c.V0 - c.T1;
            if((int)c.A2 > 0)
            {
                if((int)c.V0 < 0 || (int)c.A2 < (int)c.V0) { c.V0 = 0u; return; }
            }
            else
            {
                if((int)c.V0 > 0 || (int)c.V0 < (int)c.A2) { c.V0 = 0u; return; }
            }
            // Reaching here with D=0 means N1 and N2 are both 0. The segments are collinear and
            // overlapping, so the function returns 0xFFFFFFFF and leaves the outputs untouched.
            if(c.A2 != 0u) { c.LO = (uint)((long)(int)c.T0 * (long)(int)c.V1); c.HI = (uint)((long)(int)c.T0 * (long)(int)c.V1 >> 32); } else { c.LO = (uint)((long)(int)c.T0 * (long)(int)c.V1); c.HI = (uint)((long)(int)c.T0 * (long)(int)c.V1 >> 32); c.V0 = uint.MaxValue; return; } // mult $8, $3
            c.A3 = c.LO; // mflo $7
            // Adds half of D, signed to match the quotient, so the division rounds halves away
            // from zero. Example: P1=(0,0), P2=(10,10), Q1=(0,10), Q2=(10,0) gives D=-200 and
            // N1=-100. Then (-1000 + -100)/-200 = 5, so x=5.
            c.V0 = c.A3 ^ c.A2; // xor $2, $7, $6
            if((int)c.V0 < 0)
            {
                c.V0 = 0u - c.A2;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1; // addu $2, $2, $3
            }
            else
            {
                c.V0 = c.A2 >> 31;
                c.V0 = c.A2 + c.V0; // addu $2, $6, $2
            }
            c.V0 = (uint)((int)c.V0 >> 1); // sra $2, $2, 1
            c.V0 = c.A3 + c.V0; // addu $2, $7, $2
            if(c.A2 != 0u) { if(c.V0 == 2147483648u && c.A2 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.A2); c.HI = (uint)((int)c.V0 % (int)c.A2); } } // div $0, $2, $6
            if(c.A2 == 0u) Bios.Break(c, m); // teq $6, $0, 7
            c.At = 2147483648u;
            if(c.A2 == uint.MaxValue && c.V0 == c.At) Bios.Break(c, m); // teq $2, $1, 7
            c.V0 = c.LO; // mflo $2
            // The y coordinate repeats the rounding with dPy in place of dPx. In the example it
            // also gives 5, so (5,5) is written.
            c.LO = (uint)((long)(int)c.T0 * (long)(int)c.T3); c.HI = (uint)((long)(int)c.T0 * (long)(int)c.T3 >> 32); // mult $8, $11
            c.A3 = c.LO; // mflo $7
            // x = P1x + rounded quotient, stored as a full word at T7.
            c.V0 = c.A0 + c.V0; // addu $2, $4, $2
            a.WriteU32(c.T7, c.V0); // sw $2, 0($15)
            c.V0 = c.A3 ^ c.A2; // xor $2, $7, $6
            if((int)c.V0 < 0)
            {
                c.V0 = 0u - c.A2;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1; // addu $2, $2, $3
            }
            else
            {
                c.V0 = c.A2 >> 31;
                c.V0 = c.A2 + c.V0; // addu $2, $6, $2
            }
            c.V0 = (uint)((int)c.V0 >> 1); // sra $2, $2, 1
            c.V1 = c.A3 + c.V0; // addu $3, $7, $2
            if(c.A2 != 0u) { if(c.V1 == 2147483648u && c.A2 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.A2); c.HI = (uint)((int)c.V1 % (int)c.A2); } } // div $0, $3, $6
            if(c.A2 == 0u) Bios.Break(c, m); // teq $6, $0, 7
            c.At = 2147483648u;
            if(c.A2 == uint.MaxValue && c.V1 == c.At) Bios.Break(c, m); // teq $3, $1, 7
            c.V1 = c.LO; // mflo $3
            // V0=1 signals that both outputs were written.
            c.V0 = 1u; // li $2, 1
            c.V1 = c.A1 + c.V1; // addu $3, $5, $3
            a.WriteU32(c.T8, c.V1); // sw $3, 0($24)
        }

        /// <summary>
        /// Points A (at A1), B (at A2) and the output (at A3) are three signed halfwords x,y,z at
        /// offsets 0,2,4. If A.x == B.x, the function returns 0 and writes nothing. Otherwise it
        /// sets out.x to A0's upper halfword, fills y and z by linear interpolation between B and
        /// A, and returns 1. Example: A=(10,20,30), B=(0,0,0) and A0=5&lt;&lt;16 give
        /// out=(5,10,15).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800148EC(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.T0 = c.A1; // move $8, $5
            c.V1 = (uint)(short)a.ReadU16(c.T0); // lh $3, 0($8)
            c.V0 = (uint)(short)a.ReadU16(c.A2); // lh $2, 0($6)
            // SP moves by 16 and back without any stack access.
            c.SP = c.SP - 16u; // addiu $29, $29, -16
            if(c.V1 != c.V0)
            {
                // An arithmetic shift by 16 always yields -32768..32767, so out.x reads back
                // unchanged for the z step.
                c.V1 = (uint)((int)c.A0 >> 16); // sra $3, $4, 16
                a.WriteU16(c.A3 + 0u, (ushort)c.V1); // sh $3, 0($7)
                c.V0 = (uint)(short)a.ReadU16(c.T0 + 2u); // lh $2, 2($8)
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 2u); // lh $4, 2($6)
                c.A1 = (uint)(short)a.ReadU16(c.A2 + 0u); // lh $5, 0($6)
                c.V0 = c.V0 - c.A0; // subu $2, $2, $4
                c.V1 = c.V1 - c.A1; // subu $3, $3, $5
                // y = B.y + (A.y-B.y)*(x-B.x)/(A.x-B.x). Only the low 32 bits of the product are
                // kept, and the division truncates toward zero.
                c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V1); c.HI = (uint)((long)(int)c.V0 * (long)(int)c.V1 >> 32); // mult $2, $3
                c.V0 = (uint)(short)a.ReadU16(c.T0 + 0u); // lh $2, 0($8)
                c.V1 = c.LO; // mflo $3
                c.V0 = c.V0 - c.A1; // subu $2, $2, $5
                if(c.V0 != 0u) { if(c.V1 == 2147483648u && c.V0 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); } } // div $0, $3, $2
                if(c.V0 == 0u) Bios.Break(c, m); // teq $2, $0, 7
                c.At = 2147483648u;
                if(c.V0 == uint.MaxValue && c.V1 == c.At) Bios.Break(c, m); // teq $3, $1, 7
                c.V0 = c.LO; // mflo $2
                c.A0 = c.A0 + c.V0; // addu $4, $4, $2
                a.WriteU16(c.A3 + 2u, (ushort)c.A0); // sh $4, 2($7)
                // z uses the same formula with z deltas and the out.x just stored.
                c.V1 = (uint)(short)a.ReadU16(c.T0 + 4u); // lh $3, 4($8)
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 4u); // lh $4, 4($6)
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 0u); // lh $2, 0($7)
                c.A1 = (uint)(short)a.ReadU16(c.A2 + 0u); // lh $5, 0($6)
                c.V1 = c.V1 - c.A0; // subu $3, $3, $4
                c.V0 = c.V0 - c.A1; // subu $2, $2, $5
                c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0); c.HI = (uint)((long)(int)c.V1 * (long)(int)c.V0 >> 32); // mult $3, $2
                c.V1 = (uint)(short)a.ReadU16(c.T0 + 0u); // lh $3, 0($8)
                c.V0 = c.LO; // mflo $2
                c.V1 = c.V1 - c.A1; // subu $3, $3, $5
                if(c.V1 != 0u) { if(c.V0 == 2147483648u && c.V1 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } } // div $0, $2, $3
                if(c.V1 == 0u) Bios.Break(c, m); // teq $3, $0, 7
                c.At = 2147483648u;
                if(c.V1 == uint.MaxValue && c.V0 == c.At) Bios.Break(c, m); // teq $2, $1, 7
                c.V1 = c.LO; // mflo $3
                c.V0 = 1u; // li $2, 1
                c.A0 = c.A0 + c.V1; // addu $4, $4, $3
                a.WriteU16(c.A3 + 4u, (ushort)c.A0); // sh $4, 4($7)
            }
            else
            {
                c.V0 = 0u; // move $2, $0
            }
            c.SP = c.SP + 16u;
        }

        /// <summary>
        /// Same as func_800148EC with x and z swapped. It returns 0 when A.z == B.z. Otherwise it
        /// sets out.z to A0's upper halfword, interpolates out.y and then out.x along z, and
        /// returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800149E4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.T0 = c.A1; // move $8, $5
            c.V1 = (uint)(short)a.ReadU16(c.T0 + 4u); // lh $3, 4($8)
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 4u); // lh $2, 4($6)
            c.SP = c.SP - 16u; // addiu $29, $29, -16
            if(c.V1 != c.V0)
            {
                c.V1 = (uint)((int)c.A0 >> 16); // sra $3, $4, 16
                a.WriteU16(c.A3 + 4u, (ushort)c.V1); // sh $3, 4($7)
                c.V0 = (uint)(short)a.ReadU16(c.T0 + 2u); // lh $2, 2($8)
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 2u); // lh $4, 2($6)
                c.A1 = (uint)(short)a.ReadU16(c.A2 + 4u); // lh $5, 4($6)
                c.V0 = c.V0 - c.A0; // subu $2, $2, $4
                c.V1 = c.V1 - c.A1; // subu $3, $3, $5
                c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V1); c.HI = (uint)((long)(int)c.V0 * (long)(int)c.V1 >> 32); // mult $2, $3
                c.V0 = (uint)(short)a.ReadU16(c.T0 + 4u); // lh $2, 4($8)
                c.V1 = c.LO; // mflo $3
                c.V0 = c.V0 - c.A1; // subu $2, $2, $5
                if(c.V0 != 0u) { if(c.V1 == 2147483648u && c.V0 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); } } // div $0, $3, $2
                if(c.V0 == 0u) Bios.Break(c, m); // teq $2, $0, 7
                c.At = 2147483648u;
                if(c.V0 == uint.MaxValue && c.V1 == c.At) Bios.Break(c, m); // teq $3, $1, 7
                c.V0 = c.LO; // mflo $2
                c.A0 = c.A0 + c.V0; // addu $4, $4, $2
                a.WriteU16(c.A3 + 2u, (ushort)c.A0); // sh $4, 2($7)
                c.V1 = (uint)(short)a.ReadU16(c.T0 + 0u); // lh $3, 0($8)
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 0u); // lh $4, 0($6)
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 4u); // lh $2, 4($7)
                c.A1 = (uint)(short)a.ReadU16(c.A2 + 4u); // lh $5, 4($6)
                c.V1 = c.V1 - c.A0; // subu $3, $3, $4
                c.V0 = c.V0 - c.A1; // subu $2, $2, $5
                c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0); c.HI = (uint)((long)(int)c.V1 * (long)(int)c.V0 >> 32); // mult $3, $2
                c.V1 = (uint)(short)a.ReadU16(c.T0 + 4u); // lh $3, 4($8)
                c.V0 = c.LO; // mflo $2
                c.V1 = c.V1 - c.A1; // subu $3, $3, $5
                if(c.V1 != 0u) { if(c.V0 == 2147483648u && c.V1 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } } // div $0, $2, $3
                if(c.V1 == 0u) Bios.Break(c, m); // teq $3, $0, 7
                c.At = 2147483648u;
                if(c.V1 == uint.MaxValue && c.V0 == c.At) Bios.Break(c, m); // teq $2, $1, 7
                c.V1 = c.LO; // mflo $3
                c.V0 = 1u; // li $2, 1
                c.A0 = c.A0 + c.V1; // addu $4, $4, $3
                a.WriteU16(c.A3 + 0u, (ushort)c.A0); // sh $4, 0($7)
            }
            else
            {
                c.V0 = 0u; // move $2, $0
            }
            c.SP = c.SP + 16u;
        }

        /// <summary>
        /// Reads 2D points A (at A1) and B (at A2) as signed halfwords x,y at offsets 0 and 2. It
        /// returns in V0 the y on line AB at x = A0&gt;&gt;16, shifted into the upper halfword;
        /// nothing is written to memory. Example: A=(10,20), B=(0,0) and A0=5&lt;&lt;16 give
        /// 20*5/10=10, returned as 10&lt;&lt;16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014ADC(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.T0 = (uint)(short)a.ReadU16(c.A1 + 0u); // lh $8, 0($5)
            c.A3 = (uint)(short)a.ReadU16(c.A2 + 0u); // lh $7, 0($6)
            c.V1 = c.A0;
            if(c.T0 != c.A3)
            {
                c.V0 = (uint)(short)a.ReadU16(c.A2 + 2u); // lh $2, 2($6)
                c.A0 = (uint)(short)a.ReadU16(c.A1 + 2u); // lh $4, 2($5)
                // The product (A.y-B.y)*(x-B.x) is divided by A.x-B.x, truncating, and added to
                // B.y.
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 - c.A3; // subu $3, $3, $7
                c.A0 = c.A0 - c.V0; // subu $4, $4, $2
                c.LO = (uint)((long)(int)c.A0 * (long)(int)c.V1); c.HI = (uint)((long)(int)c.A0 * (long)(int)c.V1 >> 32); // mult $4, $3
                c.A0 = c.LO; // mflo $4
                c.V1 = c.T0 - c.A3; // subu $3, $8, $7
                if(c.V1 != 0u) { if(c.A0 == 2147483648u && c.V1 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.A0 / (int)c.V1); c.HI = (uint)((int)c.A0 % (int)c.V1); } } // div $0, $4, $3
                if(c.V1 == 0u) Bios.Break(c, m); // teq $3, $0, 7
                c.At = 2147483648u;
                if(c.V1 == uint.MaxValue && c.A0 == c.At) Bios.Break(c, m); // teq $4, $1, 7
                c.V1 = c.LO; // mflo $3
                c.V0 = c.V0 + c.V1; // addu $2, $2, $3
            }
            else
            {
                // When A.x equals B.x, the result is A.y, so no division by zero occurs.
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
            }
            // Shifting left by 16 returns the result in the same upper-halfword form as the A0
            // input; quotient bits above 16 are dropped.
            c.V0 = c.V0 << 16; // sll $2, $2, 16
        }
    }
}
