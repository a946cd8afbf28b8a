/*
 * Finds the first 2272-byte entry whose halfword at + 1460 equals A2. If that index is below the
 * limit word at 2148139008 + 3540, it clears and fills slot A0 of a table of 176-byte records,
 * calls helpers on the slot and, when A3 is nonzero, pushes A3 onto a global list. V0 returns the
 * slot's address, or 0 when the limit check or the mode check at + 5488 stops the setup.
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
    public static void func_80027448(CpuContext c, IMemory m) {
    var _S = (PSMemory)m;
    c.SP = c.SP - 56;
    _S.WriteU32((c.SP + 32), c.S2);
    c.S2 = c.A0;
    c.A0 = 2148139008;
    c.A0 = _S.ReadU32(c.A0 + 3572);
    _S.WriteU32((c.SP + 48), c.S6);
    c.S6 = c.A1;
    _S.WriteU32((c.SP + 44), c.S5);
    c.S5 = c.A3;
    _S.WriteU32((c.SP + 28), c.S1);
    c.S1 = 0;
    _S.WriteU32((c.SP + 52), c.RA);
    _S.WriteU32((c.SP + 40), c.S4);
    _S.WriteU32((c.SP + 36), c.S3);
    // When the count at + 3572 is zero or negative, the search is skipped and S1 stays 0.
    if ((int)c.A0 <= 0) {
        _S.WriteU32((c.SP + 24), c.S0);
    } else {
        _S.WriteU32((c.SP + 24), c.S0);
        c.V1 = 0;
        while (true) {
            Interrupts.Poll(c, m);
            c.At = 2148204544;
            c.At = c.At + c.V1;
            c.V0 = _S.ReadU16(c.At + 1460);
            if (c.V0 == c.A2) {
                break;
            }
            c.S1 = c.S1 + 1;
            c.V0 = ((int)c.S1 < (int)c.A0) ? 1U : 0U;
            // Entry n's key sits at 2148204544 + 2272n + 1460. With no match the loop ends with S1
            // equal to the count, which still passes the limit check when the count is below the
            // limit.
            c.V1 = c.V1 + 2272;
            if (c.V0 == 0) {
                break;
            }
        }
    }
    c.V0 = 2148139008;
    c.V0 = _S.ReadU32(c.V0 + 3540);
    c.V0 = ((int)c.S1 < (int)c.V0) ? 1U : 0U;
    if (c.V0 == 0) {
        c.V0 = 0;
    } else {
        c.V0 = 0;
        c.A0 = c.S1 << 2;
        c.RA = 0x800274D4;
        // The 16-bit result, sign-extended into S4, selects both the mode check and the kind code
        // written later.
        func_80058968(c, m);
        c.V0 = c.V0 << 16;
        c.S4 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S4 - 242;
        // As an unsigned compare, S4 - 242 < 7 holds only for 242 to 248, because smaller values
        // wrap to large numbers; the second test covers 249 to 255.
        c.V0 = (c.V0 < 7) ? 1U : 0U;
        bool checkMode = true;
        if (c.V0 != 0) {
            c.V0 = c.S4 - 249;
        } else {
            c.V0 = c.S4 - 249;
            c.V0 = (c.V0 < 7) ? 1U : 0U;
            checkMode = c.V0 != 0;
            c.V0 = c.S2 << 1;
        }
        bool setUp = true;
        if (checkMode) {
            c.V1 = 2148139008;
            c.V1 = _S.ReadU32(c.V1 + 5488);
            c.V0 = 3;
            // For S4 in 242 to 255, a value of 3 here aborts the setup with V0 = 0.
            if (c.V1 != c.V0) {
                c.V0 = c.S2 << 1;
            } else {
                c.V0 = c.S2 << 1;
                c.V0 = 0;
                setUp = false;
            }
        }
        if (setUp) {
            c.V0 = c.V0 + c.S2;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S2;
            // 11·S2 shifted left by 4 gives 176·S2, the slot's byte offset; for S2 = 2 the offset
            // is 352.
            c.S3 = c.V0 << 4;
            c.S0 = 2148270080;
            c.S0 = c.S0 - 27264;
            c.S0 = c.S3 + c.S0;
            c.A0 = c.S0;
            c.A1 = 0;
            c.A2 = 176;
            c.RA = 0x80027540;
            func_8008F0A0(c, m);
            c.A0 = c.S0;
            c.A1 = c.S2 << 16;
            c.A2 = c.S1;
            c.V0 = c.A2 << 2;
            c.At = 2148270080;
            c.At = c.At + c.S3;
            // Slot + 128 gets the search index times 4, the same value that was passed to
            // func_80058968.
            _S.WriteU32(c.At - 27136, c.V0);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 0x80027564;
            func_800428B0(c, m);
            c.V0 = 1;
            c.At = 2148270080;
            c.At = c.At + c.S3;
            _S.WriteU32(c.At - 27204, c.V0);
            c.V0 = _S.ReadU32(c.S0 + 60);
            c.A0 = c.S2;
            c.A1 = c.S6;
            c.A2 = 0;
            c.V0 = c.V0 | 4;
            // Slot + 60 is set to 1, then reread and ORed with 4, so it ends as 5.
            _S.WriteU32((c.S0 + 60), c.V0);
            c.RA = 0x80027590;
            func_80043D80(c, m);
            c.V0 = c.S4 - 242;
            c.V0 = (c.V0 < 7) ? 1U : 0U;
            bool hasKind = true;
            if (c.V0 != 0) {
                c.V0 = 1662;
            } else {
                c.V0 = 1662;
                c.V0 = c.S4 - 249;
                c.V0 = (c.V0 < 7) ? 1U : 0U;
                if (c.V0 != 0) {
                    c.V0 = 1663;
                } else {
                    c.V0 = 1663;
                    c.V0 = c.S4 - 225;
                    c.V0 = (c.V0 < 5) ? 1U : 0U;
                    hasKind = c.V0 != 0;
                    c.V0 = 1537;
                }
            }
            // Slot + 92 gets 1662 for S4 in 242 to 248, 1663 for 249 to 255, and 1537 for 225 to
            // 229; any other S4 leaves the field unwritten here.
            if (hasKind) {
                c.At = 2148270080;
                c.At = c.At + c.S3;
                _S.WriteU16(c.At - 27172, (ushort)c.V0);
            }
            c.A3 = 2148139008;
            c.A3 = c.A3 + 6614;
            c.V1 = (uint)(short)_S.ReadU16(c.A3);
            // A nonzero halfword here is stored in slot + 132. Times 4, it also indexes a word
            // table at 2148139008 − 30740, and that entry goes to Dispatcher.Call with the
            // caller's A3, S2, 0 and this halfword's address plus 2.
            if (c.V1 == 0) {
                c.V0 = c.S2 << 1;
            } else {
                c.V0 = c.S2 << 1;
                c.V0 = c.V0 + c.S2;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.S2;
                c.V0 = c.V0 << 4;
                c.At = 2148270080;
                c.At = c.At + c.V0;
                _S.WriteU32(c.At - 27132, c.V1);
                c.V0 = (uint)(short)_S.ReadU16(c.A3);
                c.A0 = c.S5;
                c.V0 = c.V0 << 2;
                c.At = 2148139008;
                c.At = c.At + c.V0;
                c.V0 = _S.ReadU32(c.At - 30740);
                c.A1 = c.S2;
                c.A2 = 0;
                c.A3 = c.A3 + 2;
                c.RA = 0x80027628;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = c.S2 << 1;
            c.V0 = c.V0 + c.S2;
            c.V1 = 2148139008;
            c.V1 = (uint)(short)_S.ReadU16(c.V1 + 6596);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S2;
            c.A0 = c.V0 << 4;
            c.V1 = c.V1 << 16;
            c.At = 2148270080;
            c.At = c.At + c.A0;
            // The halfwords at + 6596, + 6598 and + 6600 are shifted into the top 16 bits and
            // stored in slot + 64, + 68 and + 72; a halfword of 5 becomes 327680.
            _S.WriteU32(c.At - 27200, c.V1);
            c.V0 = 2148139008;
            c.V0 = (uint)(short)_S.ReadU16(c.V0 + 6598);
            c.V0 = c.V0 << 16;
            c.At = 2148270080;
            c.At = c.At + c.A0;
            _S.WriteU32(c.At - 27196, c.V0);
            c.V0 = 2148139008;
            c.V0 = (uint)(short)_S.ReadU16(c.V0 + 6600);
            c.V0 = c.V0 << 16;
            c.At = 2148270080;
            c.At = c.At + c.A0;
            _S.WriteU32(c.At - 27192, c.V0);
            c.V0 = 2148139008;
            c.V0 = _S.ReadU16(c.V0 + 6604);
            c.At = 2148139008;
            _S.WriteU32(c.At + 3576, c.S2);
            c.At = 2148270080;
            c.At = c.At + c.A0;
            _S.WriteU16(c.At - 27158, (ushort)c.V0);
            // Pushes A3 onto the list headed at + 5988: A3's first word takes the old head, and
            // the count at + 6312 grows by one.
            if (c.S5 != 0) {
                c.V1 = 2148139008;
                c.V1 = _S.ReadU32(c.V1 + 5988);
                c.V0 = 2148139008;
                c.V0 = _S.ReadU32(c.V0 + 6312);
                c.At = 2148139008;
                _S.WriteU32(c.At + 5988, c.S5);
                c.V0 = c.V0 + 1;
                _S.WriteU32(c.S5, c.V1);
                c.At = 2148139008;
                _S.WriteU32(c.At + 6312, c.V0);
            }
            c.V0 = 2148270080;
            c.V0 = c.V0 - 27264;
            c.V0 = c.A0 + c.V0;
        }
    }
    c.RA = _S.ReadU32(c.SP + 52);
    c.S6 = _S.ReadU32(c.SP + 48);
    c.S5 = _S.ReadU32(c.SP + 44);
    c.S4 = _S.ReadU32(c.SP + 40);
    c.S3 = _S.ReadU32(c.SP + 36);
    c.S2 = _S.ReadU32(c.SP + 32);
    c.S1 = _S.ReadU32(c.SP + 28);
    c.S0 = _S.ReadU32(c.SP + 24);
    c.SP = c.SP + 56;
}

}
