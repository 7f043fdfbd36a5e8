/*
 * Builds a DataTable of player statistics for one stat category named by type. Six shared columns
 * come first, then the columns for that category. Historical chooses between career totals over a
 * selectable pool of players and current totals over active players only; Playoffs switches each
 * to the CareerBowlStats or PlayoffStats counterpart. Players are narrowed by position, then
 * optionally by having played and by conference. They can then be cut by a qualification threshold
 * derived from the category leader. A final team check decides which of the remaining players each
 * fill a row.
 */
using System.Linq;
using System.Collections.Generic;

using FootballSim;

namespace FootballSim
{
    // MARK: League
    public partial class League
    {
        // MARK: PlayerStatsToDataTable
        public System.Data.DataTable PlayerStatsToDataTable(string type, int TeamID, bool Historical, string FilterPosition, bool FilterQualified,
                                                            string PlayerType, bool Playoffs, bool MustPassFilter, Conference conf)
        {
            // The filter's OfPosition and InConference methods are passed below as predicates, so
            // both values must be set before any filtering. The position test is always applied;
            // the conference test runs only when conf is not null.
            PlayerFilterContext filter = new PlayerFilterContext();
            filter.Position = FilterPosition;
            filter.Conference = conf;

            // The table takes the category string as its name.
            System.Data.DataTable retDT = new System.Data.DataTable(type);

            // Every category gets these six columns ahead of its own. Columns added without a type
            // default to string.
            retDT.Columns.Add(StringLookup.Get(661701355), typeof(int));
            retDT.Columns.Add(StringLookup.Get(661703194));
            retDT.Columns.Add(StringLookup.Get(661701344));
            retDT.Columns.Add(StringLookup.Get(661655439), typeof(int));
            retDT.Columns.Add(StringLookup.Get(661655447), typeof(int));
            retDT.Columns.Add(StringLookup.Get(661674208));

            // The category names are fetched once, so every later check is a plain string
            // comparison. A type that matches none of them gets only the six shared columns. Later
            // it also leaves each player's qual flag at true, so no one is cut.
            string passingType = StringLookup.Get(661701698);
            string rushingType = StringLookup.Get(661701740);
            string receivingType = StringLookup.Get(661701746);
            string defenseType = StringLookup.Get(661701638);
            string returnsType = StringLookup.Get(661701581);
            string kickingType = StringLookup.Get(661701676);
            string otherType = StringLookup.Get(661701682);
            string blockingType = StringLookup.Get(661701652);

            // Each branch adds the columns for one category. Rows are created with retDT.NewRow(),
            // so each row carries exactly the columns added here and nothing else.
            if (type == passingType)
            {
                retDT.Columns.Add(StringLookup.Get(661655448), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655394), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655412), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661688841), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655422), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661675755), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661653294), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655360), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655371), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655389), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655335), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655337), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655356), typeof(double));
            }
            else if (type == rushingType)
            {
                retDT.Columns.Add(StringLookup.Get(661655394), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655412), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661675755), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655303), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655305), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655315), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655422), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655265), typeof(int));
            }
            else if (type == receivingType)
            {
                retDT.Columns.Add(StringLookup.Get(661655275), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655412), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655303), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661675755), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655422), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655265), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655305), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655315), typeof(int));
            }
            else if (type == defenseType)
            {
                retDT.Columns.Add(StringLookup.Get(661653294), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661653260), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655289), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655235), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655253), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655262), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655200), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661690053), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655209), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655219), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655172), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655182), typeof(int));
            }
            else if (type == returnsType)
            {
                retDT.Columns.Add(StringLookup.Get(661689849), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655184), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655141), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655145), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661677529), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655166), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655107), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655127), typeof(double));
            }
            else if (type == kickingType)
            {
                retDT.Columns.Add(StringLookup.Get(661655076), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655086), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655088), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655098), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655052), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655062), typeof(double));
                retDT.Columns.Add(StringLookup.Get(661655064), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655020), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661655027), typeof(double));
            }
            else if (type == otherType)
            {
                // The "other" category adds three integer columns. It has no qualification branch
                // below, so FilterQualified never removes anyone from it.
                retDT.Columns.Add(StringLookup.Get(661654978), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661654998), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661654950), typeof(int));
            }
            else if (type == blockingType)
            {
                // The blocking category adds two integer columns. It is qualified on pancakes
                // below.
                retDT.Columns.Add(StringLookup.Get(661654954), typeof(int));
                retDT.Columns.Add(StringLookup.Get(661654969), typeof(int));
            }

            // The thresholds start at zero and stay there unless FilterQualified is set and at
            // least one player remains. They are read only when FilterQualified is true.
            int rushYardsQualified = 0;
            int receptionsQualified = 0;
            int tacklesQualified = 0;
            int pancakesQualified = 0;
            int returnsQualified = 0;
            int kickingQualified = 0;
            int extraPointsQualified = 0;
            int puntingQualified = 0;

            // The Historical branch works on career totals and can include retired players. The
            // other branch works on current totals for active players only and ignores PlayerType.
            if (Historical)
            {
                // stats
                List<Player> ps = new List<Player>();

                // A null or empty PlayerType, or the first looked-up value, selects AllPlayers:
                // active players followed by retired ones.
                if (string.IsNullOrEmpty(PlayerType) || PlayerType == StringLookup.Get(661701773))
                {
                    ps = AllPlayers.Where(filter.OfPosition).ToList();
                }
                else if (PlayerType == StringLookup.Get(661700912))
                {
                    // This value restricts the pool to players currently on a team roster.
                    ps = AllActivePlayers.Where(filter.OfPosition).ToList();
                }
                else if (PlayerType == StringLookup.Get(661700874))
                {
                    // This value restricts the pool to RetiredPlayers. Any PlayerType matching
                    // none of the three values leaves ps as the empty list, so the table has
                    // columns but no rows.
                    ps = RetiredPlayers.Where(filter.OfPosition).ToList();
                }

                if (MustPassFilter)
                {
                    // HasPlayed is passed as a method group predicate. Because this filter runs
                    // before the thresholds are computed, players removed here cannot set the
                    // leader's value.
                    ps = ps.Where(ActionSequenceBuilder.HasPlayed).ToList();
                }

                if (conf != null)
                {
                    // InConference reads the conference stored in the filter when it was built.
                    ps = ps.Where(filter.InConference).ToList();
                }

                // Playoffs chooses CareerBowlStats over CareerStats, and the same choice is
                // repeated in the per-player checks. Thresholds and checks therefore always read
                // the same stat set.
                if (Playoffs)
                {
                    // qualified
                    if (FilterQualified && ps.Count > 0)
                    {
                        // Each threshold is 60% of the best value in the filtered list, truncated
                        // by the int cast. For example, a leader with 250 rushing attempts gives
                        // 150, and a leader with 7 gives 4. The Count check matters because Max on
                        // an empty sequence throws InvalidOperationException.
                        rushYardsQualified = (int)(ps.Max(a => a.CareerBowlStats.RushingAttempts) * 0.6); // MARK: MAGIC NUMBER
                        receptionsQualified = (int)(ps.Max(a => a.CareerBowlStats.Catches) * 0.6); // MARK: MAGIC NUMBER
                        tacklesQualified = (int)(ps.Max(a => a.CareerBowlStats.Tackles) * 0.6); // MARK: MAGIC NUMBER
                        pancakesQualified = (int)(ps.Max(a => a.CareerBowlStats.Pancakes) * 0.6); // MARK: MAGIC NUMBER
                        // The returns threshold takes the maximum of punt returns plus kickoff
                        // returns combined, which matches the combined sum tested per player.
                        returnsQualified = (int)(ps.Max(a => a.CareerBowlStats.PuntReturns + a.CareerBowlStats.KickoffReturns) * 0.6); // MARK: MAGIC NUMBER
                        // Kicking gets three separate thresholds, for field goals, extra points
                        // and punts. A player qualifies by beating any one of them.
                        kickingQualified = (int)(ps.Max(a => a.CareerBowlStats.FGMade) * 0.6); // MARK: MAGIC NUMBER
                        extraPointsQualified = (int)(ps.Max(a => a.CareerBowlStats.XPMade) * 0.6); // MARK: MAGIC NUMBER
                        puntingQualified = (int)(ps.Max(a => a.CareerBowlStats.Punts) * 0.6); // MARK: MAGIC NUMBER
                    }
                }
                else
                {
                    // qualified
                    if (FilterQualified && ps.Count > 0)
                    {
                        // These cutoffs come from the whole filtered list before the team check. A
                        // single-team table is therefore judged against the league or conference
                        // leader, not the team's own leader.
                        rushYardsQualified = (int)(ps.Max(a => a.CareerStats.RushingAttempts) * 0.6); // MARK: MAGIC NUMBER
                        receptionsQualified = (int)(ps.Max(a => a.CareerStats.Catches) * 0.6); // MARK: MAGIC NUMBER
                        tacklesQualified = (int)(ps.Max(a => a.CareerStats.Tackles) * 0.6); // MARK: MAGIC NUMBER
                        pancakesQualified = (int)(ps.Max(a => a.CareerStats.Pancakes) * 0.6); // MARK: MAGIC NUMBER
                        returnsQualified = (int)(ps.Max(a => a.CareerStats.PuntReturns + a.CareerStats.KickoffReturns) * 0.6); // MARK: MAGIC NUMBER
                        kickingQualified = (int)(ps.Max(a => a.CareerStats.FGMade) * 0.6); // MARK: MAGIC NUMBER
                        extraPointsQualified = (int)(ps.Max(a => a.CareerStats.XPMade) * 0.6); // MARK: MAGIC NUMBER
                        puntingQualified = (int)(ps.Max(a => a.CareerStats.Punts) * 0.6); // MARK: MAGIC NUMBER
                    }
                }

                // Each player passes the qualification test first and the team test second. Only
                // players who pass both get a row.
                foreach (Player p in ps)
                {
                    if (FilterQualified)
                    {
                        // qual starts true, so categories with no branch below (the "other"
                        // category or an unknown type) keep every player.
                        bool qual = true;
                        if (Playoffs)
                        {
                            if (type == passingType)
                            {
                                // Passing does not use a computed threshold; it relies on the stat
                                // object's own Qualified flag.
                                qual = p.CareerBowlStats.Qualified;
                            }
                            else if (type == rushingType)
                            {
                                // The comparison is strictly greater than. With a threshold of
                                // 150, a player with exactly 150 attempts is excluded; with a
                                // threshold of 0, at least one attempt is needed.
                                qual = p.CareerBowlStats.RushingAttempts > rushYardsQualified;
                            }
                            else if (type == receivingType)
                            {
                                qual = p.CareerBowlStats.Catches > receptionsQualified;
                            }
                            else if (type == defenseType)
                            {
                                qual = p.CareerBowlStats.Tackles > tacklesQualified;
                            }
                            else if (type == blockingType)
                            {
                                qual = p.CareerBowlStats.Pancakes > pancakesQualified;
                            }
                            else if (type == returnsType)
                            {
                                qual = (p.CareerBowlStats.PuntReturns + p.CareerBowlStats.KickoffReturns) > returnsQualified;
                            }
                            else if (type == kickingType)
                            {
                                // The three kicking tests are joined by OR. With thresholds of 12
                                // field goals, 30 extra points and 40 punts, a punter with 45
                                // punts and no kicks still qualifies.
                                qual = (p.CareerBowlStats.FGMade > kickingQualified || p.CareerBowlStats.XPMade > extraPointsQualified || p.CareerBowlStats.Punts > puntingQualified);
                            }
                        }
                        else
                        {
                            if (type == passingType)
                            {
                                // The regular-season career checks use CareerStats and follow the
                                // same rules as the CareerBowlStats checks above.
                                qual = p.CareerStats.Qualified;
                            }
                            else if (type == rushingType)
                            {
                                qual = p.CareerStats.RushingAttempts > rushYardsQualified;
                            }
                            else if (type == receivingType)
                            {
                                qual = p.CareerStats.Catches > receptionsQualified;
                            }
                            else if (type == defenseType)
                            {
                                qual = p.CareerStats.Tackles > tacklesQualified;
                            }
                            else if (type == blockingType)
                            {
                                qual = p.CareerStats.Pancakes > pancakesQualified;
                            }
                            else if (type == returnsType)
                            {
                                qual = (p.CareerStats.PuntReturns + p.CareerStats.KickoffReturns) > returnsQualified;
                            }
                            else if (type == kickingType)
                            {
                                qual = (p.CareerStats.FGMade > kickingQualified || p.CareerStats.XPMade > extraPointsQualified || p.CareerStats.Punts > puntingQualified);
                            }
                        }

                        if (!qual)
                        {
                            // Skipping here means no row is created and the team test is never
                            // reached for this player.
                            continue;
                        }
                    }

                    // A TeamID of 0 lists players from every team. Any other value keeps only
                    // players whose TeamID currently equals it.
                    if (TeamID == 0)
                    {
                        // The row is created blank from retDT, so it carries this table's columns.
                        // It is passed to the player along with the category and both flags, and
                        // the filled row is added to the table.
                        retDT.Rows.Add(p.PlayerStatDataRow(retDT.NewRow(), type, Historical, Playoffs));
                    }
                    else if (p.TeamID == TeamID)
                    {
                        retDT.Rows.Add(p.PlayerStatDataRow(retDT.NewRow(), type, Historical, Playoffs));
                    }
                }
            }
            else
            {
                // stats
                List<Player> ps = AllActivePlayers.Where(filter.OfPosition).ToList();

                // As in the Historical branch, the played filter runs before the thresholds so
                // they reflect only players who passed it.
                if (MustPassFilter)
                {
                    ps = ps.Where(ActionSequenceBuilder.HasPlayed).ToList();
                }

                if (conf != null)
                {
                    ps = ps.Where(filter.InConference).ToList();
                }

                // Here Playoffs chooses PlayoffStats over SeasonStats, for both the thresholds and
                // the per-player checks.
                if (Playoffs)
                {
                    // qualified
                    if (FilterQualified && ps.Count > 0)
                    {
                        // The cutoff rule is the same, applied to PlayoffStats. For example, a
                        // leader with 12 catches gives (int)7.2 = 7, so 8 or more catches are
                        // needed.
                        rushYardsQualified = (int)(ps.Max(a => a.PlayoffStats.RushingAttempts) * 0.6); // MARK: MAGIC NUMBER
                        receptionsQualified = (int)(ps.Max(a => a.PlayoffStats.Catches) * 0.6); // MARK: MAGIC NUMBER
                        tacklesQualified = (int)(ps.Max(a => a.PlayoffStats.Tackles) * 0.6); // MARK: MAGIC NUMBER
                        pancakesQualified = (int)(ps.Max(a => a.PlayoffStats.Pancakes) * 0.6); // MARK: MAGIC NUMBER
                        returnsQualified = (int)(ps.Max(a => a.PlayoffStats.PuntReturns + a.PlayoffStats.KickoffReturns) * 0.6); // MARK: MAGIC NUMBER
                        kickingQualified = (int)(ps.Max(a => a.PlayoffStats.FGMade) * 0.6); // MARK: MAGIC NUMBER
                        extraPointsQualified = (int)(ps.Max(a => a.PlayoffStats.XPMade) * 0.6); // MARK: MAGIC NUMBER
                        puntingQualified = (int)(ps.Max(a => a.PlayoffStats.Punts) * 0.6); // MARK: MAGIC NUMBER
                    }
                }
                else
                {
                    // qualified
                    if (FilterQualified && ps.Count > 0)
                    {
                        // These thresholds are built from SeasonStats over the same filtered list,
                        // before any team filtering.
                        rushYardsQualified = (int)(ps.Max(a => a.SeasonStats.RushingAttempts) * 0.6); // MARK: MAGIC NUMBER
                        receptionsQualified = (int)(ps.Max(a => a.SeasonStats.Catches) * 0.6); // MARK: MAGIC NUMBER
                        tacklesQualified = (int)(ps.Max(a => a.SeasonStats.Tackles) * 0.6); // MARK: MAGIC NUMBER
                        pancakesQualified = (int)(ps.Max(a => a.SeasonStats.Pancakes) * 0.6); // MARK: MAGIC NUMBER
                        returnsQualified = (int)(ps.Max(a => a.SeasonStats.PuntReturns + a.SeasonStats.KickoffReturns) * 0.6); // MARK: MAGIC NUMBER
                        kickingQualified = (int)(ps.Max(a => a.SeasonStats.FGMade) * 0.6); // MARK: MAGIC NUMBER
                        extraPointsQualified = (int)(ps.Max(a => a.SeasonStats.XPMade) * 0.6); // MARK: MAGIC NUMBER
                        puntingQualified = (int)(ps.Max(a => a.SeasonStats.Punts) * 0.6); // MARK: MAGIC NUMBER
                    }
                }

                foreach (Player p in ps)
                {
                    if (FilterQualified)
                    {
                        bool qual = true;
                        if (Playoffs)
                        {
                            if (type == passingType)
                            {
                                // Passing again defers to the stat object's own Qualified flag,
                                // here on PlayoffStats.
                                qual = p.PlayoffStats.Qualified;
                            }
                            else if (type == rushingType)
                            {
                                qual = p.PlayoffStats.RushingAttempts > rushYardsQualified;
                            }
                            else if (type == receivingType)
                            {
                                qual = p.PlayoffStats.Catches > receptionsQualified;
                            }
                            else if (type == defenseType)
                            {
                                qual = p.PlayoffStats.Tackles > tacklesQualified;
                            }
                            else if (type == blockingType)
                            {
                                qual = p.PlayoffStats.Pancakes > pancakesQualified;
                            }
                            else if (type == returnsType)
                            {
                                qual = (p.PlayoffStats.PuntReturns + p.PlayoffStats.KickoffReturns) > returnsQualified;
                            }
                            else if (type == kickingType)
                            {
                                qual = (p.PlayoffStats.FGMade > kickingQualified || p.PlayoffStats.XPMade > extraPointsQualified || p.PlayoffStats.Punts > puntingQualified);
                            }
                        }
                        else
                        {
                            if (type == passingType)
                            {
                                // Regular-season checks read SeasonStats with the same
                                // strictly-greater rule used elsewhere.
                                qual = p.SeasonStats.Qualified;
                            }
                            else if (type == rushingType)
                            {
                                qual = p.SeasonStats.RushingAttempts > rushYardsQualified;
                            }
                            else if (type == receivingType)
                            {
                                qual = p.SeasonStats.Catches > receptionsQualified;
                            }
                            else if (type == defenseType)
                            {
                                qual = p.SeasonStats.Tackles > tacklesQualified;
                            }
                            else if (type == blockingType)
                            {
                                qual = p.SeasonStats.Pancakes > pancakesQualified;
                            }
                            else if (type == returnsType)
                            {
                                qual = (p.SeasonStats.PuntReturns + p.SeasonStats.KickoffReturns) > returnsQualified;
                            }
                            else if (type == kickingType)
                            {
                                qual = (p.SeasonStats.FGMade > kickingQualified || p.SeasonStats.XPMade > extraPointsQualified || p.SeasonStats.Punts > puntingQualified);
                            }
                        }

                        if (!qual)
                        {
                            continue;
                        }
                    }

                    // This branch applies the same team rule: 0 means all teams, otherwise only an
                    // exact TeamID match.
                    if (TeamID == 0)
                    {
                        retDT.Rows.Add(p.PlayerStatDataRow(retDT.NewRow(), type, Historical, Playoffs));
                    }
                    else if (p.TeamID == TeamID)
                    {
                        retDT.Rows.Add(p.PlayerStatDataRow(retDT.NewRow(), type, Historical, Playoffs));
                    }
                }
            }

            // When no player passes, the table is still returned with its full column set and zero
            // rows.
            return retDT;
        }
    }
}
