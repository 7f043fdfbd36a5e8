/*
 * Runs one whole game from setup to result. After PrepareGameState succeeds, it plays four
 * quarters, then overtime periods while the score is tied, and finally either throws on a tie or
 * applies the result and closes the game screen. Each period resets static state shared with the
 * other partial GameResultProcessor methods (BaseYardLine, previousBaseYardLine, BallOutOfBounds,
 * CurrentQuarter), then loops play by play until BaseYardLine is no longer positive. For each
 * play, getPlayCall gives a computer call for both sides; the screen's choice replaces it for a
 * team whose CallPlays is set, then updateGameStatus runs and the offensive play's Type picks the
 * resolver or action. Possession at the start of the first and third quarters comes from HomeSide
 * and OpeningChoice, which are read here but set elsewhere.
 */
using FootballSim;
using Enums = FootballSim.Enums;
using System;
using System.Linq;
using System.Windows.Forms;
using FootballSim.Enums;

public static partial class GameResultProcessor
{
    /// <summary>
    /// Blocks the calling thread for the whole game, pumping Windows messages with
    /// Application.DoEvents while it waits for human play calls so the screen can still respond.
    /// With no league in GameContext it does nothing at all, not even closing the screen.
    /// </summary>
    public static void SimulateGame(Game game)
    {
        if (GameContext.League != null)
        {

            // A false result ends the simulation before any quarter is played; the screen is
            // closed and no result is applied.
            if (PrepareGameState(game) == false)
            {
                GameContext.GameScreen.Close();
                return;
            }

            // Quarters are numbered 1 to 4 in CurrentQuarter; every overtime period below uses 5.
            for (int i = 1; i <= 4; i++)
            {
                // Each quarter starts its counter at 900. The play loop below runs until the
                // methods it calls bring it to 0 or below, and BallOutOfBounds starts true.
                BaseYardLine = 900;
                previousBaseYardLine = 900;
                BallOutOfBounds = true;
                CurrentQuarter = i;
                // A fresh PlayData entry is appended and passed with the quarter's label to
                // playWithRandomResult, so each quarter begins with its own entry in GamePlayData.
                PlayData playt = new PlayData();
                game.GamePlayData.Add(playt);
                // Only the label differs between cases: each quarter passes its own localized
                // clock-status text, fetched by key from lng and cast to string.
                switch (CurrentQuarter)
                {
                    case 1:
                        playWithRandomResult(game, (string)lng.GetType2("Clock_Status.FirstQ"), true, playt, 0, false);
                        break;
                    case 2:
                        playWithRandomResult(game, (string)lng.GetType2("Clock_Status.SecondQ"), true, playt, 0, false);
                        break;
                    case 3:
                        playWithRandomResult(game, (string)lng.GetType2("Clock_Status.ThirdQ"), true, playt, 0, false);
                        break;
                    case 4:
                        playWithRandomResult(game, (string)lng.GetType2("Clock_Status.FourthQ"), true, playt, 0, false);
                        break;
                }
                // Kickoff setup happens only at quarters 1 and 3; quarters 2 and 4 keep whatever
                // possession and down the previous quarter left.
                if (i == 1)
                {
                    // Energy is restored to 100 minus injury severity, capped at 100: severity 20
                    // gives 80 and severity 0 gives 100.
                    foreach (Player x in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                    {
                        x.Energy = Math.Min(100, 100 - x.InjurySeverity);
                    }
                    // Six separate checks map the toss outcome and opening choice to the team that
                    // has the ball. Each pair of values is tested once, so at most one branch
                    // matches, and a combination matching none leaves the teams as they were.
                    if (HomeSide == Enums.TossOutcome.Team_Kicks_Away)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Away)
                        {
                            game.OffensiveTeam = game.HomeTeam;
                            game.DefensiveTeam = game.AwayTeam;
                        }
                    }
                    if (HomeSide == Enums.TossOutcome.Team_Kicks_Away)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Home)
                        {
                            game.OffensiveTeam = game.HomeTeam;
                            game.DefensiveTeam = game.AwayTeam;
                        }
                    }
                    if (HomeSide == Enums.TossOutcome.Team_Kicks_Away)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Tails)
                        {
                            game.OffensiveTeam = game.AwayTeam;
                            game.DefensiveTeam = game.HomeTeam;
                        }
                    }

                    if (HomeSide == Enums.TossOutcome.Team_Receives_From)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Away)
                        {
                            game.OffensiveTeam = game.AwayTeam;
                            game.DefensiveTeam = game.HomeTeam;
                        }
                    }
                    if (HomeSide == Enums.TossOutcome.Team_Receives_From)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Home)
                        {
                            game.OffensiveTeam = game.AwayTeam;
                            game.DefensiveTeam = game.HomeTeam;
                        }
                    }
                    if (HomeSide == Enums.TossOutcome.Team_Receives_From)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Tails)
                        {
                            game.OffensiveTeam = game.HomeTeam;
                            game.DefensiveTeam = game.AwayTeam;
                        }
                    }
                    // Called after possession is set, so it sees the team chosen above.
                    setDownAndDistance(game);
                }

                if (i == 3)
                {

                    // The second half restores energy the same way as the first quarter.
                    foreach (Player x in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                    {
                        x.Energy = Math.Min(100, 100 - x.InjurySeverity);
                    }
                    // Each combination here gives the ball to the opposite team from the matching
                    // quarter-1 branch. For example, Team_Kicks_Away with Away gave Home the ball
                    // then and gives Away the ball now.
                    if (HomeSide == Enums.TossOutcome.Team_Kicks_Away)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Away)
                        {
                            game.OffensiveTeam = game.AwayTeam;
                            game.DefensiveTeam = game.HomeTeam;
                        }
                    }
                    if (HomeSide == Enums.TossOutcome.Team_Kicks_Away)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Home)
                        {
                            game.OffensiveTeam = game.AwayTeam;
                            game.DefensiveTeam = game.HomeTeam;
                        }
                    }
                    if (HomeSide == Enums.TossOutcome.Team_Kicks_Away)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Tails)
                        {
                            game.OffensiveTeam = game.HomeTeam;
                            game.DefensiveTeam = game.AwayTeam;
                        }
                    }

                    if (HomeSide == Enums.TossOutcome.Team_Receives_From)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Away)
                        {
                            game.OffensiveTeam = game.HomeTeam;
                            game.DefensiveTeam = game.AwayTeam;
                        }
                    }
                    if (HomeSide == Enums.TossOutcome.Team_Receives_From)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Home)
                        {
                            game.OffensiveTeam = game.HomeTeam;
                            game.DefensiveTeam = game.AwayTeam;
                        }
                    }
                    if (HomeSide == Enums.TossOutcome.Team_Receives_From)
                    {
                        if (OpeningChoice == Enums.KickoffChoice.Tails)
                        {
                            game.OffensiveTeam = game.AwayTeam;
                            game.DefensiveTeam = game.HomeTeam;
                        }
                    }

                    // Both teams get three timeouts again for the second half; quarter 1 sets none
                    // here.
                    game.HomeTimeOuts = 3;
                    game.AwayTimeOuts = 3;
                   
                    setDownAndDistance(game);
                }

                // One iteration is one play call. The quarter ends only when BaseYardLine drops to
                // 0 or below, so the loop relies on the methods it calls to lower it.
                while (BaseYardLine > 0)
                {
                    // Computer calls are fetched for both sides first and serve as the fallback
                    // whenever no human call is made.
                    Play offensePlay = getPlayCall(game, "Offense");
                    Play defensePlay = getPlayCall(game, "Defense");

                    // For a human-controlled offense the screen is asked for a call, and the loop
                    // pumps messages until a play arrives or CallPlays is turned off during the
                    // wait. In the second case offensePlay keeps the computer call.
                    if (game.OffensiveTeam.CallPlays)
                    {
                        GameContext.GameScreen.QueryPlayCall(game.OffensiveTeam, "Offense");
                        while (GameContext.GameScreen.LastQuery() == null && game.OffensiveTeam.CallPlays == true)
                        {
                            Application.DoEvents();
                        }
                        if (GameContext.GameScreen.LastQuery() != null)
                        {
                            offensePlay = GameContext.GameScreen.LastQuery();
                        }
                    }
                    else
                    {
                        // A computer-controlled side goes through SelectPlayer instead of the
                        // screen.
                        SelectPlayer(game, "Offense");
                    }

                    // A human defense gets the same wait, and its result is read through the same
                    // LastQuery method.
                    if (game.DefensiveTeam.CallPlays)
                    {
                        GameContext.GameScreen.QueryPlayCall(game.DefensiveTeam, "Defense");
                        while (GameContext.GameScreen.LastQuery() == null && game.DefensiveTeam.CallPlays == true)
                        {
                            Application.DoEvents();
                        }
                        if (GameContext.GameScreen.LastQuery() != null)
                        {
                            defensePlay = GameContext.GameScreen.LastQuery();
                        }
                    }
                    else
                        SelectPlayer(game, "Defense");

                    // Runs after both calls are final and before the play is resolved.
                    updateGameStatus(game);

                    // The offensive call's Type alone selects what happens: runningPlay goes to
                    // ResolvePlay2 and passingPlay to ResolvePlay, and after either one the last
                    // entry in GamePlayData is described. Any other Type does nothing, and the
                    // loop asks for new calls.
                    switch (offensePlay.Type)
                    {
                        case "runningPlay":
                            ResolvePlay2(game, offensePlay, defensePlay);
                            putLastPlayDescriptions(game, game.GamePlayData.Last());
                            break;
                        case "passingPlay":
                            ResolvePlay(game, offensePlay, defensePlay);
                            putLastPlayDescriptions(game, game.GamePlayData.Last());
                            break;
                        // Timeouts and substitutions get no play description; BallOutOfBounds is
                        // set to true after them.
                        case "timeOut":
                            callTimeout(game);
                            BallOutOfBounds = true;
                            break;
                        case "offenseSubstitution":
                            callSubstitution(game);
                            BallOutOfBounds = true;
                            break;
                    }
                }
                
            }

            // Overtime runs only on a tie after four quarters, and the league's format picks the
            // rules.
            if (game.HomeScore == game.AwayScore)
            {
                if (GameContext.League.LeagueOvertimeFormat == Enums.OvertimeFormat.SuddenDeath)
                {
                    // Each pass is one overtime period, and periods repeat until the score
                    // differs.
                    while (game.HomeScore == game.AwayScore)
                    {
                        BaseYardLine = 900;
                        previousBaseYardLine = 900;
                        BallOutOfBounds = true;
                        CurrentQuarter = 5;
                        // Possession is not reassigned here, so each period begins with whichever
                        // team the last play left on offense.
                        game.Overtime = true;
                        PlayData playy = new PlayData();
                        game.GamePlayData.Add(playy);
                        playWithRandomResult(game, (string)lng.GetType2("Clock_Status.OT"), true, playy, 0, false);
                        setDownAndDistance(game);
                        // The period also ends on the first play that breaks the tie, so any score
                        // decides the game.
                        while (BaseYardLine > 0 && game.HomeScore == game.AwayScore)
                        {
                           
                            Play offensePlay = getPlayCall(game, "Offense");
                            Play defensePlay = getPlayCall(game, "Defense");

                            if (game.OffensiveTeam.CallPlays)
                            {
                                GameContext.GameScreen.QueryPlayCall(game.OffensiveTeam, "Offense");
                                while (GameContext.GameScreen.LastQuery() == null && game.OffensiveTeam.CallPlays == true)
                                {
                                    Application.DoEvents();
                                }
                                if (GameContext.GameScreen.LastQuery() != null)
                                {
                                    offensePlay = GameContext.GameScreen.LastQuery();
                                }
                            }
                            else
                            {
                                SelectPlayer(game, "Offense");
                            }

                            if (game.DefensiveTeam.CallPlays)
                            {
                                GameContext.GameScreen.QueryPlayCall(game.DefensiveTeam, "Defense");
                                while (GameContext.GameScreen.LastQuery() == null && game.DefensiveTeam.CallPlays == true)
                                {
                                    Application.DoEvents();
                                }
                                if (GameContext.GameScreen.LastQuery() != null)
                                {
                                    defensePlay = GameContext.GameScreen.LastQuery();
                                }
                            }
                            else
                                SelectPlayer(game, "Defense");

                            updateGameStatus(game);

                            switch (offensePlay.Type)
                            {
                                case "runningPlay":
                                    ResolvePlay2(game, offensePlay, defensePlay);
                                    putLastPlayDescriptions(game, game.GamePlayData.Last());
                                    break;
                                case "passingPlay":
                                    ResolvePlay(game, offensePlay, defensePlay);
                                    putLastPlayDescriptions(game, game.GamePlayData.Last());
                                    break;
                                case "timeOut":
                                    callTimeout(game);
                                    BallOutOfBounds = true;
                                    break;
                                case "offenseSubstitution":
                                    callSubstitution(game);
                                    BallOutOfBounds = true;
                                    break;
                            }
                        }
                    }
                }

                if (GameContext.League.LeagueOvertimeFormat == Enums.OvertimeFormat.TwoPoints)
                {
                    OvertimeDecided = false;
                    // Each pass is one overtime period, and the round flags start over with
                    // OvertimeTeamPossessed true and no second possession due.
                    while (!OvertimeDecided)
                    {
                        OvertimeTeamPossessed = true;
                        OvertimeSecondPossessionDue = false;
                        OvertimeRound = 1;
                        BaseYardLine = 900;
                        previousBaseYardLine = 900;
                        BallOutOfBounds = true;
                        CurrentQuarter = 5;
                        game.Overtime = true;
                        PlayData playth = new PlayData();
                        game.GamePlayData.Add(playth);
                        playWithRandomResult(game, (string)lng.GetType2("Clock_Status.OT"), true, playth, 0, false);
                        // TwoPointConversion runs once at the start of each period.
                        // OvertimeFirstTeamId is taken after it, from whichever team is then on
                        // offense.
                        TwoPointConversion(game);
                        OvertimeDecided = false;
                        OvertimeFirstTeamId = game.OffensiveTeam.TeamID;
                        // OvertimeDecided is set only by the check below, so a period that runs
                        // out of BaseYardLine starts another period even if the score has changed.
                        while (BaseYardLine > 0 && !OvertimeDecided)
                        {
                            // A round closes when the ball returns to the first team after the
                            // other team has had it: a score difference then ends overtime, while
                            // a tie resets the flags for another round. Trace: the first team has
                            // the ball (Possessed true, Due false); the other team gets it, so the
                            // next check sets Possessed false and Due true; when the first team is
                            // back on offense, this check reads the score.
                            if ((game.OffensiveTeam.TeamID == OvertimeFirstTeamId && OvertimeSecondPossessionDue == true && OvertimeTeamPossessed == false) && Math.Abs(game.HomeScore - game.AwayScore) > 0)
                            {
                                OvertimeDecided = true;
                                break;
                            }
                            else if ((game.OffensiveTeam.TeamID == OvertimeFirstTeamId && OvertimeSecondPossessionDue == true && OvertimeTeamPossessed == false) && Math.Abs(game.HomeScore - game.AwayScore) == 0)
                            {
                                OvertimeTeamPossessed = true;
                                OvertimeSecondPossessionDue = false;
                            }
                            // Marks that the second team has taken over. It fires once per round
                            // because it clears OvertimeTeamPossessed.
                            if (game.OffensiveTeam.TeamID != OvertimeFirstTeamId && OvertimeTeamPossessed == true)
                            {
                                OvertimeTeamPossessed = false;
                                OvertimeSecondPossessionDue = true;
                            }

                            // Play calling and dispatch repeat the regulation loop exactly.
                            Play offensePlay = getPlayCall(game, "Offense");
                            Play defensePlay = getPlayCall(game, "Defense");
                            if (game.OffensiveTeam.CallPlays)
                            {
                                GameContext.GameScreen.QueryPlayCall(game.OffensiveTeam, "Offense");
                                while (GameContext.GameScreen.LastQuery() == null && game.OffensiveTeam.CallPlays == true)
                                {
                                    Application.DoEvents();
                                }
                                if (GameContext.GameScreen.LastQuery() != null)
                                {
                                    offensePlay = GameContext.GameScreen.LastQuery();
                                }
                            }
                            else
                            {
                                SelectPlayer(game, "Offense");
                            }

                            if (game.DefensiveTeam.CallPlays)
                            {
                                GameContext.GameScreen.QueryPlayCall(game.DefensiveTeam, "Defense");
                                while (GameContext.GameScreen.LastQuery() == null && game.DefensiveTeam.CallPlays == true)
                                {
                                    Application.DoEvents();
                                }
                                if (GameContext.GameScreen.LastQuery() != null)
                                {
                                    defensePlay = GameContext.GameScreen.LastQuery();
                                }
                            }
                            else
                                SelectPlayer(game, "Defense");

                            updateGameStatus(game);

                            switch (offensePlay.Type)
                            {
                                case "runningPlay":
                                    ResolvePlay2(game, offensePlay, defensePlay);
                                    putLastPlayDescriptions(game, game.GamePlayData.Last());
                                    break;
                                case "passingPlay":
                                    ResolvePlay(game, offensePlay, defensePlay);
                                    putLastPlayDescriptions(game, game.GamePlayData.Last());
                                    break;
                                case "timeOut":
                                    callTimeout(game);
                                    BallOutOfBounds = true;
                                    break;
                                case "offenseSubstitution":
                                    callSubstitution(game);
                                    BallOutOfBounds = true;
                                    break;
                            }
                        }
                    }
                }
            }

            // A tie here can only come from a format other than SuddenDeath or TwoPoints, since
            // both loops above run until the score differs.
            if (game.HomeScore == game.AwayScore)
            {
                throw new Exception("Game Shouldn't end in a tie.");
            }
            else
            {
                // Results are applied only for a decided game, and the screen closes after that.
                ApplyGameResults(game);
                GameContext.GameScreen.Close();
            }

        }
    }
}
