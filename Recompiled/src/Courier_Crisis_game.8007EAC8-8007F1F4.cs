/*
 * Keeps linked lists of 72-byte records in a fixed global block, and also sets up and shuts down
 * the Spu sound routines. Each list has a 12-byte header of first node, a zero word and last node.
 * The zero word at header+4 acts as the tail sentinel, so walks stop at the node whose next field
 * is 0, and an empty list's first pointer points at header+4. func_8007EF7C builds three lists and
 * puts twelve records on the first, and the other list routines need that done before they walk
 * them. func_8007F01C rebuilds the second list through func_8007EE10, which carries data over from
 * old records by matching the key at +8. func_8007F080 marks a keyed record so its data is not
 * carried over.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{

	/// <summary>
	/// Func: func_8007EAC8
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007EAC8(CpuContext c, IMemory m)
	{
		// Every routine casts to PSMemory, so any other IMemory implementation makes the cast
		// throw.
		PSMemory a = (PSMemory)m;
		// A1 points at a list header, so its first word is the first node; if that node's next
		// field is 0 it is the sentinel and there is nothing to do.
		c.T1 = a.ReadU32(c.A1);
		c.V0 = a.ReadU32(c.T1);
		if(c.V0 == 0u)
		{
			c.T6 = c.A0;
		}
		else
		{
			// T6 keeps the destination header because A0 and A1 are reused as scratch during the
			// copy; T5 holds the +16 value that blocks copying.
			c.T6 = c.A0;
			c.T5 = 3u;
			do
			{
				Interrupts.Poll(c, a);
				c.A0 = a.ReadU32(c.T6);
				c.V0 = a.ReadU32(c.A0);
				c.T3 = 0u;
				// The following node is saved before any relinking, because moving T1 rewrites its
				// next field.
				c.T4 = a.ReadU32(c.T1);
				if(c.V0 == 0u)
				{
					c.T0 = c.T1;
				}
				else
				{
					c.T0 = c.T1;
					c.T2 = c.T1 + 64u;
					do
					{
						Interrupts.Poll(c, a);
						c.V1 = a.ReadU32(c.A0 + 8u);
						c.V0 = a.ReadU32(c.T0 + 8u);
						if(c.V1 == c.V0)
						{
							c.V0 = a.ReadU32(c.T0 + 16u);
							// A source with 3 at +16 is not copied and the scan goes on, so that
							// node stays in its list for func_8007EBF4.
							if(c.V0 == c.T5)
							{
								c.A3 = c.A0 + 16u;
							}
							else
							{
								// Copies bytes +16..+71 of the source node into the matching node:
								// three 16-byte steps until A2 reaches T1+64, then the last 8
								// bytes.
								c.A3 = c.A0 + 16u;
								c.T3 = 1u;
								c.A2 = c.T0 + 16u;
								do
								{
									Interrupts.Poll(c, a);
									c.V0 = a.ReadU32(c.A2);
									c.V1 = a.ReadU32(c.A2 + 4u);
									c.A0 = a.ReadU32(c.A2 + 8u);
									c.A1 = a.ReadU32(c.A2 + 12u);
									a.WriteU32(c.A3 + 0u, c.V0);
									a.WriteU32(c.A3 + 4u, c.V1);
									a.WriteU32(c.A3 + 8u, c.A0);
									a.WriteU32(c.A3 + 12u, c.A1);
									c.A2 = c.A2 + 16u;
									if(c.A2 == c.T2)
									{
										break;
									}
									c.A3 = c.A3 + 16u;
								}
								while(true);
								c.A3 = c.A3 + 16u;
								c.V0 = a.ReadU32(c.A2);
								c.V1 = a.ReadU32(c.A2 + 4u);
								a.WriteU32(c.A3 + 0u, c.V0);
								a.WriteU32(c.A3 + 4u, c.V1);
								// Only the first matching node with a copy ends the scan.
								break;
							}
						}
						c.A0 = a.ReadU32(c.A0);
						c.V0 = a.ReadU32(c.A0);
					}
					while(c.V0 != 0u);
				}
				if(c.T3 != 0u)
				{
					// Unlinks the source node by joining its prev and next, then appends it after
					// the first list's last node, whose pointer sits 8 bytes into that header.
					c.V1 = a.ReadU32(c.T1 + 4u);
					c.V0 = a.ReadU32(c.T1 + 0u);
					a.WriteU32(c.V1 + 0u, c.V0);
					c.V1 = a.ReadU32(c.T1 + 0u);
					c.V0 = a.ReadU32(c.T1 + 4u);
					a.WriteU32(c.V1 + 4u, c.V0);
					c.V1 = 2148204544u;
					c.V1 = a.ReadU32(c.V1 - 24880u);
					a.WriteU32(c.T0 + 4u, c.V1);
					c.V0 = a.ReadU32(c.V1 + 0u);
					a.WriteU32(c.T0 + 0u, c.V0);
					a.WriteU32(c.V1 + 0u, c.T0);
					c.V0 = a.ReadU32(c.T0 + 0u);
					a.WriteU32(c.V0 + 4u, c.T0);
				}
				// Stops once the saved following node is the sentinel.
				c.V0 = a.ReadU32(c.T4);
				if(c.V0 == 0u)
				{
					break;
				}
				c.T1 = c.T4;
			}
			while(true);
			c.T1 = c.T4;
		}
	}

	/// <summary>
	/// Func: func_8007EBF4
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007EBF4(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		// RA, S0 and S1 are saved because func_8007D3CC may change them.
		c.SP = c.SP - 32u;
		a.WriteU32(c.SP + 24u, c.RA);
		a.WriteU32(c.SP + 20u, c.S1);
		a.WriteU32(c.SP + 16u, c.S0);
		c.S1 = a.ReadU32(c.A0);
		c.V0 = a.ReadU32(c.S1);
		if(c.V0 != 0u)
		{
			do
			{
				Interrupts.Poll(c, a);
				// S0 holds the following node before this one is relinked.
				c.S0 = a.ReadU32(c.S1);
				c.A0 = c.S1;
				c.RA = 2148002856u;
				func_8007D3CC(c, m);
				// Same unlink-and-append as in func_8007EAC8, so every node goes to func_8007D3CC
				// and then to the end of the first list, leaving the given list empty.
				c.V1 = a.ReadU32(c.S1 + 4u);
				c.V0 = a.ReadU32(c.S1 + 0u);
				a.WriteU32(c.V1 + 0u, c.V0);
				c.V1 = a.ReadU32(c.S1 + 0u);
				c.V0 = a.ReadU32(c.S1 + 4u);
				a.WriteU32(c.V1 + 4u, c.V0);
				c.V1 = 2148204544u;
				c.V1 = a.ReadU32(c.V1 - 24880u);
				a.WriteU32(c.S1 + 4u, c.V1);
				c.V0 = a.ReadU32(c.V1 + 0u);
				a.WriteU32(c.S1 + 0u, c.V0);
				a.WriteU32(c.V1 + 0u, c.S1);
				c.V0 = a.ReadU32(c.S1 + 0u);
				a.WriteU32(c.V0 + 4u, c.S1);
				c.S1 = c.S0;
				c.V0 = a.ReadU32(c.S1);
			}
			while(c.V0 != 0u);
		}
		c.RA = a.ReadU32(c.SP + 24u);
		c.S1 = a.ReadU32(c.SP + 20u);
		c.S0 = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 32u;
	}

	/// <summary>
	/// Func: func_8007ECA0
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007ECA0(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		// Reserves 8 stack bytes and zeroes the first 6 as a used-number table indexed by number
		// minus 100.
		c.SP = c.SP - 8u;
		c.A1 = c.SP + 6u;
		c.V0 = (c.SP < c.A1) ? 1u : 0u;
		if(c.V0 == 0u)
		{
			c.V1 = c.SP;
		}
		else
		{
			c.V1 = c.SP;
			do
			{
				Interrupts.Poll(c, a);
				a.WriteU8(c.V1, 0);
				c.V1 = c.V1 + 1u;
				c.V0 = (c.V1 < c.A1) ? 1u : 0u;
			}
			while(c.V0 != 0u);
		}
		c.T1 = a.ReadU32(c.A0);
		c.V0 = a.ReadU32(c.T1);
		if(c.V0 == 0u)
		{
			c.V1 = 0u;
		}
		else
		{
			c.V1 = 0u;
			c.A1 = 1u;
			do
			{
				Interrupts.Poll(c, a);
				// A nonzero +16 means the node already has a number in its +20 byte, which marks
				// the table; a zero means a node still needs one, recorded in V1.
				c.V0 = a.ReadU32(c.T1 + 16u);
				if(c.V0 != 0u)
				{
					c.V0 = a.ReadU8(c.T1 + 20u);
					c.T0 = c.V0 - 100u;
					c.V0 = c.SP + c.T0;
					a.WriteU8(c.V0, (byte)(c.A1 & 0xFF));
				}
				else
				{
					c.V1 = 1u;
				}
				c.T1 = a.ReadU32(c.T1);
				c.V0 = a.ReadU32(c.T1);
			}
			while(c.V0 != 0u);
		}
		// The second pass runs only when some node had 0 at +16.
		if(c.V1 != 0u)
		{
			c.T1 = a.ReadU32(c.A0);
			c.V0 = a.ReadU32(c.T1);
			if(c.V0 == 0u)
			{
				c.T0 = 0u;
			}
			else
			{
				c.T0 = 0u;
				// T4 points at a template whose bytes +16..+71 are copied into each unnumbered
				// node, overwriting +16 and +20 before they are set below.
				c.T4 = 2148204544u;
				c.T4 = c.T4 - 23984u;
				c.T6 = c.T4 + 64u;
				c.T5 = 1u;
				c.T2 = c.SP;
				do
				{
					Interrupts.Poll(c, a);
					c.V0 = a.ReadU32(c.T1 + 16u);
					if(c.V0 != 0u)
					{
						c.T3 = c.T1;
					}
					else
					{
						c.T3 = c.T1;
						c.A3 = c.T1 + 16u;
						c.A2 = c.T4 + 16u;
						do
						{
							Interrupts.Poll(c, a);
							c.V0 = a.ReadU32(c.A2);
							c.V1 = a.ReadU32(c.A2 + 4u);
							c.A0 = a.ReadU32(c.A2 + 8u);
							c.A1 = a.ReadU32(c.A2 + 12u);
							a.WriteU32(c.A3 + 0u, c.V0);
							a.WriteU32(c.A3 + 4u, c.V1);
							a.WriteU32(c.A3 + 8u, c.A0);
							a.WriteU32(c.A3 + 12u, c.A1);
							c.A2 = c.A2 + 16u;
							if(c.A2 == c.T6)
							{
								break;
							}
							c.A3 = c.A3 + 16u;
						}
						while(true);
						c.A3 = c.A3 + 16u;
						c.V0 = a.ReadU32(c.A2);
						c.V1 = a.ReadU32(c.A2 + 4u);
						a.WriteU32(c.A3 + 0u, c.V0);
						a.WriteU32(c.A3 + 4u, c.V1);
						// T2 and T0 walk the table together; if the current entry is used, the
						// loop steps forward to the first zero entry. Example: table 1,1,0 with T0
						// = 0 stops at entry 2, gives 102, then both move to 3.
						c.V0 = a.ReadU8(c.T2);
						if(c.V0 == 0u)
						{
							c.V0 = c.T0 + 100u;
						}
						else
						{
							c.V0 = c.T0 + 100u;
							c.V1 = c.T0 + c.SP;
							do
							{
								Interrupts.Poll(c, a);
								c.V1 = c.V1 + 1u;
								c.V0 = a.ReadU8(c.V1);
								c.T2 = c.T2 + 1u;
								if(c.V0 == 0u)
								{
									break;
								}
								c.T0 = c.T0 + 1u;
							}
							while(true);
							c.T0 = c.T0 + 1u;
							c.V0 = c.T0 + 100u;
						}
						// Stepping past the chosen entry stops the next node from getting the same
						// number, since the table itself is never marked.
						c.T2 = c.T2 + 1u;
						c.T0 = c.T0 + 1u;
						a.WriteU8(c.T3 + 20u, (byte)(c.V0 & 0xFF));
						a.WriteU32(c.T3 + 16u, c.T5);
					}
					c.T1 = a.ReadU32(c.T1);
					c.V0 = a.ReadU32(c.T1);
				}
				while(c.V0 != 0u);
			}
		}
		c.SP = c.SP + 8u;
	}

	/// <summary>
	/// Func: func_8007EE10
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007EE10(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		c.SP = c.SP - 32u;
		a.WriteU32(c.SP + 16u, c.S0);
		// S0 is the second list header and S1 = S0+12 the third.
		c.S0 = 2148204544u;
		c.S0 = c.S0 - 24876u;
		a.WriteU32(c.SP + 24u, c.RA);
		a.WriteU32(c.SP + 20u, c.S1);
		c.V0 = a.ReadU32(c.S0);
		c.V1 = c.S0 + 4u;
		if(c.V0 == c.V1)
		{
			c.S1 = c.S0 + 12u;
		}
		else
		{
			c.S1 = c.S0 + 12u;
			c.A1 = c.V1;
			do
			{
				Interrupts.Poll(c, a);
				// Repeatedly unlinks the first node of the second list and appends it after the
				// third list's last node, read from S1+8, until the second list is empty.
				c.V1 = a.ReadU32(c.S0);
				c.A0 = a.ReadU32(c.V1 + 4u);
				c.V0 = a.ReadU32(c.V1 + 0u);
				a.WriteU32(c.A0 + 0u, c.V0);
				c.A0 = a.ReadU32(c.V1 + 0u);
				c.V0 = a.ReadU32(c.V1 + 4u);
				a.WriteU32(c.A0 + 4u, c.V0);
				c.A0 = a.ReadU32(c.S1 + 8u);
				a.WriteU32(c.V1 + 4u, c.A0);
				c.V0 = a.ReadU32(c.A0);
				a.WriteU32(c.V1 + 0u, c.V0);
				a.WriteU32(c.A0 + 0u, c.V1);
				c.V0 = a.ReadU32(c.V1);
				a.WriteU32(c.V0 + 4u, c.V1);
				c.V0 = a.ReadU32(c.S0);
			}
			while(c.V0 != c.A1);
		}
		// Order matters: func_8007E8C4 gets the emptied second list and 6, func_8007EAC8 copies
		// data from matching third-list nodes, func_8007EBF4 returns the rest to the first list,
		// and func_8007ECA0 numbers second-list nodes still at 0 in +16.
		c.A0 = c.S0;
		c.A1 = 6u;
		c.RA = 2148003496u;
		func_8007E8C4(c, m);
		c.A0 = c.S0;
		c.A1 = c.S1;
		c.RA = 2148003508u;
		func_8007EAC8(c, m);
		c.A0 = c.S1;
		c.RA = 2148003516u;
		func_8007EBF4(c, m);
		c.A0 = c.S0;
		c.RA = 2148003524u;
		func_8007ECA0(c, m);
		c.RA = a.ReadU32(c.SP + 24u);
		c.S1 = a.ReadU32(c.SP + 20u);
		c.S0 = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 32u;
	}

	/// <summary>
	/// Func: func_8007EEDC
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007EEDC(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		c.SP = c.SP - 24u;
		a.WriteU32(c.SP + 16u, c.S0);
		c.S0 = 2148204544u;
		// S0 starts at the first node of the second list.
		c.S0 = a.ReadU32(c.S0 - 24876u);
		a.WriteU32(c.SP + 20u, c.RA);
		c.V0 = a.ReadU32(c.S0);
		if(c.V0 != 0u)
		{
			do
			{
				Interrupts.Poll(c, a);
				c.A0 = c.S0;
				c.RA = 2148003592u;
				// The next pointer is read after func_8007E83C returns, so the callee must leave
				// the node linked.
				func_8007E83C(c, m);
				c.S0 = a.ReadU32(c.S0);
				c.V0 = a.ReadU32(c.S0);
			}
			while(c.V0 != 0u);
		}
		c.RA = a.ReadU32(c.SP + 20u);
		c.S0 = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Func: func_8007EF34
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007EF34(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		do
		{
			// The first step moves from the header to its first node; later steps follow the next
			// field.
			c.A1 = a.ReadU32(c.A1);
			c.V0 = a.ReadU32(c.A1);
			// Reaching the sentinel returns 0 in V0 and leaves the slot at A0 unwritten.
			if(c.V0 == 0u)
			{
				c.V0 = 0u;
				return;
			}
			c.V0 = 0u;
			Interrupts.Poll(c, a);
			c.V0 = a.ReadU32(c.A1 + 8u);
			// The first node whose +8 equals A2 is stored at the address in A0, and V0 is 1.
			if(c.A2 == c.V0)
			{
				c.V0 = 1u;
				a.WriteU32(c.A0, c.A1);
				return;
			}
			c.V0 = 1u;
		}
		while(true);
	}

	/// <summary>
	/// Func: func_8007EF74
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007EF74(CpuContext c, IMemory m)
	{
	}

	/// <summary>
	/// Func: func_8007EF7C
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007EF7C(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		c.SP = c.SP - 24u;
		a.WriteU32(c.SP + 16u, c.S0);
		// S0 is the base of a 904-byte block: headers at +0, +12 and +24, then twelve 72-byte
		// nodes from +40 (40 + 12 × 72 = 904).
		c.S0 = 2148204544u;
		c.S0 = c.S0 - 24888u;
		c.A0 = c.S0;
		c.A1 = 0u;
		a.WriteU32(c.SP + 20u, c.RA);
		// func_8008F0A0 gets the block, 0 and 904, the block's full size.
		c.A2 = 904u;
		c.RA = 2148003744u;
		func_8008F0A0(c, m);
		c.A0 = c.S0;
		c.RA = 2148003752u;
		func_80076AF8(c, m);
		c.A0 = c.S0 + 12u;
		c.RA = 2148003760u;
		func_80076AF8(c, m);
		c.A0 = c.S0 + 24u;
		c.RA = 2148003768u;
		func_80076AF8(c, m);
		c.A1 = 0u;
		c.A2 = 255u;
		c.A0 = c.S0 + 40u;
		do
		{
			Interrupts.Poll(c, a);
			// Each node gets 0 at +8, +12 and +16 and 255 in its +20 byte, then is appended after
			// the first list's last node, so all twelve end up there in order.
			a.WriteU32(c.A0 + 16u, 0u);
			a.WriteU32(c.A0 + 8u, 0u);
			a.WriteU32(c.A0 + 12u, 0u);
			a.WriteU8(c.A0 + 20u, (byte)(c.A2 & 0xFF));
			c.V1 = a.ReadU32(c.S0 + 8u);
			a.WriteU32(c.A0 + 4u, c.V1);
			c.V0 = a.ReadU32(c.V1 + 0u);
			a.WriteU32(c.A0 + 0u, c.V0);
			a.WriteU32(c.V1 + 0u, c.A0);
			c.V0 = a.ReadU32(c.A0 + 0u);
			c.A1 = c.A1 + 1u;
			a.WriteU32(c.V0 + 4u, c.A0);
			c.V0 = (c.A1 < 12) ? 1u : 0u;
			if(c.V0 == 0u)
			{
				break;
			}
			c.A0 = c.A0 + 72u;
		}
		while(true);
		c.A0 = c.A0 + 72u;
		c.RA = a.ReadU32(c.SP + 20u);
		c.S0 = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Func: func_8007F01C
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007F01C(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		c.V0 = 2148139008u;
		// Copies one fixed global word into another and zeroes GP+1432 before the rebuild.
		c.V0 = a.ReadU32(c.V0 + 5084u);
		c.SP = c.SP - 24u;
		a.WriteU32(c.SP + 16u, c.RA);
		a.WriteU32(c.GP + 1432u, 0u);
		c.At = 2148204544u;
		a.WriteU32(c.At - 24852u, c.V0);
		c.RA = 2148003904u;
		// Rebuilds the lists, then calls func_8007E83C on each second-list node through
		// func_8007EEDC.
		func_8007EE10(c, m);
		c.RA = 2148003912u;
		func_8007EEDC(c, m);
		c.RA = 2148003920u;
		func_8007EF74(c, m);
		c.RA = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Func: func_8007F060
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007F060(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		// Shifting left 16 then arithmetic right 16 sign-extends the low half; A0 = 65535 is
		// stored as 4294967295 (-1).
		c.A0 = c.A0 << 16;
		c.A0 = (uint)((int)c.A0 >> 16);
		a.WriteU32(c.GP + 1428u, c.A0);
	}

	/// <summary>
	/// Func: func_8007F074
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007F074(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		// Reads the halfword at the same address and sign-extends it into V0.
		c.V0 = (uint)(short)a.ReadU16(c.GP + 1428u);
	}

	/// <summary>
	/// Func: func_8007F080
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007F080(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		c.SP = c.SP - 32u;
		a.WriteU32(c.SP + 24u, c.RA);
		// A0 is the key; func_8007EF34 searches the second list and puts a found node in the stack
		// slot at SP+16.
		c.A2 = c.A0;
		c.A1 = 2148204544u;
		c.A1 = c.A1 - 24876u;
		c.A0 = c.SP + 16u;
		c.RA = 2148003996u;
		func_8007EF34(c, m);
		// A found node gets 3 at +16, so on the next rebuild its data is not copied and it goes to
		// func_8007D3CC instead; V0 is 3 either way.
		if(c.V0 == 0u)
		{
			c.V0 = 3u;
		}
		else
		{
			c.V0 = 3u;
			c.V1 = a.ReadU32(c.SP + 16u);
			a.WriteU32(c.V1 + 16u, c.V0);
		}
		c.RA = a.ReadU32(c.SP + 24u);
		c.SP = c.SP + 32u;
	}

	/// <summary>
	/// Func: func_8007F0C0
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007F0C0(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		c.SP = c.SP - 64u;
		a.WriteU32(c.SP + 60u, c.RA);
		a.WriteU32(c.SP + 56u, c.S0);
		c.RA = 2148004048u;
		SpuInit_game(c, m);
		c.A1 = 2148204544u;
		c.A1 = c.A1 - 23528u;
		c.A0 = 66u;
		c.RA = 2148004064u;
		SpuInitMalloc(c, m);
		// Builds a cleared 40-byte block on the stack with 3 in its first word and 16383 in the
		// halfwords at +4 and +6, and passes it to func_800911E8.
		c.A0 = c.SP + 16u;
		c.A1 = 0u;
		c.A2 = 40u;
		c.RA = 2148004080u;
		func_8008F0A0(c, m);
		c.A0 = c.SP + 16u;
		c.V0 = 3u;
		a.WriteU32(c.SP + 16u, c.V0);
		c.V0 = 16383u;
		a.WriteU16(c.SP + 20u, (ushort)c.V0);
		a.WriteU16(c.SP + 22u, (ushort)c.V0);
		c.RA = 2148004108u;
		func_800911E8(c, m);
		c.A0 = 0u;
		c.RA = 2148004116u;
		SpuSetTransferMode(c, m);
		c.A0 = 2148270080u;
		c.A0 = c.A0 + 5792u;
		c.A1 = 0u;
		c.A2 = 768u;
		c.RA = 2148004136u;
		func_8008F0A0(c, m);
		c.S0 = 2148204544u;
		c.S0 = c.S0 - 23912u;
		c.A0 = c.S0;
		c.A1 = 0u;
		c.A2 = 384u;
		c.RA = 2148004160u;
		func_8008F0A0(c, m);
		// Sets the halfword at GP+1436 to all ones and the three bytes after it to 255.
		c.A2 = 0u;
		c.V0 = uint.MaxValue;
		a.WriteU16(c.GP + 1436u, (ushort)c.V0);
		c.V0 = 255u;
		a.WriteU8(c.GP + 1438u, (byte)c.V0);
		a.WriteU8(c.GP + 1439u, (byte)c.V0);
		a.WriteU8(c.GP + 1440u, (byte)c.V0);
		do
		{
			Interrupts.Poll(c, a);
			// Copies the same 8 source bytes into the first 8 bytes of each of 24 records spaced
			// 16 apart (24 × 16 = 384, the size just cleared); the left/right pairs need no 4-byte
			// alignment.
			c.A1 = 2148139008u;
			c.A1 = c.A1 + 4780u;
			c.V0 = a.ReadWordLeft(c.V0, c.A1 + 3u);
			c.V0 = a.ReadWordRight(c.V0, c.A1 + 0u);
			c.V1 = a.ReadWordLeft(c.V1, c.A1 + 7u);
			c.V1 = a.ReadWordRight(c.V1, c.A1 + 4u);
			a.WriteWordLeft(c.S0 + 3u, c.V0);
			a.WriteWordRight(c.S0 + 0u, c.V0);
			a.WriteWordLeft(c.S0 + 7u, c.V1);
			a.WriteWordRight(c.S0 + 4u, c.V1);
			c.A2 = c.A2 + 1u;
			c.V0 = (c.A2 < 24) ? 1u : 0u;
			if(c.V0 == 0u)
			{
				break;
			}
			c.S0 = c.S0 + 16u;
		}
		while(true);
		c.S0 = c.S0 + 16u;
		// Clears two 64-byte areas, zeroes the word 8 bytes into the first and sets the word 8
		// bytes into the second to 1 before func_80080B38.
		c.A0 = 2148204544u;
		c.A0 = c.A0 - 22992u;
		c.A1 = 0u;
		c.A2 = 64u;
		c.RA = 2148004264u;
		func_8008F0A0(c, m);
		c.A0 = 2148204544u;
		c.A0 = c.A0 - 22928u;
		c.A1 = 0u;
		c.At = 2148204544u;
		a.WriteU32(c.At - 22984u, 0u);
		c.A2 = 64u;
		c.RA = 2148004292u;
		func_8008F0A0(c, m);
		c.V0 = 1u;
		c.At = 2148204544u;
		a.WriteU32(c.At - 22920u, c.V0);
		c.RA = 2148004312u;
		func_80080B38(c, m);
		// Leaves 1 in V0 and zeroes GP+1448.
		c.V0 = 1u;
		a.WriteU32(c.GP + 1448u, 0u);
		c.RA = a.ReadU32(c.SP + 60u);
		c.S0 = a.ReadU32(c.SP + 56u);
		c.SP = c.SP + 64u;
	}

	/// <summary>
	/// Func: func_8007F1F4
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007F1F4(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		// The frame only saves RA across SpuQuit.
		c.SP = c.SP - 24u;
		a.WriteU32(c.SP + 16u, c.RA);
		c.RA = 2148004356u;
		SpuQuit(c, m);
		c.RA = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}
}
