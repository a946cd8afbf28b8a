/*
 * Routines that operate on a CpuContext register file and PSMemory, keeping shared state in
 * globals at negative offsets from the constant 2149384192 (called base below). A 16-bit flag at
 * base-7148 gates most of them: func_801C2978 builds the state and sets the flag, func_801C2D90
 * saves the mask words and clears it, and func_801C2E3C restores them and sets it again. Handlers
 * live in a table at base-7144 managed by func_801C2C3C, and func_801C2A54 calls them for each bit
 * set in the AND of three 16-bit words. Arguments arrive in A0-A2, results leave in V0, and RA, SP
 * and any S registers a routine changes are restored before it returns.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled
{
public static partial class Courier_Crisis_main
{
    /// <summary>
    /// Loads the table pointer kept at base-2916, takes the word at offset 16 of that table and
    /// calls it through the Dispatcher. RA is saved in a 24-byte frame around the call, so the
    /// caller's return address survives, and V0 is whatever the called code returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopCallback_main(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.V0 = 2149384192U;
        c.V0 = d.ReadU32(c.V0 - 2916);
        c.SP = c.SP - 24;
        d.WriteU32(c.SP + 16, c.RA);
        c.V0 = d.ReadU32(c.V0 + 16);
        c.RA = 2149329140;
        Dispatcher.Call(c, m, c.V0);
        c.RA = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Same as StopCallback_main, but calls the word at offset 24 of the table at base-2916.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RestartCallback_main(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.V0 = 2149384192U;
        c.V0 = d.ReadU32(c.V0 - 2916);
        c.SP = c.SP - 24;
        d.WriteU32(c.SP + 16, c.RA);
        c.V0 = d.ReadU32(c.V0 + 24);
        c.RA = 2149329188;
        Dispatcher.Call(c, m, c.V0);
        c.RA = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Returns the 16-bit busy word at base-7146 in V0. func_801C2A54 sets it to 1 while it
    /// dispatches handlers and clears it when done, so a nonzero result means a dispatch pass is
    /// running.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckCallback_main(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.V0 = 2149384192U;
        c.V0 = d.ReadU16(c.V0 - 7146);
        return;
    }

    /// <summary>
    /// Follows the pointer stored at base-2908 and returns the 16-bit value it points to. This is
    /// the mask word that func_801C2A54 ANDs into its pending set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetIntrMask_main(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.V0 = 2149384192U;
        c.V0 = d.ReadU32(c.V0 - 2908);
        c.V0 = d.ReadU16(c.V0);
        return;
    }

    /// <summary>
    /// Swaps the mask: the current value is read into V0 before the low 16 bits of A0 are written,
    /// so the caller gets the previous mask back. For example, an old value of 5 with A0 = 1
    /// returns 5 and leaves 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIntrMask_main(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.V1 = 2149384192U;
        c.V1 = d.ReadU32(c.V1 - 2908);
        c.V0 = d.ReadU16(c.V1);
        d.WriteU16(c.V1, (ushort)c.A0);
        return;
    }

    /// <summary>
    /// Builds the shared state once. If the flag at base-7148 is already nonzero it returns 0 at
    /// once; otherwise it rebuilds everything and returns the flag's address in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2978(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 24;
        d.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2149384192U;
        c.S0 = c.S0 - 7148;
        d.WriteU32(c.SP + 20, c.RA);
        c.V0 = d.ReadU16(c.S0);
        if(c.V0 != 0U)
        {
            c.V0 = 0U;
        }
        else
        {
            // Masks everything by writing 0 through the base-2908 pointer. It then copies the
            // read-back value through the base-2912 pointer and stores the constant built in A1
            // through the base-2904 pointer.
            c.V0 = 0U;
            c.V1 = 2149384192U;
            c.V1 = d.ReadU32(c.V1 - 2912);
            c.V0 = 2149384192U;
            c.V0 = d.ReadU32(c.V0 - 2908);
            c.A1 = 858980352U;
            d.WriteU16(c.V0, (ushort)0U);
            c.V0 = d.ReadU16(c.V0);
            c.A1 = c.A1 | 13107;
            d.WriteU16(c.V1, (ushort)c.V0);
            c.V0 = 2149384192U;
            c.V0 = d.ReadU32(c.V0 - 2904);
            // Zero-fills 1050 words from base-7148 up to base-2948. This clears the flag itself,
            // the handler table at base-7144, the enable word and the save slots at base-7098 and
            // base-7096, so it must run before any handler is installed.
            c.A0 = c.S0;
            d.WriteU32(c.V0, c.A1);
            c.A1 = 1050U;
            c.RA = 2149329368;
            func_801C2EC4(c, m);
            // Passes base-7092 to func_801C87CC. A nonzero result triggers one immediate pass of
            // func_801C2A54. That pass still sees the flag as 0, so it also takes its
            // func_801C87FC and func_801C2EF0 path.
            c.A0 = c.S0 + 56;
            c.RA = 2149329376;
            func_801C87CC(c, m);
            if(c.V0 != 0U)
            {
                c.RA = 2149329392;
                func_801C2A54(c, m);
            }
            // S0 becomes base-7088, the word there is set to base-3028 (S0 + 4060), and base-7092
            // is handed to func_801C2F10.
            c.S0 = 2149384192U;
            c.S0 = c.S0 - 7088;
            c.A0 = c.S0 - 4;
            c.V0 = c.S0 + 4060;
            d.WriteU32(c.S0, c.V0);
            c.RA = 2149329416;
            func_801C2F10(c, m);
            // The flag at base-7148 (S0 - 60) is set to 1 only here, after the tables are cleared
            // and set up.
            c.V0 = 1U;
            d.WriteU16(c.S0 - 60, (ushort)c.V0);
            c.RA = 2149329428;
            startIntrVSync_main(c, m);
            // The V0 returned by startIntrVSync_main goes to offset 20 of the base-2916 table, and
            // the V0 from startIntrDMA_main goes to offset 4.
            c.V1 = 2149384192U;
            c.V1 = d.ReadU32(c.V1 - 2916);
            d.WriteU32(c.V1 + 20, c.V0);
            c.RA = 2149329444;
            startIntrDMA_main(c, m);
            c.A0 = 2149384192U;
            c.A0 = d.ReadU32(c.A0 - 2916);
            d.WriteU32(c.A0 + 4, c.V0);
            c.RA = 2149329460;
            func_801C1FBC(c, m);
            // S0 - 60 is the flag's address, which is returned in V0 after
            // ExitCriticalSection_main.
            c.S0 = c.S0 - 60;
            c.RA = 2149329468;
            ExitCriticalSection_main(c, m);
            c.V0 = c.S0;
        }
        c.RA = d.ReadU32(c.SP + 20);
        c.S0 = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Runs one dispatch pass. It sets the busy word at base-7146 to 1 and computes pending as the
    /// mask (via base-2908) AND the enable word at base-7100 AND the status (via base-2912). For
    /// each set bit i below 11, it writes ~(1 &lt;&lt; i) through the status pointer and calls the
    /// handler at base-7144 + 4*i if that slot is nonzero. Pending is recomputed after each walk
    /// and the walk repeats until it is zero; then the busy word is cleared and func_801C2EF0 is
    /// called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2A54(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 40;
        d.WriteU32(c.SP + 20, c.S1);
        c.S1 = 2149384192U;
        c.S1 = c.S1 - 7148;
        d.WriteU32(c.SP + 36, c.RA);
        d.WriteU32(c.SP + 32, c.S4);
        d.WriteU32(c.SP + 28, c.S3);
        d.WriteU32(c.SP + 24, c.S2);
        d.WriteU32(c.SP + 16, c.S0);
        c.V0 = d.ReadU16(c.S1);
        // When the flag at base-7148 is 0, this calls func_801C87FC with a fixed pointer and the
        // current status value, then calls func_801C2EF0, and carries on with the dispatch
        // regardless.
        if(c.V0 == 0U)
        {
            c.V0 = 2149384192U;
            c.V0 = d.ReadU32(c.V0 - 2912);
            c.A1 = d.ReadU16(c.V0);
            c.A0 = 2149318656U;
            c.A0 = c.A0 + 356;
            c.RA = 2149329576;
            func_801C87FC(c, m);
            c.RA = 2149329584;
            func_801C2EF0(c, m);
        }
        c.A0 = 2149384192U;
        c.A0 = d.ReadU32(c.A0 - 2912);
        c.V1 = 2149384192U;
        c.V1 = d.ReadU16(c.V1 - 7100);
        c.V0 = 1U;
        c.At = 2149384192U;
        d.WriteU16(c.At - 7146, (ushort)c.V0);
        c.V0 = 2149384192U;
        c.V0 = d.ReadU32(c.V0 - 2908);
        c.A0 = d.ReadU16(c.A0);
        c.V0 = d.ReadU16(c.V0);
        c.V1 = c.V1 & c.A0;
        c.V0 = c.V0 & c.V1;
        if(c.V0 == 0U)
        {
            c.S0 = c.V0;
        }
        else
        {
            // S3 holds the constant 1 used for shifting, and S4 holds the start of the handler
            // table (base-7148 + 4 = base-7144).
            c.S0 = c.V0;
            c.S3 = 1U;
            c.S4 = c.S1 + 4;
            while(true)
            {
                Interrupts.Poll(c,m);
                if(c.S0 == 0U)
                {
                    c.S1 = 0U;
                }
                else
                {
                    c.S1 = 0U;
                    c.S2 = c.S4;
                    // The inner walk shifts S0 right once per step while S1 counts the bit index.
                    // It stops after index 10, or as soon as no bits remain in the low 16. For
                    // example, pending 0b101 calls slot 0, skips slot 1, calls slot 2, then ends
                    // with S0 = 0.
                    while(true)
                    {
                        Interrupts.Poll(c,m);
                        c.V0 = ((int)c.S1<11)?1U:0U;
                        if(c.V0 == 0U)
                        {
                            c.V0 = c.S0 & 1U;
                            break;
                        }
                        c.V0 = c.S0 & 1U;
                        if(c.V0 == 0U)
                        {
                            c.V0 = c.S3 << ((int)(c.S1)&31);
                        }
                        else
                        {
                            c.V0 = c.S3 << ((int)(c.S1)&31);
                            c.V1 = 2149384192U;
                            c.V1 = d.ReadU32(c.V1 - 2912);
                            // Writing all ones except bit i clears bit i through the status
                            // pointer before that bit's handler is called.
                            c.V0 = ~(0U | c.V0);
                            d.WriteU16(c.V1, (ushort)c.V0);
                            c.V0 = d.ReadU32(c.S2);
                            if(c.V0 != 0U)
                            {
                                c.RA = 2149329724;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                        c.S2 = c.S2 + 4;
                        c.S0 = c.S0 >> 1;
                        c.V0 = c.S0 & 65535;
                        if(c.V0 == 0U)
                        {
                            c.S1 = c.S1 + 1;
                            break;
                        }
                        c.S1 = c.S1 + 1;
                    }
                }
                // Re-reads all three words. The outer loop ends only when their AND is 0, so
                // handlers keep being called while any enabled, unmasked bit stays set.
                c.A0 = 2149384192U;
                c.A0 = d.ReadU32(c.A0 - 2912);
                c.V1 = 2149384192U;
                c.V1 = d.ReadU16(c.V1 - 7100);
                c.V0 = 2149384192U;
                c.V0 = d.ReadU32(c.V0 - 2908);
                c.A0 = d.ReadU16(c.A0);
                c.V0 = d.ReadU16(c.V0);
                c.V1 = c.V1 & c.A0;
                c.V0 = c.V0 & c.V1;
                if(c.V0 == 0U)
                {
                    break;
                }
                c.S0 = c.V0;
            }
            c.S0 = c.V0;
        }
        c.A1 = 2149384192U;
        c.A1 = d.ReadU32(c.A1 - 2912);
        c.A2 = 2149384192U;
        c.A2 = d.ReadU32(c.A2 - 2908);
        c.V1 = d.ReadU16(c.A1);
        c.V0 = d.ReadU16(c.A2);
        c.V0 = c.V0 & c.V1;
        // If mask AND status (without the enable word) is still nonzero, the counter at base-2900
        // is incremented. Once its value before the increment has reached 2049, func_801C87FC is
        // called with a second fixed pointer, the status and the mask, and both the counter and
        // the status word are zeroed. A pass that ends with nothing left resets the counter to 0.
        if(c.V0 != 0U)
        {
            c.V0 = 2149384192U;
            c.V0 = d.ReadU32(c.V0 - 2900);
            c.V1 = c.V0 + 1;
            c.V0 = ((int)c.V0<2049)?1U:0U;
            c.At = 2149384192U;
            d.WriteU32(c.At - 2900, c.V1);
            if(c.V0 == 0U)
            {
                c.A0 = 2149318656U;
                c.A0 = c.A0 + 384;
                c.A1 = d.ReadU16(c.A1);
                c.A2 = d.ReadU16(c.A2);
                c.RA = 2149329892;
                func_801C87FC(c, m);
                c.V0 = 2149384192U;
                c.V0 = d.ReadU32(c.V0 - 2912);
                c.At = 2149384192U;
                d.WriteU32(c.At - 2900, 0U);
                d.WriteU16(c.V0, (ushort)0U);
            }
        }
        else
        {
            c.At = 2149384192U;
            d.WriteU32(c.At - 2900, 0U);
        }
        c.At = 2149384192U;
        d.WriteU16(c.At - 7146, (ushort)0U);
        c.RA = 2149329944;
        func_801C2EF0(c, m);
        c.RA = d.ReadU32(c.SP + 36);
        c.S4 = d.ReadU32(c.SP + 32);
        c.S3 = d.ReadU32(c.SP + 28);
        c.S2 = d.ReadU32(c.SP + 24);
        c.S1 = d.ReadU32(c.SP + 20);
        c.S0 = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
        return;
    }

    /// <summary>
    /// Installs the handler in A1 (or removes it when A1 is 0) for slot A0 in the table at
    /// base-7144, and returns the previous handler in V0. Nothing changes when the new handler
    /// equals the old one, or when the flag at base-7148 (A1 - 4) is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2C3C(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 40;
        d.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        d.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        c.A1 = 2149384192U;
        c.A1 = c.A1 - 7144;
        c.V0 = c.S1 << 2;
        c.A0 = c.V0 + c.A1;
        d.WriteU32(c.SP + 36, c.RA);
        d.WriteU32(c.SP + 32, c.S4);
        d.WriteU32(c.SP + 28, c.S3);
        d.WriteU32(c.SP + 16, c.S0);
        c.S4 = d.ReadU32(c.A0);
        if(c.S2 == c.S4)
        {
            c.V0 = c.S4;
        }
        else
        {
            c.V0 = c.S4;
            c.V0 = d.ReadU16(c.A1 - 4);
            if(c.V0 == 0U)
            {
                c.V0 = c.S4;
            }
            else
            {
                // Masks everything by writing 0 through the base-2908 pointer while keeping the
                // old mask in S3. The modified S3 is written back at the end, so bit A0 of the
                // mask ends up cleared on removal and set on install.
                c.V0 = c.S4;
                c.V0 = 2149384192U;
                c.V0 = d.ReadU32(c.V0 - 2908);
                c.V1 = d.ReadU16(c.V0);
                d.WriteU16(c.V0, (ushort)0);
                if(c.S2 == 0U)
                {
                    // On removal, clears the slot and clears bit A0 in both the saved mask and the
                    // enable word at base-7100. For example, A0 = 2 with an old mask of 0x000F
                    // gives 0x000B.
                    c.S3 = c.V1 & 65535;
                    c.V0 = 1U;
                    c.V0 = c.V0 << ((int)(c.S1)&31);
                    c.V0 = ~(0U | c.V0);
                    d.WriteU32(c.A0, 0U);
                    c.V1 = 2149384192U;
                    c.V1 = d.ReadU16(c.V1 - 7100);
                    c.S3 = c.S3 & c.V0;
                    c.V1 = c.V1 & c.V0;
                    c.At = 2149384192U;
                    d.WriteU16(c.At - 7100, (ushort)c.V1);
                }
                else
                {
                    // On install, stores the handler and sets bit A0 in the saved mask and in the
                    // enable word at base-7100 (base-7144 + 44).
                    c.S3 = c.V1 & 65535;
                    c.V1 = 1U;
                    c.V1 = c.V1 << ((int)(c.S1)&31);
                    d.WriteU32(c.A0, c.S2);
                    c.V0 = d.ReadU16(c.A1 + 44);
                    c.S3 = c.S3 | c.V1;
                    c.V0 = c.V0 | c.V1;
                    d.WriteU16(c.A1 + 44, (ushort)c.V0);
                }
                // Slots 0, 4, 5 and 6 also call func_801C27D0 with first argument 3, 0, 1 and 2
                // respectively. The second argument is 1 when the handler is being removed and 0
                // when it is installed. Slot 0 first calls func_801C207C with that same value.
                if(c.S1 != 0U)
                {
                    c.V0 = 4U;
                }
                else
                {
                    c.V0 = 4U;
                    c.S0 = (c.S2<1U)?1U:0U;
                    c.A0 = c.S0;
                    c.RA = 2149330184;
                    func_801C207C(c, m);
                    c.A0 = 3U;
                    c.A1 = c.S0;
                    c.RA = 2149330196;
                    func_801C27D0(c, m);
                    c.V0 = 4U;
                }
                // V0 holds 4, then 5, then 6 at these comparisons. It is loaded in both branches,
                // so each test sees the right slot number.
                if(c.S1 != c.V0)
                {
                    c.V0 = 5U;
                }
                else
                {
                    c.V0 = 5U;
                    c.A0 = 0U;
                    c.A1 = (c.S2<1U)?1U:0U;
                    c.RA = 2149330220;
                    func_801C27D0(c, m);
                    c.V0 = 5U;
                }
                if(c.S1 != c.V0)
                {
                    c.V0 = 6U;
                }
                else
                {
                    c.V0 = 6U;
                    c.A0 = 1U;
                    c.A1 = (c.S2<1U)?1U:0U;
                    c.RA = 2149330244;
                    func_801C27D0(c, m);
                    c.V0 = 6U;
                }
                if(c.S1 != c.V0)
                {
                    c.A0 = 2U;
                }
                else
                {
                    c.A0 = 2U;
                    c.A1 = (c.S2<1U)?1U:0U;
                    c.RA = 2149330264;
                    func_801C27D0(c, m);
                }
                c.V0 = 2149384192U;
                c.V0 = d.ReadU32(c.V0 - 2908);
                d.WriteU16(c.V0, (ushort)c.S3);
                c.V0 = c.S4;
            }
        }
        c.RA = d.ReadU32(c.SP + 36);
        c.S4 = d.ReadU32(c.SP + 32);
        c.S3 = d.ReadU32(c.SP + 28);
        c.S2 = d.ReadU32(c.SP + 24);
        c.S1 = d.ReadU32(c.SP + 20);
        c.S0 = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
        return;
    }

    /// <summary>
    /// Suspends dispatching when the flag at base-7148 is set, and returns the flag's address; it
    /// returns 0 when the flag is already clear. func_801C2E3C undoes it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2D90(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 24;
        d.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2149384192U;
        c.S0 = c.S0 - 7148;
        d.WriteU32(c.SP + 20, c.RA);
        c.V0 = d.ReadU16(c.S0);
        if(c.V0 == 0U)
        {
            c.V0 = 0U;
        }
        else
        {
            c.V0 = 0U;
            c.RA = 2149330364;
            EnterCriticalSection_main(c, m);
            // Inside a critical section, saves the mask (16 bits, to base-7098) and the word
            // behind the base-2904 pointer (to base-7096). It then masks everything, copies the
            // read-back mask to the status word, and ANDs the base-2904 word with the constant in
            // V1.
            c.V0 = 2149384192U;
            c.V0 = d.ReadU32(c.V0 - 2908);
            c.A0 = 2149384192U;
            c.A0 = d.ReadU32(c.A0 - 2904);
            c.V1 = d.ReadU16(c.V0);
            c.At = 2149384192U;
            d.WriteU16(c.At - 7098, (ushort)c.V1);
            c.V1 = d.ReadU32(c.A0);
            c.A0 = 2149384192U;
            c.A0 = d.ReadU32(c.A0 - 2912);
            c.At = 2149384192U;
            d.WriteU32(c.At - 7096, c.V1);
            d.WriteU16(c.V0, (ushort)0U);
            c.V0 = d.ReadU16(c.V0);
            d.WriteU16(c.A0, (ushort)c.V0);
            c.A0 = 2149384192U;
            c.A0 = d.ReadU32(c.A0 - 2904);
            c.V1 = 2004287488U;
            c.V0 = d.ReadU32(c.A0);
            c.V1 = c.V1 | 30583;
            c.V0 = c.V0 & c.V1;
            d.WriteU32(c.A0, c.V0);
            c.RA = 2149330464;
            // Calls func_801C2F00, then clears the flag so that func_801C2C3C stops changing the
            // handler table.
            func_801C2F00(c, m);
            c.V0 = c.S0;
            d.WriteU16(c.V0, (ushort)0U);
        }
        c.RA = d.ReadU32(c.SP + 20);
        c.S0 = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Only when the flag at base-7148 is 0, this calls func_801C2F10 with base-7092, sets the flag
    /// to 1, restores the mask from base-7098 and the base-2904 word from base-7096, then leaves
    /// the critical section and returns the flag's address; otherwise it returns 0. Without a prior
    /// func_801C2D90, it restores whatever those slots hold, which is zeros after the fill in
    /// func_801C2978.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2E3C(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 24;
        d.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2149384192U;
        c.S0 = c.S0 - 7148;
        d.WriteU32(c.SP + 20, c.RA);
        c.V0 = d.ReadU16(c.S0);
        if(c.V0 == 0U)
        {
            c.A0 = c.S0 + 56;
            c.RA = 2149330536;
            func_801C2F10(c, m);
            c.A0 = 2149384192U;
            c.A0 = d.ReadU32(c.A0 - 2908);
            c.V1 = 2149384192U;
            c.V1 = d.ReadU16(c.V1 - 7098);
            c.V0 = 1U;
            d.WriteU16(c.S0, (ushort)c.V0);
            d.WriteU16(c.A0, (ushort)c.V1);
            c.V1 = 2149384192U;
            c.V1 = d.ReadU32(c.V1 - 2904);
            c.V0 = 2149384192U;
            c.V0 = d.ReadU32(c.V0 - 7096);
            d.WriteU32(c.V1, c.V0);
            c.RA = 2149330596;
            ExitCriticalSection_main(c, m);
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = 0U;
        }
        c.RA = d.ReadU32(c.SP + 20);
        c.S0 = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Zero-fills A1 consecutive 32-bit words starting at A0 and leaves A0 just past the last one;
    /// A1 = 0 writes nothing. The count runs down in V0 and stops when it wraps to 4294967295. For
    /// example, A1 = 3 writes three words as V0 goes 2, 1, 0 and then wraps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2EC4(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 8;
        if(c.A1 == 0U)
        {
            c.V0 = c.A1 - 1;
        }
        else
        {
            c.V0 = c.A1 - 1;
            c.V1 = 4294967295U;
            while(true)
            {
                Interrupts.Poll(c,m);
                d.WriteU32(c.A0, 0U);
                c.V0 = c.V0 - 1;
                if(c.V0 == c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 4;
            }
            c.A0 = c.A0 + 4;
        }
        c.SP = c.SP + 8;
        return;
    }

    /// <summary>
    /// Calls Dispatcher target 176 with T1 = 23, passing A0-A3 through unchanged. func_801C2F00 and
    /// func_801C2F10 differ only in T1 (24 and 25).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2EF0(CpuContext c, IMemory m)
    {
        c.T2 = 176U;
        c.T1 = 23U;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2F00(CpuContext c, IMemory m)
    {
        c.T2 = 176U;
        c.T1 = 24U;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2F10(CpuContext c, IMemory m)
    {
        c.T2 = 176U;
        c.T1 = 25U;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    /// <summary>
    /// Writes 263 through the pointer at base-2860, zeroes the counter at base-2864, and clears the
    /// eight callback slots at base-2896. It then calls InterruptCallback_main with A0 = 0 and a
    /// fixed constant in A1. It returns a fixed value in V0, which func_801C2978 stores at offset
    /// 20 of the base-2916 table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrVSync_main(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = 2149384192U;
        c.A0 = c.A0 - 2896;
        c.V1 = 2149384192U;
        c.V1 = d.ReadU32(c.V1 - 2860);
        c.V0 = 263U;
        d.WriteU32(c.SP + 16, c.RA);
        d.WriteU32(c.V1, c.V0);
        c.At = 2149384192U;
        d.WriteU32(c.At - 2864, 0U);
        c.A1 = 8U;
        c.RA = 2149330768;
        func_801C301C(c, m);
        c.A1 = 2149318656U;
        c.A1 = c.A1 + 12152;
        c.A0 = 0U;
        c.RA = 2149330784;
        InterruptCallback_main(c, m);
        c.V0 = 2149318656U;
        c.V0 = c.V0 + 12272;
        c.RA = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Increments the counter at base-2864, then calls each nonzero callback among the eight slots
    /// at base-2896 in index order 0 to 7; empty slots are skipped. The counter changes before any
    /// callback runs, so callbacks read the new value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2F78(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.V0 = 2149384192U;
        c.V0 = d.ReadU32(c.V0 - 2864);
        c.SP = c.SP - 32;
        d.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0U;
        d.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2149384192U;
        c.S0 = c.S0 - 2896;
        d.WriteU32(c.SP + 24, c.RA);
        c.V0 = c.V0 + 1;
        c.At = 2149384192U;
        d.WriteU32(c.At - 2864, c.V0);
        c.V0 = 2149384192U;
        c.V0 = d.ReadU32(c.V0 - 2864);
        while(true)
        {
            Interrupts.Poll(c,m);
            c.V0 = d.ReadU32(c.S0);
            if(c.V0 != 0U)
            {
                c.RA = 2149330888;
                Dispatcher.Call(c, m, c.V0);
            }
            c.S1 = c.S1 + 1;
            c.V0 = ((int)c.S1<8)?1U:0U;
            if(c.V0 == 0U)
            {
                break;
            }
            c.S0 = c.S0 + 4;
        }
        c.S0 = c.S0 + 4;
        c.RA = d.ReadU32(c.SP + 24);
        c.S1 = d.ReadU32(c.SP + 20);
        c.S0 = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Stores A1 into slot A0 of the base-2896 table (base-2896 + 4*A0) unless the slot already
    /// holds it, and returns the slot's previous contents in V0. For example, A0 = 3 addresses
    /// base-2884.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2FF0(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.V0 = 2149384192U;
        c.V0 = c.V0 - 2896;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = d.ReadU32(c.A0);
        if(c.A1 != c.V0)
        {
            d.WriteU32(c.A0, c.A1);
        }
        return;
    }

    /// <summary>
    /// Same zero-fill as func_801C2EC4: writes A1 words starting at A0, and none when A1 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C301C(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 8;
        if(c.A1 == 0U)
        {
            c.V0 = c.A1 - 1;
        }
        else
        {
            c.V0 = c.A1 - 1;
            c.V1 = 4294967295U;
            while(true)
            {
                Interrupts.Poll(c,m);
                d.WriteU32(c.A0, 0U);
                c.V0 = c.V0 - 1;
                if(c.V0 == c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 4;
            }
            c.A0 = c.A0 + 4;
        }
        c.SP = c.SP + 8;
        return;
    }

    /// <summary>
    /// Passes base-2852 and a count of 8 to func_801C32C4, writes 0 through the pointer at
    /// base-2856, then calls InterruptCallback_main with A0 = 3 and a fixed constant. It returns a
    /// fixed value in V0, which func_801C2978 stores at offset 4 of the base-2916 table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrDMA_main(CpuContext c, IMemory m)
    {
        PSMemory d = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = 2149384192U;
        c.A0 = c.A0 - 2852;
        d.WriteU32(c.SP + 16, c.RA);
        c.A1 = 8U;
        c.RA = 2149331040;
        func_801C32C4(c, m);
        c.A0 = 3U;
        c.V0 = 2149384192U;
        c.V0 = d.ReadU32(c.V0 - 2856);
        c.A1 = 2149318656U;
        c.A1 = c.A1 + 12440;
        d.WriteU32(c.V0, 0U);
        c.RA = 2149331072;
        InterruptCallback_main(c, m);
        c.V0 = 2149318656U;
        c.V0 = c.V0 + 12828;
        c.RA = d.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}

}
