using System;

namespace FootballSim
{
    /// <summary>How a team calls plays in one situation: the share of runs and of blitzes, in percent.</summary>
    [Serializable]
    public class PlayCallingPreference
    {
        public Enums.ScenarioType Scenario { get; set; }
        public int RunRatio { get; set; }
        public int CoverBlitzRatio { get; set; }
    }
}
