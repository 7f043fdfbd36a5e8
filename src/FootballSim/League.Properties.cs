/*
 * Holds the league's core state: its teams, conferences, retired players, draft class, schedules
 * and news, plus settings such as season, week and league type. Derived views such as the current
 * schedule and the combined player lists are computed from these collections on each access. A few
 * helpers produce the shared HTML header, footer and award rows that report builders combine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FootballSim
{
    public partial class League
    {
        /// <summary>
        /// The lists are created here so that callers can add to them without null checks. Records
        /// is not set by the constructor.
        /// </summary>
        public League()
        {
            Teams = new List<Team>();
            Conferences = new List<Conference>();
            RetiredPlayers = new List<Player>();
            DraftClass = new List<Player>();
            Schedules = new List<Schedule>();
            NewsMessages = new List<NewsMessage>();
            m_RecruitingClass = new RecruitingClass();
        }

        public string LeagueName { get { return leaguename; } set { leaguename = value; } }
        public int CurrentSeason { get { return currentseason; } set { currentseason = value; } }
        public int CurrentWeek { get; set; }
        public Enums.LeagueState State { get { return state; } set { state = value; } }
        public Records Records { get { return m_Records; } set { m_Records = value; } }
        public RecruitingClass RecruitingClass { get { return m_RecruitingClass; } set { m_RecruitingClass = value; } }
        public Enums.LeagueType LeagueType { get { return m_LeagueType; } set { m_LeagueType = value; } }
        public Enums.OvertimeFormat LeagueOvertimeFormat { get { return _LeagueOvertimeFormat; } set { _LeagueOvertimeFormat = value; } }
        public bool PersonalitiesEnabled { get { return _PersonalitiesEnabled; } set { _PersonalitiesEnabled = value; } }
        public bool DisablePlayDisplay { get { return _DisablePlayDisplay; } set { _DisablePlayDisplay = value; } }

        public List<Team> Teams { get; set; }
        public List<Conference> Conferences { get; set; }
        public List<Player> RetiredPlayers { get; set; }
        /// <summary>Players leaving their teams at the end of the season.</summary>
        public List<Player> DraftClass { get; set; }
        public List<Schedule> Schedules { get; set; }
        public List<NewsMessage> NewsMessages { get; set; }

        /// <summary>The season being played: the last schedule made.</summary>
        public Schedule Schedule
        {
            // The last schedule added counts as current. The getter returns null when no schedule
            // exists yet.
            get { return Schedules.LastOrDefault(); }
        }

        public List<Player> AllActivePlayers
        {
            // Each access flattens every team's roster into a new list. Adding to or removing from
            // the result does not change any roster.
            get { return Teams.SelectMany(a => a.Players).ToList(); }
        }

        public List<Player> AllPlayers
        {
            // Active players come before retired ones, and the list is rebuilt on every access.
            get { return AllActivePlayers.Concat(RetiredPlayers).ToList(); }
        }

        public Team GetTeamByID(int teamId)
        {
            // Returns the first team with a matching ID, or null when none matches.
            return Teams.FirstOrDefault(a => a.TeamID == teamId);
        }

        /// <summary>Links in the reports are relative to the folder the pages are written to.</summary>
        public string GetRoot()
        {
            return "./";
        }

        /// <summary>Opens a report page and its outer table; with showTitle the league name heads it.</summary>
        public string GetHeader(bool showTitle, Enums.HtmlOutputType htmltype)
        {
            var sb = new StringBuilder();
            // The league name is inserted into the HTML as-is.
            sb.Append("<html><head><title>" + leaguename + "</title></head><body>");
            if (showTitle)
            {
                sb.Append("<h1>" + leaguename + " " + currentseason + "</h1>");
            }
            // The table opened here is closed by GetFooter, so the two calls must be paired around
            // the body rows.
            sb.Append("<table style=\"width:100%;\">");
            return sb.ToString();
        }

        public string GetFooter(Enums.HtmlOutputType htmltype)
        {
            return "</table></body></html>";
        }

        /// <summary>Adds the award, with the season, to the player's list of awards.</summary>
        public void RecordAward(string award, Player player)
        {
            // The award is stored as season then name. For example, season 3 and award "MVP" give
            // "3 MVP".
            player.Awards.Add(currentseason + " " + award);
        }

        /// <summary>Writes one award as a table row: its name, then each player with his line.</summary>
        public void WriteAwardHtml(StringBuilder html, string award, List<Player> players)
        {
            // The award name heads the first column of a nested sortable table placed inside one
            // row of the outer table.
            html.Append("<tr><td><table class=\"SortableTable\" style=\"width:100%;\"><thead><tr><th>" + award + "</th><th>Pos</th><th>Team</th><th>Points</th></tr></thead><tbody>");
            foreach (var p in players)
            {
                // Each player's name cell and points both come from SeasonStats, so the points
                // shown are current-season figures.
                html.Append("<tr><td>" + p.SeasonStats.PerformanceDisplay(p, true, true) + "</td><td>" + p.Position + "</td><td>" + p.TeamAbbreviation + "</td><td>" + p.SeasonStats.Points() + "</td></tr>");
            }
            html.Append("</tbody></table></td></tr>");
        }
    }
}
