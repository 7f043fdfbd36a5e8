using System.Collections.Generic;
using System.Linq;

namespace FootballSim
{
    public partial class Game
    {
        public Game()
        {
            GamePlayData = new List<PlayData>();
            HomeTimeOuts = 3;
            AwayTimeOuts = 3;
        }

        public int GameID { get; set; }
        public Team OffensiveTeam { get; set; }
        public Team DefensiveTeam { get; set; }
        public int HomeTimeOuts { get; set; }
        public int AwayTimeOuts { get; set; }
        public bool Overtime { get; set; }
        public bool Simmed { get; set; }
        public int OffensivePlayerOfTheGame { get; set; }
        public int DefensivePlayerOfTheGame { get; set; }
        /// <summary>The play-by-play: period markers and plays, in order.</summary>
        public List<PlayData> GamePlayData { get; set; }
        /// <summary>The box score: every player's line of this game, kept by RecordStats.</summary>
        public List<PlayerStats> BoxScore { get; set; }
        public List<BoxscoreDefenseExport> DefenseBoxScore { get; set; }

        /// <summary>Clears what a play of the game leaves: the score, the play-by-play, and the game line of every player of both teams.</summary>
        public void ClearStats()
        {
            HomeScore = 0;
            AwayScore = 0;
            HomeTimeOuts = 3;
            AwayTimeOuts = 3;
            Overtime = false;
            OffensivePlayerOfTheGame = 0;
            DefensivePlayerOfTheGame = 0;
            GamePlayData = new List<PlayData>();
            foreach (var player in HomeTeam.Players.Concat(AwayTeam.Players))
            {
                player.GameStats = null;
            }
        }

        /// <summary>Keeps the box score: the game lines of both teams, and the defenders' lines for export.</summary>
        public void RecordStats()
        {
            var players = HomeTeam.Players.Concat(AwayTeam.Players).ToList();
            BoxScore = players.Select(a => a.GameStats).ToList();
            DefenseBoxScore = players.Where(a => XmlValueReader.DefensivePositions.Contains(a.Position)).Select(a => new BoxscoreDefenseExport(a)).ToList();
        }
    }
}
