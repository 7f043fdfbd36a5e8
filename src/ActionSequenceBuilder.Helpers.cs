using System;
using System.Collections.Generic;
using System.Linq;
using FootballSim;
using Enums = FootballSim.Enums;
using Action = FootballSim.Action;

public static partial class ActionSequenceBuilder
{
    public static int RandomInt(int min, int max) => RandomNumber(min, max);

    public static double RandomDouble(double min, double max)
    {
        lock (random)
        {
            return min + random.NextDouble() * (max - min);
        }
    }

    /// <summary>The value held within min and max.</summary>
    public static int Clamp(int value, int min, int max)
    {
        return Math.Max(min, Math.Min(max, value));
    }

    public static bool NearlyEqual(float a, float b)
    {
        return Math.Abs(a - b) < 0.001f;
    }

    // Runs in percent, then blitzes in percent, by ScenarioType: Normal, ShortYardage, LongYardage,
    // GoalLine, TwoMinute.
    private static readonly int[,] DefaultCalls = { { 50, 20 }, { 75, 35 }, { 25, 15 }, { 65, 40 }, { 15, 10 } };

    /// <summary>The defence's calling in the situation; a computer team's lists start each game empty and take the defaults.</summary>
    public static PlayCallingPreference CPUDefensiveCalls(Team team, Enums.ScenarioType scenario)
    {
        return CPUCalls(team.DefensivePlaycallingPreferences, scenario);
    }

    public static PlayCallingPreference CPUOffensiveCalls(Team team, Enums.ScenarioType scenario)
    {
        return CPUCalls(team.OffensivePlaycallingPreferences, scenario);
    }

    private static PlayCallingPreference CPUCalls(List<PlayCallingPreference> preferences, Enums.ScenarioType scenario)
    {
        PlayCallingPreference preference = preferences.FirstOrDefault(a => a.Scenario == scenario);
        if (preference == null)
        {
            preference = new PlayCallingPreference { Scenario = scenario, RunRatio = DefaultCalls[(int)scenario, 0], CoverBlitzRatio = DefaultCalls[(int)scenario, 1] };
            preferences.Add(preference);
        }
        return preference;
    }

    /// <summary>
    /// Sets a player up for a play: his formation spot, ball at x 90 and y lineOfScrimmage, from
    /// the first alignment action, then the rest of the alignment and the frame actions of his
    /// path as his actions.
    /// </summary>
    public static void PlacePlayer(Player player, Enums.Formation formation, int slot, string path, float lineOfScrimmage)
    {
        int actionId = 1;
        List<Action> alignment = GetAlignmentActions(formation, slot, ref actionId).ToList();
        player.Actions.Clear();
        if (alignment.Count > 0)
        {
            player.X = 90f + alignment[0].X;
            player.Y = lineOfScrimmage + alignment[0].Y;
            alignment.RemoveAt(0);
        }
        player.Actions.AddRange(alignment);
        player.Actions.AddRange(GetFrameActions(path ?? string.Empty, ref actionId));
    }
}
