namespace FootballSim
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class Team
    {
        /// <summary>Every player on the roster whose position is one of the given ones.</summary>
        public List<Player> GetPlayersByPositionList(List<Enums.Position> positions)
        {
            return Players.Where(a => positions.Contains(a.Position)).ToList();
        }

        public List<Player> GetAllPlayersByPosition(Enums.Position position) => GetPlayersByPositionList(new List<Enums.Position> { position });
    }
}
