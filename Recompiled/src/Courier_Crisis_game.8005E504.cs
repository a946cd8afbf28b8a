/*
 * Builds one textured four-corner primitive and links it into a table, but only when func_8005A20C
 * returns nonzero for a 52-byte block zeroed on the stack and seeded with the second argument's
 * low halfword and a global byte. The primitive goes into the next free 40-byte slot of the buffer
 * selected by the word at 0x800A17E8, in libgpu's POLY_FT4 layout. Its corners come from stack
 * arguments five to eight as x, y, width and height, its CLUT and texture page from halfwords in
 * that block, and its texture coordinates are offset by arguments nine and ten. A nonzero third
 * argument mirrors the u coordinates, the fourth goes to SetSemiTrans, and the first selects the
 * table entry passed to func_80075E58. The slot counter is bumped after filling, so successive
 * calls fill consecutive slots.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E504(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 0x78;
        p.WriteU32(c.SP + 0x5C, c.S3);
        // After the 0x78-byte frame is opened, SP+0x88..0x9C are the caller's SP+0x10..0x24, the
        // fifth to tenth o32 arguments. They are kept in S3, S6, S4, S5, S1 and S2 for the whole
        // function.
        c.S3 = p.ReadU32(c.SP + 0x88);
        p.WriteU32(c.SP + 0x68, c.S6);
        c.S6 = p.ReadU32(c.SP + 0x8C);
        p.WriteU32(c.SP + 0x60, c.S4);
        c.S4 = p.ReadU32(c.SP + 0x90);
        p.WriteU32(c.SP + 0x64, c.S5);
        c.S5 = p.ReadU32(c.SP + 0x94);
        p.WriteU32(c.SP + 0x54, c.S1);
        c.S1 = p.ReadU32(c.SP + 0x98);
        p.WriteU32(c.SP + 0x58, c.S2);
        c.S2 = p.ReadU32(c.SP + 0x9C);
        p.WriteU32(c.SP + 0x70, c.FP);
        // The third and fourth arguments are moved to FP and S7 because argument registers are not
        // preserved across the call to func_8005A20C. A0 is spilled to SP+0x48 for the same reason
        // and reloaded just before the linking call.
        c.FP = c.A2;
        p.WriteU32(c.SP + 0x6C, c.S7);
        c.S7 = c.A3;
        p.WriteU32(c.SP + 0x74, c.RA);
        p.WriteU32(c.SP + 0x50, c.S0);
        p.WriteU32(c.SP + 0x48, c.A0);
        // Thirteen words (0x34 bytes) at SP+0x10 are cleared before two fields are set and the
        // block's address is passed to func_8005A20C. The halfwords read later at SP+0x40 and
        // SP+0x42 are its last two, at block offsets 0x30 and 0x32.
        c.A0 = c.SP + 0x10;
        p.WriteU32(c.A0 + 0x0000, 0);
        p.WriteU32(c.A0 + 0x0004, 0);
        p.WriteU32(c.A0 + 0x0008, 0);
        p.WriteU32(c.A0 + 0x000C, 0);
        p.WriteU32(c.A0 + 0x0010, 0);
        p.WriteU32(c.A0 + 0x0014, 0);
        p.WriteU32(c.A0 + 0x0018, 0);
        p.WriteU32(c.A0 + 0x001C, 0);
        p.WriteU32(c.A0 + 0x0020, 0);
        p.WriteU32(c.A0 + 0x0024, 0);
        p.WriteU32(c.A0 + 0x0028, 0);
        p.WriteU32(c.A0 + 0x002C, 0);
        p.WriteU32(c.A0 + 0x0030, 0);
        c.V0 = p.ReadU32(c.GP + 0xAA4);
        p.WriteU8(c.SP + 0x1A, (byte)c.V0);
        p.WriteU16(c.SP + 0x32, (ushort)c.A1);
        c.RA = 0x8005E5A0;
        func_8005A20C(c, m);
        // A zero result goes straight to the register restore, so nothing is drawn or counted.
        if (c.V0 != 0)
        {
        // Slot address: index = word at 0x800A17E8 and count = signed halfword at 0x800A18E0 +
        // index*2. Then S0 = (word at 0x800A0F90 + index*4) + count*40, with 40 formed as
        // (count<<2)+count then <<3. For example, count 3 gives offset 120.
        c.V0 = 0x800A0000;
        c.V0 = p.ReadU32(c.V0 + 0x17E8);
        c.V1 = c.V0 << 1;
        c.At = 0x800A0000;
        c.At = c.At + c.V1;
        c.A0 = (uint)(short)p.ReadU16(c.At + 0x18E0);
        c.V0 = c.V0 << 2;
        c.At = 0x800A0000;
        c.At = c.At + c.V0;
        c.V1 = p.ReadU32(c.At + 0x0F90);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V1 = c.V1 + c.V0;
        c.V0 = 0x9;
        // The bytes 9 at +3 and 0x2C at +7 are the length and code libgpu uses for POLY_FT4.
        p.WriteU8(c.V1 + 0x3, (byte)c.V0);
        c.V0 = 0x2C;
        c.S0 = c.V1;
        p.WriteU8(c.V1 + 0x7, (byte)c.V0);
        // Corners are (x,y) at +8, (x+w,y) at +0x10, (x,y+h) at +0x18 and (x+w,y+h) at +0x20, with
        // x=S3, y=S6, w=S4 and h=S5. Only the low 16 bits of each sum are stored.
        c.V1 = c.S3 + c.S4;
        c.V0 = c.S6 + c.S5;
        p.WriteU16(c.S0 + 0x8, (ushort)c.S3);
        p.WriteU16(c.S0 + 0xA, (ushort)c.S6);
        p.WriteU16(c.S0 + 0x10, (ushort)c.V1);
        p.WriteU16(c.S0 + 0x12, (ushort)c.S6);
        p.WriteU16(c.S0 + 0x18, (ushort)c.S3);
        p.WriteU16(c.S0 + 0x1A, (ushort)c.V0);
        p.WriteU16(c.S0 + 0x20, (ushort)c.V1);
        p.WriteU16(c.S0 + 0x22, (ushort)c.V0);
        c.V1 = (uint)(short)p.ReadU16(c.SP + 0x40);
        c.V0 = 0xFFFFFFFF;
        // When the halfword at SP+0x40 is not -1, the fixed CLUT position (0x300, 0x1FB) is used.
        // When it is -1, the position is derived from the halfword w at SP+0x42.
        if (c.V1 != c.V0)
        {
        c.A0 = 0x300;
        c.A1 = 0x1FB;
        }
        else
        {
        // Both derivations compute the same value t from w, once for x and once for y. If w>>8 is
        // 0x20 or more and w&0xF is 7 or more, t = (w>>7) + (w&0xF)*64 - 0x200. Otherwise t =
        // (w>>8) plus either (w&0xFF)*32 + 0x20 when w>>8 >= 0x18, or (w&0xFF)*4 - 0x14. V1 holds
        // w on every path that reaches the second formula.
        c.A0 = 0x300;
        c.V1 = p.ReadU16(c.SP + 0x42);
        c.A0 = c.V1 & 0xFFFF;
        c.V0 = c.A0 >> 8;
        c.V0 = c.V0 < 0x20 ? 1u : 0u;
        bool firstDone = false;
        if (c.V0 == 0)
        {
        c.V1 = c.V1 & 0xF;
        c.V0 = c.V1 < 0x7 ? 1u : 0u;
        if (c.V0 != 0)
        {
        c.V0 = c.A0 >> 7;
        c.V1 = p.ReadU16(c.SP + 0x42);
        }
        else
        {
        c.V0 = c.A0 >> 7;
        c.V1 = c.V1 << 6;
        c.V1 = c.V1 - 0x200;
        c.V0 = c.V0 + c.V1;
        firstDone = true;
        }
        }
        if (!firstDone)
        {
        c.A0 = c.V1 >> 8;
        c.V0 = c.A0 < 0x18 ? 1u : 0u;
        if (c.V0 == 0)
        {
        c.V0 = c.V1 & 0xFF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + 0x20;
        }
        else
        {
        c.V0 = c.V1 & 0xFF;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - 0x14;
        }
        c.V0 = c.A0 + c.V0;
        }
        // The CLUT x is (t & 7)*16 + 0x180. For example, w = 0x1005 has w>>8 = 0x10 < 0x18, so t =
        // 0x10 + 5*4 - 0x14 = 0x10. That gives x = 0x180, and below, y = (0x10 & 0x3F8)/8 + 0xB8 =
        // 0xBA.
        c.V0 = c.V0 & 0x7;
        c.V0 = c.V0 << 4;
        c.A0 = c.V0 + 0x180;
        c.V1 = p.ReadU16(c.SP + 0x42);
        c.A1 = c.V1 & 0xFFFF;
        c.V0 = c.A1 >> 8;
        c.V0 = c.V0 < 0x20 ? 1u : 0u;
        bool secondDone = false;
        if (c.V0 == 0)
        {
        c.V1 = c.V1 & 0xF;
        c.V0 = c.V1 < 0x7 ? 1u : 0u;
        if (c.V0 != 0)
        {
        c.V0 = c.A1 >> 7;
        c.V1 = p.ReadU16(c.SP + 0x42);
        }
        else
        {
        c.V0 = c.A1 >> 7;
        c.V1 = c.V1 << 6;
        c.V1 = c.V1 - 0x200;
        c.V0 = c.V0 + c.V1;
        secondDone = true;
        }
        }
        if (!secondDone)
        {
        c.A1 = c.V1 >> 8;
        c.V0 = c.A1 < 0x18 ? 1u : 0u;
        if (c.V0 == 0)
        {
        c.V0 = c.V1 & 0xFF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + 0x20;
        }
        else
        {
        c.V0 = c.V1 & 0xFF;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - 0x14;
        }
        c.V0 = c.A1 + c.V0;
        }
        // The CLUT y is ((t & 0x3F8) >> 3) + 0xB8. The mask keeps t non-negative, so the signed
        // shift acts like a logical one.
        c.V0 = c.V0 & 0x3F8;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.A1 = c.V0 + 0xB8;
        }
        c.RA = 0x8005E730;
        // GetClut packs the (A0, A1) position into the 16-bit CLUT id stored at +0xE.
        GetClut_game(c, m);
        p.WriteU16(c.S0 + 0xE, (ushort)c.V0);
        // The colour bytes at +4..+6 are copied from the globals at 0x800A0D84, 0x800A0D85 and
        // 0x800A0D86.
        c.V0 = 0x800A0000;
        c.V0 = p.ReadU8(c.V0 + 0xD84);
        p.WriteU8(c.S0 + 0x4, (byte)c.V0);
        c.V0 = 0x800A0000;
        c.V0 = p.ReadU8(c.V0 + 0xD85);
        p.WriteU8(c.S0 + 0x5, (byte)c.V0);
        c.V0 = 0x800A0000;
        c.V0 = p.ReadU8(c.V0 + 0xD86);
        c.A0 = c.S0;
        c.A1 = 0;
        p.WriteU8(c.S0 + 0x6, (byte)c.V0);
        c.RA = 0x8005E76C;
        // SetShadeTex(p, 0) leaves shading on, so the colour above modulates the texture.
        // SetSemiTrans then applies the fourth argument kept in S7.
        SetShadeTex_game(c, m);
        c.A0 = c.S0;
        c.A1 = c.S7;
        c.RA = 0x8005E778;
        SetSemiTrans_game(c, m);
        c.V1 = (uint)(short)p.ReadU16(c.SP + 0x40);
        c.V0 = 0xFFFFFFFF;
        // The call is GetTPage(tp, abr, x, y). tp is 1 (libgpu's 8-bit mode) when SP+0x40 is not
        // -1 and 0 (4-bit) when it is. abr is 0, x = (w & 0xFC00) >> 4 and y = (w & 0xF) << 5.
        if (c.V1 != c.V0)
        {
        c.A0 = 0x1;
        c.A3 = p.ReadU16(c.SP + 0x42);
        }
        else
        {
        c.A0 = 0x1;
        c.A3 = p.ReadU16(c.SP + 0x42);
        c.A0 = 0;
        }
        c.A1 = 0;
        c.A2 = c.A3 & 0xFC00;
        c.A2 = c.A2 >> 4;
        c.A3 = c.A3 & 0xF;
        c.A3 = c.A3 << 5;
        c.RA = 0x8005E7B0;
        GetTPage_game(c, m);
        // The third argument chooses the u layout. Zero gives u0 = u2 = base + S1 and u1 = u3 =
        // base + S1 + S4. Nonzero mirrors it: u0 = u2 = base + S4 - 1 - S1 and u1 = u3 = base -
        // S1. base is (w & 0x380) >> 2 when SP+0x40 is -1 and (w & 0x380) >> 3 otherwise.
        if (c.FP == 0)
        {
        p.WriteU16(c.S0 + 0x16, (ushort)c.V0);
        c.V1 = (uint)(short)p.ReadU16(c.SP + 0x40);
        c.V0 = 0xFFFFFFFF;
        if (c.V1 == c.V0)
        {
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 + c.S1;
        p.WriteU8(c.S0 + 0xC, (byte)c.V0);
        // The v values are v0 = v1 = (low nibble of the byte at SP+0x42)*32 + S2, and v2 = v3 add
        // S5. In the mirrored branch they add S5 - 1 instead.
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0xD, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 + c.S4;
        p.WriteU8(c.S0 + 0x14, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0x15, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 + c.S1;
        p.WriteU8(c.S0 + 0x1C, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 + c.S5;
        p.WriteU8(c.S0 + 0x1D, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 2;
        }
        else
        {
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 + c.S1;
        p.WriteU8(c.S0 + 0xC, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0xD, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 + c.S4;
        p.WriteU8(c.S0 + 0x14, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0x15, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 + c.S1;
        p.WriteU8(c.S0 + 0x1C, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 + c.S5;
        p.WriteU8(c.S0 + 0x1D, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 3;
        }
        // The fourth corner's u is stored at +0x24 after the SP+0x40 branches join. Its v is left
        // in V0.
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 + c.S4;
        p.WriteU8(c.S0 + 0x24, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 + c.S5;
        }
        else
        {
        p.WriteU16(c.S0 + 0x16, (ushort)c.V0);
        c.V1 = (uint)(short)p.ReadU16(c.SP + 0x40);
        c.V0 = 0xFFFFFFFF;
        if (c.V1 == c.V0)
        {
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 - c.S1;
        p.WriteU8(c.S0 + 0xC, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0xD, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 - c.S1;
        p.WriteU8(c.S0 + 0x14, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0x15, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 - c.S1;
        p.WriteU8(c.S0 + 0x1C, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0x1D, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 - c.S1;
        p.WriteU8(c.S0 + 0x24, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 + c.S2;
        }
        else
        {
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 - c.S1;
        p.WriteU8(c.S0 + 0xC, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0xD, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 - c.S1;
        p.WriteU8(c.S0 + 0x14, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0x15, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 - c.S1;
        p.WriteU8(c.S0 + 0x1C, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 + c.S2;
        p.WriteU8(c.S0 + 0x1D, (byte)c.V0);
        c.V0 = p.ReadU16(c.SP + 0x42);
        c.V0 = c.V0 & 0x380;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 - c.S1;
        p.WriteU8(c.S0 + 0x24, (byte)c.V0);
        c.V0 = p.ReadU8(c.SP + 0x42);
        c.V0 = c.V0 & 0xF;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 + c.S2;
        }
        }
        // V0 holds v3 from whichever of the four branches ran.
        p.WriteU8(c.S0 + 0x25, (byte)c.V0);
        // Any of u1, u3, v2 or v3 whose byte came out 0 is set to 0xFF, so an edge reaching 256
        // clamps to 255 instead of wrapping. For example, base 0xE0, S1 0 and S4 0x20 give u1 =
        // 0x100, stored as 0, then rewritten as 0xFF. A computed 0 is rewritten the same way.
        c.V0 = p.ReadU8(c.S0 + 0x14);
        if (c.V0 != 0)
        {
        c.V0 = 0xFF;
        }
        else
        {
        c.V0 = 0xFF;
        p.WriteU8(c.S0 + 0x14, (byte)c.V0);
        }
        c.V0 = p.ReadU8(c.S0 + 0x24);
        if (c.V0 != 0)
        {
        c.V0 = 0xFF;
        }
        else
        {
        c.V0 = 0xFF;
        p.WriteU8(c.S0 + 0x24, (byte)c.V0);
        }
        c.V0 = p.ReadU8(c.S0 + 0x1D);
        if (c.V0 != 0)
        {
        c.V0 = 0xFF;
        }
        else
        {
        c.V0 = 0xFF;
        p.WriteU8(c.S0 + 0x1D, (byte)c.V0);
        }
        c.V0 = p.ReadU8(c.S0 + 0x25);
        if (c.V0 != 0)
        {
        c.V0 = 0xFF;
        }
        else
        {
        c.V0 = 0xFF;
        p.WriteU8(c.S0 + 0x25, (byte)c.V0);
        }
        // The count at 0x800A18E0 + index*2 is incremented so the next primitive lands in the next
        // 40-byte slot. func_80075E58 gets A0 = 0x800AE340 + index*4100 + first argument*4, with
        // 4100 formed as ((index<<10)+index)<<2, and A1 = the primitive.
        c.A0 = 0x800A0000;
        c.A0 = p.ReadU32(c.A0 + 0x17E8);
        c.A1 = c.S0;
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x18E0;
        c.T0 = p.ReadU32(c.SP + 0x48);
        c.A2 = c.A0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A3 = p.ReadU16(c.A2);
        c.V1 = c.A0 << 10;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.A0 = c.T0 << 2;
        c.V0 = 0x800B0000;
        c.V0 = c.V0 - 0x1CC0;
        c.A0 = c.A0 + c.V0;
        c.A0 = c.V1 + c.A0;
        c.A3 = c.A3 + 0x1;
        p.WriteU16(c.A2, (ushort)c.A3);
        c.RA = 0x8005EBB4;
        func_80075E58(c, m);
        }
        // Callee-saved registers and RA are reloaded from the frame, then the 0x78 bytes are
        // released.
        c.RA = p.ReadU32(c.SP + 0x74);
        c.FP = p.ReadU32(c.SP + 0x70);
        c.S7 = p.ReadU32(c.SP + 0x6C);
        c.S6 = p.ReadU32(c.SP + 0x68);
        c.S5 = p.ReadU32(c.SP + 0x64);
        c.S4 = p.ReadU32(c.SP + 0x60);
        c.S3 = p.ReadU32(c.SP + 0x5C);
        c.S2 = p.ReadU32(c.SP + 0x58);
        c.S1 = p.ReadU32(c.SP + 0x54);
        c.S0 = p.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x78;
    }
}
