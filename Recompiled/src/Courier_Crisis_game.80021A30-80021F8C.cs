/*
 * Combines matrices and transforms vertices on the geometry unit. The first two methods multiply a
 * 32-byte object matrix by the current rotation matrix, then load the product as the new rotation
 * and translation. The last two load a given matrix and transform four or five 16-bit vertices
 * with RotTrans, writing 16-bit results. The first and third take scratch space from a pointer
 * kept in a global word: they move it down on entry and add the same amount back before returning.
 * The second and fourth use their own stack frames instead. The first two call PushMatrix without
 * popping, while the last two push and then call PopMatrix before copying results out.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;


namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Takes in A0 an object whose first 32 bytes are a matrix: a 3×3 block of signed 16-bit
        /// entries in 6-byte rows at offset 0, and translation words at 20, 24 and 28. Returns 0 in
        /// V0 if the pointer is zero or bit 0x20 of the byte at offset 33 is clear. Otherwise it
        /// multiplies that matrix by the current rotation, loads the product into the unit and
        /// returns 1.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static void func_80021A30( CpuContext c, IMemory m )
        {
            PSMemory mem = (PSMemory)m;
 
            // The 48-byte frame saves S0–S3 at 24–36 and RA at 40, and slot 16 receives the
            // scratch pointer.
            c.SP -= 48;
            mem.WriteU32( c.SP + 36, c.S3 );
            c.S3 = c.A0;
            mem.WriteU32( c.SP + 40, c.RA );
            mem.WriteU32( c.SP + 32, c.S2 );
            mem.WriteU32( c.SP + 28, c.S1 );
            // S0 is stored on every path because the shared epilogue always reloads it.
            if( c.S3 == 0u )
            {
                mem.WriteU32( c.SP + 24, c.S0 );
                c.V0 = 0u;
            }
            else
            {
                mem.WriteU32( c.SP + 24, c.S0 );
                // Bit 0x20 of byte 33 gates the whole transform; when it is clear, no push happens
                // and no memory is reserved.
                c.V0 = mem.ReadU8( c.S3 + 33 );
                c.V0 = c.V0 & 32u;
                if( c.V0 == 0u )
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    // The sum 2148270080 + 5780 addresses the global scratch-pointer word. If it
                    // holds P, S1 = P, the product matrix goes at S0 = P − 32, and the word
                    // becomes P − 32.
                    c.S2 = 2148270080u;
                    c.S2 = c.S2 + 5780u;
                    c.S1 = mem.ReadU32( c.S2 );
                    c.S0 = c.S1 - 32u;
                    mem.WriteU32( c.S2, c.S0 );
                    mem.WriteU32( c.SP + 16, c.S0 );
                    c.RA = 2147621508u;
                    // PopMatrix is not called anywhere in this method, so a return of 1 leaves
                    // this push outstanding.
                    Courier_Crisis_game.PushMatrix( c, m );
                    c.T4 = c.S3;
                    // Offsets 0, 6 and 12 form column 0 of the source matrix. The operation's
                    // arguments select a 12-bit fraction shift, the rotation matrix, the vector in
                    // data registers 9–11, and no translation.
                    c.T5 = mem.ReadU16( c.T4 );
                    c.T6 = mem.ReadU16( c.T4 + 6 );
                    c.T7 = mem.ReadU16( c.T4 + 12 );
                    Gte.Write( 9, c.T5 );
                    Gte.Write( 10, c.T6 );
                    Gte.Write( 11, c.T7 );
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.T4 = c.S0;
                    c.T5 = Gte.Read( 9 );
                    c.T6 = Gte.Read( 10 );
                    c.T7 = Gte.Read( 11 );
                    // The product column is stored in the same row layout at S0, and the 16-bit
                    // casts keep only the low half of each result register.
                    mem.WriteU16( c.T4, (ushort)c.T5 );
                    mem.WriteU16( c.T4 + 6, (ushort)c.T6 );
                    mem.WriteU16( c.T4 + 12, (ushort)c.T7 );
                    // Offset 2 selects column 1, whose product lands at S1 − 30, which is S0 + 2.
                    c.V0 = c.S3 + 2u;
                    c.T4 = c.V0;
                    c.T5 = mem.ReadU16( c.T4 );
                    c.T6 = mem.ReadU16( c.T4 + 6 );
                    c.T7 = mem.ReadU16( c.T4 + 12 );
                    Gte.Write( 9, c.T5 );
                    Gte.Write( 10, c.T6 );
                    Gte.Write( 11, c.T7 );
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.V0 = c.S1 - 30u;
                    c.T4 = c.V0;
                    c.T5 = Gte.Read( 9 );
                    c.T6 = Gte.Read( 10 );
                    c.T7 = Gte.Read( 11 );
                    mem.WriteU16( c.T4, (ushort)c.T5 );
                    mem.WriteU16( c.T4 + 6, (ushort)c.T6 );
                    mem.WriteU16( c.T4 + 12, (ushort)c.T7 );
                    // Offset 4 selects column 2, whose product lands at S1 − 28 = S0 + 4. After
                    // this, S0 holds current rotation × source matrix.
                    c.V0 = c.S3 + 4u;
                    c.T4 = c.V0;
                    c.T5 = mem.ReadU16( c.T4 );
                    c.T6 = mem.ReadU16( c.T4 + 6 );
                    c.T7 = mem.ReadU16( c.T4 + 12 );
                    Gte.Write( 9, c.T5 );
                    Gte.Write( 10, c.T6 );
                    Gte.Write( 11, c.T7 );
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.V0 = c.S1 - 28u;
                    c.T4 = c.V0;
                    c.T5 = Gte.Read( 9 );
                    c.T6 = Gte.Read( 10 );
                    c.T7 = Gte.Read( 11 );
                    mem.WriteU16( c.T4, (ushort)c.T5 );
                    mem.WriteU16( c.T4 + 6, (ushort)c.T6 );
                    mem.WriteU16( c.T4 + 12, (ushort)c.T7 );
                    // The translation is three 32-bit words, but only the low halves of X (offset
                    // 20) and Y (offset 24) reach data register 0, with Y in the high half. The Z
                    // word at offset 28 goes to register 1.
                    c.V0 = c.S3 + 20u;
                    c.T4 = c.V0;
                    // bitfield insert macro
                    c.T6 = mem.ReadU16( c.T4 + 4 ); // bits 16 to 32
                    c.T5 = mem.ReadU16( c.T4 ); // bits 0 to 16
                    c.T6 = c.T6 << 16;
                    c.T5 = c.T5 | c.T6;
                    Gte.Write( 0, c.T5 );
                    uint vectorZ = mem.ReadU32( c.T4 + 8 );
                    Gte.Write( 1, vectorZ );
                    // Vector 0 with translation selector 0 gives rotation × source translation +
                    // current translation. For example, an identity rotation (4096 on the
                    // diagonal), current translation (100, 0, 0) and source (10, 20, 30) give
                    // (110, 20, 30).
                    Gte.MvmvaOp(12, false, 0, 0, 0);
                    // S1 − 12 equals S0 + 20, so the combined translation is written as full
                    // 32-bit words into the product's translation slots.
                    c.S1 = c.S1 - 12u;
                    c.T4 = c.S1;
                    uint ir1 = Gte.Read( 9 );
                    mem.WriteU32( c.T4, ir1 );
                    uint ir2 = Gte.Read( 10 );
                    mem.WriteU32( c.T4 + 4, ir2 );
                    uint ir3 = Gte.Read( 11 );
                    mem.WriteU32( c.T4 + 8, ir3 );
                    c.T4 = c.S0;
                    // The product is loaded into control registers 0–4 as rotation, with two
                    // 16-bit entries per word, and into 5–7 as translation, so later transforms
                    // use it.
                    c.T5 = mem.ReadU32( c.T4 );
                    c.T6 = mem.ReadU32( c.T4 + 4 );
                    Gte.WriteControl( 0, c.T5 );
                    Gte.WriteControl( 1, c.T6 );
                    c.T5 = mem.ReadU32( c.T4 + 8 );
                    c.T6 = mem.ReadU32( c.T4 + 12 );
                    c.T7 = mem.ReadU32( c.T4 + 16 );
                    Gte.WriteControl( 2, c.T5 );
                    Gte.WriteControl( 3, c.T6 );
                    Gte.WriteControl( 4, c.T7 );
                    c.T4 = c.S0;
                    c.T5 = mem.ReadU32( c.T4 + 20 );
                    c.T6 = mem.ReadU32( c.T4 + 24 );
                    Gte.WriteControl( 5, c.T5 );
                    c.T7 = mem.ReadU32( c.T4 + 28 );
                    Gte.WriteControl( 6, c.T6 );
                    Gte.WriteControl( 7, c.T7 );
                    // The 32 reserved bytes are returned by adding to the word's current value
                    // rather than writing back S1, and V0 = 1 reports that the matrix was loaded.
                    c.V1 = mem.ReadU32( c.S2 );
                    c.V0 = 1u;
                    c.V1 = c.V1 + 32u;
                    mem.WriteU32( c.S2, c.V1 );
                }
            }
            // This epilogue is shared by the zero-pointer, flag-clear and loaded outcomes.
            c.RA = mem.ReadU32( c.SP + 40 );
            c.S3 = mem.ReadU32( c.SP + 36 );
            c.S2 = mem.ReadU32( c.SP + 32 );
            c.S1 = mem.ReadU32( c.SP + 28 );
            c.S0 = mem.ReadU32( c.SP + 24 );
            c.SP = c.SP + 48;
        }
 
        /// <summary>
        /// Performs the same test and product as func_80021A30, but builds the product in this
        /// method's own frame at SP+16 instead of the global scratch area. It returns 1 when the
        /// matrix is loaded, or 0 for a zero pointer or a clear flag bit.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static void func_80021C20( CpuContext c, IMemory m )
        {
            PSMemory mem = (PSMemory)m;
 
            // The 56-byte frame holds the 32-byte product matrix at 16–47, S0 at 48 and RA at 52.
            c.SP -= 56;
            mem.WriteU32( c.SP + 48, c.S0 );
            c.S0 = c.A0;
            if( c.S0 == 0u )
            {
                // RA is saved on both paths because the epilogue always reloads it.
                mem.WriteU32( c.SP + 52, c.RA );
                c.V0 = 0u;
            }
            else
            {
                mem.WriteU32( c.SP + 52, c.RA );
                c.V0 = mem.ReadU8( c.S0 + 33 );
                c.V0 = c.V0 & 32u;
                if( c.V0 != 0u )
                {
                    c.RA = 2147621968u;
                    Courier_Crisis_game.PushMatrix( c, m );
                    // V1 is set after PushMatrix returns and keeps the product base for the rest
                    // of the branch. Columns 0, 1 and 2 are written at V1, V1+2 and V1+4.
                    c.V1 = c.SP + 16u;
                    c.T4 = c.S0;
                    c.T5 = mem.ReadU16( c.T4 );
                    c.T6 = mem.ReadU16( c.T4 + 6 );
                    c.T7 = mem.ReadU16( c.T4 + 12 );
                    Gte.Write( 9, c.T5 );
                    Gte.Write( 10, c.T6 );
                    Gte.Write( 11, c.T7 );
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.T4 = c.V1;
                    c.T5 = Gte.Read( 9 );
                    c.T6 = Gte.Read( 10 );
                    c.T7 = Gte.Read( 11 );
                    mem.WriteU16( c.T4, (ushort)c.T5 );
                    mem.WriteU16( c.T4 + 6, (ushort)c.T6 );
                    mem.WriteU16( c.T4 + 12, (ushort)c.T7 );
                    c.V0 = c.S0 + 2u;
                    c.T4 = c.V0;
                    c.T5 = mem.ReadU16( c.T4 );
                    c.T6 = mem.ReadU16( c.T4 + 6 );
                    c.T7 = mem.ReadU16( c.T4 + 12 );
                    Gte.Write( 9, c.T5 );
                    Gte.Write( 10, c.T6 );
                    Gte.Write( 11, c.T7 );
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.V0 = c.SP + 18u;
                    c.T4 = c.V0;
                    c.T5 = Gte.Read( 9 );
                    c.T6 = Gte.Read( 10 );
                    c.T7 = Gte.Read( 11 );
                    mem.WriteU16( c.T4, (ushort)c.T5 );
                    mem.WriteU16( c.T4 + 6, (ushort)c.T6 );
                    mem.WriteU16( c.T4 + 12, (ushort)c.T7 );
                    c.V0 = c.S0 + 4u;
                    c.T4 = c.V0;
                    c.T5 = mem.ReadU16( c.T4 );
                    c.T6 = mem.ReadU16( c.T4 + 6 );
                    c.T7 = mem.ReadU16( c.T4 + 12 );
                    Gte.Write( 9, c.T5 );
                    Gte.Write( 10, c.T6 );
                    Gte.Write( 11, c.T7 );
                    Gte.MvmvaOp(12, false, 0, 3, 3);
                    c.V0 = c.SP + 20u;
                    c.T4 = c.V0;
                    c.T5 = Gte.Read( 9 );
                    c.T6 = Gte.Read( 10 );
                    c.T7 = Gte.Read( 11 );
                    mem.WriteU16( c.T4, (ushort)c.T5 );
                    mem.WriteU16( c.T4 + 6, (ushort)c.T6 );
                    mem.WriteU16( c.T4 + 12, (ushort)c.T7 );
                    // The translation is packed exactly as in func_80021A30, and the combined
                    // result goes to SP+36, offset 20 of the local matrix.
                    c.V0 = c.S0 + 20u;
                    c.T4 = c.V0;
                    // bitfield insert macro
                    c.T6 = mem.ReadU16( c.T4 + 4 ); // bits 16 to 32
                    c.T5 = mem.ReadU16( c.T4 ); // bits 0 to 16
                    c.T6 = c.T6 << 16;
                    c.T5 = c.T5 | c.T6;
                    Gte.Write( 0, c.T5 );
                    uint vectorZ = mem.ReadU32( c.T4 + 8 );
                    Gte.Write( 1, vectorZ );
                    Gte.MvmvaOp(12, false, 0, 0, 0);
                    c.V0 = c.SP + 36u;
                    c.T4 = c.V0;
                    uint ir1 = Gte.Read( 9 );
                    mem.WriteU32( c.T4, ir1 );
                    uint ir2 = Gte.Read( 10 );
                    mem.WriteU32( c.T4 + 4, ir2 );
                    uint ir3 = Gte.Read( 11 );
                    mem.WriteU32( c.T4 + 8, ir3 );
                    // The product lives in this frame, so it must reach the control registers
                    // before the frame is released at the end of the method.
                    c.T4 = c.V1;
                    c.T5 = mem.ReadU32( c.T4 );
                    c.T6 = mem.ReadU32( c.T4 + 4 );
                    Gte.WriteControl( 0, c.T5 );
                    Gte.WriteControl( 1, c.T6 );
                    c.T5 = mem.ReadU32( c.T4 + 8 );
                    c.T6 = mem.ReadU32( c.T4 + 12 );
                    c.T7 = mem.ReadU32( c.T4 + 16 );
                    Gte.WriteControl( 2, c.T5 );
                    Gte.WriteControl( 3, c.T6 );
                    Gte.WriteControl( 4, c.T7 );
                    c.T4 = c.V1;
                    c.T5 = mem.ReadU32( c.T4 + 20 );
                    c.T6 = mem.ReadU32( c.T4 + 24 );
                    Gte.WriteControl( 5, c.T5 );
                    c.T7 = mem.ReadU32( c.T4 + 28 );
                    Gte.WriteControl( 6, c.T6 );
                    Gte.WriteControl( 7, c.T7 );
                    // No scratch pointer needs restoring here, so success only sets V0 = 1.
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 0u;
                }
            }
            c.RA = mem.ReadU32( c.SP + 52 );
            c.S0 = mem.ReadU32( c.SP + 48 );
            c.SP = c.SP + 56;
        }
 
        /// <summary>
        /// Loads the matrix at A0 and transforms four 8-byte input vertices at A1 into 16-bit
        /// outputs at A2. When A3 is nonzero, it also transforms a fifth vector built from the
        /// first vertex and returns that result's second word; otherwise it returns 0. The work
        /// uses 100 bytes taken from the global scratch pointer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static void func_80021DD8( CpuContext c, IMemory m )
        {
            PSMemory mem = (PSMemory)m;
 
            // The arguments move into saved registers so they survive the calls: S0 holds the
            // matrix, S2 the input, S3 the output and S5 the flag.
            c.SP -= 56;
            mem.WriteU32( c.SP + 24, c.S0 );
            c.S0 = c.A0;
            mem.WriteU32( c.SP + 32, c.S2 );
            c.S2 = c.A1;
            mem.WriteU32( c.SP + 36, c.S3 );
            c.S3 = c.A2;
            mem.WriteU32( c.SP + 44, c.S5 );
            c.S5 = c.A3;
            mem.WriteU32( c.SP + 48, c.RA );
            mem.WriteU32( c.SP + 40, c.S4 );
            mem.WriteU32( c.SP + 28, c.S1 );
            // If the word holds P, the scratch area is P − 100 up to P. Relative to S1 = P, the
            // flag word sits at −92, the built vector at −88, the four 16-byte results at −80,
            // −64, −48 and −32, and the fifth at −16.
            c.S4 = 2148270080u;
            c.S4 = c.S4 + 5780u;
            c.S1 = mem.ReadU32( c.S4 );
            c.V0 = c.S1 - 100u;
            mem.WriteU32( c.S4, c.V0 );
            mem.WriteU32( c.SP + 16, c.V0 );
            c.RA = 2147622440u;
            // The push comes before the matrix at A0 replaces the current rotation and
            // translation, and PopMatrix below follows it.
            Courier_Crisis_game.PushMatrix( c, m );
            c.A0 = c.S0;
            c.RA = 2147622448u;
            Courier_Crisis_game.SetRotMatrix( c, m );
            c.A0 = c.S0;
            c.RA = 2147622456u;
            Courier_Crisis_game.SetTransMatrix( c, m );
            // Each RotTrans call gets a source vector, an output of 32-bit components and a flag
            // pointer. All calls share S1 − 92, which S0 takes over once the matrix pointer is no
            // longer needed.
            c.A0 = c.S2;
            c.A1 = c.S1 - 80u;
            c.S0 = c.S1 - 92u;
            c.A2 = c.S0;
            c.RA = 2147622476u;
            Courier_Crisis_game.RotTrans( c, m );
            // Input vertices sit 8 bytes apart, while their outputs sit 16 bytes apart.
            c.A0 = c.S2 + 8u;
            c.A1 = c.S1 - 64u;
            c.A2 = c.S0;
            c.RA = 2147622492u;
            Courier_Crisis_game.RotTrans( c, m );
            c.A0 = c.S2 + 16u;
            c.A1 = c.S1 - 48u;
            c.A2 = c.S0;
            c.RA = 2147622508u;
            Courier_Crisis_game.RotTrans( c, m );
            c.A0 = c.S2 + 24u;
            c.A1 = c.S1 - 32u;
            c.A2 = c.S0;
            c.RA = 2147622524u;
            Courier_Crisis_game.RotTrans( c, m );
            if( c.S5 == 0u )
            {
                c.A0 = c.S1 - 88u;
            }
            else
            {
                c.A0 = c.S1 - 88u;
                // The fifth vector takes its X from offset 0, its Y from offset 6 and its Z from
                // offset 4 of the first vertex. For example, halfwords 10, 20, 30, 40 at offsets
                // 0–6 give (10, 40, 30).
                c.V0 = mem.ReadU16( c.S2 );
                mem.WriteU16( c.S1 - 88u, (ushort)c.V0 );
                c.V0 = mem.ReadU16( c.S2 + 6 );
                mem.WriteU16( c.S1 - 86u, (ushort)c.V0 );
                c.V0 = mem.ReadU16( c.S2 + 4 );
                c.A1 = c.S1 - 16u;
                c.A2 = c.S0;
                mem.WriteU16( c.S1 - 84u, (ushort)c.V0 );
                c.RA = 2147622576u;
                Courier_Crisis_game.RotTrans( c, m );
            }
            c.RA = 2147622584u;
            // The pop comes before the copy-out because all results are already in scratch memory.
            Courier_Crisis_game.PopMatrix( c, m );
            // Each 32-bit component is truncated to 16 bits. Output vertex i occupies A2 + 8i,
            // with components at +0, +2 and +4, and the halfword at +6 is left untouched.
            c.V0 = mem.ReadU32( c.S1 - 80u );
            mem.WriteU16( c.S3, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 76u );
            mem.WriteU16( c.S3 + 2, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 72u );
            mem.WriteU16( c.S3 + 4, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 64u );
            mem.WriteU16( c.S3 + 8, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 60u );
            mem.WriteU16( c.S3 + 10, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 56u );
            mem.WriteU16( c.S3 + 12, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 48u );
            mem.WriteU16( c.S3 + 16, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 44u );
            mem.WriteU16( c.S3 + 18, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 40u );
            mem.WriteU16( c.S3 + 20, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 32u );
            mem.WriteU16( c.S3 + 24, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 28u );
            mem.WriteU16( c.S3 + 26, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.S1 - 24u );
            // V1 defaults to 0 and becomes the word at S1 − 12, the fifth result's second
            // component, only when A3 is nonzero.
            c.V1 = 0u;
            if( c.S5 == 0u )
            {
                mem.WriteU16( c.S3 + 28, (ushort)c.V0 );
            }
            else
            {
                mem.WriteU16( c.S3 + 28, (ushort)c.V0 );
                c.V1 = mem.ReadU32( c.S1 - 12u );
            }
            // Adding 100 to the word's current value returns the scratch space reserved on entry
            // before the saved registers are reloaded.
            c.V0 = mem.ReadU32( c.S4 );
            c.V0 = c.V0 + 100u;
            mem.WriteU32( c.S4, c.V0 );
            c.V0 = c.V1;
            c.RA = mem.ReadU32( c.SP + 48 );
            c.S5 = mem.ReadU32( c.SP + 44 );
            c.S4 = mem.ReadU32( c.SP + 40 );
            c.S3 = mem.ReadU32( c.SP + 36 );
            c.S2 = mem.ReadU32( c.SP + 32 );
            c.S1 = mem.ReadU32( c.SP + 28 );
            c.S0 = mem.ReadU32( c.SP + 24 );
            c.SP = c.SP + 56;
        }
 
        /// <summary>
        /// Same flow as func_80021DD8, but all scratch data lives in this method's 144-byte frame,
        /// so the global pointer is not touched.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static void func_80021F8C( CpuContext c, IMemory m )
        {
            PSMemory mem = (PSMemory)m;
 
            // Frame layout: flag word at 24, built vector at 28–33, 16-byte results at 36, 52, 68,
            // 84 and 100, and saved S0–S3 and RA at 120–136.
            c.SP -= 144;
            mem.WriteU32( c.SP + 120, c.S0 );
            c.S0 = c.A0;
            mem.WriteU32( c.SP + 124, c.S1 );
            c.S1 = c.A1;
            mem.WriteU32( c.SP + 128, c.S2 );
            c.S2 = c.A2;
            mem.WriteU32( c.SP + 132, c.S3 );
            mem.WriteU32( c.SP + 136, c.RA );
            c.S3 = c.A3;
            c.RA = 2147622840u;
            Courier_Crisis_game.PushMatrix( c, m );
            c.A0 = c.S0;
            c.RA = 2147622848u;
            Courier_Crisis_game.SetRotMatrix( c, m );
            c.A0 = c.S0;
            c.RA = 2147622856u;
            Courier_Crisis_game.SetTransMatrix( c, m );
            c.A0 = c.S1;
            c.A1 = c.SP + 36u;
            // S0 becomes the flag pointer shared by every RotTrans call once the matrix has been
            // loaded.
            c.S0 = c.SP + 24u;
            c.A2 = c.S0;
            c.RA = 2147622876u;
            Courier_Crisis_game.RotTrans( c, m );
            c.A0 = c.S1 + 8u;
            c.A1 = c.SP + 52u;
            c.A2 = c.S0;
            c.RA = 2147622892u;
            Courier_Crisis_game.RotTrans( c, m );
            c.A0 = c.S1 + 16u;
            c.A1 = c.SP + 68u;
            c.A2 = c.S0;
            c.RA = 2147622908u;
            Courier_Crisis_game.RotTrans( c, m );
            c.A0 = c.S1 + 24u;
            c.A1 = c.SP + 84u;
            c.A2 = c.S0;
            c.RA = 2147622924u;
            Courier_Crisis_game.RotTrans( c, m );
            if( c.S3 == 0u )
            {
                c.A0 = c.SP + 28u;
            }
            else
            {
                // X, Y and Z come from offsets 0, 6 and 4 of the first input vertex, and the fifth
                // result lands at SP+100.
                c.A0 = c.SP + 28u;
                c.V0 = mem.ReadU16( c.S1 );
                mem.WriteU16( c.SP + 28u, (ushort)c.V0 );
                c.V0 = mem.ReadU16( c.S1 + 6 );
                mem.WriteU16( c.SP + 30u, (ushort)c.V0 );
                c.V0 = mem.ReadU16( c.S1 + 4 );
                c.A1 = c.SP + 100u;
                c.A2 = c.S0;
                mem.WriteU16( c.SP + 32u, (ushort)c.V0 );
                c.RA = 2147622976u;
                Courier_Crisis_game.RotTrans( c, m );
            }
            c.RA = 2147622984u;
            // The pop happens first; the results stay in the frame until they are copied below.
            Courier_Crisis_game.PopMatrix( c, m );
            // Components are truncated to 16 bits into the output at 8-byte stride, with halfwords
            // +6 of each output vertex not written.
            c.V0 = mem.ReadU32( c.SP + 36 );
            mem.WriteU16( c.S2, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 40 );
            mem.WriteU16( c.S2 + 2, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 44 );
            mem.WriteU16( c.S2 + 4, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 52 );
            mem.WriteU16( c.S2 + 8, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 56 );
            mem.WriteU16( c.S2 + 10, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 60 );
            mem.WriteU16( c.S2 + 12, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 68 );
            mem.WriteU16( c.S2 + 16, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 72 );
            mem.WriteU16( c.S2 + 18, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 76 );
            mem.WriteU16( c.S2 + 20, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 84 );
            mem.WriteU16( c.S2 + 24, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 88 );
            mem.WriteU16( c.S2 + 26, (ushort)c.V0 );
            c.V0 = mem.ReadU32( c.SP + 92 );
            // The return value is 0 unless A3 was nonzero, in which case it is the word at SP+104,
            // the second component of the fifth result.
            c.V1 = 0u;
            if( c.S3 == 0u )
            {
                mem.WriteU16( c.S2 + 28, (ushort)c.V0 );
            }
            else
            {
                mem.WriteU16( c.S2 + 28, (ushort)c.V0 );
                c.V1 = mem.ReadU32( c.SP + 104 );
            }
            c.V0 = c.V1;
            c.RA = mem.ReadU32( c.SP + 136 );
            c.S3 = mem.ReadU32( c.SP + 132 );
            c.S2 = mem.ReadU32( c.SP + 128 );
            c.S1 = mem.ReadU32( c.SP + 124 );
            c.S0 = mem.ReadU32( c.SP + 120 );
            c.SP = c.SP + 144;
        }
    }
}
