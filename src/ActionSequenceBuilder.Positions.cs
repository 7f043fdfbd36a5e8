using System;
using System.Collections.Generic;
using FootballSim;
using Enums = FootballSim.Enums;

public static partial class ActionSequenceBuilder
{
    private static readonly Random random = new Random();

    public static List<Enums.Position> RunningBackPositions = new List<Enums.Position> { Enums.Position.RB, Enums.Position.FB };
    public static List<Enums.Position> ReceiverPositions = new List<Enums.Position> { Enums.Position.WR, Enums.Position.TE };
    public static List<Enums.Position> OffensiveLinePositions = new List<Enums.Position> { Enums.Position.T, Enums.Position.G, Enums.Position.C };
    public static List<Enums.Position> DefensiveLinePositions = new List<Enums.Position> { Enums.Position.DT, Enums.Position.DE };
    public static List<Enums.Position> DefensiveBackPositions = new List<Enums.Position> { Enums.Position.CB, Enums.Position.FS, Enums.Position.SS };
    public static List<Enums.Position> SafetyPositions = new List<Enums.Position> { Enums.Position.FS, Enums.Position.SS };

    /// <summary>The positions a roster is made of, in depth chart order.</summary>
    public static List<Enums.Position> PositionOrder = new List<Enums.Position>
    {
        Enums.Position.QB, Enums.Position.RB, Enums.Position.FB, Enums.Position.TE, Enums.Position.WR,
        Enums.Position.T, Enums.Position.G, Enums.Position.C, Enums.Position.K, Enums.Position.P,
        Enums.Position.DT, Enums.Position.DE, Enums.Position.LB, Enums.Position.CB, Enums.Position.FS, Enums.Position.SS
    };

    /// <summary>A whole number from min to max, both included; a max below min gives min.</summary>
    public static int RandomNumber(int min, int max)
    {
        if (max < min)
        {
            return min;
        }
        lock (random)
        {
            return random.Next(min, max + 1);
        }
    }

    /// <summary>A player passes the stats filter once he has played a game.</summary>
    public static bool HasPlayed(Player p)
    {
        return p.CareerStats.Games > 0;
    }
}
