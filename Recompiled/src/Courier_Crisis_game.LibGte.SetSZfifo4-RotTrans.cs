/*
 * Game code reaches the geometry engine through these methods. Most of them take their arguments
 * from CpuContext registers A0–A3, and the three-vector variants also read stack slots from SP+16
 * onward. A method loads words from PSMemory at the addresses those registers hold, writes them
 * into numbered Gte data or control registers, runs one Gte operation, and returns the resulting
 * registers through V0 or through caller-supplied output addresses. The setters only load
 * registers and run nothing, so they must come before the operations that use those registers.
 * State shared between calls lives in the Gte registers, and several methods also leave T0–T2 or
 * T5–T7 changed in the context.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Copies A0–A3 unchanged into data registers 16 through 19. AverageZ4 writes the same four
    /// registers itself before running Avsz4, so calling this first sets up the state that
    /// AverageSZ4 works on without passing any values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSZfifo4(CpuContext c, IMemory m)
        {
            Gte.Write(16, c.A0);
            Gte.Write(17, c.A1);
            Gte.Write(18, c.A2);
            Gte.Write(19, c.A3);
        }
    /// <summary>
    /// Writes A0, A1 and A2 into data registers 12, 13 and 14 in that order and runs no operation,
    /// so the values stay there until a later write or Gte operation replaces them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSXSYfifo(CpuContext c, IMemory m)
        {
            Gte.Write(12, c.A0);
            Gte.Write(13, c.A1);
            Gte.Write(14, c.A2);
        }
    /// <summary>
    /// Writes A0, A1 and A2 into control registers 0, 2 and 4, leaving the odd-numbered control
    /// registers between them untouched. OuterProduct12 and OuterProduct0 replace these same three
    /// registers for their own use but restore them before returning, so values set here survive
    /// those calls when they complete normally.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRii(CpuContext c, IMemory m)
        {
            Gte.WriteControl(0, c.A0);
            Gte.WriteControl(2, c.A1);
            Gte.WriteControl(4, c.A2);
        }
    /// <summary>
    /// Puts A0–A2 into data registers 25–27. Square12, Square0, both OuterProduct methods and
    /// RotTrans read their results back from these same registers after their operation runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetMAC123(CpuContext c, IMemory m)
        {
            Gte.Write(25, c.A0);
            Gte.Write(26, c.A1);
            Gte.Write(27, c.A2);
        }
    /// <summary>
    /// Stores A0 into data register 30, the register Lzc also writes before reading register 31.
    /// Any later read of register 31 reflects the value written here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetData32(CpuContext c, IMemory m)
        {
            Gte.Write(30, c.A0);
        }
    /// <summary>
    /// Writes A0 unchanged to control register 27, next to the register 26 that SetGeomScreen uses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDQA(CpuContext c, IMemory m)
        {
            Gte.WriteControl(27, c.A0);
        }
    /// <summary>
    /// Writes A0 unchanged to control register 28; no shift is applied, unlike the colour and
    /// offset setters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDQB(CpuContext c, IMemory m)
        {
            Gte.WriteControl(28, c.A0);
        }
    /// <summary>
    /// 0x68 / 4 evaluates to 26, the control register SetGeomScreen writes. If SetGeomScreen is
    /// called with A0 = 512 and register 26 is not changed afterwards, V0 comes back as 512.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGeomScreen(CpuContext c, IMemory m)
        {
            c.V0 = Gte.ReadControl(0x68 / 4);
        }
    /// <summary>
    /// Each component is shifted left by four bits before it is stored, so an input of 0x80 lands
    /// as 0x800. Bits pushed past bit 31 are lost, so only the low 28 bits of each argument matter.
    /// A0, A1 and A2 go to control registers 13, 14 and 15 in that order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBackColor(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 << 4;
            c.A1 = c.A1 << 4;
            c.A2 = c.A2 << 4;
            Gte.WriteControl(13, c.A0);
            Gte.WriteControl(14, c.A1);
            Gte.WriteControl(15, c.A2);
        }
    /// <summary>
    /// Uses the same four-bit shift as SetBackColor but targets control registers 21–23. For
    /// example, a component of 255 is stored as 4080 (0xFF0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFarColor(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 << 4;
            c.A1 = c.A1 << 4;
            c.A2 = c.A2 << 4;
            Gte.WriteControl(21, c.A0);
            Gte.WriteControl(22, c.A1);
            Gte.WriteControl(23, c.A2);
        }
    /// <summary>
    /// Both offsets are shifted left by 16, so only the low 16 bits of each argument survive and
    /// end up in the upper half. A0 = 160 writes 0x00A00000 to control register 24, and an argument
    /// of 0xFFFFFFFF (-1) becomes 0xFFFF0000, which is still -1 × 65536 when read as signed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGeomOffset_game(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 << 16;
            c.A1 = c.A1 << 16;
            Gte.WriteControl(24, c.A0);
            Gte.WriteControl(25, c.A1);
        }
    /// <summary>
    /// Stores A0 in control register 26 without the shift the offset setter applies; ReadGeomScreen
    /// returns this value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGeomScreen(CpuContext c, IMemory m)
        {
            Gte.WriteControl(26, c.A0);
        }
    /// <summary>
    /// Reads an 8-byte input at A0 into data registers 0 and 1 and runs MvmvaOp with arguments (12,
    /// true, 1, 0, 3). It then stores data registers 9, 10 and 11 as three consecutive words at A1,
    /// a 12-byte output. Both input words are read before the first store, so A1 may point at the
    /// same memory as A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LocalLight(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation, and
            // each method here that touches memory casts the same way.
            var ps = (PSMemory)m;
            var vxy0 = ps.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
            var vz0 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);

                    #pragma warning disable CS0162
                    Gte.MvmvaOp(12, true, 1, 0, 3);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var ir1 = Gte.Read(9);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1, ir1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var ir2 = Gte.Read(10);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 4, ir2);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var ir3 = Gte.Read(11);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 8, ir3);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// The word at address A0 goes to data register 6. A1 is written to register 8 as a value, not
    /// dereferenced. After Dpcs(12, false) runs, data register 22 is stored as one word at A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DpqColor(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var rgbc = ps.ReadU32(c.A0);
                    Gte.Write(6, rgbc);
                    Gte.Write(8, c.A1);

                    #pragma warning disable CS0162
                    Gte.Dpcs(12, false);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Loads an 8-byte vector from A0 into data registers 0–1, runs NcsOp(12, true) and writes data
    /// register 22 as a single word to A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NormalColor(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var vxy0 = ps.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
            var vz0 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);

                    #pragma warning disable CS0162
                    Gte.NcsOp(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Loads three 8-byte vectors from A0, A1 and A2 into data register pairs 0–1, 2–3 and 4–5,
    /// then runs NctOp(12, true). It writes result registers 20, 21 and 22 to three output
    /// addresses, the first in A3 and the other two taken from the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NormalColor3(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var vxy0 = ps.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
            var vz0 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);
            var vxy1 = ps.ReadU32(c.A1);
                    Gte.Write(2, vxy1);
            var vz1 = ps.ReadU32(c.A1 + 4);
                    Gte.Write(3, vz1);
            var vxy2 = ps.ReadU32(c.A2);
                    Gte.Write(4, vxy2);
            var vz2 = ps.ReadU32(c.A2 + 4);
                    Gte.Write(5, vz2);

                    #pragma warning disable CS0162
                    Gte.NctOp(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            // Under the MIPS o32 convention the first four arguments travel in A0–A3 and stack
            // argument slots begin at SP+16, so SP+16 and SP+20 hold the fifth and sixth
            // arguments. They are loaded into T0 and T1, and those context registers keep these
            // addresses after the call.
            c.T0 = ps.ReadU32((uint)(c.SP + 16));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T1 = ps.ReadU32((uint)(c.SP + 20));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb0 = Gte.Read(20);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A3, rgb0);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb1 = Gte.Read(21);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T0, rgb1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T1, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Extends NormalColor with a colour word read from address A1 into data register 6 and the A2
    /// value itself into register 8 before NcdsOp. The result in register 22 goes to A3, so all
    /// four argument registers are used and nothing comes from the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NormalColorDpq(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var vxy0 = ps.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
            var vz0 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);
            var rgbc = ps.ReadU32(c.A1);
                    Gte.Write(6, rgbc);
                    Gte.Write(8, c.A2);

                    #pragma warning disable CS0162
                    Gte.NcdsOp(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A3, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// A0–A3 are all taken by the three vectors and the colour address, so the value for data
    /// register 8 comes from the fifth argument at SP+16. The three output addresses come from
    /// SP+20, SP+24 and SP+28 and are left in T0, T1 and T2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NormalColorDpq3(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var vxy0 = ps.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
            var vz0 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);
            var vxy1 = ps.ReadU32(c.A1);
                    Gte.Write(2, vxy1);
            var vz1 = ps.ReadU32(c.A1 + 4);
                    Gte.Write(3, vz1);
            var vxy2 = ps.ReadU32(c.A2);
                    Gte.Write(4, vxy2);
            var vz2 = ps.ReadU32(c.A2 + 4);
                    Gte.Write(5, vz2);
            var rgbc = ps.ReadU32(c.A3);
                    Gte.Write(6, rgbc);
            var ir0 = ps.ReadU32((uint)(c.SP + 16));
                    Gte.Write(8, ir0);

                    #pragma warning disable CS0162
                    Gte.NcdtOp(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T0 = ps.ReadU32((uint)(c.SP + 20));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T1 = ps.ReadU32((uint)(c.SP + 24));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T2 = ps.ReadU32((uint)(c.SP + 28));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb0 = Gte.Read(20);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T0, rgb0);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb1 = Gte.Read(21);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T1, rgb1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T2, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Same layout as NormalColorDpq but without a value for data register 8. The vector comes from
    /// A0, the colour word from A1, and the register 22 result goes to A2 after NccsOp(12, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NormalColorCol(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var vxy0 = ps.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
            var vz0 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);
            var rgbc = ps.ReadU32(c.A1);
                    Gte.Write(6, rgbc);

                    #pragma warning disable CS0162
                    Gte.NccsOp(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Same inputs as NormalColorDpq3 minus the register 8 value, so the three output addresses
    /// move one slot earlier, to SP+16, SP+20 and SP+24, and are left in T0–T2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NormalColorCol3(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var vxy0 = ps.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
            var vz0 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);
            var vxy1 = ps.ReadU32(c.A1);
                    Gte.Write(2, vxy1);
            var vz1 = ps.ReadU32(c.A1 + 4);
                    Gte.Write(3, vz1);
            var vxy2 = ps.ReadU32(c.A2);
                    Gte.Write(4, vxy2);
            var vz2 = ps.ReadU32(c.A2 + 4);
                    Gte.Write(5, vz2);
            var rgbc = ps.ReadU32(c.A3);
                    Gte.Write(6, rgbc);

                    #pragma warning disable CS0162
                    Gte.NcctOp(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T0 = ps.ReadU32((uint)(c.SP + 16));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T1 = ps.ReadU32((uint)(c.SP + 20));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T2 = ps.ReadU32((uint)(c.SP + 24));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb0 = Gte.Read(20);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T0, rgb0);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb1 = Gte.Read(21);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T1, rgb1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T2, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Reads three words, 12 bytes, at A0 into data registers 9–11 and a colour word at A1 into
    /// register 6, and writes the A2 value to register 8. It then runs Cdp(12, true) and stores
    /// register 22 at A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ColorDpq(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var ir1 = ps.ReadU32(c.A0);
                    Gte.Write(9, ir1);
            var ir2 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(10, ir2);
            var ir3 = ps.ReadU32(c.A0 + 8);
                    Gte.Write(11, ir3);
            var rgbc = ps.ReadU32(c.A1);
                    Gte.Write(6, rgbc);
                    Gte.Write(8, c.A2);

                    #pragma warning disable CS0162
                    Gte.Cdp(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A3, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Same input layout as ColorDpq without the register 8 value. It runs Cc(12, true) and stores
    /// register 22 at A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ColorCol(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var ir1 = ps.ReadU32(c.A0);
                    Gte.Write(9, ir1);
            var ir2 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(10, ir2);
            var ir3 = ps.ReadU32(c.A0 + 8);
                    Gte.Write(11, ir3);
            var rgbc = ps.ReadU32(c.A1);
                    Gte.Write(6, rgbc);

                    #pragma warning disable CS0162
                    Gte.Cc(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Takes no arguments and writes no inputs; Avsz3 works on whatever the Gte registers already
    /// hold. AverageZ3 first writes A0–A2 into registers 17–19, so this variant needs those
    /// registers filled beforehand, for example by SetSZfifo4. The result is read from data
    /// register 7 into V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AverageSZ3(CpuContext c, IMemory m)
        {

                    #pragma warning disable CS0162
                    Gte.Avsz3();
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.V0 = Gte.Read(7);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Like AverageSZ3 but runs Avsz4. The matching AverageZ4 writes registers 16–19, so those must
    /// already be set, for example by SetSZfifo4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AverageSZ4(CpuContext c, IMemory m)
        {

                    #pragma warning disable CS0162
                    Gte.Avsz4();
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.V0 = Gte.Read(7);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// The 12-byte input at A0 fills data registers 9–11 before MvmvaOp(12, true, 2, 3, 1). The
    /// same three registers are then read as output and stored at A1, A1+4 and A1+8. All input
    /// words are read before any store, so A1 may equal A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LightColor(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var inIr1 = ps.ReadU32(c.A0);
                    Gte.Write(9, inIr1);
            var inIr2 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(10, inIr2);
            var inIr3 = ps.ReadU32(c.A0 + 8);
                    Gte.Write(11, inIr3);

                    #pragma warning disable CS0162
                    Gte.MvmvaOp(12, true, 2, 3, 1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var outIr1 = Gte.Read(9);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1, outIr1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var outIr2 = Gte.Read(10);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 4, outIr2);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var outIr3 = Gte.Read(11);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 8, outIr3);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Uses the same input layout as ColorDpq: three words from A0 into 9–11, a colour word from A1
    /// into 6 and the A2 value into 8. It runs Dcpl(12, false) and stores register 22 at A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DpqColorLight(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var ir1 = ps.ReadU32(c.A0);
                    Gte.Write(9, ir1);
            var ir2 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(10, ir2);
            var ir3 = ps.ReadU32(c.A0 + 8);
                    Gte.Write(11, ir3);
            var rgbc = ps.ReadU32(c.A1);
                    Gte.Write(6, rgbc);
                    Gte.Write(8, c.A2);

                    #pragma warning disable CS0162
                    Gte.Dcpl(12, false);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A3, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Writes single words read from A0, A1 and A2 into data registers 20, 21 and 22. The colour
    /// word for register 6 is read again from the A2 address, and the A3 value goes to register 8.
    /// After Dpct(12, false), registers 20–22 are stored through the output addresses at SP+16,
    /// SP+20 and SP+24, which are left in T0–T2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DpqColor3(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var color0 = ps.ReadU32(c.A0);
                    Gte.Write(20, color0);
            var color1 = ps.ReadU32(c.A1);
                    Gte.Write(21, color1);
            var color2 = ps.ReadU32(c.A2);
                    Gte.Write(22, color2);
            var rgbc = ps.ReadU32(c.A2);
                    Gte.Write(6, rgbc);
                    Gte.Write(8, c.A3);

                    #pragma warning disable CS0162
                    Gte.Dpct(12, false);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T0 = ps.ReadU32((uint)(c.SP + 16));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T1 = ps.ReadU32((uint)(c.SP + 20));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.T2 = ps.ReadU32((uint)(c.SP + 24));
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb0 = Gte.Read(20);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T0, rgb0);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb1 = Gte.Read(21);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T1, rgb1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.T2, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Three words from A0 fill data registers 9–11, and the A1 value itself goes to register 8.
    /// Intpl(12, false) then runs and register 22 is stored at A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Intpl(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var ir1 = ps.ReadU32(c.A0);
                    Gte.Write(9, ir1);
            var ir2 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(10, ir2);
            var ir3 = ps.ReadU32(c.A0 + 8);
                    Gte.Write(11, ir3);
                    Gte.Write(8, c.A1);

                    #pragma warning disable CS0162
                    Gte.Intpl(12, false);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var rgb2 = Gte.Read(22);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2, rgb2);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Loads three words from A0 into data registers 9–11, runs Sqr(12, true) and stores registers
    /// 25–27 as a 12-byte result at A1. V0 is set to A1, so the caller gets its own output pointer
    /// back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Square12(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var ir1 = ps.ReadU32(c.A0);
                    Gte.Write(9, ir1);
            var ir2 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(10, ir2);
            var ir3 = ps.ReadU32(c.A0 + 8);
                    Gte.Write(11, ir3);

                    #pragma warning disable CS0162
                    Gte.Sqr(12, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac1 = Gte.Read(25);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1, mac1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac2 = Gte.Read(26);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 4, mac2);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac3 = Gte.Read(27);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 8, mac3);
                    #pragma warning restore CS0162
            // Returning the output address rather than a status lets callers pass the result
            // straight on to another call.
            c.V0 = c.A1;
        }
    /// <summary>
    /// Identical to Square12 except that the first Sqr argument is 0 instead of 12. Any difference
    /// between the two results comes only from that argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Square0(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var ir1 = ps.ReadU32(c.A0);
                    Gte.Write(9, ir1);
            var ir2 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(10, ir2);
            var ir3 = ps.ReadU32(c.A0 + 8);
                    Gte.Write(11, ir3);

                    #pragma warning disable CS0162
                    Gte.Sqr(0, true);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac1 = Gte.Read(25);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1, mac1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac2 = Gte.Read(26);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 4, mac2);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac3 = Gte.Read(27);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 8, mac3);
                    #pragma warning restore CS0162
            c.V0 = c.A1;
        }
    /// <summary>
    /// Writes A0–A2 into data registers 17–19 and leaves register 16 as it was. It then runs Avsz3
    /// and returns data register 7 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AverageZ3(CpuContext c, IMemory m)
        {
            Gte.Write(17, c.A0);
            Gte.Write(18, c.A1);
            Gte.Write(19, c.A2);

                    #pragma warning disable CS0162
                    Gte.Avsz3();
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.V0 = Gte.Read(7);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Writes all four arguments into data registers 16–19 before Avsz4, so unlike AverageSZ4 it
    /// does not depend on earlier register contents for those inputs. The result returns in V0 from
    /// register 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AverageZ4(CpuContext c, IMemory m)
        {
            Gte.Write(16, c.A0);
            Gte.Write(17, c.A1);
            Gte.Write(18, c.A2);
            Gte.Write(19, c.A3);

                    #pragma warning disable CS0162
                    Gte.Avsz4();
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            c.V0 = Gte.Read(7);
                    #pragma warning restore CS0162
        }
    /// <summary>
    /// Control registers 0, 2 and 4 temporarily take the three words at A0 while the three words at
    /// A1 go into data registers 9–11. Cross(12, false) runs, registers 25–27 are stored at A2, and
    /// the original control values are put back. On return, T0–T2 hold the A0 words and T5–T7 hold
    /// the saved control values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OuterProduct12(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // These reads must come before the writes below; otherwise the values set by SetRii
            // could not be restored at the end.
            c.T5 = Gte.ReadControl(0);
            c.T6 = Gte.ReadControl(2);
            c.T7 = Gte.ReadControl(4);
            c.T0 = ps.ReadU32(c.A0);
            c.T1 = ps.ReadU32(c.A0 + 4);
            c.T2 = ps.ReadU32(c.A0 + 8);
            Gte.WriteControl(0, c.T0);
            Gte.WriteControl(2, c.T1);
            Gte.WriteControl(4, c.T2);
            // All three data inputs are written before Cross runs, and the operation itself comes
            // only after the last of them.
            var ir3 = ps.ReadU32(c.A1 + 8);
                    Gte.Write(11, ir3);
            var ir1 = ps.ReadU32(c.A1);
                    Gte.Write(9, ir1);
            var ir2 = ps.ReadU32(c.A1 + 4);
                    Gte.Write(10, ir2);

                    #pragma warning disable CS0162
                    Gte.Cross(12, false);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac1 = Gte.Read(25);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2, mac1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac2 = Gte.Read(26);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2 + 4, mac2);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac3 = Gte.Read(27);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2 + 8, mac3);
                    #pragma warning restore CS0162
            // Writes back the control values saved at the start. If anything above throws, this
            // restore is skipped and the A0 words stay in those registers.
            Gte.WriteControl(0, c.T5);
            Gte.WriteControl(2, c.T6);
            Gte.WriteControl(4, c.T7);
        }
    /// <summary>
    /// Same sequence as OuterProduct12, including the save and restore of control registers 0, 2
    /// and 4. The only difference is that Cross receives 0 instead of 12 as its first argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OuterProduct0(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.T5 = Gte.ReadControl(0);
            c.T6 = Gte.ReadControl(2);
            c.T7 = Gte.ReadControl(4);
            c.T0 = ps.ReadU32(c.A0);
            c.T1 = ps.ReadU32(c.A0 + 4);
            c.T2 = ps.ReadU32(c.A0 + 8);
            Gte.WriteControl(0, c.T0);
            Gte.WriteControl(2, c.T1);
            Gte.WriteControl(4, c.T2);
            var ir3 = ps.ReadU32(c.A1 + 8);
                    Gte.Write(11, ir3);
            var ir1 = ps.ReadU32(c.A1);
                    Gte.Write(9, ir1);
            var ir2 = ps.ReadU32(c.A1 + 4);
                    Gte.Write(10, ir2);

                    #pragma warning disable CS0162
                    Gte.Cross(0, false);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac1 = Gte.Read(25);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2, mac1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac2 = Gte.Read(26);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2 + 4, mac2);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac3 = Gte.Read(27);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A2 + 8, mac3);
                    #pragma warning restore CS0162
            Gte.WriteControl(0, c.T5);
            Gte.WriteControl(2, c.T6);
            Gte.WriteControl(4, c.T7);
        }
    /// <summary>
    /// Writes A0 into data register 30 and immediately reads register 31 into V0. The memory
    /// argument is never used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Lzc(CpuContext c, IMemory m)
        {
            Gte.Write(30, c.A0);
            c.V0 = Gte.Read(31);
        }
    /// <summary>
    /// Loads an 8-byte vector from A0 into data registers 0–1 and runs MvmvaOp(12, false, 0, 0, 0).
    /// Registers 25–27 are stored as three words at A1, and one extra control value is both
    /// returned in V0 and stored at A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RotTrans(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var vxy0 = ps.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
            var vz0 = ps.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);

                    #pragma warning disable CS0162
                    Gte.MvmvaOp(12, false, 0, 0, 0);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac1 = Gte.Read(25);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1, mac1);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac2 = Gte.Read(26);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 4, mac2);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            var mac3 = Gte.Read(27);
                    #pragma warning restore CS0162
            #pragma warning disable CS0162
            ps.WriteU32(c.A1 + 8, mac3);
                    #pragma warning restore CS0162
            // 0x7c / 4 evaluates to 31, so control register 31 is read after the operation. The
            // same word goes to the caller twice, as the return value and through the A2 address.
            c.V0 = Gte.ReadControl(0x7c / 4);
            ps.WriteU32(c.A2, c.V0);
        }
}
