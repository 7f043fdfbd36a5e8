using System;
using System.Drawing;

namespace FootballSim
{
    public partial class Player
    {
        public string FullName { get { return PlayerName; } }
        public string HeightDisplay { get; set; }
        public int Weight { get; set; }
        public Enums.PlayerTraits PlayerTraits { get; set; }
        /// <summary>The star rating as a picture; none ships, so the card's stars stay blank.</summary>
        public Image StarRatingImage { get; set; }
        /// <summary>The player's photo; without one the card keeps its placeholder.</summary>
        public Bitmap PlayerPicture { get; set; }
        public HighSchool HighSchool { get; set; } = new HighSchool();
    }

    /// <summary>The school a player comes from.</summary>
    [Serializable]
    public class HighSchool
    {
        public string State { get; set; }
    }
}
