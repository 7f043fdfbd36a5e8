/*
 * Declares the enumerations the simulation uses for bowls, formations, game and league settings,
 * player positions and coin-toss results; several give a second name to an existing value.
 */
namespace FootballSim.Enums
{
    public enum BowlType { Regular, QuarterFinal, SemiFinal, Championship }

    public enum Formation
    {
        Kickoff, KickoffReturn, Punt, PuntReturn, FG, FGDefense,
        ProSet, IFormation, Spread, QB, Shotgun, TwoTE,
        D335, D335Wide, D335Soft, D43, D43Over, D43Under, D43Wide,
        D34, D34Over, D34Under, D34Wide, NickelOff, NickelWide, Nickel,
        Dime, DimePrevent, DimePress
    }

    /// <summary>
    /// Regular is a second name for RegularSeason, so both are 0 and compare equal, and Exhibition
    /// after it is 1.
    /// </summary>
    public enum GameType { RegularSeason, Regular = RegularSeason, Exhibition, SeniorBowl, FreshmanBowl, BowlGame, ConferenceChampionship }

    public enum HtmlOutputType { }

    public enum InterviewStatus { NotScheduled, Scheduled, Completed }

    /// <summary>
    /// Tails, Home and Away reuse Kick, Receive and Defer (1, 2, 3), so ToString on these values
    /// may give either name.
    /// </summary>
    public enum KickoffChoice { None, Kick, Receive, Defer, Tails = Kick, Home = Receive, Away = Defer }

    public enum LeagueFormat { Conferences }

    public enum LeagueState { RegularSeason, EndOfYearAwards }

    public enum LeagueType { Practice, Standard, Career }

    public enum MessageType { EMail, PlayerHistory }

    /// <summary>
    /// TwoPoints equals Standard (1), so code cannot tell the two apart.
    /// </summary>
    public enum OvertimeFormat { Off, Standard, SuddenDeath, TwoPoints = Standard }

    public enum PlayerImportType { NAME_RATING }

    public enum PlayerTraits { }

    public enum PlayerType { None, AFLImport, LNSImport }

    public enum PlayStyle { }

    public enum Position { QB, RB, FB, TE, WR, T, G, C, K, P, DT, DE, LB, CB, FS, SS, CFB, CFB20, CFB30, OLI, DLI }

    public enum RecordType { Game, Playoff }

    public enum ScenarioType { Normal, ShortYardage, LongYardage, GoalLine, TwoMinute }

    public enum Streaks { ConsecutiveCompletions, ConsecutivePassesNoInt }

    public enum Tempo { }

    /// <summary>
    /// Team_Kicks_Away and Team_Receives_From hold the same values as HomeWon and AwayWon, 1 and 2.
    /// </summary>
    public enum TossOutcome { None, HomeWon, AwayWon, Team_Kicks_Away = HomeWon, Team_Receives_From = AwayWon }
}
