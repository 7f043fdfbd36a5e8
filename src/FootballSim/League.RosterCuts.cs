using System;
using System.Collections.Generic;
using System.Linq;

namespace FootballSim
{
    public partial class League
    {
        /// <summary>The most players a team may carry into a counted game.</summary>
        public const int RosterLimit = 85;

        private List<PlayData> gameHighlights;

        public bool LoggedIn { get; set; }
        public Guid ExportKey { get { return exportkey; } set { exportkey = value; } }

        /// <summary>The weeks of the regular season: the last week of the season's schedule.</summary>
        public int NumberofWeeks
        {
            get { return Schedule == null || Schedule.Games.Count == 0 ? 0 : Schedule.Games.Max(a => a.WeekNumber); }
        }

        /// <summary>The long plays of the season's games, kept for the highlights.</summary>
        public List<PlayData> GameHighlights
        {
            get { return gameHighlights ?? (gameHighlights = new List<PlayData>()); }
            set { gameHighlights = value; }
        }

        /// <summary>
        /// Cuts a roster down to the limit: the players of least value leave the team and the
        /// league's active players. Both calls (PrepareGameState) pass false for the
        /// flag, and cuts are made the same either way.
        /// </summary>
        public void RunRosterCuts(Team team, bool flag)
        {
            foreach (var player in team.Players.OrderBy(a => a.PlayerValue).Take(team.Players.Count - RosterLimit).ToList())
            {
                team.Players.Remove(player);
                player.TeamID = 0;
                RetiredPlayers.Add(player);
            }
        }
    }
}
