public static partial class GameResultProcessor
{
    public static int FirstDownLine;

    /// <summary>
    /// BallOutOfBounds is set to true at the start of every quarter and overtime period, and after
    /// each timeout or substitution, so the next play begins with the flag on.
    /// </summary>
    public static bool BallOutOfBounds;

    /// <summary>
    /// CurrentQuarter holds 1 to 4 in regulation and 5 in every overtime period. CanEndGame treats
    /// any value from 5 up as overtime.
    /// </summary>
    public static int CurrentQuarter;

    public static bool SuppressStats;

    public static int LineOfScrimmage = 60;

    public static int ClockStepSize = 1;

    /// <summary>
    /// Each drive loop in PlayGame runs only while BaseYardLine is above zero. It is reset to 900
    /// at the start of every quarter and overtime period, so reaching zero ends the current quarter
    /// or period.
    /// </summary>
    public static int BaseYardLine = 900;

    /// <summary>
    /// previousBaseYardLine is reset to 900 together with BaseYardLine at each quarter and overtime
    /// start, so the two begin equal.
    /// </summary>
    private static int previousBaseYardLine = 900;

    /// <summary>
    /// The list is created with room for 11 players. The capacity is only an initial size and does
    /// not cap how many players the list can hold.
    /// </summary>
    public static System.Collections.Generic.List<FootballSim.Player> DefensivePlayers = new System.Collections.Generic.List<FootballSim.Player>(11);

    public static System.Collections.Generic.List<FootballSim.Player> OffensivePlayers = new System.Collections.Generic.List<FootballSim.Player>(11);

    /// <summary>
    /// None means no toss has been made yet. PrepareGameState rolls a new toss and choice whenever
    /// either this or OpeningChoice is None.
    /// </summary>
    public static FootballSim.Enums.TossOutcome CoinToss = FootballSim.Enums.TossOutcome.None;

    public static FootballSim.Enums.KickoffChoice OpeningChoice = FootballSim.Enums.KickoffChoice.None;

    /// <summary>
    /// OvertimeDecided ends the Standard overtime loop. It is set only when the first overtime team
    /// regains the ball after the other team's possession and the score is no longer tied.
    /// </summary>
    private static bool OvertimeDecided;

    /// <summary>
    /// OvertimeTeamPossessed is true while the first overtime team's possession in the current
    /// round is under way. It is cleared on the first play the other team has on offense.
    /// </summary>
    private static bool OvertimeTeamPossessed;

    /// <summary>
    /// OvertimeSecondPossessionDue becomes true once the other team has taken over in the current
    /// round. With OvertimeTeamPossessed false, it marks that the first team's next play on offense
    /// closes the round.
    /// </summary>
    private static bool OvertimeSecondPossessionDue;

    /// <summary>
    /// OvertimeRound is set to 1 in PrepareGameState. It rises by one each time a Standard overtime
    /// round ends tied after both teams have had the ball, and it keeps counting across overtime
    /// periods.
    /// </summary>
    public static int OvertimeRound;

    /// <summary>
    /// Team on offense right after TwoPointConversion starts a Standard overtime period; possession changes are
    /// judged against it.
    /// </summary>
    private static int OvertimeFirstTeamId;

    /// <summary>
    /// IsEligiblePlayer is the filter for the away-team stats loop. It is built from HasNoGameStats
    /// on the first call and kept in this static field for every later game.
    /// </summary>
    private static System.Func<FootballSim.Player, bool> IsEligiblePlayer;

