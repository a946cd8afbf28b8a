/*
 * Runs after each pass of a counted step: until the counter in S4 reaches 4 it hands control back
 * to func_8003FEBC, and after that it walks up to three byte-counted lists of 16-bit indices,
 * headed by S5, S7 and FP. Each index selects a 36-byte record in the table whose pointer sits at
 * word 4 of the block at S6+100. Each record leads to an object pointer and, through a signed byte
 * of that object, to a 12-byte entry in the table at word 0 of the same block. Flag bits at
 * object+88, the entry's byte at +1, distance-style results from func_8003E370, func_8003E218 and
 * func_8003E510, and words saved in the stack frame decide whether to skip the entry, return 0 or
 * tail-call func_8003FE60. If every list passes, V0 is 1. The exit restores S0–S7, FP and RA from
 * SP+112..148 and pops 152 bytes, so the function shares and closes the caller's frame.
 */
using Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
	public static partial class Courier_Crisis_game {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80040020(CpuContext ctx, IMemory memory) {
			PSMemory mem = (PSMemory)memory;

			// T4 is saved to SP+40 because T4 is reused as scratch below. The second list's start
			// offset is read back from this slot.
			mem.WriteU32(ctx.SP + 40, ctx.T4);
			ctx.S7 = (uint)(int)0;
			// S4 counts passes. For example, a value of 2 becomes 3, which is below 4, so the code
			// jumps back; a value of 3 becomes 4 and falls through to the list walks.
			ctx.S4 = (uint)(int)(ctx.S4 + 1);
			ctx.V0 = (uint)((int)(ctx.S4) < (int)4 ? 1 : 0);
			if (ctx.V0 != 0) {
				ctx.V1 = (uint)(int)(ctx.T3 + ctx.S4);
				// This is a tail jump: func_8003FEBC continues with the same context and stack
				// frame, and nothing in this function runs after it.
				func_8003FEBC(ctx, memory); return;
			} else {
			}
			// V1 gets T3+S4 on both paths, so callees see the same V1 either way.
			ctx.V1 = (uint)(int)(ctx.T3 + ctx.S4);
			if (ctx.S5 != 0) {
				ctx.V0 = (uint)mem.ReadU8(ctx.S5);
				// The first byte of each list is its entry count. Zero or a negative signed count
				// skips the walk.
				if ((int)ctx.V0 <= 0) {
					ctx.S4 = (uint)(int)0;
				} else {
					ctx.S4 = (uint)(int)0;
					// The first entry address is S5 + A2*8 + 2. For example, A2 = 3 gives S5+26.
					// The entries that follow are 2 bytes apart.
					ctx.V0 = (uint)(int)(ctx.A2 << 3);
					ctx.V0 = (uint)(int)(ctx.V0 + ctx.S5);
					ctx.V0 = (uint)(int)(ctx.V0 + 2);
					// The walking pointer is kept at SP+104 because T4 is overwritten inside the
					// loop body.
					mem.WriteU32(ctx.SP + 104, ctx.V0);
					while (true) {
						// Polling on every iteration lets pending interrupts be serviced during
						// long walks.
						Interrupts.Poll(ctx, memory);
						ctx.T4 = (uint)mem.ReadU32(ctx.SP + 104);
						ctx.A0 = (uint)mem.ReadU16(ctx.T4);
						ctx.V0 = (uint)mem.ReadU32(ctx.S6 + 100);
						ctx.V1 = (uint)mem.ReadU32(ctx.V0 + 4);
						// (A0<<3 + A0)<<2 is A0*36. For example, index 5 gives byte offset 180
						// into the record table.
						ctx.V0 = (uint)(int)(ctx.A0 << 3);
						ctx.V0 = (uint)(int)(ctx.V0 + ctx.A0);
						ctx.V0 = (uint)(int)(ctx.V0 << 2);
						ctx.S0 = (uint)(int)(ctx.V1 + ctx.V0);
						ctx.V1 = (uint)(int)(ctx.S0 + 4);
						ctx.V0 = (uint)mem.ReadU32(ctx.S0);
						// A record whose first word equals its own address+4 is passed over
						// without any checks.
						if (ctx.V0 != ctx.V1) {
							ctx.A0 = (uint)mem.ReadU32(ctx.S0 + 8);
							ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88);
							// Mask 14 tests flag bits 1–3 of the object at record+8.
							ctx.V0 = (uint)(int)(ctx.V0 & 14);
							if (ctx.V0 == 0) {
								mem.WriteU32(ctx.SP + 16, ctx.A0);
							} else {
								mem.WriteU32(ctx.SP + 16, ctx.A0);
								// The signed byte at object+35 picks a 16-bit slot at
								// record+12+2n. That value times 12, computed as (A1*2 + A1)*4,
								// indexes the second table.
								ctx.V0 = (uint)(int)(sbyte)mem.ReadU8(ctx.A0 + 35);
								ctx.V0 = (uint)(int)(ctx.V0 << 1);
								ctx.V0 = (uint)(int)(ctx.V0 + ctx.S0);
								ctx.A1 = (uint)mem.ReadU16(ctx.V0 + 12);
								ctx.V0 = (uint)mem.ReadU32(ctx.S6 + 100);
								ctx.V1 = (uint)mem.ReadU32(ctx.V0);
								ctx.V0 = (uint)(int)(ctx.A1 << 1);
								ctx.V0 = (uint)(int)(ctx.V0 + ctx.A1);
								ctx.V0 = (uint)(int)(ctx.V0 << 2);
								ctx.S1 = (uint)(int)(ctx.V1 + ctx.V0);
								ctx.V1 = (uint)mem.ReadU8(ctx.S1 + 1);
								ctx.V0 = (uint)(int)2;
								// When the entry's byte at +1 is 2 and SP+72 is nonzero, the entry
								// is accepted and the walk moves on.
								if (ctx.V1 == ctx.V0) {
									ctx.T4 = (uint)mem.ReadU32(ctx.SP + 72);
									if (ctx.T4 != 0) {
										goto L0;
									} else {
									}
								}
								// Any other nonzero byte makes the function return 0. A zero byte
								// is accepted only when SP+56 is nonzero.
								if (ctx.V1 != 0) {
									ctx.V0 = (uint)(int)0; goto L5;
								} else {
								}
								ctx.V0 = (uint)(int)0;
								ctx.T4 = (uint)mem.ReadU32(ctx.SP + 56);
								if (ctx.T4 != 0) {
									goto L0;
								} else {
								}
								goto L5;
							}
							ctx.T4 = (uint)mem.ReadU32(ctx.SP + 64);
							// When bits 1–3 are clear, the range test runs only if SP+64 is
							// nonzero. Otherwise the entry is accepted.
							if (ctx.T4 != 0) {
								ctx.A1 = (uint)(int)ctx.S0;
								ctx.RA = 2147746284;
								func_8003E370(ctx, memory);
								ctx.A0 = (uint)mem.ReadU32(ctx.SP + 16);
								ctx.S2 = (uint)(int)ctx.V0;
								ctx.RA = 2147746296;
								func_8003E218(ctx, memory);
								ctx.S3 = (uint)(int)ctx.V0;
								ctx.V0 = (uint)(int)65535;
								// Adding 65535 and shifting right 16 arithmetically rounds S3 up
								// to a count of 65536 units; for example, 0x18000 gives 2.
								// Doubling it turns that count into a byte offset into a table of
								// signed 16-bit values.
								ctx.V0 = (uint)(int)(ctx.S3 + ctx.V0);
								ctx.V0 = (uint)(int)((int)(ctx.V0) >> 16);
								ctx.V0 = (uint)(int)(ctx.V0 << 1);
								ctx.At = unchecked((uint)(int)-2146893824);
								ctx.At = (uint)(int)(ctx.At + ctx.V0);
								ctx.V0 = (uint)(short)mem.ReadU16(ctx.At + 29876);
								ctx.V0 = (uint)(int)(ctx.V0 + 360);
								// The entry is examined further only when S2 is below the table
								// value plus 360. Otherwise it is accepted.
								ctx.V0 = (uint)(int)((int)(ctx.S2) < (int)ctx.V0 ? 1 : 0);
								if (ctx.V0 != 0) {
									ctx.A0 = (uint)mem.ReadU32(ctx.SP + 16);
									ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88);
									// Only objects with flag bit 0 set go on. The others are
									// accepted.
									ctx.V0 = (uint)(int)(ctx.V0 & 1);
									if (ctx.V0 != 0) {
										ctx.V0 = (uint)(int)(sbyte)mem.ReadU8(ctx.A0 + 35);
										ctx.V0 = (uint)(int)(ctx.V0 << 1);
										ctx.V0 = (uint)(int)(ctx.V0 + ctx.S0);
										ctx.A1 = (uint)mem.ReadU16(ctx.V0 + 12);
										ctx.V0 = (uint)mem.ReadU32(ctx.S6 + 100);
										ctx.V1 = (uint)mem.ReadU32(ctx.V0);
										ctx.V0 = (uint)(int)(ctx.A1 << 1);
										ctx.V0 = (uint)(int)(ctx.V0 + ctx.A1);
										ctx.V0 = (uint)(int)(ctx.V0 << 2);
										ctx.S1 = (uint)(int)(ctx.V1 + ctx.V0);
										ctx.V1 = (uint)mem.ReadU8(ctx.S1 + 1);
										ctx.V0 = (uint)(int)1;
										// From here on, only an entry byte of 1 continues; any
										// other value returns 0.
										if (ctx.V1 != ctx.V0) {
											ctx.V0 = (uint)(int)0; goto L5;
										} else {
										}
										ctx.V0 = (uint)(int)0;
										ctx.A1 = (uint)(int)ctx.S0;
										ctx.RA = 2147746448;
										func_8003E510(ctx, memory);
										ctx.T4 = (uint)mem.ReadU32(ctx.SP + 172);
										ctx.A0 = (uint)(int)(ctx.V0 - 180);
										// A0 is func_8003E510's result minus 180. A value below
										// the word at SP+172 returns 0.
										ctx.V0 = (uint)(int)((int)(ctx.A0) < (int)ctx.T4 ? 1 : 0);
										if (ctx.V0 != 0) {
											ctx.V0 = (uint)(int)0; goto L5;
										} else {
										}
										ctx.V0 = (uint)(int)0;
										ctx.T4 = (uint)mem.ReadU32(ctx.SP + 168);
										// A signed S3 greater than the word at SP+168 hands off to
										// func_8003FE60 as a tail call.
										ctx.V0 = (uint)(int)((int)(ctx.T4) < (int)ctx.S3 ? 1 : 0);
										if (ctx.V0 != 0) {
											func_8003FE60(ctx, memory); return;
										} else {
											// When S3 equals SP+168 and both are 0, the halfwords
											// at +40 of the object saved at SP+24 and of the
											// current object are compared unsigned. The function
											// returns 0 only if the saved one is smaller and A0
											// equals SP+172.
											if (ctx.S3 == ctx.T4 && ctx.S3 == 0) {
												ctx.T4 = (uint)mem.ReadU32(ctx.SP + 24);
												ctx.V0 = (uint)mem.ReadU32(ctx.SP + 16);
												ctx.V1 = (uint)mem.ReadU16(ctx.T4 + 40);
												ctx.V0 = (uint)mem.ReadU16(ctx.V0 + 40);
												ctx.V1 = (uint)(ctx.V1 < ctx.V0 ? 1 : 0);
												if (ctx.V1 != 0) {
													ctx.T4 = (uint)mem.ReadU32(ctx.SP + 172);
													if (ctx.A0 == ctx.T4) {
														ctx.V0 = (uint)(int)0; goto L5;
													} else {
														ctx.V0 = (uint)(int)0;
													}
												}
											}
										}
									}
								}
							}
							// The pointer is reloaded because T4 held other values during the
							// checks.
							L0: 
							ctx.T4 = (uint)mem.ReadU32(ctx.SP + 104);
						}
						// The count byte is reread on every iteration, and the loop stops once S4
						// reaches it.
						ctx.V0 = (uint)mem.ReadU8(ctx.S5);
						ctx.S4 = (uint)(int)(ctx.S4 + 1);
						ctx.T4 = (uint)(int)(ctx.T4 + 2);
						ctx.V0 = (uint)(int)((int)(ctx.S4) < (int)ctx.V0 ? 1 : 0);
						if (ctx.V0 == 0) {
							break;
						}
						mem.WriteU32(ctx.SP + 104, ctx.T4);
					}
					// The final pointer, already advanced past the last entry, is stored back to
					// SP+40's neighbour slot at SP+104.
					mem.WriteU32(ctx.SP + 104, ctx.T4);
				}
			} else {
			}
			if (ctx.S7 != 0) {
				ctx.V0 = (uint)mem.ReadU8(ctx.S7);
				if ((int)ctx.V0 <= 0) {
					ctx.S4 = (uint)(int)0;
				} else {
					ctx.S4 = (uint)(int)0;
					// This list starts at S7 + (saved T4)*8 + 2, with the offset taken from the
					// value saved at SP+40.
					ctx.T4 = (uint)mem.ReadU32(ctx.SP + 40);
					ctx.V0 = (uint)(int)(ctx.T4 << 3);
					ctx.V0 = (uint)(int)(ctx.V0 + ctx.S7);
					ctx.S3 = (uint)(int)(ctx.V0 + 2);
					while (true) {
						Interrupts.Poll(ctx, memory);
						ctx.A0 = (uint)mem.ReadU16(ctx.S3);
						ctx.V0 = (uint)mem.ReadU32(ctx.S6 + 100);
						ctx.V1 = (uint)mem.ReadU32(ctx.V0 + 4);
						ctx.V0 = (uint)(int)(ctx.A0 << 3);
						ctx.V0 = (uint)(int)(ctx.V0 + ctx.A0);
						ctx.V0 = (uint)(int)(ctx.V0 << 2);
						ctx.S0 = (uint)(int)(ctx.V1 + ctx.V0);
						ctx.V1 = (uint)(int)(ctx.S0 + 4);
						ctx.V0 = (uint)mem.ReadU32(ctx.S0);
						if (ctx.V0 != ctx.V1) {
							ctx.V1 = (uint)mem.ReadU32(ctx.S0 + 8);
							ctx.V0 = (uint)mem.ReadU32(ctx.V1 + 88);
							ctx.V0 = (uint)(int)(ctx.V0 & 15);
							if (ctx.V0 == 0) {
								mem.WriteU32(ctx.SP + 16, ctx.V1);
							} else {
								mem.WriteU32(ctx.SP + 16, ctx.V1);
								ctx.V0 = (uint)(int)(sbyte)mem.ReadU8(ctx.V1 + 35);
								ctx.V0 = (uint)(int)(ctx.V0 << 1);
								ctx.V0 = (uint)(int)(ctx.V0 + ctx.S0);
								ctx.A1 = (uint)mem.ReadU16(ctx.V0 + 12);
								ctx.V0 = (uint)mem.ReadU32(ctx.S6 + 100);
								ctx.V1 = (uint)mem.ReadU32(ctx.V0);
								ctx.V0 = (uint)(int)(ctx.A1 << 1);
								ctx.V0 = (uint)(int)(ctx.V0 + ctx.A1);
								ctx.V0 = (uint)(int)(ctx.V0 << 2);
								ctx.S1 = (uint)(int)(ctx.V1 + ctx.V0);
								goto L1;
							}
							ctx.S1 = (uint)(int)0;
							L1: 
							ctx.A0 = (uint)mem.ReadU32(ctx.SP + 16);
							ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88);
							ctx.V0 = (uint)(int)(ctx.V0 & 14);
							// With any of bits 1–3 set, an entry byte of 2 skips to the next
							// index. Any other value returns 0.
							if (ctx.V0 == 0) {
								ctx.V0 = (uint)(int)2;
							} else {
								ctx.V0 = (uint)(int)2;
								ctx.V1 = (uint)mem.ReadU8(ctx.S1 + 1);
								if (ctx.V1 == ctx.V0) {
									ctx.V0 = (uint)(int)0; goto L2;
								}
								ctx.V0 = (uint)(int)0; goto L5;
							}
							// The range test here runs only when SP+72 is nonzero, while the FP
							// list below requires it to be zero.
							ctx.T4 = (uint)mem.ReadU32(ctx.SP + 72);
							if (ctx.T4 != 0) {
								ctx.A1 = (uint)(int)ctx.S0;
								ctx.RA = 2147746836;
								func_8003E370(ctx, memory);
								ctx.A0 = (uint)mem.ReadU32(ctx.SP + 16);
								ctx.S2 = (uint)(int)ctx.V0;
								ctx.RA = 2147746848;
								func_8003E218(ctx, memory);
								ctx.V1 = (uint)(int)65535;
								ctx.V0 = (uint)(int)(ctx.V0 + ctx.V1);
								ctx.V0 = (uint)(int)((int)(ctx.V0) >> 16);
								ctx.V0 = (uint)(int)(ctx.V0 << 1);
								ctx.At = unchecked((uint)(int)-2146893824);
								ctx.At = (uint)(int)(ctx.At + ctx.V0);
								ctx.V0 = (uint)(short)mem.ReadU16(ctx.At + 29876);
								ctx.V0 = (uint)(int)(ctx.V0 + 360);
								ctx.V0 = (uint)(int)((int)(ctx.S2) < (int)ctx.V0 ? 1 : 0);
								if (ctx.V0 == 0) {
									ctx.A0 = (uint)(int)ctx.S6;
								} else {
									ctx.A0 = (uint)(int)ctx.S6;
									ctx.V0 = (uint)mem.ReadU32(ctx.SP + 16);
									ctx.A2 = (uint)mem.ReadU8(ctx.V0 + 36);
									ctx.A1 = (uint)mem.ReadU32(ctx.SP + 32);
									ctx.A2 = (uint)(int)(ctx.A2 + 2);
									// The object's byte at +36 is rotated by two within 0–3 before
									// the call. For example, 1 becomes 3 and 3 becomes 1.
									ctx.A2 = (uint)(int)(ctx.A2 & 3);
									ctx.RA = 2147746924;
									func_80036864(ctx, memory);
									// A result of 3 goes on to the flag check. A result of 4 does
									// too, but only when flag bit 2048 is set, because V1 is then
									// forced to 3.
									ctx.V1 = (uint)(int)ctx.V0;
									ctx.V0 = (uint)(int)4;
									if (ctx.V1 != ctx.V0) {
										ctx.V0 = (uint)(int)3;
									} else {
										ctx.V0 = (uint)(int)3;
										ctx.V0 = (uint)mem.ReadU32(ctx.SP + 16);
										ctx.V0 = (uint)mem.ReadU32(ctx.V0 + 88);
										ctx.V0 = (uint)(int)(ctx.V0 & 2048);
										if (ctx.V0 == 0) {
											ctx.V0 = (uint)(int)3;
										} else {
											ctx.V0 = (uint)(int)3;
											ctx.V1 = (uint)(int)3;
										}
									}
									if (ctx.V1 == ctx.V0) {
										ctx.V0 = (uint)mem.ReadU32(ctx.SP + 16);
										ctx.V0 = (uint)mem.ReadU32(ctx.V0 + 88);
										ctx.V0 = (uint)(int)(ctx.V0 & 16);
										// With flag bit 16 clear and a looked-up entry whose byte
										// at +1 is 0, the function returns 0.
										if (ctx.V0 == 0) {
											if (ctx.S1 != 0) {
												ctx.V0 = (uint)mem.ReadU8(ctx.S1 + 1);
												if (ctx.V0 == 0) {
													ctx.V0 = (uint)(int)0; goto L5;
												} else {
													ctx.V0 = (uint)(int)0;
												}
											}
										}
									}
								}
							}
						}
						L2: 
						ctx.V0 = (uint)mem.ReadU8(ctx.S7);
						ctx.S4 = (uint)(int)(ctx.S4 + 1);
						ctx.V0 = (uint)(int)((int)(ctx.S4) < (int)ctx.V0 ? 1 : 0);
						if (ctx.V0 == 0) {
							break;
						}
						// S3 steps 2 bytes to the next 16-bit index. The same step after the loop
						// leaves S3 one entry past the last one.
						ctx.S3 = (uint)(int)(ctx.S3 + 2);
					}
					ctx.S3 = (uint)(int)(ctx.S3 + 2);
				}
			} else {
			}
			// Without an FP list the result is 1.
			if (ctx.FP == 0) {
				ctx.V0 = (uint)(int)1;
			} else {
				ctx.V0 = (uint)(int)1;
				ctx.V0 = (uint)mem.ReadU8(ctx.FP);
				if ((int)ctx.V0 <= 0) {
					ctx.S4 = (uint)(int)0;
				} else {
					ctx.S4 = (uint)(int)0;
					// The FP list's start offset comes from the word at SP+48, using the same
					// base*8+2 layout as the other lists.
					ctx.T4 = (uint)mem.ReadU32(ctx.SP + 48);
					ctx.V0 = (uint)(int)(ctx.T4 << 3);
					ctx.V0 = (uint)(int)(ctx.V0 + ctx.FP);
					ctx.S3 = (uint)(int)(ctx.V0 + 2);
					while (true) {
						Interrupts.Poll(ctx, memory);
						ctx.A0 = (uint)mem.ReadU16(ctx.S3);
						ctx.V0 = (uint)mem.ReadU32(ctx.S6 + 100);
						ctx.V1 = (uint)mem.ReadU32(ctx.V0 + 4);
						ctx.V0 = (uint)(int)(ctx.A0 << 3);
						ctx.V0 = (uint)(int)(ctx.V0 + ctx.A0);
						ctx.V0 = (uint)(int)(ctx.V0 << 2);
						ctx.S0 = (uint)(int)(ctx.V1 + ctx.V0);
						ctx.V1 = (uint)(int)(ctx.S0 + 4);
						ctx.V0 = (uint)mem.ReadU32(ctx.S0);
						if (ctx.V0 != ctx.V1) {
							ctx.V1 = (uint)mem.ReadU32(ctx.S0 + 8);
							ctx.V0 = (uint)mem.ReadU32(ctx.V1 + 88);
							ctx.V0 = (uint)(int)(ctx.V0 & 15);
							if (ctx.V0 == 0) {
								mem.WriteU32(ctx.SP + 16, ctx.V1);
							} else {
								mem.WriteU32(ctx.SP + 16, ctx.V1);
								ctx.V0 = (uint)(int)(sbyte)mem.ReadU8(ctx.V1 + 35);
								ctx.V0 = (uint)(int)(ctx.V0 << 1);
								ctx.V0 = (uint)(int)(ctx.V0 + ctx.S0);
								ctx.A1 = (uint)mem.ReadU16(ctx.V0 + 12);
								ctx.V0 = (uint)mem.ReadU32(ctx.S6 + 100);
								ctx.V1 = (uint)mem.ReadU32(ctx.V0);
								ctx.V0 = (uint)(int)(ctx.A1 << 1);
								ctx.V0 = (uint)(int)(ctx.V0 + ctx.A1);
								ctx.V0 = (uint)(int)(ctx.V0 << 2);
								ctx.S1 = (uint)(int)(ctx.V1 + ctx.V0);
								goto L3;
							}
							ctx.S1 = (uint)(int)0;
							L3: 
							ctx.A0 = (uint)mem.ReadU32(ctx.SP + 16);
							ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88);
							ctx.V0 = (uint)(int)(ctx.V0 & 14);
							// With any of bits 1–3 set, a nonzero SP+56 returns 0 immediately.
							// Otherwise an entry byte of 2 continues the walk and any other value
							// returns 0.
							if (ctx.V0 != 0) {
								ctx.T4 = (uint)mem.ReadU32(ctx.SP + 56);
								if (ctx.T4 != 0) {
									ctx.V0 = (uint)(int)0; goto L5;
								} else {
								}
								ctx.V0 = (uint)(int)0;
								ctx.V1 = (uint)mem.ReadU8(ctx.S1 + 1);
								ctx.V0 = (uint)(int)2;
								if (ctx.V1 == ctx.V0) {
									ctx.V0 = (uint)(int)0; goto L4;
								}
								ctx.V0 = (uint)(int)0; goto L5;
							}
							ctx.T4 = (uint)mem.ReadU32(ctx.SP + 72);
							// Opposite to the S7 list, the range test runs only when SP+72 is
							// zero.
							if (ctx.T4 == 0) {
								ctx.A1 = (uint)(int)ctx.S0;
								ctx.RA = 2147747324;
								func_8003E370(ctx, memory);
								ctx.A0 = (uint)mem.ReadU32(ctx.SP + 16);
								ctx.S2 = (uint)(int)ctx.V0;
								ctx.RA = 2147747336;
								func_8003E218(ctx, memory);
								ctx.V1 = (uint)(int)65535;
								ctx.V0 = (uint)(int)(ctx.V0 + ctx.V1);
								ctx.V0 = (uint)(int)((int)(ctx.V0) >> 16);
								ctx.V0 = (uint)(int)(ctx.V0 << 1);
								ctx.At = unchecked((uint)(int)-2146893824);
								ctx.At = (uint)(int)(ctx.At + ctx.V0);
								ctx.V0 = (uint)(short)mem.ReadU16(ctx.At + 29876);
								ctx.V0 = (uint)(int)(ctx.V0 + 360);
								ctx.V0 = (uint)(int)((int)(ctx.S2) < (int)ctx.V0 ? 1 : 0);
								if (ctx.V0 == 0) {
									ctx.A0 = (uint)(int)ctx.S6;
								} else {
									ctx.A0 = (uint)(int)ctx.S6;
									ctx.V0 = (uint)mem.ReadU32(ctx.SP + 16);
									ctx.A2 = (uint)mem.ReadU8(ctx.V0 + 36);
									ctx.A1 = (uint)mem.ReadU32(ctx.SP + 32);
									ctx.A2 = (uint)(int)(ctx.A2 + 2);
									ctx.A2 = (uint)(int)(ctx.A2 & 3);
									ctx.RA = 2147747412;
									func_80036864(ctx, memory);
									ctx.V1 = (uint)(int)ctx.V0;
									ctx.V0 = (uint)(int)4;
									if (ctx.V1 != ctx.V0) {
										ctx.V0 = (uint)(int)3;
									} else {
										ctx.V0 = (uint)(int)3;
										ctx.V0 = (uint)mem.ReadU32(ctx.SP + 16);
										ctx.V0 = (uint)mem.ReadU32(ctx.V0 + 88);
										ctx.V0 = (uint)(int)(ctx.V0 & 2048);
										if (ctx.V0 == 0) {
											ctx.V0 = (uint)(int)3;
										} else {
											ctx.V0 = (uint)(int)3;
											ctx.V1 = (uint)(int)3;
										}
									}
									if (ctx.V1 == ctx.V0) {
										ctx.V0 = (uint)mem.ReadU32(ctx.SP + 16);
										ctx.V0 = (uint)mem.ReadU32(ctx.V0 + 88);
										ctx.V0 = (uint)(int)(ctx.V0 & 16);
										if (ctx.V0 == 0) {
											if (ctx.S1 == 0) {
												ctx.V0 = (uint)(int)2;
											} else {
												ctx.V0 = (uint)(int)2;
												ctx.V1 = (uint)mem.ReadU8(ctx.S1 + 1);
												// A looked-up entry whose byte is not 2 tail-calls
												// func_8003FE60. A byte of 2 returns 0 only when
												// SP+64 is zero.
												if (ctx.V1 != ctx.V0) {
													func_8003FE60(ctx, memory); return;
												} else {
													ctx.T4 = (uint)mem.ReadU32(ctx.SP + 64);
													if (ctx.T4 == 0) {
														ctx.V0 = (uint)(int)0; goto L5;
													} else {
														ctx.V0 = (uint)(int)0;
													}
												}
											}
										}
									}
								}
							}
						}
						L4: 
						ctx.V0 = (uint)mem.ReadU8(ctx.FP);
						ctx.S4 = (uint)(int)(ctx.S4 + 1);
						ctx.V0 = (uint)(int)((int)(ctx.S4) < (int)ctx.V0 ? 1 : 0);
						if (ctx.V0 == 0) {
							break;
						}
						ctx.S3 = (uint)(int)(ctx.S3 + 2);
					}
					ctx.S3 = (uint)(int)(ctx.S3 + 2);
				}
				// Reaching here means no entry rejected the walk, so the result is 1.
				ctx.V0 = (uint)(int)1;
			}
			// Every exit that returns 0 or 1 joins here. V0 already holds the result, and the
			// stack pointer goes up by the full 152-byte frame.
			L5: 
			ctx.RA = (uint)mem.ReadU32(ctx.SP + 148);
			ctx.FP = (uint)mem.ReadU32(ctx.SP + 144);
			ctx.S7 = (uint)mem.ReadU32(ctx.SP + 140);
			ctx.S6 = (uint)mem.ReadU32(ctx.SP + 136);
			ctx.S5 = (uint)mem.ReadU32(ctx.SP + 132);
			ctx.S4 = (uint)mem.ReadU32(ctx.SP + 128);
			ctx.S3 = (uint)mem.ReadU32(ctx.SP + 124);
			ctx.S2 = (uint)mem.ReadU32(ctx.SP + 120);
			ctx.S1 = (uint)mem.ReadU32(ctx.SP + 116);
			ctx.S0 = (uint)mem.ReadU32(ctx.SP + 112);
			ctx.SP += 152; return;
		}
	}
}
