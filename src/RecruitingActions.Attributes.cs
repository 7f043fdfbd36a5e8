using System;
using System.Collections.Generic;
using System.Linq;
using FootballSim;

public static partial class RecruitingActions
{
    /// <summary>
    /// The attribute pass on incoming players: each one's PlayerRating and PlayerValue become the
    /// mean of the ratings that count at his position, and his StarRating follows from it, one
    /// star below 52 up to five from 88.
    /// </summary>
    public static void DoPlayerAttributeStuff(List<Player> players)
    {
        foreach (Player player in players)
        {
            player.PlayerRating = (int)Player.PositionRatings[player.Position].Average(a => (int)typeof(Player).GetProperty(a).GetValue(player));
            player.PlayerValue = player.PlayerRating;
            player.StarRating = Math.Min(5, Math.Max(1, 1 + (player.PlayerRating - 40) / 12));
        }
    }
}
