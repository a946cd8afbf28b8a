/*
 * Converts offsets stored in a block into absolute addresses, where the block's base address is
 * read from the global word at GP+156. The block's first word is negated, and each nonzero field
 * at a fixed offset gets the base added to it; zero fields stay zero. The field at +100 leads to a
 * sub-block whose header is then filled with pointers to its three areas, and each 36-byte entry
 * in the middle area is passed to func_80076AF8. func_80026F28 runs only after every field has
 * been fixed up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
#pragma warning disable CS1591
namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800271CC(CpuContext c, IMemory m) {
    var _S = (PSMemory)m;
    // Opens a 48-byte frame that saves S0–S3 and RA; the epilogue restores them from the same
    // slots.
    c.SP = c.SP - 48;
    _S.WriteU32((c.SP + 32), c.S2);
    c.S2 = _S.ReadU32(c.GP + 156);
    _S.WriteU32((c.SP + 40), c.RA);
    _S.WriteU32((c.SP + 36), c.S3);
    _S.WriteU32((c.SP + 28), c.S1);
    _S.WriteU32((c.SP + 24), c.S0);
    c.V0 = _S.ReadU32(c.S2);
    c.V1 = _S.ReadU32(c.S2 + 24);
    // The first word is stored back as its two's-complement negation, whether or not any later
    // field is zero.
    c.V0 = 0 - c.V0;
    // A zero offset is left as is, so a null field stays null rather than becoming the base
    // address.
    if (c.V1 == 0) {
        _S.WriteU32(c.S2, c.V0);
    } else {
        _S.WriteU32(c.S2, c.V0);
        c.V0 = c.V1 + c.S2;
        _S.WriteU32(c.S2 + 24, c.V0);
    }
    c.V1 = _S.ReadU32(c.GP + 156);
    c.V0 = _S.ReadU32(c.V1 + 32);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        _S.WriteU32(c.V1 + 32, c.V0);
        c.V1 = _S.ReadU32(c.GP + 156);
    }
    c.V0 = _S.ReadU32(c.V1 + 64);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        _S.WriteU32(c.V1 + 64, c.V0);
    }
    c.V1 = _S.ReadU32(c.GP + 156);
    c.V0 = _S.ReadU32(c.V1 + 72);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        _S.WriteU32(c.V1 + 72, c.V0);
        c.V1 = _S.ReadU32(c.GP + 156);
    }
    c.V0 = _S.ReadU32(c.V1 + 92);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        _S.WriteU32(c.V1 + 92, c.V0);
    }
    c.A1 = _S.ReadU32(c.GP + 156);
    c.V0 = _S.ReadU32(c.A1 + 100);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        c.V1 = c.V0 + 20;
        _S.WriteU32(c.A1 + 100, c.V0);
        // The sub-block's first area begins right after its 20-byte header, and that address goes
        // into word +0.
        _S.WriteU32(c.V0, c.V1);
        c.A0 = _S.ReadU32(c.A1 + 100);
        c.V1 = _S.ReadU16(c.A0 + 12);
        // Count at +12 times 12 plus the header, e.g. 3 gives 3*12+20 = 56, so word +4 becomes
        // sub-block+56.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.S3 = c.V0 + 20;
        c.V0 = c.A0 + c.S3;
        _S.WriteU32(c.A0 + 4, c.V0);
        c.V0 = _S.ReadU32(c.A1 + 100);
        c.V0 = _S.ReadU16(c.V0 + 14);
        if (c.V0 == 0) {
            c.S0 = 0;
        } else {
            c.S0 = 0;
            c.S1 = 0;
            // S1 is the byte offset of the current 36-byte entry, and S0 is its index.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = _S.ReadU32(c.GP + 156);
                c.V0 = _S.ReadU32(c.V0 + 100);
                c.A0 = _S.ReadU32(c.V0 + 4);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x800272F8;
                func_80076AF8(c, m);
                c.V0 = _S.ReadU32(c.GP + 156);
                c.V0 = _S.ReadU32(c.V0 + 100);
                c.V0 = _S.ReadU16(c.V0 + 14);
                c.S0 = c.S0 + 1;
                // The count at +14 is read from memory again on each pass, and the loop ends once
                // S0 reaches it.
                c.V0 = (c.S0 < c.V0) ? 1U : 0U;
                if (c.V0 == 0) {
                    break;
                }
                c.S1 = c.S1 + 36;
            }
            c.S1 = c.S1 + 36;
        }
        c.V0 = _S.ReadU32(c.GP + 156);
        c.A0 = _S.ReadU32(c.V0 + 100);
        c.V1 = _S.ReadU16(c.A0 + 14);
        // Count at +14 times 36, e.g. 2 gives 72, so word +8 becomes sub-block+56+72 = +128 in the
        // example above.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.S3 = c.S3 + c.V0;
        c.V0 = c.A0 + c.S3;
        _S.WriteU32(c.A0 + 8, c.V0);
    }
    c.V1 = _S.ReadU32(c.GP + 156);
    c.V0 = _S.ReadU32(c.V1 + 108);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        _S.WriteU32(c.V1 + 108, c.V0);
        c.V1 = _S.ReadU32(c.GP + 156);
    }
    c.V0 = _S.ReadU32(c.V1 + 116);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        _S.WriteU32(c.V1 + 116, c.V0);
    }
    c.V1 = _S.ReadU32(c.GP + 156);
    c.V0 = _S.ReadU32(c.V1 + 84);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        _S.WriteU32(c.V1 + 84, c.V0);
        c.V1 = _S.ReadU32(c.GP + 156);
    }
    c.V0 = _S.ReadU32(c.V1 + 124);
    if (c.V0 == 0) {
        c.V0 = c.V0 + c.S2;
    } else {
        c.V0 = c.V0 + c.S2;
        _S.WriteU32(c.V1 + 124, c.V0);
    }
    // Called only after all the fields above hold absolute addresses.
    c.RA = 0x800273C4;
    func_80026F28(c, m);
    c.RA = _S.ReadU32(c.SP + 40);
    c.S3 = _S.ReadU32(c.SP + 36);
    c.S2 = _S.ReadU32(c.SP + 32);
    c.S1 = _S.ReadU32(c.SP + 28);
    c.S0 = _S.ReadU32(c.SP + 24);
    c.SP = c.SP + 48;
}

}
