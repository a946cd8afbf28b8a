/*
 * Manages a pool of 52-byte nodes and answers index lookups on tables reached through global
 * pointers. The pool's base word is at GP + 1916 and its end at GP + 2400. Free nodes form a
 * singly linked list through each node's first word, headed at GP + 2644 and counted at GP + 2968;
 * the builders thread this list, the allocator pops from it and the release routines push back
 * onto it. Node numbers become addresses as base + 52·n, and a number above 32767 means no node. A
 * reset routine zeroes a set of globals, including the shared three-word position buffer at
 * 2148270080 + 7380.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Picks a byte from record A0 of the 32-byte table whose pointer sits at + 64 of the block
        /// named by GP + 156. The choice depends on where (A1, A2), read as signed 16-bit values,
        /// lies relative to the record's halfwords at + 4 and + 8. Two of the bytes at + 23, + 25,
        /// + 27 and + 29 are tried in an order set by that position, with 255 meaning absent. When
        /// both tried bytes are 255, V0 returns byte + 14.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002AF34(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 156u);
            c.V1 = a.ReadU32(c.V0 + 64u);
            c.V0 = c.A0 << 5;
            c.A3 = c.V0 + c.V1;
            c.T1 = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A1 = c.A1 << 16;
            c.V1 = (uint)((int)c.A1 >> 16);
            // There are four paths. A1 greater than + 4 selects byte + 29, otherwise + 25; A2
            // greater than + 8 selects + 27, otherwise + 23. Equal values count as not greater.
            c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) goto loc_2AFC4;
            c.V0 = c.A2 << 16;
            c.T0 = (uint)(short)a.ReadU16(c.A3 + 8u);
            c.A2 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) goto loc_2AF90;
            c.V0 = c.A2 - c.T0;
            c.V1 = c.V1 - c.T1;
            if ((int)c.V1 >= 0) goto loc_2AF74;
            c.V1 = 0u - c.V1;
        loc_2AF74:
            if ((int)c.V0 >= 0) goto loc_2AF80;
            c.V0 = 0u - c.V0;
        loc_2AF80:
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.V0 = 255u;
            if (c.V1 == 0u) goto loc_2AFFC;
            c.V1 = a.ReadU8(c.A3 + 27u);
            goto loc_2B00C;
        loc_2AFFC:
            c.V1 = a.ReadU8(c.A3 + 29u);
            goto loc_2B0A4;
        // Example: with + 4 = 100, + 8 = 200, A1 = 150 and A2 = 180, this path is taken. The
        // distances 50 and 20 make the compare false, so + 29 is tried first, then + 23, then +
        // 14.
        loc_2AF90:
            c.V0 = c.A2 - c.T0;
            c.V1 = c.V1 - c.T1;
            if ((int)c.V1 >= 0) goto loc_2AFA8;
            c.V1 = 0u - c.V1;
        loc_2AFA8:
            if ((int)c.V0 >= 0) goto loc_2AFB4;
            c.V0 = 0u - c.V0;
        loc_2AFB4:
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.V0 = 255u;
            if (c.V1 == 0u) goto loc_2B02C;
            c.V1 = a.ReadU8(c.A3 + 23u);
        loc_2B00C:
            if (c.V1 != c.V0) goto loc_2B170;
            c.V0 = a.ReadU8(c.A3 + 29u);
            if (c.V0 != c.V1) goto loc_2B178;
            goto loc_2B150;
        loc_2B02C:
            c.V1 = a.ReadU8(c.A3 + 29u);
            if (c.V1 != c.V0) goto loc_2B170;
            goto loc_2B13C;
        loc_2AFC4:
            c.V0 = c.A2 << 16;
            c.T0 = (uint)(short)a.ReadU16(c.A3 + 8u);
            c.A2 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) goto loc_2B0C4;
            c.V0 = c.A2 - c.T0;
            c.V1 = c.V1 - c.T1;
            if ((int)c.V1 >= 0) goto loc_2B06C;
            c.V1 = 0u - c.V1;
        loc_2B06C:
            if ((int)c.V0 >= 0) goto loc_2B078;
            c.V0 = 0u - c.V0;
        loc_2B078:
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.V0 = 255u;
            if (c.V1 == 0u) goto loc_2B094;
            c.V1 = a.ReadU8(c.A3 + 27u);
            goto loc_2B0FC;
        loc_2B094:
            c.V1 = a.ReadU8(c.A3 + 25u);
        loc_2B0A4:
            if (c.V1 != c.V0) goto loc_2B170;
            c.V0 = a.ReadU8(c.A3 + 27u);
            if (c.V0 != c.V1) goto loc_2B178;
            goto loc_2B150;
        loc_2B0C4:
            c.V0 = c.A2 - c.T0;
            c.V1 = c.V1 - c.T1;
            if ((int)c.V1 >= 0) goto loc_2B0D0;
            c.V1 = 0u - c.V1;
        loc_2B0D0:
            if ((int)c.V0 >= 0) goto loc_2B0DC;
            c.V0 = 0u - c.V0;
        loc_2B0DC:
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.V0 = 255u;
            if (c.V1 == 0u) goto loc_2B124;
            c.V1 = a.ReadU8(c.A3 + 23u);
        loc_2B0FC:
            if (c.V1 != c.V0) goto loc_2B170;
            c.V0 = a.ReadU8(c.A3 + 25u);
            if (c.V0 != c.V1) goto loc_2B178;
            goto loc_2B150;
        loc_2B124:
            c.V1 = a.ReadU8(c.A3 + 25u);
            if (c.V1 != c.V0) goto loc_2B170;
        loc_2B13C:
            c.V0 = a.ReadU8(c.A3 + 23u);
            if (c.V0 != c.V1) goto loc_2B178;
        loc_2B150:
            c.V0 = a.ReadU32(c.GP + 156u);
            c.V1 = a.ReadU32(c.V0 + 64u);
            c.V0 = c.A0 << 5;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0 + 14u);
            goto loc_2B178;
        loc_2B170:
            c.V0 = c.V1;
        loc_2B178:
            return;
        }

        /// <summary>
        /// Builds the node pool over A1 bytes at A0. It stores A0 as the base, derives how many
        /// 52-byte nodes fit, and stores the end address and that count. It then threads every node
        /// onto the free list and returns the count in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B11C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 1321467904u;
            c.V0 = c.V0 | 60495u;
            ulong mult_tmp_0 = (ulong)c.A1 * (ulong)c.V0;
            c.LO = (uint)mult_tmp_0;
            c.HI = (uint)(mult_tmp_0 >> 32);
            a.WriteU32(c.GP + 1916u, c.A0);
            a.WriteU32(c.GP + 2644u, 0u);
            c.A2 = c.HI;
            // The high half of the product, shifted right by 4, gives V1. The next steps multiply
            // V1 by 52 through ((2V1 + V1)·4 + V1)·4 to place the end, so V1 = 10 puts the end at
            // A0 + 520. When V1 is 0 the end equals the base, the loop is skipped and 0 is
            // returned.
            c.V1 = c.A2 >> 4;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.A1 = c.A0 + c.V0;
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            a.WriteU32(c.GP + 2400u, c.A1);
            a.WriteU32(c.GP + 2968u, c.V1);
            if (c.V0 == 0u) goto loc_2B18C;
        loc_2B174:
            Interrupts.Poll(c, m);
            // Each pass makes the current node the head and stores the old head in its first word.
            // The list therefore ends up in reverse address order, and the first node's link is
            // the 0 stored above.
            c.V1 = a.ReadU32(c.GP + 2644u);
            c.V0 = c.A0;
            c.A0 = c.A0 + 52u;
            a.WriteU32(c.GP + 2644u, c.V0);
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            if (c.V0 == 0u) goto loc_2B188;
            a.WriteU32(c.A0 - 52u, c.V1);
            goto loc_2B174;
        loc_2B188:
            a.WriteU32(c.A0 - 52u, c.V1);
        loc_2B18C:
            c.V0 = a.ReadU32(c.GP + 2968u);
            return;
        }

        /// <summary>
        /// Grows the pool by A0 bytes. The new node count is (old end + A0 − base) divided as in
        /// the builder and capped at 32767. Nodes from the old end up to base + 52·count are pushed
        /// onto the free list, and the end and the free count are then updated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B18C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32(c.GP + 2400u);
            c.A3 = a.ReadU32(c.GP + 1916u);
            c.V0 = 1321467904u;
            c.V0 = c.V0 | 60495u;
            c.A0 = c.A1 + c.A0;
            c.A0 = c.A0 - c.A3;
            ulong mult_tmp_0 = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)mult_tmp_0;
            c.HI = (uint)(mult_tmp_0 >> 32);
            c.V0 = 32767u;
            c.T0 = c.HI;
            c.V1 = c.T0 >> 4;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.A0 = c.A1;
            // The cap keeps every node number within the 32767 limit that the number-to-address
            // conversions accept.
            if (c.V0 == 0u) goto loc_2B1EC;
            c.V1 = 32767u;
        loc_2B1EC:
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.A1 = c.A3 + c.V0;
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            c.A2 = 0u;
            // If the new end is not past the old end, nothing is pushed, but GP + 2400 is still
            // set to the new end.
            if (c.V0 == 0u) goto loc_2B238;
            c.A3 = c.A1;
        loc_2B21C:
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.GP + 2644u);
            c.V0 = c.A0;
            c.A0 = c.A0 + 52u;
            // A2 counts the pushed nodes so that the free count is raised once, after the loop.
            c.A2 = c.A2 + 1u;
            a.WriteU32(c.GP + 2644u, c.V0);
            c.V0 = (uint)(c.A0 < c.A3 ? 1 : 0);
            if (c.V0 == 0u) goto loc_2B234;
            a.WriteU32(c.A0 - 52u, c.V1);
            goto loc_2B21C;
        loc_2B234:
            a.WriteU32(c.A0 - 52u, c.V1);
        loc_2B238:
            c.V0 = a.ReadU32(c.GP + 2968u);
            a.WriteU32(c.GP + 2400u, c.A1);
            c.V0 = c.V0 + c.A2;
            a.WriteU32(c.GP + 2968u, c.V0);
            return;
        }

        /// <summary>
        /// Takes a node from the free list. It pops the head, lowers the free count and zeroes all
        /// 13 words of the node. It then sets the halfwords at + 0, + 18, + 40, + 42 and + 48 to
        /// 65535 and returns the node in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B224(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 2644u);
            c.SP = c.SP - 32u;
            // With an empty list, it calls func_8008F010 with a fixed address and 1 instead of
            // popping.
            if (c.A0 != 0u) goto loc_2B250;
            a.WriteU32(c.SP + 24u, c.RA);
            c.A0 = 2148466688u;
            c.A0 = c.A0 - 28352u;
            c.A1 = 1u;
            c.RA = 2147660544u;
            func_8008F010(c, m);
            goto loc_2B29C;
        loc_2B250:
            a.WriteU32(c.SP + 24u, c.RA);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU32(c.GP + 2968u);
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.GP + 2644u, c.V1);
            a.WriteU32(c.GP + 2968u, c.V0);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 4u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 8u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 12u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 16u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 20u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 24u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 28u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 32u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 36u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 40u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 44u, 0u);
            c.A2 = a.ReadU32(c.SP + 16u);
            a.WriteU32(c.A2 + 48u, 0u);
        loc_2B29C:
            c.V1 = a.ReadU32(c.SP + 16u);
            if (c.V1 == 0u) goto loc_2B320;
            c.V0 = 65535u;
            // 65535 is above 32767, which the number-to-address conversions here treat as no node.
            // The write at + 0 overwrites the low half of the link word that was just cleared.
            a.WriteU16(c.V1, (ushort)c.V0);
            a.WriteU16(c.V1 + 48u, (ushort)c.V0);
            a.WriteU16(c.V1 + 42u, (ushort)c.V0);
            a.WriteU16(c.V1 + 18u, (ushort)c.V0);
            a.WriteU16(c.V1 + 40u, (ushort)c.V0);
        loc_2B320:
            c.RA = a.ReadU32(c.SP + 24u);
            c.V0 = c.V1;
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Returns every node of the chain starting at A0 to the free list by following each node's
        /// first word. The next link is read before the push overwrites it, and each push adds one
        /// to the free count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B338(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.A0 == 0u) goto loc_2B374;
        loc_2B358:
            Interrupts.Poll(c, m);
            c.A1 = a.ReadU32(c.A0);
            if (c.A0 == 0u) goto loc_2B368;
            c.V1 = a.ReadU32(c.GP + 2644u);
            c.V0 = a.ReadU32(c.GP + 2968u);
            a.WriteU32(c.GP + 2644u, c.A0);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.A0, c.V1);
            a.WriteU32(c.GP + 2968u, c.V0);
        loc_2B368:
            c.A0 = c.A1;
            if (c.A0 != 0u) goto loc_2B358;
        loc_2B374:
            return;
        }

        /// <summary>
        /// Frees the chain starting at A0 together with the nodes that each chain node names. The
        /// halfword at + 46 names a companion node, with 0 or any value above 32767 meaning none.
        /// The companion's halfword at + 50, if nonzero, names one more node stored as its number
        /// plus 1, which is freed through func_8002B448.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B378(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            if (c.S1 == 0u) goto loc_2B440;
        loc_2B3B8:
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU16(c.S1 + 46u);
            c.V0 = 32767u;
            if (c.A0 == 0u) goto loc_2B408;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 != 0u) goto loc_2B40C;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.GP + 1916u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            // Example: + 46 = 3 puts the companion at base + 156. If its + 50 is 5, node 4 at base
            // + 208 is freed first, then the companion, then the chain node.
            c.S0 = c.V1 + c.V0;
            goto loc_2B414;
        loc_2B40C:
            c.S0 = 0u;
        loc_2B414:
            if (c.S0 == 0u) goto loc_2B408;
            c.A0 = a.ReadU16(c.S0 + 50u);
            if (c.A0 == 0u) goto loc_2B428;
            c.A0 = c.A0 - 1u;
            c.A0 = c.A0 & 65535u;
            c.RA = 2147660776u;
            func_8002B448(c, m);
        loc_2B428:
            c.V1 = a.ReadU32(c.GP + 2644u);
            c.V0 = a.ReadU32(c.GP + 2968u);
            a.WriteU32(c.GP + 2644u, c.S0);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.S0, c.V1);
            a.WriteU32(c.GP + 2968u, c.V0);
        loc_2B408:
            c.A0 = a.ReadU32(c.S1);
            if (c.S1 == 0u) goto loc_2B434;
            c.V1 = a.ReadU32(c.GP + 2644u);
            c.V0 = a.ReadU32(c.GP + 2968u);
            a.WriteU32(c.GP + 2644u, c.S1);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.S1, c.V1);
            a.WriteU32(c.GP + 2968u, c.V0);
        loc_2B434:
            c.S1 = c.A0;
            if (c.S1 != 0u) goto loc_2B3B8;
        loc_2B440:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Pushes node number A0, masked to 16 bits, onto the free list; a number above 32767 does
        /// nothing. Number 0 is not rejected here, because it maps to the pool base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B448(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = c.A0 & 65535u;
            c.V0 = 32767u;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 != 0u) goto loc_2B4D8;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.GP + 1916u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            // ((2n + n)·4 + n)·4 = 52n, so node 7 lies at base + 364.
            c.V0 = c.V0 << 2;
            c.A0 = c.V1 + c.V0;
            goto loc_2B4DC;
        loc_2B4D8:
            c.V0 = c.A0 << 1;
            c.A0 = 0u;
        loc_2B4DC:
            if (c.A0 == 0u) goto loc_2B49C;
            c.V1 = a.ReadU32(c.GP + 2644u);
            c.V0 = a.ReadU32(c.GP + 2968u);
            a.WriteU32(c.GP + 2644u, c.A0);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.A0, c.V1);
            a.WriteU32(c.GP + 2968u, c.V0);
        loc_2B49C:
            return;
        }

        /// <summary>
        /// Resets global state. It zeroes the sixteen words from GP + 992 to GP + 1052 and passes
        /// eight fixed regions, each with 0 and its byte length, to func_8008F0A0. The last 12-byte
        /// region is the buffer that func_8002B688 fills.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B4A4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 6720u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A1 = 0u;
            a.WriteU32(c.GP + 1032u, 0u);
            a.WriteU32(c.GP + 992u, 0u);
            a.WriteU32(c.GP + 996u, 0u);
            a.WriteU32(c.GP + 1000u, 0u);
            a.WriteU32(c.GP + 1004u, 0u);
            a.WriteU32(c.GP + 1008u, 0u);
            a.WriteU32(c.GP + 1012u, 0u);
            a.WriteU32(c.GP + 1016u, 0u);
            a.WriteU32(c.GP + 1020u, 0u);
            a.WriteU32(c.GP + 1024u, 0u);
            a.WriteU32(c.GP + 1028u, 0u);
            a.WriteU32(c.GP + 1036u, 0u);
            a.WriteU32(c.GP + 1040u, 0u);
            a.WriteU32(c.GP + 1044u, 0u);
            a.WriteU32(c.GP + 1048u, 0u);
            a.WriteU32(c.GP + 1052u, 0u);
            c.A2 = 16u;
            c.RA = 2147661056u;
            func_8008F0A0(c, m);
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 6736u;
            c.A1 = 0u;
            c.A2 = 16u;
            c.RA = 2147661076u;
            func_8008F0A0(c, m);
            c.A0 = 2148466688u;
            c.A0 = c.A0 - 22116u;
            c.A1 = 0u;
            c.A2 = 16u;
            c.RA = 2147661096u;
            func_8008F0A0(c, m);
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 6752u;
            c.A1 = 0u;
            c.A2 = 536u;
            c.RA = 2147661116u;
            func_8008F0A0(c, m);
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 7288u;
            c.A1 = 0u;
            c.A2 = 64u;
            c.RA = 2147661136u;
            func_8008F0A0(c, m);
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 7352u;
            c.A1 = 0u;
            c.A2 = 16u;
            c.RA = 2147661156u;
            func_8008F0A0(c, m);
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 7368u;
            c.A1 = 0u;
            c.A2 = 16u;
            c.RA = 2147661176u;
            func_8008F0A0(c, m);
            c.A0 = 2148270080u;
            c.A0 = c.A0 + 7380u;
            c.A1 = 0u;
            c.A2 = 12u;
            c.RA = 2147661196u;
            func_8008F0A0(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Reads the first word of 16-byte entry A0 in the table at + 72 behind the pointer at
        /// 2148139008 + 3500. It takes (low two bits + 1), doubles it if bit value 4 is set, and
        /// multiplies the result by 132. A word of 6 gives 3 · 2 = 6 and returns 792, and results
        /// range from 132 to 1056.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B59C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 3500u);
            c.V0 = a.ReadU32(c.V0 + 72u);
            c.A0 = c.A0 << 4;
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU32(c.A0);
            c.A0 = 2u;
            c.V1 = c.V0 & 3u;
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) goto loc_2B644;
            c.V1 = c.V1 + 1u;
            goto loc_2B650;
        loc_2B644:
            c.V1 = c.V1 + 1u;
            c.A0 = 1u;
        loc_2B650:
            long mult_tmp_0 = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)mult_tmp_0;
            c.HI = (uint)(mult_tmp_0 >> 32);
            c.V1 = c.LO;
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            return;
        }

        /// <summary>
        /// In 16-byte entry A0, bytes + 4 and + 5 index two 32-byte records, whose halfwords at + 4
        /// and + 8 go to func_80013BAC. The func_80034058 results for both bytes are subtracted
        /// from that result. V0 returns the difference, or 1 when the difference is zero or
        /// negative, so it is at least 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B5E8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = 2148139008u;
            c.V1 = a.ReadU32(c.V1 + 3500u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V1 + 72u);
            c.A0 = c.A0 << 4;
            c.S0 = c.S0 + c.A0;
            c.V0 = a.ReadU8(c.S0 + 4u);
            c.A3 = a.ReadU32(c.V1 + 64u);
            c.V1 = a.ReadU8(c.S0 + 5u);
            c.V0 = c.V0 << 5;
            c.V0 = c.A3 + c.V0;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 4u);
            c.V1 = c.V1 << 5;
            c.A3 = c.A3 + c.V1;
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 8u);
            c.A2 = (uint)(short)a.ReadU16(c.A3 + 4u);
            c.A3 = (uint)(short)a.ReadU16(c.A3 + 8u);
            c.RA = 2147661376u;
            func_80013BAC(c, m);
            c.A0 = a.ReadU8(c.S0 + 4u);
            c.S1 = c.V0;
            c.RA = 2147661388u;
            func_80034058(c, m);
            c.A0 = a.ReadU8(c.S0 + 5u);
            c.S0 = c.V0;
            c.RA = 2147661400u;
            func_80034058(c, m);
            c.S0 = c.S0 + c.V0;
            c.S1 = c.S1 - c.S0;
            if ((int)c.S1 <= 0) goto loc_2B670;
            c.V0 = c.S1;
            goto loc_2B674;
        loc_2B670:
            c.V0 = c.S1;
            c.S1 = 1u;
            c.V0 = c.S1;
        loc_2B674:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Copies the halfwords at + 4, + 6 and + 8 of 32-byte record A0, each shifted into the top
        /// 16 bits, into the three words at 2148270080 + 7380. V0 returns that buffer's address. A0
        /// = 255 skips the copy, so the buffer keeps what the last call or the reset left there;
        /// every caller shares this one buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B688(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = c.A0;
            c.V0 = 255u;
            if (c.V1 == c.V0) {
                c.V1 = c.V1 << 5;
                goto loc_2B714;
            }
            c.V1 = c.V1 << 5;
            c.A0 = 2148139008u;
            c.A0 = a.ReadU32(c.A0 + 3500u);
            c.V0 = a.ReadU32(c.A0 + 64u);
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 4u);
            c.V0 = c.V0 << 16;
            c.At = 2148270080u;
            a.WriteU32(c.At + 7380u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 64u);
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 6u);
            c.V0 = c.V0 << 16;
            c.At = 2148270080u;
            a.WriteU32(c.At + 7384u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 64u);
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 << 16;
            c.At = 2148270080u;
            a.WriteU32(c.At + 7388u, c.V0);
        loc_2B714:
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 7380u;
            return;
        }

        /// <summary>
        /// Walks a chain of 52-byte nodes based at the word at 2148139008 + 5260, starting from the
        /// number in halfword + 10 of 16-byte entry A0. The walk stops at a node whose halfword at
        /// + 2, masked with 3968, equals 128. A found node goes to func_80014BCC as A2, after the
        /// caller's A1 and A2. If no node is found, 2147483648 is written to the middle word of the
        /// buffer at 2148270080 + 7380.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B714(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 3500u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 72u);
            c.A0 = c.A0 << 4;
            c.A0 = c.A0 + c.V0;
            c.A0 = a.ReadU16(c.A0 + 10u);
            c.V0 = 32767u;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            c.T1 = c.A2;
            if (c.V0 != 0u) goto loc_2B828;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 2148139008u;
            c.V1 = a.ReadU32(c.V1 + 5260u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A2 = c.V1 + c.V0;
            goto loc_2B82C;
        loc_2B828:
            c.A2 = 0u;
        loc_2B82C:
            c.T0 = 128u;
            if (c.A2 == 0u) goto loc_2B890;
            c.A3 = 32767u;
            c.A0 = 2148139008u;
            c.A0 = a.ReadU32(c.A0 + 5260u);
        loc_2B844:
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.A2 + 2u);
            // 3968 keeps bits 7 to 11, so the test holds only when that field is 1.
            c.V0 = c.V0 & 3968u;
            if (c.V0 == c.T0) goto loc_2B868;
            // The next node number is the halfword at + 0, and a value above 32767 ends the walk
            // with no match.
            c.V1 = a.ReadU16(c.A2);
            c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) goto loc_2B860;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.A2 = c.A0 + c.V0;
            goto loc_2B864;
        loc_2B860:
            c.A2 = 0u;
        loc_2B864:
            if (c.A2 != 0u) goto loc_2B844;
        loc_2B868:
            c.A0 = c.A1;
            if (c.A2 != 0u) goto loc_2B8B4;
        loc_2B890:
            c.V0 = 2147483648u;
            c.At = 2148270080u;
            a.WriteU32(c.At + 7384u, c.V0);
            goto loc_2B8C0;
        loc_2B8B4:
            c.A1 = c.T1;
            c.RA = 2147661804u;
            func_80014BCC(c, m);
        loc_2B8C0:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
    }
}
