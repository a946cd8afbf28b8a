/*
 * Geometry helpers that work on a CPU register context and a memory image. Stack frames are carved
 * from memory through SP, and RA is set before each call so the callee can save and restore it.
 * func_80077D84 fills a record with two points placed around a centre by sine and cosine of a
 * stored angle, plus three difference vectors between them. func_80077F70 tests four 2D points
 * against edges of a record laid out the same way, using the sign test in func_80077ED8.
 * func_800781A0 transforms four corner vectors with the geometry coprocessor and hands them to
 * func_8007B8B8, then projects the returned vertices and stores their bounds in the caller's
 * record.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Reads a global index from the word at 2148139008+6120 and uses it to select a signed
        /// halfword (table at +6368, stride 2) and a word (table at +3984, stride 4). It writes
        /// three GP-relative globals from them, then calls three helpers and func_8005B46C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80077CA8(CpuContext c, IMemory memory)
        {
            var m = (PSMemory)memory;
            c.V1 = 2148139008u;
            c.V1 = m.ReadU32((uint)(c.V1 + (uint)(int)(short)(ushort)6120));
            c.SP = c.SP - 56;
            // A2 = (1<<16)|14504 = 80040; it is added to the selected table word before that sum
            // is stored at GP+3096.
            c.A2 = (((uint)(int)(short)(ushort)1)<<16);
            c.A2 = (uint)(c.A2 | (uint)(ushort)14504);
            m.WriteU32((uint)(c.SP + 48), c.RA);
            // Clears the word at GP+708 before any of the helpers run.
            m.WriteU32((uint)(c.GP + (int)(short)(ushort)708), 0u);
            c.V0 = (c.V1 << 1);
            c.At = 2148139008u;
            c.At = (uint)(c.At + (uint)(c.V0));
            // Halfword lookup: the address is 2148139008 + index*2 + 6368, sign-extended; for
            // example, index 3 reads the halfword at base+6374.
            c.A1 = (uint)(int)(short)m.ReadU16((uint)(c.At + (uint)(int)(short)(ushort)6368));
            c.V0 = 2148139008u;
            c.V0 = (uint)(c.V0 + (uint)(int)(short)(ushort)3984);
            c.V1 = (c.V1 << 2);
            c.V1 = (uint)(c.V1 + (uint)(c.V0));
            // A0 and V1 both take the same word, found at index*4 past base+3984; A0 becomes an
            // element address and V1 an offset base.
            c.A0 = m.ReadU32((uint)(c.V1));
            c.V1 = m.ReadU32((uint)(c.V1));
            // V0 = (A1*4 + A1)*8 = A1*40, so the halfword picks a 40-byte element past the table
            // word; A1 = 3 gives offset 120.
            c.V0 = (c.A1 << 2);
            c.V0 = (uint)(c.V0 + (uint)(c.A1));
            c.V0 = (c.V0 << 3);
            c.A0 = (uint)(c.A0 + (uint)(c.V0));
            // GP+2572 gets the element address, and GP+2248 gets that address plus 26624.
            m.WriteU32((uint)(c.GP + (int)(short)(ushort)2572), c.A0);
            c.A0 = (uint)(c.A0 + (uint)(int)(short)(ushort)26624);
            c.V1 = (uint)(c.V1 + (uint)(c.A2));
            m.WriteU32((uint)(c.GP + (int)(short)(ushort)2248), c.A0);
            // GP+3096 gets the table word plus 80040.
            m.WriteU32((uint)(c.GP + (int)(short)(ushort)3096), c.V1);
            c.RA = 2147974424u;
            func_800790C0(c, memory);
            c.RA = 2147974432u;
            func_80078A50(c, memory);
            c.RA = 2147974440u;
            PushMatrix(c, memory);
            // Five words are read below 2148466688 and laid out as six words at SP+16..SP+36 in
            // the order −18036, −18020, −18028, −18024, −18020, −18016, so the −18020 word appears
            // twice.
            c.A0 = 2148466688u;
            c.A0 = m.ReadU32((uint)(c.A0 - 18024u));
            c.V0 = 2148466688u;
            c.V0 = m.ReadU32((uint)(c.V0 - 18036u));
            c.A1 = 2148466688u;
            c.A1 = m.ReadU32((uint)(c.A1 - 18020u));
            c.V1 = 2148466688u;
            c.V1 = m.ReadU32((uint)(c.V1 - 18028u));
            c.A2 = 2148466688u;
            c.A2 = m.ReadU32((uint)(c.A2 - 18016u));
            m.WriteU32((uint)(c.SP + 28), c.A0);
            // func_8005B46C gets A0 = the stack block and A1 = 0; the block lives in this frame
            // and is only valid until SP is restored below.
            c.A0 = (uint)(c.SP + (uint)(int)(short)(ushort)16);
            m.WriteU32((uint)(c.SP + 20), c.A1);
            m.WriteU32((uint)(c.SP + 32), c.A1);
            c.A1 = 0u;
            m.WriteU32((uint)(c.SP + 16), c.V0);
            m.WriteU32((uint)(c.SP + 24), c.V1);
            m.WriteU32((uint)(c.SP + 36), c.A2);
            c.RA = 2147974516u;
            func_8005B46C(c, memory);
            c.RA = m.ReadU32((uint)(c.SP + 48));
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Fills the record at A0 from the angle halfword at 2148139008+6316 and the words at
        /// 2148466688−18036 and −18028. It stores points at +0/+8 and +12/+20, a centre at +24/+32,
        /// and difference vectors at +36/+44, +48/+56 and +60/+68.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80077D84(CpuContext c, IMemory memory)
        {
            var m = (PSMemory)memory;
            c.V0 = 2148139008u;
            c.V0 = (uint)m.ReadU16((uint)(c.V0 + (uint)(int)(short)(ushort)6316));
            c.SP = c.SP - 32;
            m.WriteU32((uint)(c.SP + 16), c.S0);
            c.S0 = c.A0;
            m.WriteU32((uint)(c.SP + 24), c.RA);
            m.WriteU32((uint)(c.SP + 20), c.S1);
            // (V0<<20)>>16 as a signed shift keeps the angle's low 12 bits, moved up 4 and
            // sign-extended from bit 11. The same value is stored as a halfword at GP+1364 and
            // reread before each trig call.
            c.A0 = (c.V0 << 20);
            c.A0 = (uint)((int)c.A0 >> 16);
            // Subtracting 8192 and shifting back by 4 yields the 12-bit angle minus 512; angle
            // 1024 gives 16384−8192 = 8192, then 512.
            c.A0 = (uint)(c.A0 - 8192u);
            c.V0 = (c.V0 << 4);
            m.WriteU16((uint)(c.GP + (int)(short)(ushort)1364), (ushort)(c.V0));
            c.A0 = (uint)((int)c.A0 >> 4);
            c.RA = 2147974588u;
            rsin(c, memory);
            c.A0 = (uint)(int)(short)m.ReadU16((uint)(c.GP + (int)(short)(ushort)1364));
            c.S1 = 2148466688u;
            c.S1 = (uint)(c.S1 - 18036u);
            // Each coordinate is (baseWord + trig<<12) >> 16, so the base word carries a 16-bit
            // fraction. Base 655360 with trig 2048 gives (655360+8388608)>>16 = 138.
            c.V1 = m.ReadU32((uint)(c.S1));
            c.V0 = (c.V0 << 12);
            c.A0 = (uint)(c.A0 - 8192u);
            c.A0 = (uint)((int)c.A0 >> 4);
            c.V1 = (uint)(c.V1 + (uint)(c.V0));
            c.V1 = (uint)((int)c.V1 >> 16);
            // +0 is the sine-based value on the −18036 word, and +8 is the cosine-based value on
            // the −18028 word, both for angle−512.
            m.WriteU32((uint)(c.S0), c.V1);
            c.RA = 2147974632u;
            rcos(c, memory);
            c.A0 = (uint)(int)(short)m.ReadU16((uint)(c.GP + (int)(short)(ushort)1364));
            c.V1 = 2148466688u;
            c.V1 = m.ReadU32((uint)(c.V1 - 18028u));
            c.V0 = (c.V0 << 12);
            // The second pair uses angle+512 (8192 is added before the shift), giving the point at
            // +12/+20.
            c.A0 = (uint)(c.A0 + (uint)(int)(short)(ushort)(ushort)8192);
            c.A0 = (uint)((int)c.A0 >> 4);
            c.V1 = (uint)(c.V1 + (uint)(c.V0));
            c.V1 = (uint)((int)c.V1 >> 16);
            m.WriteU32((uint)(c.S0 + 8), c.V1);
            c.RA = 2147974672u;
            rsin(c, memory);
            c.A0 = (uint)(int)(short)m.ReadU16((uint)(c.GP + (int)(short)(ushort)1364));
            c.V1 = m.ReadU32((uint)(c.S1));
            c.V0 = (c.V0 << 12);
            c.A0 = (uint)(c.A0 + (uint)(int)(short)(ushort)(ushort)8192);
            c.A0 = (uint)((int)c.A0 >> 4);
            c.V1 = (uint)(c.V1 + (uint)(c.V0));
            c.V1 = (uint)((int)c.V1 >> 16);
            m.WriteU32((uint)(c.S0 + 12), c.V1);
            c.RA = 2147974708u;
            rcos(c, memory);
            c.V1 = 2148466688u;
            c.V1 = m.ReadU32((uint)(c.V1 - 18028u));
            c.A3 = m.ReadU32((uint)(c.S0));
            c.T1 = m.ReadU32((uint)(c.S0 + 8));
            c.T2 = m.ReadU32((uint)(c.S0 + 12));
            c.A0 = m.ReadU32((uint)(c.S0 + 12));
            c.V0 = (c.V0 << 12);
            c.V1 = (uint)(c.V1 + (uint)(c.V0));
            c.V1 = (uint)((int)c.V1 >> 16);
            m.WriteU32((uint)(c.S0 + 20), c.V1);
            // The centre is the high halfword of each base word (−18034 and −18026), which is its
            // integer part, stored sign-extended at +24 and +32.
            c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.S1 + 2));
            c.T4 = m.ReadU32((uint)(c.S0 + 20));
            c.V1 = m.ReadU32((uint)(c.S0 + 8));
            c.A1 = m.ReadU32((uint)(c.S0 + 20));
            m.WriteU32((uint)(c.S0 + 24), c.V0);
            c.V0 = 2148466688u;
            c.V0 = (uint)(short)m.ReadU16((uint)(c.V0 - 18026u));
            c.T3 = m.ReadU32((uint)(c.S0 + 24));
            c.A2 = m.ReadU32((uint)(c.S0 + 24));
            m.WriteU32((uint)(c.S0 + 32), c.V0);
            c.T5 = m.ReadU32((uint)(c.S0 + 32));
            c.T0 = m.ReadU32((uint)(c.S0 + 32));
            c.V0 = m.ReadU32((uint)(c.S0));
            // +36/+44 = point(+0,+8) minus the centre, +48/+56 = the centre minus point(+12,+20),
            // and +60/+68 = point(+0,+8) minus point(+12,+20).
            c.V1 = (uint)(c.V1 - c.A1);
            m.WriteU32((uint)(c.S0 + 68), c.V1);
            c.A3 = (uint)(c.A3 - c.T3);
            c.A2 = (uint)(c.A2 - c.T2);
            m.WriteU32((uint)(c.S0 + 36), c.A3);
            m.WriteU32((uint)(c.S0 + 48), c.A2);
            c.V0 = (uint)(c.V0 - c.A0);
            c.T1 = (uint)(c.T1 - c.T5);
            c.T0 = (uint)(c.T0 - c.T4);
            m.WriteU32((uint)(c.S0 + 60), c.V0);
            m.WriteU32((uint)(c.S0 + 44), c.T1);
            m.WriteU32((uint)(c.S0 + 56), c.T0);
            c.RA = m.ReadU32((uint)(c.SP + 24));
            c.S1 = m.ReadU32((uint)(c.SP + 20));
            c.S0 = m.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Returns 1 in V0 when A0*A3 − A1*A2 &gt; 0 and 0 otherwise, computed with the geometry
        /// coprocessor's outer-product operation rather than the multiplier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80077ED8(CpuContext c, IMemory memory)
        {
            // Saves the three control registers it overwrites and restores them at the end, so a
            // matrix the caller loaded survives the call.
            c.V1 = Gte.ReadControl(0);
            c.T0 = Gte.ReadControl(2);
            c.T1 = Gte.ReadControl(4);
            // Control 0 low half = A2, control 2 = 0, control 4 low half = A3, with the vector
            // (A0, 0, A1) in data registers 9–11. The outer product's middle component is then
            // A0·A3 − A1·A2, taken from 16-bit values.
            Gte.WriteControl(0, c.A2);
            Gte.WriteControl(2, 0);
            Gte.WriteControl(4, c.A3);
            Gte.Write(9, c.A0);
            Gte.Write(10, 0);
            Gte.Write(11, c.A1);
            Gte.Cross(0, false);
            // Only the sign of register 10 is used, and zero counts as not positive.
            c.V0 = Gte.Read(10);
            c.V0 = (uint)(((int)0 < (int)c.V0) ? 1 : 0);
            Gte.WriteControl(0, c.V1);
            Gte.WriteControl(2, c.T0);
            Gte.WriteControl(4, c.T1);
        }

        /// <summary>
        /// Multiplier version of the same test: returns 1 when the low 32 bits of A0*A3 − A1*A2 are
        /// ≥ 0. On zero it differs from func_80077ED8: A0=3, A3=2, A1=1, A2=6 makes this return 1
        /// but func_80077ED8 return 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80077F28(CpuContext c, IMemory memory)
        {
            {
                long product = (long)((int)c.A0) * (long)((int)c.A3);
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            };
            c.V0 = c.LO;
            {
                long product = (long)((int)c.A1) * (long)((int)c.A2);
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            };
            c.T0 = c.LO;
            c.V0 = (uint)(c.V0 - c.T0);
            // NOR with zero inverts every bit, so the logical shift by 31 leaves 1 exactly when
            // the difference's sign bit was clear.
            c.V0 = ~(0u | c.V0);
            c.V0 = (c.V0 >> 31);
        }

        /// <summary>
        /// Passes its arguments unchanged to func_80013F38 inside a 24-byte frame that keeps RA
        /// across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80077F50(CpuContext c, IMemory memory)
        {
            var m = (PSMemory)memory;
            c.SP = c.SP - 24;
            m.WriteU32((uint)(c.SP + 16), c.RA);
            c.RA = 2147975008u;
            func_80013F38(c, memory);
            c.RA = m.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Returns 0 in V0 when all four 2D points at A0 lie strictly on the positive side of one
        /// tested edge of the record at A1, and 1 otherwise. Each test passes the point minus the
        /// edge base, plus the edge vector, to func_80077ED8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80077F70(CpuContext c, IMemory memory)
        {
            var m = (PSMemory)memory;
            // RA, FP and S0–S7 are saved because all of them hold coordinates or the record
            // pointer across the many calls.
            c.SP = c.SP - 56;
            c.V0 = c.A0;
            m.WriteU32((uint)(c.SP + 16), c.S0);
            c.S0 = c.A1;
            m.WriteU32((uint)(c.SP + 52), c.RA);
            m.WriteU32((uint)(c.SP + 48), c.FP);
            m.WriteU32((uint)(c.SP + 44), c.S7);
            m.WriteU32((uint)(c.SP + 40), c.S6);
            m.WriteU32((uint)(c.SP + 36), c.S5);
            m.WriteU32((uint)(c.SP + 32), c.S4);
            m.WriteU32((uint)(c.SP + 28), c.S3);
            m.WriteU32((uint)(c.SP + 24), c.S2);
            m.WriteU32((uint)(c.SP + 20), c.S1);
            // S1/S2 = point one (0,4), S3/S4 = point two (16,20), S5/S6 = point three (8,12),
            // S7/FP = point four (24,28); they are tested in that order.
            c.S1 = (uint)(int)(short)m.ReadU16((uint)c.V0);
            c.S2 = (uint)(int)(short)m.ReadU16((uint)(c.V0 + 4));
            c.A0 = m.ReadU32((uint)(c.S0 + 24));
            c.A1 = m.ReadU32((uint)(c.S0 + 32));
            c.A2 = m.ReadU32((uint)(c.S0 + 36));
            c.A3 = m.ReadU32((uint)(c.S0 + 44));
            c.S3 = (uint)(int)(short)m.ReadU16((uint)(c.V0 + 16));
            c.S4 = (uint)(int)(short)m.ReadU16((uint)(c.V0 + 20));
            c.S5 = (uint)(int)(short)m.ReadU16((uint)(c.V0 + 8));
            c.S6 = (uint)(int)(short)m.ReadU16((uint)(c.V0 + 12));
            c.S7 = (uint)(int)(short)m.ReadU16((uint)(c.V0 + 24));
            c.FP = (uint)(int)(short)m.ReadU16((uint)(c.V0 + 28));
            c.A0 = (uint)(c.S1 - c.A0);
            c.A1 = (uint)(c.S2 - c.A1);
            c.RA = 2147975136u;
            func_80077ED8(c, memory);
            // Edge one has base (+24,+32) and direction (+36,+44). Only when point one is not
            // positive against it is edge two tried, so a later failure here skips edge two
            // entirely.
            if (c.V0 != 0)
            {
                c.A2 = m.ReadU32((uint)(c.S0 + 36));
                c.A0 = m.ReadU32((uint)(c.S0 + 24));
                c.A1 = m.ReadU32((uint)(c.S0 + 32));
                c.A3 = m.ReadU32((uint)(c.S0 + 44));
                c.A0 = (uint)(c.S3 - c.A0);
                c.A1 = (uint)(c.S4 - c.A1);
                c.RA = 2147975172u;
                func_80077ED8(c, memory);
                if (c.V0 == 0)
                {
                    // Any point that is not strictly positive jumps straight to edge three.
                    goto l_second_set;
                }
                c.A2 = m.ReadU32((uint)(c.S0 + 36));
                c.A0 = m.ReadU32((uint)(c.S0 + 24));
                c.A1 = m.ReadU32((uint)(c.S0 + 32));
                c.A3 = m.ReadU32((uint)(c.S0 + 44));
                c.A0 = (uint)(c.S5 - c.A0);
                c.A1 = (uint)(c.S6 - c.A1);
                c.RA = 2147975208u;
                func_80077ED8(c, memory);
                if (c.V0 == 0)
                {
                    goto l_second_set;
                }
                c.A2 = m.ReadU32((uint)(c.S0 + 36));
                c.A0 = m.ReadU32((uint)(c.S0 + 24));
                c.A1 = m.ReadU32((uint)(c.S0 + 32));
                c.A3 = m.ReadU32((uint)(c.S0 + 44));
                c.A0 = (uint)(c.S7 - c.A0);
            }
            else
            {
                // Edge two has base (+12,+20) and direction (+48,+56), and is checked for all four
                // points in the same order.
                c.A2 = m.ReadU32((uint)(c.S0 + 48));
                c.A0 = m.ReadU32((uint)(c.S0 + 12));
                c.A1 = m.ReadU32((uint)(c.S0 + 20));
                c.A3 = m.ReadU32((uint)(c.S0 + 56));
                c.A0 = (uint)(c.S1 - c.A0);
                c.A1 = (uint)(c.S2 - c.A1);
                c.RA = 2147975268u;
                func_80077ED8(c, memory);
                if (c.V0 == 0)
                {
                    goto l_second_set;
                }
                c.A2 = m.ReadU32((uint)(c.S0 + 48));
                c.A0 = m.ReadU32((uint)(c.S0 + 12));
                c.A1 = m.ReadU32((uint)(c.S0 + 20));
                c.A3 = m.ReadU32((uint)(c.S0 + 56));
                c.A0 = (uint)(c.S3 - c.A0);
                c.A1 = (uint)(c.S4 - c.A1);
                c.RA = 2147975304u;
                func_80077ED8(c, memory);
                if (c.V0 == 0)
                {
                    goto l_second_set;
                }
                c.A2 = m.ReadU32((uint)(c.S0 + 48));
                c.A0 = m.ReadU32((uint)(c.S0 + 12));
                c.A1 = m.ReadU32((uint)(c.S0 + 20));
                c.A3 = m.ReadU32((uint)(c.S0 + 56));
                c.A0 = (uint)(c.S5 - c.A0);
                c.A1 = (uint)(c.S6 - c.A1);
                c.RA = 2147975340u;
                func_80077ED8(c, memory);
                if (c.V0 == 0)
                {
                    goto l_second_set;
                }
                c.A2 = m.ReadU32((uint)(c.S0 + 48));
                c.A0 = m.ReadU32((uint)(c.S0 + 12));
                c.A1 = m.ReadU32((uint)(c.S0 + 20));
                c.A3 = m.ReadU32((uint)(c.S0 + 56));
                c.A0 = (uint)(c.S7 - c.A0);
            }
            // Shared fourth-point test; A0, A2 and A3 come from whichever branch ran, and A1
            // becomes FP minus that branch's base z.
            c.A1 = (uint)(c.FP - c.A1);
            c.RA = 2147975376u;
            func_80077ED8(c, memory);
            // All four points are positive against the chosen edge, so the result is 0 without
            // testing edge three.
            if (c.V0 != 0)
            {
                c.V0 = 0u;
                goto l_done;
            }
            c.V0 = 0u;
        // Edge three has base (+12,+20) and direction (+60,+68).
        l_second_set:
            c.A2 = m.ReadU32((uint)(c.S0 + 60));
            c.A0 = m.ReadU32((uint)(c.S0 + 12));
            c.A1 = m.ReadU32((uint)(c.S0 + 20));
            c.A3 = m.ReadU32((uint)(c.S0 + 68));
            c.A0 = (uint)(c.S1 - c.A0);
            c.A1 = (uint)(c.S2 - c.A1);
            c.RA = 2147975412u;
            func_80077ED8(c, memory);
            if (c.V0 == 0)
            {
                // A point that is not strictly positive against edge three ends the test with
                // result 1.
                c.V0 = 1u;
                goto l_result_one;
            }
            c.V0 = 1u;
            c.A2 = m.ReadU32((uint)(c.S0 + 60));
            c.A0 = m.ReadU32((uint)(c.S0 + 12));
            c.A1 = m.ReadU32((uint)(c.S0 + 20));
            c.A3 = m.ReadU32((uint)(c.S0 + 68));
            c.A0 = (uint)(c.S3 - c.A0);
            c.A1 = (uint)(c.S4 - c.A1);
            c.RA = 2147975448u;
            func_80077ED8(c, memory);
            if (c.V0 == 0)
            {
                c.V0 = 1u;
                goto l_result_one;
            }
            c.V0 = 1u;
            c.A2 = m.ReadU32((uint)(c.S0 + 60));
            c.A0 = m.ReadU32((uint)(c.S0 + 12));
            c.A1 = m.ReadU32((uint)(c.S0 + 20));
            c.A3 = m.ReadU32((uint)(c.S0 + 68));
            c.A0 = (uint)(c.S5 - c.A0);
            c.A1 = (uint)(c.S6 - c.A1);
            c.RA = 2147975484u;
            func_80077ED8(c, memory);
            if (c.V0 == 0)
            {
                c.V0 = 1u;
                goto l_result_one;
            }
            c.V0 = 1u;
            c.A2 = m.ReadU32((uint)(c.S0 + 60));
            c.A0 = m.ReadU32((uint)(c.S0 + 12));
            c.A1 = m.ReadU32((uint)(c.S0 + 20));
            c.A3 = m.ReadU32((uint)(c.S0 + 68));
            c.A0 = (uint)(c.S7 - c.A0);
            c.A1 = (uint)(c.FP - c.A1);
            c.RA = 2147975520u;
            func_80077ED8(c, memory);
            // All four points positive against edge three also gives 0.
            if (c.V0 != 0)
            {
                c.V0 = 0u;
                goto l_done;
            }
            // The fourth point failed edge three, so the result becomes 1.
            c.V0 = 0u;
            c.V0 = 1u;
        // Both labels share the epilogue; V0 already holds the result when they are reached.
        l_result_one:
        l_done:
            c.RA = m.ReadU32((uint)(c.SP + 52));
            c.FP = m.ReadU32((uint)(c.SP + 48));
            c.S7 = m.ReadU32((uint)(c.SP + 44));
            c.S6 = m.ReadU32((uint)(c.SP + 40));
            c.S5 = m.ReadU32((uint)(c.SP + 36));
            c.S4 = m.ReadU32((uint)(c.SP + 32));
            c.S3 = m.ReadU32((uint)(c.SP + 28));
            c.S2 = m.ReadU32((uint)(c.SP + 24));
            c.S1 = m.ReadU32((uint)(c.SP + 20));
            c.S0 = m.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Builds four corner vectors from halfwords of the record at A1, transforms them, and lets
        /// func_8007B8B8 produce a vertex list at A0+4. It projects each vertex and stores bounds
        /// in the record at A0, returning 1 when the smallest z is below 1645 or the projected x
        /// span is at least 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800781A0(CpuContext c, IMemory memory)
        {
            var m = (PSMemory)memory;
            c.SP = c.SP - 192;
            m.WriteU32((uint)(c.SP + 184), c.RA);
            m.WriteU32((uint)(c.SP + 180), c.S3);
            m.WriteU32((uint)(c.SP + 176), c.S2);
            m.WriteU32((uint)(c.SP + 172), c.S1);
            m.WriteU32((uint)(c.SP + 168), c.S0);
            // Stack vectors are x,y,z halfwords in 8-byte slots: SP+112 = (+28,+30,+32), SP+120 =
            // (+20,+22,+24), SP+128 = (+12,+22,+16), SP+136 = (+4,+22,+8). The last three share
            // the y at +22.
            c.V0 = m.ReadU16((uint)(c.A1 + 28));
            m.WriteU16((uint)(c.SP + 112), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 30));
            m.WriteU16((uint)(c.SP + 114), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 32));
            m.WriteU16((uint)(c.SP + 116), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 20));
            m.WriteU16((uint)(c.SP + 120), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 22));
            m.WriteU16((uint)(c.SP + 122), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 24));
            m.WriteU16((uint)(c.SP + 124), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 12));
            m.WriteU16((uint)(c.SP + 128), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 22));
            m.WriteU16((uint)(c.SP + 130), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 16));
            m.WriteU16((uint)(c.SP + 132), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 4));
            m.WriteU16((uint)(c.SP + 136), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 22));
            m.WriteU16((uint)(c.SP + 138), (ushort)(c.V0));
            c.V0 = m.ReadU16((uint)(c.A1 + 8));
            // S2 keeps the output record across calls, and S3 = S2+4 is where the vertex list
            // starts.
            c.S2 = c.A0;
            c.S3 = (uint)(c.S2 + 4);
            m.WriteU16((uint)(c.SP + 140), (ushort)(c.V0));
            c.V0 = (uint)(c.SP + 112);
            c.T4 = c.V0;
            // Each vector is loaded into vector register 0 (the xy word, then the z word) and put
            // through the coprocessor's matrix-vector operation, with results read from registers
            // 25–27.
            var xy0 = m.ReadU32((uint)(c.T4));
            Gte.Write(0, xy0);
            var z0 = m.ReadU32((uint)(c.T4 + 4));
            Gte.Write(1, z0);
            Gte.MvmvaOp(12, false, 0, 0, 0);
            // Results land at SP+32, SP+40, SP+24 and SP+16, so the block from SP+16 holds the
            // transformed vectors fourth, third, first, second.
            c.V0 = (uint)(c.SP + 32);
            c.T4 = Gte.Read(25);
            // Shifting a uint left then right is logical, so T4 is register 25's low half without
            // sign extension. T5 places register 26's low half above it to form one packed word,
            // and register 27 is stored whole after it.
            c.T4 = c.T4 << 16;
            c.T4 = c.T4 >> 16;
            c.T5 = Gte.Read(26);
            c.T5 = c.T5 << 16;
            var mac3_0 = Gte.Read(27);
            m.WriteU32((uint)(c.V0 + 4), mac3_0);
            c.T4 = (uint)(c.T4 + (uint)(c.T5));
            m.WriteU32((uint)(c.V0), c.T4);
            c.V0 = (uint)(c.SP + 120);
            c.T4 = c.V0;
            var xy1 = m.ReadU32((uint)(c.T4));
            Gte.Write(0, xy1);
            var z1 = m.ReadU32((uint)(c.T4 + 4));
            Gte.Write(1, z1);
            Gte.MvmvaOp(12, false, 0, 0, 0);
            c.V0 = (uint)(c.SP + 40);
            c.T4 = Gte.Read(25);
            c.T4 = c.T4 << 16;
            c.T4 = c.T4 >> 16;
            c.T5 = Gte.Read(26);
            c.T5 = c.T5 << 16;
            var mac3_1 = Gte.Read(27);
            m.WriteU32((uint)(c.V0 + 4), mac3_1);
            c.T4 = (uint)(c.T4 + (uint)(c.T5));
            m.WriteU32((uint)(c.V0), c.T4);
            c.V0 = (uint)(c.SP + 128);
            c.T4 = c.V0;
            var xy2 = m.ReadU32((uint)(c.T4));
            Gte.Write(0, xy2);
            var z2 = m.ReadU32((uint)(c.T4 + 4));
            Gte.Write(1, z2);
            Gte.MvmvaOp(12, false, 0, 0, 0);
            c.V0 = (uint)(c.SP + 24);
            c.T4 = Gte.Read(25);
            c.T4 = c.T4 << 16;
            c.T4 = c.T4 >> 16;
            c.T5 = Gte.Read(26);
            c.T5 = c.T5 << 16;
            var mac3_2 = Gte.Read(27);
            m.WriteU32((uint)(c.V0 + 4), mac3_2);
            c.T4 = (uint)(c.T4 + (uint)(c.T5));
            m.WriteU32((uint)(c.V0), c.T4);
            c.V0 = (uint)(c.SP + 136);
            c.T4 = c.V0;
            var xy3 = m.ReadU32((uint)(c.T4));
            Gte.Write(0, xy3);
            var z3 = m.ReadU32((uint)(c.T4 + 4));
            Gte.Write(1, z3);
            Gte.MvmvaOp(12, false, 0, 0, 0);
            c.A0 = (uint)(c.SP + 16);
            c.T4 = Gte.Read(25);
            c.T4 = c.T4 << 16;
            c.T4 = c.T4 >> 16;
            c.T5 = Gte.Read(26);
            c.T5 = c.T5 << 16;
            var mac3_3 = Gte.Read(27);
            m.WriteU32((uint)(c.A0 + 4), mac3_3);
            c.T4 = (uint)(c.T4 + (uint)(c.T5));
            m.WriteU32((uint)(c.A0), c.T4);
            // S1 = 32767 and S0 = 4294934528, whose low halfword is −32768, are the starting
            // values for the running minimums and maximums.
            c.S1 = 32767u;
            c.S0 = 4294934528u;
            c.A1 = (uint)c.S3;
            m.WriteU8((uint)(c.S2 + 46), (byte)0);
            m.WriteU8((uint)(c.S2 + 47), (byte)0);
            m.WriteU16((uint)(c.S2 + 38), (ushort)(c.S1));
            m.WriteU16((uint)(c.S2 + 44), (ushort)(c.S0));
            // func_8007B8B8 gets A0 = SP+16 (the transformed block) and A1 = S2+4, and its V0 is
            // kept in T0 as the vertex count.
            c.RA = 2147976076u;
            func_8007B8B8(c, memory);
            c.A2 = 0u;
            c.T0 = (uint)(c.V0);
            // Minimums at +34, +36 and +38 start at 32767, and maximums at +40, +42 and +44 start
            // at −32768, so the first vertex sets all six.
            m.WriteU16((uint)(c.S2 + 34), (ushort)(c.S1));
            m.WriteU16((uint)(c.S2 + 40), (ushort)(c.S0));
            m.WriteU16((uint)(c.S2 + 36), (ushort)(c.S1));
            m.WriteU16((uint)(c.S2 + 42), (ushort)(c.S0));
            m.WriteU16((uint)(c.S2 + 38), (ushort)(c.S1));
            // With a count of zero or less, no vertex is visited and every bound keeps its
            // starting value.
            if ((int)c.T0 <= 0)
            {
                m.WriteU16((uint)(c.S2 + 44), (ushort)(c.S0));
            }
            else
            {
                m.WriteU16((uint)(c.S2 + 44), (ushort)(c.S0));
                c.A1 = (uint)c.S3;
                c.A3 = 0u;
                while (true)
                {
                    // Interrupts are polled once per vertex so pending ones are serviced during
                    // long lists.
                    RecompOne.Runtime.Interrupts.Poll(c, memory);
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.A1 + 4));
                    // Scale = 16777216 / z. V1 is fixed at that value, so the
                    // most-negative-by-minus-one case cannot occur here, while a zero z leads to
                    // Bios.Break.
                    c.V1 = 16777216u;
                    if (c.V0 != 0)
                    {
                        // C# integer division throws on int.MinValue / −1, so that pair gets a
                        // fixed quotient instead of dividing.
                        if (c.V1 == 2147483648u && c.V0 == uint.MaxValue)
                        {
                            c.LO = 2147483648; c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    if (c.V0 == 0)
                    {
                        Bios.Break(c, memory);
                    }
                    c.At = uint.MaxValue;
                    if (c.V0 != c.At)
                    {
                        c.At = 2147483648u;
                    }
                    else
                    {
                        c.At = 2147483648u;
                        if (c.V1 == c.At)
                        {
                            Bios.Break(c, memory);
                        }
                    }
                    c.V1 = c.LO;
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)c.A1);
                    {
                        // Projected x = (scale*x)>>16 + 160, which is x*256/z + 160; x = 100, z =
                        // 512 gives scale 32768, product 3276800, shifted value 50, result 210.
                        long product = (long)((int)c.V1) * (long)((int)c.V0);
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    };
                    c.V0 = (uint)(c.SP + (uint)(int)(short)(ushort)48);
                    c.A0 = (uint)(c.V0 + (uint)(c.A3));
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)c.T1 >> 16);
                    c.V0 = (uint)(c.V0 + (uint)(int)(short)(ushort)160);
                    m.WriteU32((uint)(c.A0), c.V0);
                    // y comes from the halfword at entry+2 the same way and is stored 4 bytes
                    // after x in the 12-byte stack slot.
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.A1 + 2));
                    {
                        long product = (long)((int)c.V1) * (long)((int)c.V0);
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    };
                    c.V1 = m.ReadU32((uint)(c.A0));
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)c.T1 >> 16);
                    c.V0 = (uint)(c.V0 + (uint)(int)(short)(ushort)160);
                    m.WriteU32((uint)(c.A0 + 4), c.V0);
                    // A new largest x stores the vertex index A2 in byte +47, and a new smallest x
                    // stores it in byte +46; strict comparisons keep the earliest index on ties.
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 40));
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        m.WriteU16((uint)(c.S2 + 40), (ushort)(c.V1));
                        m.WriteU8((uint)(c.S2 + 47), (byte)(c.A2));
                    }
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 34));
                    c.V1 = m.ReadU32((uint)(c.A0));
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        m.WriteU16((uint)(c.S2 + 34), (ushort)(c.V1));
                        m.WriteU8((uint)(c.S2 + 46), (byte)(c.A2));
                    }
                    // +42 and +36 track the largest and smallest projected y, with no index
                    // recorded.
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 42));
                    c.V1 = m.ReadU32((uint)(c.A0 + 4));
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        m.WriteU16((uint)(c.S2 + 42), (ushort)(c.V1));
                    }
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 36));
                    c.V1 = m.ReadU32((uint)(c.A0 + 4));
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        m.WriteU16((uint)(c.S2 + 36), (ushort)(c.V1));
                    }
                    // +44 and +38 track the largest and smallest raw z from the entry, not a
                    // projected value.
                    c.V1 = (uint)(int)(short)m.ReadU16((uint)(c.A1 + 4));
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 44));
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.A0 = (uint)c.V1;
                    }
                    else
                    {
                        c.A0 = (uint)c.V1;
                        m.WriteU16((uint)(c.S2 + 44), (ushort)(c.A0));
                    }
                    c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.A1 + 4));
                    c.V1 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 38));
                    c.A0 = (uint)c.V0;
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        m.WriteU16((uint)(c.S2 + 38), (ushort)(c.A0));
                    }
                    // Entries are six bytes apart; the loop ends once the count A2 reaches T0.
                    c.A1 = (uint)(c.A1 + (uint)(int)(short)(ushort)6);
                    c.A2 = (uint)(c.A2 + (uint)(int)(short)(ushort)1);
                    c.V0 = (uint)(((int)c.A2 < (int)c.T0) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A3 = (uint)(c.A3 + (uint)(int)(short)(ushort)12);
                }
                c.A3 = (uint)(c.A3 + (uint)(int)(short)(ushort)12);
            }
            // Byte +48 stores the count's low 8 bits, and a smallest z below 1645 returns 1
            // directly.
            c.V1 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 38));
            c.V0 = (uint)(int)(short)1;
            c.V1 = (uint)(((int)c.V1 < 1645) ? 1 : 0);
            if (c.V1 != 0)
            {
                m.WriteU8((uint)(c.S2 + 48), (byte)(c.T0));
            }
            else
            {
                m.WriteU8((uint)(c.S2 + 48), (byte)(c.T0));
                // Otherwise the result is 1 only when largest x minus smallest x is at least 6.
                // With no vertices that span is −32768 − 32767 = −65535, giving 0.
                c.V0 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 40));
                c.V1 = (uint)(int)(short)m.ReadU16((uint)(c.S2 + 34));
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(((int)c.V0 < (int)6) ? 1 : 0);
                c.V0 = c.V0 ^ 1u;
            }
            c.RA = m.ReadU32((uint)(c.SP + 184));
            c.S3 = m.ReadU32((uint)(c.SP + 180));
            c.S2 = m.ReadU32((uint)(c.SP + 176));
            c.S1 = m.ReadU32((uint)(c.SP + 172));
            c.S0 = m.ReadU32((uint)(c.SP + 168));
            c.SP = c.SP + 192;
        }
    }
}
