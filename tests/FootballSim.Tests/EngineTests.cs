/*
 * Drives the game engine, GameResultProcessor, through its public static state and, by reflection,
 * through its private static helpers and fields. Most tests set up a snap with Snap at a chosen
 * spot and down, run one play or one kicking step, then check scores, stats, downs and which team
 * has the ball; others play whole games and check results, standings, records and season-end
 * effects. Where the outcome is random, loops repeat plays until the wanted outcome appears or a
 * cap is reached, or Seed fixes the dice. The engine keeps field position, down, quarter and clock
 * in static members, which is why every test resets them through Snap or a new league.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using FootballSim.Enums;
using Xunit;

namespace FootballSim.Tests
{
    [Collection("League")]
    public class EngineTests
    {
        /// <summary>
        /// Play type names looked up once; a play counts as a run or a pass when a Playbook play of
        /// that name has this Type.
        /// </summary>
        private static readonly string Run = StringLookup.Get(661671647);
        private static readonly string Pass = StringLookup.Get(661671636);

        private static object Call(string helper, params object[] args)
        {
            // Reaches a private static method of GameResultProcessor by name; any exception it
            // throws arrives wrapped in TargetInvocationException, and a renamed or overloaded
            // helper makes the lookup fail.
            return typeof(GameResultProcessor).GetMethod(helper, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        private static void Set(string field, object value)
        {
            typeof(GameResultProcessor).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        /// <summary>Fixed dice, for a test of one path that a kick blocked or returned all the way would leave.</summary>
        private static void Seed(int seed)
        {
            // Replaces ActionSequenceBuilder's static generator with a seeded Random, so draws
            // after this follow a fixed sequence; the replacement stays in place for later tests
            // run in the same process.
            typeof(ActionSequenceBuilder).GetField("random", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Random(seed));
        }

        private static Play Named(string name)
        {
            // First throws if no play in the playbook has the name.
            return Playbook.Plays.First(a => a.Name == name);
        }

        /// <summary>The home team on offence at the spot, first and ten, with fresh game lines.</summary>
        private static Game Snap(League league, int spot, int down = 1)
        {
            // Always the schedule's first game, so repeated calls reuse the same game and teams.
            Game game = league.Schedule.Games[0];
            foreach (Player p in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
            {
                // Fresh game stats for both rosters, so every count read after a play comes from
                // that play alone.
                p.GameStats = new PlayerStats();
                p.ResetForGame();
            }
            game.OffensiveTeam = game.HomeTeam;
            game.DefensiveTeam = game.AwayTeam;
            game.HomeScore = game.AwayScore = 0;
            // A new PlayData at the end, since the helpers the tests call write into
            // GamePlayData.Last().
            game.GamePlayData.Add(new PlayData());
            GameResultProcessor.LineOfScrimmage = spot;
            GameResultProcessor.FirstDownLine = spot + 30;
            GameResultProcessor.CurrentDown = down;
            GameResultProcessor.CurrentQuarter = 1;
            // Set to 900, the value TimeLeft holds when a quarter starts; the fourth-down test
            // lowers it to 60 to make the game late.
            GameResultProcessor.BaseYardLine = 900;
            return game;
        }

        [Fact]
        public void RegularSeasonGameEndsWithAWinnerAndItsResultIsApplied()
        {
            League league = GameSetup.Create();
            Game game = league.Schedule.Games[0];
            var clock = Stopwatch.StartNew();
            GameResultProcessor.PlayGame(game);
            // The whole game must be simulated in under ten seconds.
            Assert.True(clock.Elapsed.TotalSeconds < 10);

            // A regular-season game must not end level.
            Assert.NotEqual(game.HomeScore, game.AwayScore);
            Team winner = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            Team loser = winner == game.HomeTeam ? game.AwayTeam : game.HomeTeam;
            Assert.Equal(new[] { 1, 0, 1 }, new[] { winner.Wins, winner.Losses, winner.SeasonStats.Games });
            Assert.Equal(new[] { 0, 1, 1 }, new[] { loser.Wins, loser.Losses, loser.SeasonStats.Games });
            Assert.Equal(Math.Max(game.HomeScore, game.AwayScore), winner.PointsFor);
            Assert.Equal(Math.Min(game.HomeScore, game.AwayScore), winner.PointsAgainst);
            // The head-to-head tallies are keyed by the opponent's team id.
            Assert.Equal(1, winner.VersusTeamWins[loser.TeamID]);
            Assert.Equal(1, loser.VersusTeamLosses[winner.TeamID]);
            Assert.True(game.Simmed);

            Player passer = game.HomeTeam.Players.First(a => a.Position == Position.QB && a.GameStats.PassingAttempts > 0);
            Assert.Equal(passer.GameStats.PassingYards, passer.SeasonStats.PassingYards);
            Assert.Equal(1, passer.SeasonStats.Games);
            Assert.Equal(game.HomeTeam.Players.Sum(a => a.GameStats.RushingYards), game.HomeTeam.SeasonStats.RushingYards);
            Assert.Equal(game.HomeTeam.Players.Sum(a => a.GameStats.PassingYards), game.AwayTeam.SeasonStats.PassingYardsAgainst);
            // Only this game has been played, so the league's passing yards record must equal the
            // best passing line of the game.
            Assert.Equal(league.AllActivePlayers.Max(a => a.GameStats.PassingYards), league.Records.Items.Single(a => a.Stat == "Passing Yards").Value);
            Assert.Equal(passer.GameStats.PassingCompletions > 0, passer.RegularSeasonStreaks.Best["ConsecutiveCompletions"] > 0);

            // OffensivePlayerOfTheGame holds a player id, which must match exactly one active
            // player.
            Player star = league.AllActivePlayers.Single(a => a.PlayerID == game.OffensivePlayerOfTheGame);
            Assert.Equal(1, star.GameStats.PlayerOfGame);
            Assert.NotEmpty(star.Messages);
            Assert.NotEqual(0, game.DefensivePlayerOfTheGame);

            var names = game.GamePlayData.Select(a => a.OffensivePlayName).ToList();
            Assert.Contains(names, a => Playbook.Plays.Any(p => p.Name == a && p.Type == Run));
            Assert.Contains(names, a => Playbook.Plays.Any(p => p.Name == a && p.Type == Pass));
            // The clock runs down within each quarter, and the four quarters (then any overtime) come in order.
            Assert.Equal(new[] { 1, 2, 3, 4 }, game.GamePlayData.Select(a => a.Quarter).Distinct().Take(4));
            // Each pair of plays in order: within one quarter TimeLeft never goes up.
            Assert.All(game.GamePlayData.Zip(game.GamePlayData.Skip(1), (a, b) => a.Quarter != b.Quarter || a.TimeLeft >= b.TimeLeft), Assert.True);
            foreach (var quarter in game.GamePlayData.GroupBy(a => a.Quarter).Take(4))
            {
                Assert.Equal(900, quarter.First().TimeLeft);
                // Each regulation quarter starts at 900 and its last play starts with under 120
                // left.
                Assert.InRange(quarter.Last().TimeLeft, 0, 119);
            }
        }

        [Fact]
        public void AWeekOfTheShippedLeaguePlaysLikeFootball()
        {
            // The league from the setup file the program itself reads, so the whole first week is
            // played with the shipped teams and schedule.
            League league = Program.LoadLeague(Player.SetupFile);
            GameContext.League = league;
            GameContext.GameScreen = null;
            var week = league.Schedule.Games.Where(a => a.WeekNumber == 1).ToList();
            week.ForEach(GameResultProcessor.PlayGame);
            // Plays without a description and penalty plays are left out of the counts below.
            var plays = week.SelectMany(a => a.GamePlayData).Where(a => a.Description != null && !a.Description.StartsWith("Penalty on")).ToList();
            var passes = plays.Where(a => Playbook.Plays.Any(p => p.Name == a.OffensivePlayName && p.Type == Pass)).ToList();
            var runs = plays.Where(a => Playbook.Plays.Any(p => p.Name == a.OffensivePlayName && p.Type == Run)).ToList();
            // With margin against what the season used to give: sacks on a third of the passes, 1.5
            // yards a run, 17 punts a team and a safety every other game.
            Assert.InRange(passes.Count(a => a.Sack), 0, passes.Count / 7);
            Assert.InRange(runs.Average(a => a.Yards), 2.5, 7);
            // At most ten punts per team per game: with 5 games, 10 * 2 * 5 = 100.
            Assert.InRange(plays.Count(a => a.Description.Contains(" punts")), 0, 10 * 2 * week.Count);
            // At most one safety per four games, by integer division, so a week of fewer than four
            // games allows none.
            Assert.InRange(plays.Count(a => a.Description.Contains("Safety.")), 0, week.Count / 4);
            // Kickers, punters and returners have the game; linemen's pancakes and rushers' QB hits count.
            var players = league.AllActivePlayers;
            // Anyone with a kicking, punting or return stat must have one game counted, the only
            // week played.
            Assert.All(players.Where(a => a.SeasonStats.FGAttempted + a.SeasonStats.XPAttempted + a.SeasonStats.Punts + a.SeasonStats.KickoffReturns + a.SeasonStats.PuntReturns > 0), a => Assert.Equal(1, a.SeasonStats.Games));
            Assert.True(players.Sum(a => a.SeasonStats.Pancakes) > 0);
            Assert.True(players.Sum(a => a.SeasonStats.QBHits) > 0);
        }

        [Fact]
        public void BowlGameAddsBowlStatsAndTheChampionshipEndsTheSeason()
        {
            League league = GameSetup.Create();
            Game bowl = league.Schedule.BowlGames[0];
            // A much stronger away side, so the away champions' path is the one taken.
            foreach (Player p in bowl.AwayTeam.Players)
            {
                // Every listed rating at 100 for the away side and 0 for the home side, so the
                // away team wins.
                p.Speed = p.Tackling = p.Strength = p.Agility = p.Accuracy = p.KickAccuracy = 100;
            }
            foreach (Player p in bowl.HomeTeam.Players)
            {
                p.Speed = p.Tackling = p.Strength = p.Agility = p.Accuracy = p.KickAccuracy = 0;
            }
            Player senior = bowl.HomeTeam.Players[0];
            // A senior on the losing side, to check that the season's end sends him to the draft
            // as a graduate.
            senior.Year = 4;

            GameResultProcessor.PlayGame(bowl);

            Assert.True(bowl.AwayScore > bowl.HomeScore);
            Assert.Equal(1, bowl.AwayTeam.BowlStats.Wins);
            Assert.Equal(1, bowl.HomeTeam.BowlStats.Losses);
            Assert.Equal(1, bowl.AwayTeam.SeasonStats.ChampionshipBowlWins);
            Assert.Equal(bowl.AwayTeamID, league.Schedule.ChampionshipWinner);
            // The championship bowl ends the season: its winner is recorded and the league moves
            // on to the end-of-year awards.
            Assert.Equal(LeagueState.EndOfYearAwards, league.State);
            Assert.All(bowl.AwayTeam.Players, a => Assert.Contains("2026 College Football Champions", a.Awards));
            Assert.All(bowl.AwayTeam.Players, a => Assert.Equal(1, a.GameStats.Wins));
            Player passer = bowl.AwayTeam.Players.First(a => a.GameStats.PassingAttempts > 0);
            Assert.Equal(passer.GameStats.PassingYards, passer.PlayoffStats.PassingYards);
            Assert.Equal(1, bowl.AwayTeam.VersusTeamPlayoffWins[bowl.HomeTeamID]);
            // The senior leaves for the draft class marked as a graduate.
            Assert.Contains(senior, league.DraftClass);
            Assert.Equal("leaving-graduate", senior.LeavingOrRetiring);
        }

        [Theory]
        [InlineData(OvertimeFormat.SuddenDeath)]
        [InlineData(OvertimeFormat.Standard)]
        public void OvertimeEndsATiedGame(OvertimeFormat format)
        {
            // Strong defences make low scores, so ties come often; games are played until one is tied.
            Game game = null;
            // Up to 80 games, each from a new league, stopping at the first that goes to overtime;
            // if none does, the asserts below fail.
            for (int i = 0; i < 80 && (game == null || !game.Overtime); i++)
            {
                game = GameSetup.Create(format, 20, 90).Schedule.Games[0];
                GameResultProcessor.PlayGame(game);
            }
            Assert.True(game.Overtime);
            Assert.NotEqual(game.HomeScore, game.AwayScore);
            Assert.True(game.Simmed);
            // Overtime plays are recorded as quarter 5.
            Assert.Contains(game.GamePlayData, a => a.Quarter == 5);
        }

        [Fact]
        public void CanEndGameOnlyStopsSuddenDeathOnceTheScoresDiffer()
        {
            League league = GameSetup.Create(OvertimeFormat.SuddenDeath);
            Game game = Snap(league, 150);
            game.HomeScore = 7;
            GameResultProcessor.CurrentQuarter = 4;
            // In quarter 4 a 7-0 score gives true.
            Assert.True(GameResultProcessor.CanEndGame(game));
            GameResultProcessor.CurrentQuarter = 5;
            // In quarter 5 under sudden death, true comes only once the scores are level again.
            Assert.False(GameResultProcessor.CanEndGame(game));
            game.AwayScore = 7;
            Assert.True(GameResultProcessor.CanEndGame(game));

            // Standard: blocked once the ball is back with the first team after the second one's turn.
            league.LeagueOvertimeFormat = OvertimeFormat.Standard;
            game.AwayScore = 3;
            // Sets the engine's private standard-overtime fields directly, so the case can be
            // reached without playing an overtime.
            Set("OvertimeFirstTeamId", game.HomeTeamID);
            Set("OvertimeSecondPossessionDue", true);
            Set("OvertimeTeamPossessed", true);
            Assert.True(GameResultProcessor.CanEndGame(game));
            Set("OvertimeTeamPossessed", false);
            Assert.False(GameResultProcessor.CanEndGame(game));
        }

        [Fact]
        public void ResolvePlayAndResolvePlay2EachResolveOnePlayFromTheSpot()
        {
            // Plays are run until one is a plain gain: no flag, fumble or score.
            League league = GameSetup.Create();
            Game game = null;
            Player carrier = null, passer = null;
            // Repeats up to 100 snaps while the carrier has no rush, the last play fumbled or the
            // home side scored.
            for (int i = 0; i < 100 && (carrier == null || carrier.GameStats.RushingAttempts == 0 || game.GamePlayData.Last().Fumble || game.HomeScore > 0); i++)
            {
                game = Snap(league, 150);
                GameResultProcessor.ResolvePlay(game, Named("Pro Dive"), Named("43 Cover"));
                // Index 1 is formation slot 2, the back that carries the dive.
                carrier = GameResultProcessor.OffensivePlayers[1];
            }
            Assert.Equal(new[] { 1, game.GamePlayData.Last().Yards }, new[] { carrier.GameStats.RushingAttempts, carrier.GameStats.RushingYards });
            // The line moves three spots per yard gained: a 4-yard run from 150 leaves it at 162.
            Assert.Equal(150 + 3 * carrier.GameStats.RushingYards, GameResultProcessor.LineOfScrimmage);

            // From a yard out the carrier scores, and the play-by-play says so.
            for (int i = 0; i < 100 && (i == 0 || game.HomeScore == 0); i++)
            {
                game = Snap(league, 297);
                GameResultProcessor.ResolvePlay(game, Named("Pro Dive"), Named("43 Cover"));
            }
            Assert.Contains(game.GamePlayData, a => a.Description != null && a.Description.Contains(" runs 1 yards for a touchdown. Touchdown "));

            for (int i = 0; i < 100 && (passer == null || passer.GameStats.PassingCompletions == 0 || game.GamePlayData.Last().Fumble || game.HomeScore > 0); i++)
            {
                game = Snap(league, 150);
                GameResultProcessor.ResolvePlay2(game, Named("Pro Curl"), Named("43 Cover"));
                // Index 0 is formation slot 1, the QB who throws.
                passer = GameResultProcessor.OffensivePlayers[0];
            }
            // Exactly one home player may have a catch, the receiver of this one completion.
            Player receiver = game.HomeTeam.Players.Single(a => a.GameStats.Catches == 1);
            Assert.Equal(new[] { 1, 1, game.GamePlayData.Last().Yards }, new[] { passer.GameStats.PassingAttempts, passer.GameStats.PassingCompletions, passer.GameStats.PassingYards });
            Assert.Equal(passer.GameStats.PassingYards, receiver.GameStats.ReceivingYards);
            // A completion moves the line the same three spots per yard as a run.
            Assert.Equal(150 + 3 * passer.GameStats.PassingYards, GameResultProcessor.LineOfScrimmage);
        }

        [Fact]
        public void DownsGoOnToATurnoverOnDowns()
        {
            Game game = Snap(GameSetup.Create(), 150);
            // With no gain, first down at 150 becomes second down.
            Call("LookForTouchDownScenario", game, game.GamePlayData.Last());
            Assert.Equal(2, GameResultProcessor.CurrentDown);
            GameResultProcessor.LineOfScrimmage = 181;
            Call("LookForTouchDownScenario", game, game.GamePlayData.Last());
            // At 181 the line is past the first-down line of 180, so a new first down starts with
            // its line at 181 + 30 = 211.
            Assert.Equal(new[] { 1, 211 }, new[] { GameResultProcessor.CurrentDown, GameResultProcessor.FirstDownLine });

            // Late and behind by more than a field goal, the offence goes for it on fourth down.
            GameResultProcessor.CurrentQuarter = 4;
            GameResultProcessor.BaseYardLine = 60;
            game.AwayScore = 10;
            GameResultProcessor.CurrentDown = 3;
            Call("LookForTouchDownScenario", game, game.GamePlayData.Last());
            // Behind 0-10 with 60 left in quarter 4, third down goes on to fourth rather than to a
            // kick, and the home side keeps the ball.
            Assert.Equal(4, GameResultProcessor.CurrentDown);
            Assert.Same(game.HomeTeam, game.OffensiveTeam);
            Call("LookForTouchDownScenario", game, game.GamePlayData.Last());
            Assert.Same(game.AwayTeam, game.OffensiveTeam);
            // Fourth down fails at 181, and the away side takes over at the same place seen from
            // its own end: 300 - 181 = 119.
            Assert.Equal(new[] { 1, 300 - 181 }, new[] { GameResultProcessor.CurrentDown, GameResultProcessor.LineOfScrimmage });
        }

        [Fact]
        public void TouchdownScoresWithTheExtraPointAndKicksOff()
        {
            Seed(1);
            // At spot 300 the ball is on the goal line, so the call scores a touchdown.
            Game game = Snap(GameSetup.Create(), 300);
            Player carrier = game.HomeTeam.Players.First(a => a.Position == Position.RB);
            Call("LookForTouchDownScenario", game, game.GamePlayData.Last());
            Call("CheckForGameplayImprovements", game, Run, carrier, 10, null, game.GamePlayData.Last());
            Player kicker = game.HomeTeam.Players.Single(a => a.Position == Position.K);
            Assert.Equal(1, kicker.GameStats.XPAttempted);
            // Six points plus the extra point, which adds 1 only when made.
            Assert.Equal(6 + kicker.GameStats.XPMade, game.HomeScore);
            Assert.Equal(1, carrier.GameStats.RushingTouchdowns);
            Assert.Same(game.AwayTeam, game.OffensiveTeam);
            // After the kickoff the away side starts between its own 10 and its own 40.
            Assert.InRange(GameResultProcessor.LineOfScrimmage, 30, 120);
            Assert.Equal(1, GameResultProcessor.CurrentDown);
        }

        [Fact]
        public void SafetyScoresTwoForTheDefenceWhichThenReceives()
        {
            // At spot 0 the ball is in the home side's own end zone, which is a safety.
            Game game = Snap(GameSetup.Create(), 0);
            Call("LookForTouchDownScenario", game, game.GamePlayData.Last());
            Assert.Equal(new[] { 0, 2 }, new[] { game.HomeScore, game.AwayScore });
            Assert.Same(game.AwayTeam, game.OffensiveTeam);
        }

        [Theory]
        [InlineData(240, true)]
        [InlineData(90, false)]
        public void FourthDownBringsAFieldGoalInRangeAndAPuntOutOfIt(int spot, bool fieldGoal)
        {
            Seed(1);
            // A single call on third down: with no gain it becomes fourth down and the kick
            // follows in that same call. From 240, 20 yards out, a field goal is tried; from 90,
            // 70 yards out, a punt.
            Game game = Snap(GameSetup.Create(), spot, 3);
            Call("LookForTouchDownScenario", game, game.GamePlayData.Last());
            Player kicker = game.HomeTeam.Players.Single(a => a.Position == Position.K);
            Player punter = game.HomeTeam.Players.Single(a => a.Position == Position.P);
            Assert.Equal(fieldGoal ? 1 : 0, kicker.GameStats.FGAttempted);
            Assert.Equal(fieldGoal ? 0 : 1, punter.GameStats.Punts);
            // A made field goal is worth three; a missed one or a punt leaves the home score at 0.
            Assert.Equal(3 * kicker.GameStats.FGMade, game.HomeScore);
            Assert.Same(game.AwayTeam, game.OffensiveTeam);
            Assert.Equal(1, GameResultProcessor.CurrentDown);
        }

        [Fact]
        public void KicksAreNowAndThenBlockedOrReturnedAllTheWay()
        {
            League league = GameSetup.Create();
            int[] seen = new int[5];
            for (int i = 0; i < 8000; i++)
            {
                Game game = Snap(league, 90, 4);
                PlayData play = game.GamePlayData.Last();
                // Cycles through punt, field goal, extra point and kickoff by i % 4, picking the
                // argument array that matches each helper's parameters, so each kick is tried 2000
                // times.
                Call(new[] { "Punt", "FieldGoal", "ExtraPoint", "KickOff" }[i % 4], new object[][] { new object[] { game, play }, new object[] { game, play, 40 }, new object[] { game, play }, new object[] { game, game.HomeTeam } }[i % 4]);
                // Sums one stat over the away side, the side that blocks or returns the home
                // side's kicks.
                Func<Func<PlayerStats, int>, int> away = stat => game.AwayTeam.Players.Sum(a => stat(a.GameStats));
                int[] now = { away(a => a.BlockedPunt), away(a => a.BlockedFG), away(a => a.BlockedPAT), away(a => a.PuntReturnTouchdowns), away(a => a.KickoffReturnTouchdowns) };
                for (int k = 0; k < 5; k++)
                {
                    seen[k] += now[k];
                }
                // A block leaves the kicking team without points; a return all the way scores.
                Assert.True(now[0] + now[1] + now[2] == 0 || game.HomeScore == 0);
                // A kick returned all the way gives the away side at least six points.
                Assert.True(now[3] + now[4] == 0 || game.AwayScore >= 6);
                // After a blocked punt or field goal the away side has the ball.
                Assert.True(now[0] + now[1] == 0 || game.OffensiveTeam == game.AwayTeam);
            }
            // Over the 8000 kicks each of the five outcomes must happen at least once.
            Assert.All(seen, a => Assert.True(a > 0));
        }

        [Fact]
        public void APenaltyIsRecordedWithTheDownDistanceAndSpotAtTheSnap()
        {
            Game game = Snap(GameSetup.Create(), 150, 2);
            PlayData play = game.GamePlayData.Last();
            // Up to 1000 tries of LookForPenalty until one returns true; the loop body is empty
            // because the call in the condition does the work.
            for (int i = 0; i < 1000 && !(bool)Call("LookForPenalty", game, "", Run, 0, play); i++)
            {
            }
            // The play records the situation at the snap, second and ten from 150, which the
            // penalty does not change.
            Assert.Equal(new[] { 2, 10, 150 }, new[] { play.Down, play.Distance, play.Spot });
            Assert.NotEqual(150, GameResultProcessor.LineOfScrimmage);
        }

        [Fact]
        public void InterceptionAndLostFumbleGiveTheBallToTheDefence()
        {
            League league = GameSetup.Create();
            bool intercepted = false, fumbleLost = false;
            for (int i = 0; i < 3000 && !(intercepted && fumbleLost); i++)
            {
                // Even tries throw deep, odd tries run a sweep, against the same defence.
                bool pass = i % 2 == 0;
                Game game = Snap(league, 150);
                if (pass)
                {
                    GameResultProcessor.ResolvePlay2(game, Named("Gun Verticals"), Named("Nickel Cover"));
                }
                else
                {
                    GameResultProcessor.ResolvePlay(game, Named("Gun Sweep"), Named("Nickel Cover"));
                }
                bool interception = game.HomeTeam.Players.Any(a => a.GameStats.PassingInterceptions > 0);
                bool fumble = game.HomeTeam.Players.Any(a => a.GameStats.FumblesLost > 0);
                // Plays the defence scored on are left out of the checks.
                if ((interception || fumble) && game.AwayScore == 0)
                {
                    Assert.Same(game.AwayTeam, game.OffensiveTeam);
                    Assert.Equal(1, GameResultProcessor.CurrentDown);
                    // Exactly one interception or fumble recovery is credited to the defence for
                    // the play.
                    Assert.Equal(1, game.AwayTeam.Players.Sum(a => a.GameStats.Interceptions + a.GameStats.RecoveredFumbles));
                    intercepted |= interception;
                    fumbleLost |= fumble;
                }
            }
            Assert.True(intercepted && fumbleLost);
        }

        [Fact]
        public void PlayersTakeTheFieldFromTheDepthChartAtTheirFormationSpots()
        {
            League league = GameSetup.Create();
            Team team = league.Teams[0];
            Formation proSet = team.Formations.Single(a => a.Type == FootballSim.Enums.Formation.ProSet);
            Player backup = team.Players.Where(a => a.Position == Position.RB).Last();
            // A backup RB put first in slot 2 of the ProSet chart must be the one who takes the
            // field.
            proSet.DepthChart.Slot_2[0].PlayerID = backup.PlayerID;
            Game game = Snap(league, 150);
            GameResultProcessor.ResolvePlay(game, Named("Pro Dive"), Named("43 Cover"));
            Assert.Same(backup, GameResultProcessor.OffensivePlayers[1]);
            // Eleven different players: no one fills two spots on the same snap.
            Assert.Equal(11, GameResultProcessor.OffensivePlayers.Distinct().Count());

            ActionSequenceBuilder.PlacePlayer(backup, FootballSim.Enums.Formation.ProSet, 1, "20.frame_11", 150f);
            // With the line at 150 the back is placed at (85, 135) and given the one action of the
            // named route.
            Assert.Equal(new[] { 85f, 135f }, new[] { backup.X, backup.Y });
            Assert.Single(backup.Actions);
            Player tackle = team.Players.First(a => a.Position == Position.DT);
            ActionSequenceBuilder.PlacePlayer(tackle, FootballSim.Enums.Formation.D43, 2, null, 150f);
            // A defensive tackle in the 4-3 with no route given is placed at (84, 152).
            Assert.Equal(new[] { 84f, 152f }, new[] { tackle.X, tackle.Y });
        }

        [Fact]
        public void RosterCutsDropThePlayersOfLeastValueOverTheLimit()
        {
            League league = GameSetup.Create();
            Team team = league.Teams[0];
            // The loop stops at two over the limit, and Least makes it three over, so the cut
            // removes three players, Least among them at value 1.
            while (team.Players.Count < League.RosterLimit + 2)
            {
                TestLeague.AddPlayer(team, Position.WR, "Walkon", 55);
            }
            Player least = TestLeague.AddPlayer(team, Position.WR, "Least", 1);
            league.RunRosterCuts(team, false);
            Assert.Equal(League.RosterLimit, team.Players.Count);
            Assert.DoesNotContain(least, team.Players);
            // A cut player goes to the league's retired players.
            Assert.Contains(least, league.RetiredPlayers);
        }

        [Fact]
        public void ResetInvalidDepthChartsReplacesInjuredPlayersAndUsesEachPlayerOnce()
        {
            League league = GameSetup.Create();
            Team team = league.Teams[0];
            Formation gun = team.Formations.Single(a => a.Type == FootballSim.Enums.Formation.Shotgun);
            Player starter = team.Players.Single(a => a.PlayerID == gun.DepthChart.Slot_1[0].PlayerID);
            starter.InjurySeverity = 10;
            // The player first in slot 4 is also put second in slot 5, so one player is charted
            // twice.
            gun.DepthChart.Slot_5[1].PlayerID = gun.DepthChart.Slot_4[0].PlayerID;
            team.ResetInvalidDepthCharts();

            // The reset keeps one formation per playbook formation.
            Assert.Equal(Playbook.Formations.Count, team.Formations.Count);
            var ids = Enumerable.Range(1, 11).SelectMany(a => gun.DepthChart.GetSlot(a)).Select(a => a.PlayerID).Where(a => a != 0).ToList();
            // After the reset no player appears twice anywhere in the Shotgun chart.
            Assert.Equal(ids.Count, ids.Distinct().Count());
            Assert.DoesNotContain(starter.PlayerID, ids);
            // The injured starter is gone and another QB takes slot 1, whose label is set to the
            // position name.
            Assert.Equal(Position.QB, team.Players.Single(a => a.PlayerID == gun.DepthChart.Slot_1[0].PlayerID).Position);
            Assert.Equal("QB", gun.DepthChart.Slot_1[0].SlotLabel);
            // The master chart drops the injured QB as well.
            Assert.NotEqual(starter.PlayerID, team.MasterDepthChart.DC_QB1);
        }
    }
}
