using System.Collections.Generic;

namespace FootballSim
{
    public partial class League
    {
        /// <summary>The bowls of the season, as the setup file defines them.</summary>
        public List<BowlGame> Bowls { get; } = new List<BowlGame>();
    }
}
