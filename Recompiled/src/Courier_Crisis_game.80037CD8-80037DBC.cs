/*
 * Runs one update step for the object whose pointer arrives in A0, using MIPS-style registers in c
 * and memory in m. func_80037CD8 first checks a disable bit and sets or clears bit 32 of the word
 * at +60 from a global flag. It then hands the object to either func_80037DBC or func_80038400,
 * depending on func_8003F7F4. func_80037DBC measures elapsed ticks since the counter value it last
 * stored at +172 and picks a 36-byte record. It runs two check calls that can end the step early,
 * then issues func_8003E7A4 calls with value/rate pairs chosen from angle-like thresholds. On
 * every path it stamps the counter back into +172.
 */
namespace Recompiled;

public static partial class Courier_Crisis_game {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80037CD8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
// The frame saves S0–S4 and RA for the epilogue, and parks A0–A3 in S registers because each
// callee may overwrite the A registers.
c.SP = c.SP - 56u;
a.WriteU32(c.SP + 32u, c.S0);
c.S0 = c.A0;
a.WriteU32(c.SP + 40u, c.S2);
c.S2 = c.A1;
a.WriteU32(c.SP + 44u, c.S3);
c.S3 = c.A2;
a.WriteU32(c.SP + 52u, c.RA);
a.WriteU32(c.SP + 48u, c.S4);
a.WriteU32(c.SP + 36u, c.S1);
c.V0 = a.ReadU32(c.S0 + 88u);
// This is the fifth argument, read from the caller's outgoing area (caller SP+16, which is SP+72
// after the 56-byte drop).
c.S4 = a.ReadU32(c.SP + 72u);
c.V1 = 131072u;
// When bit 0x20000 of the word at S0+88 is set, the function only restores registers and returns.
c.V0 = c.V0 & c.V1;
if(c.V0 != 0u) {
c.S1 = c.A3;
} else {
c.S1 = c.A3;
// A zero global at GP+224 sets bit 32 of S0+60; a nonzero one clears it, since mask 4294967263
// keeps every other bit.
c.V0 = a.ReadU32(c.GP + 224u);
if(c.V0 == 0u) {
c.V1 = 4294967263u;
} else {
c.V1 = 4294967263u;
c.V0 = a.ReadU32(c.S0 + 60u);
c.V0 = c.V0 & c.V1;
goto L_80037D30;
}
c.V0 = a.ReadU32(c.S0 + 60u);
c.V0 = c.V0 | 32u;
L_80037D30:
a.WriteU32(c.S0 + 60u, c.V0);
c.A0 = c.S0;
c.RA = 0x80037D4Cu;
func_8003F7F4(c, m);
if(c.V0 == 0u) {
c.A0 = c.SP + 24u;
} else {
// func_8003D0D8 fills SP+24, which becomes A1. The old A1–A3 shift to A2, A3 and stack slot 16,
// and the fifth argument moves to slot 20.
c.A0 = c.SP + 24u;
c.A1 = c.S0;
c.RA = 0x80037D5Cu;
func_8003D0D8(c, m);
a.WriteU32(c.SP + 16u, c.S1);
a.WriteU32(c.SP + 20u, c.S4);
c.A1 = a.ReadU32(c.SP + 24u);
c.A0 = c.S0;
c.A2 = c.S2;
c.A3 = c.S3;
c.RA = 0x80037D78u;
func_80037DBC(c, m);
goto L_80037DB4;
}
a.WriteU32(c.SP + 16u, c.S4);
c.A0 = c.S0;
c.A1 = c.S2;
c.A2 = c.S3;
c.A3 = c.S1;
c.RA = 0x80037D98u;
func_80038400(c, m);
}
L_80037DB4:
c.RA = a.ReadU32(c.SP + 52u);
c.S4 = a.ReadU32(c.SP + 48u);
c.S3 = a.ReadU32(c.SP + 44u);
c.S2 = a.ReadU32(c.SP + 40u);
c.S1 = a.ReadU32(c.SP + 36u);
c.S0 = a.ReadU32(c.SP + 32u);
c.SP = c.SP + 56u;
return;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80037DBC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
// S7 and S3 take the caller's fifth and sixth arguments. A1 is kept at SP+48 because it is later
// used as a second object pointer, including its flags at +88.
c.SP = c.SP - 112u;
a.WriteU32(c.SP + 100u, c.S7);
c.S7 = a.ReadU32(c.SP + 128u);
a.WriteU32(c.SP + 84u, c.S3);
c.S3 = a.ReadU32(c.SP + 132u);
a.WriteU32(c.SP + 72u, c.S0);
c.S0 = c.A0;
a.WriteU32(c.SP + 80u, c.S2);
c.S2 = c.A2;
a.WriteU32(c.SP + 88u, c.S4);
c.S4 = c.A3;
a.WriteU32(c.SP + 108u, c.RA);
a.WriteU32(c.SP + 104u, c.FP);
a.WriteU32(c.SP + 96u, c.S6);
a.WriteU32(c.SP + 92u, c.S5);
a.WriteU32(c.SP + 76u, c.S1);
a.WriteU32(c.SP + 48u, c.A1);
c.RA = 0x80037E04u;
func_8003AE30(c, m);
// A nonzero result from func_8003AE30 skips all the work; only the timestamp at S0+172 is still
// written.
if(c.V0 == 0u) {
c.V0 = 0x800A0000u;
c.V0 = a.ReadU32(c.V0 + 5084u);
c.V1 = a.ReadU32(c.S0 + 172u);
// Elapsed is the global counter minus the word at S0+172, capped at 6 and kept at SP+56. For
// example, 100 − 90 = 10 becomes 6, while 4 stays 4; a negative difference is not raised.
c.V0 = c.V0 - c.V1;
a.WriteU32(c.SP + 56u, c.V0);
c.V0 = ((int)c.V0 < 7) ? 1u : 0u;
if(c.V0 != 0u) {
c.T0 = 6u;
} else {
c.T0 = 6u;
a.WriteU32(c.SP + 56u, c.T0);
}
c.V0 = a.ReadU16(c.S0 + 38u);
c.T0 = a.ReadU32(c.SP + 56u);
c.A0 = c.S0;
c.V0 = c.V0 + c.T0;
a.WriteU16(c.S0 + 38u, (ushort)c.V0);
c.RA = 0x80037E4Cu;
func_8003E218(c, m);
c.V1 = a.ReadU32(c.S0 + 88u);
c.S5 = 0u;
c.FP = c.V0;
// SP+40 and SP+44 are out-flags passed by address to the two check calls. SP+64 records that the
// mismatch branch already called func_8003E7A4.
a.WriteU32(c.SP + 64u, 0u);
a.WriteU32(c.SP + 44u, 0u);
// With bit 0x400 set, the index is the halfword at S2+18 or S2+20, chosen by whether byte S0+37 is
// zero. Otherwise it is read at S2 + 8*byte37 + 2*signed(S0+104) + 2.
c.V1 = c.V1 & 1024u;
if(c.V1 == 0u) {
a.WriteU32(c.SP + 40u, 0u);
} else {
a.WriteU32(c.SP + 40u, 0u);
c.V0 = a.ReadU8(c.S0 + 37u);
if(c.V0 == 0u) {
c.A0 = a.ReadU16(c.S2 + 18u);
goto L_80037ED4;
}
c.A0 = a.ReadU16(c.S2 + 20u);
goto L_80037ED4;
}
c.V0 = a.ReadU8(c.S0 + 37u);
c.V1 = (uint)(short)a.ReadU16(c.S0 + 104u);
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.S2;
c.V1 = c.V1 << 1;
c.V0 = c.V0 + c.V1;
c.A0 = a.ReadU16(c.V0 + 2u);
L_80037ED4:
c.V0 = a.ReadU32(c.S3 + 100u);
c.V1 = a.ReadU32(c.V0 + 4u);
// S1 = base + index*36, where base is the word at (word S3+100)+4; for example, index 3 gives
// offset 108.
c.V0 = c.A0 << 3;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.S1 = c.V1 + c.V0;
c.A0 = c.S0;
c.A1 = c.S1;
c.RA = 0x80037ED8u;
func_8003E370(c, m);
c.S6 = c.V0;
c.A0 = c.S0;
c.A1 = c.S1;
c.T0 = a.ReadU32(c.SP + 56u);
c.A2 = c.S3;
c.A3 = c.S4;
c.V0 = c.SP + 40u;
a.WriteU32(c.SP + 16u, c.S7);
a.WriteU32(c.SP + 20u, c.S6);
a.WriteU32(c.SP + 28u, c.V0);
a.WriteU32(c.SP + 24u, c.T0);
c.RA = 0x80037F08u;
// A nonzero result ends the update. If the call sets SP+40, the record and S6 are recomputed from
// the object's current state before the next check.
func_8003B8BC(c, m);
if(c.V0 == 0u) {
c.V0 = a.ReadU32(c.SP + 40u);
if(c.V0 == 0u) {
c.A0 = c.S0;
} else {
c.A0 = c.S0;
c.V0 = a.ReadU32(c.S0 + 88u);
c.V0 = c.V0 & 1024u;
if(c.V0 != 0u) {
c.V0 = a.ReadU8(c.S0 + 37u);
if(c.V0 == 0u) {
c.A0 = a.ReadU16(c.S2 + 18u);
} else {
c.A0 = a.ReadU16(c.S2 + 20u);
}
} else {
c.V0 = a.ReadU8(c.S0 + 37u);
c.V1 = (uint)(short)a.ReadU16(c.S0 + 104u);
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.S2;
c.V1 = c.V1 << 1;
c.V0 = c.V0 + c.V1;
c.A0 = a.ReadU16(c.V0 + 2u);
}
c.V0 = a.ReadU32(c.S3 + 100u);
c.V1 = a.ReadU32(c.V0 + 4u);
c.V0 = c.A0 << 3;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.S1 = c.V1 + c.V0;
c.A0 = c.S0;
c.A1 = c.S1;
c.RA = 0x80037FA0u;
func_8003E370(c, m);
c.S6 = c.V0;
c.A0 = c.S0;
}
c.A1 = c.S1;
c.T0 = a.ReadU32(c.SP + 56u);
c.A2 = c.S2;
c.A3 = c.S3;
c.V0 = c.SP + 44u;
a.WriteU32(c.SP + 16u, c.S4);
a.WriteU32(c.SP + 20u, c.S7);
a.WriteU32(c.SP + 24u, c.S6);
a.WriteU32(c.SP + 28u, c.FP);
a.WriteU32(c.SP + 36u, c.V0);
a.WriteU32(c.SP + 32u, c.T0);
c.RA = 0x80037FD8u;
// A nonzero result ends the update; otherwise SP+44 is consulted later for the fallback call.
func_8003A9B0(c, m);
if(c.V0 != 0u) {
c.A0 = c.S0;
} else {
c.A0 = c.S0;
c.A1 = c.S1;
c.RA = 0x80037FE8u;
func_8003E510(c, m);
c.A0 = a.ReadU32(c.SP + 48u);
c.A1 = c.S1;
c.RA = 0x80037FF4u;
func_8003E440(c, m);
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)c.V0 >> 16);
// The result is treated as a signed 16-bit value and clamped to at least 0, so S4 is S6 minus a
// non-negative amount.
if((int)(c.V0) < 0) {
c.V0 = 0u;
}
c.A0 = a.ReadU32(c.SP + 48u);
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)c.V0 >> 16);
c.S4 = c.S6 - c.V0;
c.RA = 0x8003801Cu;
func_8003E218(c, m);
c.V1 = a.ReadU32(c.S0 + 88u);
c.V1 = c.V1 & 1u;
if(c.V1 == 0u) {
c.S7 = c.V0;
} else {
c.S7 = c.V0;
c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 35u);
c.V0 = c.V0 << 1;
c.V0 = c.V0 + c.S1;
c.A0 = a.ReadU16(c.V0 + 12u);
c.V0 = a.ReadU32(c.S3 + 100u);
c.V1 = a.ReadU32(c.V0);
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
c.V1 = a.ReadU8(c.V1);
c.V0 = 65535u;
// (FP + 65535) >> 16 rounds FP up to whole 65536 units; for example, FP 0x18000 gives 2. Doubled,
// this indexes the signed halfword table at 0x80090000+29876.
c.V0 = c.FP + c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
c.V0 = c.V0 << 1;
c.At = 0x80090000u;
c.At = c.At + c.V0;
c.V0 = (uint)(short)a.ReadU16(c.At + 29876u);
// Bits 3–5 of the byte taken from the 12-byte entry are compared with byte S0+36. A mismatch calls
// func_8003E7A4 and sets SP+64.
c.V1 = c.V1 >> 3;
c.V0 = c.V0 + 360u;
c.V0 = ((int)c.V0 < (int)c.S6) ? 1u : 0u;
if(c.V0 != 0u) {
c.V1 = c.V1 & 7u;
} else {
c.V1 = c.V1 & 7u;
c.V0 = a.ReadU8(c.S0 + 36u);
if(c.V1 == c.V0) {
c.A0 = c.S0;
} else {
c.A0 = c.S0;
c.A1 = 262144u;
c.A2 = 4587u;
c.RA = 0x800380B0u;
func_8003E7A4(c, m);
c.T0 = 1u;
a.WriteU32(c.SP + 64u, c.T0);
}
}
}
c.T0 = a.ReadU32(c.SP + 48u);
c.V0 = a.ReadU32(c.T0 + 88u);
c.V0 = c.V0 & 256u;
// If bit 256 on the A1 object or bit 16 on S0 is set, the table entry must be below S4 to
// continue. Otherwise func_8003E7A4(S0, 0, 3276) is called.
if(c.V0 != 0u) {
c.V0 = 65535u;
} else {
c.V0 = 65535u;
c.V0 = a.ReadU32(c.S0 + 88u);
c.V0 = c.V0 & 16u;
if(c.V0 == 0u) {
c.V0 = 65535u;
goto L_80038298;
}
c.V0 = 65535u;
}
c.V0 = c.FP + c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
c.V0 = c.V0 << 1;
c.At = 0x80090000u;
c.At = c.At + c.V0;
c.V0 = (uint)(short)a.ReadU16(c.At + 29876u);
c.V0 = ((int)c.V0 < (int)c.S4) ? 1u : 0u;
if(c.V0 == 0u) {
c.A0 = c.S0;
goto L_80038400;
}
c.A0 = c.S0;
c.T0 = a.ReadU32(c.SP + 48u);
L_80038298:
c.V0 = a.ReadU32(c.T0 + 88u);
c.V0 = c.V0 & 4u;
// With bit 4 set on the A1 object, S6 < 361 or S4 < 181 leads to (S0, 0, 3276). Otherwise the call
// is (S0, 262144, 2621), unless the word at S0+44 already equals 262144.
if(c.V0 != 0u) {
c.V0 = ((int)c.S6 < 361) ? 1u : 0u;
} else {
c.V0 = ((int)c.S6 < 361) ? 1u : 0u;
c.A1 = 32768u;
// k = (FP + 32768) >> 16 rounds to the nearest unit, and the threshold is 120*k + 180; for
// example, k=2 gives 420.
c.V1 = c.FP + c.A1;
c.V1 = (uint)((int)c.V1 >> 16);
c.V0 = c.V1 << 4;
c.V0 = c.V0 - c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + 180u;
c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
if(c.V0 == 0u) {
c.V0 = 4294836224u;
} else {
c.V0 = 4294836224u;
// This computes S7 − 0x20000, and any result not above 65535 becomes 0. No call is made when the
// word at S0+44 is below this value.
c.A1 = c.S7 + c.V0;
c.V0 = 65535u;
c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
if(c.V0 == 0u) {
c.A1 = 0u;
}
c.V0 = a.ReadU32(c.S0 + 44u);
c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
if(c.V0 != 0u) {
c.A0 = c.S0;
goto L_8003843C;
}
c.A0 = c.S0;
c.A2 = 3276u;
goto L_800383F0;
}
c.V0 = a.ReadU32(c.S0 + 88u);
c.V0 = c.V0 & 4096u;
if(c.V0 != 0u) {
c.A0 = 65535u;
goto L_8003843C;
}
c.A0 = 65535u;
c.V0 = c.FP + c.A0;
c.V0 = (uint)((int)c.V0 >> 16);
c.V1 = c.V0 << 1;
c.V1 = c.V1 + c.V0;
c.V0 = c.V1 << 4;
c.V0 = c.V0 - c.V1;
c.V0 = c.V0 << 2;
// The threshold here is 180*k + 360 with k rounded up; for example, k=1 gives 540.
c.V0 = c.V0 + 360u;
c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
if(c.V0 == 0u) {
c.V0 = ((int)c.A0 < (int)c.S7) ? 1u : 0u;
} else {
c.V0 = ((int)c.A0 < (int)c.S7) ? 1u : 0u;
if(c.V0 == 0u) {
c.A0 = c.S0;
goto L_80038400;
}
c.A0 = c.S0;
// This rounds S7 to the nearest multiple of 65536, using the 32768 still held in A1.
c.A1 = c.S7 + c.A1;
c.A1 = (uint)((int)c.A1 >> 16);
c.A1 = c.A1 << 16;
goto L_800383B4;
}
// The byte at S2 picks the value pair, and a low bit of func_80084DF8's result picks one of two
// values 65536 apart; all these paths use rate 2621.
c.V1 = a.ReadU8(c.S2);
c.V0 = (c.V1 < 2u) ? 1u : 0u;
if(c.V0 == 0u) {
c.V0 = 2u;
} else {
c.V0 = 2u;
c.V0 = a.ReadU8(c.S2 + 1u);
c.V0 = c.V0 & 128u;
if(c.V0 != 0u) {
c.RA = 0x80038210u;
func_80084DF8(c, m);
c.V1 = 262144u;
c.V1 = c.V1 | 25559u;
c.V0 = c.V0 & 1u;
c.V0 = c.V0 << 16;
c.A1 = c.V0 + c.V1;
goto L_8003842C;
}
c.RA = 0x80038230u;
func_80084DF8(c, m);
c.V0 = c.V0 & 1u;
c.V0 = c.V0 << 16;
c.V1 = 458752u;
c.A1 = c.V0 + c.V1;
goto L_8003842C;
}
if(c.V1 != c.V0) {
c.V0 = (c.V1 < 3u) ? 1u : 0u;
} else {
c.V0 = (c.V1 < 3u) ? 1u : 0u;
c.RA = 0x80038254u;
func_80084DF8(c, m);
c.V0 = c.V0 & 1u;
c.V0 = c.V0 << 16;
c.V1 = 720896u;
c.A1 = c.V0 + c.V1;
goto L_8003842C;
}
if(c.V0 != 0u) {
c.A1 = 458752u;
} else {
c.A1 = 458752u;
c.RA = 0x80038278u;
func_80084DF8(c, m);
c.V0 = c.V0 & 2u;
c.V0 = c.V0 << 16;
c.V1 = 917504u;
c.A1 = c.V1 - c.V0;
}
L_8003842C:
c.A0 = c.S0;
c.A2 = 2621u;
goto L_800383F0;
}
if(c.V0 != 0u) {
c.A0 = c.S0;
} else {
c.A0 = c.S0;
c.V0 = ((int)c.S4 < 181) ? 1u : 0u;
if(c.V0 != 0u) {
c.A1 = 0u;
goto L_800383B4;
}
c.A1 = 0u;
c.V1 = a.ReadU32(c.S0 + 44u);
c.V0 = 262144u;
if(c.V1 == c.V0) {
c.A1 = 262144u;
goto L_8003843C;
}
c.A1 = 262144u;
c.A2 = 2621u;
goto L_800383F0;
}
L_80038400:
c.A1 = 0u;
L_800383B4:
c.A2 = 3276u;
L_800383F0:
c.S5 = 1u;
c.RA = 0x800382D0u;
func_8003E7A4(c, m);
L_8003843C:
c.T0 = a.ReadU32(c.SP + 64u);
// If neither S5 nor SP+64 is set and SP+44 is clear, a fallback call (S0, 1900544, 3932) is made
// and FP is refreshed.
if(c.T0 == 0u && c.S5 == 0u) {
c.V0 = a.ReadU32(c.SP + 44u);
if(c.V0 != 0u) {
c.A1 = 1900544u;
} else {
c.A1 = 1900544u;
c.A0 = c.S0;
c.A2 = 3932u;
c.RA = 0x80038304u;
func_8003E7A4(c, m);
c.A0 = c.S0;
c.RA = 0x8003830Cu;
func_8003E218(c, m);
c.FP = c.V0;
}
}
c.V0 = a.ReadU32(c.S0 + 88u);
c.V0 = c.V0 & 256u;
// With bit 256 on S0 and FP > 0, S6 is compared with two tables 64 bytes apart at the same index.
// Below both gives 5898, below only the first gives 3932, and otherwise no call is made.
if(c.V0 != 0u) {
if((int)(c.FP) <= 0) {
c.V0 = 65535u;
} else {
c.V0 = 65535u;
c.V0 = c.FP + c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
c.V1 = c.V0 << 1;
c.At = 0x80090000u;
c.At = c.At + c.V1;
c.V0 = (uint)(short)a.ReadU16(c.At + 29876u);
c.V0 = ((int)c.S6 < (int)c.V0) ? 1u : 0u;
if(c.V0 != 0u) {
c.At = 0x80090000u;
c.At = c.At + c.V1;
c.V0 = (uint)(short)a.ReadU16(c.At + 29940u);
c.V0 = ((int)c.S6 < (int)c.V0) ? 1u : 0u;
if(c.V0 != 0u) {
c.A0 = c.S0;
c.A1 = 5898u;
} else {
c.A0 = c.S0;
c.A1 = 3932u;
}
c.RA = 0x8003838Cu;
func_8003E748(c, m);
}
}
}
c.A2 = a.ReadU32(c.SP + 56u);
c.A0 = c.S0;
c.A1 = c.S1;
c.RA = 0x8003839Cu;
func_8003C960(c, m);
c.A1 = a.ReadU32(c.SP + 56u);
c.A0 = c.S0;
c.RA = 0x800383A8u;
func_8003AEA8(c, m);
// func_8003BC28 runs only when func_8003AEA8 returns zero.
if(c.V0 != 0u) {
c.A0 = c.S0;
} else {
c.A0 = c.S0;
c.A1 = c.S1;
c.A2 = c.FP;
c.RA = 0x800383BCu;
func_8003BC28(c, m);
}
}
}
}
c.V0 = 0x800A0000u;
c.V0 = a.ReadU32(c.V0 + 5084u);
// Stamping the counter on every exit path makes the next elapsed measurement start from this
// update.
a.WriteU32(c.S0 + 172u, c.V0);
c.RA = a.ReadU32(c.SP + 108u);
c.FP = a.ReadU32(c.SP + 104u);
c.S7 = a.ReadU32(c.SP + 100u);
c.S6 = a.ReadU32(c.SP + 96u);
c.S5 = a.ReadU32(c.SP + 92u);
c.S4 = a.ReadU32(c.SP + 88u);
c.S3 = a.ReadU32(c.SP + 84u);
c.S2 = a.ReadU32(c.SP + 80u);
c.S1 = a.ReadU32(c.SP + 76u);
c.S0 = a.ReadU32(c.SP + 72u);
c.SP = c.SP + 112u;
return;
}

}
