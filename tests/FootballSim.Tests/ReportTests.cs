/*
 * Checks the league's HTML report builders against small leagues made by TestLeague. Each test
 * fills in only the players and stats that a report reads, then searches the returned markup for
 * names, headings, ordering and tag counts. Every added player's first name is "First", so players
 * appear as "F. " plus their last name. In the training camp, recruiting and graduate reports, the
 * int argument picks one team by ID, and 0 gives the whole league.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using FootballSim.Enums;
using Xunit;

namespace FootballSim.Tests
{
    /// <summary>
    /// The tests in the "League" collection run one at a time. This matters because each test
    /// replaces the static GameContext.League.
    /// </summary>
    [Collection("League")]
    public class ReportTests
    {
        private static int Count(string text, string part)
        {
            // Counts non-overlapping literal matches. Regex.Escape stops characters such as '.',
            // '<' and '"' from acting as pattern syntax, so Count("<a><a>", "<a>") is 2.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        [Fact]
        public void TrainingCampListsLeagueTopTenAndEachTeamsGainersAndLosers()
        {
            var league = TestLeague.Create();
            // Twelve receivers alternate between the two teams, from Gainer0 with a gain of 1 up
            // to Gainer11 with 12. The league top ten is therefore Gainer2 to Gainer11, and team 2
            // gets the six odd-numbered ones.
            for (int i = 0; i < 12; i++)
            {
                TestLeague.AddPlayer(league.Teams[i % 2], Position.WR, "Gainer" + i).TrainingCampGains = i + 1;
            }
            TestLeague.AddPlayer(league.Teams[0], Position.QB, "Loser").TrainingCampGains = -3;
            // A gain of -999 must keep a player out of every list, while -3 puts Loser among the
            // losers.
            TestLeague.AddPlayer(league.Teams[0], Position.QB, "Skipped").TrainingCampGains = -999;

            // With team 0 the page holds the league top ten plus a gainers and losers section for
            // each team.
            string all = league.TrainingCampResultsHTML(default(HtmlOutputType), false, 0);
            Assert.Contains("Top 10 Gainers", all);
            // Gainer1 gains 2, which ranks eleventh of twelve, so it must not appear before the
            // losers heading. The trailing '<' stops Gainer10 and Gainer11 from matching.
            Assert.DoesNotContain("Gainer1<", all.Substring(0, all.IndexOf("Top 10 Losers")));
            Assert.Contains("F. Gainer11", all);
            Assert.Contains("School1 Gainers", all);
            Assert.Contains("School2 Gainers", all);
            Assert.Contains("F. Loser", all);
            Assert.DoesNotContain("Skipped", all);

            // For team 2 alone there is no league list and no other team's section, only its six
            // gainers 1, 3, 5, 7, 9 and 11.
            string one = league.TrainingCampResultsHTML(default(HtmlOutputType), false, 2);
            Assert.DoesNotContain("Top 10 Gainers", one);
            Assert.DoesNotContain("School1 Gainers", one);
            Assert.Equal(6, Count(one, "F. Gainer"));
        }

        [Fact]
        public void RecruitingResultsGiveASummaryRowPerTeamAndOneTeamsClassByRating()
        {
            var league = TestLeague.Create();
            // School2 holds ranking 1, so the summary must list it before School1 even though
            // School1 comes first in the team list.
            league.Teams[0].RecruitingCenter.ClassRanking = 2;
            league.Teams[1].RecruitingCenter.ClassRanking = 1;
            // Only players with Experience 0 count as the class. Veteran, with year 3 and so
            // Experience 2, must stay off the team page.
            TestLeague.AddPlayer(league.Teams[0], Position.QB, "Low", 40, 1).Experience = 0;
            TestLeague.AddPlayer(league.Teams[0], Position.DT, "High", 80, 1).Experience = 0;
            TestLeague.AddPlayer(league.Teams[0], Position.WR, "Veteran", 90, 3);

            string summary = league.RecruitingResultsHTML(default(HtmlOutputType), false, 0);
            int first = summary.IndexOf("School2 Mascots"), second = summary.IndexOf("School1 Mascots");
            Assert.True(first > 0 && second > first);
            // The School1 row links to its page by team ID, and both following cells read 2. Here
            // that equals both team 1's ranking and its count of Experience 0 players.
            Assert.Contains("<td><a href=\"./1.html\">School1 Mascots</a></td><td>2</td><td>2</td>", summary);

            string team = league.RecruitingResultsHTML(default(HtmlOutputType), false, 1);
            // The class is sorted by rating, so High (80) comes before Low (40).
            Assert.True(team.IndexOf("F. High") < team.IndexOf("F. Low"));
            Assert.DoesNotContain("Veteran", team);
        }

        [Fact]
        public void EndOfSeasonResultsCloseEachTeamsTableOfGraduates()
        {
            var league = TestLeague.Create();
            // A player added with a null team is on no roster. The graduate report reaches such
            // players through DraftClass and their LeavingTeamID.
            var senior = TestLeague.AddPlayer(null, Position.QB, "Senior", 70, 4);
            // Padding and capitals in the leaving text must still count as graduating, while a
            // transfer must not be listed.
            senior.LeavingOrRetiring = " Leaving-Graduate ";
            senior.LeavingTeamID = "2";
            var transfer = TestLeague.AddPlayer(null, Position.RB, "Transfer", 70, 2);
            transfer.LeavingOrRetiring = "leaving-transfer";
            transfer.LeavingTeamID = "2";
            league.DraftClass.AddRange(new[] { senior, transfer });

            string html = league.EndOfSeasonResultsHTML(default(HtmlOutputType), false, 0);
            // There is one sortable table per team in the two-team league, each closed by its own
            // </tbody>, and every opened table must be closed.
            Assert.Equal(2, Count(html, "<table class=\"SortableTable\""));
            Assert.Equal(2, Count(html, "</tbody>"));
            Assert.Equal(Count(html, "<table"), Count(html, "</table>"));
            // The graduate is listed after "School2" because its LeavingTeamID is "2".
            Assert.True(html.IndexOf("F. Senior") > html.IndexOf("School2"));
            Assert.DoesNotContain("Transfer", html);
        }

        [Fact]
        public void AwardsShowTheThreeBestBySeasonPointsWithoutRecording()
        {
            var league = TestLeague.Create();
            // Passers 1 to 4 throw 1 to 4 touchdowns. Of these, only the lowest, Passer1, is
            // expected to be left out.
            for (int i = 1; i <= 4; i++)
            {
                TestLeague.AddPlayer(league.Teams[0], Position.QB, "Passer" + i).SeasonStats.PassingTouchdowns = i;
            }
            // A first-year back with 10 rushing touchdowns must rank above Passer4 and head the
            // table labelled by StringLookup.Get(661661572).
            var freshman = TestLeague.AddPlayer(league.Teams[1], Position.RB, "Rookie", 50, 1);
            freshman.SeasonStats.RushingTouchdowns = 10;

            string html = league.AwardsHTML(default(HtmlOutputType), false);
            Assert.Contains("F. Passer4", html);
            Assert.Contains("F. Passer2", html);
            Assert.Equal(0, Count(html, "F. Passer1 "));
            Assert.True(html.IndexOf("F. Rookie") < html.IndexOf("F. Passer4"));
            // The link around Rookie's name is stripped first, so the check can see the name as
            // the first cell straight after that table's header row.
            Assert.Contains(StringLookup.Get(661661572) + "</th><th>Pos</th><th>Team</th><th>Points</th></tr></thead><tbody><tr><td>F. Rookie", html.Replace("<a href=\"./Player" + freshman.PlayerID + ".html\">F. Rookie</a>", "F. Rookie"));
            // Building the page only reads stats, so no award is stored on the player.
            Assert.Empty(freshman.Awards);
        }

        [Fact]
        public void AwardsFillTheDefensiveAndPunterTablesBySeasonPoints()
        {
            var league = TestLeague.Create();
            TestLeague.AddPlayer(league.Teams[0], Position.QB, "Passer").SeasonStats.PassingTouchdowns = 9;
            TestLeague.AddPlayer(league.Teams[0], Position.DE, "Rusher").SeasonStats.Sacks = 5;
            TestLeague.AddPlayer(league.Teams[1], Position.LB, "Tackler").SeasonStats.Tackles = 100;
            TestLeague.AddPlayer(league.Teams[1], Position.CB, "Corner").SeasonStats.Interceptions = 6;
            TestLeague.AddPlayer(league.Teams[0], Position.SS, "Safety").SeasonStats.Tackles = 12;
            TestLeague.AddPlayer(league.Teams[1], Position.P, "Punter").SeasonStats.PuntYards = 2331;
            TestLeague.AddPlayer(league.Teams[1], Position.P, "Boomer").SeasonStats.PuntYards = 3410;

            string html = league.AwardsHTML(default(HtmlOutputType), false);
            // Takes one award's table: from its label and closing </th> up to the first </tbody>
            // after it, matched lazily. Without RegexOptions.Singleline, '.' stops at line breaks,
            // so a table written over several lines would yield an empty string.
            Func<int, string> table = award => Regex.Match(html, Regex.Escape(StringLookup.Get(award) + "</th>") + ".*?</tbody>").Value;
            Assert.Contains("F. Rusher", table(661661295));
            Assert.Contains("F. Tackler", table(661661264));
            // In this table, 6 interceptions by the corner must outrank 12 tackles by the safety.
            Assert.True(table(661661234).IndexOf("F. Corner") < table(661661234).IndexOf("F. Safety"));
            Assert.Contains("F. Safety", table(661661208));
            // Punters are ordered by punt yards, so 3410 comes before 2331.
            Assert.Matches("F. Boomer.*F. Punter", table(661661182));
            Assert.DoesNotContain("F. Tackler", table(661661606));
        }

        [Fact]
        public void AwardsNeedActivePlayersWithAYear()
        {
            var league = TestLeague.Create();
            string empty = league.AwardsHTML(default(HtmlOutputType), false);
            // With no players the page shows the text for label 661661679. A player with Year 0
            // still leaves that text in place, and only Year 1 removes it.
            Assert.Contains(StringLookup.Get(661661679), empty);
            TestLeague.AddPlayer(league.Teams[0], Position.QB, "Recruit", 50, 0);
            Assert.Contains(StringLookup.Get(661661679), league.AwardsHTML(default(HtmlOutputType), false));
            league.Teams[0].Players[0].Year = 1;
            Assert.DoesNotContain(StringLookup.Get(661661679), league.AwardsHTML(default(HtmlOutputType), false));
        }

        [Fact]
        public void ProBowlAndDraftPoolListTheirPlayers()
        {
            var league = TestLeague.Create();
            var afc = TestLeague.AddPlayer(league.Teams[0], Position.WR, "Afc");
            // The pro bowl takes players by professional type. Nobody keeps a new player's type
            // and must be left out.
            afc.professionaltype = PlayerType.AFLImport;
            var nfc = TestLeague.AddPlayer(league.Teams[1], Position.QB, "Nfc");
            nfc.professionaltype = PlayerType.LNSImport;
            nfc.SeasonStats.PassingYards = 321;
            TestLeague.AddPlayer(league.Teams[1], Position.QB, "Nobody");

            string proBowl = league.ProBowlHTML(default(HtmlOutputType));
            // Each entry gives the position, a link to the player page and the team abbreviation
            // in brackets. The quarterback line shows 0/0, taken from the unset passing stats,
            // before its 321 yards.
            Assert.Contains("WR <a href=\"./Player" + afc.PlayerID + ".html\">F. Afc</a> (S1)", proBowl);
            Assert.Contains("F. Nfc QB: 0/0, 321 yds", proBowl);
            Assert.DoesNotContain("Nobody", proBowl);

            // With no recruit list, the draft pool leaves out the text for label 661693945.
            league.RecruitingClass.Recruits = null;
            Assert.DoesNotContain(StringLookup.Get(661693945), league.DraftPoolHTML(default(HtmlOutputType), false));
            league.RecruitingClass.Recruits = new System.Collections.Generic.List<Player>
            {
                TestLeague.AddPlayer(null, Position.LB, "Linebacker", 60, 0),
                TestLeague.AddPlayer(null, Position.QB, "Quarterback", 60, 0)
            };
            string pool = league.DraftPoolHTML(default(HtmlOutputType), false);
            // The quarterback must be listed before the linebacker, even though the linebacker was
            // added first.
            Assert.True(pool.IndexOf("F. Quarterback") < pool.IndexOf("F. Linebacker"));
        }
    }
}
