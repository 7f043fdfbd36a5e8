using System;

namespace FootballSim
{
    /// <summary>A player's character, read when the league has personalities enabled; each value 1 to 100.</summary>
    [Serializable]
    public class Personality
    {
        public int Morale { get; set; } = 50;
        public int Leadership { get; set; } = 50;
        public int Competitiveness { get; set; } = 50;
    }
}
