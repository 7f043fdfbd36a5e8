using System.Linq;

namespace FootballSim
{
    public partial class Schedule
    {
        /// <summary>
        /// Closes the season's books for the year-end reports: every senior of the league's teams
        /// joins the draft class as a graduate leaving his team (EndOfSeasonResultsHTML lists them).
        /// </summary>
        public void ProcessYearEndReports()
        {
            var league = GameContext.CurrentLeague;
            foreach (var team in league.Teams)
            {
                foreach (var player in team.Players.Where(a => a.Year >= 4 && !league.DraftClass.Contains(a)))
                {
                    player.LeavingOrRetiring = "leaving-graduate";
                    player.LeavingTeamID = team.TeamID.ToString();
                    league.DraftClass.Add(player);
                }
            }
        }
    }
}
