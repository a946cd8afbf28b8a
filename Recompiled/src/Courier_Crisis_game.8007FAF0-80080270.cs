/*
 * Manages two playback records kept in shared memory at fixed offsets from the base 2148204544.
 * The record at base−22992 is driven with channel argument 0, and the record at base−22928 is
 * driven with channel argument 1. Routines take arguments in A0–A3 and return results in V0. Those
 * that call others save RA and any S registers they use on a stack frame in emulated memory. Start
 * and load routines fill a record and set its flags, update routines restart or stop playback,
 * stop routines clear the flags, and func_80080270 searches hardware voices 2 to 23 for one that
 * can be taken.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Stops the base−22992 record. When its +0 flag is set, it calls func_800813E4(0) and
        /// clears +40 if an entry is active, then calls func_80080CF4(0), writes the u16 index at
        /// +32 through the pointer at +20 and clears +20. Flags +60, +0 and +4 are cleared even
        /// when +0 was already zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FAF0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
a.WriteU32((c.SP + 16), c.S0);
// S0 keeps the record address for the whole routine, so the later func_80080070(S0) clears this
// record's +40.
c.S0 = 2148204544;
c.S0 = c.S0 - 22992;
a.WriteU32((c.SP + 20), c.RA);
c.V0 = a.ReadU32((c.S0 + 0));
if (c.V0 != 0)
{
{
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU32((c.V0 - 22952));
}
if (c.V0 != 0)
{
{
c.A0 = 0;
}
{
c.RA = 2148006704;
func_800813E4(c, m);
c.A0 = c.S0;
}
{
c.RA = 2148006712;
func_80080070(c, m);
}
}
{
c.A0 = 0;
}
{
c.RA = 2148006720;
func_80080CF4(c, m);
c.V1 = 2148204544;
}
{
c.V1 = a.ReadU32((c.V1 - 22972));
}
{
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU16((c.V0 - 22960));
}
{
a.WriteU16((c.V1 + 0), (ushort)(c.V0 & 0xFFFF));
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22972), 0);
}
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22932), 0);
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22992), 0);
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22988), 0);
}
{
c.RA = a.ReadU32((c.SP + 20));
}
{
c.S0 = a.ReadU32((c.SP + 16));
}
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Runs func_800800F8 on the base−22992 record; A0 passes through from the caller unchanged
        /// and selects that routine's mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FB8C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
a.WriteU32((c.SP + 16), c.RA);
c.A1 = 2148204544;
c.A1 = c.A1 - 22992;
c.RA = 2148006820;
func_800800F8(c, m);
c.RA = a.ReadU32((c.SP + 16));
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Update for the base−22992 record, run only while +0 is set and +4 is clear. It
        /// re-applies the stored channel 0 level and calls func_80080F3C. If +40 is set and
        /// func_80081390(0) returns nonzero, it calls func_800813E4(0) and clears +40. Once +40 is
        /// clear it writes the index back through +20, loads the next entry with func_80080078 and
        /// restarts channel 0 from that entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FBB4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
a.WriteU32((c.SP + 16), c.S0);
c.S0 = 2148204544;
c.S0 = c.S0 - 22992;
a.WriteU32((c.SP + 20), c.RA);
c.V0 = a.ReadU32((c.S0 + 0));
if (c.V0 != 0)
{
{
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU32((c.V0 - 22988));
}
if (c.V0 == 0)
{
{
c.A0 = 2148204544;
}
{
c.A0 = unchecked((uint)((short)a.ReadU16((c.A0 - 22958))));
}
{
c.RA = 2148006908;
func_8007FCD4(c, m);
}
{
c.RA = 2148006916;
func_80080F3C(c, m);
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU32((c.V0 - 22952));
}
if (c.V0 != 0)
{
{
c.A0 = 0;
}
{
c.RA = 2148006944;
func_80081390(c, m);
}
if (c.V0 != 0)
{
{
c.A0 = 0;
}
{
c.RA = 2148006960;
func_800813E4(c, m);
c.A0 = c.S0;
}
{
c.RA = 2148006968;
func_80080070(c, m);
}
}
{
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU32((c.V0 - 22952));
}
}
// When +40 was already zero on entry, V0 still holds that zero here, so the reload below runs
// without the inner checks.
if (c.V0 == 0)
{
{
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU32((c.V0 - 22972));
}
{
c.A0 = 2148204544;
}
{
c.A0 = c.A0 - 22960;
}
{
c.V1 = a.ReadU16((c.A0 + 0));
}
{
// Stepping back 32 from base−22960 gives base−22992, the record itself, as the argument to
// func_80080078.
c.A0 = c.A0 - 32;
}
{
a.WriteU16((c.V0 + 0), (ushort)(c.V1 & 0xFFFF));
}
{
c.RA = 2148007020;
func_80080078(c, m);
}
// func_80080078 returns 1 in V0, so this branch is taken after every reload.
if (c.V0 != 0)
{
{
c.A0 = 0;
}
{
c.RA = 2148007036;
func_80080C9C(c, m);
c.A2 = 2148204544;
}
{
c.A2 = a.ReadU32((c.A2 - 22944));
}
// Adding 2047 before the arithmetic shift by 11 makes the division by 2048 round toward zero: −1
// gives 2046>>11 = 0 rather than −1, while 4096 gives 2.
if ((int)c.A2 < 0)
{
unchecked
{
c.A2 = c.A2 + 2047;
}
}
c.A3 = 2148204544;
c.A3 = a.ReadU32((c.A3 - 22940));
// A3's sign decides whether it needs the same 2047 adjustment; A2 is shifted in both arms.
if ((int)c.A3 >= 0)
{
unchecked
{
c.A2 = (uint)((int)c.A2 >> 11);
}
}
else
{
unchecked
{
c.A2 = (uint)((int)c.A2 >> 11);
}
unchecked
{
c.A3 = c.A3 + 2047;
}
}
{
c.A1 = 2148204544;
}
{
c.A1 = a.ReadU32((c.A1 - 22956));
}
{
c.A0 = 0;
}
unchecked
{
c.A3 = (uint)((int)c.A3 >> 11);
}
{
c.RA = 2148007104;
func_80081214(c, m);
}
}
}
}
}
{
c.RA = a.ReadU32((c.SP + 20));
}
{
c.S0 = a.ReadU32((c.SP + 16));
}
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Sets the channel 0 level. The low 16 bits of A0 are sign-extended, and values of 256 or
        /// more are clamped to 255, while negative values pass unclamped. The level is stored as a
        /// u16 at base−22958, then shifted left 22 and arithmetically right 16, which scales the
        /// low 10 bits by 64, before calling func_80080F00(0, scaled). Example: 300 clamps to 255,
        /// so 255 is stored and 16320 is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FCD4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
c.A1 = c.A0;
{
c.A0 = c.A0 << 16;
}
{
c.A0 = (uint)((int)c.A0 >> 16);
}
{
c.A0 = unchecked((uint)((int)c.A0 < 256?1:0));
}
if (c.A0 != 0)
{
{
a.WriteU32((c.SP + 16), c.RA);
}
}
else
{
{
a.WriteU32((c.SP + 16), c.RA);
}
{
c.A1 = 255;
}
}
{
c.At = 2148204544;
}
{
a.WriteU16((c.At - 22958), (ushort)(c.A1 & 0xFFFF));
}
{
c.A1 = c.A1 << 22;
}
{
c.A0 = 0;
}
{
c.A1 = (uint)((int)c.A1 >> 16);
}
{
c.RA = 2148007180;
func_80080F00(c, m);
}
{
c.RA = a.ReadU32((c.SP + 16));
}
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Sets the channel 1 level to 255 and returns 1 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FD1C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
a.WriteU32((c.SP + 16), c.RA);
c.A0 = 255;
c.RA = 2148007212;
func_8007FFE8(c, m);
c.RA = a.ReadU32((c.SP + 16));
c.V0 = 1;
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Stops the base−22928 record through func_8007FEA8; func_8007FF34 does the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FD3C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
a.WriteU32((c.SP + 16), c.RA);
c.RA = 2148007244;
func_8007FEA8(c, m);
c.RA = a.ReadU32((c.SP + 16));
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Starts the base−22928 record on channel 1. A0 is saved at GP+1444, and A1 and A2 become
        /// the positions at +48 and +52. Current playback is stopped first, then the record gets a
        /// one-entry table (count 1 at +16) whose write-back pointer at +20 aims at its own index
        /// at +32. After func_80080078 loads entry 0, both levels are re-applied, channel 1 is
        /// started and only then is +0 set. V0 returns whether the load reported success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FD5C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 40;
}
a.WriteU32((c.SP + 16), c.S0);
c.S0 = c.A0;
a.WriteU32((c.SP + 28), c.S3);
c.S3 = c.A1;
a.WriteU32((c.SP + 32), c.S4);
c.S4 = c.A2;
a.WriteU32((c.SP + 36), c.RA);
a.WriteU32((c.SP + 24), c.S2);
a.WriteU32((c.SP + 20), c.S1);
c.RA = 2148007304;
func_8007FEA8(c, m);
c.S1 = 2148204544;
c.S1 = c.S1 - 22916;
c.V0 = 2148139008;
c.V0 = c.V0 + 4788;
a.WriteU32((c.GP + 1444), c.S0);
// S0 becomes the constant 1; it fills the count and +28 now and is finally stored into the +0
// flag.
c.S0 = 1;
a.WriteU32((c.S1 + 0), c.V0);
c.V0 = c.S1 + 20;
c.At = 2148204544;
a.WriteU32((c.At - 22912), c.S0);
c.At = 2148204544;
a.WriteU32((c.At - 22908), c.V0);
c.At = 2148204544;
a.WriteU32((c.At - 22904), 0);
c.At = 2148204544;
a.WriteU32((c.At - 22900), c.S0);
// S1+20 is the record's +32 index, reset so func_80080078 reads table entry 0.
a.WriteU16((c.S1 + 20), (ushort)(0 & 0xFFFF));
c.At = 2148204544;
a.WriteU32((c.At - 22868), 0);
// S1−12 is the start of the record, base−22928.
c.A0 = c.S1 - 12;
c.RA = 2148007388;
func_80080078(c, m);
c.S2 = c.V0;
// func_80080078 returns 1, so the start path in the else arm runs.
if (c.S2 == 0)
{
{
c.V0 = unchecked((uint)((uint)0 < c.S2?1:0));
}
}
else
{
{
c.V0 = unchecked((uint)((uint)0 < c.S2?1:0));
}
{
c.A0 = 2148204544;
}
{
// Channel 1's stored level is read here; func_8007FFE8 re-applies it, and func_8007FCD4 then
// re-applies channel 0's stored level.
c.A0 = unchecked((uint)((short)a.ReadU16((c.A0 - 22894))));
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22880), c.S3);
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22876), c.S4);
}
{
c.RA = 2148007432;
func_8007FFE8(c, m);
c.A0 = 2148204544;
}
{
c.A0 = unchecked((uint)((short)a.ReadU16((c.A0 - 22958))));
}
{
c.RA = 2148007448;
func_8007FCD4(c, m);
}
{
c.RA = 2148007456;
func_80080D3C(c, m);
}
// func_80080C04 runs only if func_80080D3C returned nonzero.
if (c.V0 != 0)
{
{
c.RA = 2148007472;
func_80080C04(c, m);
}
}
{
c.A0 = 1;
}
{
c.RA = 2148007480;
func_80080C9C(c, m);
c.A2 = 2148204544;
}
{
c.A2 = a.ReadU32((c.A2 - 22880));
}
if ((int)c.A2 < 0)
{
unchecked
{
c.A2 = c.A2 + 2047;
}
}
c.A3 = 2148204544;
c.A3 = a.ReadU32((c.A3 - 22876));
if ((int)c.A3 >= 0)
{
unchecked
{
c.A2 = (uint)((int)c.A2 >> 11);
}
}
else
{
unchecked
{
c.A2 = (uint)((int)c.A2 >> 11);
}
unchecked
{
c.A3 = c.A3 + 2047;
}
}
{
c.A1 = 2148204544;
}
{
c.A1 = a.ReadU32((c.A1 - 22892));
}
{
c.A0 = 1;
}
unchecked
{
c.A3 = (uint)((int)c.A3 >> 11);
}
{
c.RA = 2148007548;
func_80081214(c, m);
}
{
// +0 is set only after the start completes, so routines that test +0 skip the record during setup.
a.WriteU32((c.S1 - 12), c.S0);
}
c.V0 = unchecked((uint)((uint)0 < c.S2?1:0));
}
{
c.RA = a.ReadU32((c.SP + 36));
}
{
c.S4 = a.ReadU32((c.SP + 32));
}
{
c.S3 = a.ReadU32((c.SP + 28));
}
{
c.S2 = a.ReadU32((c.SP + 24));
}
{
c.S1 = a.ReadU32((c.SP + 20));
}
{
c.S0 = a.ReadU32((c.SP + 16));
}
unchecked
{
c.SP = c.SP + 40;
}
return;
}

        /// <summary>
        /// Stops the base−22928 record. When +0 is set, it calls func_800813E4(1) and clears +40 if
        /// an entry is active, then calls func_80080CF4(1). Regardless of +0, it clears +60, +0 and
        /// +4 and re-applies the channel 0 level, which is read before the clears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FEA8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
a.WriteU32((c.SP + 16), c.S0);
c.S0 = 2148204544;
c.S0 = c.S0 - 22928;
a.WriteU32((c.SP + 20), c.RA);
c.V0 = a.ReadU32((c.S0 + 0));
if (c.V0 != 0)
{
{
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU32((c.V0 - 22888));
}
if (c.V0 != 0)
{
{
c.A0 = 1;
}
{
c.RA = 2148007656;
func_800813E4(c, m);
c.A0 = c.S0;
}
{
c.RA = 2148007664;
func_80080070(c, m);
}
}
{
c.A0 = 1;
}
{
c.RA = 2148007672;
func_80080CF4(c, m);
}
}
{
c.A0 = 2148204544;
}
{
c.A0 = unchecked((uint)((short)a.ReadU16((c.A0 - 22958))));
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22868), 0);
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22928), 0);
}
{
c.At = 2148204544;
}
{
a.WriteU32((c.At - 22924), 0);
}
{
c.RA = 2148007712;
func_8007FCD4(c, m);
}
{
c.RA = a.ReadU32((c.SP + 20));
}
{
c.S0 = a.ReadU32((c.SP + 16));
}
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Identical wrapper to func_8007FD3C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FF34(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
a.WriteU32((c.SP + 16), c.RA);
c.RA = 2148007748;
func_8007FEA8(c, m);
c.RA = a.ReadU32((c.SP + 16));
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Update for the base−22928 record, run only while +0 is set and +4 is clear. It
        /// re-applies the channel 1 level and calls func_80080F3C. If +40 is set and
        /// func_80081390(1) returns nonzero, it calls func_80080E9C(1) and stops the record through
        /// func_8007FEA8 when func_80080E40(1) returns nonzero. It never loads a next entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FF54(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
c.V0 = 2148204544;
{
c.V0 = a.ReadU32((c.V0 - 22928));
}
// The frame is reserved before the branch and RA is saved in both arms, so the single epilogue can
// restore it.
unchecked
{
c.SP = c.SP - 24;
}
if (c.V0 == 0)
{
{
a.WriteU32((c.SP + 16), c.RA);
}
}
else
{
{
a.WriteU32((c.SP + 16), c.RA);
}
{
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU32((c.V0 - 22924));
}
if (c.V0 == 0)
{
{
c.A0 = 2148204544;
}
{
c.A0 = unchecked((uint)((short)a.ReadU16((c.A0 - 22894))));
}
{
c.RA = 2148007820;
func_8007FFE8(c, m);
}
{
c.RA = 2148007828;
func_80080F3C(c, m);
c.V0 = 2148204544;
}
{
c.V0 = a.ReadU32((c.V0 - 22888));
}
if (c.V0 != 0)
{
{
c.A0 = 1;
}
{
c.RA = 2148007856;
func_80081390(c, m);
}
if (c.V0 != 0)
{
{
c.A0 = 1;
}
{
c.RA = 2148007872;
func_80080E9C(c, m);
}
{
c.A0 = 1;
}
{
c.RA = 2148007880;
func_80080E40(c, m);
}
if (c.V0 != 0)
{
{
c.RA = 2148007896;
func_8007FEA8(c, m);
}
}
}
}
}
}
{
c.RA = a.ReadU32((c.SP + 16));
}
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FFE8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
c.A1 = c.A0;
{
c.A0 = c.A0 << 16;
}
{
c.A0 = (uint)((int)c.A0 >> 16);
}
{
c.A0 = unchecked((uint)((int)c.A0 < 256?1:0));
}
if (c.A0 != 0)
{
{
a.WriteU32((c.SP + 16), c.RA);
}
}
else
{
{
a.WriteU32((c.SP + 16), c.RA);
}
{
c.A1 = 255;
}
}
{
c.At = 2148204544;
}
{
a.WriteU16((c.At - 22894), (ushort)(c.A1 & 0xFFFF));
}
{
c.A1 = c.A1 << 22;
}
{
c.A0 = 1;
}
{
c.A1 = (uint)((int)c.A1 >> 16);
}
{
c.RA = 2148007968;
func_80080F00(c, m);
}
{
c.RA = a.ReadU32((c.SP + 16));
}
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Restores RA from SP+16 and releases a 24-byte frame it did not allocate, so the caller's
        /// frame must have that layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080020(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
c.RA = a.ReadU32((c.SP + 16));
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Releases a 24-byte frame without restoring any register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080024(CpuContext c, IMemory m)
        {
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080028(CpuContext c, IMemory m)
        {
return;
}

        /// <summary>
        /// Returns the same result as func_80080030.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008002C(CpuContext c, IMemory m)
        {
func_80080030(c, m);
return;
}

        /// <summary>
        /// Returns 1 in V0 when the +0 flag of the base−22928 record is nonzero, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080030(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
c.V0 = 2148204544;
{
c.V0 = a.ReadU32((c.V0 - 22928));
}
c.V0 = unchecked((uint)((uint)0 < c.V0?1:0));
return;
}

        /// <summary>
        /// Like func_80080030, but it uses the incoming V0 as the base instead of loading it, so V0
        /// must already hold that base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080034(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
c.V0 = a.ReadU32((c.V0 - 22928));
c.V0 = unchecked((uint)((uint)0 < c.V0?1:0));
return;
}

        /// <summary>
        /// Advances the u16 index at A0+32 and wraps it to 0 once it is no longer below the count
        /// at A0+16 (signed compare). Example: with count 3, index 2 becomes 3, fails 3&lt;3, and
        /// is stored as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080040(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
c.V0 = a.ReadU16((c.A0 + 32));
c.V1 = a.ReadU32((c.A0 + 16));
unchecked
{
c.V0 = c.V0 + 1;
}
{
a.WriteU16((c.A0 + 32), (ushort)(c.V0 & 0xFFFF));
}
{
c.V0 = c.V0 << 16;
}
{
c.V0 = (uint)((int)c.V0 >> 16);
}
{
c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1?1:0));
}
if (c.V0 == 0)
{
{
a.WriteU16((c.A0 + 32), (ushort)(0 & 0xFFFF));
}
}

}

        /// <summary>
        /// Clears the active-entry word at A0+40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080070(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
a.WriteU32((c.A0 + 40), 0);
return;
}

        /// <summary>
        /// Reads the table word at A0+12 selected by the sign-extended index at +32 into +36. It
        /// then indexes the 8-byte descriptors at the address stored at 2148139008+5784 and copies
        /// the descriptor's second word into +44 and +52. It zeroes +48 and +56, sets +40, advances
        /// the index and returns 1. Example: entry value 5 reads the descriptor word at offset 44.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080078(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 24;
}
a.WriteU32((c.SP + 16), c.S0);
a.WriteU32((c.SP + 20), c.RA);
c.S0 = c.A0;
// +40 is cleared first and set to 1 only after the other fields are written.
c.RA = 2148008076;
func_80080070(c, m);
c.V0 = unchecked((uint)((short)a.ReadU16((c.S0 + 32))));
c.V1 = a.ReadU32((c.S0 + 12));
{
c.V0 = c.V0 << 2;
}
unchecked
{
c.V0 = c.V0 + c.V1;
}
{
c.V0 = a.ReadU32((c.V0 + 0));
}
{
c.V1 = 2148139008;
}
{
c.V1 = a.ReadU32((c.V1 + 5784));
}
{
a.WriteU32((c.S0 + 36), c.V0);
}
{
c.V0 = c.V0 << 3;
}
unchecked
{
c.V0 = c.V0 + c.V1;
}
{
c.V0 = a.ReadU32((c.V0 + 4));
}
{
a.WriteU32((c.S0 + 48), 0);
}
{
c.V1 = a.ReadU32((c.S0 + 48));
}
{
a.WriteU32((c.S0 + 44), c.V0);
}
{
c.A1 = a.ReadU32((c.S0 + 44));
}
{
c.A0 = c.S0;
}
{
c.V0 = 1;
}
{
a.WriteU32((c.A0 + 40), c.V0);
}
{
a.WriteU32((c.A0 + 56), c.V1);
}
{
a.WriteU32((c.A0 + 52), c.A1);
}
{
c.RA = 2148008160;
func_80080040(c, m);
c.V0 = 1;
}
{
c.RA = a.ReadU32((c.SP + 20));
}
{
c.S0 = a.ReadU32((c.SP + 16));
}
unchecked
{
c.SP = c.SP + 24;
}
return;
}

        /// <summary>
        /// Updates the record at A1 by mode A0; other modes do nothing. Mode 0 requires +4 clear,
        /// +0 and +40 set, and func_80081390(+8) returning 0. It then raises +48, adds the increase
        /// to +56, calls func_800813E4 and func_80080CF4 on channel +8 and sets +4. Mode 1 with +4
        /// set clears +4 and, if +0 and +40 are set, restarts channel +8 when at least 2048
        /// remains, else clears +40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800800F8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 40;
}
a.WriteU32((c.SP + 24), c.S0);
c.S0 = c.A1;
a.WriteU32((c.SP + 32), c.RA);
if (c.A0 != 0)
{
{
a.WriteU32((c.SP + 28), c.S1);
}
c.V0 = 1;
if (c.A0 == c.V0)
{
c.V0 = a.ReadU32((c.S0 + 4));
if (c.V0 != 0)
{
c.V0 = a.ReadU32((c.S0 + 0));
if (c.V0 == 0)
{
{
a.WriteU32((c.S0 + 4), 0);
}
}
else
{
{
a.WriteU32((c.S0 + 4), 0);
}
c.V0 = a.ReadU32((c.S0 + 40));
if (c.V0 != 0)
{
c.V0 = a.ReadU32((c.S0 + 52));
c.V1 = a.ReadU32((c.S0 + 56));
unchecked
{
c.S1 = c.V0 - c.V1;
}
// S1 is +52 minus +56. Example: 6144 − 2048 = 4096 passes the check and gives A3 = 4096/2048 = 2.
c.V0 = unchecked((uint)((int)c.S1 < 2048?1:0));
if (c.V0 == 0)
{
{
c.A0 = a.ReadU32((c.S0 + 8));
}
c.RA = 2148008472;
func_80080C9C(c, m);
c.A2 = a.ReadU32((c.S0 + 48));
if ((int)c.A2 >= 0)
{
unchecked
{
c.V0 = c.S1;
}
}
else
{
unchecked
{
c.V0 = c.S1;
}
unchecked
{
c.A2 = c.A2 + 2047;
}
}
if ((int)c.V0 >= 0)
{
unchecked
{
c.A2 = (uint)((int)c.A2 >> 11);
}
}
else
{
unchecked
{
c.A2 = (uint)((int)c.A2 >> 11);
}
unchecked
{
c.V0 = c.V0 + 2047;
}
}
{
c.A0 = a.ReadU32((c.S0 + 8));
}
{
c.A1 = a.ReadU32((c.S0 + 36));
}
unchecked
{
c.A3 = (uint)((int)c.V0 >> 11);
}
{
c.RA = 2148008520;
func_80081214(c, m);
}
}
else
{
{
c.A0 = c.S0;
}
{
c.RA = 2148008536;
func_80080070(c, m);
}
}
}
}
}
}
}
else
{
{
a.WriteU32((c.SP + 28), c.S1);
}
c.V0 = a.ReadU32((c.S0 + 4));
if (c.V0 == 0)
{
c.V0 = a.ReadU32((c.S0 + 0));
if (c.V0 != 0)
{
c.V0 = a.ReadU32((c.S0 + 40));
if (c.V0 != 0)
{
c.A0 = a.ReadU32((c.S0 + 8));
c.RA = 2148008268;
func_80081390(c, m);
if (c.V0 == 0)
{
c.A1 = a.ReadU32((c.S0 + 8));
{
// SP+16 is scratch space in this frame that func_8008132C fills, and its first word is read back
// below.
c.A0 = c.SP + 16;
}
c.RA = 2148008288;
func_8008132C(c, m);
c.V0 = a.ReadU32((c.SP + 16));
c.A1 = a.ReadU32((c.S0 + 48));
{
c.V1 = c.V0 << 11;
}
{
// Example: a read value of 20 gives 40960−24576 = 16384. If +48 already holds 20000, the larger
// 20000 is kept and +56 grows by 0.
c.V1 = c.V1 - 24576;
}
c.V0 = unchecked((uint)((int)c.V1 < (int)c.A1?1:0));
if (c.V0 != 0)
{
{
c.V1 = c.A1;
}
}
c.A0 = a.ReadU32((c.S0 + 8));
c.V0 = a.ReadU32((c.S0 + 56));
{
a.WriteU32((c.S0 + 48), c.V1);
}
unchecked
{
c.V1 = c.V1 - c.A1;
}
unchecked
{
c.V0 = c.V0 + c.V1;
}
{
a.WriteU32((c.S0 + 56), c.V0);
}
c.RA = 2148008348;
func_800813E4(c, m);
c.A0 = a.ReadU32((c.S0 + 8));
c.RA = 2148008360;
func_80080CF4(c, m);
c.V0 = 1;
{
a.WriteU32((c.S0 + 4), c.V0);
}
}
}
}
}
}
{
c.RA = a.ReadU32((c.SP + 32));
}
{
c.S1 = a.ReadU32((c.SP + 28));
}
{
c.S0 = a.ReadU32((c.SP + 24));
}
unchecked
{
c.SP = c.SP + 40;
}
return;
}

        /// <summary>
        /// Searches voices 2 through 23 for one that can be taken. On success it writes the voice
        /// number to the word at A0 and returns 1 in V0; otherwise it returns 0.
        /// SpuGetAllKeysStatus fills one status byte per voice at SP+16, so SP+18 is voice 2's
        /// byte, and a table of 16-byte entries starting at base−23880 is stepped alongside.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080270(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
unchecked
{
c.SP = c.SP - 48;
}
a.WriteU32((c.SP + 40), c.S0);
c.S0 = c.A0;
a.WriteU32((c.SP + 44), c.RA);
c.A0 = c.SP + 16;
c.RA = 2148008584;
SpuGetAllKeysStatus(c, m);
c.A1 = 2;
c.A3 = ~0u;
c.A2 = c.SP + 18;
c.A0 = 2148204544;
c.A0 = c.A0 - 23880;
while(true) {
// Interrupts are polled on every pass so pending ones are serviced during the scan.
RecompOne.Runtime.Interrupts.Poll(c, m);
c.V0 = unchecked((uint)((short)a.ReadU16((c.A0 + 0))));
bool slotFree = true;
// An entry whose first halfword is −1, sign-extended to match A3, counts as free at once.
// Otherwise, an entry whose +12 word equals the word at 2148139008+5240 is skipped, and any other
// entry counts as free when its status byte is 0, 2 or 3.
if (c.V0 != c.A3)
{
c.V1 = a.ReadU32((c.A0 + 12));
c.V0 = 2148139008;
c.V0 = a.ReadU32((c.V0 + 5240));
if (c.V1 == c.V0)
{
slotFree = false;
unchecked
{
c.A2 = c.A2 + 1;
}
}
else
{
c.V0 = a.ReadU8((c.A2 + 0));
if (c.V0 == 0)
{
unchecked
{
c.V0 = c.V0 - 2;
}
}
else
{
unchecked
{
c.V0 = c.V0 - 2;
}
c.V0 = unchecked((uint)((uint)c.V0 < 2?1:0));
slotFree = c.V0 != 0;
unchecked
{
c.A2 = c.A2 + 1;
}
}
}
}
if (slotFree)
{
{
a.WriteU32((c.S0 + 0), c.A1);
}
c.V0 = 1;
break;
}
unchecked
{
c.A1 = c.A1 + 1;
}
// The scan ends after voice 23, and A0 is still advanced before leaving.
c.V0 = unchecked((uint)((int)c.A1 < 24?1:0));
if (c.V0 == 0)
{
unchecked
{
c.A0 = c.A0 + 16;
}
c.V0 = 0;
break;
}
unchecked
{
c.A0 = c.A0 + 16;
}
}
{
c.RA = a.ReadU32((c.SP + 44));
}
{
c.S0 = a.ReadU32((c.SP + 40));
}
unchecked
{
c.SP = c.SP + 48;
}
return;
}

    }
}
