using System;
using System.Collections.Generic;

namespace FootballSim
{
    /// <summary>
    /// One entry of a game's play-by-play: a period marker or a play, with its description, the
    /// situation at the snap and the frames the players moved through.
    /// </summary>
    [Serializable]
    public class PlayData
    {
        public PlayData()
        {
            OffensiveTeam = new List<PlayerCoordinate>();
            DefensiveTeam = new List<PlayerCoordinate>();
            OffensiveStats = new List<string>();
            DefensiveStats = new List<string>();
        }

        public int GameID { get; set; }
        /// <summary>The team on offence, under both its names.</summary>
        public int DisplayTeamID { get; set; }
        public int OffensiveTeamID { get { return DisplayTeamID; } set { DisplayTeamID = value; } }
        public string Description { get; set; }
        public int Yards { get; set; }
        public int Quarter { get; set; }
        /// <summary>Seconds left in the period.</summary>
        public int TimeLeft { get; set; }
        public int Down { get; set; }
        /// <summary>Yards to go for a first down.</summary>
        public int Distance { get; set; }
        /// <summary>The line of scrimmage, in thirds of a yard from the offence's goal line.</summary>
        public int Spot { get; set; }
        public string OffensiveFormation { get; set; }
        public string OffensivePlayName { get; set; }
        public string DefensiveFormation { get; set; }
        public string DefensivePlayName { get; set; }
        public List<string> OffensiveStats { get; set; }
        public List<string> DefensiveStats { get; set; }
        public List<PlayerCoordinate> OffensiveTeam { get; set; }
        public List<PlayerCoordinate> DefensiveTeam { get; set; }
        public PlayerCoordinate BallStart { get; set; }
        public PlayerCoordinate BallEnd { get; set; }
        public int MaxFrame { get; set; }
        public bool Fumble { get; set; }
        public bool Incompletion { get; set; }
        public bool Interception { get; set; }
        public bool Sack { get; set; }
    }
}
