/*
 * Reads fixed-layout tables from disc sectors through the CD library and keeps them as entry
 * arrays in the block based at 2149449728. func_801CBFCC is the shared reader: it turns a sector
 * number into a location, seeks, reads into a buffer and waits, returning 1 only on a zero sync
 * result. func_801CB998 reads sector 16, checks five bytes at buffer+1, then reads the sector
 * named by the word at buffer+140 and unpacks up to 128 records of 44 bytes each. func_801CBC78
 * searches those records for a 1-based index, which func_801CBD20 takes to load one more sector
 * into up to 64 records of 24 bytes. The word at 2149384192+512 caches the index func_801CBD20
 * last loaded; func_801CB998 clears it whenever it rebuilds the 44-byte table.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_main
{
// RECOMPILED FUNCTION
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801CB978(CpuContext c, IMemory m)
{
    // Passes A0 and A1 through unchanged with A2 set to 12, and returns 1 when func_801CC048
    // leaves V0 zero and 0 for any other value.
    var mem = (PSMemory)m;
c.SP = c.SP - 24u;
mem.WriteU32(c.SP + 16u, c.RA);
c.A2 = 12u;
c.RA = 2149366152u;
func_801CC048(c, m);
c.RA = mem.ReadU32(c.SP + 16u);
// The unsigned compare against 1 is true only for 0, so a result of 0xFFFFFFFF also yields 0.
c.V0 = c.V0 < 1u ? 1u : 0u;
c.SP = c.SP + 24u;
}

// RECOMPILED FUNCTION
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801CB998(CpuContext c, IMemory m)
{
    // Returns 1 after the 44-byte record table is rebuilt, or 0 when either sector read fails or
    // the five-byte check is nonzero; each failure path calls func_801C87FC only when the signed
    // word at 2149384192-260 is positive.
    var mem = (PSMemory)m;
c.SP = c.SP - 64u;
c.A0 = 1u;
c.A1 = 16u;
mem.WriteU32(c.SP + 32u, c.S0);
// The buffer at 2149449728+13068 holds one 2048-byte sector; both reads here and the one in
// func_801CBD20 overwrite it.
c.S0 = 2149449728u;
c.S0 = c.S0 + 13068u;
c.A2 = c.S0;
mem.WriteU32(c.SP + 56u, c.RA);
mem.WriteU32(c.SP + 52u, c.S5);
mem.WriteU32(c.SP + 48u, c.S4);
mem.WriteU32(c.SP + 44u, c.S3);
mem.WriteU32(c.SP + 40u, c.S2);
mem.WriteU32(c.SP + 36u, c.S1);
c.RA = 2149366224u;
// Reads one sector from sector 16 into the buffer; S1 keeps the result, so the second read is
// compared against the same value of 1.
func_801CBFCC(c, m);
c.S1 = c.V0;
c.V0 = 1u;
c.A0 = c.S0 + 1u;
if (c.S1 == c.V0) goto L_801CBA30;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
if ((int)c.V0 <= 0) { c.V0 = 0u; goto L_801CBA9C; }
c.V0 = 0u;
c.A0 = 2149318656u;
c.A0 = c.A0 + 2376u;
c.RA = 2149366276u;
func_801C87FC(c, m);
c.V0 = 0u;
goto L_801CBA9C;
L_801CBA30:
c.A1 = 2149318656u;
c.A1 = c.A1 + 2420u;
c.A2 = 5u;
c.RA = 2149366300u;
// A0 is buffer+1 and A2 is 5, so only five bytes from offset 1 take part in the check.
func_801CC048(c, m);
if (c.V0 == 0u) goto L_801CBA74;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
if ((int)c.V0 <= 0) { c.V0 = 0u; goto L_801CBA9C; }
c.V0 = 0u;
c.A0 = 2149318656u;
c.A0 = c.A0 + 2428u;
c.RA = 2149366344u;
func_801C87FC(c, m);
c.V0 = 0u;
goto L_801CBA9C;
L_801CBA74:
c.A1 = 2149449728u;
c.A1 = c.A1 + 13208u;
// The word at buffer+140 is fetched in left and right halves because it need not be 4-byte
// aligned; it is parked at SP+24 so it survives the call and can be passed again to func_801C87FC
// on failure.
c.V0 = mem.ReadWordLeft(c.V0, c.A1 + 3u);
c.V0 = mem.ReadWordRight(c.V0, c.A1 + 0u);
mem.WriteWordLeft(c.SP + 27u, c.V0);
mem.WriteWordRight(c.SP + 24u, c.V0);
c.A0 = 1u;
c.A1 = mem.ReadU32(c.SP + 24u);
c.A2 = c.S0;
c.RA = 2149366396u;
// The second read reuses the buffer, replacing the sector that supplied this sector number.
func_801CBFCC(c, m);
if (c.V0 == c.S1) goto L_801CBB10;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
if ((int)c.V0 <= 0) { c.V0 = 0u; goto L_801CBA9C; }
c.V0 = 0u;
c.A1 = mem.ReadU32(c.SP + 24u);
c.A0 = 2149318656u;
c.A0 = c.A0 + 2476u;
c.RA = 2149366444u;
func_801C87FC(c, m);
c.V0 = 0u;
L_801CBA9C:
c.RA = mem.ReadU32(c.SP + 56u);
c.S5 = mem.ReadU32(c.SP + 52u);
c.S4 = mem.ReadU32(c.SP + 48u);
c.S3 = mem.ReadU32(c.SP + 44u);
c.S2 = mem.ReadU32(c.SP + 40u);
c.S1 = mem.ReadU32(c.SP + 36u);
c.S0 = mem.ReadU32(c.SP + 32u);
c.SP = c.SP + 64u;
return;
L_801CBB10:
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
c.V0 = (int)c.V0 < 2 ? 1u : 0u;
if (c.V0 != 0u) goto L_801CBB40;
c.S1 = c.S0;
c.A0 = 2149318656u;
c.A0 = c.A0 + 2512u;
c.RA = 2149366492u;
func_801C87FC(c, m);
goto L_801CBB50;
L_801CBB40:
c.S1 = c.S0;
L_801CBB50:
c.V0 = c.S1 + 2048u;
c.V0 = c.S1 < c.V0 ? 1u : 0u;
c.A3 = 0u;
if (c.V0 == 0u) goto L_801CBC60;
c.S4 = 2149449728u;
c.S4 = c.S4 + 7444u;
c.S5 = c.S4 + 4u;
// Each pass turns one variable-length record at S1 into a 44-byte entry: +0 gets the 1-based entry
// number, +4 the byte at record+6, +8 the unaligned word at record+2, and +12 the record's name
// bytes with a zero appended.
do {
RecompOne.Runtime.Interrupts.Poll(c, m);
c.V0 = mem.ReadU8(c.S1);
if (c.V0 == 0u) break;
// Computes A3*44 with shifts as ((A3*2+A3)*4-A3)*4; for example, A3=2 gives (6*4-2)*4=88.
c.V0 = c.A3 << 1;
c.V0 = c.V0 + c.A3;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.A3;
c.S0 = c.V0 << 2;
c.V0 = c.S0 + c.S4;
c.V1 = mem.ReadWordLeft(c.V1, c.S1 + 5u);
c.V1 = mem.ReadWordRight(c.V1, c.S1 + 2u);
mem.WriteWordLeft(c.V0 + 3u, c.V1);
mem.WriteWordRight(c.V0 + 0u, c.V1);
// The name copy takes its length from record byte 0 and its source from record+8; a zero length
// byte ends the table, which is why that byte was tested first.
c.S2 = c.S0 + c.S5;
c.A0 = c.S2;
c.V0 = mem.ReadU8(c.S1 + 6u);
c.S3 = c.A3 + 1u;
c.At = 2149449728u;
c.At = c.At + c.S0;
mem.WriteU32(c.At + 7436u, c.S3);
c.At = 2149449728u;
c.At = c.At + c.S0;
mem.WriteU32(c.At + 7440u, c.V0);
c.A2 = mem.ReadU8(c.S1);
c.A1 = c.S1 + 8u;
c.RA = 2149366628u;
func_801C87DC(c, m);
c.V0 = mem.ReadU8(c.S1);
c.V0 = c.S2 + c.V0;
mem.WriteU8(c.V0, 0);
// The record size is the length byte plus 8, plus one pad byte when the length is odd; for
// example, length 5 advances 5+8+1=14 bytes, keeping the next record on an even offset.
c.V1 = mem.ReadU8(c.S1);
c.V0 = c.V1 & 1u;
c.V0 = c.V0 + 8u;
c.V1 = c.V1 + c.V0;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
c.V0 = (int)c.V0 < 2 ? 1u : 0u;
c.S1 = c.S1 + c.V1;
if (c.V0 != 0u) goto L_801CBC34;
c.At = 2149449728u;
c.At = c.At + c.S0;
c.A1 = mem.ReadU32(c.At + 7444u);
c.At = 2149449728u;
c.At = c.At + c.S0;
c.A2 = mem.ReadU32(c.At + 7436u);
c.At = 2149449728u;
c.At = c.At + c.S0;
c.A3 = mem.ReadU32(c.At + 7440u);
c.A0 = 2149318656u;
c.A0 = c.A0 + 2544u;
mem.WriteU32(c.SP + 16u, c.S2);
c.RA = 2149366740u;
func_801C87FC(c, m);
L_801CBC34:
c.A3 = c.S3;
// Stops at 128 entries or once S1 reaches buffer+2048 (2149449728+15116); A3 ends as the count of
// filled entries.
c.V0 = (int)c.A3 < 128 ? 1u : 0u;
if (c.V0 == 0u) break;
c.V0 = 2149449728u;
c.V0 = c.V0 + 15116u;
c.V0 = c.S1 < c.V0 ? 1u : 0u;
} while(c.V0 != 0u);
L_801CBC60:
c.V0 = (int)c.A3 < 128 ? 1u : 0u;
if (c.V0 == 0u) goto L_801CBC78;
c.V0 = c.A3 << 1;
c.V0 = c.V0 + c.A3;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.A3;
c.V0 = c.V0 << 2;
c.At = 2149449728u;
c.At = c.At + c.V0;
mem.WriteU32(c.At + 7440u, 0);
L_801CBC78:
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
c.At = 2149384192u;
// Clearing the cached index forces the next func_801CBD20 call to reread, even for the same index
// as before.
mem.WriteU32(c.At + 512u, 0);
c.V0 = (int)c.V0 < 2 ? 1u : 0u;
if (c.V0 != 0u) goto L_801CBCC4;
c.V0 = 1u;
c.A0 = 2149318656u;
c.A0 = c.A0 + 2564u;
c.A1 = c.A3;
c.RA = 2149366860u;
func_801C87FC(c, m);
L_801CBCC4:
c.V0 = 1u;
goto L_801CBA9C;
;}

// RECOMPILED FUNCTION
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801CBC78(CpuContext c, IMemory m)
{
    // Scans the 44-byte entries for one whose +4 field equals A0 and whose name func_801CC038,
    // given A1, answers with zero; returns that entry's 1-based index, or 0xFFFFFFFF when a zero
    // +4 field or the 128-entry limit ends the scan.
    var mem = (PSMemory)m;
c.SP = c.SP - 40u;
mem.WriteU32(c.SP + 28u, c.S3);
c.S3 = c.A0;
mem.WriteU32(c.SP + 32u, c.S4);
c.S4 = c.A1;
mem.WriteU32(c.SP + 16u, c.S0);
c.S0 = 0u;
mem.WriteU32(c.SP + 24u, c.S2);
c.S2 = 2149449728u;
c.S2 = c.S2 + 7448u;
mem.WriteU32(c.SP + 20u, c.S1);
c.S1 = 0u;
mem.WriteU32(c.SP + 36u, c.RA);
do {
RecompOne.Runtime.Interrupts.Poll(c, m);
c.At = 2149449728u;
c.At = c.At + c.S1;
c.V0 = mem.ReadU32(c.At + 7440u);
if (c.V0 == 0u) break;
c.A0 = c.S4;
// Entries whose +4 field differs skip the name call, but S2 still moves 44 bytes so it stays on
// the same entry as S1.
if (c.V0 != c.S3) goto L_801CBCC4;
c.A1 = c.S2;
c.RA = 2149366996u;
func_801CC038(c, m);
c.S2 = c.S2 + 44u;
if (c.V0 != 0u) goto L_801CBCCC;
// S0 counts from 0, so adding 1 gives the same 1-based number that func_801CB998 stored at
// entry+0.
c.V0 = c.S0 + 1u;
goto L_801CBD14;
L_801CBCC4:
c.S2 = c.S2 + 44u;
L_801CBCCC:
c.S0 = c.S0 + 1u;
c.V0 = (int)c.S0 < 128 ? 1u : 0u;
if (c.V0 == 0u) break;
c.S1 = c.S1 + 44u;
} while(true);
c.S1 = c.S1 + 44u;
c.V0 = uint.MaxValue;
L_801CBD14:
c.RA = mem.ReadU32(c.SP + 36u);
c.S4 = mem.ReadU32(c.SP + 32u);
c.S3 = mem.ReadU32(c.SP + 28u);
c.S2 = mem.ReadU32(c.SP + 24u);
c.S1 = mem.ReadU32(c.SP + 20u);
c.S0 = mem.ReadU32(c.SP + 16u);
c.SP = c.SP + 40u;
return;
;}

// RECOMPILED FUNCTION
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801CBD20(CpuContext c, IMemory m)
{
    // Loads the sector belonging to 1-based entry A0 of the 44-byte table and unpacks up to 64
    // records into 24-byte entries at 2149449728+5900. Returns 1 on success or when A0 equals the
    // cached index at 2149384192+512, and 0xFFFFFFFF when the read fails.
    var mem = (PSMemory)m;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 512u);
c.SP = c.SP - 64u;
mem.WriteU32(c.SP + 56u, c.S6);
c.S6 = c.A0;
mem.WriteU32(c.SP + 60u, c.RA);
mem.WriteU32(c.SP + 52u, c.S5);
mem.WriteU32(c.SP + 48u, c.S4);
mem.WriteU32(c.SP + 44u, c.S3);
mem.WriteU32(c.SP + 40u, c.S2);
mem.WriteU32(c.SP + 36u, c.S1);
mem.WriteU32(c.SP + 32u, c.S0);
if (c.S6 == c.V0) goto L_801CBFC4;
c.A0 = 1u;
c.V0 = c.S6 << 1;
c.V0 = c.V0 + c.S6;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.S6;
// A0*44 plus 7400 equals (A0-1)*44 plus 7444, the +8 sector word of the entry stored at position
// A0-1, so A0 must be at least 1; for example, A0=1 reads 2149449728+7444.
c.V0 = c.V0 << 2;
c.At = 2149449728u;
c.At = c.At + c.V0;
c.A1 = mem.ReadU32(c.At + 7400u);
c.S0 = 2149449728u;
c.S0 = c.S0 + 13068u;
c.A2 = c.S0;
c.RA = 2149367176u;
func_801CBFCC(c, m);
c.V1 = 1u;
if (c.V0 == c.V1) goto L_801CBDAC;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
if ((int)c.V0 <= 0) { c.V0 = uint.MaxValue; goto L_801CBE10; }
c.V0 = uint.MaxValue;
c.A0 = 2149318656u;
c.A0 = c.A0 + 2600u;
c.RA = 2149367224u;
func_801C87FC(c, m);
c.V0 = uint.MaxValue;
goto L_801CBE10;
L_801CBDAC:
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
c.V0 = (int)c.V0 < 2 ? 1u : 0u;
if (c.V0 == 0u) goto L_801CBDE0;
c.V0 = c.S0 + 2048u;
goto L_801CBDF0;
L_801CBDE0:
c.V0 = c.S0 + 2048u;
c.A0 = 2149318656u;
c.A0 = c.A0 + 2632u;
c.RA = 2149367272u;
func_801C87FC(c, m);
c.V0 = c.S0 + 2048u;
L_801CBDF0:
c.V0 = c.S0 < c.V0 ? 1u : 0u;
c.S2 = 0u;
if (c.V0 == 0u) goto L_801CBF68;
c.S5 = 2149449728u;
c.S5 = c.S5 + 5900u;
c.S3 = c.S5 + 8u;
c.S1 = 0u;
c.S4 = c.S5 + 0u;
do {
RecompOne.Runtime.Interrupts.Poll(c, m);
// A zero first byte ends the records; otherwise that byte is the record's total length, added to
// S0 at the bottom of the loop with no padding.
c.V0 = mem.ReadU8(c.S0);
if (c.V0 == 0u) break;
c.V0 = mem.ReadWordLeft(c.V0, c.S0 + 5u);
c.V0 = mem.ReadWordRight(c.V0, c.S0 + 2u);
mem.WriteWordLeft(c.SP + 27u, c.V0);
mem.WriteWordRight(c.SP + 24u, c.V0);
c.A0 = mem.ReadU32(c.SP + 24u);
c.A1 = c.S4;
c.RA = 2149367356u;
// The unaligned word at record+2 goes through CdIntToPos, and the result lands at entry+0; the
// word at record+10 is then copied to entry+4.
CdIntToPos_main(c, m);
c.V0 = c.S5 + 4u;
c.V0 = c.S1 + c.V0;
c.V1 = mem.ReadWordLeft(c.V1, c.S0 + 13u);
c.V1 = mem.ReadWordRight(c.V1, c.S0 + 10u);
mem.WriteWordLeft(c.V0 + 3u, c.V1);
mem.WriteWordRight(c.V0 + 0u, c.V1);
// The first two entries take fixed name bytes from 2149318656+2660 and +2664/+2666; every later
// entry copies the length byte at record+32 worth of bytes from record+33 into entry+8 and appends
// a zero.
if (c.S2 == 0u) goto L_801CBEF0;
c.V0 = 1u;
c.A0 = c.S3;
if (c.S2 == c.V0) goto L_801CBF08;
c.A2 = mem.ReadU8(c.S0 + 32u);
c.A1 = c.S0 + 33u;
c.RA = 2149367468u;
func_801C87DC(c, m);
c.V0 = mem.ReadU8(c.S0 + 32u);
c.V0 = c.S3 + c.V0;
mem.WriteU8(c.V0, 0);
goto L_801CBF20;
L_801CBEF0:
c.V0 = 2149318656u;
c.V0 = mem.ReadU16(c.V0 + 2660u);
mem.WriteU16(c.S5 + 8u, (ushort)c.V0);
goto L_801CBF20;
L_801CBF08:
c.V0 = 2149318656u;
c.V0 = (ushort)((short)mem.ReadU16(c.V0 + 2664u));
c.V1 = 2149318656u;
c.V1 = (byte)((sbyte)mem.ReadU8(c.V1 + 2666u));
mem.WriteU16(c.S5 + 32u, (ushort)c.V0);
mem.WriteU8(c.S5 + 34u, (byte)c.V1);
L_801CBF20:
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
c.V0 = (int)c.V0 < 2 ? 1u : 0u;
if (c.V0 != 0u) goto L_801CBF50;
c.At = 2149449728u;
c.At = c.At + c.S1;
c.A1 = mem.ReadU8(c.At + 5900u);
c.At = 2149449728u;
c.At = c.At + c.S1;
c.A2 = mem.ReadU8(c.At + 5901u);
c.At = 2149449728u;
c.At = c.At + c.S1;
c.A3 = mem.ReadU8(c.At + 5902u);
c.At = 2149449728u;
c.At = c.At + c.S1;
c.V0 = mem.ReadU32(c.At + 5904u);
c.A0 = 2149318656u;
c.A0 = c.A0 + 2668u;
mem.WriteU32(c.SP + 20u, c.S3);
mem.WriteU32(c.SP + 16u, c.V0);
c.RA = 2149367576u;
func_801C87FC(c, m);
L_801CBF50:
c.S3 = c.S3 + 24u;
c.S1 = c.S1 + 24u;
c.V0 = mem.ReadU8(c.S0);
c.S2 = c.S2 + 1u;
c.S0 = c.S0 + c.V0;
c.V0 = (int)c.S2 < 64 ? 1u : 0u;
c.S4 = c.S4 + 24u;
if (c.V0 == 0u) break;
c.V0 = 2149449728u;
c.V0 = c.V0 + 15116u;
c.V0 = c.S0 < c.V0 ? 1u : 0u;
} while(c.V0 != 0u);
L_801CBF68:
c.At = 2149384192u;
// Storing A0 here lets a repeated call with the same index return 1 at once without touching the
// disc.
mem.WriteU32(c.At + 512u, c.S6);
c.V0 = (int)c.S2 < 64 ? 1u : 0u;
if (c.V0 == 0u) goto L_801CBF98;
// Computes S2*24 as (S2*2+S2)*8; the zero at entry+8 of the first unused entry ends the list.
c.V0 = c.S2 << 1;
c.V0 = c.V0 + c.S2;
c.V0 = c.V0 << 3;
c.At = 2149449728u;
c.At = c.At + c.V0;
mem.WriteU8(c.At + 5908u, 0);
L_801CBF98:
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 - 260);
c.V0 = (int)c.V0 < 2 ? 1u : 0u;
if (c.V0 != 0u) goto L_801CBFC4;
c.V0 = 1u;
c.A0 = 2149318656u;
c.A0 = c.A0 + 2696u;
c.A1 = c.S2;
c.RA = 2149367708u;
func_801C87FC(c, m);
L_801CBFC4:
c.V0 = 1u;
L_801CBE10:
c.RA = mem.ReadU32(c.SP + 60u);
c.S6 = mem.ReadU32(c.SP + 56u);
c.S5 = mem.ReadU32(c.SP + 52u);
c.S4 = mem.ReadU32(c.SP + 48u);
c.S3 = mem.ReadU32(c.SP + 44u);
c.S2 = mem.ReadU32(c.SP + 40u);
c.S1 = mem.ReadU32(c.SP + 36u);
c.S0 = mem.ReadU32(c.SP + 32u);
c.SP = c.SP + 64u;
return;
;}

// RECOMPILED FUNCTION
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801CBFCC(CpuContext c, IMemory m)
{
    // Reads A0 sectors starting at sector A1 into buffer A2, then waits. The location built by
    // CdIntToPos at SP+16 goes to CdControl with command 2 before CdRead is called with mode 128.
    var mem = (PSMemory)m;
c.SP = c.SP - 40u;
mem.WriteU32(c.SP + 28u, c.S1);
c.S1 = c.A0;
c.A0 = c.A1;
c.A1 = c.SP + 16u;
mem.WriteU32(c.SP + 24u, c.S0);
mem.WriteU32(c.SP + 32u, c.RA);
c.S0 = c.A2;
c.RA = 2149367792u;
CdIntToPos_main(c, m);
c.A0 = 2u;
c.A1 = c.SP + 16u;
c.A2 = 0u;
c.RA = 2149367808u;
CdControl_main(c, m);
c.A0 = c.S1;
c.A1 = c.S0;
c.A2 = 128u;
c.RA = 2149367824u;
CdRead_main(c, m);
c.A0 = 0u;
c.A1 = 0u;
c.RA = 2149367836u;
CdReadSync_main(c, m);
// Only a CdReadSync result of exactly 0 becomes 1; any other value, including a negative one,
// becomes 0.
c.V0 = c.V0 < 1u ? 1u : 0u;
c.RA = mem.ReadU32(c.SP + 32u);
c.S1 = mem.ReadU32(c.SP + 28u);
c.S0 = mem.ReadU32(c.SP + 24u);
c.SP = c.SP + 40u;
return;
;}

// RECOMPILED FUNCTION
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801CC038(CpuContext c, IMemory m)
{
// Calls through the dispatcher at 160 with 23 in T1; the argument registers pass through
// untouched, and V0 carries the result back.
c.T2 = 160u;
c.T1 = 23u;
Dispatcher.Call(c, m, c.T2);
return;
;}

// RECOMPILED FUNCTION
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801CC048(CpuContext c, IMemory m)
{
// Same dispatcher jump as func_801CC038, but with 24 in T1.
c.T2 = 160u;
c.T1 = 24u;
Dispatcher.Call(c, m, c.T2);
return;
;}

// RECOMPILED FUNCTION
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801CC058(CpuContext c, IMemory m)
{
    // Runs one step of a transfer whose state lives at 2149384192: +544 is the remaining count
    // (negative marks failure), +532 the destination, +540 the word count and +556 the expected
    // sector number. A1 is kept in S0 and at +576, and is passed on to the handler at +520.
    var mem = (PSMemory)m;
c.SP = c.SP - 40u;
mem.WriteU32(c.SP + 32u, c.S0);
c.S0 = c.A1;
c.A0 = c.A0 & 255u;
c.V0 = 1u;
mem.WriteU32(c.SP + 36u, c.RA);
c.At = 2149384192u;
mem.WriteU32(c.At + 576u, c.S0);
// Any low byte of A0 other than 1 sets the count to -1 and goes straight to the completion checks.
if (c.A0 != c.V0) { c.V0 = uint.MaxValue; goto L_801CC0B0; }
c.V0 = uint.MaxValue;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 544u);
if ((int)c.V0 <= 0) goto L_801CC124;
c.V1 = 2149384192u;
c.V1 = mem.ReadU32(c.V1 + 540u);
c.V0 = 512u;
// With a word count of 512, three header words are read to SP+16 first, and their position is
// compared with +556; a mismatch calls func_801C87B4 and sets the count to -1.
if (c.V1 != c.V0) goto L_801CC118;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 572u);
c.V0 = c.V0 & 1u;
c.A0 = c.SP + 16u;
// Bit 0 of +572 selects CdGetSector2, run with the data callback cleared and followed by
// CdDataSync, after which the callback at 2149384192-15576 is set again; otherwise plain
// CdGetSector is used.
if (c.V0 == 0u) goto L_801CC10C;
c.A0 = 0u;
c.RA = 2149368008u;
CdDataCallback_main(c, m);
c.A0 = c.SP + 16u;
c.A1 = 3u;
c.RA = 2149368020u;
CdGetSector2_main(c, m);
c.A0 = 0u;
c.RA = 2149368028u;
CdDataSync_main(c, m);
c.A0 = 2149384192u;
c.A0 = c.A0 - 15576u;
c.RA = 2149368044u;
CdDataCallback_main(c, m);
goto L_801CC0E4;
L_801CC10C:
c.A1 = 3u;
c.RA = 2149368060u;
CdGetSector_main(c, m);
L_801CC0E4:
c.A0 = c.SP + 16u;
c.RA = 2149368068u;
CdPosToInt_main(c, m);
c.V1 = 2149384192u;
c.V1 = c.V1 + 556u;
c.V1 = mem.ReadU32(c.V1 + 0);
if (c.V0 == c.V1) goto L_801CC118;
c.A0 = 2149318656u;
c.A0 = c.A0 + 2728u;
c.RA = 2149368108u;
func_801C87B4(c, m);
c.V0 = uint.MaxValue;
c.At = 2149384192u;
mem.WriteU32(c.At + 544u, c.V0);
L_801CC118:
c.V0 = 2149384192u;
c.V0 = c.V0 + 572u;
c.V0 = mem.ReadU32(c.V0 + 0);
c.V0 = c.V0 & 1u;
if (c.V0 == 0u) goto L_801CC150;
c.A0 = 2149384192u;
c.A0 = mem.ReadU32(c.A0 + 532u);
c.A1 = 2149384192u;
c.A1 = mem.ReadU32(c.A1 + 540u);
c.RA = 2149368172u;
CdGetSector2_main(c, m);
goto L_801CC124;
L_801CC150:
c.A0 = 2149384192u;
c.A0 = mem.ReadU32(c.A0 + 532u);
c.A1 = 2149384192u;
c.A1 = mem.ReadU32(c.A1 + 540u);
c.RA = 2149368204u;
CdGetSector_main(c, m);
// Only this path advances the state: the destination moves by words*4 bytes (512 words move it
// 2048 bytes), the count drops by one and the expected sector rises by one.
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 540u);
c.V1 = 2149384192u;
c.V1 = mem.ReadU32(c.V1 + 532u);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
c.At = 2149384192u;
mem.WriteU32(c.At + 532u, c.V1);
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 544u);
c.V0 = c.V0 - 1u;
c.At = 2149384192u;
mem.WriteU32(c.At + 544u, c.V0);
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 544u);
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 556u);
c.V0 = c.V0 + 1u;
c.At = 2149384192u;
mem.WriteU32(c.At + 556u, c.V0);
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 556u);
goto L_801CC124;
L_801CC0B0:
c.At = 2149384192u;
mem.WriteU32(c.At + 544u, c.V0);
L_801CC124:
c.A0 = uint.MaxValue;
c.RA = 2149368324u;
VSync_main(c, m);
c.At = 2149384192u;
mem.WriteU32(c.At + 548u, c.V0);
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 544u);
// A negative count calls func_801CC424 with 1 before the time check.
if ((int)c.V0 >= 0) goto L_801CC190;
c.A0 = 1u;
c.RA = 2149368360u;
func_801CC424(c, m);
L_801CC190:
c.A0 = uint.MaxValue;
c.RA = 2149368368u;
VSync_main(c, m);
c.V1 = 2149384192u;
c.V1 = mem.ReadU32(c.V1 + 552u);
// Once the VSync(-1) counter passes the value at +552 by more than 1200, the count is forced to
// -1.
c.V1 = c.V1 + 1200u;
c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
if (c.V1 == 0u) goto L_801CC1B8;
c.V0 = uint.MaxValue;
c.At = 2149384192u;
mem.WriteU32(c.At + 544u, c.V0);
L_801CC1B8:
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 544u);
// Completion runs when the count is zero or the time limit is passed; otherwise the method returns
// here.
if (c.V0 == 0u) goto L_801CC1F8;
c.A0 = uint.MaxValue;
c.RA = 2149368432u;
VSync_main(c, m);
c.V1 = 2149384192u;
c.V1 = mem.ReadU32(c.V1 + 552u);
c.V1 = c.V1 + 1200u;
c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
if (c.V1 == 0u) goto L_801CC230;
L_801CC1F8:
c.A0 = 2149384192u;
c.A0 = mem.ReadU32(c.A0 + 560u);
c.RA = 2149368476u;
// Restores the callbacks held at +560, +564 and, when bit 0 of +572 is set, +568, then calls
// CdControlF with command 9.
CdSyncCallback_main(c, m);
c.A0 = 2149384192u;
c.A0 = mem.ReadU32(c.A0 + 564u);
c.RA = 2149368492u;
CdReadyCallback_main(c, m);
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 572u);
c.V0 = c.V0 & 1u;
if (c.V0 == 0u) goto L_801CC208;
c.A0 = 9u;
c.A0 = 2149384192u;
c.A0 = mem.ReadU32(c.A0 + 568u);
c.RA = 2149368532u;
CdDataCallback_main(c, m);
L_801CC208:
c.A0 = 9u;
c.A1 = 0u;
c.RA = 2149368544u;
CdControlF_main(c, m);
c.V1 = 2149384192u;
c.V1 = mem.ReadU32(c.V1 + 520u);
// A nonzero handler at +520 is called with the saved A1, and with A0=2 when the count ended at
// zero or A0=5 when it did not.
if (c.V1 == 0u) goto L_801CC230;
c.V0 = 2149384192u;
c.V0 = mem.ReadU32(c.V0 + 544u);
if (c.V0 == 0u) goto L_801CC228;
c.A0 = 5u;
goto L_801CC22C;
L_801CC228:
c.A0 = 2u;
L_801CC22C:
c.A1 = c.S0;
c.RA = 2149368596u;
Dispatcher.Call(c, m, c.V1);
L_801CC230:
c.RA = mem.ReadU32(c.SP + 36u);
c.S0 = mem.ReadU32(c.SP + 32u);
c.SP = c.SP + 40u;
return;
;}

}
