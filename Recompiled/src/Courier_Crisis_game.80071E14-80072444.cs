/*
 * Runs guest routines on a CpuContext register file and a PSMemory view, following MIPS
 * conventions: arguments arrive in A0–A3, results leave in V0, and S registers and RA are saved in
 * a frame below SP. Several functions stamp a record with the global word at 2148139008+5084 and
 * three sign-extended halfwords read from the vector at A3. Others pick one of two tests by the
 * sign of a record's key. A non-negative key is compared against a result from func_80013BAC. A
 * negative key has its low byte used to index a byte table at 2148466688-29176, which
 * func_80072298 sets and func_80072310 clears. The outcome then sets flags and fields in linked
 * objects or, in one case, a global word.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// When A2 is nonzero this returns at once with V0 = A1*2 and writes nothing. Otherwise it
    /// fills record A1 of a table with a 176-byte stride based at 2148270080-27128: two zero words,
    /// the global word at 2148139008+5084, then the signed halfwords at A3, A3+2 and A3+4 widened
    /// to words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071E14(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        if (_c.A2 != 0) { _c.V0 = _c.A1 << 1; return; } _c.V0 = _c.A1 << 1;
        // The shifts and adds form the offset 176*A1 without a multiply: 3*A1, then 12*A1, then
        // 11*A1, then 176*A1. For A1 = 2 the offset is 352.
        _c.V0 = _c.V0 + _c.A1;
        _c.V1 = 2148139008;
        _c.V1 = m.ReadU32(_c.V1 + 5084);
        _c.V0 = _c.V0 << 2;
        _c.V0 = _c.V0 - _c.A1;
        _c.V0 = _c.V0 << 4;
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27124, 0);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27128, 0);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27120, _c.V1);
        // The (short) cast sign-extends, so a halfword of 65535 is stored as the word 4294967295
        // (-1), not 65535.
        _c.V1 = (uint)(short)m.ReadU16(_c.A3);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27116, _c.V1);
        _c.V1 = (uint)(short)m.ReadU16(_c.A3 + 2);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27112, _c.V1);
        _c.V1 = (uint)(short)m.ReadU16(_c.A3 + 4);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27108, _c.V1);
    }
    /// <summary>
    /// Updates the object whose address is at A2+12 from the record at A2. It skips all writes if
    /// that object is null, if its word +124 is null, or if bit 0 of A2+16 and the low two bits of
    /// object+128 are both set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071E90(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        // The 32-byte frame holds S0–S2 and RA; every exit path reaches L3, which restores them.
        _c.SP = _c.SP - 32;
        m.WriteU32(_c.SP + 20, _c.S1);
        _c.S1 = _c.A2;
        m.WriteU32(_c.SP + 28, _c.RA);
        m.WriteU32(_c.SP + 24, _c.S2);
        m.WriteU32(_c.SP + 16, _c.S0);
        _c.S0 = m.ReadU32(_c.S1 + 12);
        if (_c.S0 == 0) { _c.V1 = _c.A0; } else{
        _c.V1 = _c.A0;
        _c.S2 = m.ReadU32(_c.S0 + 124);
        if (_c.S2 != 0) { 
        _c.V0 = m.ReadU32(_c.S1 + 16);
        _c.V0 = _c.V0 & 1;
        if (_c.V0 != 0) { 
        _c.V0 = m.ReadU32(_c.S0 + 128);
        _c.V0 = _c.V0 & 3;
        if (_c.V0 != 0) { goto L3; }
         }
        _c.V0 = m.ReadU32(_c.S1 + 48);
        // A negative key at record+48 is negated and goes straight to the table lookup. A
        // non-negative key calls func_80013BAC with the signed halfwords at A0+4 and A0+8 and the
        // global halfwords at 2148270080-1930 and -1922.
        if (((int)_c.V0) < 0) { _c.V0 = 0 - _c.V0; } else{
        _c.V0 = 0 - _c.V0;
        _c.A0 = (uint)(short)m.ReadU16(_c.V1 + 4);
        _c.A1 = (uint)(short)m.ReadU16(_c.V1 + 8);
        _c.A2 = 2148270080;
        _c.A2 = (uint)(short)m.ReadU16(_c.A2 - 1930);
        _c.A3 = 2148270080;
        _c.A3 = (uint)(short)m.ReadU16(_c.A3 - 1922);
        _c.RA = 2147950368;
        func_80013BAC(_c, _m);
        _c.V1 = m.ReadU32(_c.S1 + 48);
        // The comparison is unsigned: a result below the key takes L0, and otherwise a
        // non-negative key takes L1. With key 50, a result of 10 goes to L0 and a result of 60
        // goes to L1.
        _c.V0 = (uint)((_c.V0 < _c.V1) ? 1 : 0);
        if (_c.V0 != 0) { goto L0; }
        if (((int)_c.V1) >= 0) { _c.V0 = 16384; goto L1; }_c.V0 = 16384;
        _c.V0 = m.ReadU32(_c.S1 + 48);
        _c.V0 = 0 - _c.V0;
        }
        // Only the low byte of the negated key indexes the table, so keys -5 and -261 both read
        // entry 5.
        _c.V0 = _c.V0 & 255;
        _c.At = 2148466688;
        _c.At = _c.At + _c.V0;
        _c.V0 = m.ReadU8(_c.At - 29176);
        if (_c.V0 == 0) { _c.V0 = 16384; goto L1; } _c.V0 = 16384;
        // The L0 path marks object+136 with 1 and passes the object in A0 to func_80042078.
        L0: 
        _c.V0 = 1;
        m.WriteU32(_c.S0 + 136, _c.V0);
        _c.A0 = _c.S0;
        _c.RA = 2147950452;
        func_80042078(_c, _m);
        goto L2;
        // The L1 path clears object+136 and resets the object at +124: halfwords +70 and +76 to 0
        // and +68 to 16384.
        L1: 
        m.WriteU32(_c.S0 + 136, 0);
        m.WriteU16(_c.S2 + 70, 0);
        m.WriteU16(_c.S2 + 76, 0);
        m.WriteU16(_c.S2 + 68, (ushort)_c.V0);
        // Both paths record the global word and copy the record's words +40, +44 and +48 into
        // object+148, +152 and +156.
        L2: 
        _c.V0 = 2148139008;
        _c.V0 = m.ReadU32(_c.V0 + 5084);
        m.WriteU32(_c.S0 + 144, _c.V0);
        _c.V0 = m.ReadU32(_c.S1 + 40);
        m.WriteU32(_c.S0 + 148, _c.V0);
        _c.V0 = m.ReadU32(_c.S1 + 44);
        m.WriteU32(_c.S0 + 152, _c.V0);
        _c.V0 = m.ReadU32(_c.S1 + 48);
        m.WriteU32(_c.S0 + 156, _c.V0);
         } }
        L3: 
        _c.RA = m.ReadU32(_c.SP + 28);
        _c.S2 = m.ReadU32(_c.SP + 24);
        _c.S1 = m.ReadU32(_c.SP + 20);
        _c.S0 = m.ReadU32(_c.SP + 16);
        _c.SP = _c.SP + 32;
    }
    /// <summary>
    /// Same steps and table as func_80071E14: it returns V0 = A1*2 when A2 is nonzero, and
    /// otherwise fills the 176-byte record at index A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071FDC(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        if (_c.A2 != 0) { _c.V0 = _c.A1 << 1; return; } _c.V0 = _c.A1 << 1;
        _c.V0 = _c.V0 + _c.A1;
        _c.V1 = 2148139008;
        _c.V1 = m.ReadU32(_c.V1 + 5084);
        _c.V0 = _c.V0 << 2;
        _c.V0 = _c.V0 - _c.A1;
        _c.V0 = _c.V0 << 4;
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27124, 0);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27128, 0);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27120, _c.V1);
        _c.V1 = (uint)(short)m.ReadU16(_c.A3);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27116, _c.V1);
        _c.V1 = (uint)(short)m.ReadU16(_c.A3 + 2);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27112, _c.V1);
        _c.V1 = (uint)(short)m.ReadU16(_c.A3 + 4);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27108, _c.V1);
    }
    /// <summary>
    /// Works like func_80071E90, but only bit 0 of A2+16 guards it, and it does not call
    /// func_80042078. Both outcomes write 16384 to halfword +68 of the object at +124; they differ
    /// only in the 1 or 0 written to object+136 and halfword +76.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072058(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        _c.SP = _c.SP - 32;
        m.WriteU32(_c.SP + 24, _c.S2);
        _c.S2 = _c.A2;
        m.WriteU32(_c.SP + 28, _c.RA);
        m.WriteU32(_c.SP + 20, _c.S1);
        m.WriteU32(_c.SP + 16, _c.S0);
        _c.V0 = m.ReadU32(_c.S2 + 16);
        _c.V0 = _c.V0 & 1;
        // With bit 0 set, control goes straight to the epilogue and nothing is written.
        if (_c.V0 != 0) { _c.V1 = _c.A0; } else{
        _c.V1 = _c.A0;
        _c.S1 = m.ReadU32(_c.S2 + 12);
        if (_c.S1 != 0) { 
        _c.S0 = m.ReadU32(_c.S1 + 124);
        if (_c.S0 != 0) { 
        _c.V0 = m.ReadU32(_c.S2 + 48);
        if (((int)_c.V0) < 0) { _c.V0 = 0 - _c.V0; } else{
        _c.V0 = 0 - _c.V0;
        _c.A0 = (uint)(short)m.ReadU16(_c.V1 + 4);
        _c.A1 = (uint)(short)m.ReadU16(_c.V1 + 8);
        _c.A2 = 2148270080;
        _c.A2 = (uint)(short)m.ReadU16(_c.A2 - 1930);
        _c.A3 = 2148270080;
        _c.A3 = (uint)(short)m.ReadU16(_c.A3 - 1922);
        _c.RA = 2147950804;
        func_80013BAC(_c, _m);
        _c.V1 = m.ReadU32(_c.S2 + 48);
        _c.V0 = (uint)((_c.V0 < _c.V1) ? 1 : 0);
        if (_c.V0 != 0) { goto L0; }
        if (((int)_c.V1) >= 0) { _c.V0 = 16384; goto L1; }_c.V0 = 16384;
        _c.V0 = m.ReadU32(_c.S2 + 48);
        _c.V0 = 0 - _c.V0;
        }
        _c.V0 = _c.V0 & 255;
        _c.At = 2148466688;
        _c.At = _c.At + _c.V0;
        _c.V0 = m.ReadU8(_c.At - 29176);
        if (_c.V0 == 0) { _c.V0 = 16384; goto L1; } _c.V0 = 16384;
        // V0 is reloaded with 16384 here so that the shared write at L2 stores the same value the
        // L1 path carries.
        L0: 
        _c.V0 = 1;
        m.WriteU32(_c.S1 + 136, _c.V0);
        _c.V0 = 1;
        m.WriteU16(_c.S0 + 76, (ushort)_c.V0);
        _c.V0 = 16384;
        m.WriteU16(_c.S0 + 70, 0);
        goto L2;
        L1: 
        m.WriteU32(_c.S1 + 136, 0);
        m.WriteU16(_c.S0 + 70, 0);
        m.WriteU16(_c.S0 + 76, 0);
        L2: 
        m.WriteU16(_c.S0 + 68, (ushort)_c.V0);
        _c.V0 = 2148139008;
        _c.V0 = m.ReadU32(_c.V0 + 5084);
        m.WriteU32(_c.S1 + 144, _c.V0);
        _c.V0 = m.ReadU32(_c.S2 + 40);
        m.WriteU32(_c.S1 + 148, _c.V0);
        _c.V0 = m.ReadU32(_c.S2 + 44);
        m.WriteU32(_c.S1 + 152, _c.V0);
        _c.V0 = m.ReadU32(_c.S2 + 48);
        m.WriteU32(_c.S1 + 156, _c.V0);
         } } }
        _c.RA = m.ReadU32(_c.SP + 28);
        _c.S2 = m.ReadU32(_c.SP + 24);
        _c.S1 = m.ReadU32(_c.SP + 20);
        _c.S0 = m.ReadU32(_c.SP + 16);
        _c.SP = _c.SP + 32;
    }
    /// <summary>
    /// Stamps the record at A2: zero words at +16 and +24, the global word at +20, and the signed
    /// halfwords from A3 at +40, +44 and +48. It then releases the word at A0+44 when that word is
    /// nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072194(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        _c.V0 = 2148139008;
        _c.V0 = m.ReadU32(_c.V0 + 5084);
        _c.SP = _c.SP - 24;
        m.WriteU32(_c.SP + 20, _c.RA);
        m.WriteU32(_c.SP + 16, _c.S0);
        m.WriteU32(_c.A2 + 24, 0);
        m.WriteU32(_c.A2 + 16, 0);
        m.WriteU32(_c.A2 + 20, _c.V0);
        _c.V0 = (uint)(short)m.ReadU16(_c.A3);
        m.WriteU32(_c.A2 + 40, _c.V0);
        _c.V0 = (uint)(short)m.ReadU16(_c.A3 + 2);
        m.WriteU32(_c.A2 + 44, _c.V0);
        _c.V0 = (uint)(short)m.ReadU16(_c.A3 + 4);
        _c.S0 = _c.A0;
        m.WriteU32(_c.A2 + 48, _c.V0);
        _c.V0 = m.ReadU32(_c.S0 + 44);
        if (_c.V0 != 0) { 
        _c.V0 = m.ReadU16(_c.S0 + 50);
        // Halfword A0+50 is a 1-based index. Subtracting 1 and masking to 16 bits turns 0 into
        // 65535, which fails the 32767 bound and leaves V1 = 0 as the entry base.
        _c.V0 = _c.V0 - 1;
        _c.A0 = _c.V0 & 65535;
        _c.V0 = 32767;
        _c.V0 = (uint)((_c.V0 < _c.A0) ? 1 : 0);
        if (_c.V0 != 0) { _c.V0 = _c.A0 << 1; } else{
        // The entry address is the word at 2148139008+5260 plus 52*index, built as 3i, 12i, 13i,
        // 52i. A halfword of 3 gives index 2 and offset 104.
        _c.V0 = _c.A0 << 1;
        _c.V0 = _c.V0 + _c.A0;
        _c.V1 = 2148139008;
        _c.V1 = m.ReadU32(_c.V1 + 5260);
        _c.V0 = _c.V0 << 2;
        _c.V0 = _c.V0 + _c.A0;
        _c.V0 = _c.V0 << 2;
        _c.V1 = _c.V1 + _c.V0;
        goto L0;
        }
        _c.V1 = 0;
        L0: 
        _c.A0 = m.ReadU8(_c.V1 + 33);
        // If bit 64 of the entry's byte +33 is set, it is cleared and A0+44 is zeroed, so the call
        // below is skipped.
        _c.V0 = _c.A0 & 64;
        if (_c.V0 == 0) { _c.V0 = _c.A0 & 191; } else{
        _c.V0 = _c.A0 & 191;
        m.WriteU8(_c.V1 + 33, (byte)_c.V0);
        m.WriteU32(_c.S0 + 44, 0);
         }
        // Otherwise func_8002B378 receives the word in A0, with A1–A3 as they were on entry, and
        // the word is zeroed afterward.
        _c.A0 = m.ReadU32(_c.S0 + 44);
        if (_c.A0 != 0) { 
        _c.RA = 2147951200;
        func_8002B378(_c, _m);
        m.WriteU32(_c.S0 + 44, 0);
         } }
        _c.RA = m.ReadU32(_c.SP + 20);
        _c.S0 = m.ReadU32(_c.SP + 16);
        _c.SP = _c.SP + 24;
    }
    /// <summary>
    /// Forwards every register unchanged to func_80072194 inside a 24-byte frame, so RA is intact
    /// on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072278(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        _c.SP = _c.SP - 24;
        m.WriteU32(_c.SP + 16, _c.RA);
        _c.RA = 2147951240;
        func_80072194(_c, _m);
        _c.RA = m.ReadU32(_c.SP + 16);
        _c.SP = _c.SP + 24;
    }
    /// <summary>
    /// Calls func_80013BEC with the global halfwords at 2148270080-1930 and -1922 in A0 and A1, and
    /// the caller's A0 moved to A2. A nonzero result sets the table entry indexed by byte A2+40 to
    /// 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072298(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        _c.V0 = _c.A0;
        _c.A0 = 2148270080;
        _c.A0 = (uint)(short)m.ReadU16(_c.A0 - 1930);
        _c.A1 = 2148270080;
        _c.A1 = (uint)(short)m.ReadU16(_c.A1 - 1922);
        _c.SP = _c.SP - 24;
        m.WriteU32(_c.SP + 16, _c.S0);
        // S0 keeps the caller's A2 across the call, because the argument registers are reassigned
        // before it.
        _c.S0 = _c.A2;
        m.WriteU32(_c.SP + 20, _c.RA);
        _c.A2 = _c.V0;
        _c.RA = 2147951300;
        func_80013BEC(_c, _m);
        if (_c.V0 == 0) { _c.V0 = 1; } else{
        _c.V0 = 1;
        _c.V1 = m.ReadU8(_c.S0 + 40);
        _c.At = 2148466688;
        // Three functions here read this same table through a negated key: func_80071E90,
        // func_80072058 and func_800723A0. An entry set here for byte 5 is what a key of -5 finds.
        _c.At = _c.At + _c.V1;
        m.WriteU8(_c.At - 29176, (byte)_c.V0);
         }
        _c.RA = m.ReadU32(_c.SP + 20);
        _c.S0 = m.ReadU32(_c.SP + 16);
        _c.SP = _c.SP + 24;
    }
    /// <summary>
    /// Forwards every register unchanged to func_80072194 inside its own frame, just like
    /// func_80072278.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800722F0(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        _c.SP = _c.SP - 24;
        m.WriteU32(_c.SP + 16, _c.RA);
        _c.RA = 2147951360;
        func_80072194(_c, _m);
        _c.RA = m.ReadU32(_c.SP + 16);
        _c.SP = _c.SP + 24;
    }
    /// <summary>
    /// Makes the same func_80013BEC call as func_80072298, but a nonzero result clears the table
    /// entry to 0. A zero result leaves the table untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072310(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        _c.V0 = _c.A0;
        _c.A0 = 2148270080;
        _c.A0 = (uint)(short)m.ReadU16(_c.A0 - 1930);
        _c.A1 = 2148270080;
        _c.A1 = (uint)(short)m.ReadU16(_c.A1 - 1922);
        _c.SP = _c.SP - 24;
        m.WriteU32(_c.SP + 16, _c.S0);
        _c.S0 = _c.A2;
        m.WriteU32(_c.SP + 20, _c.RA);
        _c.A2 = _c.V0;
        _c.RA = 2147951420;
        func_80013BEC(_c, _m);
        if (_c.V0 != 0) { 
        _c.V0 = m.ReadU8(_c.S0 + 40);
        _c.At = 2148466688;
        _c.At = _c.At + _c.V0;
        m.WriteU8(_c.At - 29176, (byte)0);
         }
        _c.RA = m.ReadU32(_c.SP + 20);
        _c.S0 = m.ReadU32(_c.SP + 16);
        _c.SP = _c.SP + 24;
    }
    /// <summary>
    /// Performs the same record stamp as the start of func_80072194, but uses no stack frame and
    /// leaves A0+44 alone.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072368(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        _c.V0 = 2148139008;
        _c.V0 = m.ReadU32(_c.V0 + 5084);
        m.WriteU32(_c.A2 + 24, 0);
        m.WriteU32(_c.A2 + 16, 0);
        m.WriteU32(_c.A2 + 20, _c.V0);
        _c.V0 = (uint)(short)m.ReadU16(_c.A3);
        m.WriteU32(_c.A2 + 40, _c.V0);
        _c.V0 = (uint)(short)m.ReadU16(_c.A3 + 2);
        m.WriteU32(_c.A2 + 44, _c.V0);
        _c.V0 = (uint)(short)m.ReadU16(_c.A3 + 4);
        m.WriteU32(_c.A2 + 48, _c.V0);
    }
    /// <summary>
    /// Applies the same key test to the record at A2, using its word +40 as the key. On success
    /// (L0) it copies the record's word +44 into the global word at 2148139008+3456; otherwise it
    /// writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800723A0(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        _c.SP = _c.SP - 24;
        m.WriteU32(_c.SP + 16, _c.S0);
        _c.S0 = _c.A2;
        m.WriteU32(_c.SP + 20, _c.RA);
        _c.V0 = m.ReadU32(_c.S0 + 40);
        // A negative key skips the call: it is negated and its low byte picks the table entry, so
        // -3 reads entry 3.
        if (((int)_c.V0) < 0) { _c.V1 = _c.A0; } else{
        _c.V1 = _c.A0;
        _c.A0 = (uint)(short)m.ReadU16(_c.V1 + 4);
        _c.A1 = (uint)(short)m.ReadU16(_c.V1 + 8);
        _c.A2 = 2148270080;
        _c.A2 = (uint)(short)m.ReadU16(_c.A2 - 1930);
        _c.A3 = 2148270080;
        _c.A3 = (uint)(short)m.ReadU16(_c.A3 - 1922);
        _c.RA = 2147951584;
        func_80013BAC(_c, _m);
        _c.V1 = m.ReadU32(_c.S0 + 40);
        // An unsigned result below the key succeeds. A non-negative key that is not above the
        // result fails at once.
        _c.V0 = (uint)((_c.V0 < _c.V1) ? 1 : 0);
        if (_c.V0 != 0) { goto L0; }
        if (((int)_c.V1) >= 0) { goto L1; }
        _c.V0 = m.ReadU32(_c.S0 + 40);
        }
        _c.V0 = 0 - _c.V0;
        _c.V0 = _c.V0 & 255;
        _c.At = 2148466688;
        _c.At = _c.At + _c.V0;
        _c.V0 = m.ReadU8(_c.At - 29176);
        // A zero table entry counts as failure and leaves the global word unchanged.
        if (_c.V0 == 0) { goto L1; }
        L0: 
        _c.V0 = m.ReadU32(_c.S0 + 44);
        _c.At = 2148139008;
        m.WriteU32(_c.At + 3456, _c.V0);
        L1: 
        _c.RA = m.ReadU32(_c.SP + 20);
        _c.S0 = m.ReadU32(_c.SP + 16);
        _c.SP = _c.SP + 24;
    }
    /// <summary>
    /// Performs the same 176-byte record fill as func_80071E14, with the same early return of A1*2
    /// when A2 is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072444(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory) _m;
        if (_c.A2 != 0) { _c.V0 = _c.A1 << 1; return; } _c.V0 = _c.A1 << 1;
        _c.V0 = _c.V0 + _c.A1;
        _c.V1 = 2148139008;
        _c.V1 = m.ReadU32(_c.V1 + 5084);
        _c.V0 = _c.V0 << 2;
        _c.V0 = _c.V0 - _c.A1;
        _c.V0 = _c.V0 << 4;
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27124, 0);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27128, 0);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27120, _c.V1);
        _c.V1 = (uint)(short)m.ReadU16(_c.A3);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27116, _c.V1);
        _c.V1 = (uint)(short)m.ReadU16(_c.A3 + 2);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27112, _c.V1);
        _c.V1 = (uint)(short)m.ReadU16(_c.A3 + 4);
        _c.At = 2148270080;
        _c.At = _c.At + _c.V0;
        m.WriteU32(_c.At - 27108, _c.V1);
    }
}
