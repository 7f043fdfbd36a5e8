using System;
using System.Collections.Generic;
using System.Linq;
using FootballSim;
using Enums = FootballSim.Enums;

/// <summary>
/// The game's progress between the snaps: the clock, downs and distance, the spot, scores, kicks
/// and changes of possession, and the play-by-play. Spots count in thirds of a yard from the
/// offence's goal line (300 the goal line it attacks).
/// </summary>
public static partial class GameResultProcessor
{
    public static int CurrentDown;

    public static Enums.TossOutcome HomeSide
    {
        get { return CoinToss; }
        set { CoinToss = value; }
    }

    /// <summary>Where an overtime series starts: the defence's 25.</summary>
    private const int OvertimeSpot = 225;

    // What the last play scored, for CheckForGameplayImprovements to credit.
    private static bool touchdownScored;
    private static bool safetyScored;

    private static bool OvertimeSeries
    {
        get { return CurrentQuarter > 4 && GameContext.CurrentLeague.LeagueOvertimeFormat == Enums.OvertimeFormat.Standard; }
    }

    private static int Score(Game game, Team team)
    {
        return team == game.HomeTeam ? game.HomeScore : game.AwayScore;
    }

    private static void AddPoints(Game game, Team team, int points)
    {
        if (team == game.HomeTeam)
        {
            game.HomeScore += points;
        }
        else
        {
            game.AwayScore += points;
        }
    }

    /// <summary>The offence's side: the token PlayGame passes or SimulateGame's word.</summary>
    private static bool IsOffense(string side)
    {
        return side == StringLookup.Get(661701652) || side == "Offense";
    }

    private static void FirstDown()
    {
        CurrentDown = 1;
        FirstDownLine = Math.Min(300, LineOfScrimmage + 30);
    }

    private static void playWithRandomResult(Game game, string text, bool b1, PlayData play, int yards, bool b2) => UpdateEndOfPlayData(game, text, b1, play, yards, b2);

    /// <summary>
    /// Writes a play's (or a period marker's) description and yards into its record, with the
    /// situation at the snap. The flags are true and false at every call and change nothing.
    /// </summary>
    private static void UpdateEndOfPlayData(Game game, string text, bool b1, PlayData play, int yards, bool b2)
    {
        play.Description = text;
        play.Yards = yards;
        play.Quarter = CurrentQuarter;
        play.TimeLeft = Math.Max(0, previousBaseYardLine);
        play.Down = CurrentDown;
        play.Distance = (FirstDownLine - LineOfScrimmage) / 3;
        play.Spot = LineOfScrimmage;
    }

    private static void AddPlayDescription(Game game, string text, PlayData play)
    {
        play.Description = string.IsNullOrEmpty(play.Description) ? text : play.Description + " " + text;
    }

    /// <summary>Adds what follows a play (a kick, a score) to the last entry of the play-by-play.</summary>
    private static void Describe(Game game, string text)
    {
        AddPlayDescription(game, text, game.GamePlayData.Last());
    }

    /// <summary>An entry of its own in the play-by-play, for a call that is no play.</summary>
    private static void AddMarker(Game game, string text)
    {
        var marker = new PlayData { GameID = game.GameID, DisplayTeamID = game.OffensiveTeam.TeamID };
        game.GamePlayData.Add(marker);
        UpdateEndOfPlayData(game, text, true, marker, 0, false);
    }

    /// <summary>
    /// Shows the play: it becomes the last description and joins the game's play-by-play, and the
    /// game screen, when one is open, shows it and lets its events run.
    /// </summary>
    private static void putLastPlayDescriptions(Game game, PlayData play)
    {
        GameContext.LastPlayDescription = play.Description;
        GameContext.PlayByPlay += play.Description + Environment.NewLine;
        if (GameContext.GameScreen != null && !GameContext.GameScreen.IsDisposed)
        {
            GameContext.GameScreen.ShowPlay(game, play);
        }
    }

    /// <summary>
    /// The clock between the snaps: a stopped clock (a new period, out of bounds, an incompletion,
    /// a score, a timeout) loses only the step, a running one the huddle, 20 to 35 seconds, or 8
    /// to 15 in the two-minute drill.
    /// </summary>
    private static void updateGameStatus(Game game)
    {
        if (BallOutOfBounds)
        {
            BaseYardLine -= ClockStepSize;
        }
        else
        {
            BaseYardLine -= GetScenarioType(game) == Enums.ScenarioType.TwoMinute ? ActionSequenceBuilder.RandomInt(8, 15) : ActionSequenceBuilder.RandomInt(20, 35);
        }
    }

