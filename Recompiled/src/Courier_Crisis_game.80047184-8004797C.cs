/*
 * Game-state routines that work on emulated memory through a CpuContext. Registers carry arguments
 * and results, with V0 holding the return value, while GP-relative and fixed-address globals hold
 * the shared state. Each method that makes calls reserves a stack frame, saves RA and any S
 * registers it uses, and restores them before returning. A periodic sampler keeps a six-byte ring
 * of rounded values taken from the word at 2148139008+6128 and fires an event when five of the six
 * samples are small. Several small wrappers pass a code and a pointer to func_80047590, which
 * fills a shared record below 2148270080 that func_8004790C later publishes; func_80047448 and
 * func_8004797C zero or seed the fields the other routines test.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Runs at most once per 61 ticks of the counter at 2148139008+5084. It stores a new sample in
    /// the six-entry byte ring at 2148139008+6420 and counts the entries between 1 and 5. When five
    /// or more qualify and GP+1940 shows fewer than four firings, it may call func_80084E2C and
    /// func_80082764 and then refill the ring with 10s.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047184(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // GP+2076 holds the counter value at the last sample. The unsigned test below passes only
        // when stored+60 < current, so a stored 100 needs a current value of 161 or more. A
        // GP+2076 of 0, as func_80047448 leaves it, lets the first call through once the counter
        // exceeds 60.
        c.V0 = mem.ReadU32((uint)(c.GP + 2076));
        c.V1 = 2148139008u;
        c.V1 = mem.ReadU32((uint)(c.V1 + 5084));
        c.SP = c.SP - 24u;
        c.A2 = 0u;
        c.V0 = c.V0 + 60u;
        c.V0 = (c.V0 < c.V1) ? 1u : 0u;
        if (c.V0 == 0)
        {
            // Too soon: only RA is saved, no global is touched, and the method returns.
            mem.WriteU32(c.SP + 16, c.RA);
        }
        else
        {
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            c.V0 = mem.ReadU8((uint)(c.GP + 243));
            c.V1 = 2148139008u;
            c.V1 = mem.ReadU32((uint)(c.V1 + 5084));
            // The ring index in GP+243 is advanced. The shift pair sign-extends the byte, and any
            // result not below 6 wraps back to 0, so the index cycles through 0..5.
            c.V0 = c.V0 + 1u;
            mem.WriteU8((uint)(c.GP + 243), (byte)c.V0);
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)(c.V0) >> 24);
            c.V0 = ((int)c.V0 < 6) ? 1u : 0u;
            // The current counter becomes the new last-sample time.
            mem.WriteU32((uint)(c.GP + 2076), c.V1);
            if (c.V0 == 0)
            {
                mem.WriteU8((uint)(c.GP + 243), 0);
            }
            // The word at 2148139008+6128 is rounded to its upper 16 bits by adding 32768 before
            // the shift: 163840 gives 3, while 163839 gives 2. Only the low byte of that result is
            // stored in the ring slot.
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32((uint)(c.V0 + 6128));
            c.A1 = 0u;
            // A0 is the sign-extended slot index just written, used as the byte offset into the
            // ring.
            c.A0 = (uint)(sbyte)(mem.ReadU8((uint)(c.GP + 243)));
            c.V1 = 32768u;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 >> 16;
            c.At = 2148139008u;
            c.At = c.At + c.A0;
            mem.WriteU8((uint)(c.At + 6420), (byte)c.V0);
            // A1 walks i = 0..5 and A2 counts the slots whose value is 1..5. Zero and values of 6
            // or more are not counted.
            c.V0 = c.A1 << 24;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)((int)(c.V0) >> 24);
                c.At = 2148139008u;
                c.At = c.At + c.V0;
                c.V1 = mem.ReadU8((uint)(c.At + 6420));
                c.V0 = (c.V1 < 6) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 == 0)
                    {
                        // A zero slot skips the count increment.
                        c.V0 = c.A1 + 1u;
                        goto L0;
                    }
                    c.V0 = c.A1 + 1u;
                    c.A2 = c.A2 + 1u;
                }
                c.V0 = c.A1 + 1u;
            L0: ;
                c.A1 = c.V0;
                c.V0 = c.V0 << 24;
                c.V0 = (uint)((int)(c.V0) >> 24);
                c.V0 = ((int)c.V0 < 6) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = c.A1 << 24;
            }
            c.V0 = c.A1 << 24;
            c.V0 = c.A2 << 24;
            c.V0 = (uint)((int)(c.V0) >> 24);
            // Five or six qualifying slots are needed; with four or fewer the method returns.
            c.V0 = ((int)c.V0 < 5) ? 1u : 0u;
            if (c.V0 == 0)
            {
                // GP+1940 is a signed byte counting how many times the event below has fired.
                // func_80047448 resets it, and the event stops once it reaches 4.
                c.V0 = (uint)(sbyte)(mem.ReadU8((uint)(c.GP + 1940)));
                c.V0 = ((int)c.V0 < 4) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32((uint)(c.V0 + 5084));
                    // The event also needs the low two bits of the counter to be nonzero (three
                    // tick values in four) and the word at 2148139008+5488 to differ from 3.
                    c.V0 = c.V0 & 3u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 3u;
                    }
                    else
                    {
                        c.V0 = 3u;
                        c.V1 = 2148139008u;
                        c.V1 = mem.ReadU32((uint)(c.V1 + 5488));
                        if (c.V1 != c.V0)
                        {
                            c.RA = 2147775144u;
                            func_80084E2C(c, m);
                            // Multiplying by 2863311531 and shifting HI right by 4 gives
                            // floor(V0/24) for this 16-bit value. Subtracting 24 times that leaves
                            // V0 mod 24, so A0 lands in 38..61. Example: V0 = 100 gives HI 66,
                            // quotient 4, remainder 4, and argument 42.
                            c.V0 = c.V0 & 65535u;
                            c.V1 = 2863267840u;
                            c.V1 = c.V1 | 43691u;
                            {
                                var product = (ulong)c.V0 * (ulong)c.V1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                            }
                            c.A3 = c.HI;
                            c.A0 = c.A3 >> 4;
                            c.V1 = c.A0 << 1;
                            c.V1 = c.V1 + c.A0;
                            c.V1 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 + 38u;
                            c.A0 = c.V0 & 255;
                            c.RA = 2147775196u;
                            func_80082764(c, m);
                            // The fire count is bumped, then all six ring slots are set to 10, a
                            // value the counting loop ignores. The next trigger therefore needs
                            // five fresh samples.
                            c.V0 = mem.ReadU8((uint)(c.GP + 1940));
                            c.A1 = 0u;
                            c.V1 = 10u;
                            c.V0 = c.V0 + 1u;
                            mem.WriteU8((uint)(c.GP + 1940), (byte)c.V0);
                            c.V0 = c.A1 << 24;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = (uint)((int)(c.V0) >> 24);
                                c.At = 2148139008u;
                                c.At = c.At + c.V0;
                                mem.WriteU8((uint)(c.At + 6420), (byte)c.V1);
                                c.V0 = c.A1 + 1u;
                                c.A1 = c.V0;
                                c.V0 = c.V0 << 24;
                                c.V0 = (uint)((int)(c.V0) >> 24);
                                c.V0 = ((int)c.V0 < 6) ? 1u : 0u;
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.V0 = c.A1 << 24;
                            }
                            c.V0 = c.A1 << 24;
                        }
                    }
                }
            }
        }
        // Both the early and the full path meet here to restore RA and pop the 24-byte frame.
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Dispatches on A0 through a nine-entry table of targets at 2147549184+592. Four known targets
    /// run inline as labels; any other entry goes through Dispatcher.Call, after which this method
    /// returns at once. The result is left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047330(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        // A0 is compared unsigned, so negative values also count as 9 or more; those skip the
        // table and fall into the L0 path below.
        c.V0 = (c.A0 < 9) ? 1u : 0u;
        if (c.V0 == 0)
        {
            mem.WriteU32((uint)(c.SP + 16), c.RA);
        }
        else
        {
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            // Each table entry is four bytes, so A0 = 3 reads the word at offset 592+12.
            c.V0 = c.A0 << 2;
            c.At = 2147549184u;
            c.At = c.At + c.V0;
            c.V0 = mem.ReadU32((uint)(c.At + 592));
            switch (c.V0)
            {
                case 2147775324u:
                    goto L0;
                case 2147775460u:
                    goto L1;
                case 2147775476u:
                    goto L2;
                case 2147775544u:
                    goto L5;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
    // The L0 path checks a chain of conditions, each returning early with its own V0. It returns 1
    // if func_80046D38 returns 0, and 5 if the state byte GP+1728 is already 1. It returns 65535
    // if GP+1764 is 5, and 4 if the signed word at 2148139008+6128 is 65535 or less or the state
    // is 4. It returns 1 if bit value 4 of the word at 2148139008+5472 is set.
    L0: ;
        c.RA = 2147775332u;
        func_80046D38(c, m);
        if (c.V0 == 0)
        {
            c.V0 = 1u;
            goto L5;
        }
        c.V0 = 1u;
        c.A0 = mem.ReadU8((uint)(c.GP + 1728));
        if (c.A0 == c.V0)
        {
            c.V0 = 5u;
            goto L5;
        }
        c.V0 = 5u;
        c.V1 = mem.ReadU8((uint)(c.GP + 1764));
        if (c.V1 == c.V0)
        {
            c.V0 = 65535u;
            goto L5;
        }
        c.V0 = 65535u;
        c.V1 = 2148139008u;
        c.V1 = mem.ReadU32((uint)(c.V1 + 6128));
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = 4u;
            goto L5;
        }
        c.V0 = 4u;
        if (c.A0 == c.V0)
        {
            goto L5;
        }
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32((uint)(c.V0 + 5472));
        c.V0 = c.V0 & 4u;
        if (c.V0 != 0)
        {
            c.V0 = 1u;
            goto L5;
        }
        // Only when every check passes is the state set to 1 and the record below 2148270080
        // written with code 43 and pointer 2147745792+23916; V0 ends as 1.
        c.V0 = 1u;
        mem.WriteU8((uint)(c.GP + 1728), (byte)c.V0);
        c.V0 = 43u;
        c.At = 2148270080u;
        mem.WriteU16((uint)(c.At - 1884), (ushort)c.V0);
        c.V0 = 2147745792u;
        c.V0 = c.V0 + 23916;
        goto L4;
    // Targets L1 and L2 both set state 9 and code 47 with pointer 2147745792+23980. L2 first calls
    // func_8007CF8C with A0 = 53 and A1 = 0.
    L1: ;
        c.V0 = 9u;
        mem.WriteU8((uint)(c.GP + 1728), (byte)c.V0);
        c.V0 = 47u;
        goto L3;
    L2: ;
        c.V0 = 9u;
        c.A0 = 53u;
        mem.WriteU8((uint)(c.GP + 1728), (byte)c.V0);
        c.A1 = 0u;
        c.RA = 2147775496u;
        func_8007CF8C(c, m);
        c.V0 = 47u;
    L3: ;
        c.At = 2148270080u;
        mem.WriteU16((uint)(c.At - 1884), (ushort)c.V0);
        c.V0 = 2147745792u;
        c.V0 = c.V0 + 23980;
    // Common tail for every record write: it stores the pointer at -1848, sets the halfword at
    // -1872 to 1 and clears the one at -1878. These are the same three fields func_80047590 sets.
    L4: ;
        c.At = 2148270080u;
        mem.WriteU32((uint)(c.At - 1848), c.V0);
        c.V0 = 1u;
        c.At = 2148270080u;
        mem.WriteU16((uint)(c.At - 1872), (ushort)c.V0);
        c.At = 2148270080u;
        mem.WriteU16((uint)(c.At - 1878), (ushort)0);
    L5: ;
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Resets the state that the other routines in this class read. It clears the sampler's
    /// timestamp, ring index, ring and fire count, the state bytes GP+1728 and GP+1764, and the
    /// bytes at 2148139008+5140 and +5452 that func_80047928 sets. It seeds a few other fields with
    /// fixed values: 3, 60, 254 and 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047448(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 3u;
        c.At = 2148139008u;
        mem.WriteU8((uint)(c.At + 6288), (byte)c.V0);
        c.V0 = 60u;
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 6420;
        c.A1 = 0u;
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.At = 2148139008u;
        mem.WriteU8((uint)(c.At + 5140), (byte)0);
        c.At = 2148139008u;
        mem.WriteU8((uint)(c.At + 6284), (byte)0);
        mem.WriteU8((uint)(c.GP + 1728), (byte)0);
        mem.WriteU8((uint)(c.GP + 1764), (byte)0);
        mem.WriteU8((uint)(c.GP + 3156), (byte)0);
        mem.WriteU32((uint)(c.GP + 236), 0u);
        mem.WriteU8((uint)(c.GP + 240), (byte)c.V0);
        mem.WriteU32((uint)(c.GP + 1816), 0u);
        mem.WriteU32((uint)(c.GP + 236), 0u);
        mem.WriteU8((uint)(c.GP + 243), (byte)0);
        // func_8008F0A0 is called with the ring address 2148139008+6420, 0, and the ring length 6.
        c.A2 = 6u;
        c.RA = 2147775652u;
        func_8008F0A0(c, m);
        c.V0 = 254u;
        mem.WriteU8((uint)(c.GP + 242), (byte)c.V0);
        c.V0 = 1u;
        mem.WriteU8((uint)(c.GP + 2684), (byte)0);
        mem.WriteU8((uint)(c.GP + 1884), (byte)0);
        mem.WriteU32((uint)(c.GP + 2076), 0u);
        mem.WriteU8((uint)(c.GP + 241), (byte)0);
        mem.WriteU32((uint)(c.GP + 2016), 0u);
        mem.WriteU8((uint)(c.GP + 1940), (byte)0);
        mem.WriteU8((uint)(c.GP + 2704), (byte)0);
        // GP+3128 = 1 is the value func_800476CC tests when choosing code 73.
        mem.WriteU32((uint)(c.GP + 3128), c.V0);
        c.At = 2148139008u;
        mem.WriteU8((uint)(c.At + 5452), (byte)0);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Adds A0 to the signed running total at 2148139008+6052 and returns V0 = 1. If func_8006343C
    /// returns nonzero, it returns 0 without adding. S0 keeps A0 across that call, which is why S0
    /// and RA are saved in the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800474E8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32((uint)(c.SP + 16), c.S0);
        mem.WriteU32((uint)(c.SP + 20), c.RA);
        c.S0 = c.A0;
        c.RA = 2147775740u;
        func_8006343C(c, m);
        if (c.V0 != 0)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32((uint)(c.V0 + 6052));
            // The limit is 5177344 | 65535 = 5242879. The store happens before the test, so the
            // total keeps growing past the limit.
            c.V1 = 5177344u;
            c.V1 = c.V1 | 65535u;
            c.V0 = c.V0 + c.S0;
            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            c.At = 2148139008u;
            mem.WriteU32((uint)(c.At + 6052), c.V0);
            if (c.V1 == 0)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                // Once the total exceeds the limit, states 2, 11 and 12 in GP+1728 do nothing
                // more. State 13 passes 53 and every other state passes 19 to func_80045FA8 (with
                // A1 = 0), followed by func_8007D018(7, 0, 0, 0). Every call over the limit
                // repeats this, since the total is not reduced here.
                c.V1 = mem.ReadU8((uint)(c.GP + 1728));
                c.A1 = c.V1 & 255;
                if (c.A1 == c.V0)
                {
                    c.V0 = c.V1 - 11u;
                }
                else
                {
                    c.V0 = c.V1 - 11u;
                    // Unsigned subtract-and-compare: state 11 gives 0 and state 12 gives 1, both
                    // below 2, while smaller states wrap to large values and fail.
                    c.V0 = (c.V0 < 2) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 1u;
                        goto L0;
                    }
                    c.V0 = 1u;
                    c.V0 = 13u;
                    if (c.A1 != c.V0)
                    {
                        c.A0 = 19u;
                    }
                    else
                    {
                        c.A0 = 19u;
                        c.A0 = 53u;
                    }
                    c.A1 = 0u;
                    c.RA = 2147775844u;
                    func_80045FA8(c, m);
                    c.A0 = 7u;
                    c.A1 = 0u;
                    c.A2 = 0u;
                    c.A3 = 0u;
                    c.RA = 2147775864u;
                    func_8007D018(c, m);
                }
            }
            c.V0 = 1u;
        }
    L0: ;
        c.RA = mem.ReadU32((uint)(c.SP + 20));
        c.S0 = mem.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Leaf routine that fills the shared record below 2148270080. A0 is parked in GP+1212 until
    /// func_8004790C copies it to the halfword at -1884, and A1 goes to the word at -1848. The word
    /// at -1856 gets the fixed pointer 2147745792+30988, the fields at -1880, -1864 and -1878 are
    /// cleared, and -1872 is set to 1. It writes no stack frame and leaves V0 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047590(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147745792u;
        c.V0 = c.V0 + 30988;
        c.At = 2148270080u;
        mem.WriteU32((uint)(c.At - 1856), c.V0);
        c.V0 = 1u;
        mem.WriteU32((uint)(c.GP + 1212), c.A0);
        c.At = 2148270080u;
        mem.WriteU16((uint)(c.At - 1880), (ushort)0);
        c.At = 2148270080u;
        mem.WriteU32((uint)(c.At - 1864), 0u);
        c.At = 2148270080u;
        mem.WriteU32((uint)(c.At - 1848), c.A1);
        c.At = 2148270080u;
        mem.WriteU16((uint)(c.At - 1878), (ushort)0);
        c.At = 2148270080u;
        mem.WriteU16((uint)(c.At - 1872), (ushort)c.V0);
    }

    /// <summary>
    /// Records code 81 with pointer 2147745792+30208 through func_80047590 and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800475D8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.A1 = 2147745792u;
        c.A1 = c.A1 + 30208;
        c.A0 = 81u;
        c.RA = 2147775984u;
        func_80047590(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// A1 points to a record whose words at +20, +32 and +56 are compared as signed values: V0 = 6
    /// × (+32) + (+20) and V1 = (+56) − 655360. Example: +32 = 10 and +20 = 5 give 65, so +56 =
    /// 655400 (difference 40) takes the first branch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047600(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.V1 = mem.ReadU32((uint)(c.A1 + 32));
        c.A0 = mem.ReadU32((uint)(c.A1 + 20));
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32((uint)(c.A1 + 56));
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.A0;
        // 4294311936 is −655360 as a 32-bit value.
        c.A0 = 4294311936u;
        c.V1 = c.V1 + c.A0;
        c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
        // When the adjusted +56 is smaller, code 82 with pointer +30332 is recorded. Otherwise
        // only the word at -1856 changes, to 2147745792+30208, and the halfword at -1878 is set to
        // 3, leaving GP+1212 and -1848 as they were.
        if (c.V1 != 0)
        {
            c.A1 = 2147745792u;
            c.A1 = c.A1 + 30332;
            c.A0 = 82u;
            c.RA = 2147776072u;
            func_80047590(c, m);
        }
        else
        {
            c.V0 = 2147745792u;
            c.V0 = c.V0 + 30208;
            c.At = 2148270080u;
            mem.WriteU32((uint)(c.At - 1856), c.V0);
            c.V0 = 3u;
            c.At = 2148270080u;
            mem.WriteU16((uint)(c.At - 1878), (ushort)c.V0);
        }
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Records code 82 with pointer 2147745792+30372 and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004767C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.A1 = 2147745792u;
        c.A1 = c.A1 + 30372;
        c.A0 = 82u;
        c.RA = 2147776148u;
        func_80047590(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Records code 71 with pointer 2147745792+30412 and returns 0. func_80047834 and func_800478C0
    /// use it as their fallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800476A4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.A1 = 2147745792u;
        c.A1 = c.A1 + 30412;
        c.A0 = 71u;
        c.RA = 2147776188u;
        func_80047590(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Chooses one of four outcomes from A1's record and the signed word at 2148139008+6128 (here
    /// G), and always returns 0. A0, A1 and A2 are kept in S1, S0 and S2 so they can be passed
    /// unchanged to func_8004561C. The 48-byte frame also holds outgoing stack arguments at
    /// +16..+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800476CC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 48u;
        mem.WriteU32((uint)(c.SP + 32), c.S0);
        c.S0 = c.A1;
        mem.WriteU32((uint)(c.SP + 44), c.RA);
        mem.WriteU32((uint)(c.SP + 40), c.S2);
        mem.WriteU32((uint)(c.SP + 36), c.S1);
        c.V0 = mem.ReadU32((uint)(c.S0 + 32));
        c.S1 = c.A0;
        // 4294770688 is −196608; a record word at +32 below it goes straight to the code 72 path.
        c.V1 = 4294770688u;
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.S2 = c.A2;
        }
        else
        {
            c.S2 = c.A2;
            c.V1 = 2148139008u;
            c.V1 = mem.ReadU32((uint)(c.V1 + 6128));
            // With G above 589824 and GP+3128 equal to 1, func_8007CD88(0, 0, 0, 0) runs and code
            // 73 is recorded with pointer +30832.
            c.V0 = 589824u;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.V1 = mem.ReadU32((uint)(c.GP + 3128));
                if (c.V1 != c.V0)
                {
                    c.A0 = 0u;
                }
                else
                {
                    c.A0 = 0u;
                    c.A1 = 0u;
                    c.A2 = 0u;
                    c.A3 = 0u;
                    c.RA = 2147776308u;
                    func_8007CD88(c, m);
                    c.A1 = 2147745792u;
                    c.A1 = c.A1 + 30832;
                    c.A0 = 73u;
                    c.RA = 2147776324u;
                    func_80047590(c, m);
                    c.V0 = 0u;
                    goto L1;
                }
                c.V1 = 2148139008u;
                c.V1 = mem.ReadU32((uint)(c.V1 + 6128));
            }
            // Otherwise, G above 262144 together with (+20) < (+56) − 393216 also leads to code
            // 72; 4294574080 is −393216. Example: +56 = 500000 and +20 = 100000 give 106784 >
            // 100000, so the result is code 72.
            c.V0 = 262144u;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A0 = 4294574080u;
                goto L0;
            }
            c.A0 = 4294574080u;
            c.V0 = mem.ReadU32((uint)(c.S0 + 56));
            c.V1 = mem.ReadU32((uint)(c.S0 + 20));
            c.V0 = c.V0 + c.A0;
            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if (c.V1 == 0)
            {
                goto L0;
            }
        }
        // Code 72 path: func_8007CD88 with zero arguments, then pointer 2147745792+30772.
        c.A0 = 0u;
        c.A1 = 0u;
        c.A2 = 0u;
        c.A3 = 0u;
        c.RA = 2147776400u;
        func_8007CD88(c, m);
        c.A1 = 2147745792u;
        c.A1 = c.A1 + 30772;
        c.A0 = 72u;
        c.RA = 2147776416u;
        func_80047590(c, m);
        c.V0 = 0u;
        goto L1;
    // L0 rereads G. At 19661 or more, it clears the halfword at -1878 and calls func_8007CCA0 with
    // zero register arguments and stack arguments 6000, 255 and 0. Below 19661, it calls
    // func_8007CD88 and then hands the original A0..A2 to func_8004561C.
    L0: ;
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32((uint)(c.V0 + 6128));
        c.V0 = ((int)c.V0 < 19661) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.A1 = 0u;
            c.A2 = 0u;
            c.A3 = 0u;
            c.V0 = 6000u;
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            c.V0 = 255u;
            c.At = 2148270080u;
            mem.WriteU16((uint)(c.At - 1878), (ushort)0);
            mem.WriteU32((uint)(c.SP + 20), c.V0);
            mem.WriteU32((uint)(c.SP + 24), 0u);
            c.RA = 2147776492u;
            func_8007CCA0(c, m);
            c.V0 = 0u;
            goto L1;
        }
        c.A1 = 0u;
        c.A2 = 0u;
        c.A3 = 0u;
        c.RA = 2147776516u;
        func_8007CD88(c, m);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = c.S2;
        c.RA = 2147776532u;
        func_8004561C(c, m);
        c.V0 = 0u;
    L1: ;
        c.RA = mem.ReadU32((uint)(c.SP + 44));
        c.S2 = mem.ReadU32((uint)(c.SP + 40));
        c.S1 = mem.ReadU32((uint)(c.SP + 36));
        c.S0 = mem.ReadU32((uint)(c.SP + 32));
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// If the signed word at 2148139008+6128 is positive, it records code 71 through func_800476A4.
    /// Otherwise it calls func_8004561C with A0..A2 as this method received them. It returns 0
    /// either way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047834(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32((uint)(c.V0 + 6128));
        c.SP = c.SP - 24u;
        if ((int)c.V0 <= 0)
        {
            mem.WriteU32((uint)(c.SP + 16), c.RA);
        }
        else
        {
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            c.RA = 2147776592u;
            func_800476A4(c, m);
            goto L0;
        }
        c.RA = 2147776608u;
        func_8004561C(c, m);
    L0: ;
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Records code 67 with pointer 2147745792+30872 and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047870(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.A1 = 2147745792u;
        c.A1 = c.A1 + 30872;
        c.A0 = 67u;
        c.RA = 2147776648u;
        func_80047590(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Records code 68 with pointer 2147745792+30912 and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047898(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.A1 = 2147745792u;
        c.A1 = c.A1 + 30912;
        c.A0 = 68u;
        c.RA = 2147776688u;
        func_80047590(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Above 589824 in the word at 2148139008+6128, it records code 69 with the same pointer +30832
    /// that func_800476CC uses for code 73. Otherwise it falls back to code 71. It returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800478C0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 2148139008u;
        c.V1 = mem.ReadU32((uint)(c.V1 + 6128));
        c.SP = c.SP - 24u;
        c.V0 = 589824u;
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
        if (c.V0 == 0)
        {
            mem.WriteU32((uint)(c.SP + 16), c.RA);
        }
        else
        {
            mem.WriteU32((uint)(c.SP + 16), c.RA);
            c.A1 = 2147745792u;
            c.A1 = c.A1 + 30832;
            c.A0 = 69u;
            c.RA = 2147776748u;
            func_80047590(c, m);
            goto L0;
        }
        c.RA = 2147776764u;
        func_800476A4(c, m);
    L0: ;
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Publishes the code saved by func_80047590: it copies the low 16 bits of GP+1212 to the
    /// halfword at 2148270080-1884, clears the word at -1856 and returns V0 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004790C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32((uint)(c.GP + 1212));
        c.At = 2148270080u;
        mem.WriteU32((uint)(c.At - 1856), 0u);
        c.At = 2148270080u;
        mem.WriteU16((uint)(c.At - 1884), (ushort)c.V0);
        c.V0 = 1u;
    }

    /// <summary>
    /// Acts on the byte at 2148139008+5908. A value of 2 sets the byte at +5140 to 3, and 0 clears
    /// the running total at +6052 that func_800474E8 adds to. A value of 4 sets the byte at +5452
    /// to 3, and any other value changes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047928(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 2148139008u;
        c.V1 = mem.ReadU8((uint)(c.V1 + 5908));
        c.V0 = 2u;
        if (c.V1 != c.V0)
        {
            c.V0 = 3u;
        }
        else
        {
            c.V0 = 3u;
            c.At = 2148139008u;
            mem.WriteU8((uint)(c.At + 5140), (byte)c.V0);
            return;
        }
        if (c.V1 != 0)
        {
            c.V0 = 4u;
        }
        else
        {
            c.V0 = 4u;
            c.At = 2148139008u;
            mem.WriteU32((uint)(c.At + 6052), 0u);
            return;
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 3u;
            return;
        }
        c.V0 = 3u;
        c.At = 2148139008u;
        mem.WriteU8((uint)(c.At + 5452), (byte)c.V0);
    }

    /// <summary>
    /// Clears GP+1216 and calls func_8008F0A0 with 0 on two adjacent ranges starting at
    /// 2148139008+10892: first 16 bytes, then 536 bytes at +10908, which begins where the first
    /// range ends.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004797C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 10892;
        c.A1 = 0u;
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        mem.WriteU32((uint)(c.GP + 1216), 0u);
        c.A2 = 16u;
        c.RA = 2147776924u;
        func_8008F0A0(c, m);
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 10908;
        c.A1 = 0u;
        c.A2 = 536u;
        c.RA = 2147776944u;
        func_8008F0A0(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24u;
    }
}
