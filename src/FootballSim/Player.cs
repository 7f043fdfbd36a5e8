/*
 * Models one player: his identity, his ratings and five stat lines, plus the text and table rows
 * built from them. The constructor creates the ratings holder and every stat line, so the
 * forwarding ratings and the stat readers never meet a null on a new player. New names and home
 * towns come from RandomName, which reads each list from the setup file once and then serves it
 * from a lock-guarded static cache shared by all players. Team-derived values are looked up
 * through the current league on every read. PlayerStatDataRow picks one stat line and writes it as
 * a row, with Ratio keeping empty denominators at 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;

namespace FootballSim
{
    [Serializable]
    public partial class Player
    {
        public Player()
        {
            // Attributes must be set before anything else, because Strength, Agility, Intelligence
            // and Hands read and write through it and would throw on a null holder.
            Attributes = new PlayerAttributes();
            // Each stat line is its own object, so adding a game to one never changes another.
            GameStats = new PlayerStats();
            SeasonStats = new PlayerStats();
            PlayoffStats = new PlayerStats();
            CareerStats = new PlayerStats();
            CareerBowlStats = new PlayerStats();
            Messages = new List<Message>();
            Awards = new List<string>();
        }

        /// <summary>The league setup file, which also holds the names and home towns new players are given.</summary>
        public static string SetupFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "League.xml");
        /// <summary>
        /// Maps a list name to its split entries. It is static, so one load serves every player,
        /// and it is only touched inside the lock in RandomName.
        /// </summary>
        private static readonly Dictionary<string, string[]> names = new Dictionary<string, string[]>();

        /// <summary>A name drawn from the setup file's FirstNames, LastNames or HomeTowns list.</summary>
        private static string RandomName(string list)
        {
            // The lock makes the look-up and the first load one step, so two threads asking for
            // the same list read the file once and never write the dictionary at the same time.
            lock (names)
            {
                string[] choices;
                if (!names.TryGetValue(list, out choices))
                {
                    var doc = new XmlDocument();
                    // The file is read only on the first request for each list, so changing
                    // SetupFile later does not reload lists already cached.
                    doc.Load(SetupFile);
                    // The root must have a child element of that name. A null separator splits on
                    // any whitespace and RemoveEmptyEntries drops the gaps, so "Jim  Bob\n Al"
                    // gives three names.
                    choices = doc.DocumentElement[list].InnerText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    names[list] = choices;
                }
                // The index comes from ActionSequenceBuilder.RandomNumber, called with 0 and the
                // index of the last entry.
                return choices[ActionSequenceBuilder.RandomNumber(0, choices.Length - 1)];
            }
        }

        public int PlayerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Enums.Position Position { get; set; }
        public int TeamID { get; set; }
        public int Age { get; set; }
        public string HomeTown { get; set; }
        /// <summary>Class year in school, 1 for a freshman; 0 before he enrolls.</summary>
        public int Year { get; set; }
        public int Experience { get; set; }
        public bool CurrentlyRedshirted { get; set; }
        public int InjurySeverity { get; set; }
        public int PlayerRating { get; set; }
        public int PlayerValue { get; set; }
        public int StarRating { get; set; }
        /// <summary>The player's place among recruits, 1 the best.</summary>
        public int CurrentRecruitingRank { get; set; }
        public int PromiseStatus { get; set; }
        public int TrainingCampGains { get; set; }
        public string LeavingOrRetiring { get; set; }
        public string LeavingTeamID { get; set; }
        public Enums.PlayerType professionaltype { get; set; }
        public List<Message> Messages { get; set; }
        public List<string> Awards { get; set; }

        public PlayerStats GameStats { get; set; }
        public PlayerStats SeasonStats { get; set; }
        public PlayerStats PlayoffStats { get; set; }
        public PlayerStats CareerStats { get; set; }
        public PlayerStats CareerBowlStats { get; set; }

        // Ratings; the four that the game engine reads live in Attributes.
        public PlayerAttributes Attributes { get; set; }
        /// <summary>
        /// These four only forward to Attributes, so reading a rating here or through Attributes
        /// gives the same value. The ratings from Arm onward are stored on the player itself.
        /// </summary>
        public int Strength { get { return Attributes.Strength; } set { Attributes.Strength = value; } }
        public int Agility { get { return Attributes.Agility; } set { Attributes.Agility = value; } }
        public int Intelligence { get { return Attributes.Intelligence; } set { Attributes.Intelligence = value; } }
        public int Hands { get { return Attributes.Hands; } set { Attributes.Hands = value; } }
        public int Arm { get; set; }
        public int Accuracy { get; set; }
        public int Tackling { get; set; }
        public int Speed { get; set; }
        public int PassBlocking { get; set; }
        public int RunBlocking { get; set; }
        public int KickDistance { get; set; }
        public int KickAccuracy { get; set; }
        public int Endurance { get; set; }

        /// <summary>The player's team in the current league, looked up by TeamID.</summary>
        public Team Team
        {
            // The lookup runs again on every read and returns null when no league is loaded.
            // Nothing is cached, so a changed TeamID takes effect at once.
            get { return GameContext.CurrentLeague == null ? null : GameContext.CurrentLeague.GetTeamByID(TeamID); }
        }

        public string TeamAbbreviation
        {
            // Gives an empty string whenever Team is null.
            get { return Team == null ? string.Empty : Team.Abbreviation; }
        }

        public int ConferenceID
        {
            get { return Team == null ? 0 : Team.ConferenceID; }
        }

        public bool IsOffensivePosition
        {
            get { return XmlValueReader.OffensivePositions.Contains(Position); }
        }

        public string PlayerName
        {
            // C# concatenation treats a null part as empty, so a player with no last name shows as
            // "Jim " with a trailing space.
            get { return FirstName + " " + LastName; }
        }

        public string ShortName
        {
            // Gives the initial and the last name, e.g. "Jim Brown" becomes "J. Brown". With no
            // first name, only the last name is shown.
            get { return (string.IsNullOrEmpty(FirstName) ? string.Empty : FirstName.Substring(0, 1) + ". ") + LastName; }
        }

        public string StarRatingDisplay
        {
            // Gives one asterisk per star, e.g. 3 gives "***". A negative rating is clamped to an
            // empty string instead of throwing.
            get { return new string('*', Math.Max(0, StarRating)); }
        }

        /// <summary>
        /// The class year as shown. A first-year player gets one of the two freshman texts that
        /// AwardsHTML picks freshmen by, the second while redshirted.
        /// </summary>
        public string DisplayYear
        {
            get
            {
                if (Year == 1)
                {
                    return StringLookup.Get(CurrentlyRedshirted ? 661661895 : 661661919);
                }
                // Every year except 1, including 0 before enrollment, is shown as its bare number.
                return DisplayYearShort;
            }
        }

        public string DisplayYearShort
        {
            // Invariant culture keeps the digits the same whatever the machine's locale.
            get { return Year.ToString(CultureInfo.InvariantCulture); }
        }

        public string ShortNameWithLink(bool usePlayerLink)
        {
            // Without a league there is no root to build the link from, so the plain short name is
            // used.
            if (!usePlayerLink || GameContext.CurrentLeague == null)
            {
                return ShortName;
            }
            // E.g. root "site/" and PlayerID 42 wrap "J. Brown" in a link to "site/Player42.html".
            return string.Format("<a href=\"{0}Player{1}.html\">{2}</a>", GameContext.CurrentLeague.GetRoot(), PlayerID, ShortName);
        }

        public string ShortNameForProBowl(bool usePlayerLink)
        {
            // E.g. "QB J. Brown (ABC)". The position prints as its enum name, and a player with no
            // team gets empty parentheses.
            return Position + " " + ShortNameWithLink(usePlayerLink) + " (" + TeamAbbreviation + ")";
        }

        /// <summary>
        /// Fills a stats table row: the six common columns, then the columns of the stat type in
        /// the order PlayerStatsToDataTable adds them. The line is the career (historical) or
        /// season one, its bowl or playoff twin when playoffs is set.
        /// </summary>
        public DataRow PlayerStatDataRow(DataRow row, string type, bool historical, bool playoffs)
        {
            PlayerStats s = historical ? (playoffs ? CareerBowlStats : CareerStats) : (playoffs ? PlayoffStats : SeasonStats);
            // If type matches none of the lookups below, values stays empty and only the six
            // common columns are filled.
            object[] values;
            // Percentages multiply the made count by 100 before dividing, e.g. 15 completions in
            // 24 attempts gives Ratio(1500, 24) = 62.5.
            if (type == StringLookup.Get(661701698))
                values = new object[] { s.PassingCompletions, s.PassingAttempts, s.PassingYards, Ratio(s.PassingCompletions * 100, s.PassingAttempts), s.LongestPass, s.PassingTouchdowns, s.PassingInterceptions,
                    Ratio(s.PassingYards, s.PassingAttempts), Ratio(s.PassingYards, s.PassingCompletions), Ratio(s.PassingYards, s.Games), Ratio(s.PassingTouchdowns * 100, s.PassingAttempts), Ratio(s.PassingInterceptions * 100, s.PassingAttempts), s.PassingRating };
            else if (type == StringLookup.Get(661701740))
                values = new object[] { s.RushingAttempts, s.RushingYards, s.RushingTouchdowns, Ratio(s.RushingYards, s.RushingAttempts), s.Rush20, s.Rush40, s.LongestRun, s.Fumbles };
            else if (type == StringLookup.Get(661701746))
                values = new object[] { s.Catches, s.ReceivingYards, Ratio(s.ReceivingYards, s.Catches), s.ReceivingTouchdowns, s.LongestCatch, s.Fumbles, s.Rec20, s.Rec40 };
            else if (type == StringLookup.Get(661701638))
                values = new object[] { s.Interceptions, s.Tackles, s.TacklesForLoss, s.Sacks, s.QBHits, s.ForcedFumbles, s.RecoveredFumbles, s.PassesDefensed, s.Safeties, s.DefensiveTouchdowns, s.BlockedPunt, s.BlockedFG };
            else if (type == StringLookup.Get(661701581))
                values = new object[] { s.KickoffReturns, s.KickoffReturnYards, s.KickoffReturnTouchdowns, Ratio(s.KickoffReturnYards, s.KickoffReturns), s.PuntReturns, s.PuntReturnYards, s.PuntReturnTouchdowns, Ratio(s.PuntReturnYards, s.PuntReturns) };
            else if (type == StringLookup.Get(661701676))
                values = new object[] { s.FGMade, s.FGAttempted, Ratio(s.FGMade * 100, s.FGAttempted), s.XPMade, s.XPAttempted, Ratio(s.XPMade * 100, s.XPAttempted), s.Punts, s.PuntYards, Ratio(s.PuntYards, s.Punts) };
            else if (type == StringLookup.Get(661701682))
                values = new object[] { s.Games, s.Fumbles, s.FumblesLost };
            else if (type == StringLookup.Get(661701652))
                values = new object[] { s.Pancakes, s.SacksAllowed };
            else
                values = new object[0];

            // The row must have the six common columns followed by at least as many columns as the
            // chosen type has values, in the same order, or the indexer throws or misplaces data.
            row[0] = PlayerID;
            row[1] = PlayerName;
            row[2] = Position.ToString();
            row[3] = Year;
            // Games comes from the chosen line, so a career row shows career games and a playoff
            // row shows playoff games.
            row[4] = s.Games;
            row[5] = TeamAbbreviation;
            for (int i = 0; i < values.Length; i++)
            {
                row[6 + i] = values[i];
            }
            return row;
        }

        private static double Ratio(int total, int count)
        {
            // A zero count gives 0 instead of an infinite or NaN result. Otherwise the quotient is
            // rounded to one decimal, e.g. 250 yards over 30 attempts gives 8.3.
            return count == 0 ? 0 : Math.Round((double)total / count, 1);
        }
    }

    /// <summary>
    /// Marked Serializable like Player, which holds one of these in Attributes.
    /// </summary>
    [Serializable]
    public class PlayerAttributes
    {
        public int Strength { get; set; }
        public int Agility { get; set; }
        public int Intelligence { get; set; }
        public int Hands { get; set; }
    }
}
