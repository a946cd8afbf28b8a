/*
 * Moves the object whose data sits at the global block 1948 bytes below the fixed base, in steps,
 * until a test routine stops returning 10 or 12 or fifteen tries have run; the same file also
 * holds routines that push 16-bit coordinates outward. Every method takes its arguments in the A
 * registers of the shared CpuContext, keeps callee-saved registers and RA in a frame cut from SP
 * in emulated memory, and returns results through memory. func_800540B0 loops over a table of
 * entries and func_8005431C handles a single entry passed in by its caller. Both build six 76-byte
 * records on the stack and run func_8004F2FC, and on result 12 they derive a push vector and pass
 * it to func_800544AC. func_800544AC applies that vector, re-runs the test and shrinks the vector;
 * it uses func_80053FE8's midpoint differences to set a direction. func_80053F00 picks
 * func_80053E20 or func_80053E90 from two global halfwords.
 */
#pragma warning disable CS0649

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Reads eight sign-extended halfwords at A0+0 through A0+28 and handles them as four
        /// pairs: +0 with +8, +4 with +12, +16 with +24 and +20 with +28. Each first member becomes
        /// first - 2*(second - first), so it moves away from its partner to three times the
        /// original distance. The second members are left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80053E20(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 8));
            c.V1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0));
            c.A1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 12));
            c.A2 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 4));
            c.A3 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 16));
            // Worked case for the +0/+8 pair: with +0 = 10 and +8 = 30 the doubled gap is 40, so
            // +0 becomes 10 - 40 = -30. It now sits 60 from +8, where it was 20 away.
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 << 1);
            c.V1 = unchecked(c.V1 - c.V0);
            mem.WriteU16(c.A0, unchecked((ushort)c.V1));
            c.V1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 24));
            c.A1 = unchecked(c.A1 - c.A2);
            c.A1 = unchecked(c.A1 << 1);
            c.A2 = unchecked(c.A2 - c.A1);
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 28));
            c.A1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 20));
            c.SP = unchecked(c.SP - 32);
            // The stores keep only the low 16 bits, so any result outside the short range wraps
            // with no error.
            mem.WriteU16(c.A0 + 4, unchecked((ushort)c.A2));
            c.V1 = unchecked(c.V1 - c.A3);
            c.V1 = unchecked(c.V1 << 1);
            c.A3 = unchecked(c.A3 - c.V1);
            c.V0 = unchecked(c.V0 - c.A1);
            c.V0 = unchecked(c.V0 << 1);
            c.A1 = unchecked(c.A1 - c.V0);
            mem.WriteU16(c.A0 + 16, unchecked((ushort)c.A3));
            mem.WriteU16(c.A0 + 20, unchecked((ushort)c.A1));
            c.SP = unchecked(c.SP + 32);
        }

        /// <summary>
        /// Counterpart of func_80053E20 for the same four pairs. Each second member (+8, +12, +24,
        /// +28) becomes second + 2*(second - first), and the first members are not changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80053E90(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 8));
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0));
            c.A2 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 12));
            c.V1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 4));
            c.A3 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 24));
            // Worked case: with +0 = 10 and +8 = 30, +8 becomes 30 + 2*20 = 70, which puts it
            // three times as far from +0 as before.
            c.V0 = unchecked(c.A1 - c.V0);
            c.V0 = unchecked(c.V0 << 1);
            c.A1 = unchecked(c.A1 + c.V0);
            mem.WriteU16(c.A0 + 8, unchecked((ushort)c.A1));
            c.A1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 16));
            c.V1 = unchecked(c.A2 - c.V1);
            c.V1 = unchecked(c.V1 << 1);
            c.A2 = unchecked(c.A2 + c.V1);
            c.V1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 28));
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 20));
            c.SP = unchecked(c.SP - 32);
            mem.WriteU16(c.A0 + 12, unchecked((ushort)c.A2));
            c.A1 = unchecked(c.A3 - c.A1);
            c.A1 = unchecked(c.A1 << 1);
            c.A3 = unchecked(c.A3 + c.A1);
            c.V0 = unchecked(c.V1 - c.V0);
            c.V0 = unchecked(c.V0 << 1);
            c.V1 = unchecked(c.V1 + c.V0);
            mem.WriteU16(c.A0 + 24, unchecked((ushort)c.A3));
            mem.WriteU16(c.A0 + 28, unchecked((ushort)c.V1));
            c.SP = unchecked(c.SP + 32);
        }

        /// <summary>
        /// Takes an object in A0 and keeps both it (S1) and the pointer stored in its first word
        /// (S0) across the calls. Depending on the halfword at the fixed base minus 1884, and only
        /// when S0 is the global block at base minus 1948, it extends coordinates through
        /// func_80053E20 or func_80053E90. In every case it then calls func_8005466C with the
        /// object and that pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80053F00(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = unchecked(c.SP - 32);
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.S1);
            c.A0 = 2148270080u;
            c.A0 = unchecked(c.A0 - 1884);
            // Clears the word at offset 524 of the pointed-to data before any branch, so this
            // happens on every path.
            mem.WriteU32(c.S0 + 524, 0);
            c.V1 = unchecked((uint)mem.ReadU16(c.A0));
            c.V0 = 2;
            // The first adjustment needs the mode halfword to be 2 or 64. For any other value the
            // code jumps to L0 with V0 already set to 3, so it can test for 3 straight away.
            if (c.V1 == c.V0)
            {
                c.V0 = 64;
            }
            else
            {
                c.V0 = 64;
                if (c.V1 != c.V0)
                {
                    c.V0 = 3;
                    goto L0;
                }
                c.V0 = 3;
            }
            c.V0 = 2148270080u;
            c.V0 = unchecked((uint)mem.ReadU16(c.V0 - 1878));
            // Subtracting 2 and then doing an unsigned compare with 3 accepts only the values 2, 3
            // and 4. A value of 1 wraps to 0xFFFFFFFF, which fails the test.
            c.V0 = unchecked(c.V0 - 2);
            c.V0 = (c.V0 < 3) ? 1u : 0;
            if (c.V0 == 0)
            {
                c.V0 = unchecked(c.A0 - 64);
            }
            else
            {
                c.V0 = unchecked(c.A0 - 64);
                // A0 still holds base minus 1884, so A0 - 64 is the block at base minus 1948. The
                // shift is applied only when the object's pointer refers to that block.
                if (c.S0 == c.V0)
                {
                    c.A0 = 2148270080u;
                    // The coordinates that get moved lie 4 bytes past the pointer stored at base
                    // minus 1596.
                    c.A0 = unchecked((uint)mem.ReadU32(c.A0 - 1596));
                    c.A0 = unchecked(c.A0 + 4);
                    c.RA = 2147827568u;
                    func_80053E20(c, m);
                }
            }
            // Reloads the address and reads the mode halfword again after the optional call, and
            // the second check compares against that new value.
            c.A0 = 2148270080u;
            c.A0 = unchecked(c.A0 - 1884);
            c.V1 = unchecked((uint)mem.ReadU16(c.A0));
            c.V0 = 3;
            // The second adjustment needs the mode halfword to be 3 or 65. The range check and the
            // pointer check that follow are the same as for the first adjustment.
            L0:
            if (c.V1 == c.V0)
            {
                c.V0 = 65;
            }
            else
            {
                c.V0 = 65;
                if (c.V1 != c.V0)
                {
                    goto L1;
                }
            }
            c.V0 = 2148270080u;
            c.V0 = unchecked((uint)mem.ReadU16(c.V0 - 1878));
            c.V0 = unchecked(c.V0 - 2);
            c.V0 = (c.V0 < 3) ? 1u : 0;
            if (c.V0 == 0)
            {
                c.V0 = unchecked(c.A0 - 64);
            }
            else
            {
                c.V0 = unchecked(c.A0 - 64);
                if (c.S0 == c.V0)
                {
                    c.A0 = 2148270080u;
                    c.A0 = unchecked((uint)mem.ReadU32(c.A0 - 1596));
                    c.A0 = unchecked(c.A0 + 4);
                    c.RA = 2147827652u;
                    func_80053E90(c, m);
                }
            }
            // Every path reaches this call, whether zero, one or two adjustments were made.
            L1:
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 2147827664u;
            func_8005466C(c, m);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = unchecked(c.SP + 32);
            return;
        }

        /// <summary>
        /// Computes, for two shorts-based structures at A0 and A1, the midpoint of each pair
        /// (+0,+24), (+2,+26) and (+4,+28). It writes A's midpoints minus B's midpoints as three
        /// 32-bit words to A2, A2+4 and A2+8. The stack slots hold scratch values only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80053FE8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A3 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0));
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 24));
            c.SP = unchecked(c.SP - 32);
            c.A3 = unchecked(c.A3 + c.V0);
            // The arithmetic shift rounds toward negative infinity, so a sum of -3 gives -2 and a
            // sum of 3 gives 1.
            c.A3 = unchecked((uint)((int)c.A3 >> 1));
            mem.WriteU32(c.SP + 0, c.A3);
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 2));
            c.V1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 26));
            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            mem.WriteU32(c.SP + 4, c.V0);
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 4));
            c.V1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A0 + 28));
            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            mem.WriteU32(c.SP + 8, c.V0);
            c.A0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A1));
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A1 + 24));
            c.A0 = unchecked(c.A0 + c.V0);
            c.A0 = unchecked((uint)((int)c.A0 >> 1));
            mem.WriteU32(c.SP + 16, c.A0);
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A1 + 2));
            c.V1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A1 + 26));
            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            mem.WriteU32(c.SP + 20, c.V0);
            c.V0 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A1 + 4));
            c.V1 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A1 + 28));
            // Worked case for x: A's +0 = 10 and +24 = 20 give 15, and B's give (4+6)>>1 = 5, so
            // the word written to A2 is 10.
            c.A3 = unchecked(c.A3 - c.A0);
            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            mem.WriteU32(c.SP + 24, c.V0);
            mem.WriteU32(c.A2, c.A3);
            c.V0 = mem.ReadU32(c.SP + 4);
            c.V1 = mem.ReadU32(c.SP + 20);
            c.V0 = unchecked(c.V0 - c.V1);
            mem.WriteU32(c.A2 + 4, c.V0);
            c.V0 = mem.ReadU32(c.SP + 8);
            c.V1 = mem.ReadU32(c.SP + 24);
            c.V0 = unchecked(c.V0 - c.V1);
            mem.WriteU32(c.A2 + 8, c.V0);
            c.SP = unchecked(c.SP + 32);
        }

        /// <summary>
        /// Takes an object in A0 (kept in S1) and tests it against each entry of a pointer table
        /// whose length is the word at GP+1236. The test is func_8004F2FC; result 11 resets the
        /// object and result 12 first pushes the global block apart from the entry through
        /// func_800544AC. Any other result skips to the next entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800540B0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = unchecked(c.SP - 832);
            mem.WriteU32(c.SP + 812, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 824, c.S4);
            c.S4 = 5;
            c.V1 = unchecked(c.SP + 396);
            c.V0 = unchecked(c.SP + 744);
            mem.WriteU32(c.SP + 828, c.RA);
            mem.WriteU32(c.SP + 820, c.S3);
            mem.WriteU32(c.SP + 816, c.S2);
            mem.WriteU32(c.SP + 808, c.S0);
            // Builds six 76-byte records from SP+16 up to SP+396. Each record's first word points
            // to its own 40-byte buffer, from SP+544 for the first to SP+744 for the last. S4
            // counts down from 5 to -1, which gives six stores. The buffers end at SP+784, where
            // the three-word push vector is kept.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                mem.WriteU32(c.V1, c.V0);
                c.V1 = unchecked(c.V1 - 76);
                c.S4 = unchecked(c.S4 - 1);
                if (((int)c.S4 < 0))
                {
                    break;
                }
                c.V0 = unchecked(c.V0 - 40);
            }
            c.V0 = unchecked(c.V0 - 40);
            c.S0 = 2148270080u;
            c.S0 = unchecked(c.S0 - 1948);
            c.A0 = c.S0;
            c.A1 = 8;
            c.A2 = 20;
            c.RA = 2147827976u;
            // Called with the global block and the arguments 8 and 20. func_800544AC makes the
            // same call each time it moves the block.
            func_80053194(c, m);
            c.A0 = 2148270080u;
            c.A0 = unchecked((uint)mem.ReadU32(c.A0 - 1596));
            c.A2 = 2148270080u;
            c.A2 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A2 - 1452));
            c.A1 = unchecked(c.SP + 16);
            c.A0 = unchecked(c.A0 + 4);
            c.RA = 2147828004u;
            // Fills the records at SP+16 from the data 4 bytes past the pointer at base minus
            // 1596, using the signed halfword at base minus 1452.
            func_80050C4C(c, m);
            c.V0 = mem.ReadU32(c.GP + 1236);
            c.S4 = 0;
            // With a zero or negative count no entry is tested, but the block pointer is stored in
            // either case.
            if (((int)c.V0 <= 0))
            {
                // SP+472 is offset 456 from the records at SP+16. func_800544AC reads the block
                // pointer from there.
                mem.WriteU32(c.SP + 472, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 472, c.S0);
                // S2 walks the table one 4-byte pointer at a time. Each entry's word at +116 is
                // the item that gets tested and pushed.
                c.S2 = unchecked((uint)(2148139008 + (11844u)));
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S2);
                    c.A3 = mem.ReadU32(c.V0 + 116);
                    c.A0 = c.S1;
                    c.A1 = 0;
                    c.A2 = unchecked(c.SP + 16);
                    c.RA = 2147828056u;
                    func_8004F2FC(c, m);
                    c.V1 = c.V0;
                    c.V0 = 10;
                    // Result dispatch: 10, anything below 10 and anything above 12 go straight to
                    // L4. Result 11 resets the object and result 12 goes to L0.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = ((int)c.V1 < 10) ? 1u : 0;
                    }
                    else
                    {
                        c.V0 = ((int)c.V1 < 10) ? 1u : 0;
                        if (c.V0 != 0)
                        {
                            c.V0 = 11;
                        }
                        else
                        {
                            c.V0 = 11;
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 12;
                            }
                            else
                            {
                                c.V0 = 12;
                                if (c.V1 != c.V0)
                                {
                                    goto L4;
                                }
                                goto L0;
                            }
                            // Result 11: clears words +4 and +12 of the object and stores the
                            // entry's item at +8, then goes to func_80052508 without any push.
                            mem.WriteU32(c.S1 + 4, 0);
                            c.V0 = mem.ReadU32(c.S2);
                            c.V0 = mem.ReadU32(c.V0 + 116);
                            c.A0 = c.S1;
                            mem.WriteU32(c.S1 + 12, 0);
                            mem.WriteU32(c.S1 + 8, c.V0);
                            goto L3;
                            L0:
                            c.V0 = mem.ReadU32(c.S2);
                            c.A0 = mem.ReadU32(c.V0 + 116);
                            c.RA = 2147828156u;
                            // Result 12: S3 receives the data func_8004F3F8 returns for the
                            // entry's item, and its word at +88 and its words at +8 and +12 decide
                            // how the push vector is formed.
                            func_8004F3F8(c, m);
                            c.S3 = c.V0;
                            c.V1 = 2148139008u;
                            c.V1 = unchecked((uint)mem.ReadU32(c.V1 + 6484));
                            c.V0 = mem.ReadU32(c.S3 + 88);
                            c.V0 = unchecked(c.V0 & 14);
                            if (c.V0 != 0)
                            {
                                // S0 is twice the global word at base + 6484 and is the scale for
                                // every push component.
                                c.S0 = unchecked(c.V1 << 1);
                            }
                            else
                            {
                                c.S0 = unchecked(c.V1 << 1);
                                c.V1 = mem.ReadU32(c.S3 + 8);
                                c.A0 = 65536;
                                // The x value at S3+8 is compared by magnitude. A negative value
                                // is negated first, so both -70000 and 70000 pass the > 65536
                                // test.
                                if (((int)c.V1 >= 0))
                                {
                                    c.V0 = c.V1;
                                }
                                else
                                {
                                    c.V0 = c.V1;
                                    c.V0 = unchecked(0u - c.V0);
                                }
                                c.V0 = (((int)c.A0 < (int)c.V0)) ? 1u : 0;
                                if (c.V0 != 0)
                                {
                                    var prod_1 = (long)(int)unchecked(c.S0) * (long)(int)unchecked(c.V1);
                                    c.LO = (uint)prod_1;
                                    c.HI = (uint)(prod_1 >> 32);
                                }
                                else
                                {
                                    var prod_2 = (long)(int)unchecked(c.S0) * (long)(int)unchecked(c.V1);
                                    c.LO = (uint)prod_2;
                                    c.HI = (uint)(prod_2 >> 32);
                                    c.V0 = mem.ReadU32(c.S3 + 12);
                                    // This second test on S3+12 is a signed compare with no
                                    // magnitude step, so a large negative value here falls through
                                    // to L1.
                                    c.V0 = (((int)c.A0 < (int)c.V0)) ? 1u : 0;
                                    if (c.V0 == 0)
                                    {
                                        goto L1;
                                    }
                                }
                                // Direct vector: x = S0*[S3+8] and z = S0*[S3+12], keeping the low
                                // 32 bits of each product. SP+788 is not written on this path.
                                c.T0 = c.LO;
                                mem.WriteU32(c.SP + 784, c.T0);
                                c.V0 = mem.ReadU32(c.S3 + 12);
                                var prod_3 = (long)(int)unchecked(c.S0) * (long)(int)unchecked(c.V0);
                                c.LO = (uint)prod_3;
                                c.HI = (uint)(prod_3 >> 32);
                                c.T0 = c.LO;
                                mem.WriteU32(c.SP + 792, c.T0);
                                goto L2;
                            }
                            // Reached when any of the flags in mask 14 is set, or when both values
                            // are small. The push becomes the midpoint difference between the
                            // global data and the entry's item, taken from func_80053FE8.
                            L1:
                            c.V0 = mem.ReadU32(c.S2);
                            c.A0 = 2148270080u;
                            c.A0 = unchecked((uint)mem.ReadU32(c.A0 - 1596));
                            c.A1 = mem.ReadU32(c.V0 + 116);
                            c.A2 = unchecked(c.SP + 784);
                            c.A0 = unchecked(c.A0 + 4);
                            c.A1 = unchecked(c.A1 + 4);
                            c.RA = 2147828304u;
                            func_80053FE8(c, m);
                            c.V0 = mem.ReadU32(c.SP + 784);
                            var prod_4 = (long)(int)unchecked(c.V0) * (long)(int)unchecked(c.S0);
                            c.LO = (uint)prod_4;
                            c.HI = (uint)(prod_4 >> 32);
                            c.V0 = mem.ReadU32(c.SP + 792);
                            c.T1 = c.LO;
                            var prod_5 = (long)(int)unchecked(c.V0) * (long)(int)unchecked(c.S0);
                            c.LO = (uint)prod_5;
                            c.HI = (uint)(prod_5 >> 32);
                            // The vertical component is set to zero, so this push acts only in x
                            // and z.
                            mem.WriteU32(c.SP + 788, 0);
                            // Scaled by S0 and then by 65536: with a difference of 5 and S0 = 6, x
                            // becomes 30 << 16 = 1966080.
                            c.V0 = unchecked(c.T1 << 16);
                            mem.WriteU32(c.SP + 784, c.V0);
                            c.V1 = c.LO;
                            c.V0 = unchecked(c.V1 << 16);
                            mem.WriteU32(c.SP + 792, c.V0);
                            L2:
                            c.V0 = mem.ReadU32(c.S2);
                            c.A2 = mem.ReadU32(c.V0 + 116);
                            c.A0 = c.S1;
                            c.A1 = unchecked(c.SP + 16);
                            c.A3 = unchecked(c.SP + 784);
                            c.RA = 2147828388u;
                            func_800544AC(c, m);
                            // After the push, the object is reset the same way as for result 11,
                            // with +4 and +12 cleared and the entry's item stored at +8.
                            mem.WriteU32(c.S1 + 4, 0);
                            c.V0 = mem.ReadU32(c.S2);
                            c.V0 = mem.ReadU32(c.V0 + 116);
                            mem.WriteU32(c.S1 + 12, 0);
                            mem.WriteU32(c.S1 + 8, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 88);
                            c.V0 = unchecked(c.V0 & 14);
                            // If any flag in mask 14 is set, the three words at +32, +36 and +40
                            // of the object are also zeroed before func_80052508.
                            if (c.V0 == 0)
                            {
                                c.A0 = c.S1;
                            }
                            else
                            {
                                c.A0 = c.S1;
                                mem.WriteU32(c.S1 + 32, 0);
                                mem.WriteU32(c.S1 + 36, 0);
                                mem.WriteU32(c.S1 + 40, 0);
                            }
                            L3:
                            c.RA = 2147828452u;
                            func_80052508(c, m);
                        }
                    }
                    L4:
                    c.V0 = mem.ReadU32(c.GP + 1236);
                    c.S4 = unchecked(c.S4 + 1);
                    c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S2 = unchecked(c.S2 + 4);
                }
                c.S2 = unchecked(c.S2 + 4);
            }
            c.RA = mem.ReadU32(c.SP + 828);
            c.S4 = mem.ReadU32(c.SP + 824);
            c.S3 = mem.ReadU32(c.SP + 820);
            c.S2 = mem.ReadU32(c.SP + 816);
            c.S1 = mem.ReadU32(c.SP + 812);
            c.S0 = mem.ReadU32(c.SP + 808);
            c.SP = unchecked(c.SP + 832);
            return;
        }

        /// <summary>
        /// Handles a single item given in A0 (kept in S2), with a caller-supplied block in A1 (kept
        /// in S1) whose words at +0 and +8 can set the push directly. The test state is a local
        /// structure at SP+16, prepared by func_8004C1B8, and the six records start at SP+120.
        /// Result 11 or 12 ends with func_80052508 on that local structure, and every other result
        /// returns at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005431C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = unchecked(c.SP - 928);
            mem.WriteU32(c.SP + 912, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 908, c.S1);
            c.S1 = c.A1;
            c.A0 = unchecked(c.SP + 16);
            mem.WriteU32(c.SP + 920, c.RA);
            mem.WriteU32(c.SP + 916, c.S3);
            mem.WriteU32(c.SP + 904, c.S0);
            c.RA = 2147828548u;
            func_8004C1B8(c, m);
            c.A0 = 5;
            c.V1 = unchecked(c.SP + 500);
            c.V0 = unchecked(c.SP + 848);
            // Same layout as in func_800540B0, moved up: the records run from SP+120 to SP+500,
            // their buffers from SP+648 to SP+848, and the push vector is at SP+888.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                mem.WriteU32(c.V1, c.V0);
                c.V1 = unchecked(c.V1 - 76);
                c.A0 = unchecked(c.A0 - 1);
                if (((int)c.A0 < 0))
                {
                    break;
                }
                c.V0 = unchecked(c.V0 - 40);
            }
            c.V0 = unchecked(c.V0 - 40);
            c.S3 = 2148270080u;
            c.S3 = unchecked(c.S3 - 1596);
            c.A0 = mem.ReadU32(c.S3);
            c.A2 = 2148270080u;
            c.A2 = unchecked((uint)(short)(ushort)mem.ReadU16(c.A2 - 1452));
            c.S0 = unchecked(c.SP + 120);
            c.A1 = c.S0;
            c.A0 = unchecked(c.A0 + 4);
            c.RA = 2147828616u;
            func_80050C4C(c, m);
            c.A0 = unchecked(c.SP + 16);
            c.A1 = 0;
            c.A2 = c.S0;
            c.A3 = c.S2;
            c.V0 = unchecked(c.S3 - 352);
            // SP+576 is record offset 456, where func_800544AC expects the block pointer. S3 - 352
            // equals base minus 1948.
            mem.WriteU32(c.SP + 576, c.V0);
            c.RA = 2147828644u;
            func_8004F2FC(c, m);
            c.V1 = c.V0;
            c.V0 = 10;
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)c.V1 < 10) ? 1u : 0;
            }
            else
            {
                c.V0 = ((int)c.V1 < 10) ? 1u : 0;
                if (c.V0 != 0)
                {
                    c.V0 = 11;
                }
                else
                {
                    c.V0 = 11;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 12;
                    }
                    else
                    {
                        c.V0 = 12;
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 65536;
                            goto L2;
                        }
                        // A0 is set on both branches: 65536 is the limit for result 12, and the
                        // other path returns through L2.
                        c.A0 = 65536;
                        c.V0 = 2148139008u;
                        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 6484));
                        c.V1 = mem.ReadU32(c.S1);
                        c.S0 = unchecked(c.V0 << 1);
                        // Unlike func_800540B0, this test on the caller's x word is signed and
                        // takes no magnitude, so any negative x goes on to the z test.
                        c.V0 = (((int)c.A0 < (int)c.V1)) ? 1u : 0;
                        if (c.V0 != 0)
                        {
                            var prod_1 = (long)(int)unchecked(c.S0) * (long)(int)unchecked(c.V1);
                            c.LO = (uint)prod_1;
                            c.HI = (uint)(prod_1 >> 32);
                        }
                        else
                        {
                            var prod_2 = (long)(int)unchecked(c.S0) * (long)(int)unchecked(c.V1);
                            c.LO = (uint)prod_2;
                            c.HI = (uint)(prod_2 >> 32);
                            c.V0 = mem.ReadU32(c.S1 + 8);
                            c.V0 = (((int)c.A0 < (int)c.V0)) ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                c.A1 = unchecked(c.S2 + 4);
                                goto L0;
                            }
                            // A1 is set here as well, but on this path it is not used, because the
                            // code goes straight to the stores and then to L1.
                            c.A1 = unchecked(c.S2 + 4);
                        }
                        c.T0 = c.LO;
                        mem.WriteU32(c.SP + 888, c.T0);
                        c.V0 = mem.ReadU32(c.S1 + 8);
                        var prod_3 = (long)(int)unchecked(c.S0) * (long)(int)unchecked(c.V0);
                        c.LO = (uint)prod_3;
                        c.HI = (uint)(prod_3 >> 32);
                        c.T0 = c.LO;
                        mem.WriteU32(c.SP + 896, c.T0);
                        goto L1;
                        // Both words are small, so the push comes from the midpoint difference
                        // between the global data and the item, with y cleared and x and z scaled
                        // by S0 and then by 65536.
                        L0:
                        c.A0 = mem.ReadU32(c.S3);
                        c.A2 = unchecked(c.SP + 888);
                        c.A0 = unchecked(c.A0 + 4);
                        c.RA = 2147828780u;
                        func_80053FE8(c, m);
                        c.V0 = mem.ReadU32(c.SP + 888);
                        var prod_4 = (long)(int)unchecked(c.V0) * (long)(int)unchecked(c.S0);
                        c.LO = (uint)prod_4;
                        c.HI = (uint)(prod_4 >> 32);
                        c.V0 = mem.ReadU32(c.SP + 896);
                        c.T1 = c.LO;
                        var prod_5 = (long)(int)unchecked(c.V0) * (long)(int)unchecked(c.S0);
                        c.LO = (uint)prod_5;
                        c.HI = (uint)(prod_5 >> 32);
                        mem.WriteU32(c.SP + 892, 0);
                        c.V0 = unchecked(c.T1 << 16);
                        mem.WriteU32(c.SP + 888, c.V0);
                        c.V1 = c.LO;
                        c.V0 = unchecked(c.V1 << 16);
                        mem.WriteU32(c.SP + 896, c.V0);
                        L1:
                        c.A0 = unchecked(c.SP + 16);
                        c.A1 = unchecked(c.SP + 120);
                        c.A2 = c.S2;
                        c.A3 = unchecked(c.SP + 888);
                        c.RA = 2147828856u;
                        func_800544AC(c, m);
                    }
                    // Used for both result 11 and result 12: the local structure's +4 and +12 are
                    // cleared and the item is stored at +8 before func_80052508.
                    c.A0 = unchecked(c.SP + 16);
                    mem.WriteU32(c.SP + 20, 0);
                    mem.WriteU32(c.SP + 24, c.S2);
                    mem.WriteU32(c.SP + 28, 0);
                    c.RA = 2147828876u;
                    func_80052508(c, m);
                }
            }
            L2:
            c.RA = mem.ReadU32(c.SP + 920);
            c.S3 = mem.ReadU32(c.SP + 916);
            c.S2 = mem.ReadU32(c.SP + 912);
            c.S1 = mem.ReadU32(c.SP + 908);
            c.S0 = mem.ReadU32(c.SP + 904);
            c.SP = unchecked(c.SP + 928);
            return;
        }

        /// <summary>
        /// Moves the block whose pointer is at A1+456 by the vector at A3 (x at +0, z at +8) and
        /// re-runs func_8004F2FC with A0, the records at A1 and the item in A2. It repeats until
        /// the result is 11 or fifteen tries have run. If the loop ends without 11, A0's direction
        /// words at +16..+24 are set from the block's offset to the item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800544AC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = unchecked(c.SP - 64);
            mem.WriteU32(c.SP + 40, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 36, c.S1);
            c.S1 = c.A1;
            mem.WriteU32(c.SP + 52, c.S5);
            c.S5 = c.A2;
            mem.WriteU32(c.SP + 32, c.S0);
            c.S0 = c.A3;
            mem.WriteU32(c.SP + 48, c.S4);
            c.S4 = 0;
            mem.WriteU32(c.SP + 44, c.S3);
            c.S3 = 0;
            mem.WriteU32(c.SP + 56, c.RA);
            c.V0 = c.S3;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // V0 holds the try count before it is incremented. The loop body runs for counts 0
                // to 14, and the exit through L3 comes when the count reaches 15.
                c.V0 = (((int)c.V0 < 15)) ? 1u : 0;
                if (c.V0 == 0)
                {
                    c.S3 = unchecked(c.S3 + 1);
                    goto L3;
                }
                c.S3 = unchecked(c.S3 + 1);
                // Adds the vector's x and z to the block's words at +16 and +24. Y is never
                // changed here.
                c.A0 = mem.ReadU32(c.S1 + 456);
                c.V1 = mem.ReadU32(c.S0);
                c.V0 = mem.ReadU32(c.A0 + 16);
                c.V0 = unchecked(c.V0 + c.V1);
                mem.WriteU32(c.A0 + 16, c.V0);
                c.A1 = mem.ReadU32(c.S1 + 456);
                c.V1 = mem.ReadU32(c.S0 + 8);
                c.V0 = mem.ReadU32(c.A1 + 24);
                c.A0 = 0;
                c.V0 = unchecked(c.V0 + c.V1);
                mem.WriteU32(c.A1 + 24, c.V0);
                c.RA = 2147829032u;
                func_8004D6BC(c, m);
                c.A0 = mem.ReadU32(c.S1 + 456);
                c.A1 = 8;
                c.A2 = 20;
                c.RA = 2147829048u;
                // In both callers, the pointer at +456 is the block at base minus 1948. So these
                // three calls rebuild the records from the same globals the caller used, now that
                // the block has moved.
                func_80053194(c, m);
                c.V0 = mem.ReadU32(c.S1 + 456);
                c.A0 = mem.ReadU32(c.V0 + 352);
                c.A2 = unchecked((uint)(short)(ushort)mem.ReadU16(c.V0 + 496));
                c.A1 = c.S1;
                c.A0 = unchecked(c.A0 + 4);
                c.RA = 2147829076u;
                func_80050C4C(c, m);
                c.A0 = c.S2;
                c.A1 = 0;
                c.A2 = c.S1;
                c.A3 = c.S5;
                c.RA = 2147829096u;
                func_8004F2FC(c, m);
                c.V1 = c.V0;
                c.V0 = 10;
                // Result 10 undoes the move and halves the vector. Result 12 keeps the move and
                // halves it. Result 11 stops the loop. Any other result keeps the move unchanged
                // for the next try.
                if (c.V1 == c.V0)
                {
                    c.V0 = ((int)c.V1 < 10) ? 1u : 0;
                }
                else
                {
                    c.V0 = ((int)c.V1 < 10) ? 1u : 0;
                    if (c.V0 != 0)
                    {
                        c.V0 = 11;
                        goto L2;
                    }
                    c.V0 = 11;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 12;
                        goto L0;
                    }
                    c.V0 = 12;
                    if (c.V1 != c.V0)
                    {
                        goto L2;
                    }
                    goto L1;
                }
                // Takes back the x and z just added, so the block returns to where it was before
                // this try.
                c.A0 = mem.ReadU32(c.S1 + 456);
                c.V1 = mem.ReadU32(c.S0);
                c.V0 = mem.ReadU32(c.A0 + 16);
                c.V0 = unchecked(c.V0 - c.V1);
                mem.WriteU32(c.A0 + 16, c.V0);
                c.A0 = mem.ReadU32(c.S1 + 456);
                c.V1 = mem.ReadU32(c.S0 + 8);
                c.V0 = mem.ReadU32(c.A0 + 24);
                c.V0 = unchecked(c.V0 - c.V1);
                mem.WriteU32(c.A0 + 24, c.V0);
                goto L1;
                L0:
                c.S4 = 1;
                goto L2;
                L1:
                c.V0 = mem.ReadU32(c.S0);
                c.V1 = mem.ReadU32(c.S0 + 8);
                c.V0 = unchecked((uint)((int)c.V0 >> 1));
                c.V1 = unchecked((uint)((int)c.V1 >> 1));
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU32(c.S0 + 8, c.V1);
                L2:
                if (c.S4 != 0)
                {
                    break;
                }
                c.V0 = c.S3;
            }
            c.V0 = c.S3;
            L3:
            if (c.S4 != 0)
            {
                c.A1 = unchecked(c.S5 + 4);
            }
            else
            {
                // Used only when fifteen tries end without result 11. The midpoint difference
                // between the global data and the item is written into the stack scratch at
                // SP+16..SP+24.
                c.A1 = unchecked(c.S5 + 4);
                c.A0 = 2148270080u;
                c.A0 = unchecked((uint)mem.ReadU32(c.A0 - 1596));
                c.A2 = unchecked(c.SP + 16);
                c.A0 = unchecked(c.A0 + 4);
                c.RA = 2147829264u;
                func_80053FE8(c, m);
                c.A0 = unchecked(c.SP + 16);
                c.A1 = unchecked(c.S2 + 16);
                c.RA = 2147829276u;
                // Normalises that difference into A0+16..A0+24, and each component is then
                // multiplied by 16 through a left shift of 4.
                VectorNormal(c, m);
                c.V0 = mem.ReadU32(c.S2 + 16);
                c.V1 = mem.ReadU32(c.S2 + 20);
                c.A0 = mem.ReadU32(c.S2 + 24);
                c.V0 = unchecked(c.V0 << 4);
                c.V1 = unchecked(c.V1 << 4);
                c.A0 = unchecked(c.A0 << 4);
                mem.WriteU32(c.S2 + 16, c.V0);
                mem.WriteU32(c.S2 + 20, c.V1);
                mem.WriteU32(c.S2 + 24, c.A0);
                // Clears the word at A0+96 as the last step on this path. The success path leaves
                // it unchanged.
                mem.WriteU32(c.S2 + 96, 0);
            }
            c.RA = mem.ReadU32(c.SP + 56);
            c.S5 = mem.ReadU32(c.SP + 52);
            c.S4 = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = unchecked(c.SP + 64);
            return;
        }
    }
}
