/*
 * Builds a ranked list of one conference's active players for a named statistic. The sort key
 * picks one branch of a switch, after any " - Per Game" suffix is stripped, and a qualified
 * passing-rating request first computes a minimum passing-attempt cutoff from the conference's
 * busiest passer. Every ranking except "Name" is descending on its statistic, with last name and
 * then first name breaking ties. Exceptions raised while sorting, including an unknown key, are
 * swallowed, so the caller then gets an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ProtoBuf;

namespace FootballSim
{
    public partial class League
    {
		/// <summary>
		/// The returned list is never null: it is a fresh empty list when there are no active
		/// players, when the key is unknown, or when sorting fails. The ranked list is returned
		/// otherwise.
		/// </summary>
		public List<Player> GetPlayersSortedList(string SortBy, bool Qualified, Conference conf)
		{
			int teamPassAttemptMax;

			if (this.AllActivePlayers == null || this.AllActivePlayers.Count == 0)
			{
				List<Player> emptyList = new List<Player>();
				return emptyList;
			}

			// A key ending in "ave" gets "raged" appended before matching. None of the case labels
			// below end that way, so such a key reaches the default branch.
			if (SortBy.EndsWith("ave"))
			{
				SortBy += "raged";
			}

			List<Player> playerList = new List<Player>();
			// conf must be non-null. The lambda reads conf.ConferenceID when ToList runs, which is
			// outside the try, so a null conference throws to the caller instead of returning an
			// empty list.
			List<Player> pList = this.AllActivePlayers.Where(x => x.ConferenceID == conf.ConferenceID).ToList();

			try
			{
				// Stays 0 unless a qualified passing rating is requested. With 0, the
				// passing-rating filter keeps every player with zero or more attempts.
				int teamPassAttempts = 0;

				if (Qualified)
				{
					string SortByLocal;

					SortByLocal = SortBy.Replace(" - Per Game", string.Empty);

					switch (SortByLocal)
					{
						case "Passing Rating":

							// If the conference has no players, this throws. The catch below then
							// makes the method return an empty list.
							teamPassAttemptMax = pList.Max(x => x.GameStats.PassingAttempts);
							// The cutoff is 65% of the top attempt count, truncated by the cast. A
							// maximum of 200 gives 130, and a maximum of 15 gives 9.75, which
							// becomes 9.
							teamPassAttempts = (int)(0.65 * teamPassAttemptMax);
							break;
					}
				}

				# region player sorter old switch

				// Suffixed keys are stripped and matched against the same labels as the plain
				// switch. The two switches differ only in which receptions total "Receiving"
				// reads.
				if (SortBy.EndsWith("- Per Game"))
				{
					string SortByLocal;

					SortByLocal = SortBy.Replace(" - Per Game", string.Empty);

					switch (SortByLocal)
					{
						// Ascending by full name with no tie-break, unlike every other case.
						case "Name":
							playerList = pList.OrderBy(a => a.PlayerName).ToList();
							break;
						case "Position":
							// Descending by the Position enum's underlying value, so players are
							// grouped by position, with names ordered inside each group.
							playerList = pList.OrderByDescending(a => a.Position).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Player Value":
							playerList = pList.OrderByDescending(a => a.PlayerValue).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Injury":
							playerList = pList.OrderByDescending(a => a.InjurySeverity).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Passing Att":
							playerList = pList.OrderByDescending(a => a.GameStats.PassingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Rush Att":
							playerList = pList.OrderByDescending(a => a.GameStats.RushingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Receiving":
							// The per-game branch ranks receptions by SeasonStats, while the plain
							// branch ranks them by GameStats.
							playerList = pList.OrderByDescending(a => a.SeasonStats.Receptions).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Passing Yards":
							playerList = pList.OrderByDescending(a => a.SeasonStats.PassingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Tackles":
							playerList = pList.OrderByDescending(a => a.GameStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Pass Def":
							playerList = pList.OrderByDescending(a => a.SeasonStats.PassesDefended).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Rushing Yards":
							playerList = pList.OrderByDescending(a => a.SeasonStats.RushingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Receiving Yards":
							playerList = pList.OrderByDescending(a => a.SeasonStats.ReceivingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Scrimmage Yards":
							playerList = pList.OrderByDescending(a => a.SeasonStats.ScrimmageYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Sacks":
							playerList = pList.OrderByDescending(a => a.SeasonStats.Sacks).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Saftey":
							playerList = pList.OrderByDescending(a => a.SeasonStats.Safeties).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Interceptions":
							playerList = pList.OrderByDescending(a => a.SeasonStats.Interceptions).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Passing Touchdowns":
							playerList = pList.OrderByDescending(a => a.SeasonStats.PassingTouchdowns).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Passing Rating":
							// Players below the cutoff are dropped before ranking. With a cutoff
							// of 130, a passer with 120 attempts is left out entirely.
							playerList = pList.Where(a => a.GameStats.PassingAttempts >= teamPassAttempts).OrderByDescending(a => a.SeasonStats.PassingRating).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "QB Hits":
							// Quarterbacks are excluded from this ranking.
							playerList = pList.Where(a => a.Position != Enums.Position.QB).OrderByDescending(a => a.SeasonStats.QBHits).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;

						default:
							// The empty catch swallows this, so an unmatched key reaches the
							// caller as an empty list rather than an exception.
							throw new Exception("Unknown Player Sort Method: " + SortBy);
					}
				}
				else
				{
					// Unsuffixed keys are matched exactly as given, including letter case and
					// spelling such as "Saftey".
					switch (SortBy)
					{
						case "Name":
							playerList = pList.OrderBy(a => a.PlayerName).ToList();
							break;
						case "Position":
							playerList = pList.OrderByDescending(a => a.Position).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Player Value":
							playerList = pList.OrderByDescending(a => a.PlayerValue).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Injury":
							playerList = pList.OrderByDescending(a => a.InjurySeverity).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Passing Att":
							playerList = pList.OrderByDescending(a => a.GameStats.PassingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Rush Att":
							playerList = pList.OrderByDescending(a => a.GameStats.RushingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Receiving":
							// Here receptions come from GameStats, whereas the per-game branch
							// uses SeasonStats.
							playerList = pList.OrderByDescending(a => a.GameStats.Receptions).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Passing Yards":
							playerList = pList.OrderByDescending(a => a.SeasonStats.PassingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Tackles":
							playerList = pList.OrderByDescending(a => a.GameStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Pass Def":
							playerList = pList.OrderByDescending(a => a.SeasonStats.PassesDefended).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Rushing Yards":
							playerList = pList.OrderByDescending(a => a.SeasonStats.RushingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Receiving Yards":
							playerList = pList.OrderByDescending(a => a.SeasonStats.ReceivingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Scrimmage Yards":
							playerList = pList.OrderByDescending(a => a.SeasonStats.ScrimmageYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Sacks":
							playerList = pList.OrderByDescending(a => a.SeasonStats.Sacks).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Saftey":
							playerList = pList.OrderByDescending(a => a.SeasonStats.Safeties).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Interceptions":
							playerList = pList.OrderByDescending(a => a.SeasonStats.Interceptions).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Passing Touchdowns":
							playerList = pList.OrderByDescending(a => a.SeasonStats.PassingTouchdowns).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "Passing Rating":
							// The same cutoff applies as in the per-game branch. It is 0 unless
							// Qualified was set, and then no player is filtered out.
							playerList = pList.Where(a => a.GameStats.PassingAttempts >= teamPassAttempts).OrderByDescending(a => a.SeasonStats.PassingRating).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						case "QB Hits":
							playerList = pList.Where(a => a.Position != Enums.Position.QB).OrderByDescending(a => a.SeasonStats.QBHits).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
							break;
						default:
							throw new Exception("Unknown Player Sort Method: " + SortBy);
					}
				}

				#endregion
			}
			catch
			{
			}

			// Must return player list...
			return playerList;
		}
    }
}
