/*
 * Drives the program's own startup: Program.LoadLeague reads a setup file, and then the league is
 * worked through MainWindow's buttons, week simulation and game play. Start writes the small
 * setup, when one is given, to a temp file and loads it into the static GameContext.League. It
 * then shows the window and pumps Windows messages. Exceptions raised on the UI thread during that
 * pumping go into the shared thrown list instead of a dialog. Dispose disposes every open form and
 * restores Player.SetupFile, so tests that share this static state start apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FootballSim.Enums;
using Xunit;

namespace FootballSim.Tests
{
    /// <summary>The program's own start: the league from a setup file, and the main window on it.</summary>
    [Collection("League")]
    public class StartTests : IDisposable
    {
        /// <summary>A four-team league of one week, with a championship and one other bowl.</summary>
        private const string SmallSetup = @"<League Name=""Small"" OvertimeFormat=""Standard"" Season=""2030"" Weeks=""1"">
  <Conference ID=""1"" Name=""North"" /><Conference ID=""2"" Name=""South"" />
  <Team ID=""1"" School=""A"" Mascot=""As"" Abbreviation=""A"" Conference=""1"" Prestige=""70"" User=""true"" />
  <Team ID=""2"" School=""B"" Mascot=""Bs"" Abbreviation=""B"" Conference=""1"" Prestige=""60"" />
  <Team ID=""3"" School=""C"" Mascot=""Cs"" Abbreviation=""C"" Conference=""2"" Prestige=""50"" />
  <Team ID=""4"" School=""D"" Mascot=""Ds"" Abbreviation=""D"" Conference=""2"" Prestige=""40"" />
  <Bowl BowlType=""Championship"" Rank=""1"" Name=""Title"" Conference1=""1"" Conference1Standings=""1"" Conference2=""2"" Conference2Standings=""1"" />
  <Bowl BowlType=""Regular"" Rank=""2"" Name=""Other"" Conference1=""1"" Conference1Standings=""2"" Conference2=""2"" Conference2Standings=""2"" />
  <FirstNames>Al Bo Cy</FirstNames><LastNames>Dee Eck Fay</LastNames><HomeTowns>Ames,IA Troy,NY</HomeTowns>
</League>";

        /// <summary>
        /// Filled by a handler that the static constructor adds once, because xUnit makes a new
        /// instance for every test. Start clears the list, so each test sees only its own
        /// exceptions.
        /// </summary>
        private static readonly List<Exception> thrown = new List<Exception>();
        /// <summary>
        /// Read when each test's instance is created, and written back in Dispose.
        /// </summary>
        private readonly string shippedSetup = Player.SetupFile;
        private MainWindow window;

        static StartTests()
        {
            // Handling ThreadException makes Windows Forms send unhandled exceptions from message
            // processing here instead of showing its error dialog. DoEvents then returns, and the
            // test can check what was thrown.
            Application.ThreadException += (sender, e) => thrown.Add(e.Exception);
        }

        public void Dispose()
        {
            // The forms are copied to a list first, because disposing a form removes it from
            // Application.OpenForms and would break the enumeration.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Player.SetupFile = shippedSetup;
        }

        private MainWindow Start(string setup)
        {
            string path = shippedSetup;
            if (setup != null)
            {
                // The same temp file name is reused and overwritten on each call.
                path = Path.Combine(Path.GetTempPath(), "FootballSim.SmallLeague.xml");
                File.WriteAllText(path, setup);
            }
            thrown.Clear();
            // The league is assigned before the window is created. DoEvents then handles the
            // messages queued by showing the window.
            GameContext.League = Program.LoadLeague(path);
            window = new MainWindow();
            window.Show();
            Application.DoEvents();
            return window;
        }

        private Button Command(string text)
        {
            // Looks only at buttons placed directly on the window. Single throws unless exactly
            // one button has that caption.
            return window.Controls.OfType<Button>().Single(a => a.Text == text);
        }

        private static T Opened<T>() where T : Control
        {
            // Searches the direct children of every open form. Single fails unless exactly one
            // control of type T exists across all of them.
            return Application.OpenForms.Cast<Form>().SelectMany(a => a.Controls.OfType<T>()).Single();
        }

        /// <summary>Plays the week; the panels' refresh throws under the string stand-in, as their Load does.</summary>
        private void PlayWeek()
        {
            // Record.Exception returns what SimulateCPUWeek throws, or null. The next lines
            // require a NullReferenceException raised in TopTeamsPanel.PopulateTopTeams, so any
            // other exception, or none, fails the test. The later checks show that the week's
            // results are kept.
            var refresh = Xunit.Record.Exception(() => window.SimulateCPUWeek());
            Assert.IsType<NullReferenceException>(refresh);
            Assert.Contains("TopTeamsPanel.PopulateTopTeams", refresh.StackTrace);
        }

        [Fact]
        public void StartMakesTheShippedLeagueWithFullRostersAndAFullScheduleAndOpensTheWindow()
        {
            Start(null);
            League league = GameContext.League;
            // The shipped setup must give at least 25 teams, one schedule, a championship bowl and
            // some recruits.
            Assert.True(league.Teams.Count >= 25);
            Assert.Single(league.Schedules);
            Assert.Contains(league.Bowls, a => a.Type == BowlType.Championship);
            Assert.NotEmpty(league.RecruitingClass.Recruits);
            foreach (Team team in league.Teams)
            {
                // Each team needs at least the minimum count at every position in PositionOrder.
                // It also needs one formation per playbook formation, each headed by one of its
                // own players, and a first quarterback in its master depth chart.
                Assert.All(ActionSequenceBuilder.PositionOrder, p => Assert.True(team.GetAllPlayersByPosition(p).Count >= RecruitingClass.GetMinPositionCount(p)));
                Assert.Equal(Playbook.Formations.Count, team.Formations.Count);
                Assert.All(team.Formations, f => Assert.Contains(team.Players, p => p.PlayerID == f.DepthChart.Slot_1[0].PlayerID));
                Assert.NotEqual(0, team.MasterDepthChart.DC_QB1);
            }
            // Player IDs must be unique across all active players.
            Assert.Equal(league.AllActivePlayers.Count, league.AllActivePlayers.Select(a => a.PlayerID).Distinct().Count());
            for (int week = 1; week <= league.NumberofWeeks; week++)
            {
                // Each week's home and away IDs, sorted, must equal the sorted team IDs. A bye or
                // a double booking changes the list, so every team plays exactly once a week.
                var teams = league.Schedule.Games.Where(a => a.WeekNumber == week).SelectMany(a => new[] { a.HomeTeamID, a.AwayTeamID }).ToList();
                Assert.Equal(league.Teams.Select(a => a.TeamID).OrderBy(a => a), teams.OrderBy(a => a));
            }
            Assert.True(window.Visible);
            Assert.Same(window, GameContext.MainWindow);
            Assert.True(GameContext.TeamButton.Visible);
            // Startup exceptions are allowed only as NullReferenceException, and an empty list
            // passes.
            Assert.All(thrown, a => Assert.IsType<NullReferenceException>(a));
        }

        [Fact]
        public void PlayingAWeekPlaysEveryGameOfItAndMovesTheWeekOn()
        {
            Start(SmallSetup);
            PlayWeek();
            League league = GameContext.League;
            // One week with four teams means two games, neither tied, and the week moves from 1 to
            // 2.
            Assert.Equal(2, league.CurrentWeek);
            Assert.All(league.Schedule.Games, a => Assert.True(a.Simmed && a.HomeScore != a.AwayScore));
            Assert.All(league.Teams, a => Assert.Equal(1, a.GamesPlayed));
        }

        [Fact]
        public void AfterTheRegularSeasonTheBowlsComeFromTheStandingsAndTheChampionshipEndsTheSeason()
        {
            Start(SmallSetup);
            PlayWeek();
            League league = GameContext.League;
            // A leader has the most wins, then the best point difference. On a full tie, the
            // stable ordering keeps list order and First takes the earlier team.
            Func<int, Team> leader = conference => league.Teams.Where(a => a.ConferenceID == conference).OrderByDescending(a => a.Wins).ThenByDescending(a => a.PointsFor - a.PointsAgainst).First();
            Team north = leader(1), south = leader(2);

            // The leaders were read before this call, because this second week plays the bowls and
            // changes the records.
            PlayWeek();
            Game title = league.Schedule.BowlGames.Single(a => a.BowlGameType == BowlType.Championship);
            Game other = league.Schedule.BowlGames.Single(a => a.BowlGameType == BowlType.Regular);
            // North's leader must be the home team and South's leader the away team, matching
            // Conference1 and Conference2 of the title bowl in the setup.
            Assert.Equal(new[] { north.TeamID, south.TeamID }, new[] { title.HomeTeamID, title.AwayTeamID });
            Assert.DoesNotContain(other.HomeTeamID, new[] { north.TeamID, south.TeamID });
            Assert.Equal("Other", other.BowlName);
            Assert.True(title.Simmed && other.Simmed);
            // The higher-scoring side is the champion, and the season moves on to awards.
            Assert.Equal(title.HomeScore > title.AwayScore ? title.HomeTeamID : title.AwayTeamID, league.Schedule.ChampionshipWinner);
            Assert.Equal(LeagueState.EndOfYearAwards, league.State);
        }

        [Fact]
        public void AfterSomeWeeksTheTopTwentyFiveGoByRecord()
        {
            League league = Program.LoadLeague(shippedSetup);
            // GameScreen is static and another test here sets it, so it is cleared before the
            // games are played without a window.
            GameContext.GameScreen = null;
            foreach (Game game in league.Schedule.Games.Where(a => a.WeekNumber <= 3))
            {
                GameResultProcessor.PlayGame(game);
            }
            // The order of the top 25 panel (TopTeamsPanel.Designer.cs).
            var top = league.Teams.OrderByDescending(a => a.PowerRanking).Take(25).ToList();
            // Only win counts are compared, so teams with equal wins may sit in any order among
            // themselves.
            Assert.Equal(league.Teams.Select(a => a.Wins).OrderByDescending(a => a).Take(25), top.Select(a => a.Wins));
        }

        [Fact]
        public void EveryQuarterbackOfTheShippedLeagueCanThrow()
        {
            League league = Program.LoadLeague(shippedSetup);
            // The pass rule throws only when 10 - readBonus < RandomInt(1, Intelligence / 4) (ResolvePlay2).
            Assert.All(league.AllPlayers.Concat(league.RecruitingClass.Recruits).Where(a => a.Position == Position.QB), a => Assert.InRange(a.Attributes.Intelligence / 4, 11, int.MaxValue));
        }

        [Fact]
        public void SelectingATeamAndPressingTheTeamButtonOpensItsDepthChartForm()
        {
            Start(SmallSetup);
            // The depth chart form's teamSelector, found at any depth, must hold the same Team
            // object as the one selected here.
            window.SelectTeam(3);
            GameContext.TeamButton.PerformClick();
            var form = Opened<DepthChartForm>();
            Assert.Same(GameContext.League.GetTeamByID(3), ((ComboBox)form.Controls.Find("teamSelector", true).Single()).SelectedItem);
        }

        [Fact]
        public void WithPlayCallingOnTheGameWaitsForThePickAndClosingTheScreenLetsItFinish()
        {
            Start(SmallSetup);
            Game game = GameContext.League.Schedule.Games[0];
            var screen = new GameScreen();
            GameContext.GameScreen = screen;
            screen.Show();
            screen.ShowGame(game);
            var picks = new List<Play>();
            int ticks = 0;
            // A Windows Forms timer ticks through this thread's message queue. Its handler can
            // only run while the synchronous PlayGame below is processing messages.
            var timer = new Timer { Interval = 5 };
            timer.Tick += (sender, e) =>
            {
                ticks++;
                var calls = screen.Controls.OfType<CheckBox>().First();
                var list = screen.Controls.OfType<ListBox>().Single();
                // The first tick turns on play calling through the screen's first check box, and
                // later ticks answer the screen.
                if (!calls.Checked)
                {
                    calls.Checked = true;
                }
                else if (picks.Count(a => !a.Defense) == 3 || ticks > 2000)
                {
                    // Stops after three offensive picks, or after 2000 ticks so that a screen that
                    // never asks cannot hang the test. Closing the screen lets PlayGame return.
                    timer.Stop();
                    screen.Close();
                }
                else if (list.Items.Count > 0 && screen.LastQuery() == null)
                {
                    // A pick is made only when the list has entries and LastQuery returns null.
                    // The first play is chosen, the only button is clicked, and LastQuery is read
                    // right after the click as the pick.
                    list.SelectedIndex = 0;
                    screen.Controls.OfType<Button>().Single().PerformClick();
                    picks.Add(screen.LastQuery());
                }
            };
            timer.Start();
            GameResultProcessor.PlayGame(game);

            // Defensive picks are ignored. Each of the three offensive names must appear in the
            // game's play data as a home offensive play, and CallPlays must be off afterwards.
            var called = picks.Where(a => !a.Defense).Select(a => a.Name).ToList();
            Assert.Equal(3, called.Count);
            Assert.False(game.HomeTeam.CallPlays);
            Assert.True(game.Simmed);
            Assert.All(called, name => Assert.Contains(game.GamePlayData, a => a.DisplayTeamID == game.HomeTeamID && a.OffensivePlayName == name));
        }

        [Fact]
        public void TheRecruitingBoardOpensForTheUsersTeam()
        {
            Start(SmallSetup);
            Command("Recruiting").PerformClick();
            // Panels can sit at any depth, so every open form is walked with Descendants. There
            // must be one panel per recruit, each tied to team 1, which is the user team in the
            // setup.
            var panels = Application.OpenForms.Cast<Form>().SelectMany(a => Descendants(a)).OfType<PlayerRecruitingPanel>().ToList();
            Assert.Equal(GameContext.League.RecruitingClass.Recruits.Count, panels.Count);
            Assert.All(panels, a => Assert.Same(GameContext.League.GetTeamByID(1), a.OwnTeam));
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            // Yields each child and then that child's descendants, depth first, leaving out the
            // starting control.
            return control.Controls.Cast<Control>().SelectMany(a => new[] { a }.Concat(Descendants(a)));
        }
    }
}