    /// <summary>
    /// Returns true before quarter 5 and whenever the score is tied, even in overtime. In overtime
    /// with unequal scores it returns false under SuddenDeath. Under Standard it returns false only
    /// in the one case below. Every other case returns true.
    /// </summary>
    public static bool CanEndGame(FootballSim.Game game)
    {
        if (CurrentQuarter < 5)
        {
            return true;
        }

        if (CurrentQuarter > 4 && game.HomeScore != game.AwayScore)
        {
            if (GameContext.CurrentLeague.LeagueOvertimeFormat == FootballSim.Enums.OvertimeFormat.SuddenDeath)
            {
                return false;
            }

            // Standard overtime returns false only when all of these hold: the first overtime team
            // is on offense again, the other team has had its turn (OvertimeSecondPossessionDue
            // true, OvertimeTeamPossessed false), and the score differs. This is the same state in
            // which PlayGame's Standard loop sets OvertimeDecided. Example: the first team scores
            // 7, the other team answers 3, and the first team gets the ball back, which gives
            // false.
            if (GameContext.CurrentLeague.LeagueOvertimeFormat == FootballSim.Enums.OvertimeFormat.Standard && game.OffensiveTeam.TeamID == OvertimeFirstTeamId && !OvertimeTeamPossessed && OvertimeSecondPossessionDue
                && System.Math.Abs(game.HomeScore - game.AwayScore) > 0)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// PrepareGameState gets both teams and their players ready and returns false to stop PlayGame
    /// before any play. That happens when the ehx/ehg check fails or no league is loaded. On
    /// success the players are reset, stats and play text are emptied, teams are dressed, and
    /// missing stats records are created. CPU playcalling preferences are cleared and the coin toss
    /// is settled.
    /// </summary>
    private static bool PrepareGameState(FootballSim.Game game)
    {
        // When ehx is false and ehg holds three or more Schedules, the text from StringLookup.fya
        // is shown and preparation fails. A null ehg lets the check pass.
        if (!GameContext.ehx && (GameContext.ehg != null && GameContext.ehg.Schedules.Count >= 3))
        {
            string message = StringLookup.fya(661703961);
            System.Windows.Forms.MessageBox.Show(message);
            return false;
        }

        if (GameContext.CurrentLeague == null)
        {
            return false;
        }

        if (GameContext.CurrentLeague.LoggedIn)
        {
            // A new ExportKey is made for each prepared game, but only while the league is logged
            // in.
            GameContext.CurrentLeague.ExportKey = System.Guid.NewGuid();
        }

        // Roster cuts run only for regular season, bowl and conference championship games. Every
        // other game type keeps its rosters as they are.
        if (game.GameType == FootballSim.Enums.GameType.RegularSeason || game.GameType == FootballSim.Enums.GameType.BowlGame
            || game.GameType == FootballSim.Enums.GameType.ConferenceChampionship)
        {
            GameContext.CurrentLeague.RunRosterCuts(game.HomeTeam, false);
            GameContext.CurrentLeague.RunRosterCuts(game.AwayTeam, false);
        }

        OvertimeRound = 1;
        game.HomeTeam.ResetInvalidDepthCharts();
        game.AwayTeam.ResetInvalidDepthCharts();
        game.HomeTeam.PlayerList = null;
        game.AwayTeam.PlayerList = null;
        if (game.HomeTeam.PlayerList != null)
        {
            game.HomeTeam.PlayerList.Clear();
        }

        if (game.AwayTeam.PlayerList != null)
        {
            game.AwayTeam.PlayerList.Clear();
        }

        // After the reset, an injury severity above 0 and other than 100 drops by the result of
        // RandomInt(0, 3). Math.Max floors the amount taken off at zero, so severity is never
        // raised by this step. Example: severity 10 with a roll of 2 becomes 8.
        foreach (FootballSim.Player p in game.HomeTeam.Players)
        {
            p.ResetForGame();
            if (p.InjurySeverity > 0 && p.InjurySeverity != 100)
            {
                p.InjurySeverity -= System.Math.Max(ActionSequenceBuilder.RandomInt(0, 3), 0);
            }
        }

        foreach (FootballSim.Player p in game.AwayTeam.Players)
        {
            p.ResetForGame();
            if (p.InjurySeverity > 0 && p.InjurySeverity != 100)
            {
                p.InjurySeverity -= System.Math.Max(ActionSequenceBuilder.RandomInt(0, 3), 0);
            }
        }

        // Play-by-play text and the last play description are emptied and game stats are cleared
        // before the teams are dressed.
        GameContext.PlayByPlay = System.String.Empty;
        GameContext.LastPlayDescription = System.String.Empty;
        game.ClearStats();
        DressTeam(game.HomeTeam);
        DressTeam(game.AwayTeam);

        // Only home players without GameStats get a new record, tagged with HomeTeamID; players
        // who already have one keep it. Exhibition stats are filed under week NumberofWeeks + 2,
        // Senior Bowl stats under NumberofWeeks + 1, and every other type under CurrentWeek.
        // Example: with NumberofWeeks 15, an exhibition is week 17.
        foreach (FootballSim.Player p in System.Linq.Enumerable.Where(game.HomeTeam.Players, player => player.GameStats == null))
        {
            switch (game.GameType)
            {
                case FootballSim.Enums.GameType.Exhibition:
                    FootballSim.PlayerStats exhibitionStats = new FootballSim.PlayerStats(
                        GameContext.CurrentLeague.CurrentSeason, GameContext.CurrentLeague.NumberofWeeks + 2, p.PlayerID);
                    exhibitionStats.Team = game.HomeTeamID;
                    p.GameStats = exhibitionStats;
                    break;
                case FootballSim.Enums.GameType.SeniorBowl:
                    FootballSim.PlayerStats seniorBowlStats = new FootballSim.PlayerStats(
                        GameContext.CurrentLeague.CurrentSeason, GameContext.CurrentLeague.NumberofWeeks + 1, p.PlayerID);
                    seniorBowlStats.Team = game.HomeTeamID;
                    p.GameStats = seniorBowlStats;
                    break;
                default:
                    FootballSim.PlayerStats weekStats = new FootballSim.PlayerStats(
                        GameContext.CurrentLeague.CurrentSeason, GameContext.CurrentLeague.CurrentWeek, p.PlayerID);
                    weekStats.Team = game.HomeTeamID;
                    p.GameStats = weekStats;
                    break;
            }
        }

        if (IsEligiblePlayer == null)
        {
            IsEligiblePlayer = new System.Func<FootballSim.Player, bool>(HasNoGameStats);
        }

        // Away players pass through IsEligiblePlayer and get the same week rules as the home side,
        // tagged with AwayTeamID instead.
        foreach (FootballSim.Player p in System.Linq.Enumerable.Where(game.AwayTeam.Players, IsEligiblePlayer))
        {
            switch (game.GameType)
            {
                case FootballSim.Enums.GameType.Exhibition:
                    FootballSim.PlayerStats exhibitionStats = new FootballSim.PlayerStats(
                        GameContext.CurrentLeague.CurrentSeason, GameContext.CurrentLeague.NumberofWeeks + 2, p.PlayerID);
                    exhibitionStats.Team = game.AwayTeamID;
                    p.GameStats = exhibitionStats;
                    break;
                case FootballSim.Enums.GameType.SeniorBowl:
                    FootballSim.PlayerStats seniorBowlStats = new FootballSim.PlayerStats(
                        GameContext.CurrentLeague.CurrentSeason, GameContext.CurrentLeague.NumberofWeeks + 1, p.PlayerID);
                    seniorBowlStats.Team = game.AwayTeamID;
                    p.GameStats = seniorBowlStats;
                    break;
                default:
                    FootballSim.PlayerStats weekStats = new FootballSim.PlayerStats(
                        GameContext.CurrentLeague.CurrentSeason, GameContext.CurrentLeague.CurrentWeek, p.PlayerID);
                    weekStats.Team = game.AwayTeamID;
                    p.GameStats = weekStats;
                    break;
            }
        }

        // For CPU-run teams, both defensive and offensive playcalling preferences are cleared
        // before the game. Teams not run by the CPU keep theirs.
        if (game.HomeTeam.CPURun)
        {
            game.HomeTeam.DefensivePlaycallingPreferences.Clear();
        }

        if (game.HomeTeam.CPURun)
        {
            game.HomeTeam.OffensivePlaycallingPreferences.Clear();
        }

        if (game.AwayTeam.CPURun)
        {
            game.AwayTeam.DefensivePlaycallingPreferences.Clear();
        }

        if (game.AwayTeam.CPURun)
        {
            game.AwayTeam.OffensivePlaycallingPreferences.Clear();
        }

        // When called from PlayGame, both values are None here, so a toss is always rolled. A toss
        // roll above 50 gives HomeWon, otherwise AwayWon. A choice roll above 65 gives Kick,
        // otherwise Defer. Example: rolls of 50 and 66 give AwayWon with Kick. These rolls never
        // produce Receive.
        if (CoinToss == FootballSim.Enums.TossOutcome.None || OpeningChoice == FootballSim.Enums.KickoffChoice.None)
        {
            int tossRoll = ActionSequenceBuilder.RandomInt(1, 100);
            int choiceRoll = ActionSequenceBuilder.RandomInt(1, 100);
            CoinToss = tossRoll > 50 ? FootballSim.Enums.TossOutcome.HomeWon : FootballSim.Enums.TossOutcome.AwayWon;
            OpeningChoice = choiceRoll > 65 ? FootballSim.Enums.KickoffChoice.Kick : FootballSim.Enums.KickoffChoice.Defer;
        }

        return true;
    }

    /// <summary>
    /// PlayGame prepares the game, then runs four quarters, each a drive loop of play calls and
    /// play resolution. While the score is tied it then plays overtime in the league's format, and
    /// finally applies the result. It returns early if no league is loaded or PrepareGameState
    /// fails, and it throws if the score is still tied after everything.
    /// </summary>
    public static void PlayGame(FootballSim.Game game)
    {
        // Clearing both toss values here makes PrepareGameState roll a new toss and choice for
        // every game played.
        CoinToss = FootballSim.Enums.TossOutcome.None;
        OpeningChoice = FootballSim.Enums.KickoffChoice.None;
        if (GameContext.CurrentLeague == null)
        {
            return;
        }

        if (!PrepareGameState(game))
        {
            return;
        }

        // Both sides start with CallPlays off, so the drive loop calls SelectPlayer for each side
        // until a team's CallPlays is turned on.
        game.HomeTeam.CallPlays = false;
        game.AwayTeam.CallPlays = false;

        // BEGIN Quarter Loop

        for (int quarter = 1; quarter <= 4; quarter++)
        {
            // Each quarter restarts BaseYardLine at 900 so its drive loop can run, and sets
            // BallOutOfBounds for the opening play.
            BaseYardLine = 900;
            previousBaseYardLine = 900;
            BallOutOfBounds = true;
            CurrentQuarter = quarter;
            // Each quarter gets a fresh marker entry in GamePlayData, labelled through
            // UpdateEndOfPlayData.
            FootballSim.PlayData quarterStart = new FootballSim.PlayData();
            switch (quarter)
            {
                case 1:
                    // The marker is added before UpdateEndOfPlayData so it is already in GamePlayData when UpdateEndOfPlayData
                    // gets it.
                    game.GamePlayData.Add(quarterStart);
                    UpdateEndOfPlayData(game, StringLookup.Get(661671770), true, quarterStart, 0, false);
                    break;
                case 2:
                    game.GamePlayData.Add(quarterStart);
                    UpdateEndOfPlayData(game, StringLookup.Get(661671742), true, quarterStart, 0, false);
                    break;
                case 3:
                    game.GamePlayData.Add(quarterStart);
                    UpdateEndOfPlayData(game, StringLookup.Get(661671699), true, quarterStart, 0, false);
                    break;
                case 4:
                    game.GamePlayData.Add(quarterStart);
                    UpdateEndOfPlayData(game, StringLookup.Get(661671671), true, quarterStart, 0, false);
                    break;
                default:
                    game.GamePlayData.Add(quarterStart);
                    break;
            }

            // Only quarters 1 and 3 restore energy and choose the offense; quarters 2 and 4 go
            // straight into the drive loop with the current offense.
            if (quarter == 1)
            {
                // Energy becomes 100 minus injury severity, capped at 100 by Math.Min. Example:
                // severity 25 gives 75, severity 100 gives 0, and a negative severity still gives
                // 100.
                foreach (FootballSim.Player p in System.Linq.Enumerable.Concat(game.HomeTeam.Players, game.AwayTeam.Players))
                {
                    p.Energy = System.Math.Min(100, 100 - p.InjurySeverity);
                }

                // Each toss and choice pair picks the side on offense before setDownAndDistance runs. Receive and
                // Defer send the toss winner to offense here; Kick sends the other team.
                if (CoinToss == FootballSim.Enums.TossOutcome.HomeWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Defer)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.HomeWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Receive)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.HomeWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Kick)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.AwayWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Defer)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.AwayWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Receive)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.AwayWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Kick)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                // setDownAndDistance runs only after both the offense and the defense have been
                // assigned.
                setDownAndDistance(game);
            }
            else if (quarter == 3)
            {
                foreach (FootballSim.Player player in System.Linq.Enumerable.Concat(game.HomeTeam.Players, game.AwayTeam.Players))
                {
                    player.Energy = System.Math.Min(100, 100 - player.InjurySeverity);
                }

                // Each choice puts the opposite side on offense in the third quarter from the
                // first quarter.
                if (CoinToss == FootballSim.Enums.TossOutcome.HomeWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Defer)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.HomeWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Kick)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.HomeWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Receive)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.AwayWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Defer)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.AwayWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Kick)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinToss == FootballSim.Enums.TossOutcome.AwayWon && OpeningChoice == FootballSim.Enums.KickoffChoice.Receive)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                // Timeouts are reset to three for each team here, at the start of the third
                // quarter only.
                game.HomeTimeOuts = 3;
                game.AwayTimeOuts = 3;
                setDownAndDistance(game);
            }

            // BEGIN Drive Loop
            while (BaseYardLine > 0)
            {
                // getPlayCall supplies the default plays, which are used unless a human submits a play.
                FootballSim.Play offensivePlay = getPlayCall(game, StringLookup.Get(661701652));
                FootballSim.Play defensivePlay = getPlayCall(game, StringLookup.Get(661701638));
                // Offense is settled first and then defense. A side with CallPlays on is asked
                // through GameScreen and the loop waits for it; otherwise SelectPlayer runs for
                // that side.
                if (game.OffensiveTeam.CallPlays)
                {
                    GameContext.GameScreen.QueryPlayCall(game.OffensiveTeam, StringLookup.Get(661701652));
                    // Pumps the UI message loop until a play is submitted or play calling is
                    // turned off. If it is turned off, the default from getPlayCall stays in use.
                    while (GameContext.GameScreen.LastQuery() == null && game.OffensiveTeam.CallPlays)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // LastQuery is read again because the wait can also end when CallPlays is
                    // switched off with no play submitted.
                    if (GameContext.GameScreen.LastQuery() != null)
                    {
                        offensivePlay = GameContext.GameScreen.LastQuery();
                    }
                }
                else
                {
                    SelectPlayer(game, StringLookup.Get(661701652));
                }

                // The defense goes through the same query and wait as the offense, only after the
                // offensive play is settled.
                if (game.DefensiveTeam.CallPlays)
                {
                    GameContext.GameScreen.QueryPlayCall(game.DefensiveTeam, StringLookup.Get(661701638));
                    while (GameContext.GameScreen.LastQuery() == null && game.DefensiveTeam.CallPlays)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }

                    if (GameContext.GameScreen.LastQuery() != null)
                    {
                        defensivePlay = GameContext.GameScreen.LastQuery();
                    }
                }
                else
                {
                    SelectPlayer(game, StringLookup.Get(661701638));
                }

                // In regulation updateGameStatus runs after both plays are chosen; in overtime it runs before
                // getPlayCall, and no human play-calling wait is offered.
                updateGameStatus(game);
                string playType;
                // Only the offensive play's Type picks the action; the defensive play is just
                // passed to ResolvePlay or ResolvePlay2. A null Type, or a Type matching none of
                // the four StringLookup values, does nothing, and the loop asks for plays again.
                if ((playType = offensivePlay.Type) != null)
                {
                    if (!(playType == StringLookup.Get(661671636)))
                    {
                        if (playType == StringLookup.Get(661671647))
                        {
                            ResolvePlay(game, offensivePlay, defensivePlay);
                            // The newest GamePlayData entry is handed to putLastPlayDescriptions;
                            // the quarter marker means the list is not empty when the quarter
                            // began.
                            putLastPlayDescriptions(game, System.Linq.Enumerable.Last(game.GamePlayData));
                        }
                        else
                        {
                            if (playType == StringLookup.Get(661668220))
                            {
                                // After callTimeout or callSubstitution, BallOutOfBounds is set, so the next play
                                // starts with the flag on.
                                callTimeout(game);
                                BallOutOfBounds = true;
                            }
                            else
                            {
                                if (playType == StringLookup.Get(661668197))
                                {
                                    callSubstitution(game);
                                    BallOutOfBounds = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        ResolvePlay2(game, offensivePlay, defensivePlay);
                        putLastPlayDescriptions(game, System.Linq.Enumerable.Last(game.GamePlayData));
                    }
                }
            }

            // END Drive Loop
        }

        // END Quarter Loop
        if (game.HomeScore == game.AwayScore)
        {
            // A tie after four quarters goes to overtime in the league's format. A league whose
            // format is neither SuddenDeath nor Standard skips both blocks and reaches the tie
            // check at the end.
            if (GameContext.CurrentLeague.LeagueOvertimeFormat == FootballSim.Enums.OvertimeFormat.SuddenDeath)
            {
                // Each pass is a new overtime period with its own marker and setDownAndDistance start. The inner
                // loop also stops as soon as the score changes, so an unequal score ends sudden
                // death.
                while (game.HomeScore == game.AwayScore)
                {
                    // Each sudden-death period restarts BaseYardLine at 900 and sets
                    // CurrentQuarter to 5, which CanEndGame reads as overtime.
                    BaseYardLine = 900;
                    previousBaseYardLine = 900;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    FootballSim.PlayData overtimeStart = new FootballSim.PlayData();
                    game.GamePlayData.Add(overtimeStart);
                    UpdateEndOfPlayData(game, StringLookup.Get(661671585), true, overtimeStart, 0, false);
                    setDownAndDistance(game);
                    // BEGIN Ovtertime Loop
                    while (BaseYardLine > 0 && game.HomeScore == game.AwayScore)
                    {
                        // SelectPlayer is not called in overtime. The play-type dispatch that
                        // follows matches regulation's, so any change to one must be repeated in
                        // each overtime loop.
                        updateGameStatus(game);
                        FootballSim.Play offensivePlay = getPlayCall(game, StringLookup.Get(661701652));
                        FootballSim.Play defensivePlay = getPlayCall(game, StringLookup.Get(661701638));
                        string playType;
                        if ((playType = offensivePlay.Type) != null)
                        {
                            if (!(playType == StringLookup.Get(661671636)))
                            {
                                if (playType == StringLookup.Get(661671647))
                                {
                                    ResolvePlay(game, offensivePlay, defensivePlay);
                                    putLastPlayDescriptions(game, System.Linq.Enumerable.Last(game.GamePlayData));
                                }
                                else
                                {
                                    if (playType == StringLookup.Get(661668220))
                                    {
                                        callTimeout(game);
                                        BallOutOfBounds = true;
                                    }
                                    else
                                    {
                                        if (playType == StringLookup.Get(661668197))
                                        {
                                            callSubstitution(game);
                                            BallOutOfBounds = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ResolvePlay2(game, offensivePlay, defensivePlay);
                                putLastPlayDescriptions(game, System.Linq.Enumerable.Last(game.GamePlayData));
                            }
                        }
                    }
                }
            }

            // END Overtime Loop
            // END Ovtertime Loop
            if (GameContext.CurrentLeague.LeagueOvertimeFormat == FootballSim.Enums.OvertimeFormat.Standard)
            {
                // Standard overtime repeats periods until OvertimeDecided is set. Each inner loop
                // ends either through the break below or when BaseYardLine reaches zero, and the
                // latter starts a new period with a new TwoPointConversion call and a newly
                // recorded first team.
                OvertimeDecided = false;
                while (!OvertimeDecided)
                {
                    // Each period starts with the first team marked as holding the ball and no
                    // second possession owed.
                    OvertimeTeamPossessed = true;
                    OvertimeSecondPossessionDue = false;
                    BaseYardLine = 900;
                    previousBaseYardLine = 900;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    FootballSim.PlayData overtimeStart = new FootballSim.PlayData();
                    game.GamePlayData.Add(overtimeStart);
                    UpdateEndOfPlayData(game, StringLookup.Get(661671585), true, overtimeStart, 0, false);
                    TwoPointConversion(game);
                    OvertimeDecided = false;
                    // Recorded after TwoPointConversion so the comparisons below use whichever team TwoPointConversion put on
                    // offense.
                    OvertimeFirstTeamId = game.OffensiveTeam.TeamID;
                    while (BaseYardLine > 0 && !OvertimeDecided)
                    {
                        // This check runs before every play. Once the first team is on offense
                        // again after the other team's turn, any score difference ends overtime
                        // before that play is called. Example: if the first team scores 7 and the
                        // other team 3, the difference of 4 sets OvertimeDecided when the first
                        // team regains the ball.
                        if (game.OffensiveTeam.TeamID == OvertimeFirstTeamId && OvertimeSecondPossessionDue
                            && !OvertimeTeamPossessed && System.Math.Abs(game.HomeScore - game.AwayScore) > 0)
                        {
                            OvertimeDecided = true;
                            break;
                        }

                        // If the score is still tied at that same moment, a new round begins:
                        // OvertimeRound goes up and the flags return to their period-start values.
                        if (game.OffensiveTeam.TeamID == OvertimeFirstTeamId && OvertimeSecondPossessionDue
                            && !OvertimeTeamPossessed && System.Math.Abs(game.HomeScore - game.AwayScore) == 0)
                        {
                            OvertimeRound++;
                            OvertimeTeamPossessed = true;
                            OvertimeSecondPossessionDue = false;
                        }

                        // The first play with the other team on offense flips the flags, so the
                        // first team's next possession closes the round. Later plays of that drive
                        // find OvertimeTeamPossessed false and leave the flags as they are.
                        if (game.OffensiveTeam.TeamID != OvertimeFirstTeamId && OvertimeTeamPossessed)
                        {
                            OvertimeTeamPossessed = false;
                            OvertimeSecondPossessionDue = true;
                        }

                        updateGameStatus(game);
                        FootballSim.Play offensivePlay = getPlayCall(game, StringLookup.Get(661701652));
                        FootballSim.Play defensivePlay = getPlayCall(game, StringLookup.Get(661701638));
                        string playType;
                        if ((playType = offensivePlay.Type) != null)
                        {
                            if (!(playType == StringLookup.Get(661671636)))
                            {
                                if (playType == StringLookup.Get(661671647))
                                {
                                    ResolvePlay(game, offensivePlay, defensivePlay);
                                    putLastPlayDescriptions(game, System.Linq.Enumerable.Last(game.GamePlayData));
                                }
                                else
                                {
                                    if (playType == StringLookup.Get(661668220))
                                    {
                                        callTimeout(game);
                                        BallOutOfBounds = true;
                                    }
                                    else
                                    {
                                        if (playType == StringLookup.Get(661668197))
                                        {
                                            callSubstitution(game);
                                            BallOutOfBounds = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ResolvePlay2(game, offensivePlay, defensivePlay);
                                putLastPlayDescriptions(game, System.Linq.Enumerable.Last<FootballSim.PlayData>(game.GamePlayData));
                            }
                        }
                    }
                }
            }
        }

        // A score still tied here throws the exception, for example when the league's format is
        // neither SuddenDeath nor Standard. ApplyGameResults is therefore reached only with
        // unequal scores.
        if (game.HomeScore == game.AwayScore)
        {
            throw new System.Exception(StringLookup.Get(661671608));
        }

        ApplyGameResults(game);
    }
}
