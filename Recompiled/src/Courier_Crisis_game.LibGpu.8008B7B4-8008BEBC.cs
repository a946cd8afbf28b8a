/*
 * Routines here work on guest memory through PSMemory and pass arguments and results in CpuContext
 * registers, saving RA and callee-saved registers in a stack frame taken from c.SP. A VSync-based
 * check and a status routine read and write words through pointers held in fixed globals. When the
 * check trips, it reports values through func_8008F0C0 and rewrites those words between two
 * SetIntrMask_game calls. OpenTIM_game stores a cursor that each ReadTIM_game call parses with
 * func_8008BD9C and moves forward. OpenTMD_game fills three globals through func_8008BEBC, which
 * ReadTMD_game then uses as its cursor and table bases, so each Open must run before its Read.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game {

    /// <summary>
    /// Returns 0 in V0 while within bounds and -1 once tripped. VSync_game is called with -1 and
    /// its result is compared, signed, with the word at 2148139008-19856. If that word is smaller,
    /// the trip path runs at once. Otherwise the counter at 2148139008-19852 is incremented, and
    /// the path runs only if its value before the increment exceeded 983040. Example: a counter of
    /// 983040 does not trip and becomes 983041; the next call with the same VSync outcome trips.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008B7B4(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        // The 32-byte frame uses only SP+24 for the saved RA and SP+16 as the fifth-argument slot
        // of the first func_8008F0C0 call.
        c.SP = c.SP - 32; 
        s.WriteU32(c.SP + 24, c.RA);
        c.A0 = 4294967295;
        // Each call is preceded by loading RA with the guest return address, as a jump-and-link
        // would; the caller's RA saved at SP+24 is reloaded at the end.
        c.RA = 2148054980;
        Courier_Crisis_game.VSync_game (c, m);
        c.V1 = 2148139008; 
        c.V1 = s.ReadU32(c.V1 - 19856);
        bool flag = (int)c.V1 < (int)c.V0;
        c.V1 = flag ? 1u : 0u;
        // Starts true so that a smaller stored word skips the counter and goes straight to the
        // trip path.
        bool expired = true;
        if (c.V1 == 0) {
            c.V1 = 2148139008;
            c.V1 = s.ReadU32(c.V1 - 19852);
            // The counter is incremented even on the call that trips; the comparison with 983040
            // uses the value read before the increment.
            c.V0 = c.V1 + 1;
            c.At = 2148139008;
            s.WriteU32(c.At - 19852, c.V0);
            c.V0 = 983040;
            flag = (int)c.V0 < (int)c.V1;
            c.V0 = flag ? 1u : 0u;
            expired = c.V0 != 0;
        }
        if (expired) {
            c.V1 = 2148139008; 
            c.V1 = s.ReadU32(c.V1 - 19924);
            // First report: A1 is the word at -19876 minus the word at -19872, masked to 0..63.
            // The subtraction wraps as unsigned before the mask, so 3 - 5 gives 62. A2 and A3 are
            // the words behind the pointers at -19924 and -19912, and SP+16 carries the word
            // behind the pointer at -19920 as a fifth argument.
            c.A0 = 2147549184;
            c.A0 = (uint)((int)c.A0 + 3140); 
            c.V0 = s.ReadU32(c.V1);
            c.A1 = 2148139008; 
            c.A1 = s.ReadU32(c.A1 - 19876);
            c.V0 = 2148139008; 
            c.V0 = s.ReadU32(c.V0 - 19920);
            c.T0 = 2148139008; 
            c.T0 = s.ReadU32(c.T0 - 19872);
            c.V0 = s.ReadU32(c.V0);
            c.A1 = c.A1 - c.T0;
            s.WriteU32(c.SP + 16, c.V0);
            c.V0 = 2148139008; 
            c.V0 = s.ReadU32(c.V0 - 19912);
            c.A2 = s.ReadU32(c.V1);
            c.A3 = s.ReadU32(c.V0);
            c.A1 = c.A1 & 63;
            c.RA = 2148055124;
            func_8008F0C0 (c, m);
            // Second report passes the three consecutive words at -19892, -19888 and -19884 as A1
            // to A3.
            c.V0 = 2148139008;
            c.V0 = (uint)((int)c.V0 - 19892); 
            c.A1 = s.ReadU32(c.V0);
            c.A2 = 2148139008; 
            c.A2 = s.ReadU32(c.A2 - 19888);
            c.A3 = 2148139008; 
            c.A3 = s.ReadU32(c.A3 - 19884);
            c.A0 = 2147549184;
            c.A0 = (uint)((int)c.A0 + 3192); 
            c.RA = 2148055168;
            func_8008F0C0 (c, m);
            // SetIntrMask_game is called with 0, and its result, left in V0, is stored at -19860.
            // The final call passes that stored value back, so the writes in between run under the
            // 0 argument.
            c.A0 = 0;
            c.RA = 2148055176;
            Courier_Crisis_game.SetIntrMask_game (c, m);
            // Both words that feed the masked difference are reset to 0, so their difference stays
            // 0 until other code changes them.
            c.At = 2148139008;
            s.WriteU32(c.At - 19872, 0);
            c.V1 = 2148139008;
            c.V1 = s.ReadU32(c.V1 - 19872);
            c.At = 2148139008;
            s.WriteU32(c.At - 19860, c.V0);
            c.At = 2148139008;
            s.WriteU32(c.At - 19876, c.V1);
            c.V1 = 2148139008;
            c.V1 = s.ReadU32(c.V1 - 19912);
            // Writes through the stored pointers: 1025 into the -19912 target, bit 2048 set by
            // read-modify-write in the -19896 target, then 33554432 followed by 16777216 written
            // in turn to the -19924 target.
            c.V0 = 1025;
            s.WriteU32(c.V1, c.V0);
            c.V1 = 2148139008;
            c.V1 = s.ReadU32(c.V1 - 19896);
            c.V0 = s.ReadU32(c.V1);
            c.V0 = c.V0 | 2048;
            s.WriteU32(c.V1, c.V0);
            c.V1 = 2148139008;
            c.V1 = s.ReadU32(c.V1 - 19924);
            c.V0 = 33554432;
            s.WriteU32(c.V1, c.V0);
            c.V1 = 2148139008;
            c.V1 = s.ReadU32(c.V1 - 19924);
            c.V0 = 16777216;
            s.WriteU32(c.V1, c.V0);
            c.A0 = 2148139008; 
            c.A0 = s.ReadU32(c.A0 - 19860);
            c.RA = 2148055300;
            Courier_Crisis_game.SetIntrMask_game (c, m);
            // -1 tells the caller the limit was hit; the else branch returns 0.
            c.V0 = 4294967295;
        } else {
            c.V0 = 0;
        }
        c.RA = s.ReadU32(c.SP + 24);
        c.SP = (uint)((int)c.SP + 32);
    }

    /// <summary>
    /// Writes 268435456|7 through the pointer at -19924. It then derives a code from 0 to 4 in V0
    /// from the low 24 bits of the word behind the pointer at -19928 and from bit 3 (value 8) of
    /// A0. If those bits equal 2, the result is 3 when A0&amp;8 is 0 and 4 otherwise; in the 4
    /// case, 150994944|1 is written through the -19924 pointer. For any other value, a new word is
    /// written to the -19928 target and 0, 1 or 2 is returned as traced below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008B920(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        c.V1 = 268435456; 
        c.V0 = 2148139008; 
        c.V0 = s.ReadU32(c.V0 - 19924);
        c.V1 = c.V1 | 7;
        s.WriteU32(c.V0, c.V1);
        c.A1 = 2148139008; 
        c.A1 = s.ReadU32(c.A1 - 19928);
        c.V1 = 16711680; 
        c.V0 = s.ReadU32(c.A1);
        // 16711680|65535 is a 24-bit mask, so a word whose top byte is nonzero but whose low 24
        // bits are 2 still takes the first branch.
        c.V1 = c.V1 | 65535;
        c.V0 = c.V0 & c.V1;
        c.V1 = 2;
        if (c.V0 == c.V1) {
            c.V1 = 3774873600;
        } else {
            // The word written back to the -19928 target is 3774873600|4096 combined with the low
            // 14 bits (mask 16383) of the word read through the -19924 pointer.
            c.V1 = 3774873600; 
            c.V0 = 2148139008; 
            c.V0 = s.ReadU32(c.V0 - 19924);
            c.V0 = s.ReadU32(c.V0);
            c.V1 = c.V1 | 4096;
            c.V0 = c.V0 & 16383;
            c.V0 = c.V0 | c.V1;
            s.WriteU32(c.A1, c.V0);
            c.V0 = 2148139008; 
            c.V0 = s.ReadU32(c.V0 - 19928);
            c.V1 = 2148139008; 
            c.V1 = s.ReadU32(c.V1 - 19924);
            c.V0 = s.ReadU32(c.V0);
            // Bit 4096 of the -19924 target, read after the write above, decides the result. If it
            // is clear, 0 is returned. If it is set with A0&8 clear, 1 is returned. If it is set
            // with A0&8 set, 536870912|1284 is written through that pointer and 2 is returned.
            c.V0 = s.ReadU32(c.V1);
            c.V0 = c.V0 & 4096;
            if (c.V0 != 0) {
                c.V0 = c.A0 & 8;
            } else {
                c.V0 = c.A0 & 8;
                c.V0 = 0;
                return;
            }
            if (c.V0 != 0) {
                c.V0 = 536870912; 
            } else {
                c.V0 = 536870912;
                c.V0 = 1;
                return;
            }
            c.V0 = c.V0 | 1284;
            s.WriteU32(c.V1, c.V0);
            c.V0 = 2;
            return;
        }
        // Reached only when the masked word equalled 2.
        c.V0 = c.A0 & 8;
        if (c.V0 == 0) {
            c.A0 = 150994944; 
        } else {
            c.A0 = 150994944; 
            c.A0 = c.A0 | 1;
            c.V1 = 2148139008; 
            c.V1 = s.ReadU32(c.V1 - 19924);
            c.V0 = 4;
            s.WriteU32(c.V1, c.A0);
            return;
        }
        c.V0 = 3;
    }

    /// <summary>
    /// Fills A2 bytes from A0 with the low byte of A1, calling Interrupts.Poll before each store.
    /// V0 counts down from A2-1, and the loop stops when it reaches -1, so V0 is -1 on return in
    /// both branches. A0 ends one past the last byte written. Example: A2 = 3 writes A0, A0+1 and
    /// A0+2 and leaves A0 at the start plus 3. With A2 = 0 nothing is written and A0 is unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008B9FC(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        // The 8-byte frame is reserved and released without being used.
        c.SP = c.SP - 8; 
        if (c.A2 == 0) {
            c.V0 = (uint)((int)c.A2 - 1);
        } else {
            c.V0 = (uint)((int)c.A2 - 1);
            c.V1 = 4294967295;
            while (true) {
                Interrupts.Poll (c, m);
                s.WriteU8(c.A0, (byte)(c.A1 & 0xFF));
                c.V0 = (uint)((int)c.V0 - 1);
                if (c.V0 == c.V1) {
                    break;
                }
                c.A0 = (uint)((int)c.A0 + 1);
            }
            c.A0 = (uint)((int)c.A0 + 1);
        }
        c.SP = (uint)((int)c.SP + 8);
    }

    /// <summary>
    /// Loads 160 into T2 and 73 into T1 and hands control to Dispatcher.Call with T2 as the target,
    /// leaving A0-A3 as the caller set them. Whatever the target leaves in the registers is this
    /// routine's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BA28(CpuContext c, IMemory m) {
        c.T2 = 160;
        c.T1 = 73;
        Dispatcher.Call (c, m, c.T2);
    }

    /// <summary>
    /// Stores the caller's A0 as the read cursor at 2148204544-12768 that ReadTIM_game consumes,
    /// and returns 0; the value is not checked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void OpenTIM_game(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        c.At = 2148204544;
        s.WriteU32(c.At - 12768, c.A0);
        c.V0 = 0;
    }

    /// <summary>
    /// Parses the entry at the cursor into the record at A0 via func_8008BD9C and returns that
    /// record pointer, or 0 when the parser returns -1. On success, the cursor moves by the
    /// returned word count times four bytes, so repeated calls walk consecutive entries; a count of
    /// 522 advances it by 2088. On failure the cursor is left unchanged, so a later call meets the
    /// same entry again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReadTIM_game(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        // S0 is callee-saved, so it is stored at SP+16 before holding the record pointer across
        // the call, and restored at the end.
        c.SP = c.SP - 24; 
        s.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 2148204544; 
        c.A0 = s.ReadU32(c.A0 - 12768);
        s.WriteU32(c.SP + 20, c.RA);
        c.A1 = c.S0;
        c.RA = 2148055656;
        func_8008BD9C (c, m);
        c.A0 = c.V0;
        c.V0 = 4294967295;
        if (c.A0 == c.V0) {
            c.A0 = c.A0 << 2;
            c.V0 = 0;
        } else {
            c.A0 = c.A0 << 2;
            c.V1 = 2148204544; 
            c.V1 = s.ReadU32(c.V1 - 12768);
            c.V1 = c.V1 + c.A0;
            c.At = 2148204544;
            s.WriteU32(c.At - 12768, c.V1);
            c.V0 = c.S0;
        }
        c.RA = s.ReadU32(c.SP + 20);
        c.S0 = s.ReadU32(c.SP + 16);
        c.SP = (uint)((int)c.SP + 24);
    }

    /// <summary>
    /// Forwards A0 and A1 to func_8008BEBC and gives it the addresses of three globals as output
    /// slots: A3 gets -12764, A2 gets -12756, and the fifth argument gets -12760. The returned word
    /// is stored at -12752 and also left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void OpenTMD_game(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        c.SP = c.SP - 32; 
        c.V0 = 2148204544; 
        c.V0 = (uint)((int)c.V0 - 12760);
        c.A2 = 2148204544;
        c.A2 = (uint)((int)c.A2 - 12756);
        c.A3 = 2148204544;
        c.A3 = (uint)((int)c.A3 - 12764);
        s.WriteU32(c.SP + 24, c.RA);
        // SP+16 is the fifth-argument slot; func_8008BEBC lowers SP by 56 and so reads it at its
        // own SP+72.
        s.WriteU32(c.SP + 16, c.V0);
        c.RA = 2148055768;
        func_8008BEBC (c, m);
        c.At = 2148204544;
        s.WriteU32(c.At - 12752, c.V0);
        c.RA = s.ReadU32(c.SP + 24);
        c.SP = (uint)((int)c.SP + 32);
    }

    /// <summary>
    /// Calls func_8008C054 with the cursor at -12756 as A0 and the caller's record (A0) as A1. A
    /// negative result returns 0 with the cursor unchanged. Otherwise the cursor grows by the
    /// result as a plain byte count, unscaled, unlike ReadTIM_game. The record is then filled from
    /// the two tables set by OpenTMD_game and returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReadTMD_game(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        c.SP = c.SP - 24; 
        s.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 2148204544; 
        c.A0 = s.ReadU32(c.A0 - 12756);
        s.WriteU32(c.SP + 20, c.RA);
        c.A1 = c.S0;
        c.RA = 2148055824;
        func_8008C054 (c, m);
        c.A2 = c.V0;
        if ((int)c.A2 < 0) {
            c.V0 = 0;
        } else {
            // Record +96 and +100 receive the bases of the -12764 and -12760 tables. The halfword
            // indexes at +112, +114, +116 and +118 are read only after func_8008C054 returns. Each
            // selects an 8-byte entry of the -12760 table, whose first three halfwords go to +64,
            // +72, +80 and +88 and the two halfwords after each; entry +6 is not copied. Example:
            // index 5 at +112 copies base+40, +42 and +44 into +64, +66 and +68.
            c.V0 = 0;
            c.A1 = 2148204544; 
            c.A1 = s.ReadU32(c.A1 - 12764);
            c.V0 = s.ReadU16(c.S0 + 112);
            c.A0 = 2148204544; 
            c.A0 = s.ReadU32(c.A0 - 12760);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU32(c.S0 + 96, c.A1);
            s.WriteU32(c.S0 + 100, c.A0);
            c.V1 = s.ReadU16(c.V0);
            c.V0 = s.ReadU16(c.S0 + 112);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 64, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 2);
            c.V0 = s.ReadU16(c.S0 + 112);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 66, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 4);
            c.V0 = s.ReadU16(c.S0 + 114);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 68, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0);
            c.V0 = s.ReadU16(c.S0 + 114);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 72, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 2);
            c.V0 = s.ReadU16(c.S0 + 114);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 74, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 4);
            c.V0 = s.ReadU16(c.S0 + 116);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 76, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0);
            c.V0 = s.ReadU16(c.S0 + 116);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 80, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 2);
            c.V0 = s.ReadU16(c.S0 + 116);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 82, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.S0 + 118);
            c.V0 = s.ReadU16(c.V0 + 4);
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            s.WriteU16(c.S0 + 84, (ushort)(c.V0 & 0xFFFF));
            // The cursor update is interleaved with the copies and uses the result kept in A2
            // since the call.
            c.V0 = 2148204544; 
            c.V0 = s.ReadU32(c.V0 - 12756);
            c.V1 = s.ReadU16(c.V1);
            c.V0 = c.V0 + c.A2;
            c.At = 2148204544;
            s.WriteU32(c.At - 12756, c.V0);
            s.WriteU16(c.S0 + 88, (ushort)(c.V1 & 0xFFFF));
            c.V0 = s.ReadU16(c.S0 + 118);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V1 = s.ReadU16(c.V0 + 2);
            c.V0 = s.ReadU16(c.S0 + 118);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            s.WriteU16(c.S0 + 90, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 4);
            // The second group uses the -12764 table in the same way: indexes at +104, +106, +108
            // and +110 fill +32..+36, +40..+44, +48..+52 and +56..+60.
            c.V0 = s.ReadU16(c.S0 + 104);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 92, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0);
            c.V0 = s.ReadU16(c.S0 + 104);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 32, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 2);
            c.V0 = s.ReadU16(c.S0 + 104);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 34, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 4);
            c.V0 = s.ReadU16(c.S0 + 106);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 36, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0);
            c.V0 = s.ReadU16(c.S0 + 106);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 40, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 2);
            c.V0 = s.ReadU16(c.S0 + 106);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 42, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 4);
            c.V0 = s.ReadU16(c.S0 + 108);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 44, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0);
            c.V0 = s.ReadU16(c.S0 + 108);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 48, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 2);
            c.V0 = s.ReadU16(c.S0 + 108);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 50, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 4);
            c.V0 = s.ReadU16(c.S0 + 110);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 52, (ushort)(c.V1 & 0xFFFF));
            c.V0 = s.ReadU16(c.V0);
            s.WriteU16(c.S0 + 56, (ushort)(c.V0 & 0xFFFF));
            c.V0 = s.ReadU16(c.S0 + 110);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            c.V1 = s.ReadU16(c.V0 + 2);
            c.V0 = s.ReadU16(c.S0 + 110);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            s.WriteU16(c.S0 + 58, (ushort)(c.V1 & 0xFFFF));
            c.V1 = s.ReadU16(c.V0 + 4);
            c.V0 = c.S0;
            s.WriteU16(c.V0 + 60, (ushort)(c.V1 & 0xFFFF));
        }
        c.RA = s.ReadU32(c.SP + 20);
        c.S0 = s.ReadU32(c.SP + 16);
        c.SP = (uint)((int)c.SP + 24);
    }

    /// <summary>
    /// Parses an entry at A0 into the record at A1 and returns its size in 32-bit words, or -1 if
    /// the first word is not 16. The second word is copied to record +0 as flags. If bit 3 (value
    /// 8) of the flags is set, a first block follows. Its first word is a byte length, record +4
    /// and +8 point 4 and 12 bytes into it, and the read pointer skips that length rounded down to
    /// a multiple of 4. Otherwise +4 and +8 are set to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BD9C(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        c.SP = c.SP - 32; 
        s.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        s.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        s.WriteU32(c.SP + 28, c.RA);
        s.WriteU32(c.SP + 24, c.S2);
        c.V1 = s.ReadU32(c.S0);
        c.V0 = 16;
        if (c.V1 == c.V0) {
            c.S0 = c.S0 + 4;
            c.V0 = s.ReadU32(c.S0);
            c.S0 = c.S0 + 4;
            s.WriteU32(c.S1, c.V0);
            c.RA = 2148056544;
            // When GetGraphDebug_game returns 2, func_8008F0C0 is called with a fixed address and,
            // in turn, 16, the flags and the current read pointer. The result is fetched again
            // before each call, and S2 keeps 2 across calls as a callee-saved register.
            GetGraphDebug_game (c, m);
            c.S2 = 2;
            if (c.V0 == c.S2) {
                c.A0 = 2147549184;
                c.A0 = (uint)((int)c.A0 + 3216); 
                c.A1 = 16;
                c.RA = 2148056572;
                func_8008F0C0 (c, m);
            }
            c.RA = 2148056580;
            GetGraphDebug_game (c, m);
            if (c.V0 == c.S2) {
                c.A1 = s.ReadU32(c.S1);
                c.A0 = 2147549184;
                c.A0 = (uint)((int)c.A0 + 3228); 
                c.RA = 2148056608;
                func_8008F0C0 (c, m);
            }
            c.RA = 2148056616;
            GetGraphDebug_game (c, m);
            if (c.V0 == c.S2) {
                c.A0 = 2147549184;
                c.A0 = (uint)((int)c.A0 + 3240); 
                c.A1 = c.S0;
                c.RA = 2148056640;
                func_8008F0C0 (c, m);
            }
            c.V0 = s.ReadU32(c.S1);
            c.V0 = c.V0 & 8;
            if (c.V0 == 0) {
                c.V0 = c.S0 + 4;
                c.A0 = 0;
                s.WriteU32(c.S1 + 4, 0u);
                s.WriteU32(c.S1 + 8, 0u);
            } else {
                c.V0 = c.S0 + 4;
                c.V1 = s.ReadU32(c.S0);
                s.WriteU32(c.S1 + 4, c.V0);
                c.V0 = c.S0 + 12;
                s.WriteU32(c.S1 + 8, c.V0);
                c.A0 = c.V1 >> 2;
                c.V0 = c.A0 << 2;
                c.S0 = c.S0 + c.V0;
            }
            c.V0 = s.ReadU32(c.S0);
            c.V1 = c.S0 + 4;
            s.WriteU32(c.S1 + 12, c.V1);
            c.V1 = c.S0 + 12;
            s.WriteU32(c.S1 + 16, c.V1);
            // A second block is always read, filling +12 and +16 like the first. The size is the
            // first block's words plus the second block's words plus 2 for the two leading words.
            // Example: lengths 32 and 2048 give 8 + 512 + 2 = 522.
            c.V0 = c.V0 >> 2;
            c.V0 = c.V0 + 2;
            c.V0 = c.A0 + c.V0;
        } else {
            // A mismatched first word still advances S0, but S0 is restored from the stack before
            // returning, so the caller sees only -1.
            c.S0 = c.S0 + 4;
            c.V0 = 4294967295;
        }
        c.RA = s.ReadU32(c.SP + 28);
        c.S2 = s.ReadU32(c.SP + 24);
        c.S1 = s.ReadU32(c.SP + 20);
        c.S0 = s.ReadU32(c.SP + 16);
        c.SP = (uint)((int)c.SP + 32);
    }

    /// <summary>
    /// Looks up entry A1 in a table of 28-byte entries starting 12 bytes after A0. It stores the
    /// table start plus entry word +0 at the address in A3, plus word +8 at the fifth-argument
    /// address, and plus word +16 at the address in A2. Entry word +20 is returned in V0. Example:
    /// A1 = 2 gives (16 - 2) * 4 = 56, so the entry lies at A0 + 68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BEBC(CpuContext c, IMemory m) {
        PSMemory s = (PSMemory)m;
        c.SP = c.SP - 56; 
        s.WriteU32(c.SP + 48, c.S6);
        c.S6 = s.ReadU32(c.SP + 72);
        s.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A0;
        s.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A1;
        s.WriteU32(c.SP + 44, c.S5);
        c.S5 = c.A2;
        s.WriteU32(c.SP + 40, c.S4);
        c.S4 = c.A3;
        s.WriteU32(c.SP + 52, c.RA);
        s.WriteU32(c.SP + 36, c.S3);
        s.WriteU32(c.SP + 32, c.S2);
        // Four debug checks each ask GetGraphDebug_game again. When the result is 2, func_8008F0C0
        // receives the header words +0, +4 and +8 with A1 on the stack, and then the entry word
        // pairs +0/+4, +8/+12 and +16/+20.
        c.RA = 2148056824;
        GetGraphDebug_game (c, m);
        c.S3 = 2;
        if (c.V0 != c.S3) {
            c.S2 = c.S0 + 12;
        } else {
            c.S2 = c.S0 + 12;
            c.A0 = 2147549184;
            c.A0 = (uint)((int)c.A0 + 3256); 
            c.RA = 2148056852;
            func_8008F0C0 (c, m);
        }
        c.RA = 2148056860;
        GetGraphDebug_game (c, m);
        if (c.V0 == c.S3) {
            // The index goes into this routine's own outgoing slot at SP+16, separate from the
            // incoming argument read at SP+72.
            s.WriteU32(c.SP + 16, c.S1);
            c.A1 = s.ReadU32(c.S0);
            c.A2 = s.ReadU32(c.S0 + 4);
            c.A3 = s.ReadU32(c.S0 + 8);
            c.A0 = 2147549184;
            c.A0 = (uint)((int)c.A0 + 3276); 
            c.RA = 2148056900;
            func_8008F0C0 (c, m);
        }
        c.RA = 2148056908;
        GetGraphDebug_game (c, m);
        if (c.V0 != c.S3) {
            c.V0 = c.S1 << 3;
        } else {
            c.V0 = c.S1 << 3;
            c.V0 = c.V0 - c.S1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S2;
            c.A1 = s.ReadU32(c.V0);
            c.A2 = s.ReadU32(c.V0 + 4);
            c.A0 = 2147549184;
            c.A0 = (uint)((int)c.A0 + 3316); 
            c.RA = 2148056952;
            func_8008F0C0 (c, m);
        }
        c.RA = 2148056960;
        GetGraphDebug_game (c, m);
        if (c.V0 != c.S3) {
            c.V0 = c.S1 << 3;
        } else {
            c.V0 = c.S1 << 3;
            c.V0 = c.V0 - c.S1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S2;
            c.A1 = s.ReadU32(c.V0 + 8);
            c.A2 = s.ReadU32(c.V0 + 12);
            c.A0 = 2147549184;
            c.A0 = (uint)((int)c.A0 + 3340); 
            c.RA = 2148057004;
            func_8008F0C0 (c, m);
        }
        c.RA = 2148057012;
        GetGraphDebug_game (c, m);
        if (c.V0 != c.S3) {
            c.V1 = c.S1 << 3;
        } else {
            c.V1 = c.S1 << 3;
            c.V0 = c.S1 << 3;
            c.V0 = c.V0 - c.S1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S2;
            c.A1 = s.ReadU32(c.V0 + 16);
            c.A2 = s.ReadU32(c.V0 + 20);
            c.A0 = 2147549184;
            c.A0 = (uint)((int)c.A0 + 3364); 
            c.RA = 2148057060;
            func_8008F0C0 (c, m);
            c.V1 = c.S1 << 3;
        }
        // The entry address is rebuilt in V1 on both paths, because V0 holds the
        // GetGraphDebug_game result after the last check.
        c.V1 = c.V1 - c.S1;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S2;
        c.V0 = s.ReadU32(c.V1);
        c.V0 = c.S2 + c.V0;
        s.WriteU32(c.S4, c.V0);
        c.V0 = s.ReadU32(c.V1 + 8);
        c.V0 = c.S2 + c.V0;
        s.WriteU32(c.S6, c.V0);
        c.V0 = s.ReadU32(c.V1 + 16);
        c.V0 = c.S2 + c.V0;
        s.WriteU32(c.S5, c.V0);
        c.V0 = s.ReadU32(c.V1 + 20);
        c.RA = s.ReadU32(c.SP + 52);
        // S4 to S6 are restored only after the three pointer stores made through them.
        c.S6 = s.ReadU32(c.SP + 48);
        c.S5 = s.ReadU32(c.SP + 44);
        c.S4 = s.ReadU32(c.SP + 40);
        c.S3 = s.ReadU32(c.SP + 36);
        c.S2 = s.ReadU32(c.SP + 32);
        c.S1 = s.ReadU32(c.SP + 28);
        c.S0 = s.ReadU32(c.SP + 24);
        c.SP = (uint)((int)c.SP + 56);
    }
}