    /// <summary>The clock while the ball is live: n steps.</summary>
    private static void UpdateJumps(Game game, int n)
    {
        BaseYardLine -= n * ClockStepSize;
    }

    /// <summary>The offence's timeout: one of its three is charged; with none left the call is lost.</summary>
    private static void callTimeout(Game game)
    {
        bool home = game.OffensiveTeam == game.HomeTeam;
        if ((home ? game.HomeTimeOuts : game.AwayTimeOuts) == 0)
        {
            return;
        }
        if (home)
        {
            game.HomeTimeOuts--;
        }
        else
        {
            game.AwayTimeOuts--;
        }
        AddMarker(game, "Timeout " + game.OffensiveTeam.Name + ".");
    }

    /// <summary>
    /// The offence's substitution. The players of each snap come from the depth charts, so the
    /// changes made there play from the next snap; the call is recorded.
    /// </summary>
    private static void callSubstitution(Game game)
    {
        AddMarker(game, "Substitution " + game.OffensiveTeam.Name + ".");
    }

    /// <summary>Starts a half or a sudden-death period: the defence kicks off to the team put on offence, which then has first and ten.</summary>
    private static void setDownAndDistance(Game game)
    {
        KickOff(game, game.DefensiveTeam);
    }

    /// <summary>
    /// Starts a period of overtime series: a toss puts one team on offence at the defence's 25. From
    /// the third round on, the try after a touchdown must be for two points.
    /// </summary>
    private static void TwoPointConversion(Game game)
    {
        bool home = ActionSequenceBuilder.RandomInt(1, 100) > 50;
        game.OffensiveTeam = home ? game.HomeTeam : game.AwayTeam;
        game.DefensiveTeam = home ? game.AwayTeam : game.HomeTeam;
        LineOfScrimmage = OvertimeSpot;
        FirstDown();
    }

    /// <summary>Dresses the team for the game: everyone fit to play.</summary>
    private static void DressTeam(Team team)
    {
        team.PlayerList = team.Players.Where(a => a.InjurySeverity == 0 && !a.CurrentlyRedshirted).ToList();
    }

    private static bool HasNoGameStats(Player p)
    {
        return p.GameStats == null;
    }

    /// <summary>The computer's substitutions for the side: players worn below 35 energy sit out while the depth charts have others.</summary>
    private static void SelectPlayer(Game game, string side)
    {
        Team team = IsOffense(side) ? game.OffensiveTeam : game.DefensiveTeam;
        DressTeam(team);
        team.PlayerList.RemoveAll(a => a.Energy < 35);
    }

    private static void AdvanceToNewSpot(int yards)
    {
        LineOfScrimmage += yards * 3;
    }

    /// <summary>The other team takes the ball where it is: the sides swap and the spot counts from the new offence's goal line.</summary>
    private static void SwitchOffensiveAndDefensiveTeams(Game game)
    {
        Team offence = game.OffensiveTeam;
        game.OffensiveTeam = game.DefensiveTeam;
        game.DefensiveTeam = offence;
        LineOfScrimmage = 300 - LineOfScrimmage;
    }

    /// <summary>
    /// Tells of a turnover (the sides already switched) and starts the new offence's series at the
    /// spot: a touchdown when that is in the other end zone, a touchback in its own, and in an
    /// overtime series the defence's 25.
    /// </summary>
    private static void DisplayTurnover(Game game, Player player, string text, PlayData play)
    {
        AddPlayDescription(game, string.Format(text, player.ShortName), play);
        RatePlayers(game);
        if (LineOfScrimmage >= 300)
        {
            player.GameStats.DefensiveTouchdowns += 1;
            Touchdown(game, play);
            return;
        }
        if (LineOfScrimmage <= 0)
        {
            LineOfScrimmage = 60;
        }
        if (OvertimeSeries)
        {
            LineOfScrimmage = OvertimeSpot;
        }
        BallOutOfBounds = true;
        FirstDown();
    }

