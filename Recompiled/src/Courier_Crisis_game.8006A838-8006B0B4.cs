/*
 * Four routines that each take a record pointer in A0, follow the pointer stored at the record's
 * offset 3992, and make a series of numbered calls to shared helpers. Which calls they make
 * depends on fields of that sub-record and on helper results. Arguments go in A0–A3, plus stack
 * words at SP+16 and SP+20, and results come back in V0. A recurring step formats a number into a
 * scratch buffer at SP+24 with func_80084ABC. It then passes that buffer to func_80068D60,
 * together with the sign-extended 16-bit results of func_800693EC and func_80069410 for one
 * numeric id. Each routine reserves a stack frame, saves RA and the S registers it uses, and
 * restores them and SP before returning.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Courier_Crisis_game {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006A838(CpuContext c, IMemory m) {
    // The IMemory is cast to PSMemory for its typed read and write calls; any other implementation
    // makes this cast throw InvalidCastException.
    PSMemory a = (PSMemory) m;
    // Reserves 88 bytes: the saved registers sit at SP+64..SP+80, the scratch buffer starts at
    // SP+24, and the word at SP+16 is zeroed before each func_80084ABC call.
    c.SP = c.SP - 88u;
    a.WriteU32(c.SP + 76u, c.S3);
    // S3 keeps the incoming record pointer across the helper calls, because A0 is reused for
    // arguments.
    c.S3 = c.A0;
    a.WriteU32(c.SP + 80u, c.RA);
    a.WriteU32(c.SP + 72u, c.S2);
    a.WriteU32(c.SP + 68u, c.S1);
    a.WriteU32(c.SP + 64u, c.S0);
    c.V1 = a.ReadU32(c.S3 + 0u);
    c.V0 = a.ReadU32(c.S3 + 4u);
    c.S2 = a.ReadU32(c.S3 + 3992u);
    // Nothing beyond the register save happens unless the record's words at +0 and +4 are equal
    // and the sub-record's word at +32 matches that value.
    if (c.V1 == c.V0) {
        c.V0 = a.ReadU32(c.S2 + 32u);
        if (c.V0 != c.V1) {
            c.S1 = c.SP + 24u;
        } else {
            c.S1 = c.SP + 24u;
            c.A1 = 2148139008u;
            c.A1 = a.ReadU32(c.A1 + 4044u);
            // Seeds the buffer with four bytes from GP+588 and a halfword from GP+592. Three
            // func_8008F020 calls then pass it with different second arguments: a pointer read
            // from base+4044, the address base+3940, and a pointer read from base+4048.
            c.V0 = a.ReadU32(c.GP + 588u);
            c.V1 = (uint) (short) a.ReadU16(c.GP + 592u);
            a.WriteU32(c.SP + 24u, c.V0);
            a.WriteU16(c.SP + 28u, (ushort) c.V1);
            c.A0 = c.S1;
            c.RA = 2147920024u;
            func_8008F020(c, m);
            c.A1 = 2148139008u;
            c.A1 = c.A1 + 3940u;
            c.A0 = c.S1;
            c.RA = 2147920040u;
            func_8008F020(c, m);
            c.A1 = 2148139008u;
            c.A1 = a.ReadU32(c.A1 + 4048u);
            c.A0 = c.S1;
            c.RA = 2147920056u;
            func_8008F020(c, m);
            c.A0 = c.S1;
            c.RA = 2147920064u;
            func_8008F070(c, m);
            // Stores a zero byte at SP+21+V0, which is buffer offset V0−3, using func_8008F070's
            // result; with V0 = 10 the zero lands at SP+31, buffer byte 7.
            c.V1 = c.SP + 21u;
            c.V1 = c.V1 + c.V0;
            a.WriteU8(c.V1 + 0u, (byte) 0x00u);
            c.V1 = a.ReadU32(c.S2 + 8u);
            c.V0 = a.ReadU32(c.S2 + 12u);
            // The extra func_8006947C call, with the sub-record's word at +0 plus 133, happens
            // only when the sub-record's words at +8 and +12 are equal.
            if (c.V1 == c.V0) {
                c.A0 = a.ReadU32(c.S2 + 0u);
                c.A0 = c.A0 + 133u;
                c.RA = 2147920108u;
                func_8006947C(c, m);
            }
            c.A0 = 14u;
            c.RA = 2147920116u;
            func_8006947C(c, m);
            // Formats the signed halfword at record+12 plus one, with A2=10, A3=0 and a zero stack
            // word; a stored 0 is formatted as 1, and 0xFFFF (−1) as 0.
            c.A1 = (uint) (short) a.ReadU16(c.S3 + 12u);
            c.A0 = c.S1;
            c.A2 = 10u;
            c.A3 = 0u;
            a.WriteU32(c.SP + 16u, 0u);
            c.A1 = c.A1 + 1u;
            c.RA = 2147920144u;
            func_80084ABC(c, m);
            c.A0 = 15u;
            c.RA = 2147920152u;
            func_800693EC(c, m);
            c.A0 = 15u;
            // The <<16 then arithmetic >>16 keeps the low 16 bits as a signed value, so 0x0001FFFE
            // becomes 0xFFFFFFFE (−2). A0 is set to 15 again for the second helper rather than
            // relying on it surviving the first call.
            c.S0 = c.V0 << 16;
            c.S0 = (uint) ((int) c.S0 >> 16);
            c.RA = 2147920168u;
            func_80069410(c, m);
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.V0 = c.V0 << 16;
            c.A2 = (uint) ((int) c.V0 >> 16);
            c.RA = 2147920188u;
            func_80068D60(c, m);
            c.RA = 2147920196u;
            // func_8006A540's result is kept in S0. Only a result of 1 enters the chain of tests
            // below, and the first match picks the address passed to func_80068D60 with 200 and
            // 185.
            func_8006A540(c, m);
            c.S0 = c.V0;
            c.V0 = 1u;
            if (c.S0 == c.V0) {
                c.RA = 2147920220u;
                func_8006BFCC(c, m);
                // A func_8006BFCC result of 1 selects the address 2147549184+1624.
                if (c.V0 != c.S0) {
                    c.A1 = 200u;
                } else {
                    c.A1 = 200u;
                    c.A0 = 2147549184u;
                    c.A0 = c.A0 + 1624u;
                    goto L0;
                }
                // Each later test calls func_8006C008 again instead of reusing an earlier result.
                // A result of 3 selects base+3944 and 2 selects 2147549184+1636. A 4 on the fourth
                // call triggers func_8006947C(194); any other value ends with one more
                // func_8006C008 call whose result is ignored.
                c.RA = 2147920252u;
                func_8006C008(c, m);
                c.V1 = 3u;
                if (c.V0 != c.V1) {
                    c.A1 = 200u;
                } else {
                    c.A1 = 200u;
                    c.A0 = 2148139008u;
                    c.A0 = c.A0 + 3944u;
                    goto L0;
                }
                c.RA = 2147920288u;
                func_8006C008(c, m);
                c.V1 = 2u;
                if (c.V0 != c.V1) {
                    c.A1 = 200u;
                    goto L1;
                }
                c.A1 = 200u;
                c.A0 = 2147549184u;
                c.A0 = c.A0 + 1636u;
                L0: ;
                c.A2 = 185u;
                c.RA = 2147920316u;
                func_80068D60(c, m);
                goto L2;
                L1: ;
                c.RA = 2147920332u;
                func_8006C008(c, m);
                c.V1 = 4u;
                if (c.V0 == c.V1) {
                    c.A0 = 194u;
                    c.RA = 2147920352u;
                    func_8006947C(c, m);
                } else {
                    c.RA = 2147920368u;
                    func_8006C008(c, m);
                }
            }
            L2: ;
            // Whatever the chain above chose, a word of 1 at GP+432 passes base+3952 to
            // func_80068D60 with 200 and 165.
            c.V0 = a.ReadU32(c.GP + 432u);
            c.S0 = 1u;
            if (c.V0 != c.S0) {
                c.A1 = 200u;
            } else {
                c.A1 = 200u;
                c.A0 = 2148139008u;
                c.A0 = c.A0 + 3952u;
                c.A2 = 165u;
                c.RA = 2147920400u;
                func_80068D60(c, m);
            }
            // S0 is 1 here, so this block runs only when the sub-record's word at +56 equals 1.
            c.V0 = a.ReadU32(c.S2 + 56u);
            if (c.V0 == c.S0) {
                c.A0 = 121u;
                c.RA = 2147920424u;
                func_8006947C(c, m);
                c.A0 = 125u;
                c.RA = 2147920432u;
                func_8006947C(c, m);
                // The table offset is (5·h + w)·8, where h is the signed halfword at record+12 and
                // w is the sub-record's word at +0. For example, h = 2 and w = 1 give 88, so the
                // word is read from 2148204544 + 88 − 11840.
                c.V1 = (uint) (short) a.ReadU16(c.S3 + 12u);
                c.A0 = a.ReadU32(c.S2 + 0u);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.At = 2148204544u;
                c.At = c.At + c.V0;
                c.A1 = a.ReadU32(c.At - 11840u);
                c.A2 = 10u;
                c.A3 = 0u;
                c.A0 = c.SP + 24u;
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147920488u;
                func_80084ABC(c, m);
                c.A0 = 126u;
                c.RA = 2147920496u;
                func_800693EC(c, m);
                c.A0 = 126u;
                c.S0 = c.V0 << 16;
                c.S0 = (uint) ((int) c.S0 >> 16);
                c.RA = 2147920512u;
                func_80069410(c, m);
                c.A0 = c.SP + 24u;
                c.A1 = c.S0;
                c.V0 = c.V0 << 16;
                c.A2 = (uint) ((int) c.V0 >> 16);
                c.RA = 2147920532u;
                func_80068D60(c, m);
                // A zero word at sub-record+60 gives func_8006947C(127) and then
                // func_80069818(123, 1); any nonzero value gives 128 and func_80069818(123, 0).
                c.V0 = a.ReadU32(c.S2 + 60u);
                if (c.V0 == 0u) {
                    c.A0 = 127u;
                    c.RA = 2147920556u;
                    func_8006947C(c, m);
                    c.A0 = 123u;
                    c.A1 = 1u;
                } else {
                    c.A0 = 128u;
                    c.RA = 2147920576u;
                    func_8006947C(c, m);
                    c.A0 = 123u;
                    c.A1 = 0u;
                }
                c.RA = 2147920592u;
                func_80069818(c, m);
                c.A0 = 122u;
                c.RA = 2147920600u;
                func_80069798(c, m);
            }
        }
    }
    // Restores RA and S3..S0 from the slots written at entry, then releases the 88-byte frame.
    c.RA = a.ReadU32(c.SP + 80u);
    c.S3 = a.ReadU32(c.SP + 76u);
    c.S2 = a.ReadU32(c.SP + 72u);
    c.S1 = a.ReadU32(c.SP + 68u);
    c.S0 = a.ReadU32(c.SP + 64u);
    c.SP = c.SP + 88u;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006AAF8(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.SP = c.SP - 88u;
    a.WriteU32(c.SP + 80u, c.RA);
    a.WriteU32(c.SP + 76u, c.S3);
    a.WriteU32(c.SP + 72u, c.S2);
    a.WriteU32(c.SP + 68u, c.S1);
    a.WriteU32(c.SP + 64u, c.S0);
    // As in func_8006A838, nothing is done unless the record's words at +0 and +4 are equal; S3
    // holds the sub-record pointer from record+3992.
    c.V1 = a.ReadU32(c.A0 + 0u);
    c.V0 = a.ReadU32(c.A0 + 4u);
    c.S3 = a.ReadU32(c.A0 + 3992u);
    if (c.V1 == c.V0) {
        // The halfword comparison below runs if the sub-record's word at +16 is 0, or if it is
        // nonzero and the word at +20 equals 1. Otherwise control jumps to the check of word +28,
        // with V0 = −1 loaded for that comparison.
        c.V0 = a.ReadU32(c.S3 + 16u);
        if (c.V0 == 0u) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.V1 = a.ReadU32(c.S3 + 20u);
            if (c.V1 != c.V0) {
                c.V0 = 0xFFFFFFFFu;
                goto L2;
            }
            c.V0 = 0xFFFFFFFFu;
        }
        c.V1 = (uint) (short) a.ReadU16(c.S3 + 4u);
        c.V0 = (uint) (short) a.ReadU16(c.S3 + 8u);
        // The two formatted-number steps run only when the signed halfwords at sub-record+4 and +8
        // match.
        if (c.V1 == c.V0) {
            c.A0 = 2u;
            c.RA = 2147920736u;
            func_8006947C(c, m);
            c.S2 = 2148139008u;
            c.S2 = c.S2 + 3960u;
            // The buffer starts as the halfword copied from base+3960. func_8008F070's result
            // gives the offset, held in S0 as buffer + V0, at which the number is then written.
            c.V0 = a.ReadU16(c.S2 + 0u);
            c.A0 = c.SP + 24u;
            a.WriteU16(c.SP + 24u, (ushort) c.V0);
            c.RA = 2147920760u;
            func_8008F070(c, m);
            c.A0 = a.ReadU8(c.S3 + 8u);
            c.S1 = c.SP + 24u;
            c.S0 = c.S1 + c.V0;
            c.RA = 2147920776u;
            func_8006C028(c, m);
            // Multiplies the index by 76 using shifts, as ((i·5)·4 − i)·4. With i = 3 this gives
            // 228, and the unsigned halfword at base + 228 − 30126 is formatted.
            c.V0 = c.V0 & 0xFFu;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 << 2;
            c.At = 2148139008u;
            c.At = c.At + c.V1;
            c.A1 = a.ReadU16(c.At - 30126u);
            c.A0 = c.S0;
            c.A2 = 10u;
            c.A3 = 0u;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147920832u;
            func_80084ABC(c, m);
            c.A0 = 3u;
            c.RA = 2147920840u;
            func_800693EC(c, m);
            c.A0 = 3u;
            c.S0 = c.V0 << 16;
            c.S0 = (uint) ((int) c.S0 >> 16);
            c.RA = 2147920856u;
            func_80069410(c, m);
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.V0 = c.V0 << 16;
            c.A2 = (uint) ((int) c.V0 >> 16);
            c.RA = 2147920876u;
            func_80068D60(c, m);
            // The second pass seeds the buffer again from the same halfword at base+3960, then
            // writes func_8006DA10's result at the new offset and shows it with id 1.
            c.A0 = 0u;
            c.RA = 2147920884u;
            func_8006947C(c, m);
            c.V0 = a.ReadU16(c.S2 + 0u);
            c.A0 = c.S1;
            a.WriteU16(c.SP + 24u, (ushort) c.V0);
            c.RA = 2147920900u;
            func_8008F070(c, m);
            c.S0 = c.S1 + c.V0;
            c.RA = 2147920908u;
            func_8006DA10(c, m);
            c.A0 = c.S0;
            c.A1 = c.V0;
            c.A2 = 10u;
            c.A3 = 0u;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147920932u;
            func_80084ABC(c, m);
            c.A0 = 1u;
            c.RA = 2147920940u;
            func_800693EC(c, m);
            c.A0 = 1u;
            c.S0 = c.V0 << 16;
            c.S0 = (uint) ((int) c.S0 >> 16);
            c.RA = 2147920956u;
            func_80069410(c, m);
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.V0 = c.V0 << 16;
            c.A2 = (uint) ((int) c.V0 >> 16);
            c.RA = 2147920976u;
            func_80068D60(c, m);
        }
        // From here, a word other than 1 at sub-record+20 ends the routine. With 1, a word at +28
        // other than −1 is passed to func_8006947C.
        c.S0 = a.ReadU32(c.S3 + 20u);
        c.V0 = 1u;
        if (c.S0 != c.V0) {
            c.V0 = 0xFFFFFFFFu;
            goto L4;
        }
        c.V0 = 0xFFFFFFFFu;
        c.A0 = a.ReadU32(c.S3 + 28u);
        if (c.A0 != c.V0) {
            c.RA = 2147921016u;
            func_8006947C(c, m);
        }
        // Word +24 chooses the calls. 1 gives func_80069818(8,0), then (8,1), then
        // func_8006947C(9). 0 gives (8,1) then 10, and 2 gives (8,0) then 11. Any other value
        // skips both, and every case ends with func_80069798(12); for 0 the sequence is
        // func_80069818(8,1), func_8006947C(10), func_80069798(12).
        c.V1 = a.ReadU32(c.S3 + 24u);
        if (c.V1 != c.S0) {
            c.A0 = 8u;
        } else {
            c.A0 = 8u;
            c.A1 = 0u;
            c.RA = 2147921040u;
            func_80069818(c, m);
            c.A0 = 8u;
            c.A1 = 1u;
            c.RA = 2147921052u;
            func_80069818(c, m);
            c.A0 = 9u;
            goto L1;
        }
        if (c.V1 != 0u) {
            c.V0 = 2u;
        } else {
            c.V0 = 2u;
            c.A0 = 8u;
            c.A1 = 1u;
            c.RA = 2147921080u;
            func_80069818(c, m);
            c.A0 = 10u;
            goto L1;
        }
        if (c.V1 != c.V0) {
            c.A0 = 8u;
            goto L3;
        }
        c.A0 = 8u;
        c.A1 = 0u;
        c.RA = 2147921104u;
        func_80069818(c, m);
        c.A0 = 11u;
        L1: ;
        c.RA = 2147921116u;
        func_8006947C(c, m);
        L3: ;
        c.A0 = 12u;
        goto L5;
        // This point is reached when word +16 is nonzero and word +20 is not 1. A word at +28
        // equal to −1 ends the routine; otherwise that word goes to func_8006947C and
        // func_80069798 gets 13.
        L2: ;
        c.A0 = a.ReadU32(c.S3 + 28u);
        if (c.A0 == c.V0) {
            goto L4;
        }
        c.RA = 2147921148u;
        func_8006947C(c, m);
        c.A0 = 13u;
        L5: ;
        c.RA = 2147921160u;
        func_80069798(c, m);
    }
    L4: ;
    c.RA = a.ReadU32(c.SP + 80u);
    c.S3 = a.ReadU32(c.SP + 76u);
    c.S2 = a.ReadU32(c.SP + 72u);
    c.S1 = a.ReadU32(c.SP + 68u);
    c.S0 = a.ReadU32(c.SP + 64u);
    c.SP = c.SP + 88u;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006AD28(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.SP = c.SP - 80u;
    a.WriteU32(c.SP + 76u, c.RA);
    a.WriteU32(c.SP + 72u, c.S2);
    a.WriteU32(c.SP + 68u, c.S1);
    a.WriteU32(c.SP + 64u, c.S0);
    // Unlike the two routines above, there is no equality test on the record; S1 holds the
    // sub-record from record+3992 for every read below.
    c.S1 = a.ReadU32(c.A0 + 3992u);
    c.RA = 2147921224u;
    // func_8006BB88 is called again before each choice. A result of 1 picks 16 over 17 here, later
    // picks 25 over 26, and enables the id 27/28 block.
    func_8006BB88(c, m);
    c.V1 = 1u;
    if (c.V0 != c.V1) {
        c.A0 = 17u;
    } else {
        c.A0 = 17u;
        c.A0 = 16u;
    }
    c.RA = 2147921248u;
    func_8006947C(c, m);
    c.A0 = 18u;
    c.RA = 2147921256u;
    func_8006947C(c, m);
    // Shows the signed halfword at +0 plus one, the same adjustment func_8006A838 applies to
    // record+12.
    c.A1 = (uint) (short) a.ReadU16(c.S1 + 0u);
    c.A0 = c.SP + 24u;
    c.A2 = 10u;
    c.A3 = 0u;
    a.WriteU32(c.SP + 16u, 0u);
    c.A1 = c.A1 + 1u;
    c.RA = 2147921284u;
    func_80084ABC(c, m);
    c.A0 = 19u;
    c.RA = 2147921292u;
    func_800693EC(c, m);
    c.A0 = 19u;
    c.S0 = c.V0 << 16;
    c.S0 = (uint) ((int) c.S0 >> 16);
    c.RA = 2147921308u;
    func_80069410(c, m);
    c.A0 = c.SP + 24u;
    c.A1 = c.S0;
    c.V0 = c.V0 << 16;
    c.A2 = (uint) ((int) c.V0 >> 16);
    c.RA = 2147921328u;
    func_80068D60(c, m);
    // func_8006BB30 turns the word at +4 into the argument for func_8006947C.
    c.A0 = a.ReadU32(c.S1 + 4u);
    c.RA = 2147921340u;
    func_8006BB30(c, m);
    c.A0 = c.V0;
    c.RA = 2147921348u;
    func_8006947C(c, m);
    c.RA = 2147921356u;
    func_8006BB88(c, m);
    c.V1 = 1u;
    if (c.V0 != c.V1) {
        c.A0 = 26u;
    } else {
        c.A0 = 26u;
        c.A0 = 25u;
    }
    c.S2 = 1u;
    c.RA = 2147921380u;
    func_8006947C(c, m);
    c.RA = 2147921388u;
    func_8006BB88(c, m);
    if (c.V0 == c.S2) {
        c.A0 = 27u;
        c.RA = 2147921404u;
        func_8006947C(c, m);
        // Formats the word at +28 with func_80084C38 and an argument of 1, rather than with
        // func_80084ABC.
        c.A1 = a.ReadU32(c.S1 + 28u);
        c.A0 = c.SP + 24u;
        c.A2 = 1u;
        c.RA = 2147921420u;
        func_80084C38(c, m);
        c.A0 = 28u;
        c.RA = 2147921428u;
        func_800693EC(c, m);
        c.A0 = 28u;
        c.S0 = c.V0 << 16;
        c.S0 = (uint) ((int) c.S0 >> 16);
        c.RA = 2147921444u;
        func_80069410(c, m);
        c.A0 = c.SP + 24u;
        c.A1 = c.S0;
        c.V0 = c.V0 << 16;
        c.A2 = (uint) ((int) c.V0 >> 16);
        c.RA = 2147921464u;
        func_80068D60(c, m);
    }
    c.A0 = 29u;
    c.RA = 2147921472u;
    func_8006947C(c, m);
    // The halfword at +24 is shown as stored, without the +1 used for +0 and +8.
    c.A1 = (uint) (short) a.ReadU16(c.S1 + 24u);
    c.A0 = c.SP + 24u;
    c.A2 = 10u;
    c.A3 = 0u;
    a.WriteU32(c.SP + 16u, 0u);
    c.RA = 2147921496u;
    func_80084ABC(c, m);
    c.A0 = 30u;
    c.RA = 2147921504u;
    func_800693EC(c, m);
    c.A0 = 30u;
    c.S0 = c.V0 << 16;
    c.S0 = (uint) ((int) c.S0 >> 16);
    c.RA = 2147921520u;
    func_80069410(c, m);
    c.A0 = c.SP + 24u;
    c.A1 = c.S0;
    c.V0 = c.V0 << 16;
    c.A2 = (uint) ((int) c.V0 >> 16);
    c.RA = 2147921540u;
    func_80068D60(c, m);
    // The id 31–34 block is skipped, and the routine returns, when func_8006C008 returns nonzero
    // while the word at +32 is not 1; a zero result, or +32 equal to 1, lets it run.
    c.RA = 2147921548u;
    func_8006C008(c, m);
    if (c.V0 != 0u) {
        c.V0 = a.ReadU32(c.S1 + 32u);
        if (c.V0 != c.S2) {
            goto L1;
        }
    }
    c.A0 = 31u;
    c.RA = 2147921580u;
    func_8006947C(c, m);
    a.WriteU32(c.SP + 16u, 0u);
    c.A1 = a.ReadU32(c.S1 + 16u);
    c.A0 = c.SP + 24u;
    c.A2 = 10u;
    c.A3 = 0u;
    c.RA = 2147921604u;
    func_80084ABC(c, m);
    c.A0 = 32u;
    c.RA = 2147921612u;
    func_800693EC(c, m);
    c.A0 = 32u;
    c.S0 = c.V0 << 16;
    c.S0 = (uint) ((int) c.S0 >> 16);
    c.RA = 2147921628u;
    func_80069410(c, m);
    c.A0 = c.SP + 24u;
    c.A1 = c.S0;
    c.V0 = c.V0 << 16;
    c.A2 = (uint) ((int) c.V0 >> 16);
    c.RA = 2147921648u;
    func_80068D60(c, m);
    c.A0 = 33u;
    c.RA = 2147921656u;
    func_8006947C(c, m);
    c.RA = 2147921664u;
    func_8006DA10(c, m);
    c.A0 = c.SP + 24u;
    c.A1 = c.V0;
    c.A2 = 10u;
    c.A3 = 0u;
    a.WriteU32(c.SP + 16u, 0u);
    c.RA = 2147921688u;
    func_80084ABC(c, m);
    c.A0 = 34u;
    c.RA = 2147921696u;
    func_800693EC(c, m);
    c.A0 = 34u;
    c.S0 = c.V0 << 16;
    c.S0 = (uint) ((int) c.S0 >> 16);
    c.RA = 2147921712u;
    func_80069410(c, m);
    c.A0 = c.SP + 24u;
    c.A1 = c.S0;
    c.V0 = c.V0 << 16;
    c.A2 = (uint) ((int) c.V0 >> 16);
    c.RA = 2147921732u;
    func_80068D60(c, m);
    c.RA = 2147921740u;
    func_8006BB88(c, m);
    // The routine ends one of three ways. If func_8006BB88 returns 1 and +32 is 1, it makes the
    // optional id 186 call and the divisibility check. If func_8006BB88 returns 1 but +32 is not
    // 1, it uses 35, 36 or the id 37/38 number. Otherwise it passes 39 or 40, chosen by the word
    // at 2148204544 − 11848.
    if (c.V0 == c.S2) {
        c.V0 = a.ReadU32(c.S1 + 32u);
        if (c.V0 == c.S2) {
            c.RA = 2147921772u;
            func_8006A540(c, m);
            // When func_8006A540 also returns 1, id 186 and its two sign-extended helper results
            // go to func_80069698.
            if (c.V0 == c.S2) {
                c.A0 = 186u;
                c.RA = 2147921788u;
                func_800693EC(c, m);
                c.A0 = 186u;
                c.S0 = c.V0 << 16;
                c.S0 = (uint) ((int) c.S0 >> 16);
                c.RA = 2147921804u;
                func_80069410(c, m);
                c.A0 = 186u;
                c.A1 = c.S0;
                c.V0 = c.V0 << 16;
                c.A2 = (uint) ((int) c.V0 >> 16);
                c.RA = 2147921824u;
                func_80069698(c, m);
            }
            // Divides the word at base+5084 by the signed halfword at GP+618, with HI taking the
            // remainder. INT_MIN / −1 is given LO = INT_MIN and HI = 0, avoiding the .NET
            // OverflowException; a zero divisor or that pair reaches Bios.Break.
            c.V1 = (uint) (short) a.ReadU16(c.GP + 618u);
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 5084u);
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == 0xFFFFFFFFu) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint) ((int) c.V0 / (int) c.V1);
                    c.HI = (uint) ((int) c.V0 % (int) c.V1);
                }
            }
            if (c.V1 == 0u) {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (c.V1 != c.At) {
                c.At = 2147483648u;
            } else {
                c.At = 2147483648u;
                if (c.V0 == c.At) {
                    Bios.Break(c, m);
                }
            }
            // func_8006C574(7) runs only on a zero remainder: 30 divided by 10 calls it, and 31
            // divided by 10 does not.
            c.V1 = c.HI;
            if (c.V1 != 0u) {
                goto L1;
            }
            c.A0 = 7u;
            c.RA = 2147921904u;
            func_8006C574(c, m);
            goto L1;
        }
        // A word of 1 at 2148204544 − 11848 gives id 35. Otherwise, equal signed halfwords at +0
        // and +8 give 36; if they differ, 37 is used, then the halfword at +8 plus one is shown
        // with id 38.
        c.V0 = 2148204544u;
        c.V0 = a.ReadU32(c.V0 - 11848u);
        if (c.V0 == c.S2) {
            c.A0 = 35u;
            goto L0;
        }
        c.A0 = 35u;
        c.V1 = (uint) (short) a.ReadU16(c.S1 + 0u);
        c.V0 = (uint) (short) a.ReadU16(c.S1 + 8u);
        if (c.V1 == c.V0) {
            c.A0 = 36u;
            goto L0;
        }
        c.A0 = 36u;
        c.A0 = 37u;
        c.RA = 2147921960u;
        func_8006947C(c, m);
        c.A1 = (uint) (short) a.ReadU16(c.S1 + 8u);
        c.A0 = c.SP + 24u;
        c.A2 = 10u;
        c.A3 = 0u;
        a.WriteU32(c.SP + 16u, 0u);
        c.A1 = c.A1 + 1u;
        c.RA = 2147921988u;
        func_80084ABC(c, m);
        c.A0 = 38u;
        c.RA = 2147921996u;
        func_800693EC(c, m);
        c.A0 = 38u;
        c.S0 = c.V0 << 16;
        c.S0 = (uint) ((int) c.S0 >> 16);
        c.RA = 2147922012u;
        func_80069410(c, m);
        c.A0 = c.SP + 24u;
        c.A1 = c.S0;
        c.V0 = c.V0 << 16;
        c.A2 = (uint) ((int) c.V0 >> 16);
        c.RA = 2147922032u;
        func_80068D60(c, m);
        goto L1;
    }
    // Reached when func_8006BB88 did not return 1: a word of 1 at the same address gives 39, and
    // anything else gives 40.
    c.V0 = 2148204544u;
    c.V0 = a.ReadU32(c.V0 - 11848u);
    if (c.V0 != c.S2) {
        c.A0 = 40u;
    } else {
        c.A0 = 40u;
        c.A0 = 39u;
    }
    L0: ;
    c.RA = 2147922072u;
    func_8006947C(c, m);
    L1: ;
    c.RA = a.ReadU32(c.SP + 76u);
    c.S2 = a.ReadU32(c.SP + 72u);
    c.S1 = a.ReadU32(c.SP + 68u);
    c.S0 = a.ReadU32(c.SP + 64u);
    c.SP = c.SP + 80u;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006B0B4(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.SP = c.SP - 40u;
    a.WriteU32(c.SP + 32u, c.RA);
    a.WriteU32(c.SP + 28u, c.S1);
    a.WriteU32(c.SP + 24u, c.S0);
    // S0 keeps the sub-record from record+3992. Its word at +0 decides the first func_8006D484
    // call, and a value of 5 selects the longer second block.
    c.S0 = a.ReadU32(c.A0 + 3992u);
    c.V0 = a.ReadU32(c.S0 + 0u);
    if (c.V0 != 0u) {
        // Every func_8006D484 call here passes A0–A3 plus two stack words: SP+16, which is always
        // 32, and SP+20, which is 0 or 1.
        c.A1 = 22u;
    } else {
        // A zero word at +0 calls func_8006D484(57, 22, 132, 32, 32, 1), followed by the id
        // 119/120 sequence driven by the word at +16. A nonzero word calls it with 56 and a final
        // 0.
        c.A1 = 22u;
        c.A0 = 57u;
        c.A2 = 132u;
        c.A3 = 32u;
        c.S1 = 32u;
        c.V0 = 1u;
        a.WriteU32(c.SP + 16u, c.S1);
        a.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147922172u;
        func_8006D484(c, m);
        c.A0 = a.ReadU32(c.S0 + 16u);
        c.RA = 2147922184u;
        func_8006B34C(c, m);
        c.A0 = c.V0;
        c.RA = 2147922192u;
        func_8006947C(c, m);
        // Both tests on the word at +16 are unsigned: below 6 adds func_80069818(120, 2), and
        // nonzero adds (120, 3). So 0 triggers only the first, 7 only the second, 3 both, and
        // 0xFFFFFFFF only the second.
        c.V0 = a.ReadU32(c.S0 + 16u);
        c.V0 = c.V0 < 6u ? 1u : 0u;
        if (c.V0 == 0u) {
            c.A0 = 120u;
        } else {
            c.A0 = 120u;
            c.A1 = 2u;
            c.RA = 2147922220u;
            func_80069818(c, m);
        }
        c.V0 = a.ReadU32(c.S0 + 16u);
        if (c.V0 == 0u) {
            c.A0 = 120u;
        } else {
            c.A0 = 120u;
            c.A1 = 3u;
            c.RA = 2147922244u;
            func_80069818(c, m);
        }
        c.A0 = 58u;
        c.A1 = 24u;
        c.A2 = 133u;
        c.A3 = 32u;
        a.WriteU32(c.SP + 16u, c.S1);
        a.WriteU32(c.SP + 20u, 0u);
        c.RA = 2147922272u;
        func_8006D484(c, m);
        c.A0 = 119u;
        c.RA = 2147922280u;
        func_80069798(c, m);
        goto L0;
    }
    c.A0 = 56u;
    c.A2 = 132u;
    c.A3 = 32u;
    c.V0 = 32u;
    a.WriteU32(c.SP + 16u, c.V0);
    a.WriteU32(c.SP + 20u, 0u);
    c.RA = 2147922316u;
    func_8006D484(c, m);
    L0: ;
    // Word +0 is read again after the calls above.
    c.V1 = a.ReadU32(c.S0 + 0u);
    c.V0 = 5u;
    if (c.V1 == c.V0) {
        // func_80069D60's result on the word at +12, sign-extended from 16 bits, becomes
        // func_8006D484's first argument in both branches, followed by 266, 133, 32, 32, 1.
        c.A0 = a.ReadU32(c.S0 + 12u);
        c.S1 = 32u;
        c.RA = 2147922344u;
        func_80069D60(c, m);
        c.V0 = c.V0 << 16;
        c.A0 = (uint) ((int) c.V0 >> 16);
        c.A1 = 266u;
        c.A2 = 133u;
        c.A3 = 32u;
        c.V0 = 1u;
        a.WriteU32(c.SP + 16u, c.S1);
        a.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147922380u;
        func_8006D484(c, m);
        c.A0 = a.ReadU32(c.S0 + 12u);
        c.A1 = 0u;
        c.RA = 2147922392u;
        func_8006B28C(c, m);
        c.A0 = c.V0;
        c.RA = 2147922400u;
        func_8006947C(c, m);
        // Same pattern as the word at +16, with bound 4 and id 112: below 4 gives (112, 2), and
        // nonzero gives (112, 3); 0 gives only the first.
        c.V0 = a.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 < 4u ? 1u : 0u;
        if (c.V0 == 0u) {
            c.A0 = 112u;
        } else {
            c.A0 = 112u;
            c.A1 = 2u;
            c.RA = 2147922428u;
            func_80069818(c, m);
        }
        c.V0 = a.ReadU32(c.S0 + 12u);
        if (c.V0 == 0u) {
            c.A0 = 112u;
        } else {
            c.A0 = 112u;
            c.A1 = 3u;
            c.RA = 2147922452u;
            func_80069818(c, m);
        }
        c.A0 = 58u;
        c.A1 = 266u;
        c.A2 = 133u;
        c.A3 = 32u;
        a.WriteU32(c.SP + 16u, c.S1);
        a.WriteU32(c.SP + 20u, 0u);
        c.RA = 2147922480u;
        func_8006D484(c, m);
        c.A0 = 111u;
        c.RA = 2147922488u;
        func_80069798(c, m);
    } else {
        // Any value other than 5 makes just the single func_8006D484 call, with no func_8006B28C
        // or id 111/112 steps.
        c.A0 = a.ReadU32(c.S0 + 12u);
        c.RA = 2147922508u;
        func_80069D60(c, m);
        c.V0 = c.V0 << 16;
        c.A0 = (uint) ((int) c.V0 >> 16);
        c.A1 = 266u;
        c.A2 = 133u;
        c.A3 = 32u;
        c.V0 = 32u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 1u;
        a.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147922548u;
        func_8006D484(c, m);
    }
    // Restores RA, S1 and S0, then releases the 40-byte frame.
    c.RA = a.ReadU32(c.SP + 32u);
    c.S1 = a.ReadU32(c.SP + 28u);
    c.S0 = a.ReadU32(c.SP + 24u);
    c.SP = c.SP + 40u;
}
}
