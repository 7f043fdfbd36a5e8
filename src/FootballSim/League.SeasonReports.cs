/*
 * Builds three season HTML reports as single strings: training camp rating changes, recruiting
 * class results, and graduating players by team. Each method starts from GetHeader(true,
 * htmltype), adds its tables as "<tr><td>…</td></tr>" fragments, and ends with
 * GetFooter(htmltype). A TeamID of 0 means the whole league. Any other value narrows the report to
 * that team and changes which tables are written. Rows alternate a "Tint" class through a local
 * rowTint flag. That flag is never reset between tables in the same call, so the tint pattern
 * carries on from one table into the next instead of restarting.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using ProtoBuf;
namespace FootballSim
{
    public partial class League
    {
        #region Reports

        /// <summary>
        /// With TeamID 0 this writes a league-wide pair of top-10 gainer and loser tables, then one
        /// gainer/loser pair per team capped at 5 rows each. With a specific team it writes only
        /// that team's pair, capped at 999 rows.
        /// </summary>
        public string TrainingCampResultsHTML(Enums.HtmlOutputType htmltype, bool UsePlayerLink, int TeamID)
        {
            // Shared by every table below, so parity continues across tables. For example, if the
            // gainers table writes 3 rows, the first losers row starts untinted.
            bool rowTint = false;
            StringBuilder sb = new StringBuilder();

            sb.Append(GameContext.CurrentLeague.GetHeader(true, htmltype));

            // Sorting by School before filtering keeps the per-team sections alphabetical. If
            // TeamID matches no team, the list ends up empty and the report holds only header and
            // footer.
            var teams = GameContext.CurrentLeague.Teams.OrderBy(a => a.School).ToList();

            if (TeamID != 0)
            {
                teams = teams.Where(a => a.TeamID == TeamID).ToList();
            }

            if (TeamID == 0)
            {
                // The league gainers and losers tables sit side by side in two cells of one outer
                // row.
                sb.Append("<tr><td>");
                sb.Append(" <table class=\"SortableTable\" style=\"width:100%;\">");
                sb.Append("    <colgroup>");
                // Widths are declared only for the first two columns; the remaining columns share
                // what is left.
                sb.Append("      <col style=\"width:47%\" />");
                sb.Append("      <col style=\"width:23%\" />");
                sb.Append("    </colgroup>");
                sb.Append("    <thead>");
                sb.Append("      <tr><th class=\"Asc\">Top 10 Gainers</th><th></th><th>Pos</th><th>Team</th><th>Age</th><th>Gains</th></tr>");
                sb.Append("    </thead>");
                sb.Append("    <tbody>");

                // Only strictly positive gains count as gainers, highest first, at most 10
                // players. A player with zero gain falls into the losers list instead.
                foreach (Player p in GameContext.CurrentLeague.AllActivePlayers.Where(a => a.TrainingCampGains > 0).OrderByDescending(a => a.TrainingCampGains).Take(10))
                {
                    rowTint = !rowTint;

                    sb.Append((rowTint) ? "      <tr class=\"Tint\">" : "      <tr>");
                    sb.Append("<td>" + p.ShortNameWithLink(UsePlayerLink) + "</td>");
                    sb.Append("<td>" + p.Position + "</td>");
                    sb.Append("<td>" + p.TeamAbbreviation + "</td>");
                    sb.Append("<td>" + p.Age + "</td>");
                    sb.Append("<td>" + p.TrainingCampGains + "</td>");
                    sb.Append("</tr>");
                }
                sb.Append("    </tbody>");
                sb.Append("  </table></td><td>");

                sb.Append(" <table class=\"SortableTable\" style=\"width:100%;\">");
                sb.Append("    <colgroup>");
                sb.Append("      <col style=\"width:47%\" />");
                sb.Append("      <col style=\"width:23%\" />");
                sb.Append("    </colgroup>");
                sb.Append("    <thead>");
                sb.Append("      <tr><th class=\"Asc\">Top 10 Losers</th><th></th><th>Pos</th><th>Team</th><th>Age</th><th>Gains</th></tr>");
                sb.Append("    </thead>");
                sb.Append("    <tbody>");

                // Players whose gain equals -999 are left out. The rest with zero or negative gain
                // are sorted lowest first, so the biggest drop heads the table, at most 10 rows.
                foreach (Player p in GameContext.CurrentLeague.AllActivePlayers.Where(a => a.TrainingCampGains <= 0 && a.TrainingCampGains != -999).OrderBy(a => a.TrainingCampGains).Take(10))
                {
                    rowTint = !rowTint;

                    sb.Append((rowTint) ? "      <tr class=\"Tint\">" : "      <tr>");
                    sb.Append("<td>" + p.ShortNameWithLink(UsePlayerLink) + "</td>");
                    sb.Append("<td>" + p.Position + "</td>");
                    sb.Append("<td>" + p.TeamAbbreviation + "</td>");
                    sb.Append("<td>" + p.Age + "</td>");
                    sb.Append("<td>" + p.TrainingCampGains + "</td>");
                    sb.Append("</tr>");
                }
                sb.Append("    </tbody>");
                sb.Append("  </table>");
                sb.Append("</td></tr>");
            }

            foreach (Team t in teams)
            {
                // For the league view each team shows at most 5 gainers and 5 losers. For a single
                // team the 999 cap lets any roster below that size list every player.
                var limit = (TeamID == 0) ? 5 : 999;

                sb.Append("<tr><td>");
                sb.Append(" <table class=\"SortableTable\" style=\"width:100%;\">");
                sb.Append("    <colgroup>");
                sb.Append("      <col style=\"width:47%\" />");
                sb.Append("      <col style=\"width:23%\" />");
                sb.Append("    </colgroup>");
                sb.Append("    <thead>");
                sb.Append("      <tr><th class=\"Asc\">" + t.School + " Gainers</th><th></th><th>Pos</th><th>Age</th><th>Gains</th></tr>");
                sb.Append("    </thead>");
                sb.Append("    <tbody>");

                // Per-team lists draw from the team's AllPlayers, not the league's
                // AllActivePlayers. The Team column is dropped because the header already names
                // the school.
                foreach (Player p in t.AllPlayers.Where(a => a.TrainingCampGains > 0).OrderByDescending(a => a.TrainingCampGains).Take(limit))
                {
                    rowTint = !rowTint;

                    sb.Append((rowTint) ? "      <tr class=\"Tint\">" : "      <tr>");
                    sb.Append("<td>" + p.ShortNameWithLink(UsePlayerLink) + "</td>");
                    sb.Append("<td>" + p.Position + "</td>");
                    sb.Append("<td>" + p.Age + "</td>");
                    sb.Append("<td>" + p.TrainingCampGains + "</td>");
                    sb.Append("</tr>");
                }
                sb.Append("    </tbody>");
                sb.Append("  </table></td><td>");
                sb.Append(" <table class=\"SortableTable\" style=\"width:100%;\">");
                sb.Append("    <colgroup>");
                sb.Append("      <col style=\"width:47%\" />");
                sb.Append("      <col style=\"width:23%\" />");
                sb.Append("    </colgroup>");
                sb.Append("    <thead>");
                // Titled just "Losers" because it sits in the cell beside the school-named gainers
                // table.
                sb.Append("      <tr><th class=\"Asc\">Losers</th><th></th><th>Pos</th><th>Age</th><th>Gains</th></tr>");
                sb.Append("    </thead>");
                sb.Append("    <tbody>");

                // Same loser rule as the league table: gain at most zero, excluding -999,
                // ascending.
                foreach (Player p in t.AllPlayers.Where(a => a.TrainingCampGains <= 0 && a.TrainingCampGains != -999).OrderBy(a => a.TrainingCampGains).Take(limit))
                {
                    rowTint = !rowTint;

                    sb.Append((rowTint) ? "      <tr class=\"Tint\">" : "      <tr>");
                    sb.Append("<td>" + p.ShortNameWithLink(UsePlayerLink) + "</td>");
                    sb.Append("<td>" + p.Position + "</td>");
                    sb.Append("<td>" + p.Age + "</td>");
                    sb.Append("<td>" + p.TrainingCampGains + "</td>");
                    sb.Append("</tr>");
                }
                sb.Append("    </tbody>");
                sb.Append("  </table>");
                sb.Append("</td></tr>");
            }

            // The footer closes whatever layout GetHeader opened for this htmltype.
            sb.Append(GetFooter(htmltype));
            return sb.ToString();
        }
        /// <summary>
        /// With TeamID 0 this writes one summary row per team about its incoming class. Otherwise
        /// it lists the chosen team's incoming players with ratings and stars.
        /// </summary>
        public string RecruitingResultsHTML(Enums.HtmlOutputType htmltype, bool UsePlayerLink, int TeamID)
        {
            bool rowTint = false;
            StringBuilder sb = new StringBuilder();

            sb.Append(GameContext.CurrentLeague.GetHeader(true, htmltype));

            // Teams are ordered by ascending ClassRanking, with ties broken by higher TopScore
            // first. For example, two teams both ranked 3 are listed in descending TopScore order.
            var teams = GameContext.CurrentLeague.Teams.OrderBy(a => a.RecruitingCenter.ClassRanking).ThenByDescending(a => a.RecruitingCenter.TopScore).ToList();

            // The single-team branch below reads its team through GetTeamByID rather than this
            // filtered list.
            if (TeamID != 0)
            {
                teams = teams.Where(a => a.TeamID == TeamID).ToList();
            }


            if (TeamID == 0)
            {
                sb.Append("<tr><td>");
                sb.Append(" <table class=\"SortableTable\" style=\"width:100%;\">");
                sb.Append("    <colgroup>");
                sb.Append("    </colgroup>");
                sb.Append("    <thead>");
                sb.Append("      <tr>");
                sb.Append("        <th width='20%'>Team</th>");
                sb.Append("        <th class=\"Desc\" width='10%'>Team Ranking</th>");
                sb.Append("        <th class=\"Desc\" width='10%'>Commit Count</th>");
                sb.Append("        <th class=\"Desc\" width='10%'>Committed</th>");
                sb.Append("        <th class=\"Desc\" width='10%'>Possible Commits</th>");
                sb.Append("        <th class=\"Desc\" width='15%'>5 Star Commits</th>");
                sb.Append("        <th class=\"Desc\" width='7%'>Offense</th>");
                sb.Append("        <th class=\"Desc\" width='7%'>Defense</th>");
                sb.Append("        <th class=\"Desc\" width='7%'>Diamonds</th>");
                sb.Append("      </tr>");
                sb.Append("    </thead>");
                sb.Append("    <tbody>");

                foreach (Team t in teams)
                {
                    // In this table the Tint class marks CPU-run teams instead of alternating
                    // rows, so rowTint plays no part here.
                    if (t.CPURun)
                    {
                        sb.Append("      <tr class=\"Tint\">");
                    }
                    else
                    {
                        sb.Append("<tr>");
                    }
                    // The link target is GetRoot() followed by the team ID and ".html".
                    sb.AppendFormat("<td><a href=\"{0}{1}.html\">{2}</a></td>", GameContext.CurrentLeague.GetRoot(), t.TeamID, t.TeamName);
                    sb.AppendFormat("<td>{0}</td>", t.RecruitingCenter.ClassRanking);
                    // Experience == 0 is what marks a player as part of the incoming class; every
                    // count column in this row filters on it.
                    sb.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.Experience == 0));
                    // Players with PromiseStatus 3 fill the Committed column, and those with
                    // status 2 fill Possible Commits on the next line.
                    sb.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.Experience == 0 && a.PromiseStatus == 3));
                    sb.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.Experience == 0 && a.PromiseStatus == 2));
                    sb.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.Experience == 0 && a.StarRating == 5));
                    // Offense and defense counts come from membership in the position lists held
                    // by XmlValueReader. A position found in neither list adds to neither column.
                    sb.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.Experience == 0 && XmlValueReader.OffensivePositions.Contains(a.Position)));
                    sb.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.Experience == 0 && XmlValueReader.DefensivePositions.Contains(a.Position)));
                    sb.Append("</tr>");
                }

                sb.Append("    </tbody>");
                sb.Append("  </table></td></tr>");
            }
            else
            {
                // The team object returned here is used directly to read its Players.
                var team = GameContext.CurrentLeague.GetTeamByID(TeamID);

                sb.Append("<tr><td>");
                sb.Append(" <table class=\"SortableTable\" style=\"width:100%;\">");
                sb.Append("    <colgroup>");
                sb.Append("      <col style=\"width:47%\" />");
                sb.Append("      <col style=\"width:44%\" />");
                sb.Append("      <col style=\"width:9%\" />");
                sb.Append("    </colgroup>");
                sb.Append("    <thead>");
                sb.Append("      <tr><th>Name</th><th>Pos</th><th>Hometown</th><th class=\"Desc\">Rating</th><th class=\"Desc\">Stars</th></tr>");
                sb.Append("    </thead>");
                sb.Append("    <tbody>");


                // Sorted by PlayerRating descending. The secondary key is the same value, so tied
                // players keep their roster order, since LINQ ordering is stable.
                foreach (Player p in team.Players.Where(a => a.Experience == 0).OrderByDescending(a => a.PlayerRating).ThenByDescending(a => a.PlayerRating))
                {
                    rowTint = !rowTint;

                    sb.Append((rowTint) ? "      <tr class=\"Tint\">" : "      <tr>");
                    sb.AppendFormat("<td>{0}</td>", p.ShortNameWithLink(UsePlayerLink));
                    sb.AppendFormat("<td>{0}</td>", p.Position);
                    sb.AppendFormat("<td>{0}</td>", p.HomeTown);
                    sb.AppendFormat("<td>{0}</td>", p.PlayerRating);
                    // StarRatingDisplay is shown here, while the summary table's 5-star count
                    // tests the numeric StarRating.
                    sb.AppendFormat("<td>{0}</td>", p.StarRatingDisplay);
                    sb.Append("</tr>");
                }
                sb.Append("    </tbody>");
                sb.Append("  </table></td></tr>");
            }
            sb.Append(GetFooter(htmltype));
            return sb.ToString();
        }
        /// <summary>
        /// Lists, for each team, the DraftClass players marked as leaving graduates, highest rating
        /// first. All team tables are stacked inside a single outer cell.
        /// </summary>
        public string EndOfSeasonResultsHTML(Enums.HtmlOutputType htmltype, bool UsePlayerLink, int TeamID)
        {
            bool rowTint = false;
            StringBuilder sb = new StringBuilder();

            sb.Append(GameContext.CurrentLeague.GetHeader(true, htmltype));

            var teams = GameContext.CurrentLeague.Teams.OrderBy(a => a.School).ToList();

            if (TeamID != 0)
            {
                teams = teams.Where(a => a.TeamID == TeamID).ToList();
            }

            // One outer row and cell wrap every team table, so tables follow one another
            // vertically.
            sb.Append("<tr><td>");
            foreach (var team in teams)
            {
                sb.Append(" <table class=\"SortableTable\" style=\"width:100%;\">");
                sb.Append("    <colgroup>");
                sb.Append("      <col style=\"width:47%\" />");
                sb.Append("      <col style=\"width:44%\" />");
                sb.Append("      <col style=\"width:9%\" />");
                sb.Append("    </colgroup>");
                sb.Append("    <thead>");
                sb.Append("      <tr><th class=\"Asc\">" + team.School + "</th><th>Pos</th><th>Year</th><th>Rating</th></tr>");
                sb.Append("    </thead>");
                sb.Append("    <tbody>");

                // LeavingOrRetiring is trimmed and lowercased before comparison, so "
                // Leaving-Graduate " also matches. Convert.ToInt16 throws if LeavingTeamID cannot
                // be turned into a 16-bit integer. A team with no matching players still gets an
                // empty table with its header.
                foreach (Player p in DraftClass.Where(a => a.LeavingOrRetiring.Trim().ToLower() == "leaving-graduate" && Convert.ToInt16(a.LeavingTeamID) == team.TeamID).OrderByDescending(a => a.PlayerRating).ThenByDescending(a => a.PlayerRating))
                {
                    rowTint = !rowTint;

                    sb.Append((rowTint) ? "      <tr class=\"Tint\">" : "      <tr>");
                    sb.Append("<td>" + p.ShortNameWithLink(UsePlayerLink) + "</td>");
                    sb.Append("<td>" + p.Position + "</td>");
                    sb.Append("<td>" + p.DisplayYearShort + "</td>");
                    sb.Append("<td>" + p.PlayerRating + "</td>");
                    sb.Append("</tr>");
                }
                sb.Append("    </tbody>");
                sb.Append("  </table>");
            }
            // The outer cell is closed once after the loop. With no teams it is left empty between
            // header and footer.
            sb.Append("</td></tr>");
            sb.Append(GetFooter(htmltype));
            return sb.ToString();
        }
        #endregion
    }
}