    /// <summary>The other team takes over: at the spot, or in an overtime series at the defence's 25.</summary>
    private static void ChangeOfPossession(Game game)
    {
        SwitchOffensiveAndDefensiveTeams(game);
        if (OvertimeSeries)
        {
            LineOfScrimmage = OvertimeSpot;
        }
        BallOutOfBounds = true;
        FirstDown();
    }

    /// <summary>
    /// After a play that kept the ball: a spot at the goal line is a touchdown, one at or behind
    /// the offence's own goal line a safety; otherwise the downs go on: a first down at the line to
    /// gain, a turnover on downs after the fourth, and on fourth down a field goal or a punt.
    /// </summary>
    private static void LookForTouchDownScenario(Game game, PlayData play)
    {
        touchdownScored = LineOfScrimmage >= 300;
        safetyScored = LineOfScrimmage <= 0;
        if (touchdownScored)
        {
            Touchdown(game, play);
        }
        else if (safetyScored)
        {
            AddPoints(game, game.DefensiveTeam, 2);
            AddPlayDescription(game, "Safety.", play);
            HandOver(game);
        }
        else if (LineOfScrimmage >= FirstDownLine)
        {
            FirstDown();
        }
        else if (++CurrentDown > 4)
        {
            AddPlayDescription(game, "Turnover on downs.", play);
            ChangeOfPossession(game);
        }
        else if (CurrentDown == 4)
        {
            FourthDown(game, play);
        }
    }

    /// <summary>Six points; then, while the game goes on (CanEndGame), the try and the hand-over.</summary>
    private static void Touchdown(Game game, PlayData play)
    {
        AddPoints(game, game.OffensiveTeam, 6);
        AddPlayDescription(game, "Touchdown " + game.OffensiveTeam.Name + ".", play);
        BallOutOfBounds = true;
        if (CanEndGame(game))
        {
            ExtraPoint(game, play);
            HandOver(game);
        }
    }

    /// <summary>The try: a kick, good 93 times in 100 give or take the kicker's accuracy unless blocked, or in the third overtime round and later a two-point try, good 9 times in 20.</summary>
    private static void ExtraPoint(Game game, PlayData play)
    {
        if (CurrentQuarter > 4 && OvertimeRound >= 3)
        {
            bool converted = ActionSequenceBuilder.RandomInt(1, 20) <= 9;
            AddPoints(game, game.OffensiveTeam, converted ? 2 : 0);
            AddPlayDescription(game, converted ? "The two-point try is good." : "The two-point try fails.", play);
            return;
        }
        Player kicker = Specialist(game.OffensiveTeam, game.OffensiveTeam.MasterDepthChart.DC_K, Enums.Position.K);
        Player blocker = KickBlocker(game);
        bool made = blocker == null && ActionSequenceBuilder.RandomInt(1, 100) <= ActionSequenceBuilder.Clamp(93 + (kicker.KickAccuracy - 50) / 10, 80, 99);
        kicker.GameStats.XPAttempted += 1;
        if (blocker != null)
        {
            blocker.GameStats.BlockedPAT += 1;
            AddPlayDescription(game, blocker.ShortName + " blocks the extra point.", play);
            return;
        }
        if (made)
        {
            kicker.GameStats.XPMade += 1;
            AddPoints(game, game.OffensiveTeam, 1);
        }
        AddPlayDescription(game, kicker.ShortName + (made ? " kicks the extra point." : " misses the extra point."), play);
    }

    /// <summary>
    /// After a score: unless it ended the game (CanEndGame), the team that had the ball kicks off
    /// (after a safety as well), or in an overtime series the other team starts its own.
    /// </summary>
    private static void HandOver(Game game)
    {
        BallOutOfBounds = true;
        if (!CanEndGame(game))
        {
            return;
        }
        if (OvertimeSeries)
        {
            ChangeOfPossession(game);
        }
        else
        {
            KickOff(game, game.OffensiveTeam);
        }
    }

    /// <summary>
    /// Fourth down: a field goal from 50 yards or less, else a punt; the offence goes for it
    /// instead in an overtime series out of range, and late in the game when it trails by more
    /// than a field goal.
    /// </summary>
    private static void FourthDown(Game game, PlayData play)
    {
        int kick = (300 - LineOfScrimmage) / 3 + 17;
        bool late = CurrentQuarter >= 4 && BaseYardLine < 120;
        bool goForIt = OvertimeSeries ? kick > 50 : late && Score(game, game.DefensiveTeam) - Score(game, game.OffensiveTeam) > 3;
        if (goForIt)
        {
            return;
        }
        if (kick <= 50)
        {
            FieldGoal(game, play, kick);
        }
        else
        {
            Punt(game, play);
        }
    }

