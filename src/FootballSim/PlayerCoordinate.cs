using System;

namespace FootballSim
{
    /// <summary>Where one player stood in one frame of a play, and whether he held the ball.</summary>
    [Serializable]
    public class PlayerCoordinate
    {
        public int PlayerID { get; set; }
        public bool HasBall { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Frame { get; set; }
    }
}
