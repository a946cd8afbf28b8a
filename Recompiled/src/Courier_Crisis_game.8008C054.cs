/*
 * Converts one packed record at the address in A0 into a fixed-layout record at the address in A1.
 * It returns a per-kind byte count in V0, or 0xFFFFFFFF when the header word matches no known
 * kind. func_8008C054 calls func_8008F0A0 first, copies the source's first word to the
 * destination, then switches on that word with bit 25 masked off. Each case calls TracePacket,
 * copies fields with CopyPacketByte, CopyPacketHalf, CopyPacketColor and CopyTexturedHeader, and
 * finishes with EndPacket. The helpers share the CpuContext: they read from S0 and write to S1, so
 * those registers must hold the source and destination before any helper runs, and V0 is their
 * scratch register.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C054(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // Reserves a 32-byte frame holding S0, S1 and RA at offsets 16, 20 and 24. S0 and S1
            // are saved because they carry the source and destination across every call below.
            c.SP = c.SP - 32u;
            p.WriteU32((c.SP + 16u), c.S0);
            c.S0 = c.A0;
            p.WriteU32((c.SP + 20u), c.S1);
            c.S1 = c.A1;
            // A0 = destination, A1 = 0 and A2 = 120 are the arguments to func_8008F0A0. The 120
            // bytes span destination offsets 0 to 119, which covers the highest field written
            // below (a half at 118).
            c.A0 = c.S1;
            c.A1 = 0u;
            p.WriteU32((c.SP + 24u), c.RA);
            c.A2 = 120u;
            // RA is set to a fixed value before each call so the callee sees that return-address
            // register. The caller's own RA is kept at SP+24 and restored on exit.
            c.RA = 2148057212u;
            func_8008F0A0(c, m);
            // Builds the mask 0xFDFFFFFF, which clears only bit 25, so two header words that
            // differ only in that bit select the same case.
            c.V1 = 4261347328u;
            c.V1 = (c.V1 | 65535u);
            c.A0 = 755171328u;
            c.V0 = p.ReadU32(c.S0 + 0u);
            c.A0 = (c.A0 | 1801u);
            c.V1 = (c.V0 & c.V1);
            // The destination's first word gets the unmasked header, so bit 25 survives the
            // conversion even though the switch ignores it.
            p.WriteU32((c.S1 + 0u), c.V0);
            // Each key is paired with a twin that differs only in bit 17 (0x00020000), so that bit
            // does not change the layout either. In every case the returned size equals four times
            // bits 8 to 15 of the key, plus four. For example, 0x20000304 has 0x03 there and
            // returns 16, and 0x3D010A0C has 0x0A and returns 44.
            switch (c.V1)
            {
                case 0x20000304u:
                case 0x20020304u:
                    // The colour at source offset 4 is copied into all three destination colour
                    // slots, and the single half at offset 8 fills 112, 114 and 116. The halves at
                    // 10, 12 and 14 go to 104 through 108.
                    TracePacket(c, m, 2148057936u, 3388u, 2148057964u);
                    CopyPacketColor(c, p, 4u, 4u);
                    CopyPacketColor(c, p, 4u, 8u);
                    CopyPacketColor(c, p, 4u, 12u);
                    CopyPacketHalf(c, p, 10u, 104u);
                    CopyPacketHalf(c, p, 12u, 106u);
                    CopyPacketHalf(c, p, 14u, 108u);
                    CopyPacketHalf(c, p, 8u, 112u);
                    CopyPacketHalf(c, p, 8u, 114u);
                    CopyPacketHalf(c, p, 8u, 116u);
                    EndPacket(c, 16u);
                    break;
                case 0x30000406u:
                case 0x30020406u:
                    // Here the halves at 8, 12 and 16 are separate source fields, so 112 to 116
                    // each get their own value, while the colour at offset 4 is still repeated.
                    TracePacket(c, m, 2148058156u, 3396u, 2148058184u);
                    CopyPacketColor(c, p, 4u, 4u);
                    CopyPacketColor(c, p, 4u, 8u);
                    CopyPacketColor(c, p, 4u, 12u);
                    CopyPacketHalf(c, p, 10u, 104u);
                    CopyPacketHalf(c, p, 14u, 106u);
                    CopyPacketHalf(c, p, 18u, 108u);
                    CopyPacketHalf(c, p, 8u, 112u);
                    CopyPacketHalf(c, p, 12u, 114u);
                    CopyPacketHalf(c, p, 16u, 116u);
                    EndPacket(c, 20u);
                    break;
                case 0x24000507u:
                case 0x24020507u:
                    TracePacket(c, m, 2148058376u, 3404u, 2148058404u);
                    // CopyTexturedHeader fills destination 20 to 29 from source 4 to 13, so this
                    // kind's remaining halves start at source offset 16.
                    CopyTexturedHeader(c, p);
                    CopyPacketHalf(c, p, 18u, 104u);
                    CopyPacketHalf(c, p, 20u, 106u);
                    CopyPacketHalf(c, p, 22u, 108u);
                    CopyPacketHalf(c, p, 16u, 112u);
                    CopyPacketHalf(c, p, 16u, 114u);
                    CopyPacketHalf(c, p, 16u, 116u);
                    EndPacket(c, 24u);
                    break;
                case 0x34000609u:
                case 0x34020609u:
                    TracePacket(c, m, 2148058584u, 3412u, 2148058612u);
                    CopyTexturedHeader(c, p);
                    CopyPacketHalf(c, p, 18u, 104u);
                    CopyPacketHalf(c, p, 22u, 106u);
                    CopyPacketHalf(c, p, 26u, 108u);
                    CopyPacketHalf(c, p, 16u, 112u);
                    CopyPacketHalf(c, p, 20u, 114u);
                    CopyPacketHalf(c, p, 24u, 116u);
                    EndPacket(c, 28u);
                    break;
                // These kinds copy only three halves, to 104 through 108, and write nothing at 112
                // to 118.
                case 0x21010304u:
                case 0x21030304u:
                    TracePacket(c, m, 2148058792u, 3420u, 2148058820u);
                    CopyPacketColor(c, p, 4u, 4u);
                    CopyPacketColor(c, p, 4u, 8u);
                    CopyPacketColor(c, p, 4u, 12u);
                    CopyPacketHalf(c, p, 8u, 104u);
                    CopyPacketHalf(c, p, 10u, 106u);
                    CopyPacketHalf(c, p, 12u, 108u);
                    EndPacket(c, 16u);
                    break;
                case 0x31010506u:
                case 0x31030506u:
                    TracePacket(c, m, 2148058976u, 3424u, 2148059004u);
                    CopyPacketColor(c, p, 4u, 4u);
                    // Each colour slot reads its own source offset (4, 8 and 12) instead of
                    // repeating offset 4.
                    CopyPacketColor(c, p, 8u, 8u);
                    CopyPacketColor(c, p, 12u, 12u);
                    CopyPacketHalf(c, p, 16u, 104u);
                    CopyPacketHalf(c, p, 18u, 106u);
                    CopyPacketHalf(c, p, 20u, 108u);
                    EndPacket(c, 24u);
                    break;
                case 0x25010607u:
                case 0x25030607u:
                    TracePacket(c, m, 2148059160u, 3428u, 2148059188u);
                    CopyTexturedHeader(c, p);
                    // The colour at 16 lies past the textured header's source fields and is
                    // repeated into all three slots.
                    CopyPacketColor(c, p, 16u, 4u);
                    CopyPacketColor(c, p, 16u, 8u);
                    CopyPacketColor(c, p, 16u, 12u);
                    CopyPacketHalf(c, p, 20u, 104u);
                    CopyPacketHalf(c, p, 22u, 106u);
                    CopyPacketHalf(c, p, 24u, 108u);
                    EndPacket(c, 28u);
                    break;
                case 0x35010809u:
                case 0x35030809u:
                    TracePacket(c, m, 2148059440u, 3436u, 2148059468u);
                    CopyTexturedHeader(c, p);
                    // The halves come from 28 to 33 and the colours from 16 to 26. All writes go
                    // to disjoint destination bytes, so doing halves before colours does not
                    // change the result.
                    CopyPacketHalf(c, p, 28u, 104u);
                    CopyPacketHalf(c, p, 30u, 106u);
                    CopyPacketHalf(c, p, 32u, 108u);
                    CopyPacketColor(c, p, 16u, 4u);
                    CopyPacketColor(c, p, 20u, 8u);
                    CopyPacketColor(c, p, 24u, 12u);
                    EndPacket(c, 36u);
                    break;
                case 0x28000405u:
                case 0x28020405u:
                    TracePacket(c, m, 2148059720u, 3444u, 2148059748u);
                    // Four-slot kinds add a fourth colour at destination 16 and fourth halves at
                    // 110 and 118, with the same repeated-field pattern as the three-slot flat
                    // case.
                    CopyPacketColor(c, p, 4u, 4u);
                    CopyPacketColor(c, p, 4u, 8u);
                    CopyPacketColor(c, p, 4u, 12u);
                    CopyPacketColor(c, p, 4u, 16u);
                    CopyPacketHalf(c, p, 10u, 104u);
                    CopyPacketHalf(c, p, 12u, 106u);
                    CopyPacketHalf(c, p, 14u, 108u);
                    CopyPacketHalf(c, p, 16u, 110u);
                    CopyPacketHalf(c, p, 8u, 112u);
                    CopyPacketHalf(c, p, 8u, 114u);
                    CopyPacketHalf(c, p, 8u, 116u);
                    CopyPacketHalf(c, p, 8u, 118u);
                    EndPacket(c, 20u);
                    break;
                case 0x38000508u:
                case 0x38020508u:
                    TracePacket(c, m, 2148060000u, 3452u, 2148060028u);
                    CopyPacketColor(c, p, 4u, 4u);
                    CopyPacketColor(c, p, 4u, 8u);
                    CopyPacketColor(c, p, 4u, 12u);
                    CopyPacketColor(c, p, 4u, 16u);
                    CopyPacketHalf(c, p, 10u, 104u);
                    CopyPacketHalf(c, p, 14u, 106u);
                    CopyPacketHalf(c, p, 18u, 108u);
                    CopyPacketHalf(c, p, 22u, 110u);
                    CopyPacketHalf(c, p, 8u, 112u);
                    CopyPacketHalf(c, p, 12u, 114u);
                    CopyPacketHalf(c, p, 16u, 116u);
                    CopyPacketHalf(c, p, 20u, 118u);
                    EndPacket(c, 24u);
                    break;
                case 0x2C000709u:
                case 0x2C020709u:
                    TracePacket(c, m, 2148060280u, 3460u, 2148060308u);
                    CopyTexturedHeader(c, p);
                    // Source bytes 16 and 17 fill destination 30 and 31, right after the header's
                    // 20 to 29, so these kinds' halves start at source offset 20.
                    CopyPacketByte(c, p, 16u, 30u);
                    CopyPacketByte(c, p, 17u, 31u);
                    CopyPacketHalf(c, p, 22u, 104u);
                    CopyPacketHalf(c, p, 24u, 106u);
                    CopyPacketHalf(c, p, 26u, 108u);
                    CopyPacketHalf(c, p, 28u, 110u);
                    CopyPacketHalf(c, p, 20u, 112u);
                    CopyPacketHalf(c, p, 20u, 114u);
                    CopyPacketHalf(c, p, 20u, 116u);
                    CopyPacketHalf(c, p, 20u, 118u);
                    EndPacket(c, 32u);
                    break;
                case 0x3C00080Cu:
                case 0x3C02080Cu:
                    TracePacket(c, m, 2148060536u, 3468u, 2148060564u);
                    CopyTexturedHeader(c, p);
                    CopyPacketByte(c, p, 16u, 30u);
                    CopyPacketByte(c, p, 17u, 31u);
                    CopyPacketHalf(c, p, 22u, 104u);
                    CopyPacketHalf(c, p, 26u, 106u);
                    CopyPacketHalf(c, p, 30u, 108u);
                    CopyPacketHalf(c, p, 34u, 110u);
                    CopyPacketHalf(c, p, 20u, 112u);
                    CopyPacketHalf(c, p, 24u, 114u);
                    CopyPacketHalf(c, p, 28u, 116u);
                    CopyPacketHalf(c, p, 32u, 118u);
                    EndPacket(c, 36u);
                    break;
                case 0x29010305u:
                case 0x29030305u:
                    TracePacket(c, m, 2148060792u, 3476u, 2148060820u);
                    CopyPacketColor(c, p, 4u, 4u);
                    CopyPacketColor(c, p, 4u, 8u);
                    CopyPacketColor(c, p, 4u, 12u);
                    CopyPacketColor(c, p, 4u, 16u);
                    CopyPacketHalf(c, p, 8u, 104u);
                    CopyPacketHalf(c, p, 10u, 106u);
                    CopyPacketHalf(c, p, 12u, 108u);
                    CopyPacketHalf(c, p, 14u, 110u);
                    EndPacket(c, 16u);
                    break;
                case 0x39010608u:
                case 0x39030608u:
                    TracePacket(c, m, 2148061024u, 3480u, 2148061052u);
                    CopyPacketColor(c, p, 4u, 4u);
                    CopyPacketColor(c, p, 8u, 8u);
                    CopyPacketColor(c, p, 12u, 12u);
                    CopyPacketColor(c, p, 16u, 16u);
                    CopyPacketHalf(c, p, 20u, 104u);
                    CopyPacketHalf(c, p, 22u, 106u);
                    CopyPacketHalf(c, p, 24u, 108u);
                    CopyPacketHalf(c, p, 26u, 110u);
                    EndPacket(c, 28u);
                    break;
                case 0x2D010709u:
                case 0x2D030709u:
                    TracePacket(c, m, 2148061256u, 3484u, 2148061284u);
                    CopyTexturedHeader(c, p);
                    CopyPacketByte(c, p, 16u, 30u);
                    CopyPacketByte(c, p, 17u, 31u);
                    CopyPacketColor(c, p, 20u, 4u);
                    CopyPacketColor(c, p, 20u, 8u);
                    CopyPacketColor(c, p, 20u, 12u);
                    CopyPacketColor(c, p, 20u, 16u);
                    CopyPacketHalf(c, p, 24u, 104u);
                    CopyPacketHalf(c, p, 26u, 106u);
                    CopyPacketHalf(c, p, 28u, 108u);
                    CopyPacketHalf(c, p, 30u, 110u);
                    EndPacket(c, 32u);
                    break;
                case 0x3D010A0Cu:
                case 0x3D030A0Cu:
                    TracePacket(c, m, 2148061608u, 3492u, 2148061636u);
                    CopyTexturedHeader(c, p);
                    CopyPacketByte(c, p, 16u, 30u);
                    CopyPacketByte(c, p, 17u, 31u);
                    // Halves are read from 36 to 43 and colours from 20 to 34, so the last field
                    // read ends at the 44-byte size returned.
                    CopyPacketHalf(c, p, 36u, 104u);
                    CopyPacketHalf(c, p, 38u, 106u);
                    CopyPacketHalf(c, p, 40u, 108u);
                    CopyPacketHalf(c, p, 42u, 110u);
                    CopyPacketColor(c, p, 20u, 4u);
                    CopyPacketColor(c, p, 24u, 8u);
                    CopyPacketColor(c, p, 28u, 12u);
                    CopyPacketColor(c, p, 32u, 16u);
                    EndPacket(c, 44u);
                    break;
                default:
                    // Unmatched headers pass a fixed base plus 3500 in A0 and the header in A1 to
                    // func_8008F0C0, then return 0xFFFFFFFF. The header is re-read from
                    // destination offset 0 and masked the same way as the switch value, so A1
                    // equals that value.
                    c.V0 = 4261347328u;
                    c.V0 = (c.V0 | 65535u);
                    c.A1 = p.ReadU32((c.S1 + 0u));
                    c.A0 = 2147549184u;
                    c.A0 = (c.A0 + 3500u);
                    c.A1 = (c.A1 & c.V0);
                    c.RA = 2148061976u;
                    func_8008F0C0(c, m);
                    c.V0 = 4294967295u;
                    break;
            }
            // Restores S1, S0 and RA from the frame and releases its 32 bytes, so the caller gets
            // its saved registers back and the result stays in V0.
            c.RA = p.ReadU32((c.SP + 24u));
            c.S1 = p.ReadU32((c.SP + 20u));
            c.S0 = p.ReadU32((c.SP + 16u));
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Calls GetGraphDebug_game, and only when that returns 2 in V0, calls func_8008F0C0 with
        /// A0 set to a fixed base plus messageOffset. Each case passes its own offset (3388, 3396
        /// and so on) and its own RA values. A0 changes only on that traced path, and V1 is left
        /// holding 2 whether or not it is taken.
        /// </summary>
        private static void TracePacket(CpuContext c, IMemory m, uint debugReturn, uint messageOffset, uint printReturn)
        {
            c.RA = debugReturn;
            GetGraphDebug_game(c, m);
            c.V1 = 2u;
            if (c.V0 == c.V1)
            {
                c.A0 = 2147549184u;
                c.A0 = (c.A0 + messageOffset);
                c.RA = printReturn;
                func_8008F0C0(c, m);
            }
        }

        /// <summary>
        /// Copies one byte from S0+from to S1+to through V0, leaving the copied value in V0.
        /// Offsets are always relative to the source and destination bases held in S0 and S1.
        /// </summary>
        private static void CopyPacketByte(CpuContext c, PSMemory p, uint from, uint to)
        {
            c.V0 = p.ReadU8((c.S0 + from));
            p.WriteU8((c.S1 + to), (byte)c.V0);
        }

        /// <summary>
        /// Works like CopyPacketByte but moves an unsigned 16-bit value. The ushort cast on write
        /// loses nothing, because ReadU16 produced it.
        /// </summary>
        private static void CopyPacketHalf(CpuContext c, PSMemory p, uint from, uint to)
        {
            c.V0 = p.ReadU16((c.S0 + from));
            p.WriteU16((c.S1 + to), (ushort)c.V0);
        }

        /// <summary>
        /// Copies three consecutive bytes: a colour at source 4 fills destination 4, 5 and 6. The
        /// fourth byte of the destination word is never written here.
        /// </summary>
        private static void CopyPacketColor(CpuContext c, PSMemory p, uint from, uint to)
        {
            CopyPacketByte(c, p, from, to);
            CopyPacketByte(c, p, from + 1u, to + 1u);
            CopyPacketByte(c, p, from + 2u, to + 2u);
        }

        /// <summary>
        /// Copies the halves at source 10 and 6 (in that order) to destination 20 and 22, then the
        /// byte pairs at 4, 8 and 12 to 24, 26 and 28. This fills destination 20 through 29 without
        /// gaps.
        /// </summary>
        private static void CopyTexturedHeader(CpuContext c, PSMemory p)
        {
            CopyPacketHalf(c, p, 10u, 20u);
            CopyPacketHalf(c, p, 6u, 22u);
            CopyPacketByte(c, p, 4u, 24u);
            CopyPacketByte(c, p, 5u, 25u);
            CopyPacketByte(c, p, 8u, 26u);
            CopyPacketByte(c, p, 9u, 27u);
            CopyPacketByte(c, p, 12u, 28u);
            CopyPacketByte(c, p, 13u, 29u);
        }

        /// <summary>
        /// Moves the previous V0 into V1 and sets V0 to the size that func_8008C054 returns. Every
        /// case runs a copy helper just before this, so V1 ends up holding the last field copied.
        /// </summary>
        private static void EndPacket(CpuContext c, uint size)
        {
            c.V1 = c.V0;
            c.V0 = size;
        }
    }
}