    /// <summary>The team's kicker, punter or returner: the one on its base chart, else its best at the position, else its best player.</summary>
    private static Player Specialist(Team team, int playerId, Enums.Position position)
    {
        Player player = team.Players.FirstOrDefault(a => a.PlayerID == playerId && a.InjurySeverity == 0)
            ?? team.Players.Where(a => a.Position == position).OrderByDescending(a => a.PlayerValue).FirstOrDefault()
            ?? team.Players.OrderByDescending(a => a.PlayerValue).First();
        player.GameStats.Games = 1;
        return player;
    }

    /// <summary>One kick in fifty is blocked, by a lineman of the defence, who plays in the game; null when the kick is not blocked.</summary>
    private static Player KickBlocker(Game game)
    {
        List<Player> linemen = game.DefensiveTeam.Players.Where(a => ActionSequenceBuilder.DefensiveLinePositions.Contains(a.Position) && a.InjurySeverity == 0).ToList();
        if (linemen.Count == 0 || ActionSequenceBuilder.RandomInt(1, 50) > 1)
        {
            return null;
        }
        Player blocker = linemen[ActionSequenceBuilder.RandomInt(0, linemen.Count - 1)];
        blocker.GameStats.Games = 1;
        return blocker;
    }

    /// <summary>
    /// A kick-off from the kicking team's 35, 55 to 70 yards and more with the kicker's distance:
    /// into the end zone a touchback at the 25, else a return of 10 to 30 yards, or one in a
    /// hundred all the way for a touchdown. The other team then has first and ten.
    /// </summary>
    private static void KickOff(Game game, Team kickingTeam)
    {
        Team receivingTeam = kickingTeam == game.HomeTeam ? game.AwayTeam : game.HomeTeam;
        Player kicker = Specialist(kickingTeam, kickingTeam.MasterDepthChart.DC_K, Enums.Position.K);
        Player returner = Specialist(receivingTeam, receivingTeam.MasterDepthChart.DC_KR1, Enums.Position.WR);
        int landing = 65 - ActionSequenceBuilder.RandomInt(55, 70) - kicker.KickDistance / 20;
        game.OffensiveTeam = receivingTeam;
        game.DefensiveTeam = kickingTeam;
        if (landing <= 0)
        {
            LineOfScrimmage = 75;
            Describe(game, kicker.ShortName + " kicks off for a touchback.");
        }
        else
        {
            bool allTheWay = ActionSequenceBuilder.RandomInt(1, 100) == 1;
            int yards = allTheWay ? 100 - landing : ActionSequenceBuilder.RandomInt(10, 30);
            returner.GameStats.KickoffReturns += 1;
            returner.GameStats.KickoffReturnYards += yards;
            LineOfScrimmage = (landing + yards) * 3;
            Describe(game, string.Format("{0} kicks off, {1} returns it {2} yards.", kicker.ShortName, returner.ShortName, yards));
            if (allTheWay)
            {
                returner.GameStats.KickoffReturnTouchdowns += 1;
                Touchdown(game, game.GamePlayData.Last());
                return;
            }
        }
        BallOutOfBounds = true;
        FirstDown();
    }

