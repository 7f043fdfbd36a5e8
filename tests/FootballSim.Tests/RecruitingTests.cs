/*
 * Tests the RecruitingBoard control and RecruitingActions by driving the board as a user would.
 * Show hosts the board in a real Form and pumps messages, and Cards collects the
 * PlayerRecruitingPanel cards from the board's first child control. Part reads a card's private
 * fields by reflection, and Click invokes the protected Control.OnClick on one of them, so the
 * test raises the Click event without a mouse. Each UI test closes its window at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FootballSim.Enums;
using Xunit;

namespace FootballSim.Tests
{
    [Collection("League")]
    public class RecruitingTests
    {
        /// <summary>A league whose recruiting class holds two recruits (Experience 0, TeamID 0).</summary>
        private static Team LeagueWithRecruits()
        {
            var league = TestLeague.Create();
            // Each team's Targets[0] and Targets[1] pair with these two recruits in order, which
            // the later tests rely on.
            league.RecruitingClass.Recruits = new List<Player>
            {
                TestLeague.AddPlayer(null, Position.QB, "One", 60, 1),
                TestLeague.AddPlayer(null, Position.WR, "Two", 55, 1)
            };
            return league.Teams[0];
        }

        /// <summary>The user's board for the team, shown in a window as the program hosts it.</summary>
        private static RecruitingBoard Show(Team team)
        {
            // Dock Fill makes the board take the window's size, and DoEvents lets the window
            // handle pending messages before the labels are read.
            var board = new RecruitingBoard(team) { Dock = DockStyle.Fill };
            var window = new Form { Width = 700, Height = 500 };
            window.Controls.Add(board);
            window.Show();
            Application.DoEvents();
            return board;
        }

        private static List<PlayerRecruitingPanel> Cards(RecruitingBoard board)
        {
            // The cards sit inside board.Controls[0], not directly on the board.
            return board.Controls[0].Controls.OfType<PlayerRecruitingPanel>().ToList();
        }

        private static T Part<T>(PlayerRecruitingPanel card, string name)
        {
            // A name that matches no private instance field makes GetField return null, and
            // calling GetValue on it then throws.
            return (T)typeof(PlayerRecruitingPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(card);
        }

        private static void Click(PlayerRecruitingPanel card, string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Part<Control>(card, name), new object[] { EventArgs.Empty });
        }

        private static void Close(RecruitingBoard board)
        {
            // FindForm returns the window that Show created, so closing it disposes of the board
            // as well.
            board.FindForm().Close();
        }

        [Fact]
        public void CardShowsTheTargetAndItsPlayer()
        {
            var team = LeagueWithRecruits();
            var player = GameContext.League.RecruitingClass.Recruits[0];
            player.HeightDisplay = "6-2";
            player.Weight = 215;
            player.CurrentRecruitingRank = 7;
            player.HighSchool.State = "TX";
            var target = team.RecruitingCenter.Targets[0];
            target.Status = "Open";
            target.RawRecruitingPoints = 33;
            target.Interest = 71;

            var board = Show(team);
            var card = Cards(board)[0];
            Assert.Same(target, card.Target);
            // Age is never set in this test, so the "18" comes from how the recruit was created.
            Assert.Equal("18", Part<Label>(card, "lblAge").Text);
            Assert.Equal("6-2", Part<Label>(card, "lblHeight").Text);
            Assert.Equal("215", Part<Label>(card, "lblWeight").Text);
            Assert.Equal("7", Part<Label>(card, "lblRating").Text);
            Assert.Equal("TX", Part<Label>(card, "lblHomeState").Text);
            Assert.Equal("Open", Part<Label>(card, "lblStatus").Text);
            Assert.Equal("33", Part<Label>(card, "lblPoints").Text);
            Assert.Equal("71", Part<Label>(card, "lblInterest").Text);
            Assert.False(Part<Label>(card, "lblInjuries").Visible);
            Close(board);
        }

        [Fact]
        public void ANewRecruitsCardShowsHisBuildHomeStateAndRankByRating()
        {
            // A full league is loaded from Player.SetupFile instead of the small test league.
            var league = Program.LoadLeague(Player.SetupFile);
            var board = Show(league.Teams[0]);
            var cards = Cards(board).OrderBy(a => int.Parse(Part<Label>(a, "lblRating").Text)).ToList();
            // The rank labels are exactly 1 to n, with no gaps and no repeats.
            Assert.Equal(Enumerable.Range(1, cards.Count), cards.Select(a => int.Parse(Part<Label>(a, "lblRating").Text)));
            // Ordered by rank, PlayerRating falls, so rank 1 is the highest rated recruit.
            Assert.Equal(cards.Select(a => a.Target.Player.PlayerRating).OrderByDescending(a => a), cards.Select(a => a.Target.Player.PlayerRating));
            string setup = System.IO.File.ReadAllText(Player.SetupFile);
            // The card's home state pairs with the home town exactly as "town,state" in the setup
            // file, bounded by a space or a tag bracket.
            Assert.All(cards, a => Assert.Matches("[ >]" + a.Target.Player.HomeTown + "," + Part<Label>(a, "lblHomeState").Text + "[ <]", setup));
            // Heights run from 5-0 to 6-11.
            Assert.All(cards, a => Assert.Matches("^[56]-([0-9]|1[01])$", Part<Label>(a, "lblHeight").Text));
            Func<Position[], IEnumerable<int>> weights = positions => cards.Where(a => positions.Contains(a.Target.Player.Position)).Select(a => int.Parse(Part<Label>(a, "lblWeight").Text));
            // Every T, G, C and DT weighs more than every WR, CB and K.
            Assert.True(weights(new[] { Position.T, Position.G, Position.C, Position.DT }).Min() > weights(new[] { Position.WR, Position.CB, Position.K }).Max());
            Close(board);
        }

        [Fact]
        public void BoardListsACardPerTargetAndRefreshesThem()
        {
            var team = LeagueWithRecruits();
            var board = Show(team);
            var cards = Cards(board);
            Assert.Equal(team.RecruitingCenter.Targets, cards.Select(a => a.Target));
            Assert.All(cards, a => Assert.Same(team, a.OwnTeam));
            Assert.All(cards, a => Assert.Same(board, a.ChangeNotifier));

            team.RecruitingCenter.Targets[1].Interest = 40;
            // RefreshPlayers updates the existing cards, since the card fetched before the refresh
            // shows the new 40.
            board.RefreshPlayers();
            Assert.Equal("40", Part<Label>(cards[1], "lblInterest").Text);
            Close(board);
        }

        [Fact]
        public void ScholarshipIsOfferedAndWithdrawnOnlyWhileOneIsFree()
        {
            var team = LeagueWithRecruits();
            team.FreeScholarShips = 1;
            var board = Show(team);
            var cards = Cards(board);

            // An offer takes one free scholarship, from 1 to 0.
            Click(cards[0], "lblSchOffer_svg");
            Assert.True(cards[0].Target.ScholarshipOffer);
            Assert.Equal(0, team.FreeScholarShips);

            // With no scholarship free, the second offer is refused.
            Click(cards[1], "lblSchOffer_svg");
            Assert.False(cards[1].Target.ScholarshipOffer);

            // A second click on an offered card withdraws the offer and returns the scholarship.
            Click(cards[0], "lblSchOffer_svg");
            Assert.False(cards[0].Target.ScholarshipOffer);
            Assert.Equal(1, team.FreeScholarShips);
            Close(board);
        }

        [Fact]
        public void InterviewIsScheduledWithFiveScoutingPointsThenHeld()
        {
            var team = LeagueWithRecruits();
            team.RecruitingCenter.ScoutingPoints = 5;
            var board = Show(team);
            var cards = Cards(board);

            // Scheduling costs 5 scouting points, from 5 to 0.
            Click(cards[0], "lblInterview_svg");
            Assert.Equal(InterviewStatus.Scheduled, cards[0].Target.Interview);
            Assert.Equal(0, team.RecruitingCenter.ScoutingPoints);

            // With 0 points left, the second card stays NotScheduled.
            Click(cards[1], "lblInterview_svg");
            Assert.Equal(InterviewStatus.NotScheduled, cards[1].Target.Interview);

            // A click on a scheduled interview holds it, and that costs no further points.
            Click(cards[0], "lblInterview_svg");
            Assert.Equal(InterviewStatus.Completed, cards[0].Target.Interview);
            Assert.Equal(0, team.RecruitingCenter.ScoutingPoints);
            Close(board);
        }

        [Fact]
        public void PlayerCardShowsEveryValueWholeAndTraitsOnlyAfterTheInterview()
        {
            var team = LeagueWithRecruits();
            var card = Cards(Show(team))[0];
            var seen = new List<string>();
            // Every 50 ms the timer looks for an open PlayerDetailDialog, records what it shows
            // and closes it, so the test needs no user.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<PlayerDetailDialog>().FirstOrDefault();
                if (dialog != null)
                {
                    var labels = dialog.Controls[0].Controls.OfType<Label>().ToList();
                    // A label counts as whole when it has its preferred size and lies fully inside
                    // both its parent and the dialog on screen.
                    Func<Label, bool> whole = a => a.Size == a.PreferredSize && new[] { a.Parent, dialog }.All(c => c.RectangleToScreen(c.ClientRectangle).Contains(a.RectangleToScreen(a.ClientRectangle)));
                    seen.Add(dialog.Text + ":" + labels.Count(a => a.Visible) + "/" + labels.Count + (labels.Where(a => a.Visible).All(whole) ? "" : " clipped"));
                    dialog.Close();
                }
            };
            timer.Start();

            Click(card, "lblPlayerCard_svg");
            // The interview is scheduled and held through RecruitingActions rather than through
            // clicks.
            RecruitingActions.ScheduleInterview(card.Target, team);
            RecruitingActions.HoldInterview(card.Target, team);
            Click(card, "lblPlayerCard_svg");
            timer.Dispose();

            // Before the interview 8 of the 9 labels are visible and after it all 9 are, and none
            // are clipped.
            Assert.Equal(new[] { "First One:8/9", "First One:9/9" }, seen);
            // ChangeNotifier is the board, so this closes the window.
            Close(card.ChangeNotifier);
        }

        [Fact]
        public void HiddenCheckBoxSetsTheTargetsHidden()
        {
            var team = LeagueWithRecruits();
            var board = Show(team);
            var card = Cards(board)[1];
            // Checking the box writes Hidden on the target straight away, with no refresh needed.
            Part<CheckBox>(card, "checkBox1").Checked = true;
            Assert.True(team.RecruitingCenter.Targets[1].Hidden);
            Part<CheckBox>(card, "checkBox1").Checked = false;
            Assert.False(team.RecruitingCenter.Targets[1].Hidden);
            Close(board);
        }

        [Fact]
        public void PointPicksBeyondWhatIsLeftSpendTheRestOrNothing()
        {
            // Every pick in the point lists reads as more than the team has (the lists hold hidden
            // texts), so these are the branches a pick takes.
            var team = LeagueWithRecruits();
            team.RecruitingCenter.RecruitingPoints = 7;
            team.RecruitingCenter.ScoutingPoints = 4;
            var board = Show(team);
            var card = Cards(board)[0];

            // With 7 recruiting points left, this pick spends all 7.
            Part<ComboBox>(card, "cbRCTPts").SelectedIndex = 2;
            Assert.Equal(7, card.Target.RctPts);
            Assert.Equal(0, team.RecruitingCenter.RecruitingPoints);

            // The scouting pick spends nothing, so 4 points remain.
            Part<ComboBox>(card, "cbSCTPts").SelectedIndex = 2;
            Assert.Equal(0, card.Target.SctPts);
            Assert.Equal(4, team.RecruitingCenter.ScoutingPoints);
            Close(board);
        }

        [Fact]
        public void RecruitPlayerRecordsOnTheTeamsTargetAndSpendsTheDifference()
        {
            var team = LeagueWithRecruits();
            var other = GameContext.League.Teams[1];
            var player = GameContext.League.RecruitingClass.Recruits[1];
            var center = team.RecruitingCenter;
            center.RecruitingPoints = 10;
            center.ScoutingPoints = 20;
            team.FreeScholarShips = 2;

            // The costs are 4 recruiting, 6 scouting and one scholarship: 10-4=6, 20-6=14, 2-1=1,
            // and the scout report records the 6 scouting points.
            RecruitingActions.RecruitPlayer(team, player, 4, 6, true);
            var target = center.Targets[1];
            Assert.Equal(new object[] { 4, 6, true, 6 }, new object[] { target.RctPts, target.SctPts, target.ScholarshipOffer, target.ScoutReport.PointsUsed });
            Assert.Equal(new[] { 6, 14, 1 }, new[] { center.RecruitingPoints, center.ScoutingPoints, team.FreeScholarShips });
            // The other recruit's target is untouched and still has no scout report.
            Assert.Null(center.Targets[0].ScoutReport);

            // Cutting recruiting to 1 refunds 3 (6 to 9), repeating 6 scouting costs nothing more,
            // and dropping the offer returns the scholarship (1 to 2).
            RecruitingActions.RecruitPlayer(team, player, 1, 6, false);
            Assert.Equal(new[] { 9, 14, 2 }, new[] { center.RecruitingPoints, center.ScoutingPoints, team.FreeScholarShips });
            // The same recruit's target on another team stays at 0.
            Assert.Equal(0, other.RecruitingCenter.Targets[1].RctPts);

            // A recruit who leaves the class takes his target, and its points, with him.
            GameContext.League.RecruitingClass.Recruits.Remove(player);
            // The remaining 1 and 6 points come back: 9+1=10 and 14+6=20.
            Assert.Equal(new[] { 10, 20 }, new[] { center.RecruitingPoints, center.ScoutingPoints });
        }
    }
}
