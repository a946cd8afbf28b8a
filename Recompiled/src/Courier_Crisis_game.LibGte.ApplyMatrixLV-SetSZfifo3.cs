/*
 * Moves 3x3 matrices and vectors between game memory and the Gte registers, and does fixed-point
 * matrix arithmetic through Gte. Each method takes its arguments from the CpuContext registers
 * A0–A2, which hold addresses or raw values, and reads and writes through PSMemory. Methods that
 * return a result put its address in V0. The Set* methods only load Gte registers. ApplyMatrixLV,
 * MulMatrix and MulMatrix2 load control registers 0–4 from A0, run MvmvaOp and store the products
 * back to memory. PushMatrix and PopMatrix share a stack of control registers 0–7, with 32 bytes
 * per entry and its byte offset kept in the word at 0x800A0000 - 16920.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

using static Recompiled.Courier_Crisis_game;
namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Multiplies the matrix at A0 by the vector of three 32-bit values at A1 without dropping
    /// their upper bits. Each component is split into a high part weighted 2^15 and a 15-bit low
    /// part, each set of parts goes through MvmvaOp separately, and the results are recombined. The
    /// result is stored at A2 and returned in V0, and Gte control registers 0–4 are left holding
    /// the matrix.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ApplyMatrixLV(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        // The five words go to the same control registers that SetRotMatrix fills, so whatever
        // matrix was there before is replaced.
        c.T0 = ps.ReadU32((uint)(c.A0 + 0)); c.T1 = ps.ReadU32((uint)(c.A0 + 4)); c.T2 = ps.ReadU32((uint)(c.A0 + 8)); c.T3 = ps.ReadU32((uint)(c.A0 + 12)); c.T4 = ps.ReadU32((uint)(c.A0 + 16));
        Gte.WriteControl(0, c.T0); Gte.WriteControl(1, c.T1); Gte.WriteControl(2, c.T2); Gte.WriteControl(3, c.T3); Gte.WriteControl(4, c.T4);
        c.T0 = ps.ReadU32((uint)(c.A1 + 0)); c.T1 = ps.ReadU32((uint)(c.A1 + 4)); c.T2 = ps.ReadU32((uint)(c.A1 + 8));
        // The split keeps both parts on the sign of the value. A non-negative 40000 gives high 1
        // and low 7232 (1*32768 + 7232). A negative value is negated, split, and both parts
        // negated, so -40000 gives high -1 and low -7232 rather than high -2 and a positive low
        // part.
        if (unchecked((int)c.T0) >= 0) { c.T3 = unchecked((uint)((int)c.T0 >> 15)); c.T0 = (uint)(c.T0 & 32767); }
        else { c.T3 = unchecked((uint)((int)c.T0 >> 15)); c.T0 = unchecked((uint)0 - c.T0); c.T3 = unchecked((uint)((int)c.T0 >> 15)); c.T0 = (uint)(c.T0 & 32767); c.T3 = unchecked((uint)0 - c.T3); c.T0 = unchecked((uint)0 - c.T0); }
        // The same split for the second component, into T4 (high) and T1 (low); the third goes
        // into T5 and T2.
        if (unchecked((int)c.T1) >= 0) { c.T4 = unchecked((uint)((int)c.T1 >> 15)); c.T1 = (uint)(c.T1 & 32767); }
        else { c.T4 = unchecked((uint)((int)c.T1 >> 15)); c.T1 = unchecked((uint)0 - c.T1); c.T4 = unchecked((uint)((int)c.T1 >> 15)); c.T1 = (uint)(c.T1 & 32767); c.T4 = unchecked((uint)0 - c.T4); c.T1 = unchecked((uint)0 - c.T1); }
        if (unchecked((int)c.T2) >= 0) { c.T5 = unchecked((uint)((int)c.T2 >> 15)); c.T2 = (uint)(c.T2 & 32767); }
        else { c.T5 = unchecked((uint)((int)c.T2 >> 15)); c.T2 = unchecked((uint)0 - c.T2); c.T5 = unchecked((uint)((int)c.T2 >> 15)); c.T2 = (uint)(c.T2 & 32767); c.T5 = unchecked((uint)0 - c.T5); c.T2 = unchecked((uint)0 - c.T2); }
        // The high parts are multiplied first, and their results in registers 25–27 are copied out
        // before the second MvmvaOp overwrites them.
        Gte.Write(9, c.T3); Gte.Write(10, c.T4); Gte.Write(11, c.T5);
        Gte.MvmvaOp(0, false, 0, 3, 3); c.T3 = Gte.Read(25); c.T4 = Gte.Read(26); c.T5 = Gte.Read(27);
        Gte.Write(9, c.T0); Gte.Write(10, c.T1); Gte.Write(11, c.T2);
        // The low parts use the same matrix; the two MvmvaOp calls differ only in their first
        // argument, 0 before and 12 here.
        Gte.MvmvaOp(12, false, 0, 3, 3);
        // High-part results are multiplied by 8, which is 2^15 / 2^12, by shifting the magnitude
        // and then restoring the sign. For example, -5 becomes 5, then 40, then -40.
        if (unchecked((int)c.T3) < 0) { c.T3 = unchecked((uint)0 - c.T3); c.T3 = c.T3 << 3; c.T3 = unchecked((uint)0 - c.T3); }
        else { c.T3 = c.T3 << 3; }
        if (unchecked((int)c.T4) < 0) { c.T4 = unchecked((uint)0 - c.T4); c.T4 = c.T4 << 3; c.T4 = unchecked((uint)0 - c.T4); }
        else { c.T4 = c.T4 << 3; }
        if (unchecked((int)c.T5) < 0) { c.T5 = unchecked((uint)0 - c.T5); c.T5 = c.T5 << 3; c.T5 = unchecked((uint)0 - c.T5); }
        else { c.T5 = c.T5 << 3; }
        // Adding the high and low contributions gives each output component; the sums are uint, so
        // they wrap on overflow.
        c.T0 = Gte.Read(25); c.T1 = Gte.Read(26); c.T2 = Gte.Read(27);
        c.T0 = c.T0 + c.T3; c.T1 = c.T1 + c.T4; c.T2 = c.T2 + c.T5;
        ps.WriteU32((uint)(c.A2 + 0), c.T0); ps.WriteU32((uint)(c.A2 + 4), c.T1); ps.WriteU32((uint)(c.A2 + 8), c.T2);
        c.V0 = c.A2;
    }

    /// <summary>
    /// Saves Gte control registers 0–7, the values SetRotMatrix and SetTransMatrix load, onto a
    /// stack in memory. Slots start at 0x800A0000 - 16916 and are 32 bytes each, so the 640 limit
    /// allows 20 slots, at offsets 0 through 608.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PushMatrix(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.T6 = 0x800A0000u; c.T6 = ps.ReadU32(unchecked(c.T6 - 16920));
        // Offsets of 640 or more take the else branch: no registers are saved and the offset is
        // left unchanged.
        c.At = (uint)(((int)c.T6 < 640) ? 1 : 0);
        if (c.At != 0) { c.At = 0x800A0000u; }
        else
        {
            c.At = 0x800A0000u;
            // RA is parked at 0x800A0000 - 16932 and reloaded after the call, because RA is
            // overwritten before func_8008F0C0 is entered; A0 passes the address 0x800A0000 -
            // 16276 to it.
            ps.WriteU32((uint)(c.At - 16932), c.RA);
            c.A0 = 2148139008u; c.A0 = c.A0 - 16276; c.RA = 2148064456u; func_8008F0C0(c, m);
            c.RA = 2148139008u; c.RA = ps.ReadU32(unchecked(c.RA - 16932)); return;
        }
        // The slot address is the base plus the current offset; for example, offset 64 writes the
        // third entry at 0x800A0000 - 16852.
        c.T7 = 0x800A0000u; c.T7 = (uint)(c.T7 + c.T6); c.T7 = unchecked(c.T7 - 16916);
        c.T0 = Gte.ReadControl(0); c.T1 = Gte.ReadControl(1);
        ps.WriteU32((uint)(c.T7 + 0), c.T0); ps.WriteU32((uint)(c.T7 + 4), c.T1);
        c.T0 = Gte.ReadControl(2); c.T1 = Gte.ReadControl(3);
        ps.WriteU32((uint)(c.T7 + 8), c.T0); ps.WriteU32((uint)(c.T7 + 12), c.T1);
        c.T0 = Gte.ReadControl(4); ps.WriteU32((uint)(c.T7 + 16), c.T0);
        c.T0 = Gte.ReadControl(5); c.T1 = Gte.ReadControl(6); c.T2 = Gte.ReadControl(7);
        ps.WriteU32((uint)(c.T7 + 20), c.T0); ps.WriteU32((uint)(c.T7 + 24), c.T1); ps.WriteU32((uint)(c.T7 + 28), c.T2);
        // The offset advances only after all eight words are stored, so it points at the next free
        // slot.
        c.T6 = c.T6 + 32;
        c.At = 0x800A0000u; ps.WriteU32(unchecked(c.At - 16920), c.T6);
    }

    /// <summary>
    /// Reverses PushMatrix: it moves the offset back one 32-byte entry and reloads control
    /// registers 0–7 from that entry, in the same word order PushMatrix stored them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PopMatrix(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.T6 = 0x800A0000u; c.T6 = ps.ReadU32(unchecked(c.T6 - 16920));
        // An offset of 0 or less, compared as signed, means nothing is stacked: func_8008F0C0 is
        // called with A0 set to 0x800A0000 - 16227, with RA saved around the call, and no
        // registers are restored.
        if (unchecked((int)c.T6) > 0) { c.At = 0x800A0000u; }
        else
        {
            c.At = 0x800A0000u;
            ps.WriteU32((uint)(c.At - 16932), c.RA);
            c.A0 = 2148139008u; c.A0 = c.A0 - 16227; c.RA = 2148064612u; func_8008F0C0(c, m);
            c.RA = 2148139008u; c.RA = ps.ReadU32(unchecked(c.RA - 16932)); return;
        }
        // The offset is decremented and stored before the reads, so a following PushMatrix reuses
        // this slot.
        c.T6 = unchecked(c.T6 - 32);
        c.At = 0x800A0000u; ps.WriteU32(unchecked(c.At - 16920), c.T6);
        c.T7 = 0x800A0000u; c.T7 = (uint)(c.T7 + c.T6); c.T7 = unchecked(c.T7 - 16916);
        c.T0 = ps.ReadU32((uint)(c.T7 + 0)); c.T1 = ps.ReadU32((uint)(c.T7 + 4));
        Gte.WriteControl(0, c.T0); Gte.WriteControl(1, c.T1);
        c.T0 = ps.ReadU32((uint)(c.T7 + 8)); c.T1 = ps.ReadU32((uint)(c.T7 + 12));
        Gte.WriteControl(2, c.T0); Gte.WriteControl(3, c.T1);
        c.T0 = ps.ReadU32((uint)(c.T7 + 16)); Gte.WriteControl(4, c.T0);
        c.T0 = ps.ReadU32((uint)(c.T7 + 20)); c.T1 = ps.ReadU32((uint)(c.T7 + 24)); c.T2 = ps.ReadU32((uint)(c.T7 + 28));
        Gte.WriteControl(5, c.T0); Gte.WriteControl(6, c.T1); Gte.WriteControl(7, c.T2);
    }

    /// <summary>
    /// Multiplies the matrix at A0, loaded into control registers 0–4, by the matrix at A1, feeding
    /// one column of A1 at a time through MvmvaOp. The result overwrites A0 and is returned in V0.
    /// Overwriting A0 is possible because its values are already in Gte before the first store.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MulMatrix(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.T0 = ps.ReadU32((uint)(c.A0 + 0)); c.T1 = ps.ReadU32((uint)(c.A0 + 4)); c.T2 = ps.ReadU32((uint)(c.A0 + 8)); c.T3 = ps.ReadU32((uint)(c.A0 + 12)); c.T4 = ps.ReadU32((uint)(c.A0 + 16));
        Gte.WriteControl(0, c.T0); Gte.WriteControl(1, c.T1); Gte.WriteControl(2, c.T2); Gte.WriteControl(3, c.T3); Gte.WriteControl(4, c.T4);
        // Column 0 of A1: the halfword at 0 and the upper half of the word at 4 form register 0,
        // and the word at 12 goes to register 1.
        c.T0 = ps.ReadU16((uint)(c.A1 + 0)); c.T1 = ps.ReadU32((uint)(c.A1 + 4)); c.T2 = ps.ReadU32((uint)(c.A1 + 12));
        c.At = 0xFFFF0000u; c.T1 = (uint)(c.T1 & c.At); c.T0 = (uint)(c.T0 | c.T1);
        Gte.Write(0, c.T0); Gte.Write(1, c.T2); Gte.MvmvaOp(12, false, 0, 0, 3);
        // Column 1: the halfword at 2 combined with the low half of the word at 8 shifted up, plus
        // the sign-extended halfword at 14.
        c.T0 = ps.ReadU16((uint)(c.A1 + 2)); c.T1 = ps.ReadU32((uint)(c.A1 + 8)); c.T2 = unchecked((uint)(short)ps.ReadU16((uint)(c.A1 + 14)));
        c.T1 = c.T1 << 16; c.T0 = (uint)(c.T0 | c.T1);
        // Registers 9–11 are read before the next MvmvaOp overwrites them. T3–T5 hold product
        // column 0, T6–T8 hold column 1, and T0, T1 and register 11 hold column 2 after the last
        // op.
        c.T3 = Gte.Read(9); c.T4 = Gte.Read(10); c.T5 = Gte.Read(11);
        Gte.Write(0, c.T0); Gte.Write(1, c.T2); Gte.MvmvaOp(12, false, 0, 0, 3);
        // Column 2: the halfword at 4, the upper half of the word at 8, and the word at 16.
        c.T0 = ps.ReadU16((uint)(c.A1 + 4)); c.T1 = ps.ReadU32((uint)(c.A1 + 8)); c.T2 = ps.ReadU32((uint)(c.A1 + 16));
        c.At = 0xFFFF0000u; c.T1 = (uint)(c.T1 & c.At); c.T0 = (uint)(c.T0 | c.T1);
        c.T6 = Gte.Read(9); c.T7 = Gte.Read(10); c.T8 = Gte.Read(11);
        Gte.Write(0, c.T0); Gte.Write(1, c.T2); Gte.MvmvaOp(12, false, 0, 0, 3);
        // The results are repacked row by row. Word 0 holds entries (0,0) and (0,1), word 4 holds
        // (0,2) and (1,0), word 8 holds (1,1) and (1,2), and word 12 holds (2,0) and (2,1). Each
        // low half is masked to 16 bits so its sign bits do not reach the upper half.
        c.T3 = (uint)(c.T3 & 65535); c.T6 = c.T6 << 16; c.T6 = (uint)(c.T6 | c.T3); ps.WriteU32((uint)(c.A0 + 0), c.T6);
        c.T5 = (uint)(c.T5 & 65535); c.T8 = c.T8 << 16; c.T8 = (uint)(c.T8 | c.T5); ps.WriteU32((uint)(c.A0 + 12), c.T8);
        c.T0 = Gte.Read(9); c.T1 = Gte.Read(10);
        c.T0 = (uint)(c.T0 & 65535); c.T4 = c.T4 << 16; c.T0 = (uint)(c.T0 | c.T4); ps.WriteU32((uint)(c.A0 + 4), c.T0);
        c.T7 = (uint)(c.T7 & 65535); c.T1 = c.T1 << 16; c.T1 = (uint)(c.T1 | c.T7); ps.WriteU32((uint)(c.A0 + 8), c.T1);
        // Entry (2,2) is written as a whole 32-bit word, which also sets the two bytes after it.
        uint t11 = Gte.Read(11); ps.WriteU32((uint)(c.A0 + 16), t11);
        c.V0 = c.A0;
    }

    /// <summary>
    /// Computes the same product as MulMatrix with the same Gte steps, but the result overwrites
    /// the matrix at A1 and V0 returns A1. This works because every column of A1 is read before the
    /// first store.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MulMatrix2(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.T0 = ps.ReadU32((uint)(c.A0 + 0)); c.T1 = ps.ReadU32((uint)(c.A0 + 4)); c.T2 = ps.ReadU32((uint)(c.A0 + 8)); c.T3 = ps.ReadU32((uint)(c.A0 + 12)); c.T4 = ps.ReadU32((uint)(c.A0 + 16));
        Gte.WriteControl(0, c.T0); Gte.WriteControl(1, c.T1); Gte.WriteControl(2, c.T2); Gte.WriteControl(3, c.T3); Gte.WriteControl(4, c.T4);
        c.T0 = ps.ReadU16((uint)(c.A1 + 0)); c.T1 = ps.ReadU32((uint)(c.A1 + 4)); c.T2 = ps.ReadU32((uint)(c.A1 + 12));
        c.At = 0xFFFF0000u; c.T1 = (uint)(c.T1 & c.At); c.T0 = (uint)(c.T0 | c.T1);
        Gte.Write(0, c.T0); Gte.Write(1, c.T2); Gte.MvmvaOp(12, false, 0, 0, 3);
        c.T0 = ps.ReadU16((uint)(c.A1 + 2)); c.T1 = ps.ReadU32((uint)(c.A1 + 8)); c.T2 = unchecked((uint)(short)ps.ReadU16((uint)(c.A1 + 14)));
        c.T1 = c.T1 << 16; c.T0 = (uint)(c.T0 | c.T1);
        c.T3 = Gte.Read(9); c.T4 = Gte.Read(10); c.T5 = Gte.Read(11);
        Gte.Write(0, c.T0); Gte.Write(1, c.T2); Gte.MvmvaOp(12, false, 0, 0, 3);
        c.T0 = ps.ReadU16((uint)(c.A1 + 4)); c.T1 = ps.ReadU32((uint)(c.A1 + 8)); c.T2 = ps.ReadU32((uint)(c.A1 + 16));
        c.At = 0xFFFF0000u; c.T1 = (uint)(c.T1 & c.At); c.T0 = (uint)(c.T0 | c.T1);
        c.T6 = Gte.Read(9); c.T7 = Gte.Read(10); c.T8 = Gte.Read(11);
        Gte.Write(0, c.T0); Gte.Write(1, c.T2); Gte.MvmvaOp(12, false, 0, 0, 3);
        c.T3 = (uint)(c.T3 & 65535); c.T6 = c.T6 << 16; c.T6 = (uint)(c.T6 | c.T3); ps.WriteU32((uint)(c.A1 + 0), c.T6);
        c.T5 = (uint)(c.T5 & 65535); c.T8 = c.T8 << 16; c.T8 = (uint)(c.T8 | c.T5); ps.WriteU32((uint)(c.A1 + 12), c.T8);
        c.T0 = Gte.Read(9); c.T1 = Gte.Read(10);
        c.T0 = (uint)(c.T0 & 65535); c.T4 = c.T4 << 16; c.T0 = (uint)(c.T0 | c.T4); ps.WriteU32((uint)(c.A1 + 4), c.T0);
        c.T7 = (uint)(c.T7 & 65535); c.T1 = c.T1 << 16; c.T1 = (uint)(c.T1 | c.T7); ps.WriteU32((uint)(c.A1 + 8), c.T1);
        uint t11 = Gte.Read(11); ps.WriteU32((uint)(c.A1 + 16), t11);
        c.V0 = c.A1;
    }

    /// <summary>
    /// Copies the three words at A1 into bytes 20–28 of the matrix at A0, the words SetTransMatrix
    /// loads into control registers 5–7. The first 20 bytes are untouched, and V0 returns A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TransMatrix(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.T0 = ps.ReadU32((uint)(c.A1 + 0)); c.T1 = ps.ReadU32((uint)(c.A1 + 4)); c.T2 = ps.ReadU32((uint)(c.A1 + 8));
        ps.WriteU32((uint)(c.A0 + 20), c.T0); ps.WriteU32((uint)(c.A0 + 24), c.T1); ps.WriteU32((uint)(c.A0 + 28), c.T2);
        c.V0 = c.A0;
    }

    /// <summary>
    /// Scales each column of the matrix at A0 in place by the matching word at A1: T3, T4 and T5
    /// for columns 0, 1 and 2. Each entry is multiplied, shifted right arithmetically by 12 and
    /// repacked, so 4096 × 2048 gives 2048, and -4096 × 2048 gives -2048, stored as 0xF800. Only
    /// the low 32 bits of each product are used, and they equal the low bits of a signed multiply.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ScaleMatrix(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.T0 = ps.ReadU32((uint)(c.A0 + 0)); c.T3 = ps.ReadU32((uint)(c.A1 + 0));
        // Shifting left by 16 and then arithmetically right by 16 sign-extends the low halfword.
        c.T1 = (uint)(c.T0 & 65535); c.T1 = c.T1 << 16; c.T1 = unchecked((uint)((int)c.T1 >> 16));
        { ulong mul = (ulong)c.T1 * (ulong)c.T3; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        c.T4 = ps.ReadU32((uint)(c.A1 + 4)); c.T2 = unchecked((uint)((int)c.T0 >> 16));
        // Reads of the next word are interleaved with the arithmetic, and each word is read before
        // the previous one is written back.
        c.T5 = ps.ReadU32((uint)(c.A1 + 8)); c.T0 = ps.ReadU32((uint)(c.A0 + 4)); c.V0 = c.A0;
        // Masking to 16 bits keeps a negative low entry from spilling into the upper half.
        c.T1 = c.LO; c.T1 = unchecked((uint)((int)c.T1 >> 12)); c.T1 = (uint)(c.T1 & 65535);
        { ulong mul = (ulong)c.T2 * (ulong)c.T4; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        c.T2 = c.LO; c.T2 = unchecked((uint)((int)c.T2 >> 12)); c.T2 = c.T2 << 16; c.T1 = (uint)(c.T1 | c.T2);
        ps.WriteU32((uint)(c.A0 + 0), c.T1);
        // In the second word, the low entry (0,2) is multiplied by T5 and the high entry (1,0) by
        // T3, continuing the column cycle.
        c.T1 = (uint)(c.T0 & 65535); c.T1 = c.T1 << 16; c.T1 = unchecked((uint)((int)c.T1 >> 16));
        { ulong mul = (ulong)c.T1 * (ulong)c.T5; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        c.T2 = unchecked((uint)((int)c.T0 >> 16));
        c.T0 = ps.ReadU32((uint)(c.A0 + 8)); c.T1 = c.LO; c.T1 = unchecked((uint)((int)c.T1 >> 12)); c.T1 = (uint)(c.T1 & 65535);
        { ulong mul = (ulong)c.T2 * (ulong)c.T3; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        c.T2 = c.LO; c.T2 = unchecked((uint)((int)c.T2 >> 12)); c.T2 = c.T2 << 16; c.T1 = (uint)(c.T1 | c.T2);
        ps.WriteU32((uint)(c.A0 + 4), c.T1);
        c.T1 = (uint)(c.T0 & 65535); c.T1 = c.T1 << 16; c.T1 = unchecked((uint)((int)c.T1 >> 16));
        { ulong mul = (ulong)c.T1 * (ulong)c.T4; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        c.T2 = unchecked((uint)((int)c.T0 >> 16));
        c.T0 = ps.ReadU32((uint)(c.A0 + 12)); c.T1 = c.LO; c.T1 = unchecked((uint)((int)c.T1 >> 12)); c.T1 = (uint)(c.T1 & 65535);
        { ulong mul = (ulong)c.T2 * (ulong)c.T5; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        c.T2 = c.LO; c.T2 = unchecked((uint)((int)c.T2 >> 12)); c.T2 = c.T2 << 16; c.T1 = (uint)(c.T1 | c.T2);
        ps.WriteU32((uint)(c.A0 + 8), c.T1);
        c.T1 = (uint)(c.T0 & 65535); c.T1 = c.T1 << 16; c.T1 = unchecked((uint)((int)c.T1 >> 16));
        { ulong mul = (ulong)c.T1 * (ulong)c.T3; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        c.T2 = unchecked((uint)((int)c.T0 >> 16));
        c.T0 = ps.ReadU32((uint)(c.A0 + 16)); c.T1 = c.LO; c.T1 = unchecked((uint)((int)c.T1 >> 12)); c.T1 = (uint)(c.T1 & 65535);
        { ulong mul = (ulong)c.T2 * (ulong)c.T4; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        c.T2 = c.LO; c.T2 = unchecked((uint)((int)c.T2 >> 12)); c.T2 = c.T2 << 16; c.T1 = (uint)(c.T1 | c.T2);
        ps.WriteU32((uint)(c.A0 + 12), c.T1);
        c.T1 = (uint)(c.T0 & 65535); c.T1 = c.T1 << 16; c.T1 = unchecked((uint)((int)c.T1 >> 16));
        { ulong mul = (ulong)c.T1 * (ulong)c.T5; c.LO = (uint)mul; c.HI = (uint)(mul >> 32); }
        // The last entry is stored without a mask, so its sign fills the upper half; for example,
        // -2048 is stored as 0xFFFFF800.
        c.T1 = c.LO; c.T1 = unchecked((uint)((int)c.T1 >> 12));
        ps.WriteU32((uint)(c.A0 + 16), c.T1);
    }

    /// <summary>
    /// Loads the five matrix words at A0 into control registers 0–4, the ones ApplyMatrixLV and
    /// MulMatrix also fill and PushMatrix saves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetRotMatrix(CpuContext c, IMemory m) { var ps = (PSMemory)m; c.T0 = ps.ReadU32((uint)(c.A0 + 0)); c.T1 = ps.ReadU32((uint)(c.A0 + 4)); c.T2 = ps.ReadU32((uint)(c.A0 + 8)); c.T3 = ps.ReadU32((uint)(c.A0 + 12)); c.T4 = ps.ReadU32((uint)(c.A0 + 16)); Gte.WriteControl(0, c.T0); Gte.WriteControl(1, c.T1); Gte.WriteControl(2, c.T2); Gte.WriteControl(3, c.T3); Gte.WriteControl(4, c.T4); }
    /// <summary>
    /// The same five-word load, into control registers 8–12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLightMatrix(CpuContext c, IMemory m) { var ps = (PSMemory)m; c.T0 = ps.ReadU32((uint)(c.A0 + 0)); c.T1 = ps.ReadU32((uint)(c.A0 + 4)); c.T2 = ps.ReadU32((uint)(c.A0 + 8)); c.T3 = ps.ReadU32((uint)(c.A0 + 12)); c.T4 = ps.ReadU32((uint)(c.A0 + 16)); Gte.WriteControl(8, c.T0); Gte.WriteControl(9, c.T1); Gte.WriteControl(10, c.T2); Gte.WriteControl(11, c.T3); Gte.WriteControl(12, c.T4); }
    /// <summary>
    /// The same five-word load, into control registers 16–20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetColorMatrix(CpuContext c, IMemory m) { var ps = (PSMemory)m; c.T0 = ps.ReadU32((uint)(c.A0 + 0)); c.T1 = ps.ReadU32((uint)(c.A0 + 4)); c.T2 = ps.ReadU32((uint)(c.A0 + 8)); c.T3 = ps.ReadU32((uint)(c.A0 + 12)); c.T4 = ps.ReadU32((uint)(c.A0 + 16)); Gte.WriteControl(16, c.T0); Gte.WriteControl(17, c.T1); Gte.WriteControl(18, c.T2); Gte.WriteControl(19, c.T3); Gte.WriteControl(20, c.T4); }
    /// <summary>
    /// Loads only the words at 20–28 of the matrix into control registers 5–7, leaving registers
    /// 0–4 as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTransMatrix(CpuContext c, IMemory m) { var ps = (PSMemory)m; c.T0 = ps.ReadU32((uint)(c.A0 + 20)); c.T1 = ps.ReadU32((uint)(c.A0 + 24)); c.T2 = ps.ReadU32((uint)(c.A0 + 28)); Gte.WriteControl(5, c.T0); Gte.WriteControl(6, c.T1); Gte.WriteControl(7, c.T2); }
    /// <summary>
    /// Copies two words from A0 into data registers 0 and 1; SetVertex1 and SetVertex2 do the same
    /// into registers 2–3 and 4–5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetVertex0(CpuContext c, IMemory m) { var ps = (PSMemory)m; uint vx = ps.ReadU32((uint)(c.A0 + 0)); Gte.Write(0, vx); uint vyz = ps.ReadU32((uint)(c.A0 + 4)); Gte.Write(1, vyz); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetVertex1(CpuContext c, IMemory m) { var ps = (PSMemory)m; uint vx = ps.ReadU32((uint)(c.A0 + 0)); Gte.Write(2, vx); uint vyz = ps.ReadU32((uint)(c.A0 + 4)); Gte.Write(3, vyz); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetVertex2(CpuContext c, IMemory m) { var ps = (PSMemory)m; uint vx = ps.ReadU32((uint)(c.A0 + 0)); Gte.Write(4, vx); uint vyz = ps.ReadU32((uint)(c.A0 + 4)); Gte.Write(5, vyz); }
    /// <summary>
    /// Loads all three vertices at once from A0, A1 and A2, into the same registers that
    /// SetVertex0, SetVertex1 and SetVertex2 use, in that order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetVertexTri(CpuContext c, IMemory m) { var ps = (PSMemory)m; uint vx = ps.ReadU32((uint)(c.A0 + 0)); Gte.Write(0, vx); uint vyz = ps.ReadU32((uint)(c.A0 + 4)); Gte.Write(1, vyz); uint vx1 = ps.ReadU32((uint)(c.A1 + 0)); Gte.Write(2, vx1); uint vyz1 = ps.ReadU32((uint)(c.A1 + 4)); Gte.Write(3, vyz1); uint vx2 = ps.ReadU32((uint)(c.A2 + 0)); Gte.Write(4, vx2); uint vyz2 = ps.ReadU32((uint)(c.A2 + 4)); Gte.Write(5, vyz2); }
    /// <summary>
    /// Reads one word from each of A0, A1 and A2 into data registers 20, 21 and 22.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetRGBfifo(CpuContext c, IMemory m) { var ps = (PSMemory)m; uint v = ps.ReadU32((uint)(c.A0 + 0)); Gte.Write(20, v); uint v1 = ps.ReadU32((uint)(c.A1 + 0)); Gte.Write(21, v1); uint v2 = ps.ReadU32((uint)(c.A2 + 0)); Gte.Write(22, v2); }
    /// <summary>
    /// Unlike the loaders above, these methods write the A registers' values directly rather than
    /// reading memory: registers 9–11 here, register 8 in SetIR0 and registers 17–19 in SetSZfifo3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIR123(CpuContext c, IMemory m) { Gte.Write(9, c.A0); Gte.Write(10, c.A1); Gte.Write(11, c.A2); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIR0(CpuContext c, IMemory m) { Gte.Write(8, c.A0); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSZfifo3(CpuContext c, IMemory m) { Gte.Write(17, c.A0); Gte.Write(18, c.A1); Gte.Write(19, c.A2); }
}