    /// <summary>
    /// A punt of 35 to 45 yards and more with the punter's distance: into the end zone a
    /// touchback at the 20, else a return of up to 12 yards, or one in a hundred all the way for a
    /// touchdown. A blocked punt gives the other team the ball at the spot.
    /// </summary>
    private static void Punt(Game game, PlayData play)
    {
        Player punter = Specialist(game.OffensiveTeam, game.OffensiveTeam.MasterDepthChart.DC_P, Enums.Position.P);
        Player blocker = KickBlocker(game);
        if (blocker != null)
        {
            blocker.GameStats.BlockedPunt += 1;
            AddPlayDescription(game, blocker.ShortName + " blocks the punt.", play);
            ChangeOfPossession(game);
            return;
        }
        Player returner = Specialist(game.DefensiveTeam, game.DefensiveTeam.MasterDepthChart.DC_KR1, Enums.Position.WR);
        int yards = Math.Min(ActionSequenceBuilder.RandomInt(35, 45) + punter.KickDistance / 20, 100 - LineOfScrimmage / 3);
        punter.GameStats.Punts += 1;
        punter.GameStats.PuntYards += yards;
        LineOfScrimmage += yards * 3;
        ChangeOfPossession(game);
        if (LineOfScrimmage <= 0)
        {
            LineOfScrimmage = 60;
            AddPlayDescription(game, punter.ShortName + " punts for a touchback.", play);
        }
        else
        {
            bool allTheWay = ActionSequenceBuilder.RandomInt(1, 100) == 1;
            int back = allTheWay ? 100 - LineOfScrimmage / 3 : ActionSequenceBuilder.RandomInt(0, 12);
            returner.GameStats.PuntReturns += 1;
            returner.GameStats.PuntReturnYards += back;
            LineOfScrimmage += back * 3;
            AddPlayDescription(game, string.Format("{0} punts {1} yards, {2} returns it {3} yards.", punter.ShortName, yards, returner.ShortName, back), play);
            if (allTheWay)
            {
                returner.GameStats.PuntReturnTouchdowns += 1;
                Touchdown(game, play);
                return;
            }
        }
        FirstDown();
    }

    /// <summary>
    /// A field goal of the given yards, made 100 times in 100 from 20 yards and 2 fewer a yard
    /// beyond, give or take the kicker's accuracy, unless blocked; a miss gives the other team the
    /// ball at the spot of the kick, at least at its 20.
    /// </summary>
    private static void FieldGoal(Game game, PlayData play, int yards)
    {
        Player kicker = Specialist(game.OffensiveTeam, game.OffensiveTeam.MasterDepthChart.DC_K, Enums.Position.K);
        Player blocker = KickBlocker(game);
        bool made = blocker == null && ActionSequenceBuilder.RandomInt(1, 100) <= ActionSequenceBuilder.Clamp(100 - (yards - 20) * 2 + (kicker.KickAccuracy - 50) / 5, 5, 98);
        kicker.GameStats.FGAttempted += 1;
        if (made)
        {
            kicker.GameStats.FGMade += 1;
            AddPoints(game, game.OffensiveTeam, 3);
            AddPlayDescription(game, string.Format("{0} kicks a {1} yard field goal.", kicker.ShortName, yards), play);
            HandOver(game);
        }
        else
        {
            if (blocker != null)
            {
                blocker.GameStats.BlockedFG += 1;
            }
            AddPlayDescription(game, string.Format(blocker == null ? "{0} misses a {1} yard field goal." : "{0} blocks the {1} yard field goal.", (blocker ?? kicker).ShortName, yards), play);
            LineOfScrimmage = Math.Min(LineOfScrimmage - 21, 240);
            ChangeOfPossession(game);
        }
    }

    /// <summary>
    /// Credits what the play scored: a touchdown to the carrier (rushing, or receiving with the
    /// passer's passing touchdown), a safety to the tackler; then rates the players of both teams.
    /// </summary>
    private static void CheckForGameplayImprovements(Game game, string playType, Player carrier, int yards, Player tackler, PlayData play)
    {
        if (touchdownScored && !SuppressStats)
        {
            if (playType == Play.PassType && carrier != OffensivePlayers[0])
            {
                carrier.GameStats.ReceivingTouchdowns += 1;
                OffensivePlayers[0].GameStats.PassingTouchdowns += 1;
            }
            else
            {
                carrier.GameStats.RushingTouchdowns += 1;
            }
        }
        if (safetyScored && tackler != null && !SuppressStats)
        {
            tackler.GameStats.Safeties += 1;
        }
        touchdownScored = safetyScored = false;
        RatePlayers(game);
    }

    /// <summary>Each player's performance value, by which the players of the game are named: the points of his game line.</summary>
    private static void RatePlayers(Game game)
    {
        foreach (Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
        {
            player.GameStats.PerformanceValue = player.GameStats.Points();
        }
    }

    private static bool OffensiveAwardFilter(Player p)
    {
        return p.GameStats.PerformanceValue > 0;
    }

    private static bool DefensiveAwardFilter(Player p)
    {
        return XmlValueReader.DefensivePositions.Contains(p.Position);
    }

    private static int DefensiveAwardRanking(Player p)
    {
        return p.GameStats.PerformanceValue;
    }

    private static int DefensiveAwardPlayerId(Player p)
    {
        return p.PlayerID;
    }
}
