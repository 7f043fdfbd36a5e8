/*
 * Tests the league queries. GetPlayersSortedList ranks players by stat key, conference and
 * qualification, and PlayerStatsToDataTable builds stats tables whose columns and row filters are
 * checked here. It also covers BaseDepthChart.Reset, reading a BowlGame from XML, and the snapshot
 * that BoxscoreDefenseExport takes. Each test builds its own league through TestLeague.Create and
 * then sets stats directly on the players.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using FootballSim.Enums;
using Xunit;

namespace FootballSim.Tests
{
    /// <summary>
    /// Tests in the "League" collection run one at a time, because each one builds a fresh league
    /// that the code under test reads as shared state.
    /// </summary>
    [CollectionDefinition("League", DisableParallelization = true)]
    public class LeagueCollection
    {
    }

    [Collection("League")]
    public class QueryTests
    {
        /// <summary>
        /// Reduces players to their last names, so an ordered list can be compared as plain
        /// strings.
        /// </summary>
        private static List<string> Names(IEnumerable<Player> players)
        {
            return players.Select(a => a.LastName).ToList();
        }

        [Fact]
        public void SortedListTakesSeasonAndPerGameKeysOfOneConference()
        {
            // Other on Teams[1] has the most yards but never appears in a list, so Conferences[0]
            // holds Teams[0] and Teams[2] and not Teams[1].
            var league = TestLeague.Create(3);
            var east = league.Conferences[0];
            var a = TestLeague.AddPlayer(league.Teams[0], Position.RB, "A");
            var b = TestLeague.AddPlayer(league.Teams[0], Position.WR, "B");
            var other = TestLeague.AddPlayer(league.Teams[1], Position.RB, "Other");
            TestLeague.AddPlayer(league.Teams[2], Position.RB, "Third");
            a.SeasonStats.RushingYards = 100;
            b.SeasonStats.ReceivingYards = 150;
            other.SeasonStats.RushingYards = 999;

            // B's 150 receiving yards beat A's 100 rushing yards, so the scrimmage key sums both
            // kinds; Third has no yards and still appears, last.
            Assert.Equal(new[] { "B", "A", "Third" }, Names(league.GetPlayersSortedList("Scrimmage Yards", false, east)));
            Assert.Equal(new[] { "B", "A", "Third" }, Names(league.GetPlayersSortedList("Scrimmage Yards - Per Game", false, east)));
            // Name keys sort ascending, with or without the per-game suffix.
            Assert.Equal(new[] { "A", "B", "Third" }, Names(league.GetPlayersSortedList("Name - Per Game", false, east)));
            Assert.Equal(new[] { "A", "B", "Third" }, Names(league.GetPlayersSortedList("Name", false, east)));
            // An unknown key, even a near miss like "Yards ave", gives an empty list rather than
            // an exception.
            Assert.Empty(league.GetPlayersSortedList("Shoe Size", false, east));
            Assert.Empty(league.GetPlayersSortedList("Yards ave", false, east));
        }

        [Fact]
        public void PassingRatingWithQualifiedDropsPassersBelowTheThreshold()
        {
            var league = TestLeague.Create();
            var conf = league.Conferences[0];
            var starter = TestLeague.AddPlayer(league.Teams[0], Position.QB, "Starter");
            var backup = TestLeague.AddPlayer(league.Teams[0], Position.QB, "Backup");
            // The qualified filter reads GameStats attempts: the backup fails at 18 and passes
            // once set to 19, while the SeasonStats figures decide the rating order.
            starter.GameStats.PassingAttempts = 30;
            backup.GameStats.PassingAttempts = 18;
            starter.SeasonStats.PassingAttempts = 30;
            starter.SeasonStats.PassingYards = 200;
            backup.SeasonStats.PassingAttempts = 19;
            backup.SeasonStats.PassingYards = 300;

            // The backup leads with 300 yards on 19 attempts, ahead of 200 yards on 30.
            Assert.Equal(new[] { "Backup", "Starter" }, Names(league.GetPlayersSortedList("Passing Rating", false, conf)));
            Assert.Equal(new[] { "Starter" }, Names(league.GetPlayersSortedList("Passing Rating", true, conf)));
            backup.GameStats.PassingAttempts = 19;
            Assert.Equal(new[] { "Backup", "Starter" }, Names(league.GetPlayersSortedList("Passing Rating", true, conf)));
        }

        [Fact]
        public void SortKeysBreakTiesByLastThenFirstName()
        {
            var league = TestLeague.Create();
            var zed = TestLeague.AddPlayer(league.Teams[0], Position.LB, "Zed");
            var amy = TestLeague.AddPlayer(league.Teams[0], Position.LB, "Amy");
            var abe = TestLeague.AddPlayer(league.Teams[0], Position.LB, "Amy");
            abe.FirstName = "Abe";
            // With no sacks all three tie, so the order falls to last name and then first name:
            // Abe Amy, Amy Amy, Zed.
            Assert.Equal(new[] { abe, amy, zed }, league.GetPlayersSortedList("Sacks", false, league.Conferences[0]));
            zed.SeasonStats.Sacks = 1;
            // One sack puts Zed first, so the stat outranks the name tie-break and ranks from high
            // to low.
            Assert.Equal(zed, league.GetPlayersSortedList("Sacks", false, league.Conferences[0])[0]);
        }

        [Fact]
        public void SortedListOfGivenPlayersUsesTheMapKeys()
        {
            var league = TestLeague.Create();
            // These players have no team, so only the list passed in is ranked.
            var players = new List<Player>
            {
                TestLeague.AddPlayer(null, Position.LB, "Backer"),
                TestLeague.AddPlayer(null, Position.QB, "Zulu"),
                TestLeague.AddPlayer(null, Position.QB, "Alpha")
            };
            players[2].FirstName = "Zach";
            // The same three players come back in a different order under each of the two keys, so
            // the key alone chooses the ranking.
            Assert.Equal(new[] { "Zulu", "Alpha", "Backer" }, Names(league.GetPlayersSortedList(StringLookup.Get(661707395), players)));
            Assert.Equal(new[] { "Backer", "Zulu", "Alpha" }, Names(league.GetPlayersSortedList(StringLookup.Get(661708594), players)));
            // An unknown key and an empty player list both give an empty result.
            Assert.Empty(league.GetPlayersSortedList("not a key", players));
            Assert.Empty(league.GetPlayersSortedList(StringLookup.Get(661708594), new List<Player>()));
        }

        [Fact]
        public void StatsTableHasEachTypesColumnsAndFiltersItsRows()
        {
            var league = TestLeague.Create();
            var qb = TestLeague.AddPlayer(league.Teams[0], Position.QB, "Passer");
            qb.SeasonStats.PassingAttempts = 20;
            qb.SeasonStats.PassingCompletions = 10;
            qb.SeasonStats.PassingYards = 150;
            qb.PlayoffStats.PassingYards = 77;
            var runner = TestLeague.AddPlayer(league.Teams[1], Position.RB, "Runner");
            runner.SeasonStats.RushingYards = 40;
            runner.SeasonStats.Fumbles = 2;
            runner.SeasonStats.DroppedPasses = 1;
            var retired = TestLeague.AddPlayer(null, Position.QB, "Old");
            league.RetiredPlayers.Add(retired);

            string passing = StringLookup.Get(661701698);
            // The key in passing sets the columns; the remaining arguments are left at 0, false or
            // null here, and the later calls vary them one or two at a time.
            var table = league.PlayerStatsToDataTable(passing, 0, false, null, false, null, false, false, null);
            Assert.Equal(19, table.Columns.Count);
            // Both rostered players appear, including the runner with no passing stats, while the
            // retired player is left out.
            Assert.Equal(2, table.Rows.Count);
            // Column 0 holds the PlayerID.
            var row = table.Rows.Cast<System.Data.DataRow>().Single(r => (int)r[0] == qb.PlayerID);
            Assert.Equal(150, row[StringLookup.Get(661655412)]);
            // 50.0 matches 10 completions out of 20 attempts as a percentage.
            Assert.Equal(50.0, row[StringLookup.Get(661688841)]);

            // Each of these table checks subtracts 6 from the column count, so it counts only the
            // columns past the first six.
            Assert.Equal(8, league.PlayerStatsToDataTable(StringLookup.Get(661701740), 0, false, null, false, null, false, false, null).Columns.Count - 6);
            // The receiving table's column shared with the rushing table holds the fumbles too.
            Assert.Equal(2, league.PlayerStatsToDataTable(StringLookup.Get(661701746), 2, false, null, false, null, false, false, null).Rows[0][StringLookup.Get(661655265)]);
            Assert.Equal(12, league.PlayerStatsToDataTable(StringLookup.Get(661701638), 0, false, null, false, null, false, false, null).Columns.Count - 6);
            Assert.Equal(2, league.PlayerStatsToDataTable(StringLookup.Get(661701652), 0, false, null, false, null, false, false, null).Columns.Count - 6);

            Assert.Equal(1, league.PlayerStatsToDataTable(passing, 2, false, null, false, null, false, false, null).Rows.Count);
            // The "QB" position filter leaves only the passer.
            Assert.Equal(1, league.PlayerStatsToDataTable(passing, 0, false, "QB", false, null, false, false, null).Rows.Count);
            // 77 comes from PlayoffStats, not the season's 150.
            Assert.Equal(77, league.PlayerStatsToDataTable(passing, 1, false, null, false, null, true, false, null).Rows[0][StringLookup.Get(661655412)]);

            // With the third argument true, the sixth string picks the rows: one value gives all
            // three players including the retired one, another gives two, another puts the retired
            // player first, and an unknown string gives none.
            Assert.Equal(3, league.PlayerStatsToDataTable(passing, 0, true, null, false, StringLookup.Get(661701773), false, false, null).Rows.Count);
            Assert.Equal(2, league.PlayerStatsToDataTable(passing, 0, true, null, false, StringLookup.Get(661700912), false, false, null).Rows.Count);
            Assert.Equal("Old", (string)league.PlayerStatsToDataTable(passing, 0, true, null, false, StringLookup.Get(661700874), false, false, null).Rows[0][1] == retired.PlayerName ? "Old" : null);
            Assert.Equal(0, league.PlayerStatsToDataTable(passing, 0, true, null, false, "nobody", false, false, null).Rows.Count);
        }

        [Fact]
        public void QualifiedStatsTableKeepsOnlyLeadersAndQualifiedPassers()
        {
            var league = TestLeague.Create();
            var runner = TestLeague.AddPlayer(league.Teams[0], Position.RB, "Runner");
            var spare = TestLeague.AddPlayer(league.Teams[0], Position.RB, "Spare");
            var qb = TestLeague.AddPlayer(league.Teams[1], Position.QB, "Passer");
            runner.SeasonStats.RushingAttempts = 10;
            spare.SeasonStats.RushingAttempts = 6;
            qb.SeasonStats.Games = 2;
            qb.SeasonStats.PassingAttempts = 29;

            // The qualified rushing table keeps the runner with 10 attempts and drops the spare
            // with 6.
            var rushing = league.PlayerStatsToDataTable(StringLookup.Get(661701740), 0, false, null, true, null, false, false, null);
            Assert.Equal(new[] { runner.PlayerID }, rushing.Rows.Cast<System.Data.DataRow>().Select(r => (int)r[0]));
            string passing = StringLookup.Get(661701698);
            // 29 passing attempts in 2 games fall short, and 30 are enough for one row.
            Assert.Equal(0, league.PlayerStatsToDataTable(passing, 0, false, null, true, null, false, false, null).Rows.Count);
            qb.SeasonStats.PassingAttempts = 30;
            Assert.Equal(1, league.PlayerStatsToDataTable(passing, 0, false, null, true, null, false, false, null).Rows.Count);
            // With qualified off and the eighth argument true, the table has no rows for this
            // league.
            Assert.Equal(0, league.PlayerStatsToDataTable(passing, 0, false, null, false, null, false, true, null).Rows.Count);
        }

        [Fact]
        public void DepthChartResetFillsSlotsInOrderAndKeepsSetSlots()
        {
            var league = TestLeague.Create();
            var team = league.Teams[0];
            // Shirt is rated higher than Best but is redshirted; Second is the lowest of the
            // three.
            var best = TestLeague.AddPlayer(team, Position.QB, "Best", 90);
            var shirt = TestLeague.AddPlayer(team, Position.QB, "Shirt", 95);
            shirt.CurrentlyRedshirted = true;
            var second = TestLeague.AddPlayer(team, Position.QB, "Second", 60);
            var wrs = Enumerable.Range(1, 4).Select(i => TestLeague.AddPlayer(team, Position.WR, "Wr" + i, 90 - i)).ToList();
            var cbs = Enumerable.Range(1, 4).Select(i => TestLeague.AddPlayer(team, Position.CB, "Cb" + i, 80 - i)).ToList();
            // RB1 is preset to 777, which matches no player, and QB1 is preset to Best.
            var chart = new BaseDepthChart { DC_RB1 = 777, DC_QB1 = best.PlayerID };

            // Reset leaves nonzero slots as they are, even the 777 that names no one, and fills
            // the slots that are zero.
            chart.Reset(team);
            Assert.Equal(best.PlayerID, chart.DC_QB1);
            // QB2 goes to Second rather than the higher-rated Shirt, so redshirted players are
            // passed over.
            Assert.Equal(second.PlayerID, chart.DC_QB2);
            Assert.Equal(777, chart.DC_RB1);
            // The receivers, rated 89 down to 86, fill WR1 to WR3 and then KR1, in rating order.
            Assert.Equal(new[] { wrs[0].PlayerID, wrs[1].PlayerID, wrs[2].PlayerID, wrs[3].PlayerID }, new[] { chart.DC_WR1, chart.DC_WR2, chart.DC_WR3, chart.DC_KR1 });
            // The corners fill CB1 and CB2 and then the nickel slots NB1 and NB2, in rating order.
            Assert.Equal(new[] { cbs[0].PlayerID, cbs[1].PlayerID, cbs[2].PlayerID, cbs[3].PlayerID }, new[] { chart.DC_CB1, chart.DC_CB2, chart.DC_NB1, chart.DC_NB2 });
            // A slot with no candidate left stays 0.
            Assert.Equal(0, chart.DC_KR2);
            Assert.Equal(0, chart.DC_FS);
        }

        [Fact]
        public void BowlGameIsReadFromXmlAndRefusesAnUnknownType()
        {
            var doc = new XmlDocument();
            // The second Bowl has a BowlType outside the enum and no other attributes.
            doc.LoadXml("<Bowls><Bowl BowlType=\"Championship\" Rank=\"1\" Name=\"Title Bowl\" Conference1=\"1\" Conference1Standings=\"1\" Conference2=\"2\" Conference2Standings=\"1\" /><Bowl BowlType=\"Nonsense\" /></Bowls>");
            var bowl = new BowlGame(doc.DocumentElement.ChildNodes[0]);
            Assert.Equal(BowlType.Championship, bowl.Type);
            Assert.Equal("Title Bowl", bowl.Name);
            Assert.Equal(2, bowl.Conference2);
            Assert.Equal(1, bowl.Conference2Standings);
            // Team1 is not in the XML, so it stays 0.
            Assert.Equal(0, bowl.Team1);
            Assert.Throws<System.ArgumentException>(() => new BowlGame(doc.DocumentElement.ChildNodes[1]));
        }

        [Fact]
        public void BoxscoreDefenseExportCopiesTheGameLine()
        {
            // The league is built although it is unused here, so the export runs with fresh league
            // state.
            TestLeague.Create();
            var player = TestLeague.AddPlayer(null, Position.LB, "Backer");
            player.GameStats.Tackles = 7;
            player.GameStats.BlockedPunt = 1;
            player.GameStats.PassesDefensed = 2;
            var export = new BoxscoreDefenseExport(player);
            // Changing tackles after construction leaves the export at 7, so it copies the values
            // when it is created.
            player.GameStats.Tackles = 9;
            Assert.Equal(7, export.Tackles);
            Assert.Equal(1, export.BlockedPunts);
            Assert.Equal(2, export.PassesDefensed);
            // The name is the first initial, a period and the last name.
            Assert.Equal("F. Backer", export.name);
            Assert.Equal(player.PlayerID, export.id);
        }
    }
}
