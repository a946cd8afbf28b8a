/*
 * Routines that drive a state block passed in A2, with an object pointer in A0 and a second
 * pointer in A1. Each one reads the word at 0x800A1954 as a multiplier and compares the word at
 * 0x800A13DC against a copy kept at +0x14. func_80070DCC, func_80071010 and func_800714E8 fill the
 * block from three halfwords at A3, and the last two also clear the flag word at +0x10. The update
 * routines check a range or a byte table and the stored copy, then pass scaled block values to
 * func_8006E1F4 or func_8006E0C8 and may store the result at the object's +0x2C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Until bit 0 of +0x10 is set, work runs only when func_80013BAC returns under 500; once
        /// set, the range check is skipped and +0x18 grows by the multiplier on every call until it
        /// stops all work. After the +0x14 check, the three values at +0x28, +0x2C and +0x30 go to
        /// func_8006E1F4, each multiplied and divided by 64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070C30(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            long product;
            // The frame is 0x28 bytes: RA and S0 to S2 are saved at 0x18 to 0x24 and restored at
            // Epilogue. SP+0x10 is the outgoing fifth-argument slot.
            c.SP = (c.SP - 0x28);
            mem.WriteU32((uint)(c.SP + 0x18), c.S0);
            // S0 keeps the state block, S1 the object and S2 the second pointer, so they survive
            // the calls below.
            c.S0 = c.A2;
            mem.WriteU32((uint)(c.SP + 0x24), c.RA);
            mem.WriteU32((uint)(c.SP + 0x20), c.S2);
            mem.WriteU32((uint)(c.SP + 0x1C), c.S1);
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x10));
            c.S1 = c.A0;
            // Bit 0 of +0x10 is set at CheckTimer. While it is clear, the range check below
            // decides whether anything happens.
            c.V0 = (c.V0 & 0x1);
            if (c.V0 == 0)
            {
                c.S2 = c.A1;
            }
            else
            {
                c.S2 = c.A1;
                c.V1 = mem.ReadU32((uint)(c.S0 + 0x18));
                // +0x18 is tested as signed against 0x1F5 (501) before and after adding the
                // multiplier. With multiplier 1, the call taking it from 499 to 500 still runs,
                // the next stores 501 and returns, and every later call returns at the first test.
                c.V0 = ((int)c.V1 < 0x1F5) ? 1u : 0u;
                if (c.V0 == 0) goto Epilogue;
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32((uint)(c.V0 + 0x1954));
                c.V0 = (c.V1 + c.V0);
                mem.WriteU32((uint)(c.S0 + 0x18), c.V0);
                c.V0 = ((int)c.V0 < 0x1F5) ? 1u : 0u;
                if (c.V0 == 0) goto Epilogue;
                // Since then only +0x18 has been written, so a block with bit 0 set goes straight
                // to CheckTimer without the range check.
                c.V0 = mem.ReadU32((uint)(c.S0 + 0x10));
                c.V0 = (c.V0 & 0x1);
                if (c.V0 != 0) goto CheckTimer;
            }

            // The range check gets the object's sign-extended halfwords at +4 and +8 and the
            // halfwords at 0x800BF876 and 0x800BF87E.
            c.A0 = mem.ReadU16((uint)(c.S1 + 0x4));
            c.A0 = (uint)(short)(c.A0);
            c.A1 = mem.ReadU16((uint)(c.S1 + 0x8));
            c.A1 = (uint)(short)(c.A1);
            c.A2 = 0x800C0000;
            c.A2 = (uint)(short)mem.ReadU16((uint)(c.A2 - 0x78A));
            c.A3 = 0x800C0000;
            c.A3 = (uint)(short)mem.ReadU16((uint)(c.A3 - 0x782));
            c.RA = 0x80070CC4;
            func_80013BAC(c, m);
            // The compare is unsigned, so a negative return reads as a huge value and fails. Only
            // results 0 to 499 continue.
            c.V0 = (c.V0 < 0x1F4) ? 1u : 0u;
            if (c.V0 == 0) goto Epilogue;

        // Bit 0 is written back on both branches before the check, so the flag stays set even when
        // this call then returns.
        CheckTimer:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x10));
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32((uint)(c.A0 + 0x13DC));
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x14));
            c.V0 = (c.V0 | 0x1);
            // The difference is the word at 0x800A13DC minus +0x14. It continues when the
            // difference is non-negative, or when it is below -65536 (0xFFFF0000 signed). Example:
            // with 100 stored, a current 90 gives -10 and returns, while 100 gives 0 and
            // continues.
            c.A0 = (c.A0 - c.V1);
            if ((int)c.A0 >= 0)
            {
                mem.WriteU32((uint)(c.S0 + 0x10), c.V0);
            }
            else
            {
                mem.WriteU32((uint)(c.S0 + 0x10), c.V0);
                c.V0 = 0xFFFF0000;
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0) goto Epilogue;
            }

            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x13DC));
            // The stored copy is refreshed so the next call measures against this value.
            mem.WriteU32((uint)(c.S0 + 0x14), c.V0);
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x28));
            c.A3 = 0x800A0000;
            c.A3 = mem.ReadU32((uint)(c.A3 + 0x1954));
            // Each block value is multiplied by the multiplier as signed 32-bit, the low word is
            // kept from LO, and then it is divided by 64 toward zero by adding 63 to negatives
            // before an arithmetic shift of 6. Example: 100*3=300 gives 4, and -300 becomes -237
            // and shifts to -4.
            product = (long)(int)c.V0 * (int)c.A3;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = c.LO;
            if ((int)c.A1 < 0)
            {
                c.A1 = (c.A1 + 0x3F);
            }

            c.V0 = mem.ReadU32((uint)(c.S0 + 0x2C));
            product = (long)(int)c.V0 * (int)c.A3;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A2 = c.LO;
            // The previous value's shift is placed in both branches, while only the current value
            // gets the bias.
            if ((int)c.A2 >= 0)
            {
                c.A1 = (uint)((int)c.A1 >> 6);
            }
            else
            {
                c.A1 = (uint)((int)c.A1 >> 6);
                c.A2 = (c.A2 + 0x3F);
            }

            c.V0 = mem.ReadU32((uint)(c.S0 + 0x30));
            product = (long)(int)c.V0 * (int)c.A3;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.LO;
            if ((int)c.V0 >= 0)
            {
                c.A2 = (uint)((int)c.A2 >> 6);
            }
            else
            {
                c.A2 = (uint)((int)c.A2 >> 6);
                c.V0 = (c.V0 + 0x3F);
            }

            // func_8006E1F4 gets the second pointer in A0, the scaled +0x28, +0x2C and +0x30 in A1
            // to A3, and the object as fifth argument. Its result replaces the state pointer in
            // S0.
            c.A0 = c.S2;
            c.A3 = (uint)((int)c.V0 >> 6);
            mem.WriteU32((uint)(c.SP + 0x10), c.S1);
            c.RA = 0x80070D7C;
            func_8006E1F4(c, m);
            // In the flags byte at +0x21 of the second pointer, only when 0x40 is clear and 0x10
            // is set: 0x10 is cleared, 0x60 is set, func_8002B378 gets the object's old +0x2C, and
            // the new result is stored there. Example: 0x10 becomes 0x60, while 0x50 is left
            // alone. The set 0x40 bit blocks this on later calls.
            c.V1 = mem.ReadU8((uint)(c.S2 + 0x21));
            c.S0 = c.V0;
            c.V0 = (c.V1 & 0x40);
            if (c.V0 != 0)
            {
                c.V0 = (c.V1 & 0x10);
            }
            else
            {
                c.V0 = (c.V1 & 0x10);
                if (c.V0 == 0)
                {
                    c.V0 = (c.V1 & 0xEF);
                }
                else
                {
                    c.V0 = (c.V1 & 0xEF);
                    c.V0 = (c.V0 | 0x60);
                    mem.WriteU8((uint)(c.S2 + 0x21), (byte)c.V0);
                    c.A0 = mem.ReadU32((uint)(c.S1 + 0x2C));
                    c.RA = 0x80070DAC;
                    func_8002B378(c, m);
                    mem.WriteU32((uint)(c.S1 + 0x2C), c.S0);
                }
            }

        // Every early return joins here to restore the saved registers and release the frame.
        Epilogue:
            c.RA = mem.ReadU32((uint)(c.SP + 0x24));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x20));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x1C));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x18));
            c.SP = (c.SP + 0x28);
        }

        /// <summary>
        /// When A2 is zero it does nothing. Otherwise it zeroes +0x18, copies the word at
        /// 0x800A13DC into +0x14, and widens the halfwords at A3, A3+2 and A3+4 into +0x28, +0x2C
        /// and +0x30, so 0xFFF0 becomes -16. +0x10 is left as it was; these are the fields
        /// func_80070E10 reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070DCC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            if (c.A2 != 0)
            {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32((uint)(c.V0 + 0x13DC));
                mem.WriteU32((uint)(c.A2 + 0x18), 0);
                mem.WriteU32((uint)(c.A2 + 0x14), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x28), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3 + 2));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x2C), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3 + 4));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x30), c.V0);
            }
        }

        /// <summary>
        /// With only the +0x14 check, +0x2C chooses which argument of func_8006E1F4 carries +0x28
        /// scaled. Then +0x18 advances by a step from +0x28 and wraps against the limit in +0x30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070E10(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            long product;
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32((uint)(c.V1 + 0x13DC));
            // The frame is 0x30 bytes. S3 holds the object, S2 the second pointer and S0 the state
            // block.
            c.SP = (c.SP - 0x30);
            mem.WriteU32((uint)(c.SP + 0x18), c.S0);
            c.S0 = c.A2;
            mem.WriteU32((uint)(c.SP + 0x28), c.RA);
            mem.WriteU32((uint)(c.SP + 0x24), c.S3);
            mem.WriteU32((uint)(c.SP + 0x20), c.S2);
            mem.WriteU32((uint)(c.SP + 0x1C), c.S1);
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x14));
            c.S3 = c.A0;
            c.S2 = c.A1;
            c.V1 = (c.V1 - c.V0);
            if ((int)c.V1 >= 0)
            {
                // S1 defaults to 0. If the selector skips the call, the flags branch below stores
                // 0 at the object's +0x2C.
                c.S1 = 0;
            }
            else
            {
                c.S1 = 0;
                c.V0 = 0xFFFF0000;
                c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0) goto Epilogue;
            }

            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x13DC));
            mem.WriteU32((uint)(c.S0 + 0x14), c.V0);
            // The selector at +0x2C routes +0x28*multiplier/64: 0 goes to A1, 1 to A2 and 2 to A3.
            // Negative values or values above 2 go to AdvanceOffset without calling func_8006E1F4.
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x2C));
            c.V0 = 0x1;
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)c.V1 < 0x2) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.V1 < 0x2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 != 0) goto AdvanceOffset;
                }
                else
                {
                    c.V0 = 0x2;
                    if (c.V1 != c.V0) goto AdvanceOffset;
                    goto ThirdAxis;
                }

                // Selector 0: the scaled value goes in A1, with A2 and A3 zero.
                c.V1 = mem.ReadU32((uint)(c.S0 + 0x28));
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32((uint)(c.V0 + 0x1954));
                product = (long)(int)c.V1 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.LO;
                if ((int)c.V1 < 0)
                {
                    c.V1 = (c.V1 + 0x3F);
                }
                mem.WriteU32((uint)(c.SP + 0x10), c.S3);
                c.A0 = c.S2;
                c.A1 = (uint)((int)c.V1 >> 6);
                c.A2 = 0;
                c.A3 = 0;
                goto Rotate;
            }

            // Selector 1 arrives here through the equality branch; the scaled value goes in A2.
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x28));
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x1954));
            product = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.LO;
            if ((int)c.V1 < 0)
            {
                c.V1 = (c.V1 + 0x3F);
            }
            mem.WriteU32((uint)(c.SP + 0x10), c.S3);
            c.A0 = c.S2;
            c.A1 = 0;
            c.A2 = (uint)((int)c.V1 >> 6);
            c.A3 = 0;
            goto Rotate;

        // Selector 2: the scaled value goes in A3.
        ThirdAxis:
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x28));
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x1954));
            product = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.LO;
            if ((int)c.V1 < 0)
            {
                c.V1 = (c.V1 + 0x3F);
            }
            mem.WriteU32((uint)(c.SP + 0x10), c.S3);
            c.A0 = c.S2;
            c.A1 = 0;
            c.A2 = 0;
            c.A3 = (uint)((int)c.V1 >> 6);

        Rotate:
            c.RA = 0x80070F60;
            func_8006E1F4(c, m);
            c.S1 = c.V0;

        // The step is the absolute value of the sign-extended halfword at +0x28, times the
        // multiplier, divided by 64 toward zero.
        AdvanceOffset:
            c.V0 = (uint)(short)mem.ReadU16((uint)(c.S0 + 0x28));
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32((uint)(c.V1 + 0x1954));
            if ((int)c.V0 < 0)
            {
                c.V0 = 0 - c.V0;
            }
            product = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.LO;
            if ((int)c.V1 < 0)
            {
                c.V1 = (c.V1 + 0x3F);
            }
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x18));
            c.A0 = mem.ReadU32((uint)(c.S0 + 0x30));
            c.V1 = (uint)((int)c.V1 >> 6);
            c.V0 = (c.V0 + c.V1);
            // When +0x30 is below the new sum (signed), +0x18 is reset to 0 and +0x28 is negated.
            // Example: rate 128, multiplier 1 and +0x30 of 10 give sums 2, 4, ..., 10; then 12
            // resets it to 0 and the rate becomes -128, with the step still 2.
            c.A0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
            if (c.A0 == 0)
            {
                mem.WriteU32((uint)(c.S0 + 0x18), c.V0);
            }
            else
            {
                mem.WriteU32((uint)(c.S0 + 0x18), c.V0);
                c.V0 = mem.ReadU32((uint)(c.S0 + 0x28));
                mem.WriteU32((uint)(c.S0 + 0x18), 0);
                c.V0 = 0 - c.V0;
                mem.WriteU32((uint)(c.S0 + 0x28), c.V0);
            }

            // This is the same flag handling as func_80070C30, storing S1 at the object's +0x2C.
            c.V1 = mem.ReadU8((uint)(c.S2 + 0x21));
            c.V0 = (c.V1 & 0x40);
            if (c.V0 != 0)
            {
                c.V0 = (c.V1 & 0x10);
            }
            else
            {
                c.V0 = (c.V1 & 0x10);
                if (c.V0 == 0)
                {
                    c.V0 = (c.V1 & 0xEF);
                }
                else
                {
                    c.V0 = (c.V1 & 0xEF);
                    c.V0 = (c.V0 | 0x60);
                    mem.WriteU8((uint)(c.S2 + 0x21), (byte)c.V0);
                    c.A0 = mem.ReadU32((uint)(c.S3 + 0x2C));
                    c.RA = 0x80070FEC;
                    func_8002B378(c, m);
                    mem.WriteU32((uint)(c.S3 + 0x2C), c.S1);
                }
            }

        Epilogue:
            c.RA = mem.ReadU32((uint)(c.SP + 0x28));
            c.S3 = mem.ReadU32((uint)(c.SP + 0x24));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x20));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x1C));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x18));
            c.SP = (c.SP + 0x30);
        }

        /// <summary>
        /// This matches func_80070DCC and also zeroes the flag word at +0x10, so func_80070C30 and
        /// func_80071058 start with bit 0 clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071010(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            if (c.A2 != 0)
            {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32((uint)(c.V0 + 0x13DC));
                mem.WriteU32((uint)(c.A2 + 0x18), 0);
                mem.WriteU32((uint)(c.A2 + 0x10), 0);
                mem.WriteU32((uint)(c.A2 + 0x14), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x28), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3 + 2));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x2C), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3 + 4));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x30), c.V0);
            }
        }

        /// <summary>
        /// A second selector, taken from the fifth stack argument, places +0x28 into one slot of a
        /// three-word local vector. The vector is scaled and goes to func_8006E1F4. A3 places
        /// scaled +0x2C into func_8006E0C8, and the object and vector then go to func_8005431C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071058(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            long product;
            // The frame is 0x40 bytes. SP+0x18 to SP+0x20 hold the local vector, and the caller's
            // SP+0x10 argument is read at SP+0x50.
            c.SP = (c.SP - 0x40);
            mem.WriteU32((uint)(c.SP + 0x30), c.S2);
            c.S2 = c.A0;
            mem.WriteU32((uint)(c.SP + 0x28), c.S0);
            c.S0 = c.A2;
            mem.WriteU32((uint)(c.SP + 0x3C), c.RA);
            mem.WriteU32((uint)(c.SP + 0x38), c.S4);
            mem.WriteU32((uint)(c.SP + 0x34), c.S3);
            mem.WriteU32((uint)(c.SP + 0x2C), c.S1);
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x10));
            c.S3 = c.A1;
            // S1 holds the vector slot selector and S4 the func_8006E0C8 selector.
            c.S1 = mem.ReadU32((uint)(c.SP + 0x50));
            c.V0 = (c.V0 & 0x1);
            if (c.V0 == 0)
            {
                c.S4 = c.A3;
            }
            else
            {
                c.S4 = c.A3;
                // With bit 0 set and +0x30 non-negative, +0x18 advances toward a cap of five times
                // +0x30. A negative +0x30 drops to the check at the table below.
                c.V1 = mem.ReadU32((uint)(c.S0 + 0x30));
                if ((int)c.V1 < 0)
                {
                    c.V0 = (c.V1 << 2);
                }
                else
                {
                    c.V0 = (c.V1 << 2);
                    c.A1 = mem.ReadU32((uint)(c.S0 + 0x18));
                    c.V0 = (c.V0 + c.V1);
                    c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                    // Example: with +0x30 = 20 the cap is 100. At 100 with step 4, +0x18 becomes
                    // 104, is stored, and the call returns; later calls return at the first test.
                    if (c.V0 != 0) goto Epilogue;
                    c.V0 = (uint)(short)mem.ReadU16((uint)(c.S0 + 0x28));
                    c.V1 = 0x800A0000;
                    c.V1 = mem.ReadU32((uint)(c.V1 + 0x1954));
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = 0 - c.V0;
                    }
                    product = (long)(int)c.V0 * (int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = c.LO;
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (c.V0 + 0x3F);
                    }
                    c.A0 = mem.ReadU32((uint)(c.S0 + 0x30));
                    c.V1 = (uint)((int)c.V0 >> 6);
                    c.V1 = (c.A1 + c.V1);
                    c.V0 = (c.A0 << 2);
                    c.V0 = (c.V0 + c.A0);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        mem.WriteU32((uint)(c.S0 + 0x18), c.V1);
                        goto Epilogue;
                    }
                    mem.WriteU32((uint)(c.S0 + 0x18), c.V1);
                }

                // The flag word is re-read. A block with bit 0 set and a non-negative +0x30 skips
                // the check below.
                c.V0 = mem.ReadU32((uint)(c.S0 + 0x10));
                c.V0 = (c.V0 & 0x1);
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU32((uint)(c.S0 + 0x30));
                    if ((int)c.V0 >= 0) goto CheckTimer;
                }
            }

            // A negative +0x30 takes the byte-table path. A non-negative one uses the range check
            // of func_80070C30, and continues only when the result is below +0x30 as unsigned.
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x30));
            if ((int)c.V0 < 0)
            {
                c.V0 = 0 - c.V0;
            }
            else
            {
                c.V0 = 0 - c.V0;
                c.A0 = (uint)(short)mem.ReadU16((uint)(c.S2 + 0x4));
                c.A1 = (uint)(short)mem.ReadU16((uint)(c.S2 + 0x8));
                c.A2 = 0x800C0000;
                c.A2 = (uint)(short)mem.ReadU16((uint)(c.A2 - 0x78A));
                c.A3 = 0x800C0000;
                c.A3 = (uint)(short)mem.ReadU16((uint)(c.A3 - 0x782));
                c.RA = 0x80071158;
                func_80013BAC(c, m);
                c.V1 = mem.ReadU32((uint)(c.S0 + 0x30));
                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                if (c.V0 != 0) goto CheckTimer;
                // A non-negative re-read +0x30 returns here. The negation below runs only if the
                // re-read value is negative.
                if ((int)c.V1 >= 0) goto Epilogue;
                c.V0 = mem.ReadU32((uint)(c.S0 + 0x30));
                c.V0 = 0 - c.V0;
            }

            // The low byte of the absolute value indexes bytes at 0x800E8E08, and a zero entry
            // returns. Example: -3 and -259 both use index 3.
            c.V0 = (c.V0 & 0xFF);
            c.At = 0x800F0000;
            c.At = (c.At + c.V0);
            c.V0 = mem.ReadU8((uint)(c.At - 0x71F8));
            if (c.V0 == 0) goto Epilogue;

        // This is the same bit 0 and +0x14 check as func_80070C30.
        CheckTimer:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x10));
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32((uint)(c.A0 + 0x13DC));
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x14));
            c.V0 = (c.V0 | 0x1);
            c.A0 = (c.A0 - c.V1);
            if ((int)c.A0 >= 0)
            {
                mem.WriteU32((uint)(c.S0 + 0x10), c.V0);
            }
            else
            {
                mem.WriteU32((uint)(c.S0 + 0x10), c.V0);
                c.V0 = 0xFFFF0000;
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0) goto Epilogue;
            }

            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x13DC));
            mem.WriteU32((uint)(c.S0 + 0x14), c.V0);
            c.V0 = 0x1;
            // The vector is zeroed, then the selector puts +0x28/64 (toward zero, with no
            // multiplier) in slot 0 at SP+0x18, slot 1 at SP+0x1C or slot 2 at SP+0x20. Other
            // values leave all three zero.
            mem.WriteU32((uint)(c.SP + 0x18), 0);
            mem.WriteU32((uint)(c.SP + 0x1C), 0);
            if (c.S1 == c.V0)
            {
                mem.WriteU32((uint)(c.SP + 0x20), 0);
            }
            else
            {
                mem.WriteU32((uint)(c.SP + 0x20), 0);
                c.V0 = ((int)c.S1 < 0x2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.S1 != 0) goto ScaleOffset;
                }
                else
                {
                    c.V0 = 0x2;
                    if (c.S1 != c.V0) goto ScaleOffset;
                    goto ThirdOffset;
                }

                c.V0 = mem.ReadU32((uint)(c.S0 + 0x28));
                if ((int)c.V0 < 0)
                {
                    c.V0 = (c.V0 + 0x3F);
                }
                c.V0 = (uint)((int)c.V0 >> 6);
                mem.WriteU32((uint)(c.SP + 0x18), c.V0);
                goto ScaleOffset;
            }

            c.V0 = mem.ReadU32((uint)(c.S0 + 0x28));
            if ((int)c.V0 < 0)
            {
                c.V0 = (c.V0 + 0x3F);
            }
            c.V0 = (uint)((int)c.V0 >> 6);
            mem.WriteU32((uint)(c.SP + 0x1C), c.V0);
            goto ScaleOffset;

        ThirdOffset:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x28));
            if ((int)c.V0 < 0)
            {
                c.V0 = (c.V0 + 0x3F);
            }
            c.V0 = (uint)((int)c.V0 >> 6);
            mem.WriteU32((uint)(c.SP + 0x20), c.V0);

        // Each slot is divided by 16 toward zero (bias 15) and stored back, then multiplied into
        // A1 to A3. Example: 2048 in slot 0 gives 32, then 2 is stored, and A1 is 6 with
        // multiplier 3. Small negatives vanish: -100 gives -1 and then 0.
        ScaleOffset:
            c.A1 = mem.ReadU32((uint)(c.SP + 0x18));
            if ((int)c.A1 < 0)
            {
                c.A1 = (c.A1 + 0xF);
            }
            c.A2 = mem.ReadU32((uint)(c.SP + 0x1C));
            c.A1 = (uint)((int)c.A1 >> 4);
            if ((int)c.A2 >= 0)
            {
                mem.WriteU32((uint)(c.SP + 0x18), c.A1);
            }
            else
            {
                mem.WriteU32((uint)(c.SP + 0x18), c.A1);
                c.A2 = (c.A2 + 0xF);
            }
            c.V0 = mem.ReadU32((uint)(c.SP + 0x20));
            c.A2 = (uint)((int)c.A2 >> 4);
            if ((int)c.V0 >= 0)
            {
                mem.WriteU32((uint)(c.SP + 0x1C), c.A2);
            }
            else
            {
                mem.WriteU32((uint)(c.SP + 0x1C), c.A2);
                c.V0 = (c.V0 + 0xF);
            }
            c.A3 = 0x800A0000;
            c.A3 = mem.ReadU32((uint)(c.A3 + 0x1954));
            product = (long)(int)c.A1 * (int)c.A3;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = c.LO;
            product = (long)(int)c.A2 * (int)c.A3;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A2 = c.LO;
            c.V0 = (uint)((int)c.V0 >> 4);
            product = (long)(int)c.V0 * (int)c.A3;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = c.S3;
            mem.WriteU32((uint)(c.SP + 0x20), c.V0);
            c.A3 = c.LO;
            // func_8006E1F4 gets the second pointer in A0 and the object as fifth argument, and
            // its result goes to S1.
            mem.WriteU32((uint)(c.SP + 0x10), c.S2);
            c.RA = 0x800712FC;
            func_8006E1F4(c, m);
            c.S1 = c.V0;
            // S4 routes +0x2C*multiplier/1024 (toward zero, bias 0x3FF, shift 10) to A1, A2 or A3
            // for the values 0, 1 or 2. func_8006E0C8's result then replaces S1; other values keep
            // func_8006E1F4's result. Example: 2048 with multiplier 1 gives 2.
            c.V0 = 0x1;
            if (c.S4 == c.V0)
            {
                c.V0 = ((int)c.S4 < 0x2) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.S4 < 0x2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.S4 != 0) goto UpdateFlags;
                }
                else
                {
                    c.V0 = 0x2;
                    if (c.S4 != c.V0) goto UpdateFlags;
                    goto ThirdRotation;
                }

                c.V1 = mem.ReadU32((uint)(c.S0 + 0x2C));
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32((uint)(c.V0 + 0x1954));
                product = (long)(int)c.V1 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.LO;
                if ((int)c.V1 < 0)
                {
                    c.V1 = (c.V1 + 0x3FF);
                }
                mem.WriteU32((uint)(c.SP + 0x10), c.S2);
                c.A0 = c.S3;
                c.A1 = (uint)((int)c.V1 >> 10);
                c.A2 = 0;
                c.A3 = 0;
                goto Rotate;
            }

            c.V1 = mem.ReadU32((uint)(c.S0 + 0x2C));
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x1954));
            product = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.LO;
            if ((int)c.V1 < 0)
            {
                c.V1 = (c.V1 + 0x3FF);
            }
            mem.WriteU32((uint)(c.SP + 0x10), c.S2);
            c.A0 = c.S3;
            c.A1 = 0;
            c.A2 = (uint)((int)c.V1 >> 10);
            c.A3 = 0;
            goto Rotate;

        ThirdRotation:
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x2C));
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x1954));
            product = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.LO;
            if ((int)c.V1 < 0)
            {
                c.V1 = (c.V1 + 0x3FF);
            }
            mem.WriteU32((uint)(c.SP + 0x10), c.S2);
            c.A0 = c.S3;
            c.A1 = 0;
            c.A2 = 0;
            c.A3 = (uint)((int)c.V1 >> 10);

        Rotate:
            c.RA = 0x800713F0;
            func_8006E0C8(c, m);
            c.S1 = c.V0;

        // This is the flag handling of func_80070C30. A0 is set to the object on both branches
        // because the func_8002B378 path uses A0 for the old +0x2C.
        UpdateFlags:
            c.V1 = mem.ReadU8((uint)(c.S3 + 0x21));
            c.V0 = (c.V1 & 0x40);
            if (c.V0 != 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.V0 = (c.V1 & 0x10);
                if (c.V0 == 0)
                {
                    c.V0 = (c.V1 & 0xEF);
                }
                else
                {
                    c.V0 = (c.V1 & 0xEF);
                    c.V0 = (c.V0 | 0x60);
                    mem.WriteU8((uint)(c.S3 + 0x21), (byte)c.V0);
                    c.A0 = mem.ReadU32((uint)(c.S2 + 0x2C));
                    c.RA = 0x80071428;
                    func_8002B378(c, m);
                    mem.WriteU32((uint)(c.S2 + 0x2C), c.S1);
                    c.A0 = c.S2;
                }
            }
            // func_8005431C gets the object and the address of the divided-by-16 vector, which
            // lives in this frame only until Epilogue.
            c.A1 = (c.SP + 0x18);
            c.RA = 0x80071438;
            func_8005431C(c, m);

        Epilogue:
            c.RA = mem.ReadU32((uint)(c.SP + 0x3C));
            c.S4 = mem.ReadU32((uint)(c.SP + 0x38));
            c.S3 = mem.ReadU32((uint)(c.SP + 0x34));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x30));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x2C));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x28));
            c.SP = (c.SP + 0x40);
        }

        /// <summary>
        /// It forwards A0 to A3 unchanged to func_80071010, saving RA in an 0x18-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007145C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = (c.SP - 0x18);
            mem.WriteU32((uint)(c.SP + 0x10), c.RA);
            c.RA = 0x8007146C;
            func_80071010(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 0x10));
            c.SP = (c.SP + 0x18);
            return;
        }

        /// <summary>
        /// It calls func_80071058 with A3 = 1 and a 0 in the stack slot, which the callee reads at
        /// its SP+0x50. So +0x2C goes to A2 of func_8006E0C8, and +0x28 fills vector slot 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007147C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = (c.SP - 0x20);
            c.A3 = 0x1;
            mem.WriteU32((uint)(c.SP + 0x18), c.RA);
            mem.WriteU32((uint)(c.SP + 0x10), 0);
            c.RA = 0x80071490;
            func_80071058(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 0x18));
            c.SP = (c.SP + 0x20);
            return;
        }

        /// <summary>
        /// It forwards A0 to A3 unchanged to func_80071010, like func_8007145C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800714A0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = (c.SP - 0x18);
            mem.WriteU32((uint)(c.SP + 0x10), c.RA);
            c.RA = 0x800714B0;
            func_80071010(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 0x10));
            c.SP = (c.SP + 0x18);
            return;
        }

        /// <summary>
        /// Like func_8007147C, but the stack slot holds 2, so +0x28 fills the third vector slot at
        /// the callee's SP+0x20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800714C0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = (c.SP - 0x20);
            c.V0 = 0x2;
            c.A3 = 0x1;
            mem.WriteU32((uint)(c.SP + 0x18), c.RA);
            mem.WriteU32((uint)(c.SP + 0x10), c.V0);
            c.RA = 0x800714D8;
            func_80071058(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 0x18));
            c.SP = (c.SP + 0x20);
            return;
        }

        /// <summary>
        /// Its body matches func_80071010: nothing happens for a zero A2; otherwise +0x10 and +0x18
        /// are zeroed, +0x14 is stamped and the three halfwords at A3 are widened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800714E8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            if (c.A2 != 0)
            {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32((uint)(c.V0 + 0x13DC));
                mem.WriteU32((uint)(c.A2 + 0x18), 0);
                mem.WriteU32((uint)(c.A2 + 0x10), 0);
                mem.WriteU32((uint)(c.A2 + 0x14), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x28), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3 + 2));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x2C), c.V0);
                c.V0 = mem.ReadU16((uint)(c.A3 + 4));
                c.V0 = (uint)(short)(c.V0);
                mem.WriteU32((uint)(c.A2 + 0x30), c.V0);
            }
        }
    }
}
