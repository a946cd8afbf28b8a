/*
 * Keeps a set of graphics settings in emulated memory and passes commands to call targets, working
 * on the register context c and memory m. The settings sit at fixed offsets below the address
 * 2149384192, written B here. Bytes at B-2732, B-2731, B-2730 and B-2729 hold settings, and B-2736
 * holds a report call target. B-2740 holds a pointer whose words at offsets 8 to 52 are further
 * call targets, and blocks at B-2716 and B-2624 hold copied data. Routines take arguments in A0 to
 * A3 and return in V0, and those that use S registers save them and RA on the emulated stack
 * first. Several routines only forward to the runtime's LibGpu methods.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled
{
    public static partial class Courier_Crisis_main
    {
        /// <summary>
        /// Stores the low byte of A0 as the new byte at B-2729 and returns the previous byte.
        /// Between the two it calls table offset 40 with 8 and ORs 134217728 into the result. It
        /// adds 128 when the stored byte is nonzero and sends that value to table offset 16. When
        /// the byte at B-2732 is exactly 2, it sends a second value through offset 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphReverse_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2730);
            // Reserves 32 bytes of emulated stack. S0, S1, S2 and RA go into slots 16 to 28 and
            // are reloaded from the same slots before SP is raised again.
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 2149384192u;
            c.S0 = c.S0 - 2729;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            // The old byte is captured before any store, so V0 at return holds the value from
            // before this call.
            c.S2 = mem.ReadU8(c.S0);
            // A byte at B-2730 below 2 skips the report call. A value of 2 or more passes the
            // fixed address K+768 (K = 2149318656) and the argument to the target at B-2736.
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.S1 = c.A0;
            }
            else
            {
                c.S1 = c.A0;
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 768;
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2736);
                c.A1 = c.S1;
                c.RA = 2149334672u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU32(c.V0 - 2740);
            // Only the low 8 bits of the argument are kept, so an argument of 257 stores 1.
            mem.WriteU8(c.S0, (byte)(c.S1 & 0xFF));
            c.V0 = mem.ReadU32(c.V0 + 40);
            c.A0 = 8;
            c.RA = 2149334700u;
            // V0 after this call is the target's result, and the value sent below is built on it.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // The byte is read back from memory instead of taken from S1, so the test sees the
            // truncated value. An argument of 256 stores 0 and leaves bit 128 clear.
            c.V1 = mem.ReadU8(c.S0);
            if (c.V1 == 0u)
            {
                c.A0 = c.V0;
                c.V0 = 134217728u;
            }
            else
            {
                c.A0 = c.V0;
                c.V0 = 134217728u;
                c.V0 = c.V0 | 128;
            }
            c.A0 = c.A0 | c.V0;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU32(c.V0 - 2740);
            c.V0 = mem.ReadU32(c.V0 + 16);
            c.RA = 2149334764u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V1 = 2149384192u;
            c.V1 = mem.ReadU8(c.V1 - 2732);
            c.V0 = 2u;
            // Any value other than 2 at B-2732 skips the extra call and goes straight to restoring
            // registers.
            if (c.V1 != c.V0)
            {
                c.V0 = c.S2;
            }
            else
            {
                c.V0 = c.S2;
                c.A0 = 536870912u;
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU8(c.V0 - 2729);
                c.V1 = 2149384192u;
                c.V1 = mem.ReadU32(c.V1 - 2740);
                // The byte at B-2729 picks the value. Zero gives 536870912|1284 = 536872196, and
                // nonzero gives 536870912|1281 = 536872193.
                if (c.V0 == 0u)
                {
                    c.A0 = c.A0 | 1284;
                }
                else
                {
                    c.A0 = c.A0 | 1284;
                    c.A0 = 536870912u;
                    c.A0 = c.A0 | 1281;
                }
                c.V0 = mem.ReadU32(c.V1 + 16);
                c.RA = 2149334836u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.V0 = c.S2;
            }
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Replaces the byte at B-2730 with the low byte of A0 and returns the old byte. Unlike the
        /// other setters, its report call depends on the new value being nonzero, not on the stored
        /// byte being 2 or more. The report passes the new value plus the bytes at B-2732 and
        /// B-2729 as extra arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphDebug_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 2730;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU8(c.V0);
            // The test uses only the low 8 bits, so an argument of 256 stores 0 and makes no call.
            c.A1 = c.A0 & 0xFF;
            if (c.A1 == 0u)
            {
                mem.WriteU8(c.V0, (byte)(c.A0 & 0xFF));
            }
            else
            {
                // The store comes before the call, so the called target already finds the new
                // value at B-2730.
                mem.WriteU8(c.V0, (byte)(c.A0 & 0xFF));
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2736);
                c.A2 = 2149384192u;
                c.A2 = mem.ReadU8(c.A2 - 2732);
                c.A3 = 2149384192u;
                c.A3 = mem.ReadU8(c.A3 - 2729);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 792;
                c.RA = 2149334944u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Sets the byte at B-2731 and returns its previous value. When the argument differs from
        /// the stored byte, it calls table offset 52 with 1, stores the new byte, then calls
        /// DMACallback_main with A0 = 2 and A1 = 0. An equal argument changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphQueue_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2730);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 2149384192u;
            c.S1 = c.S1 - 2731;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            c.S2 = mem.ReadU8(c.S1);
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.S0 = c.A0;
            }
            else
            {
                c.S0 = c.A0;
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 836;
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2736);
                c.A1 = c.S0;
                c.RA = 2149335048u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = mem.ReadU8(c.S1);
            // The full 32-bit argument is compared with the stored byte. So an argument of 256
            // against a stored 0 is unequal: both calls run and 0 is stored again.
            if (c.S0 == c.V0)
            {
                c.V0 = c.S2;
            }
            else
            {
                c.V0 = c.S2;
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2740);
                c.V0 = mem.ReadU32(c.V0 + 52);
                c.A0 = 1u;
                c.RA = 2149335092u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.A0 = 2u;
                c.A1 = 0u;
                // The byte is written after the offset-52 call and before DMACallback_main, so
                // only the latter runs with the new value in memory.
                mem.WriteU8(c.S1, (byte)(c.S0 & 0xFF));
                c.RA = 2149335108u;
                DMACallback_main(c, m);
                c.V0 = c.S2;
            }
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Returns the byte at B-2732 in V0 without touching the stack or any other register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetGraphType_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2732);
        }
        
        /// <summary>
        /// Returns the byte at B-2730, the byte SetGraphDebug_main writes and several routines here
        /// compare against 1 or 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetGraphDebug_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2730);
        }
        
        /// <summary>
        /// Forwards to LibGpu.DrawSyncCallback with the same context and memory, so arguments and
        /// results travel in the registers of c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawSyncCallback_main(CpuContext c, IMemory m)
        {
            LibGpu.DrawSyncCallback(c, m);
        }
        
        /// <summary>
        /// Reports the argument when the byte at B-2730 is 2 or more. For an argument of 0 only, it
        /// calls func_801C6D24 with the block at B-2624, all ones in A1 and 20 in A2. It then sends
        /// 50331649 to table offset 16 when the argument is 0 and 50331648 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDispMask_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 2149384192u;
            c.S1 = c.S1 - 2730;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU8(c.S1);
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.S0 = c.A0;
            }
            else
            {
                c.S0 = c.A0;
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 884;
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2736);
                c.A1 = c.S0;
                c.RA = 2149335336u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            if (c.S0 != 0u)
            {
                // S1+106 is B-2624, the same block GetDispEnv_main copies 20 bytes from.
                c.A0 = c.S1 + 106;
            }
            else
            {
                c.A0 = c.S1 + 106;
                c.A1 = 4294967295u;
                c.A2 = 20;
                c.RA = 2149335356u;
                func_801C6D24(c, m);
            }
            c.A0 = 50331648u;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU32(c.V0 - 2740);
            if (c.S0 == 0u)
            {
                c.A0 = c.A0 | 1;
            }
            else
            {
                c.A0 = c.A0 | 1;
                c.A0 = 50331648u;
            }
            c.V0 = mem.ReadU32(c.V0 + 16);
            c.RA = 2149335396u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Forwards to LibGpu.DrawSync, and any result comes back through c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawSync_main(CpuContext c, IMemory m)
        {
            LibGpu.DrawSync(c, m);
        }
        
        /// <summary>
        /// Checks a record of four signed 16-bit fields at A1, at offsets 0, 2, 4 and 6, and may
        /// report A0 and the fields through the target at B-2736. With the byte at B-2730 equal to
        /// 1, it reports only a record that fails the bounds test. With it equal to 2 it always
        /// reports, and any other value reports nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C41E8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            // A0 is kept in T0 because A0 is reused for a fixed address before the report call.
            c.T0 = c.A0;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            c.V1 = 2149384192u;
            c.V1 = mem.ReadU8(c.V1 - 2730);
            c.V0 = 1u;
            bool report = false;
            if (c.V1 == c.V0)
            {
                mem.WriteU32(c.SP + 28, c.RA);
                bool inBounds = false;
                // Fields are sign-extended, so 65535 in memory reads as -1 and fails the sign
                // checks below.
                c.A1 = (uint)(short)mem.ReadU16(c.S0 + 4);
                c.V1 = 2149384192u;
                c.V1 = (uint)(short)mem.ReadU16(c.V1 - 2728);
                // A record passes only if field 4 and field 4 plus field 0 are at most the short
                // at B-2728. Field 2 and field 2 plus field 6 must be at most the short at B-2726.
                // Fields 4 and 6 must also be above 0, and fields 0 and 2 at least 0.
                c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.A3 = (uint)(short)mem.ReadU16(c.S0 + 0);
                    c.V0 = c.A1 + c.A3;
                    // Example: with 1024 at B-2728, field 0 = 1000 and field 4 = 100 give 1100 >
                    // 1024, so the record is reported.
                    c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 2);
                        c.A0 = 2149384192u;
                        c.A0 = (uint)(short)mem.ReadU16(c.A0 - 2726);
                        c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.A2 = (uint)(short)mem.ReadU16(c.S0 + 6);
                            c.V0 = c.V1 + c.A2;
                            c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == 0u && (int)c.A1 > 0 && (int)c.A3 >= 0 && (int)c.V1 >= 0 && (int)c.A2 > 0)
                                inBounds = true;
                        }
                    }
                }
                if (!inBounds)
                {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 924;
                    report = true;
                }
            }
            else
            {
                // RA is saved on this path as well, because the value-2 case also makes calls.
                mem.WriteU32(c.SP + 28, c.RA);
                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 956;
                    report = true;
                }
            }
            
            // The first report passes the chosen fixed address and the original A0. The second
            // passes K+936 with fields 0, 2 and 4 in A1 to A3, and field 6 in the stack slot at
            // SP+16 as a fifth argument.
            if (report)
            {
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2736);
                c.A1 = c.T0;
                c.RA = 2149335764u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                // Fields are read again from memory because the first call may change A1 to A3.
                c.A1 = (uint)(short)mem.ReadU16(c.S0 + 0);
                c.A2 = (uint)(short)mem.ReadU16(c.S0 + 2);
                c.A3 = (uint)(short)mem.ReadU16(c.S0 + 4);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 6);
                c.V1 = 2149384192u;
                c.V1 = mem.ReadU32(c.V1 - 2736);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 936;
                mem.WriteU32(c.SP + 16, c.V0);
                c.RA = 2149335804u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            }
            
            c.RA = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Forwards to LibGpu.ClearImage with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearImage_main(CpuContext c, IMemory m)
        {
            LibGpu.ClearImage(c, m);
        }
        
        /// <summary>
        /// Checks the record at A0 through func_801C41E8 with K+960. It then packs the low bytes of
        /// A1, A2 and A3 into one word with bit 31 set. It calls table offset 8 with table offset
        /// 12's word as A0, the record in A1, 8 in A2 and the packed word in A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearImage2_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A0;
            c.A0 = 2149318656u;
            c.A0 = c.A0 + 960;
            mem.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A1;
            c.A1 = c.S3;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A2;
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 32, c.RA);
            c.S1 = c.A3;
            c.RA = 2149336028u;
            func_801C41E8(c, m);
            // The record pointer is reloaded from S3 because the check call may change A1.
            c.A1 = c.S3;
            // A3's low byte lands in bits 16 to 23, A2's in bits 8 to 15 and A1's in bits 0 to 7.
            // For example, A1 = 1, A2 = 2 and A3 = 3 give 2147483648 + 196608 + 512 + 1 =
            // 2147680769.
            c.S1 = c.S1 & 0xFF;
            c.S1 = c.S1 << 16;
            c.S0 = c.S0 & 0xFF;
            c.S0 = c.S0 << 8;
            c.V0 = 2147483648u;
            c.S0 = c.S0 | c.V0;
            c.S1 = c.S1 | c.S0;
            c.S2 = c.S2 & 0xFF;
            c.V1 = 2149384192u;
            c.V1 = mem.ReadU32(c.V1 - 2740);
            c.A2 = 8;
            c.A0 = mem.ReadU32(c.V1 + 12);
            c.V0 = mem.ReadU32(c.V1 + 8);
            c.A3 = c.S1 | c.S2;
            c.RA = 2149336096u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }
        
        /// <summary>
        /// LoadImage_main, StoreImage_main and MoveImage_main forward to the matching LibGpu
        /// methods unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadImage_main(CpuContext c, IMemory m)
        {
            LibGpu.LoadImage(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StoreImage_main(CpuContext c, IMemory m)
        {
            LibGpu.StoreImage(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveImage_main(CpuContext c, IMemory m)
        {
            LibGpu.MoveImage(c, m);
        }
        
        /// <summary>
        /// Links A1 consecutive 4-byte entries starting at A0 so that each points to the next. It
        /// writes an end value into the last entry and returns that entry's address in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearOTag_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2730);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                mem.WriteU32(c.SP + 24, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 24, c.RA);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2736);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1008;
                c.A1 = c.S0;
                c.A2 = c.S1;
                c.RA = 2149336592u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            // The count is reduced by one first, so a count of 1 skips the loop and writes the end
            // value into the first entry.
            c.S1 = c.S1 - 1;
            if (c.S1 == 0u)
            {
                c.V1 = 16711680u;
            }
            else
            {
                c.V1 = 16711680u;
                c.A1 = 16711680u;
                c.A1 = c.A1 | 65535;
                c.A2 = 4278190080u;
                
                do
                {
                    // Interrupts.Poll runs once per entry, giving the runtime's interrupt handling
                    // a turn during long loops.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    
                    c.S1 = c.S1 - 1;
                    c.A0 = c.S0 + 4;
                    // Byte +3 is zeroed before the word is read. The word then keeps its top 8
                    // bits and takes the next entry's address in its low 24 bits. For entries at
                    // P, P+4 and P+8, the first two get P+4 and P+8, and P+8 gets the end value.
                    mem.WriteU8(c.S0 + 3, (byte)(0 & 0xFF));
                    c.V0 = mem.ReadU32(c.S0);
                    c.V1 = c.A0 & c.A1;
                    c.V0 = c.V0 & c.A2;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(c.S0, c.V0);
                    if (c.S1 == 0u)
                        break;
                    c.S0 = c.A0;
                } while (true);
                // On exit A0 is the last entry's address, which receives the end value and is
                // returned.
                c.S0 = c.A0;
                c.V1 = 16711680u;
            }
            c.V1 = c.V1 | 65535;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 2544;
            // The end value is the address B-2544 cut to its low 24 bits by the 16777215 mask.
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.S0, c.V0);
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Reports at a level of 2 or more and hands the pointer and count to table offset 44. It
        /// then writes ClearOTag_main's end value into the first entry, replacing whatever the
        /// table call stored there, and returns the first entry's address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearOTagR_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2730);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                mem.WriteU32(c.SP + 24, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 24, c.RA);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1032;
                c.A1 = c.S0;
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2736);
                c.A2 = c.S1;
                c.RA = 2149336780u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU32(c.V0 - 2740);
            c.A0 = c.S0;
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.A1 = c.S1;
            c.RA = 2149336808u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A0 = 16711680u;
            c.A0 = c.A0 | 65535;
            c.V0 = c.S0;
            c.V1 = 2149384192u;
            c.V1 = c.V1 - 2544;
            c.V1 = c.V1 & c.A0;
            mem.WriteU32(c.V0, c.V1);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawPrim_main(CpuContext c, IMemory m)
        {
            LibGpu.DrawPrim(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTag_main(CpuContext c, IMemory m)
        {
            LibGpu.DrawOTag(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDrawEnv_main(CpuContext c, IMemory m)
        {
            LibGpu.PutDrawEnv(c, m);
        }
        
        /// <summary>
        /// Takes a list address in A0 and a 92-byte block in A1. It calls func_801C52F8 with
        /// block+28 and the block, puts the list address into the word at block+28 and sends
        /// block+28 with 64 to table offset 8. Finally it copies the whole block to B-2716, where
        /// GetDrawEnv_main reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTagEnv_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 28, c.S3);
            c.S3 = 2149384192u;
            c.S3 = c.S3 - 2730;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU8(c.S3);
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.S1 = c.A1;
            }
            else
            {
                c.S1 = c.A1;
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1100;
                c.A1 = c.S2;
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 2736);
                c.A2 = c.S1;
                c.RA = 2149337420u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.S0 = c.S1 + 28;
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2149337436u;
            func_801C52F8(c, m);
            c.A0 = 16711680u;
            c.A0 = c.A0 | 65535;
            c.A1 = c.S0;
            c.A2 = 64;
            c.V1 = 4278190080u;
            // The word at block+28 is read after func_801C52F8 returns, so its top 8 bits are
            // whatever that call left. Only the low 24 bits take the list address.
            c.V0 = mem.ReadU32(c.S1 + 28);
            c.A0 = c.S2 & c.A0;
            c.V0 = c.V0 & c.V1;
            c.V1 = 2149384192u;
            c.V1 = mem.ReadU32(c.V1 - 2740);
            c.V0 = c.V0 | c.A0;
            mem.WriteU32(c.S1 + 28, c.V0);
            // As in ClearImage2_main, table offset 8 receives another table word, here offset 24,
            // as A0.
            c.A0 = mem.ReadU32(c.V1 + 24);
            c.V0 = mem.ReadU32(c.V1 + 8);
            c.A3 = 0u;
            c.RA = 2149337504u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // S3+14 is B-2716, the copy destination.
            c.A3 = c.S3 + 14;
            c.A2 = c.S1;
            c.T0 = c.A2 + 80;
            // Each pass copies 16 bytes, and the loop stops after five passes when the source
            // reaches block+80. The last 12 bytes are copied after it, 92 bytes in all, so the
            // stored copy includes the updated word at +28.
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                
                c.V0 = mem.ReadU32(c.A2);
                c.V1 = mem.ReadU32(c.A2 + 4);
                c.A0 = mem.ReadU32(c.A2 + 8);
                c.A1 = mem.ReadU32(c.A2 + 12);
                mem.WriteU32(c.A3, c.V0);
                mem.WriteU32(c.A3 + 4, c.V1);
                mem.WriteU32(c.A3 + 8, c.A0);
                mem.WriteU32(c.A3 + 12, c.A1);
                c.A2 = c.A2 + 16;
                if (c.A2 == c.T0)
                    break;
                c.A3 = c.A3 + 16;
            } while (true);
            // A3 is advanced here because the loop breaks before its own increment.
            c.A3 = c.A3 + 16;
            c.V0 = mem.ReadU32(c.A2);
            c.V1 = mem.ReadU32(c.A2 + 4);
            c.A0 = mem.ReadU32(c.A2 + 8);
            mem.WriteU32(c.A3, c.V0);
            mem.WriteU32(c.A3 + 4, c.V1);
            mem.WriteU32(c.A3 + 8, c.A0);
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }
        
        /// <summary>
        /// Calls func_801C87DC with the caller's destination, B-2716 and 92, then returns the
        /// destination in V0. 92 matches the size DrawOTagEnv_main stores at B-2716.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDrawEnv_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A1 = 2149384192u;
            c.A1 = c.A1 - 2716;
            mem.WriteU32(c.SP + 20, c.RA);
            c.A2 = 92;
            c.RA = 2149337648u;
            func_801C87DC(c, m);
            // The destination is kept in S0 across the call so it can be returned whatever the
            // call leaves in A0.
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Forwards to LibGpu.PutDispEnv with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDispEnv_main(CpuContext c, IMemory m)
        {
            LibGpu.PutDispEnv(c, m);
        }
        
        /// <summary>
        /// Follows GetDrawEnv_main's pattern for the 20-byte block at B-2624, the block
        /// SetDispMask_main passes to func_801C6D24 when its argument is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDispEnv_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A1 = 2149384192u;
            c.A1 = c.A1 - 2624;
            mem.WriteU32(c.SP + 20, c.RA);
            c.A2 = 20;
            c.RA = 2149338896u;
            func_801C87DC(c, m);
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
