/*
 * Drives the depth chart form inside a host window against a small test league. Each test builds
 * rosters and formations, shows the form for one team, then reads or changes its combo boxes by
 * control name and checks the combos' keys and selections and the team's stored charts. Picks go
 * through the combo's commit handler, as a user's choice would, while formation and team switches
 * are made by setting SelectedItem or SelectedIndex. xUnit runs the tests of one collection one at
 * a time, so these never overlap the engine tests that share the "League" collection and its
 * static game state.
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
    /// <summary>The depth chart form as the program shows it: in a window, with the league in GameContext.</summary>
    [Collection("League")]
    public class DepthChartTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so every test starts from its own
        /// freshly created league and window.
        /// </summary>
        private readonly League league = TestLeague.Create();
        private readonly Form window = new Form();
        /// <summary>
        /// Set by Show; Find and every helper built on it search this form, so Show must run before
        /// any of them.
        /// </summary>
        private DepthChartForm form;

        public void Dispose()
        {
            // Disposing the window also disposes the form it holds as a child control.
            window.Dispose();
        }

        private DepthChartForm Show(Team team)
        {
            // The form is added to the window and the window is shown before LoadTeam, so the team
            // is loaded into a form that is already on screen, as it is in the program.
            form = new DepthChartForm();
            window.Controls.Add(form);
            window.Show();
            form.LoadTeam(team.TeamID);
            return form;
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches all nested controls; Single throws when no control, or more than one, has
            // the name, so a renamed or duplicated control fails the test here.
            return (T)form.Controls.Find(name, true).Single();
        }

        private List<int> Keys(string combo)
        {
            // Items are read as KeyValuePair<int, string> pairs, the player id and the text shown;
            // in the lists checked below the key 0 comes first and is what a slot with no player
            // selects.
            return Find<ComboBox>(combo).Items.Cast<KeyValuePair<int, string>>().Select(a => a.Key).ToList();
        }

        private object Selected(string combo)
        {
            // SelectedValue comes back boxed, and the asserts compare it with a boxed int through
            // Equals.
            return Find<ComboBox>(combo).SelectedValue;
        }

        /// <summary>Picks the player in the combo as the user does: the selection changes, then is committed.</summary>
        private void Pick(string name, Player player)
        {
            var combo = Find<ComboBox>(name);
            combo.SelectedValue = player.PlayerID;
            // OnSelectionChangeCommitted is protected, so it is reached by reflection; raising it
            // after setting SelectedValue runs the form's SelectionChangeCommitted handlers, which
            // a change made in code alone does not raise.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
        }

        /// <summary>Slot 1 takes a QB, slot 2 an RB or FB, the rest WRs; each slot three deep, labelled L1..L11.</summary>
        private static Formation AddFormation(Team team, string name)
        {
            // SlotPositions starts empty and the loop appends slots 1 to 11 in order, so
            // SlotPositions[i] belongs to slot i + 1.
            var formation = new Formation { Name = name, Type = Enums.Formation.ProSet, SlotPositions = new List<List<Position>>(), DepthChart = new FormationDepthChart() };
            for (int slot = 1; slot <= 11; slot++)
            {
                formation.SlotPositions.Add(slot == 1 ? new List<Position> { Position.QB } : slot == 2 ? new List<Position> { Position.RB, Position.FB } : new List<Position> { Position.WR });
                // Each Slot_n property is set by name through reflection to three new
                // DepthChartSlot entries with no player set; the chart tests read their PlayerID
                // as 0 until one is assigned.
                typeof(FormationDepthChart).GetProperty("Slot_" + slot).SetValue(formation.DepthChart, Enumerable.Range(0, 3).Select(a => new DepthChartSlot { SlotLabel = "L" + slot }).ToList());
            }
            // Adding the formation to the team is what makes the form's formation selector list
            // it.
            team.Formations.Add(formation);
            return formation;
        }

        [Fact]
        public void ChoosingAFormationListsEachSlotsPlayersLabelsTheSlotsAndShowsTheChart()
        {
            var team = league.Teams[0];
            var qb = TestLeague.AddPlayer(team, Position.QB, "Qb");
            // The redshirted QB and the other team's QB exist only to be left out of the lists
            // checked below.
            TestLeague.AddPlayer(team, Position.QB, "Redshirt").CurrentlyRedshirted = true;
            var rb = TestLeague.AddPlayer(team, Position.RB, "Rb");
            var fb = TestLeague.AddPlayer(team, Position.FB, "Fb");
            TestLeague.AddPlayer(league.Teams[1], Position.QB, "Elsewhere");
            var formation = AddFormation(team, "Pro");
            // Only slot 1 depth 1 and slot 2 depth 2 get players; every other entry of the chart
            // stays 0.
            formation.DepthChart.Slot_1[0].PlayerID = qb.PlayerID;
            formation.DepthChart.Slot_2[1].PlayerID = rb.PlayerID;

            Show(team);
            Find<ComboBox>("formationSelector").SelectedItem = formation;

            Assert.True(Find<GroupBox>("depthChartGroup").Visible);
            Assert.False(Find<Panel>("alternatePanel").Visible);
            // The list is the 0 entry and the one eligible QB: the redshirt and the other team's
            // QB are not offered.
            Assert.Equal(new[] { 0, qb.PlayerID }, Keys("slot1Depth1"));
            // Slot 2 accepts RB or FB, so both are offered, FB ahead of RB although RB was added
            // first; the order is the form's own.
            Assert.Equal(new[] { 0, fb.PlayerID, rb.PlayerID }, Keys("slot2Depth3"));
            Assert.Equal(new[] { "L1", "L2", "L11" }, new[] { "slot1Label", "slot2Label", "slot11Label" }.Select(a => Find<Label>(a).Text));
            Assert.Equal(qb.PlayerID, Selected("slot1Depth1"));
            Assert.Equal(0, Selected("slot1Depth2"));
            Assert.Equal(rb.PlayerID, Selected("slot2Depth2"));
            // The text shown for the selected entry carries the name that was passed to AddPlayer.
            Assert.Contains("Qb", Find<ComboBox>("slot1Depth1").Text);
        }

        [Fact]
        public void TheBaseChartItemListsPlayersByPositionAndShowsTheBaseChart()
        {
            var team = league.Teams[0];
            // The fourth argument orders the master chart once Reset runs: First 80 ahead of
            // Second 70, and among the corners Corner 90, Corner2 85, then Nickel 40.
            var first = TestLeague.AddPlayer(team, Position.QB, "First", 80);
            var second = TestLeague.AddPlayer(team, Position.QB, "Second", 70);
            var nickel = TestLeague.AddPlayer(team, Position.CB, "Nickel", 40);
            var corner = TestLeague.AddPlayer(team, Position.CB, "Corner", 90);
            var corner2 = TestLeague.AddPlayer(team, Position.CB, "Corner2", 85);
            // Reset runs after every player is added, so all of them are in the chart it fills.
            team.MasterDepthChart.Reset(team);
            AddFormation(team, "Pro");

            Show(team);

            // With no formation chosen, the selector's first item, the looked-up text, is selected
            // and the base chart panel is shown.
            Assert.Equal(StringLookup.Get(661742897), Find<ComboBox>("formationSelector").SelectedItem);
            Assert.True(Find<Panel>("alternatePanel").Visible);
            Assert.Equal(new[] { 0, first.PlayerID, second.PlayerID }, Keys("qbCombo1"));
            Assert.Equal(first.PlayerID, Selected("qbCombo1"));
            Assert.Equal(second.PlayerID, Selected("qbCombo2"));
            Assert.Equal(corner.PlayerID, Selected("cbCombo1"));
            Assert.Equal(nickel.PlayerID, Selected("cbCombo3"));
            // Only three CBs exist, so the fourth CB combo is left at 0.
            Assert.Equal(0, Selected("cbCombo4"));
            // The roster has no FS, so this combo offers only the 0 entry.
            Assert.Equal(new[] { 0 }, Keys("fsCombo"));
            // While the base chart is shown the slot combos hold no items at all, not even the 0
            // entry.
            Assert.Empty(Keys("slot1Depth1"));
        }

        [Fact]
        public void APickMadeInTheFormTakesTheFieldInTheNextGame()
        {
            // A whole-game league built by GameSetup, whose teams have formations and a schedule,
            // so a real game can be played after the pick.
            League full = GameSetup.Create();
            Team team = full.Teams[0];
            Player third = TestLeague.AddPlayer(team, Position.QB, "Third", 30);
            third.Endurance = 60;
            Formation proSet = team.Formations.Single(a => a.Type == Enums.Formation.ProSet);

            Show(team);
            Find<ComboBox>("formationSelector").SelectedItem = proSet;
            // Third, with the lowest value of the QBs, gets the starting slot only through this
            // pick.
            Pick("slot1Depth1", third);
            Game game = full.Schedule.Games[0];
            // The game is played straight after the pick with no other step, so the pick must
            // already be stored where the engine reads the lineup.
            GameResultProcessor.PlayGame(game);

            // A flag at the snap ends a play before anyone takes the field, so the first play run is looked at.
            PlayData first = game.GamePlayData.First(a => a.DisplayTeamID == team.TeamID && a.OffensiveFormation == "ProSet" && a.OffensiveTeam.Count > 0);
            Assert.Contains(first.OffensiveTeam, a => a.PlayerID == third.PlayerID);
        }

        [Fact]
        public void APickIsStoredInTheChartAndDrawingTheChartStoresNothing()
        {
            var team = league.Teams[0];
            var first = TestLeague.AddPlayer(team, Position.QB, "First", 80);
            var second = TestLeague.AddPlayer(team, Position.QB, "Second", 70);
            team.MasterDepthChart.Reset(team);
            var formation = AddFormation(team, "Pro");
            formation.DepthChart.Slot_1[0].PlayerID = first.PlayerID;

            Show(team);
            // Showing the form leaves DC_QB1 as Reset set it.
            Assert.Equal(first.PlayerID, team.MasterDepthChart.DC_QB1);
            Pick("qbCombo1", second);
            Assert.Equal(second.PlayerID, team.MasterDepthChart.DC_QB1);
            // DC_QB2 keeps Second as Reset set it, so the pick writes only the one position and
            // First is not moved down into the place Second left.
            Assert.Equal(second.PlayerID, team.MasterDepthChart.DC_QB2);

            Find<ComboBox>("formationSelector").SelectedItem = formation;
            // Drawing the slot chart stores nothing: only the entry set before Show holds a
            // player, the others stay 0.
            Assert.Equal(new[] { first.PlayerID, 0, 0 }, formation.DepthChart.Slot_1.Select(a => a.PlayerID));
            Pick("slot1Depth1", second);
            Pick("slot1Depth3", first);
            // Depth 1 now holds Second in place of First, depth 3 holds First, and depth 2, never
            // picked, stays 0.
            Assert.Equal(new[] { second.PlayerID, 0, first.PlayerID }, formation.DepthChart.Slot_1.Select(a => a.PlayerID));

            Find<ComboBox>("formationSelector").SelectedIndex = 0;
            // Going to the base chart and back redraws the slot combos, so the selections checked
            // next come from the stored chart and not from combo state left over from the picks.
            Find<ComboBox>("formationSelector").SelectedItem = formation;
            Assert.Equal(second.PlayerID, Selected("slot1Depth1"));
            Assert.Equal(first.PlayerID, Selected("slot1Depth3"));
        }

        [Fact]
        public void SwitchingTheTeamReloadsTheFormForThatTeam()
        {
            var home = league.Teams[0];
            var away = league.Teams[1];
            TestLeague.AddPlayer(home, Position.QB, "Home");
            var awayQb = TestLeague.AddPlayer(away, Position.QB, "Away");
            var homePro = AddFormation(home, "Pro");
            var awayPro = AddFormation(away, "Pro");
            var awaySpread = AddFormation(away, "Spread");

            Show(home);
            Find<ComboBox>("formationSelector").SelectedItem = homePro;
            // Choosing the away team reloads the form for it: formation list, player lists and
            // charts.
            Find<ComboBox>("teamSelector").SelectedItem = away;

            // The selector holds the looked-up first item and then only the away team's
            // formations, in the order they were added; the home team's Pro is gone.
            Assert.Equal(new object[] { StringLookup.Get(661742897), awayPro, awaySpread }, Find<ComboBox>("formationSelector").Items.Cast<object>());
            Assert.Same(awayPro, Find<ComboBox>("formationSelector").SelectedItem);
            // Only the away team's QB is offered, both in the slot chart and, after going back to
            // the base chart, in the QB combo.
            Assert.Equal(new[] { 0, awayQb.PlayerID }, Keys("slot1Depth1"));
            Find<ComboBox>("formationSelector").SelectedIndex = 0;
            Assert.Equal(new[] { 0, awayQb.PlayerID }, Keys("qbCombo1"));
        }

        [Fact]
        public void ATeamShortAtAPositionGetsOneSignedLowRankedRecruitThereAndAFullTeamNone()
        {
            var team = league.Teams[0];
            foreach (var position in ActionSequenceBuilder.PositionOrder)
            {
                // Every position gets its minimum count, except TE and LB, which get one fewer, so
                // the team is short at exactly those two.
                int count = RecruitingClass.GetMinPositionCount(position) - (position == Position.TE || position == Position.LB ? 1 : 0);
                for (int i = 0; i < count; i++)
                {
                    // Jersey numbers cycle through 1 to 20 with the roster size, so many repeat;
                    // the recruit must still get a number no player in the league held before.
                    TestLeague.AddPlayer(team, position, position + "" + i).JerseyNumber = 1 + team.Players.Count % 20;
                }
            }
            // A player of another team ranked 300; the recruit is expected one rank after him, at
            // 301.
            TestLeague.AddPlayer(league.Teams[1], Position.WR, "Ranked").CurrentRecruitingRank = 300;
            // The league's players before the click, so the new recruit can be found with Except.
            var before = league.AllPlayers.ToList();

            Show(team);
            // Although both TE and LB are short, a single click signs a single recruit, and the
            // test expects him at TE.
            Find<Button>("incomingPlayerButton").PerformClick();

            var recruit = team.Players.Except(before).Single();
            Assert.Equal(Position.TE, recruit.Position);
            Assert.Equal(new[] { team.TeamID, team.TeamID, 2026 }, new[] { recruit.TeamID, recruit.SignedByTeamID, recruit.SignedSeason });
            Assert.Equal(1, recruit.StarRating);
            Assert.Equal(301, recruit.CurrentRecruitingRank);
            Assert.DoesNotContain(recruit.JerseyNumber, before.Select(a => a.JerseyNumber));
            Assert.DoesNotContain(recruit.PlayerID, before.Select(a => a.PlayerID));
            Assert.False(string.IsNullOrEmpty(recruit.FirstName + recruit.LastName));
            // The recruit is offered in the first TE combo straight after the click, so the click
            // also reloads the base chart lists.
            Assert.Contains(recruit.PlayerID, Keys("teCombo1"));

            // With the LB added and the TE signed, no position is under its minimum, so the second
            // click must add no one.
            TestLeague.AddPlayer(team, Position.LB, "Last");
            int full = team.Players.Count;
            Find<Button>("incomingPlayerButton").PerformClick();
            Assert.Equal(full, team.Players.Count);
        }
    }
}
