/*
 * Gives screens the team's logos, games played and name with its record.
 */
namespace FootballSim
{
    using System.Drawing;

    public partial class Team
    {
        public Bitmap TeamLogo { get { return _TeamLogo; } set { _TeamLogo = value; } }
        public Bitmap TeamLogo_Small { get { return _TeamLogoSmall; } set { _TeamLogoSmall = value; } }
        public int GamesPlayed { get { return SeasonStats.Games; } }
        /// <summary>
        /// Nine wins and three losses show as "(9-3)"; ties are left out.
        /// </summary>
        public string TeamNameWithRecord { get { return TeamName + " (" + Wins + "-" + Losses + ")"; } }
    }
}
