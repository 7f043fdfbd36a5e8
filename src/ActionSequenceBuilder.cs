/*
 * Maps a formation and a slot number from 0 to 10 to a short list of Action objects, each carrying
 * a fixed pair of float offsets for that slot. GetAlignmentActions works through a chain of
 * separate if blocks, one per formation or group of formations. Inside a matching block, a switch
 * on the slot appends one or two actions. The caller's actionId counter is passed by ref, so
 * calling the method slot after slot hands out consecutive ids. No other state is kept between
 * calls.
 */
using FootballSim;
using Enums = FootballSim.Enums;
using System.Collections.Generic;

public static partial class ActionSequenceBuilder
{
	/// <summary>
	/// Builds a new list on each call, typed as IEnumerable but created as a List, so callers can
	/// enumerate it more than once without rebuilding it. The result has zero, one or two entries.
	/// It is empty when the formation matches no block below, or when slot lies outside 0 to 10,
	/// because values such as -1 or 11 fall through every switch, which has no default. Most slots
	/// give one entry; some also add a 661688772 entry. actionId advances by exactly the number of
	/// entries returned.
	/// </summary>
	private static IEnumerable<Action> GetAlignmentActions(Enums.Formation formation, int slot, ref int actionId)
	{
		// The list is filled eagerly rather than through yield return, so actionId has already
		// moved on when the method returns. An iterator method could not take a ref parameter at
		// all.
		List<Action> list = new List<Action>();
		// Kickoff, Punt and FG share one layout. Each placement Action in the method passes false,
		// the 661688816 key, the post-incremented id, 0, and an (x, y) pair, so the current
		// actionId value is used first and then bumped. In this group, slots 3 to 7 step by 6
		// along x from -12 to 12 on y -2. Slot 8 extends that row to -18, and slots 9 and 10 sit
		// at 45 and -45.
		if (formation == Enums.Formation.Kickoff || formation == Enums.Formation.Punt || formation == Enums.Formation.FG)
		{
			switch (slot)
			{
			case 0:
				// Example: with actionId at 7, slot 0 here yields one Action with id 7 at (0, -12)
				// and leaves the caller's counter at 8.
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -12f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, -6f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, -6f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, -2f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, -2f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -2f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, -2f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, -2f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -18f, -2f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, -2f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, -2f));
				break;
			}
		}
		// KickoffReturn, PuntReturn and FGDefense share one layout, and unlike the block above
		// every y here is positive. Three slots sit on y 2, spaced 18 apart. Four sit on y 15 at x
		// of plus and minus 16 and 24, and the wide pair at plus and minus 45 are also on y 15.
		// Two sit close together at x of plus and minus 5 on y 25. The checks are separate ifs
		// rather than else-ifs, so every block is still tested after an earlier one has matched.
		if (formation == Enums.Formation.KickoffReturn || formation == Enums.Formation.PuntReturn || formation == Enums.Formation.FGDefense)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -18f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 18f, 2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -24f, 15f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -16f, 15f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 16f, 15f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 24f, 15f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 15f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 15f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -5f, 25f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 5f, 25f));
				break;
			}
		}
		// ProSet shares slots 0 and 3 to 10 with IFormation below. Slots 6 to 10 form a row at x
		// -6, -3, 0, 3, 6 on y -2, and that same row appears unchanged in Spread, QB, Shotgun and
		// TwoTE. Slots 4 and 5 take the far positions at -45 and 45.
		if (formation == Enums.Formation.ProSet)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -3f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -5f, -15f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 5f, -10f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 18f, -6f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, -2f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, -2f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, -2f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, -2f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -2f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, -2f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, -2f));
				break;
			}
		}
		// IFormation differs from ProSet only in slots 1 and 2, which stay on x 0 at y -12 and -7
		// instead of moving to the sides. A change to any of the shared slots has to be made in
		// both blocks to keep them equal.
		if (formation == Enums.Formation.IFormation)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -3f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -12f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -7f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 18f, -6f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, -2f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, -2f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, -2f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, -2f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -2f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, -2f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, -2f));
				break;
			}
		}
		// Spread and Shotgun below agree on slots 2 to 10, including slot 3 at (-30, -6) on the
		// opposite side from slot 2 at (18, -6). They differ only in slots 0 and 1, which here
		// stack on x 0 at y -3 and -12.
		if (formation == Enums.Formation.Spread)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -3f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -12f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 18f, -6f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -30f, -6f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, -2f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, -2f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, -2f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, -2f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -2f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, -2f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, -2f));
				break;
			}
		}
		// QB departs from the other sets. Slots 1 and 3 mirror each other at (-8, -15) and (8,
		// -15) around slot 2 at (0, -10). Slot 4 takes only the 45 side, and slot 5 holds the (18,
		// -6) position used by slot 3 in ProSet and IFormation. As a result, no slot in this block
		// has x -45.
		if (formation == Enums.Formation.QB)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -5f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -8f, -15f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -10f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 8f, -15f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, -2f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 18f, -6f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, -2f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, -2f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -2f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, -2f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, -2f));
				break;
			}
		}
		// Shotgun puts slot 0 at y -15, the lowest y given to slot 0 in any block, with slot 1
		// beside it at (6, -9). All remaining slots match Spread.
		if (formation == Enums.Formation.Shotgun)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -15f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, -9f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 18f, -6f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -30f, -6f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, -2f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, -2f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, -2f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, -2f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -2f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, -2f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, -2f));
				break;
			}
		}
		// TwoTE places slots 2 and 3 close in at x -9 and 9 rather than out wide. Its slot 4 at
		// (-45, -6) sits at y -6 while its mirror, slot 5 at (45, -2), stays on y -2. So the two
		// far positions are not symmetric here as they are in ProSet.
		if (formation == Enums.Formation.TwoTE)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -3f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -5f, -15f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, -2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 9f, -6f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, -6f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, -2f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, -2f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, -2f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, -2f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, -2f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, -2f));
				break;
			}
		}
		// Every block from here to the end uses positive y. The D335 blocks (D335, D335Wide,
		// D335Soft) put slots 0 to 2 on y 2 at x -12, 0 and 12, and the middle slot 1 also gets a
		// second entry. Slots 3 to 6 vary by variant. In D335 and D335Wide, slots 7 to 10 share
		// (-45, 20), (45, 20), (-10, 35) and (12, 30).
		if (formation == Enums.Formation.D335)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 2f));
				// Second entry for this slot: the 661688772 key with code 3 and zero offsets,
				// taking the next id. With actionId at 20, slot 1 returns ids 20 and 21 and the
				// counter ends at 22. In the D335 and D34 blocks only slot 1 gets this entry,
				// while the D43, Nickel and Dime blocks add it to slots 2 and 3 instead.
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, 12f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 15f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 9f, 12f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 20f, 20f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 35f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 30f));
				break;
			}
		}
		// D335Wide matches D335 except for slots 3, 5 and 6, which move outward. Slots 3 and 5 go
		// from x plus or minus 9 at y 12 to plus or minus 15 at y 10, and slot 6 goes from x 20 to
		// 25.
		if (formation == Enums.Formation.D335Wide)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 10f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 15f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 10f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 25f, 20f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 35f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 30f));
				break;
			}
		}
		// D335Soft keeps slots 0 to 2 and slot 1's extra entry, but sets every later slot deeper.
		// Slots 3 to 5 are on y 15, slot 6 is at (20, 30), and slots 7 to 10 are all on y 35. Slot
		// 4 sits at x -1 rather than 0.
		if (formation == Enums.Formation.D335Soft)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, 15f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -1f, 15f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 9f, 15f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 20f, 30f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 35f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 35f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 35f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 35f));
				break;
			}
		}
		// The D43 blocks (D43, D43Over, D43Under, D43Wide) share slots 0 to 3 and 7 to 10 exactly.
		// Slots 0 and 1 sit at x -12 and 12, and slots 2 and 3 sit inside them at -6 and 6, all on
		// y 2. Slots 7 to 10 sit at (-45, 20), (45, 20), (-10, 30) and (12, 25). Only slots 4 to 6
		// change between variants, so an edit to a shared slot must be copied into all four
		// blocks.
		if (formation == Enums.Formation.D43)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				// Slots 2 and 3 each return two entries here, the second with code 3. Example:
				// calling slots 0 to 10 in order from actionId 0 gives slot 2 ids 2 and 3, slot 3
				// ids 4 and 5, and slot 10 id 12. That leaves the counter at 13, which is 11
				// placements plus 2 extras.
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 15f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 9f, 12f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, 12f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// D43Over moves slots 4 to 6 toward positive x, placing them at (9, 12), (15, 6) and (-1,
		// 12).
		if (formation == Enums.Formation.D43Over)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 9f, 12f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 6f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -1f, 12f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// D43Under negates D43Over's x values with slots 5 and 6 swapped. Slots 4 to 6 sit at (-9,
		// 12), (1, 12) and (-15, 6), so slot 6 rather than slot 5 takes the y 6 spot.
		if (formation == Enums.Formation.D43Under)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, 12f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 1f, 12f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 6f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// D43Wide puts slot 4 at (0, 12) and spreads slots 5 and 6 to x 15 and -15 on y 10. In
		// D43, by contrast, they sit at plus and minus 9 on y 12 behind slot 4 at (0, 15).
		if (formation == Enums.Formation.D43Wide)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 12f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 10f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 10f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// The D34 blocks (D34, D34Over, D34Under, D34Wide) share slots 0 to 2 with the D335
		// blocks, including the code-3 extra on slot 1. They fill slots 3 to 6 between that front
		// row and slots 7 to 10. In plain D34, slots 3 to 6 form an evenly spaced row at x -9, -3,
		// 3 and 9 on y 15.
		if (formation == Enums.Formation.D34)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, 15f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, 15f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, 15f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 9f, 15f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// D34Over shifts slots 3 to 6 toward negative x, with y shrinking at that end: (-15, 5),
		// (-10, 10), (-3, 15) and (3, 15). Slots 7 and 8 move to y 25, and slot 10 moves to (12,
		// 28).
		if (formation == Enums.Formation.D34Over)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 5f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 10f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, 15f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, 15f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 25f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 25f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 28f));
				break;
			}
		}
		// D34Under mirrors D34Over's slots 3 to 6, running (-3, 15), (3, 15), (10, 10) and (15,
		// 5). Slot 9 moves to (-10, 28).
		if (formation == Enums.Formation.D34Under)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -3f, 15f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 3f, 15f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 10f, 10f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 5f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 28f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// D34Wide keeps slots 3 to 6 symmetric but spread out: (-15, 10), (-6, 12), (6, 12) and
		// (15, 10). Slots 7 to 10 match D34Under.
		if (formation == Enums.Formation.D34Wide)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 3, 0f, 0f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 10f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 12f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 12f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 10f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 28f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// The Nickel and Dime blocks (NickelOff, NickelWide, Nickel, Dime, DimePrevent, DimePress)
		// use the same slot 0 to 3 positions as the D43 blocks. Their extra entry on slots 2 and 3
		// carries code 2 instead of 3, so code reading that argument sees a different value
		// despite identical front positions.
		if (formation == Enums.Formation.NickelOff)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				// Example: NickelOff slot 2 with actionId 5 returns (-6, 2) as id 5 and the code-2
				// entry as id 6, leaving the counter at 7.
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, 12f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 12f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 18f, 20f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 35f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 30f));
				break;
			}
		}
		// NickelWide differs from NickelOff in slots 4 to 6, 9 and 10. Slot 6 comes forward from y
		// 20 to 15. Slots 9 and 10 move from y 35 and 30 to the y 30 and 25 used by the D43
		// blocks.
		if (formation == Enums.Formation.NickelWide)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, 10f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 5f, 15f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 18f, 15f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// Nickel keeps D43's slot 4 to 6 shape but deeper, with (0, 18) and x plus and minus 9 on
		// y 15. It sets slots 7 and 8 at y 30, level with slot 9.
		if (formation == Enums.Formation.Nickel)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 18f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 9f, 15f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -9f, 15f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 30f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 30f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -10f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 25f));
				break;
			}
		}
		// Dime keeps slot 4 at (0, 12) and moves slots 5 and 6 back to x 15 and -15 on y 25. Slots
		// 9 and 10 sit at x -15 and 15 rather than the -10 and 12 used by most earlier defensive
		// blocks.
		if (formation == Enums.Formation.Dime)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 12f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 25f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 25f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 20f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 20f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 30f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 25f));
				break;
			}
		}
		// DimePrevent holds the largest y values in the method. Slots 5 and 6 are at y 30, and
		// slots 7 to 10 are all at y 40.
		if (formation == Enums.Formation.DimePrevent)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 18f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 30f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 30f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 40f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 40f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 40f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 40f));
				break;
			}
		}
		// DimePress brings slots 5 to 8, including the far pair at x plus and minus 45, forward to
		// y 10. That leaves slots 4, 9 and 10 as the only ones beyond y 10.
		if (formation == Enums.Formation.DimePress)
		{
			switch (slot)
			{
			case 0:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -12f, 2f));
				break;
			case 1:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 12f, 2f));
				break;
			case 2:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 3:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 6f, 2f));
				list.Add(new Action(false, StringLookup.Get(661688772), actionId++, 2, 0f, 0f));
				break;
			case 4:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 0f, 18f));
				break;
			case 5:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 10f));
				break;
			case 6:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 10f));
				break;
			case 7:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -45f, 10f));
				break;
			case 8:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 45f, 10f));
				break;
			case 9:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, -15f, 25f));
				break;
			case 10:
				list.Add(new Action(false, StringLookup.Get(661688816), actionId++, 0, 15f, 20f));
				break;
			}
		}
		// Returns the list as built. When nothing matched it is empty rather than null, so callers
		// can enumerate the result without a null check.
		return list;
	}
}
