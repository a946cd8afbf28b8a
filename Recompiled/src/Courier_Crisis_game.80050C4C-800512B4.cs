/*
 * Sets up and adjusts face records for a four-cornered shape pushed out to a second level. Each
 * record is 0x4C bytes: +0 points at four 8-byte points, +4..+0xC hold a normal of three 32-bit
 * words, and +0x14..+0x20 point at normals of other records. func_80050C4C lays six records back
 * to back, fills their points, normals and links, then hands the area at +0x1CC to func_8004FCFC.
 * func_8005119C fills one record from a point list unless corners coincide, and func_800512B4
 * rewrites the four vectors a record's links reach. All three pass arguments in A0–A2 and save the
 * S registers they use, plus RA, in a stack frame in emulated memory.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes four 8-byte source points in A0, the six-record block in A1 and a 16-bit angle in the
    /// low half of A2. Records at +0 and +0x4C are caps and the other four are sides. Side points
    /// reuse source corners, either as they are or with their middle halfword replaced by the
    /// source halfword at +6, and side normals come from the angle's sine and cosine shifted left
    /// by 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80050C4C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // 40-byte frame; S0–S3 and RA are saved at +16..+32 and restored at the end because S0–S3
        // are reassigned here.
        c.SP -= 40u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        // The shift left by 16 and arithmetic shift right by 20 keep only the low 16 bits as
        // signed and drop 4 more bits, so A2 = 0xC000 gives S1 = -1024 for rsin, while S3 below
        // gets -16384.
        c.A2 <<= 16;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = (uint)((int)c.A2 >> 20);
        c.A0 = c.S1;
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 32u, c.RA);
        // S3 keeps the full signed 16-bit angle for the quadrant choice after func_8004FCFC.
        c.S3 = (uint)((int)c.A2 >> 16);
        c.RA = 0x80050000u + 0xC80u;
        rsin(c, m);
        // The angle is reloaded into A0 for rcos, because S1 now takes rsin's result times 16
        // before rcos overwrites V0.
        c.A0 = c.S1;
        c.S1 = c.V0 << 4;
        c.RA = 0x80050000u + 0xC8Cu;
        rcos(c, m);
        // First cap: its point buffer receives source corners 0, 1, 2, 3 unchanged; only the first
        // three halfwords of each 8-byte entry are written, here and in every copy below.
        c.T4 = a.ReadU32(c.S2 + 0u);
        c.V1 = a.ReadU16(c.S0 + 0u);
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 2u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 4u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 8u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 10u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 12u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 16u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 18u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 20u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 24u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 26u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 28u);
        // T3, T1, T2 and T0 are the normal fields (+4) of the side records at +0x98, +0xE4, +0x130
        // and +0x17C, reused as links in several records.
        c.T3 = c.S2 + 0x9Cu;
        c.T1 = c.S2 + 0xE8u;
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.T4 = a.ReadU32(c.S2 + 0x4Cu);
        c.T2 = c.S2 + 0x134u;
        c.T0 = c.S2 + 0x180u;
        // The first cap's normal is (0, 0xFFFF0000, 0), that is -0x10000 on the middle axis, and
        // it links to all four sides.
        c.V1 = 0xFFFF0000u;
        a.WriteU32(c.S2 + 0x4u, (uint)((int)0x0u));
        a.WriteU32(c.S2 + 0x8u, c.V1);
        a.WriteU32(c.S2 + 0xCu, (uint)((int)0x0u));
        a.WriteU32(c.S2 + 0x14u, c.T3);
        a.WriteU32(c.S2 + 0x18u, c.T1);
        a.WriteU32(c.S2 + 0x1Cu, c.T2);
        a.WriteU32(c.S2 + 0x20u, c.T0);
        // Second cap's points are corners 1, 0, 3, 2 with the middle halfword replaced by the
        // source halfword at +6, placing this cap at that level.
        c.V1 = a.ReadU16(c.S0 + 8u);
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 12u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 0u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 4u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 24u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 28u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 16u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 20u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.T4 = a.ReadU32(c.S2 + 0x98u);
        // The second cap's normal is (0, 0x10000, 0), opposite the first, and it links the sides
        // in the order +0x98, +0x17C, +0x130, +0xE4.
        c.V1 = 0x10000u;
        a.WriteU32(c.S2 + 0x50u, (uint)((int)0x0u));
        a.WriteU32(c.S2 + 0x54u, c.V1);
        a.WriteU32(c.S2 + 0x58u, (uint)((int)0x0u));
        a.WriteU32(c.S2 + 0x60u, c.T3);
        a.WriteU32(c.S2 + 0x64u, c.T0);
        a.WriteU32(c.S2 + 0x68u, c.T2);
        a.WriteU32(c.S2 + 0x6Cu, c.T1);
        // Side at +0x98: corners 1 and 0 at their own level, then the same two corners at the +6
        // level.
        c.V1 = a.ReadU16(c.S0 + 8u);
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 10u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 12u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 0u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 2u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 4u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 8u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 12u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 0u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 4u);
        // A3 = -(sin×16) and V0 becomes cos×16. Sides +0x98, +0xE4, +0x130, +0x17C get
        // (−sin,0,cos), (cos,0,sin), (sin,0,−cos), (−cos,0,−sin): consecutive ones are
        // perpendicular and the first and third are opposite.
        c.A3 = (uint)((int)(0u) - (int)c.S1);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.T4 = a.ReadU32(c.S2 + 0x17Cu);
        c.V0 <<= 4;
        // A2 and A1 now hold the normal addresses of the two caps (+4 and +0x50), so each side
        // links to both caps and to the two sides next to it in the ring.
        c.A2 = c.S2 + 0x4u;
        c.A1 = c.S2 + 0x50u;
        a.WriteU32(c.S2 + 0x9Cu, c.A3);
        a.WriteU32(c.S2 + 0xA0u, (uint)((int)0x0u));
        a.WriteU32(c.S2 + 0xA4u, c.V0);
        a.WriteU32(c.S2 + 0xACu, c.A2);
        a.WriteU32(c.S2 + 0xB0u, c.T0);
        a.WriteU32(c.S2 + 0xB4u, c.A1);
        a.WriteU32(c.S2 + 0xB8u, c.T1);
        // Side at +0x17C uses corners 0 and 2, +0x130 uses 2 and 3, and +0xE4 uses 3 and 1, so
        // with +0x98 the sides walk the corner ring 1-0-2-3.
        c.V1 = a.ReadU16(c.S0 + 0u);
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 2u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 4u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 16u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 18u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 20u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 0u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 4u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 16u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 20u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.T4 = a.ReadU32(c.S2 + 0x130u);
        c.A0 = (uint)((int)(0u) - (int)c.V0);
        a.WriteU32(c.S2 + 0x180u, c.A0);
        a.WriteU32(c.S2 + 0x184u, (uint)((int)0x0u));
        a.WriteU32(c.S2 + 0x188u, c.A3);
        a.WriteU32(c.S2 + 0x190u, c.A2);
        a.WriteU32(c.S2 + 0x194u, c.T2);
        a.WriteU32(c.S2 + 0x198u, c.A1);
        a.WriteU32(c.S2 + 0x19Cu, c.T3);
        c.V1 = a.ReadU16(c.S0 + 16u);
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 18u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 20u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 24u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 26u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 28u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 16u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 20u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 24u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 28u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.T4 = a.ReadU32(c.S2 + 0xE4u);
        a.WriteU32(c.S2 + 0x134u, c.S1);
        a.WriteU32(c.S2 + 0x138u, (uint)((int)0x0u));
        a.WriteU32(c.S2 + 0x13Cu, c.A0);
        a.WriteU32(c.S2 + 0x144u, c.A2);
        a.WriteU32(c.S2 + 0x148u, c.T1);
        a.WriteU32(c.S2 + 0x14Cu, c.A1);
        a.WriteU32(c.S2 + 0x150u, c.T0);
        c.V1 = a.ReadU16(c.S0 + 24u);
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 26u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 28u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 8u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 10u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 12u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 24u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 28u);
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 8u);
        c.T4 += 0x8u;
        a.WriteU16(c.T4 + 0u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 6u);
        a.WriteU16(c.T4 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S0 + 12u);
        // func_8004FCFC gets the source points in A0, the area at S2+0x1CC in A1 and the signed
        // angle in A2; S0 switches to that area so its halfwords can be read afterward.
        c.A0 = c.S0;
        c.S0 = c.S2 + 0x1CCu;
        a.WriteU16(c.T4 + 4u, (ushort)c.V1);
        // These side-record stores sit among the call setup; A1 and A2 still hold the cap normal
        // addresses at the moment each is written.
        a.WriteU32(c.S2 + 0x100u, c.A1);
        c.A1 = c.S0;
        a.WriteU32(c.S2 + 0xF8u, c.A2);
        c.A2 = c.S3;
        a.WriteU32(c.S2 + 0xE8u, c.V0);
        a.WriteU32(c.S2 + 0xECu, (uint)((int)0x0u));
        a.WriteU32(c.S2 + 0xF0u, c.S1);
        a.WriteU32(c.S2 + 0xFCu, c.T3);
        a.WriteU32(c.S2 + 0x104u, c.T2);
        c.RA = 0x80050000u + 0x10E0u;
        func_8004FCFC(c, m);
        // The angle's range picks which four halfwords of the +0x1CC area go to +0x1F4, +0x1F8,
        // +0x204 and +0x208: 1..0x3FFF, 0x4000 and up, -16383..0, and -16384 and below. S3 =
        // 0x2000 takes the first set, and S3 = 0 takes the third. The first and last ranges read
        // the same four halfwords, as do the middle two, in swapped pairs.
        if ((int)c.S3 > 0)
        {
            c.V0 = (uint)((int)c.S3 < (int)0x4000 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 0x1CCu);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 0x1E4u);
                c.A0 = (uint)(short)a.ReadU16(c.S2 + 0x1E0u);
                c.A1 = (uint)(short)a.ReadU16(c.S2 + 0x1D8u);
                a.WriteU32(c.S2 + 0x1F4u, c.V0);
            }
            else
            {
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 0x1D4u);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 0x1DCu);
                c.A0 = (uint)(short)a.ReadU16(c.S2 + 0x1D0u);
                c.A1 = (uint)(short)a.ReadU16(c.S2 + 0x1E8u);
                a.WriteU32(c.S2 + 0x1F4u, c.V0);
            }
        }
        else
        {
            c.V0 = (uint)((int)c.S3 < -16383 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 0x1DCu);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 0x1D4u);
                c.A0 = (uint)(short)a.ReadU16(c.S2 + 0x1E8u);
                c.A1 = (uint)(short)a.ReadU16(c.S2 + 0x1D0u);
                a.WriteU32(c.S2 + 0x1F4u, c.V0);
            }
            else
            {
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 0x1E4u);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 0x1CCu);
                c.A0 = (uint)(short)a.ReadU16(c.S2 + 0x1D8u);
                c.A1 = (uint)(short)a.ReadU16(c.S2 + 0x1E0u);
                a.WriteU32(c.S2 + 0x1F4u, c.V0);
            }
        }
        a.WriteU32(c.S2 + 0x1F8u, c.V1);
        a.WriteU32(c.S2 + 0x204u, c.A0);
        a.WriteU32(c.S2 + 0x208u, c.A1);
        // +0x1FC and +0x200 take the sign-extended halfwords at +0x1CE and +0x1D2 whatever the
        // angle.
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 2u);
        a.WriteU32(c.S2 + 0x1FCu, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 6u);
        a.WriteU32(c.S2 + 0x200u, c.V0);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }

    /// <summary>
    /// Fills the record at A1 from the point list at A0 and returns 1 in V0. It returns 0 and
    /// writes nothing when any two of points 0, 1 and 2 (offsets 0, 8, 16) match in all three
    /// halfwords. On success it stores the list pointer at +0 and lets func_800163E0 write three
    /// words at +4. It then multiplies those by 16 and clears the word at +0x48.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005119C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        // Once a pair matches, degenerate stays true and every later test and the write-out are
        // skipped; V0 is set to 0 right after each matching test.
        bool degenerate = false;
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 0u);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 8u);
        if (c.V1 != c.V0)
        {
            c.S1 = c.A1;
        }
        else
        {
            c.S1 = c.A1;
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 2u);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 10u);
            if (c.V1 == c.V0)
            {
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 4u);
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 12u);
                degenerate = c.V1 == c.V0;
                c.V0 = (uint)((int)0x0u);
            }
            if (!degenerate)
            {
                // Reloads point 0's first halfword because the path above left V1 holding a
                // different field.
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 0u);
            }
        }
        if (!degenerate)
        {
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 16u);
            if (c.V1 == c.V0)
            {
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 2u);
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 18u);
                if (c.V1 == c.V0)
                {
                    c.V1 = (uint)(short)a.ReadU16(c.S0 + 4u);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 20u);
                    degenerate = c.V1 == c.V0;
                    c.V0 = (uint)((int)0x0u);
                }
            }
        }
        if (!degenerate)
        {
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 8u);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 16u);
            if (c.V1 != c.V0)
            {
                c.A0 = c.S1 + 4u;
            }
            else
            {
                c.A0 = c.S1 + 4u;
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 10u);
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 18u);
                if (c.V1 == c.V0)
                {
                    c.V1 = (uint)(short)a.ReadU16(c.S0 + 12u);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 20u);
                    degenerate = c.V1 == c.V0;
                    c.V0 = (uint)((int)0x0u);
                }
            }
        }
        if (!degenerate)
        {
            c.A1 = c.S0;
            c.RA = 0x80050000u + 0x126Cu;
            func_800163E0(c, m);
            // Multiplying by 16 matches the shift applied to the rsin/rcos normals in
            // func_80050C4C.
            c.V1 = a.ReadU32(c.S1 + 4u);
            c.A0 = a.ReadU32(c.S1 + 8u);
            c.A1 = a.ReadU32(c.S1 + 12u);
            // V0 = 1 is the success result; only this path reaches it.
            c.V0 = (uint)((int)0x1u);
            a.WriteU32(c.S1 + 0u, c.S0);
            a.WriteU32(c.S1 + 0x48u, (uint)((int)0x0u));
            c.V1 <<= 4;
            c.A0 <<= 4;
            c.A1 <<= 4;
            a.WriteU32(c.S1 + 4u, c.V1);
            a.WriteU32(c.S1 + 8u, c.A0);
            a.WriteU32(c.S1 + 12u, c.A1);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// For a record in A0, builds one vector per edge of its four points and stores it through each
    /// link pointer at +0x14..+0x20. Each edge is crossed with the record's normal, then normalized
    /// and multiplied by 16. The result is flipped if needed so it points away from the centroid of
    /// the four points.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800512B4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // 112-byte frame: +16 edge, +32 reduced normal, +48 cross product, +64 centroid, +80
        // offset halfwords, and saved S0–S4 and RA at +88..+108.
        c.SP -= 112u;
        a.WriteU32(c.SP + 96u, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 108u, c.RA);
        a.WriteU32(c.SP + 104u, c.S4);
        a.WriteU32(c.SP + 100u, c.S3);
        a.WriteU32(c.SP + 92u, c.S1);
        a.WriteU32(c.SP + 88u, c.S0);
        // Each centroid component is the sum of the four points' values at that field,
        // arithmetically shifted right by 2: x = 10, 20, 30, 41 gives 101 >> 2 = 25, and a sum of
        // -5 gives -2.
        c.V1 = a.ReadU32(c.S2 + 0u);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 0u);
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 8u);
        c.A1 = (uint)(short)a.ReadU16(c.V1 + 16u);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 24u);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 2);
        a.WriteU32(c.SP + 64u, c.V0);
        c.V1 = a.ReadU32(c.S2 + 0u);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 2u);
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 10u);
        c.A1 = (uint)(short)a.ReadU16(c.V1 + 18u);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 26u);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 2);
        a.WriteU32(c.SP + 68u, c.V0);
        c.V1 = a.ReadU32(c.S2 + 0u);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 4u);
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 12u);
        c.A1 = (uint)(short)a.ReadU16(c.V1 + 20u);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 28u);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 2);
        a.WriteU32(c.SP + 72u, c.V0);
        // The normal is shifted right by 8 before the cross product, so 0x10000 becomes 0x100.
        c.V0 = a.ReadU32(c.S2 + 4u);
        c.V0 = (uint)((int)c.V0 >> 8);
        a.WriteU32(c.SP + 32u, c.V0);
        c.V0 = a.ReadU32(c.S2 + 8u);
        c.V0 = (uint)((int)c.V0 >> 8);
        a.WriteU32(c.SP + 36u, c.V0);
        c.V0 = a.ReadU32(c.S2 + 12u);
        // S1 advances by 4 so S1+20 reads links +0x14, +0x18, +0x1C, +0x20 in turn; S3 is the
        // matching byte offset into both index tables.
        c.S4 = c.SP + 48u;
        c.S1 = c.S2;
        c.S3 = (uint)((int)0x0u);
        c.V0 = (uint)((int)c.V0 >> 8);
        a.WriteU32(c.SP + 40u, c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.At = 0x80090000u;
            c.At = c.At + c.S3;
            // Indices for the edge's end (table at 0x80097700) and start (0x800976F0) are
            // multiplied by 8, the point stride; the edge is end minus start, per component.
            c.A1 = a.ReadU32(c.At + 0x7700u);
            c.A0 = a.ReadU32(c.S2 + 0u);
            c.At = 0x80090000u;
            c.At = c.At + c.S3;
            c.S0 = a.ReadU32(c.At + 0x76F0u);
            c.A1 <<= 3;
            c.V0 = c.A1 + c.A0;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
            c.S0 <<= 3;
            c.A0 = c.S0 + c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 0u);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 16u, c.V1);
            c.V1 = a.ReadU32(c.S2 + 0u);
            c.V0 = c.A1 + c.V1;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.V1 = c.S0 + c.V1;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 2u);
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 20u, c.A0);
            c.V0 = a.ReadU32(c.S2 + 0u);
            c.A1 = c.A1 + c.V0;
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u);
            c.V0 = c.S0 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 4u);
            c.A2 = c.S4;
            c.A0 = c.SP + 16u;
            c.A1 = c.SP + 32u;
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 24u, c.V1);
            c.RA = 0x80050000u + 0x1424u;
            // OuterProduct0 writes the cross product of the edge (+16) and reduced normal (+32) to
            // +48; VectorNormal stores its normalized form through the current link, which
            // func_80050C4C aims at another record's normal field.
            OuterProduct0(c, m);
            c.A1 = a.ReadU32(c.S1 + 20u);
            c.A0 = c.S4;
            c.RA = 0x80050000u + 0x1430u;
            VectorNormal(c, m);
            c.V1 = a.ReadU32(c.S1 + 20u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 <<= 4;
            a.WriteU32(c.V1 + 0u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 20u);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.V0 <<= 4;
            a.WriteU32(c.V1 + 4u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 20u);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.V0 <<= 4;
            a.WriteU32(c.V1 + 8u, c.V0);
            // Offset from the edge's start point to the centroid, times 16, is stored as halfwords
            // at +80 and kept in A1, A0 and V1 for the dot product.
            c.A1 = a.ReadU32(c.SP + 64u);
            c.V0 = a.ReadU32(c.S2 + 0u);
            c.V0 = c.S0 + c.V0;
            c.V0 = a.ReadU16(c.V0 + 0u);
            c.A1 = c.A1 - c.V0;
            c.V0 = c.A1 << 4;
            a.WriteU16(c.SP + 80u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S2 + 0u);
            c.A0 = a.ReadU32(c.SP + 68u);
            c.V0 = c.S0 + c.V0;
            c.V0 = a.ReadU16(c.V0 + 2u);
            c.A0 = c.A0 - c.V0;
            c.V0 = c.A0 << 4;
            a.WriteU16(c.SP + 82u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S2 + 0u);
            c.V1 = a.ReadU32(c.SP + 72u);
            c.S0 = c.S0 + c.V0;
            c.V0 = a.ReadU16(c.S0 + 4u);
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 4;
            a.WriteU16(c.SP + 84u, (ushort)c.V0);
            c.A2 = a.ReadU32(c.S1 + 20u);
            c.A3 = a.ReadU32(c.A2 + 0u);
            // Shifting left by 20 and back by 16 keeps each difference's low 12 bits as signed,
            // times 16, matching the halfword stored above; a difference of 3000 counts as
            // -1096×16.
            c.A1 <<= 20;
            c.A1 = (uint)((int)c.A1 >> 16);
            // Each offset×normal product is formed in 64 bits, only the low 32 bits are kept, and
            // each is shifted right by 16 before the three are summed: offset x 10 (160) times
            // 0x10000 gives 160.
            long tmp28 = unchecked((long)(int)c.A1 * (int)c.A3);
            c.LO = (uint)tmp28;
            c.HI = (uint)((ulong)tmp28 >> 32);
            c.V0 = a.ReadU32(c.A2 + 4u);
            c.A1 = c.LO;
            c.A0 <<= 20;
            c.A0 = (uint)((int)c.A0 >> 16);
            long tmp29 = unchecked((long)(int)c.A0 * (int)c.V0);
            c.LO = (uint)tmp29;
            c.HI = (uint)((ulong)tmp29 >> 32);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.A0 = c.LO;
            c.V1 <<= 20;
            c.V1 = (uint)((int)c.V1 >> 16);
            long tmp30 = unchecked((long)(int)c.V1 * (int)c.V0);
            c.LO = (uint)tmp30;
            c.HI = (uint)((ulong)tmp30 >> 32);
            c.V1 = (uint)((int)c.A1 >> 16);
            c.V0 = (uint)((int)c.A0 >> 16);
            c.V1 = c.V1 + c.V0;
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 16);
            c.V1 = c.V1 + c.V0;
            // A positive sum means the vector leans toward the centroid, so all three components
            // are negated in place; zero or negative leaves them as they are.
            if ((int)c.V1 <= 0)
            {
                c.V0 = (uint)((int)(0u) - (int)c.A3);
            }
            else
            {
                c.V0 = (uint)((int)(0u) - (int)c.A3);
                a.WriteU32(c.A2 + 0u, c.V0);
                c.V1 = a.ReadU32(c.S1 + 20u);
                c.V0 = a.ReadU32(c.V1 + 4u);
                c.V0 = (uint)((int)(0u) - (int)c.V0);
                a.WriteU32(c.V1 + 4u, c.V0);
                c.V1 = a.ReadU32(c.S1 + 20u);
                c.V0 = a.ReadU32(c.V1 + 8u);
                c.V0 = (uint)((int)(0u) - (int)c.V0);
                a.WriteU32(c.V1 + 8u, c.V0);
            }
            // The loop runs four times and stops when S1 reaches the record start plus 16.
            c.S1 = c.S1 + 4u;
            c.V0 = c.S2 + 16u;
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.S3 = c.S3 + 4u;
        }
        c.S3 = c.S3 + 4u;
        c.RA = a.ReadU32(c.SP + 108u);
        c.S4 = a.ReadU32(c.SP + 104u);
        c.S3 = a.ReadU32(c.SP + 100u);
        c.S2 = a.ReadU32(c.SP + 96u);
        c.S1 = a.ReadU32(c.SP + 92u);
        c.S0 = a.ReadU32(c.SP + 88u);
        c.SP += 112u;
    }
}
