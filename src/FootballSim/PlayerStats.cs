/*
 * Holds one stat line as flat integer counters; the rates and scores derived from them are
 * computed on each read, not stored. Counters start at zero, and the constructors set only the
 * identity fields and an empty championship-years string. Rates divide by attempts or games and
 * return 0 when that divisor is 0. Qualified decides eligibility for the passer rating lists.
 * Points weighs the counters into one total, and PerformanceDisplay picks which counters to show
 * from the player's position.
 */
using System;

namespace FootballSim
{
    /// <summary>
    /// One stat line. The same class serves a player's game, season, playoff and career lines and
    /// a team's season and bowl totals.
    /// </summary>
    [Serializable]
    public partial class PlayerStats
    {
        public PlayerStats()
        {
            // Starts as an empty string, not null, so the years text can be shown or appended to
            // without a null check.
            Championships_Years = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so lines made this way also get the empty
        /// championship-years string.
        /// </summary>
        public PlayerStats(int season, int week, int playerId) : this()
        {
            Season = season;
            Week = week;
            PlayerID = playerId;
        }

        public int Season { get; set; }
        public int Week { get; set; }
        public int PlayerID { get; set; }
        public int Team { get; set; }
        public int Games { get; set; }

        // Team record
        public int Wins { get; set; }
        public int Losses { get; set; }
        public int Ties { get; set; }
        public int PointsFor { get; set; }
        public int PointsAgainst { get; set; }
        public int PassingYardsAgainst { get; set; }
        public int RushingYardsAgainst { get; set; }
        public string BowlGame { get; set; }
        public int MadeBowlGame { get; set; }
        public int MadePlayoffs { get; set; }
        public int RegularBowlWins { get; set; }
        public int RegularBowlLosses { get; set; }
        public int QuarterFinalBowlWins { get; set; }
        public int QuarterFinalBowlLosses { get; set; }
        public int SemiFinalBowlWins { get; set; }
        public int SemiFinalBowlLosses { get; set; }
        public int ChampionshipBowlWins { get; set; }
        public int ChampionshipBowlLosses { get; set; }
        public int Championships { get; set; }
        public string Championships_Years { get; set; }
        /// <summary>
        /// Summed by AddGame but not by Add.
        /// </summary>
        public int PlayerOfGame { get; set; }
        /// <summary>
        /// Summed by Add along with the counting stats.
        /// </summary>
        public int PerformanceValue { get; set; }

        // Passing
        public int PassingAttempts { get; set; }
        public int PassingCompletions { get; set; }
        public int PassingYards { get; set; }
        public int PassingTouchdowns { get; set; }
        public int PassingInterceptions { get; set; }
        public int LongestPass { get; set; }
        public int Pass20 { get; set; }
        public int Pass40 { get; set; }
        public int WasSacked { get; set; }

        // Rushing
        public int RushingAttempts { get; set; }
        public int RushingYards { get; set; }
        public int RushingTouchdowns { get; set; }
        public int LongestRun { get; set; }
        public int Rush20 { get; set; }
        public int Rush40 { get; set; }
        public int Fumbles { get; set; }
        public int FumblesLost { get; set; }

        // Receiving
        public int Catches { get; set; }
        /// <summary>
        /// Another name for Catches; both read and write the same value.
        /// </summary>
        public int Receptions { get { return Catches; } set { Catches = value; } }
        public int ReceivingYards { get; set; }
        public int ReceivingTouchdowns { get; set; }
        public int LongestCatch { get; set; }
        public int Rec20 { get; set; }
        public int Rec40 { get; set; }
        public int DroppedPasses { get; set; }

        // Defense
        public int Tackles { get; set; }
        public int TacklesForLoss { get; set; }
        public int Sacks { get; set; }
        public int QBHits { get; set; }
        public int ForcedFumbles { get; set; }
        public int RecoveredFumbles { get; set; }
        public int PassesDefensed { get; set; }
        /// <summary>
        /// Another name for PassesDefensed, sharing its value.
        /// </summary>
        public int PassesDefended { get { return PassesDefensed; } set { PassesDefensed = value; } }
        public int Interceptions { get; set; }
        public int Safeties { get; set; }
        public int DefensiveTouchdowns { get; set; }
        public int BlockedPunt { get; set; }
        public int BlockedPAT { get; set; }
        public int BlockedFG { get; set; }

        // Blocking
        public int Pancakes { get; set; }
        public int SacksAllowed { get; set; }

        // Returns
        public int KickoffReturns { get; set; }
        public int KickoffReturnYards { get; set; }
        public int KickoffReturnTouchdowns { get; set; }
        public int PuntReturns { get; set; }
        public int PuntReturnYards { get; set; }
        public int PuntReturnTouchdowns { get; set; }

        // Kicking
        public int FGMade { get; set; }
        public int FGAttempted { get; set; }
        public int XPMade { get; set; }
        public int XPAttempted { get; set; }
        public int Punts { get; set; }
        public int PuntYards { get; set; }

        /// <summary>
        /// Scrimmage yards leave out passing, while TotalYards adds it. A quarterback with 250
        /// passing and 30 rushing yards has 30 scrimmage yards and 280 total.
        /// </summary>
        public int ScrimmageYards { get { return RushingYards + ReceivingYards; } }
        public int TotalYards { get { return PassingYards + RushingYards + ReceivingYards; } }
        /// <summary>
        /// Points returns an integer, so Score never has a fraction.
        /// </summary>
        public double Score { get { return Points(); } }

        /// <summary>
        /// Passer efficiency: (8.4 yards + 330 touchdowns + 100 completions - 200 interceptions)
        /// per attempt, 0 without an attempt.
        /// </summary>
        public double PassingRating
        {
            get
            {
                // With no attempts the rating is 0 instead of a division by zero.
                if (PassingAttempts == 0) return 0;
                // E.g. 20 of 30 for 250 yards, 2 TD and 1 INT gives (2100 + 660 + 2000 - 200) / 30
                // = 152.0.
                return Math.Round((8.4 * PassingYards + 330 * PassingTouchdowns + 100 * PassingCompletions - 200 * PassingInterceptions) / PassingAttempts, 1);
            }
        }

        /// <summary>
        /// A passer qualifies for the rating lists with 15 attempts per game played (a single
        /// game line counts as one game).
        /// </summary>
        public bool Qualified
        {
            // E.g. 3 games need 45 attempts. A line with 0 games is treated as one game, and a
            // line with no attempts never qualifies.
            get { return PassingAttempts > 0 && PassingAttempts >= 15 * Math.Max(1, Games); }
        }

        public double PointsForPerGame { get { return PerGame(PointsFor); } }
        public double PointsAgainstPerGame { get { return PerGame(PointsAgainst); } }
        public double PassingYardsPerGame { get { return PerGame(PassingYards); } }
        public double RushingYardsPerGame { get { return PerGame(RushingYards); } }
        public double YardsForPerGame { get { return PerGame(PassingYards + RushingYards); } }
        public double PassingYardsAgainstPerGame { get { return PerGame(PassingYardsAgainst); } }
        public double RushingYardsAgainstPerGame { get { return PerGame(RushingYardsAgainst); } }
        public double YardsAgainstPerGame { get { return PerGame(PassingYardsAgainst + RushingYardsAgainst); } }

        private double PerGame(int total)
        {
            // Averages over Games, rounded to one decimal, e.g. 70 points over 3 games gives 23.3.
            // With 0 games the result is 0.
            return Games == 0 ? 0 : Math.Round((double)total / Games, 1);
        }

        /// <summary>
        /// Performance points of the line: a point per 25 passing yards and per 10 rushing,
        /// receiving or punt yards, 6 per touchdown scored (4 thrown), 3 per field goal, 1 per extra point,
        /// tackle and pancake, 2 per sack, safety and fumble recovery, 3 per interception; 2 off per
        /// interception thrown and fumble lost.
        /// </summary>
        public int Points()
        {
            // Integer division truncates each yardage term on its own, so 249 passing yards give
            // 9. Rushing, receiving and punt yards are pooled first, so 55 + 48 gives 10 where
            // separate terms would give 5 + 4. A line of 250 passing yards, 2 TD thrown and 1 INT
            // scores 10 + 8 - 2 = 16.
            return PassingYards / 25 + PassingTouchdowns * 4 - PassingInterceptions * 2
                + (RushingYards + ReceivingYards + PuntYards) / 10 + (RushingTouchdowns + ReceivingTouchdowns + DefensiveTouchdowns + KickoffReturnTouchdowns + PuntReturnTouchdowns) * 6
                - FumblesLost * 2 + FGMade * 3 + XPMade + Tackles + Pancakes
                + (Sacks + Safeties + RecoveredFumbles) * 2 + Interceptions * 3;
        }

        /// <summary>
        /// The line as text for the player's position group, with his name in front when
        /// IncludeName is set.
        /// </summary>
        public string PerformanceDisplay(Player p, bool UsePlayerLink, bool IncludeName)
        {
            string line;
            // Branch order matters: the named skill and kicking positions are tested before
            // IsOffensivePosition. That test therefore only catches the remaining offensive spots,
            // which show blocking stats, and every other position gets the defensive line.
            if (p.Position == Enums.Position.QB)
                line = string.Format("{0}/{1}, {2} yds, {3} TD, {4} INT", PassingCompletions, PassingAttempts, PassingYards, PassingTouchdowns, PassingInterceptions);
            else if (p.Position == Enums.Position.RB || p.Position == Enums.Position.FB)
                line = string.Format("{0} car, {1} yds, {2} TD", RushingAttempts, RushingYards, RushingTouchdowns);
            else if (p.Position == Enums.Position.WR || p.Position == Enums.Position.TE)
                line = string.Format("{0} rec, {1} yds, {2} TD", Catches, ReceivingYards, ReceivingTouchdowns);
            else if (p.Position == Enums.Position.K)
                line = string.Format("{0}/{1} FG, {2}/{3} XP", FGMade, FGAttempted, XPMade, XPAttempted);
            else if (p.Position == Enums.Position.P)
                line = string.Format("{0} punts, {1} yds", Punts, PuntYards);
            else if (p.IsOffensivePosition)
                line = string.Format("{0} pancakes, {1} sacks allowed", Pancakes, SacksAllowed);
            else
                line = string.Format("{0} tkl, {1} TFL, {2} sacks, {3} INT", Tackles, TacklesForLoss, Sacks, Interceptions);
            // E.g. "J. Brown QB: 20/30, 250 yds, 2 TD, 1 INT". The name goes through
            // ShortNameWithLink, so it is a link only when one is asked for and a league is
            // loaded.
            return IncludeName ? p.ShortNameWithLink(UsePlayerLink) + " " + p.Position + ": " + line : line;
        }
    }
}
