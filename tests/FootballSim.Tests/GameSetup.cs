/*
 * Builds a two-team test league from TestLeague.Create, gives each team the same fixed roster with
 * every rating set from the player's PlayerValue, and then rebuilds each team's depth charts so
 * that PlayGame has a full lineup to use.
 */
using System.Linq;
using FootballSim;
using FootballSim.Enums;

namespace FootballSim.Tests
{
    /// <summary>A league of two teams with full rosters and depth charts, ready for PlayGame.</summary>
    internal static class GameSetup
    {
        /// <summary>
        /// One player is added per entry, so repeated positions give depth, such as four WR and
        /// four CB.
        /// </summary>
        private static readonly Position[] Roster =
        {
            Position.QB, Position.QB, Position.RB, Position.RB, Position.FB, Position.TE, Position.TE,
            Position.WR, Position.WR, Position.WR, Position.WR, Position.T, Position.T, Position.T, Position.G, Position.G, Position.G,
            Position.C, Position.C, Position.K, Position.P, Position.DE, Position.DE, Position.DE, Position.DT, Position.DT, Position.DT,
            Position.LB, Position.LB, Position.LB, Position.LB, Position.CB, Position.CB, Position.CB, Position.CB,
            Position.FS, Position.FS, Position.SS, Position.SS
        };

        /// <summary>
        /// Positions in XmlValueReader.DefensivePositions get the defense rating and all others get
        /// rating, so a test can tilt a game toward one side.
        /// </summary>
        public static League Create(OvertimeFormat overtime = OvertimeFormat.Standard, int rating = 60, int defense = 60)
        {
            League league = TestLeague.Create();
            league.LeagueOvertimeFormat = overtime;
            foreach (Team team in league.Teams)
            {
                // This counter runs across the whole roster, so each name on a team is unique,
                // e.g. QB0, QB1, RB2.
                int depth = 0;
                foreach (Position position in Roster)
                {
                    Player player = TestLeague.AddPlayer(team, position, position.ToString() + depth++, XmlValueReader.DefensivePositions.Contains(position) ? defense : rating);
                    int value = player.PlayerValue;
                    // Each listed attribute is overwritten with PlayerValue, so the player's
                    // strength follows only that value.
                    player.Speed = player.Tackling = player.Accuracy = player.Endurance = player.KickDistance = player.KickAccuracy = value;
                    player.Strength = player.Agility = player.Intelligence = player.Hands = value;
                }
                // This runs after the full roster is added, so the charts can fill from every
                // player.
                team.ResetInvalidDepthCharts();
            }
            return league;
        }
    }
}
