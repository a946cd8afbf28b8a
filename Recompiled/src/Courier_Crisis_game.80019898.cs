/*
 * Scales two signed 16-bit values in A0 and A1 by a divisor in A2 and writes the two 16-bit
 * results to A3 and A3+2. For positive A2, a value v with |v| no more than 27*A2/8 becomes (v *
 * (0x1000000 / A2)) >> 16, plus 160. A larger value, or any value when A2 is not positive, becomes
 * 1023 or -1023 by its sign and sets the returned flag.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
public static partial class Courier_Crisis_game {

[MethodImpl(MethodImplOptions.NoInlining)]
static public void func_80019898(CpuContext c, IMemory m) {
PSMemory ram = (PSMemory)m;
// Sign-extends A2; the shifts and subtractions below build 864*A2 (7, then 28, then 27 times, then
// times 32).
c.A2 = (uint)(((int)(c.A2 << 16)) >> 16);
c.V0 = (uint)(c.A2 << 3);
c.V0 = (uint)((c.V0 - c.A2) & 0xFFFFFFFF);
c.V0 = (uint)(c.V0 << 2);
c.V0 = (uint)((c.V0 - c.A2) & 0xFFFFFFFF);
c.V0 = (uint)(c.V0 << 5);
if ((int)c.V0 >= 0) {
c.T0 = 0;
}
else {
c.T0 = 0;
// Adding 255 makes the shift by 8 round toward zero, so T1 is 27*A2/8 truncated; for A2=100, T1 is
// 337.
c.V0 = (uint)((c.V0 + 255) & 0xFFFFFFFF);
}
if ((int)c.A2 <= ((int)(0))) {
c.T1 = (uint)(((int)c.V0) >> 8);
c.V0 = (uint)(c.A0 << 16);
if ((int)c.V0 >= 0) {
c.T0 = 1;
c.V0 = 0x3FF;
}
else {
c.T0 = 1;
c.V0 = unchecked((uint)(int)0xFFFFFC01);
}
ram.WriteU16(c.A3, (ushort)c.V0);
c.V0 = (uint)(c.A1 << 16);
if ((int)c.V0 < 0) {
c.V0 = unchecked((uint)(int)0xFFFFFC01);
}
else {
c.V0 = 0x3FF;
}
}
else {
c.T1 = (uint)(((int)c.V0) >> 8);
c.V1 = 0x1000000;
c.V0 = (uint)(c.A0 << 16);
c.A0 = (uint)(((int)c.V0) >> 16);
if (c.A2 != 0) {
if (((int)c.V1) == unchecked((int)0x80000000) && ((int)c.A2) == unchecked((int)0xFFFFFFFF)) {
c.LO = unchecked((uint)(int)0x80000000);
c.HI = 0;
}
else {
// V1 is 2^24 / A2, so the later multiply and shift give v*256/A2; for A2=100, V1 is 167772.
c.LO = (uint)(((int)(((int)c.V1)/((int)c.A2))));
c.HI = (uint)(((int)(((int)c.V1)%((int)c.A2))));
}
}
if (c.A2 == 0) {
Bios.Break(c, m);
}
c.At = 0xFFFFFFFF;
if (c.A2 != c.At) {
c.At = unchecked((uint)(int)0x80000000);
}
else {
c.At = unchecked((uint)(int)0x80000000);
if (((int)c.V1) == ((int)c.At)) {
Bios.Break(c, m);
}
}
c.V1 = c.LO;
if ((int)c.A0 >= 0) {
c.V0 = c.A0;
}
else {
c.V0 = c.A0;
c.V0 = (uint)((0 - c.A0) & 0xFFFFFFFF);
}
c.V0 = (uint)(((int)c.T1) < ((int)c.V0) ? 1 : 0);
if (c.V0 == 0) {
// For A0=50 and A2=100, 50*167772 = 8388600, which shifts down to 127 and becomes 287 after adding
// 160.
var result = (long)(int)c.A0 * (long)(int)c.V1;
c.LO = (uint)result;
c.HI = (uint)(((ulong)result)>>32);
c.T2 = c.LO;
c.V0 = (uint)(((int)c.T2) >> 16);
c.V0 = (uint)((c.V0 + 160) & 0xFFFFFFFF);
}
else {
var result = (long)(int)c.A0 * (long)(int)c.V1;
c.LO = (uint)result;
c.HI = (uint)(((ulong)result)>>32);
if ((int)c.A0 >= 0) {
c.T0 = 1;
c.V0 = 0x3FF;
}
else {
c.T0 = 1;
c.V0 = unchecked((uint)(int)0xFFFFFC01);
}
}
ram.WriteU16(c.A3, (ushort)c.V0);
c.V0 = (uint)(c.A1 << 16);
c.A0 = (uint)(((int)c.V0) >> 16);
if ((int)c.A0 >= 0) {
c.V0 = c.A0;
}
else {
c.V0 = c.A0;
c.V0 = (uint)((0 - c.A0) & 0xFFFFFFFF);
}
c.V0 = (uint)(((int)c.T1) < ((int)c.V0) ? 1 : 0);
if (c.V0 == 0) {
var result = (long)(int)c.A0 * (long)(int)c.V1;
c.LO = (uint)result;
c.HI = (uint)(((ulong)result)>>32);
c.T2 = c.LO;
c.V0 = (uint)(((int)c.T2) >> 16);
c.V0 = (uint)((c.V0 + 160) & 0xFFFFFFFF);
}
else {
var result = (long)(int)c.A0 * (long)(int)c.V1;
c.LO = (uint)result;
c.HI = (uint)(((ulong)result)>>32);
if ((int)c.A0 >= 0) {
c.T0 = c.T0 | 1;
c.V0 = 0x3FF;
}
else {
c.T0 = c.T0 | 1;
c.V0 = unchecked((uint)(int)0xFFFFFC01);
}
}
}
ram.WriteU16(c.A3 + 2, (ushort)c.V0);
// Returns 1 if either value was clamped, otherwise 0.
c.V0 = c.T0;
}
}

}
