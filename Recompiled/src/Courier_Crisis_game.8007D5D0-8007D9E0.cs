/*
 * These methods share one CpuContext register set and a PSMemory view of memory. They take
 * arguments in A0–A3 and in stack words from SP+16 up, return results in V0, and reload saved
 * registers from the stack before leaving. func_8007D5D0 starts from registers its caller already
 * set. One path works out a target, eases the halfword at S3+36 toward it and writes the results
 * through S4, S5 and S6. The other path updates the state word at S1+24 and may draw. The smaller
 * wrappers fill three halfwords through a helper, pick a code from an object field, and pass both
 * on to a drawing-style call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Builds no stack frame of its own: it reads LO, S2–S7 and SP as the caller left them. Its
        /// two exits reload different frames, 48 bytes after the easing path and 80 bytes after the
        /// state path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007D5D0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The base value is LO plus the word at GP+756. S1 keeps this base and S0 becomes the
            // running target.
            c.V1 = c.LO;
            c.V0 = mem.ReadU32(c.GP + 756u);
            c.S1 = c.V0 + c.V1;
            c.S0 = c.S1;
            // RA is loaded with the return address the callee expects before each direct call.
            c.RA = 2147997160u;
            // The result of func_8003E348 selects an offset: 0 adds 400, 3 subtracts 400, and 1, 2
            // or anything above 3 leaves the base as it is. For example, a base of 1000 gives 1400
            // for 0 and 600 for 3.
            func_8003E348(c, m);
            c.V1 = c.V0;
            c.V0 = ((c.V1 < 3u) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.V1 != c.V0) goto L1;
                goto L0;
            }
            if (c.V1 != 0u) goto L1;
            c.S0 = c.S1 + 400u;
            goto L1;
            L0:
            c.S0 = c.S1 - 400u;
            L1:
            c.V0 = mem.ReadU8(c.S3 + 20u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u)
            {
                c.S0 = c.S0 + 150u;
            }
            // The mode word at S3+24 picks a further adjustment. Values of 6 and above skip the
            // table and go straight to the easing step at L5, with the target unchanged.
            c.V1 = mem.ReadU32(c.S3 + 24u);
            c.V0 = ((c.V1 < 6u) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 2;
                goto L5;
            }
            c.V0 = c.V1 << 2;
            // The table of code addresses at 2147549184+1948 is indexed by mode*4, and the word
            // read from it is matched against the known label addresses below.
            c.At = 2147549184u;
            c.At = c.At + c.V0;
            c.V0 = mem.ReadU32(c.At + 1948u);
            uint jumpTarget = c.V0;
            if (jumpTarget <= 2147999260u)
            {
                if (jumpTarget <= 2147997288u)
                {
                    if (jumpTarget == 2147997280u) goto L2;
                    if (jumpTarget == 2147997288u) goto L3;
                }
                else
                {
                    if (jumpTarget == 2147997296u) goto L4;
                    if (jumpTarget == 2147997380u) goto L5;
                    if (jumpTarget == 2147999260u) goto L6;
                }
            }
            else
            {
                if (jumpTarget <= 2147999428u)
                {
                    if (jumpTarget == 2147999276u) goto L7;
                    if (jumpTarget == 2147999428u) goto L10;
                }
                else
                {
                    if (jumpTarget == 2147999504u) goto L11;
                    if (jumpTarget == 2147999564u) goto L13;
                    if (jumpTarget == 2147999716u) goto L20;
                }
            }
            // A table word that matches none of the labels goes to Dispatcher.Call, and the method
            // returns at once without running either frame-restoring exit.
            Dispatcher.Call(c, m, c.V0);
            return;
            // This case lowers the target by 900.
            L2:
            c.S0 = c.S0 - 900u;
            goto L5;
            L3:
            c.S2 = 0u;
            goto L5;
            L4:
            c.A0 = 458096640u;
            c.A0 = c.A0 | 33205u;
            c.V0 = c.S2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            { long _t = (long)(int)c.V1 * (long)(int)c.A0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); };
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 3);
            // Subtracting the sign word rounds the quotient toward zero when the input is
            // negative.
            c.V0 = c.V0 - c.V1;
            c.S2 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // A scaled result of 256 or more is clamped to 255. Both branches add 1500 to the
            // target.
            c.V0 = ((int)c.V0 < 256 ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.S0 = c.S0 + 1500u;
            }
            else
            {
                c.S0 = c.S0 + 1500u;
                c.S2 = 255u;
            }
            L5:
            c.A2 = mem.ReadU16(c.S3 + 36u);
            if (c.A2 != 0u)
            {
                c.A3 = c.A2 & 65535u;
            }
            else
            {
                c.A3 = c.A2 & 65535u;
                c.A2 = c.S0 - 900u;
                c.A3 = c.A2 & 65535u;
            }
            c.A1 = c.S0 & 65535u;
            // When the current value equals the target, S0 stays as the target.
            if (c.A3 == c.A1)
            {
                c.V0 = c.A1 - c.A3;
            }
            else
            {
                c.V0 = c.A1 - c.A3;
                if ((int)c.V0 >= 0)
                {
                    c.A0 = c.V0;
                }
                else
                {
                    c.A0 = c.V0;
                    c.A0 = 0u - c.V0;
                }
                // A gap under 11 closes in one step. A larger gap moves by a tenth of itself,
                // found by a multiply-high with this constant and a shift of 2. For example,
                // current 1000 and target 1500 give a step of 50, so the new value is 1050.
                c.V0 = ((int)c.A0 < 11 ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    c.V0 = ((c.A3 < c.A1) ? 1u : 0u);
                }
                else
                {
                    c.V0 = ((c.A3 < c.A1) ? 1u : 0u);
                    c.V0 = 1717960704u;
                    c.V0 = c.V0 | 26215u;
                    { long _t = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); };
                    c.V0 = (uint)((int)c.A0 >> 31);
                    c.T0 = c.HI;
                    c.V1 = (uint)((int)c.T0 >> 2);
                    c.A0 = c.V1 - c.V0;
                    c.V0 = ((c.A3 < c.A1) ? 1u : 0u);
                }
                // The value moves up when it is below the target and down otherwise.
                if (c.V0 != 0u)
                {
                    c.S0 = c.A2 + c.A0;
                }
                else
                {
                    c.S0 = c.A2 + c.A0;
                    c.S0 = c.A2 - c.A0;
                }
            }
            // The new value is stored as a 16-bit write back to S3+36 and through S4. S2 is
            // written through S5 and zero through S6.
            mem.WriteU16(c.S3 + 36u, (ushort)c.S0);
            mem.WriteU16(c.S4, (ushort)c.S0);
            mem.WriteU16(c.S5, (ushort)c.S2);
            mem.WriteU16(c.S6, (ushort)0);
            // Reloads the saved registers from the 48-byte frame and returns, which ends the
            // easing path.
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S6 = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
            return;
            // This case writes state 1 to the word at S1+24, but only when S5 is zero. Every state
            // case continues at L21.
            L6:
            if (c.S5 != 0u)
            {
                c.V0 = 1u;
                goto L21;
            }
            c.V0 = 1u;
            mem.WriteU32(c.S1 + 24u, c.V0);
            goto L21;
            L7:
            c.S0 = 0u;
            c.RA = 2147999284u;
            func_80084E2C(c, m);
            c.V0 = c.V0 & 65535u;
            c.V1 = 2443313152u;
            c.V1 = c.V1 | 46021u;
            { ulong _t = (ulong)c.V0 * (ulong)c.V1; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); };
            c.T0 = c.HI;
            c.A0 = c.T0 >> 10;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 5;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 65535u;
            c.V0 = c.V0 + 3600u;
            // When signed S4 is above the threshold, state 2 is written. Otherwise, if S2 is
            // nonzero, state 2 is still written when the low five bits of a fresh value are all
            // zero.
            c.V0 = ((int)c.V0 < (int)c.S4 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                if (c.S2 == 0u) goto L8;
                c.RA = 2147999368u;
                func_80084E2C(c, m);
                c.V0 = c.V0 & 31u;
                if (c.V0 != 0u)
                {
                    c.S0 = ((0u < c.S0) ? 1u : 0u);
                    goto L9;
                }
                c.S0 = ((0u < c.S0) ? 1u : 0u);
            }
            c.S0 = 1u;
            L8:
            c.S0 = ((0u < c.S0) ? 1u : 0u);
            L9:
            if (c.S0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                mem.WriteU32(c.S1 + 24u, c.V0);
                goto L21;
            }
            // When state 2 was not written, state 0 is stored only if S5 is nonzero and S2 is
            // zero.
            if (c.S5 == 0u || c.S2 != 0u) goto L21;
            mem.WriteU32(c.S1 + 24u, 0u);
            goto L21;
            L10:
            c.RA = 2147999436u;
            func_80084E2C(c, m);
            c.V0 = c.V0 & 65535u;
            c.V1 = 2290614272u;
            c.V1 = c.V1 | 34953u;
            { ulong _t = (ulong)c.V0 * (ulong)c.V1; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); };
            c.T0 = c.HI;
            c.A0 = c.T0 >> 4;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 65535u;
            c.V0 = c.V0 + 60u;
            c.V0 = ((int)c.V0 < (int)c.S4 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = 3u;
                goto L21;
            }
            c.V0 = 3u;
            goto L16;
            // State 4 is written unless S2 and S5 are both zero. In that case it is written only
            // when the value's low four bits are zero.
            L11:
            if (c.S2 != 0u)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                if (c.S5 == 0u)
                {
                    c.RA = 2147999528u;
                    func_80084E2C(c, m);
                    c.V0 = c.V0 & 15u;
                    if (c.V0 != 0u)
                    {
                        c.S0 = ((0u < c.S0) ? 1u : 0u);
                        goto L12;
                    }
                    c.S0 = ((0u < c.S0) ? 1u : 0u);
                }
            }
            c.S0 = 1u;
            c.S0 = ((0u < c.S0) ? 1u : 0u);
            L12:
            if (c.S0 == 0u)
            {
                c.V0 = 4u;
                goto L21;
            }
            c.V0 = 4u;
            mem.WriteU32(c.S1 + 24u, c.V0);
            goto L21;
            L13:
            c.S3 = 1u;
            if (c.S2 == 0u)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                if (c.S5 != 0u) goto L14;
            }
            c.RA = 2147999592u;
            func_80084E2C(c, m);
            c.V0 = c.V0 & 7u;
            if (c.V0 != 0u)
            {
                c.S0 = ((0u < c.S0) ? 1u : 0u);
                goto L15;
            }
            c.S0 = ((0u < c.S0) ? 1u : 0u);
            c.S0 = 1u;
            L14:
            c.S0 = ((0u < c.S0) ? 1u : 0u);
            L15:
            if (c.S0 == 0u)
            {
                c.V0 = 3u;
                goto L17;
            }
            c.V0 = 3u;
            L16:
            mem.WriteU32(c.S1 + 24u, c.V0);
            goto L21;
            // When state 3 was not written, state 5 is written straight away if S5 is nonzero. If
            // S5 is zero and S2 is zero, state 5 is written unless the value's low two bits are
            // both zero. If S2 is nonzero, state 5 is written only when the low three bits are all
            // zero.
            L17:
            if (c.S5 != 0u)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                if (c.S2 == 0u)
                {
                    c.RA = 2147999652u;
                    func_80084E2C(c, m);
                    c.V0 = c.V0 & 3u;
                    if (c.V0 != 0u)
                    {
                        c.S0 = ((0u < c.S0) ? 1u : 0u);
                        goto L18;
                    }
                    c.S0 = ((0u < c.S0) ? 1u : 0u);
                    goto L19;
                }
                c.RA = 2147999680u;
                func_80084E2C(c, m);
                c.V0 = c.V0 & 7u;
                if (c.V0 != 0u)
                {
                    c.S0 = ((0u < c.S0) ? 1u : 0u);
                    goto L19;
                }
                c.S0 = ((0u < c.S0) ? 1u : 0u);
            }
            L18:
            c.S0 = 1u;
            c.S0 = ((0u < c.S0) ? 1u : 0u);
            L19:
            if (c.S0 == 0u)
            {
                c.V0 = 5u;
                goto L21;
            }
            c.V0 = 5u;
            mem.WriteU32(c.S1 + 24u, c.V0);
            goto L21;
            L20:
            c.RA = 2147999724u;
            func_80084E2C(c, m);
            c.V0 = c.V0 & 65535u;
            c.V1 = 2290614272u;
            c.V1 = c.V1 | 34953u;
            { ulong _t = (ulong)c.V0 * (ulong)c.V1; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); };
            c.T0 = c.HI;
            c.A0 = c.T0 >> 4;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 65535u;
            c.V0 = c.V0 + 60u;
            c.V0 = ((int)c.V0 < (int)c.S4 ? 1u : 0u);
            if (c.V0 != 0u)
            {
                mem.WriteU32(c.S1 + 24u, 0u);
            }
            L21:
            c.V0 = mem.ReadU32(c.S1 + 24u);
            if (c.S6 != c.V0)
            {
                c.V0 = 2148204544u;
                c.V0 = mem.ReadU32(c.V0 - 24852u);
                mem.WriteU32(c.S1 + 48u, c.V0);
            }
            // Drawing runs when S3 is nonzero. It is skipped only when S5 is zero, the state is 4,
            // a value's low five bits are nonzero, and either S2 is zero or a second value's low
            // three bits are nonzero.
            if (c.S3 != 0u)
            {
                if (c.S5 != 0u)
                {
                    c.S3 = 0u;
                }
                else
                {
                    c.S3 = 0u;
                    c.V1 = mem.ReadU32(c.S1 + 24u);
                    c.V0 = 4u;
                    if (c.V1 == c.V0)
                    {
                        c.RA = 2147999860u;
                        func_80084E2C(c, m);
                        c.V0 = c.V0 & 31u;
                        if (c.V0 != 0u)
                        {
                            if (c.S2 == 0u) goto L22;
                            c.RA = 2147999888u;
                            func_80084E2C(c, m);
                            c.V0 = c.V0 & 7u;
                            if (c.V0 != 0u)
                            {
                                c.S3 = ((0u < c.S3) ? 1u : 0u);
                                goto L23;
                            }
                            c.S3 = ((0u < c.S3) ? 1u : 0u);
                        }
                    }
                }
                c.S3 = 1u;
                L22:
                c.S3 = ((0u < c.S3) ? 1u : 0u);
                L23:
                if (c.S3 == 0u)
                {
                    c.A0 = c.SP + 32u;
                }
                else
                {
                    // func_8007D3F8 fills the halfwords at SP+32, SP+34 and SP+36 for the object
                    // in S1.
                    c.A0 = c.SP + 32u;
                    c.A1 = c.SP + 34u;
                    c.A2 = c.SP + 36u;
                    c.A3 = c.S1;
                    c.RA = 2147999932u;
                    func_8007D3F8(c, m);
                    c.A3 = 458096640u;
                    c.A3 = c.A3 | 33205u;
                    c.S0 = mem.ReadU8(c.S1 + 20u);
                    // The halfword at SP+32 loses 50*(S7+1) and gains 23 times the low two bits of
                    // the byte at S1+20. For example, 200 with S7 0 and bits 1 gives 173.
                    c.A2 = c.S7 + 1u;
                    c.A0 = (uint)(short)mem.ReadU16(c.SP + 34u);
                    c.V0 = c.A2 << 1;
                    c.V0 = c.V0 + c.A2;
                    c.A1 = mem.ReadU16(c.SP + 32u);
                    c.V0 = c.V0 << 3;
                    // The halfword at SP+34 is scaled by 4/3 with the same times-100, divide-by-75
                    // steps used at L4, then clamped to 255.
                    c.V1 = c.A0 << 1;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 3;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 2;
                    { long _t = (long)(int)c.V1 * (long)(int)c.A3; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); };
                    c.V0 = c.V0 + c.A2;
                    c.V0 = c.V0 << 1;
                    c.A1 = c.A1 - c.V0;
                    c.A0 = c.S0 & 3u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 - c.A0;
                    c.A1 = c.A1 + c.V0;
                    c.V1 = (uint)((int)c.V1 >> 31);
                    mem.WriteU16(c.SP + 32u, (ushort)c.A1);
                    c.T0 = c.HI;
                    c.V0 = (uint)((int)c.T0 >> 3);
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.V0 < 256 ? 1u : 0u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 2u;
                    }
                    else
                    {
                        c.A0 = 2u;
                        c.V0 = 255u;
                        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                    }
                    // Both calls get 2, the byte at S1+20, 2 and 7 in A0–A3. func_8007CC44 also
                    // receives the three halfwords as stack words at SP+16, SP+20 and SP+24, which
                    // are reread after func_8007CD88 returns.
                    c.S0 = c.S0 & 255u;
                    c.A1 = c.S0;
                    c.A2 = 2u;
                    c.A3 = 7u;
                    c.RA = 2148000100u;
                    func_8007CD88(c, m);
                    c.V0 = mem.ReadU16(c.SP + 32u);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 34u);
                    c.A0 = 2u;
                    mem.WriteU32(c.SP + 20u, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 36u);
                    c.A1 = c.S0;
                    c.A2 = 2u;
                    c.A3 = 7u;
                    mem.WriteU32(c.SP + 24u, c.V0);
                    c.RA = 2148000148u;
                    func_8007CC44(c, m);
                }
            }
            // Reloads the saved registers from the 80-byte frame, which is the shared exit for
            // every state case.
            c.RA = mem.ReadU32(c.SP + 72u);
            c.S7 = mem.ReadU32(c.SP + 68u);
            c.S6 = mem.ReadU32(c.SP + 64u);
            c.S5 = mem.ReadU32(c.SP + 60u);
            c.S4 = mem.ReadU32(c.SP + 56u);
            c.S3 = mem.ReadU32(c.SP + 52u);
            c.S2 = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }
        /// <summary>
        /// Passes the word at A0+8 to func_8003E348 and maps its result into V0: 2 or 3 give 20,
        /// and any other value gives 19.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007D768(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Only RA needs saving, so a 24-byte frame is enough.
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = mem.ReadU32(c.A0 + 8u);
            c.RA = 2147997564u;
            func_8003E348(c, m);
            c.V1 = c.V0;
            c.V0 = ((c.V1 < 2u) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V0 = 19u;
            }
            else
            {
                c.V0 = 19u;
                c.V0 = ((c.V1 < 4u) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    c.V0 = 20u;
                }
                else
                {
                    c.V0 = 20u;
                    c.V0 = 19u;
                }
            }
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Calls func_8007F214 with A0 set to the 19-or-20 code from func_8007D768, A1 the byte at
        /// object+20, A2 2 and A3 5. The stack carries the three halfwords that func_8007D4AC fills
        /// at SP+32..36, plus the word at GP+732 at SP+28.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007D7AC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 40u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.SP + 32u;
            c.A1 = c.SP + 34u;
            c.A2 = c.SP + 36u;
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S1);
            // The byte is read before the calls and held in S1, which is saved on entry and
            // reloaded on exit.
            c.S1 = mem.ReadU8(c.S0 + 20u);
            c.A3 = c.S0;
            c.RA = 2147997656u;
            func_8007D4AC(c, m);
            c.A0 = c.S0;
            c.RA = 2147997664u;
            func_8007D768(c, m);
            c.V1 = mem.ReadU16(c.SP + 32u);
            // Shifting left by 16 and then arithmetic right by 16 sign-extends the code's low 16
            // bits.
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.V0 = mem.ReadU32(c.GP + 732u);
            // The SP+32 halfword is passed zero-extended, while the SP+34 and SP+36 halfwords are
            // passed sign-extended.
            mem.WriteU32(c.SP + 16u, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 34u);
            mem.WriteU32(c.SP + 20u, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 36u);
            c.A2 = 2u;
            c.A3 = 5u;
            c.A1 = c.S1;
            mem.WriteU32(c.SP + 28u, c.V0);
            mem.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147997724u;
            func_8007F214(c, m);
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Works like func_8007D7AC, but calls func_8007F3C0 and passes no fourth stack word at
        /// SP+28.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007D834(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 40u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.SP + 32u;
            c.A1 = c.SP + 34u;
            c.A2 = c.SP + 36u;
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S1);
            c.S1 = mem.ReadU8(c.S0 + 20u);
            c.A3 = c.S0;
            c.RA = 2147997792u;
            func_8007D4AC(c, m);
            c.A0 = c.S0;
            c.RA = 2147997800u;
            func_8007D768(c, m);
            c.V1 = mem.ReadU16(c.SP + 32u);
            mem.WriteU32(c.SP + 16u, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 34u);
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 20u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 36u);
            c.A2 = 2u;
            c.A3 = 5u;
            c.A1 = c.S1;
            mem.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147997852u;
            func_8007F3C0(c, m);
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Returns 24 in V0 when the word at A0+32 is 1, and 25 for 0 or any other value. It uses
        /// no stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007D8B4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.A0 + 32u);
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 24u;
                    return;
                }
                c.V0 = 24u;
            }
            c.V0 = 25u;
        }
        /// <summary>
        /// Works like func_8007D7AC, except the halfwords come from func_8007D3F8, A0 is the
        /// 24-or-25 code from func_8007D8B4, and A3 is 9. The word at GP+732 still goes to
        /// func_8007F214 at SP+28.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007D8D8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 40u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.SP + 32u;
            c.A1 = c.SP + 34u;
            c.A2 = c.SP + 36u;
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S1);
            c.S1 = mem.ReadU8(c.S0 + 20u);
            c.A3 = c.S0;
            c.RA = 2147997956u;
            func_8007D3F8(c, m);
            c.A0 = c.S0;
            c.RA = 2147997964u;
            func_8007D8B4(c, m);
            c.V1 = mem.ReadU16(c.SP + 32u);
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.V0 = mem.ReadU32(c.GP + 732u);
            mem.WriteU32(c.SP + 16u, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 34u);
            mem.WriteU32(c.SP + 20u, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 36u);
            c.A2 = 2u;
            c.A3 = 9u;
            c.A1 = c.S1;
            mem.WriteU32(c.SP + 28u, c.V0);
            mem.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147998024u;
            func_8007F214(c, m);
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Combines func_8007D3F8 and func_8007D8B4 as func_8007D8D8 does, with A3 set to 9. It
        /// calls func_8007F3C0 instead and leaves SP+28 unset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007D960(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 40u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.SP + 32u;
            c.A1 = c.SP + 34u;
            c.A2 = c.SP + 36u;
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S1);
            c.S1 = mem.ReadU8(c.S0 + 20u);
            c.A3 = c.S0;
            c.RA = 2147998092u;
            func_8007D3F8(c, m);
            c.A0 = c.S0;
            c.RA = 2147998100u;
            func_8007D8B4(c, m);
            c.V1 = mem.ReadU16(c.SP + 32u);
            mem.WriteU32(c.SP + 16u, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 34u);
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 20u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 36u);
            c.A2 = 2u;
            c.A3 = 9u;
            c.A1 = c.S1;
            mem.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147998152u;
            func_8007F3C0(c, m);
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Calls func_8007F598 with A0 all ones (−1 as a signed value), A1 the byte at A0+20, A2 2
        /// and A3 9, and no stack words. V0 is left as func_8007F598 sets it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007D9E0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A1 = mem.ReadU8(c.A0 + 20u);
            c.A0 = 4294967295u;
            c.A2 = 2u;
            c.A3 = 9u;
            c.RA = 2147998204u;
            func_8007F598(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
