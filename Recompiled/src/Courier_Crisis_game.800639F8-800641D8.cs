/*
 * Runs one step of a menu screen from an input bit mask, adds a delta to a selectable 16-bit field
 * with clamping to 0..255, and prepares six 568-byte records along with a shared state block. The
 * menu step gets its record through the word at offset 3992 of its argument. Depending on the
 * record's mode, it moves a row or index, edits a character buffer, or switches mode by pointing
 * the record at a 56-byte table entry. func_80064118 relies on func_80064184 to turn a selector
 * into a field address. The setup routine stores and reloads a running pointer between its calls,
 * so those calls depend on their order.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// A0 is a state block. Its first word receives 2, 3 or 11 when the screen hands off, and
    /// A0+4008 receives one of three constants for some selections. The record fields used are: +0
    /// the current table entry, +4 the row, +8 the mode, +12 the field index, +16 and +20 flags,
    /// +24 a character buffer, and +44 a table of 56-byte slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800639F8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // All exits pass through l_restore, which reloads S0-S4 and RA from this 120-byte frame.
        c.SP = c.SP - 120;
        a.WriteU32(c.SP + 104, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 112, c.S4);
        a.WriteU32(c.SP + 116, c.RA);
        a.WriteU32(c.SP + 108, c.S3);
        a.WriteU32(c.SP + 100, c.S1);
        a.WriteU32(c.SP + 96, c.S0);
        c.S1 = a.ReadU32(c.S2 + 3992);
        // While S4 is 1, l_apply plays func_8006C574(1) on a mode change. Only a rejected name
        // clears it.
        c.S4 = 1;
        c.RA = 2147891748;
        func_80062C10(c, m);
        // S0 holds the input mask until the selection branch reuses it for the target mode.
        c.S0 = c.V0;
        c.RA = 2147891756;
        func_8006C008(c, m);
        c.S3 = c.V0;
        c.V0 = 3;
        // The shortcut needs all of these: func_8006C008 returns 3, the mode is 5, the index is 8,
        // func_8008F040 returns 0 for the buffer, and the mask equals 153092096 exactly rather
        // than just containing those bits. Any mismatch falls through to the normal input
        // handling.
        if (c.S3 != c.V0) { c.V0 = 5; goto l_input; }
        c.V0 = 5;
        c.V1 = a.ReadU32(c.S1 + 8);
        if (c.V1 != c.V0) { c.V0 = 8; goto l_input; }
        c.V0 = 8;
        c.V1 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        if (c.V1 != c.V0) goto l_input;
        c.A1 = 2147549184;
        c.A1 = c.A1 + 1348;
        c.A0 = c.S1 + 24;
        c.RA = 2147891820;
        func_8008F040(c, m);
        if (c.V0 != 0) { c.V0 = 153092096; goto l_input; }
        c.V0 = 153092096;
        if (c.S0 != c.V0) goto l_input;
        c.A0 = 1;
        c.RA = 2147891844;
        func_8006C574(c, m);
        c.A0 = 1;
        c.RA = 2147891852;
        func_8006C574(c, m);
        c.A0 = 1;
        c.RA = 2147891860;
        func_8006C574(c, m);
        // The value written here is 3, because it is the func_8006C008 result that was just
        // compared.
        a.WriteU32(c.S2, c.S3);
        c.A0 = 0;
        c.RA = 2147891872;
        func_8006C014(c, m);
        goto l_refresh;

        l_input:
        c.A0 = c.S0;
        c.RA = 2147891888;
        func_8006A558(c, m);
        c.V0 = c.S0 & 8;
        // With no table entry at +0, bit 8 only refreshes. In mode 5 the index runs 0..9 and
        // wraps, so 9 becomes 0.
        if (c.V0 == 0) goto l_key_4;
        c.A0 = a.ReadU32(c.S1);
        if (c.A0 == 0) { c.V0 = 5; goto l_refresh; }
        c.V0 = 5;
        c.V1 = a.ReadU32(c.S1 + 8);
        if (c.V1 != c.V0) goto l_next_item;
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        c.V1 = c.V0;
        c.V0 = ((int)c.V0 < 9) ? 1U : 0U;
        if (c.V0 != 0) { c.V0 = c.V1 + 1; goto l_store_index; }
        c.V0 = c.V1 + 1;
        a.WriteU16(c.S1 + 12, (ushort)0);
        goto l_play_cursor;

        l_next_item:
        c.V1 = (uint)(int)((short)a.ReadU16(c.S1 + 4));
        c.V0 = (uint)(int)((short)a.ReadU16(c.A0 + 8));
        c.A0 = c.V1;
        c.V0 = c.V0 - 1;
        c.V1 = ((int)c.V1 < (int)c.V0) ? 1U : 0U;
        if (c.V1 == 0) { c.V0 = c.A0 + 1; goto l_refresh; }
        c.V0 = c.A0 + 1;
        a.WriteU16(c.S1 + 4, (ushort)c.V0);
        goto l_play_cursor;

        l_key_4:
        c.V0 = c.S0 & 4;
        if (c.V0 == 0) { c.V0 = 5; goto l_key_16; }
        c.V0 = 5;
        c.V1 = a.ReadU32(c.S1 + 8);
        if (c.V1 != c.V0) goto l_prev_item;
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        if ((int)c.V0 > 0) { c.V1 = c.V0; c.V0 = c.V1 - 1; goto l_store_index; }
        c.V1 = c.V0;
        c.V0 = 9;
        goto l_store_index;

        l_prev_item:
        c.V0 = a.ReadU32(c.S1);
        if (c.V0 == 0) goto l_refresh;
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 4));
        if ((int)c.V0 <= 0) { c.V1 = c.V0; goto l_refresh; }
        c.V1 = c.V0;
        c.V0 = c.V1 - 1;
        a.WriteU16(c.S1 + 4, (ushort)c.V0);
        goto l_play_cursor;

        l_key_16:
        c.V0 = c.S0 & 16;
        if (c.V0 == 0) { c.V0 = 5; goto l_key_32; }
        c.V0 = 5;
        c.V1 = a.ReadU32(c.S1 + 8);
        if (c.V1 != c.V0) { c.V0 = 3; goto l_key_16_other; }
        c.V0 = 3;
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        c.A0 = c.S1 + c.V0;
        c.V1 = a.ReadU8(c.A0 + 24);
        c.V0 = (c.V1 < 90) ? 1U : 0U;
        if (c.V0 != 0) { c.V0 = c.V1 + 1; goto l_letter; }
        c.V0 = c.V1 + 1;
        c.V0 = 65;

        l_letter:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        a.WriteU8(c.A0 + 24, (byte)c.V0);
        c.A0 = 0;
        c.A1 = 2;
        c.A2 = 4;
        c.A3 = 255;
        c.V0 = 6000;
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = 127;
        a.WriteU32(c.SP + 20, c.V0);
        a.WriteU32(c.SP + 24, 0);
        c.RA = 2147892212;
        func_8007CCA0(c, m);
        goto l_refresh;

        l_key_16_other:
        if (c.V1 == c.V0) { c.V0 = 7; goto l_key_16_field; }
        c.V0 = 7;
        if (c.V1 == c.V0) { c.V0 = 4; goto l_key_16_field; }
        c.V0 = 4;
        if (c.V1 == c.V0) { c.V0 = 8; goto l_key_16_field; }
        c.V0 = 8;
        if (c.V1 != c.V0) goto l_refresh;

        l_key_16_field:
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        if ((int)c.V0 <= 0) { c.V1 = c.V0; goto l_refresh; }
        c.V1 = c.V0;
        c.V0 = c.V1 - 1;
        goto l_store_index;

        l_key_32:
        c.V0 = c.S0 & 32;
        if (c.V0 == 0) { c.V0 = 5; goto l_key_confirm; }
        c.V0 = 5;
        c.V1 = a.ReadU32(c.S1 + 8);
        if (c.V1 != c.V0) { c.V0 = 3; goto l_key_32_other; }
        c.V0 = 3;
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        c.A0 = c.S1 + c.V0;
        c.V1 = a.ReadU8(c.A0 + 24);
        c.V0 = (c.V1 < 66) ? 1U : 0U;
        if (c.V0 != 0) { c.V0 = 90; goto l_letter; }
        c.V0 = 90;
        c.V0 = c.V1 - 1;
        goto l_letter;

        l_key_32_other:
        if (c.V1 == c.V0) { c.V0 = 7; goto l_key_32_field; }
        c.V0 = 7;
        if (c.V1 == c.V0) { c.V0 = 4; goto l_key_32_field; }
        c.V0 = 4;
        if (c.V1 == c.V0) { c.V0 = 8; goto l_key_32_field; }
        c.V0 = 8;
        if (c.V1 != c.V0) goto l_refresh;

        l_key_32_field:
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        c.V1 = c.V0;
        c.V0 = ((int)c.V0 < 4) ? 1U : 0U;
        if (c.V0 == 0) { c.V0 = c.V1 + 1; goto l_refresh; }
        c.V0 = c.V1 + 1;

        l_store_index:
        a.WriteU16(c.S1 + 12, (ushort)c.V0);

        l_play_cursor:
        c.A0 = 0;
        c.RA = 2147892412;
        func_8006C574(c, m);
        goto l_refresh;

        l_key_confirm:
        c.V0 = c.S0 & 1;
        if (c.V0 != 0) { c.V0 = 134217728; goto l_cancel; }
        c.V0 = 134217728;
        c.V0 = c.S0 & c.V0;
        if (c.V0 == 0) { c.V0 = 31457280; goto l_key_select; }
        c.V0 = 31457280;
        c.V0 = a.ReadU32(c.S1);
        if (c.V0 == 0) goto l_cancel;
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V0 = c.V0 - 26;
        c.V0 = (c.V0 < 2) ? 1U : 0U;
        if (c.V0 != 0) goto l_cancel;
        c.A0 = 0;
        c.RA = 2147892492;
        func_8006C574(c, m);
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 12);
        // The offset is 56 times the mode, computed as (v*8 - v)*8. For example, mode 3 lands 168
        // bytes into the table. Jumping to l_set_menu skips l_apply and its extra sound.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 3;
        a.WriteU32(c.S1 + 8, c.V1);
        c.V1 = 2148073472;
        c.V1 = c.V1 + 32740;
        c.V0 = c.V0 + c.V1;
        goto l_set_menu;

        l_cancel:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.A0 = 1;
        c.RA = 2147892548;
        func_8006C574(c, m);
        c.V0 = 2;
        a.WriteU32(c.S2, c.V0);
        goto l_refresh;

        l_key_select:
        c.V0 = c.S0 & c.V0;
        if (c.V0 != 0) { c.V0 = 33554432; goto l_restore; }
        c.V0 = 33554432;
        c.V0 = c.S0 & c.V0;
        if (c.V0 == 0) goto l_restore;
        c.V1 = a.ReadU32(c.S1);
        if (c.V1 == 0) goto l_restore;
        // The target mode is the word at entry + 20 + row*8. For example, row 2 reads entry+36.
        c.A1 = (uint)(int)((short)a.ReadU16(c.S1 + 4));
        c.V0 = c.A1 << 3;
        c.V0 = c.V1 + c.V0;
        c.S0 = a.ReadU32(c.V0 + 20);
        c.V0 = 26;
        // A target of 26 cancels. A target of 5 clears the index and opens through l_apply. A
        // target of 25 plays func_8006C574(1) and sets the state word to 11 without touching the
        // record.
        if (c.S0 == c.V0) { c.A0 = 5; goto l_cancel; }
        c.A0 = 5;
        if (c.S0 == c.A0) { c.V0 = 25; a.WriteU16(c.S1 + 12, (ushort)0); goto l_apply; }
        c.V0 = 25;
        if (c.S0 != c.V0) goto l_check_mode;
        c.A0 = 1;
        c.RA = 2147892664;
        func_8006C574(c, m);
        c.V0 = 11;
        a.WriteU32(c.S2, c.V0);
        goto l_refresh;

        l_check_mode:
        c.V1 = a.ReadU32(c.S1 + 8);
        // In mode 5, func_8006A65C checks the buffer at +24. A result of 1 plays func_8006C574(7)
        // and sets the state word to 3.
        if (c.V1 != c.A0) { c.V0 = 1; goto l_check_mode_one; }
        c.V0 = 1;
        c.S0 = c.S1 + 24;
        c.A0 = c.S0;
        c.RA = 2147892704;
        func_8006A65C(c, m);
        c.S3 = 1;
        if (c.V0 != c.S3) goto l_check_name;
        c.A0 = 7;
        c.RA = 2147892724;
        func_8006C574(c, m);
        c.V0 = 3;
        a.WriteU32(c.S2, c.V0);
        goto l_refresh;

        l_check_name:
        c.S2 = 2148204544;
        c.S2 = c.S2 - 11876;
        c.A0 = c.S2;
        c.A1 = c.S0;
        c.RA = 2147892756;
        func_8006D034(c, m);
        // Acceptance needs func_8006D034 to return 1 and func_8006C008 not to return 3. The
        // halfword 8 bytes past the location then decides the next step. If it is 15, the code
        // calls func_8006C014(4) and func_80066F94. Otherwise it calls func_8006C014(0). Both
        // paths switch to mode 21.
        if (c.V0 != c.S3) goto l_name_rejected;
        c.RA = 2147892772;
        func_8006C008(c, m);
        c.V1 = 3;
        if (c.V0 == c.V1) { c.V0 = 15; goto l_name_rejected; }
        c.V0 = 15;
        c.V1 = 2148204544;
        c.V1 = (uint)(int)((short)a.ReadU16(c.V1 - 11868));
        if (c.V1 != c.V0) { c.S0 = 21; goto l_reset_mode; }
        c.S0 = 21;
        c.A0 = 4;
        c.RA = 2147892812;
        func_8006C014(c, m);
        c.A0 = c.S2;
        c.RA = 2147892820;
        func_80066F94(c, m);
        goto l_apply;

        l_name_rejected:
        c.A0 = 2;
        c.RA = 2147892836;
        func_8006C574(c, m);
        c.S4 = 0;
        c.S0 = 24;
        goto l_apply;

        l_check_mode_one:
        if (c.V1 != c.V0) goto l_check_option;
        if (c.A1 != 0) goto l_apply;
        c.A0 = 2148204544;
        c.A0 = c.A0 - 11876;
        c.RA = 2147892880;
        func_80066ED8(c, m);

        l_reset_mode:
        c.A0 = 0;
        c.RA = 2147892888;
        func_8006C014(c, m);
        goto l_apply;

        l_check_option:
        c.V0 = 3;
        if (c.S0 == c.V0) { c.V0 = 7; goto l_option_a; }
        c.V0 = 7;
        if (c.S0 != c.V0) { c.V0 = 4; goto l_check_option_b; }
        c.V0 = 4;

        l_option_a:
        c.V0 = 9;
        if (c.V1 == c.V0) { c.V0 = 4; goto l_check_option_b; }
        c.V0 = 4;
        c.V0 = 2147942400;
        c.V0 = c.V0 - 9652;
        a.WriteU16(c.S1 + 12, (ushort)0);
        a.WriteU32(c.S1 + 20, 0);
        goto l_store_handler;

        l_check_option_b:
        if (c.S0 == c.V0) { c.V0 = 8; goto l_option_b; }
        c.V0 = 8;
        if (c.S0 != c.V0) goto l_check_entry;

        l_option_b:
        c.V1 = a.ReadU32(c.S1 + 8);
        c.V0 = 10;
        if (c.V1 == c.V0) { c.V0 = 1; goto l_check_entry; }
        c.V0 = 1;
        a.WriteU32(c.S1 + 20, c.V0);
        c.V0 = 2147942400;
        c.V0 = c.V0 - 9652;
        a.WriteU16(c.S1 + 12, (ushort)0);
        goto l_store_handler;

        l_check_entry:
        c.A1 = a.ReadU32(c.S1 + 8);
        c.V0 = c.A1 - 3;
        c.V0 = (c.V0 < 2) ? 1U : 0U;
        if (c.V0 == 0) { c.V0 = c.A1 - 7; goto l_check_entry_b; }
        c.V0 = c.A1 - 7;
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        c.V1 = c.V0;
        c.V0 = ((int)c.V0 < 5) ? 1U : 0U;
        c.A0 = c.S1 + 44;
        if (c.V0 == 0) c.V1 = c.V1 - 5;
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 + c.V0;
        c.V1 = a.ReadU32(c.V0 + 4);
        c.V0 = 1;
        if (c.V1 != c.V0) goto l_entry_busy;
        c.V0 = 2147942400;
        c.V0 = c.V0 - 14912;
        a.WriteU32(c.S2 + 4008, c.V0);
        goto l_apply;

        l_entry_busy:
        c.S0 = c.A1;
        c.A0 = 2;
        c.RA = 2147893120;
        func_8006C574(c, m);
        goto l_apply;

        l_check_entry_b:
        c.V0 = (c.V0 < 2) ? 1U : 0U;
        if (c.V0 == 0) { c.V0 = 11; goto l_check_entry_c; }
        c.V0 = 11;
        c.V0 = (uint)(int)((short)a.ReadU16(c.S1 + 12));
        c.V1 = c.V0;
        c.V0 = ((int)c.V0 < 5) ? 1U : 0U;
        c.A0 = c.S1 + 44;
        if (c.V0 == 0) c.V1 = c.V1 - 5;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.A0 + c.V1;
        c.V0 = a.ReadU32(c.V1 + 4);
        if (c.V0 != 0) { c.V0 = 7; goto l_entry_kind; }
        c.V0 = 7;
        c.V0 = 2147942400;
        c.V0 = c.V0 - 14352;
        a.WriteU32(c.S2 + 4008, c.V0);
        goto l_apply;

        l_entry_kind:
        c.S0 = 12;
        if (c.A1 == c.V0) c.S0 = 11;
        goto l_apply;

        l_check_entry_c:
        if (c.A1 != c.V0 || c.S0 != 0) goto l_check_back;
        c.V0 = 2147942400;
        c.V0 = c.V0 - 14352;
        a.WriteU32(c.S2 + 4008, c.V0);
        goto l_apply;

        l_check_back:
        c.V1 = a.ReadU32(c.S1 + 8);
        c.V0 = 12;
        if (c.V1 != c.V0) { c.V0 = 9; goto l_check_back_b; }
        if (c.S0 != 0) { c.V0 = 9; goto l_check_back_b; }
        c.V0 = 9;
        c.V0 = 2147942400;
        c.V0 = c.V0 - 14352;
        a.WriteU32(c.S2 + 4008, c.V0);
        goto l_apply;

        l_check_back_b:
        if (c.V1 != c.V0) { c.V0 = 7; goto l_check_back_c; }
        c.V0 = 7;
        if (c.S0 == c.V0) goto l_handler_c;

        l_check_back_c:
        c.V1 = a.ReadU32(c.S1 + 8);
        c.V0 = 10;
        if (c.V1 != c.V0) { c.V0 = 8; goto l_apply; }
        c.V0 = 8;
        if (c.S0 != c.V0) goto l_apply;

        l_handler_c:
        c.V0 = 2147942400;
        c.V0 = c.V0 - 13368;

        l_store_handler:
        a.WriteU32(c.S2 + 4008, c.V0);

        l_apply:
        c.V0 = a.ReadU32(c.S1 + 8);
        if (c.V0 == 0)
        {
            c.V0 = uint.MaxValue;
            if (c.S0 != 0) a.WriteU32(c.S1 + 16, c.V0);
        }
        c.V0 = 27;
        if (c.S0 == c.V0) goto l_refresh;
        c.V0 = a.ReadU32(c.S1 + 8);
        if (c.S0 == c.V0) { c.V0 = 1; goto l_refresh; }
        c.V0 = 1;
        if (c.S4 != c.V0) { c.V0 = c.S0 << 3; goto l_set_type; }
        c.V0 = c.S0 << 3;
        c.A0 = 1;
        c.RA = 2147893440;
        func_8006C574(c, m);
        c.V0 = c.S0 << 3;

        l_set_type:
        c.V0 = c.V0 - c.S0;
        c.V0 = c.V0 << 3;
        c.V1 = 2148073472;
        c.V1 = c.V1 + 32740;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S1 + 8, c.S0);

        l_set_menu:
        a.WriteU32(c.S1, c.V0);
        c.V0 = a.ReadU16(c.V0 + 10);
        a.WriteU16(c.S1 + 4, (ushort)c.V0);

        l_refresh:
        c.RA = 2147893492;
        func_800687BC(c, m);

        l_restore:
        c.RA = a.ReadU32(c.SP + 116);
        c.S4 = a.ReadU32(c.SP + 112);
        c.S3 = a.ReadU32(c.SP + 108);
        c.S2 = a.ReadU32(c.SP + 104);
        c.S1 = a.ReadU32(c.SP + 100);
        c.S0 = a.ReadU32(c.SP + 96);
        c.SP = c.SP + 120;
    }

    /// <summary>
    /// Adds A2 to the halfword that func_80064184 picks, then clamps it as a signed 16-bit value to
    /// 0..255. The sum is stored first and overwritten only when it is out of range. For example,
    /// 250 + 10 stores 255, and 5 - 10 stores 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80064118(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.S0);
        // The delta is kept in S0 because it must survive the call.
        c.S0 = c.A2;
        // The selector is sign-extended from its low 16 bits before the lookup.
        c.A1 = (c.A1 << 16);
        a.WriteU32(c.SP + 20, c.RA);
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 2147893556;
        func_80064184(c, m);
        c.V1 = c.V0;
        c.V0 = a.ReadU16(c.V1);
        c.V0 = c.V0 + c.S0;
        a.WriteU16(c.V1, (ushort)c.V0);
        // Sign extension makes sums from 0x8000 upward negative, so they clamp to 0. For example,
        // 40000 reads as -25536.
        c.V0 = (c.V0 << 16);
        c.A0 = (uint)((int)c.V0 >> 16);
        c.V0 = ((int)c.A0 < 256) ? 1U : 0U;
        if (c.V0 != 0) goto l_800641B0;
        c.V0 = 255;
        a.WriteU16(c.V1, (ushort)c.V0);
        goto l_800641B8;
        l_800641B0:
        c.V0 = 255;
        if ((int)c.A0 >= 0) goto l_800641B8;
        a.WriteU16(c.V1, (ushort)0);
        l_800641B8:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Maps selector 1 to A0, 4 to A0+2, 2 to A0+4 and 3 to A0+6, returning the address in V0. Any
    /// other value returns 0. The unsigned test below 3 sends negative selectors to the upper
    /// branch, where they match neither 3 nor 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80064184(CpuContext c, IMemory m)
    {
        c.V0 = 2;
        if (c.A1 == c.V0) { c.V0 = c.A0 + 4; return; }
        c.V0 = (c.A1 < 3) ? 1U : 0U;
        if (c.V0 == 0) goto l_above_two;
        c.V0 = 1;
        if (c.A1 == c.V0) { c.V0 = c.A0; return; }
        c.V0 = 0;
        return;
        l_above_two:
        c.V0 = 3;
        if (c.A1 == c.V0) { c.V0 = c.A0 + 6; return; }
        c.V0 = 4;
        if (c.A1 == c.V0) { c.V0 = c.A0 + 2; return; }
        c.V0 = 0;
    }

    /// <summary>
    /// A0 is the base of six 568-byte records, kept in S5. The word at 5464 of a fixed block is a
    /// running pointer that each step below rounds, advances or replaces.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800641D8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148139008;
        c.V0 = a.ReadU32(c.V0 + 5104);
        c.SP = c.SP - 48;
        a.WriteU32(c.SP + 36, c.S5);
        c.V1 = uint.MaxValue;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = 4294967292;
        a.WriteU32(c.SP + 40, c.RA);
        a.WriteU32(c.SP + 32, c.S4);
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        c.At = 2148139008;
        a.WriteU32(c.At + 5164, c.V1);
        // The word at 5104 is rounded up to a multiple of 4 with (v+3)&~3, so 4097 becomes 4100.
        // This happens after 5164 is set to all ones.
        c.V0 = c.V0 + 3;
        c.V0 = c.V0 & c.S0;
        c.At = 2148139008;
        a.WriteU32(c.At + 5464, c.V0);
        c.S5 = c.A0;
        c.RA = 2147893800;
        func_80080B8C(c, m);
        c.A0 = 2148139008;
        c.A0 = a.ReadU32(c.A0 + 5464);
        c.A1 = 0;
        // func_8008F0A0 gets the pointer, 0, and the first func_80080B8C result. A second
        // func_80080B8C result then advances the pointer, which is rounded up to a multiple of 4
        // again.
        c.A2 = c.V0;
        c.RA = 2147893820;
        func_8008F0A0(c, m);
        c.A0 = 2148139008;
        c.A0 = a.ReadU32(c.A0 + 5464);
        c.S4 = 13107;
        c.RA = 2147893836;
        func_80080B98(c, m);
        c.S2 = 0;
        c.RA = 2147893844;
        func_80080B8C(c, m);
        c.V1 = 2148139008;
        c.V1 = a.ReadU32(c.V1 + 5464);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 + 3;
        c.V1 = c.V1 & c.S0;
        c.At = 2148139008;
        a.WriteU32(c.At + 5464, c.V1);
        c.S1 = c.S5;
        c.RA = 2147893884;
        func_80068D10(c, m);
        c.S3 = 16;
        c.RA = 2147893892;
        func_80068E58(c, m);
        c.RA = 2147893900;
        func_80068E7C(c, m);
        c.RA = 2147893908;
        func_80069CA4(c, m);
        c.A0 = 2148139008;
        c.A0 = a.ReadU32(c.A0 + 5464);
        c.RA = 2147893924;
        func_80056FD8(c, m);
        c.At = 2148139008;
        // The pointer is replaced by what func_80056FD8 returns for it.
        a.WriteU32(c.At + 5464, c.V0);
        c.A0 = 5;
        c.RA = 2147893940;
        func_8005C418(c, m);
        c.A0 = 5;
        c.A1 = 5;
        c.A2 = 0;
        // The func_8005C418(5) result is rounded up to a multiple of 2048 for func_80057078. For
        // example, 3000 becomes 4096.
        c.V0 = c.V0 + 2047;
        c.A3 = 4294965248;
        c.A3 = c.V0 & c.A3;
        c.RA = 2147893968;
        func_80057078(c, m);
        c.V1 = 2148139008;
        c.V1 = a.ReadU32(c.V1 + 5716);
        c.V0 = 1;
        c.At = 2148139008;
        a.WriteU32(c.At + 3664, c.V0);
        c.At = 2148139008;
        // The pointer is now replaced by the word at 5716 instead of being advanced, and 3664 is
        // set to 1.
        a.WriteU32(c.At + 5464, c.V1);
        c.RA = 2147894004;
        func_800596EC(c, m);
        c.A0 = 10400;
        c.RA = 2147894012;
        func_800218F8(c, m);
        c.A0 = c.S5 + 3424;
        c.A1 = 1;
        c.RA = 2147894024;
        func_80056EEC(c, m);

        // Each pass i, from 0 to 5, uses record S5+568*i as S1. S3 is 16+568*i, so func_80056EEC
        // runs on offset 16 of each record.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.S5 + c.S3;
            c.A1 = 1;
            c.RA = 2147894036;
            func_80056EEC(c, m);
            // The angle is the low 16 bits of S4, read as signed and shifted right by 4. S4 starts
            // at 13107 and gains 13107 per pass, giving 819, then 1638, then -1639, because 39321
            // reads as -26215.
            c.S0 = ((c.S4 << 16) & 0xFFFFFFFF);
            c.S0 = (uint)((int)c.S0 >> 20);
            c.A0 = c.S0;
            c.V0 = 15;
            // The record gets its pass number at +80, 0 at +92 and 15 at +136.
            a.WriteU16(c.S1 + 80, (ushort)c.S2);
            a.WriteU16(c.S1 + 92, (ushort)0);
            a.WriteU16(c.S1 + 136, (ushort)c.V0);
            c.RA = 2147894068;
            rcos(c, m);
            c.A0 = c.S0;
            // Each result is multiplied by 3360, computed as (v*128 - v*16)*15*2. The cosine goes
            // to +32 and the sine to +40, so 4096 gives 13762560. +36 gets a fixed constant.
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 << 7;
            c.V0 = c.V0 - c.V1;
            c.V1 = c.V0 << 4;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 << 1;
            c.V0 = 4290904064;
            a.WriteU32(c.S1 + 32, c.V1);
            a.WriteU32(c.S1 + 36, c.V0);
            c.RA = 2147894112;
            rsin(c, m);
            c.A0 = 0;
            c.A1 = c.S2;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 << 7;
            c.V0 = c.V0 - c.V1;
            c.V1 = c.V0 << 4;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 << 1;
            a.WriteU32(c.S1 + 40, c.V1);
            c.RA = 2147894152;
            func_80058AE0(c, m);
            // The low 16 bits of func_80058AE0(0, i) are passed with i to func_80073D20.
            c.A0 = 0;
            c.A1 = c.V0 & 65535;
            c.A2 = c.S2;
            c.RA = 2147894168;
            func_80073D20(c, m);
            c.S4 = c.S4 + 13107;
            // +82 gets (i & 127) << 8, so pass 3 stores 768.
            c.V0 = c.S2 & 127;
            c.V0 = c.V0 << 8;
            a.WriteU16(c.S1 + 82, (ushort)c.V0);
            c.S1 = c.S1 + 568;
            c.S2 = c.S2 + 1;
            c.V0 = (c.S2 < 6) ? 1U : 0U;
            if (c.V0 == 0) break;
            c.S3 = c.S3 + 568;
        }
        c.S3 = c.S3 + 568;
        // Six words, starting 12 bytes before this base, are set to 0, 5701632, 22020096, 0,
        // 4292870144 and 0. That block is passed to both func_8005B7BC and func_8005BFDC.
        c.V1 = 2148466688;
        c.V1 = c.V1 - 18024;
        c.S0 = c.V1 - 12;
        c.V0 = 4292870144;
        a.WriteU32(c.V1, 0);
        c.At = 2148466688;
        a.WriteU32(c.At - 18020, c.V0);
        c.V0 = 5701632;
        c.At = 2148466688;
        a.WriteU32(c.At - 18016, 0);
        a.WriteU32(c.V1 - 12, 0);
        c.At = 2148466688;
        a.WriteU32(c.At - 18032, c.V0);
        c.V0 = 22020096;
        c.At = 2148139008;
        a.WriteU32(c.At + 3500, 0);
        c.At = 2148139008;
        a.WriteU16(c.At + 6032, (ushort)0);
        c.At = 2148466688;
        a.WriteU32(c.At - 18028, c.V0);
        c.At = 2148139008;
        a.WriteU32(c.At + 5820, 0);
        c.A0 = c.S0;
        c.RA = 2147894300;
        func_8005B7BC(c, m);
        c.At = 2148139008;
        // The halfword at 6032 is cleared again after func_8005B7BC, along with 5168, before
        // func_8005BFDC runs.
        a.WriteU16(c.At + 6032, (ushort)0);
        c.At = 2148139008;
        a.WriteU16(c.At + 5168, (ushort)0);
        c.A0 = c.S0;
        c.RA = 2147894324;
        func_8005BFDC(c, m);
        c.RA = a.ReadU32(c.SP + 40);
        c.S5 = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }
}
