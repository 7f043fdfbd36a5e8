using System;

namespace FootballSim
{
    /// <summary>A team's recruiting entry for one recruit: what the team puts into him and where he stands.</summary>
    [Serializable]
    public class TargetPlayer
    {
        public TargetPlayer(Player player)
        {
            Player = player;
        }

        public Player Player { get; set; }
        public int PlayerID { get { return Player.PlayerID; } }
        /// <summary>The recruiting points put on him.</summary>
        public int RctPts { get; set; }
        /// <summary>The scouting points put on him.</summary>
        public int SctPts { get; set; }
        public bool ScholarshipOffer { get; set; }
        public Enums.InterviewStatus Interview { get; set; }
        /// <summary>Made when he is first scouted; null before.</summary>
        public ScoutReport ScoutReport { get; set; }
        public string Status { get; set; }
        public int RawRecruitingPoints { get; set; }
        public int Interest { get; set; }
        public bool Committed { get; set; }
        /// <summary>Set from the card's hidden check box.</summary>
        public bool Hidden { get; set; }
    }

    /// <summary>What the team's scouting of one recruit has used.</summary>
    [Serializable]
    public class ScoutReport
    {
        public int PointsUsed { get; set; }
    }
}
