using FootballSim;

/// <summary>The last recorded frame of each side of a play with a fumble, where the recovery is shown.</summary>
public class HighlightContext
{
    public BallCarrierState CarrierState;
    public int DefensiveMaxFrame;
    public int OffensiveMaxFrame;

    public bool IsRecoveryDefensiveFrame(PlayerCoordinate c)
    {
        return c.Frame == DefensiveMaxFrame;
    }

    public bool IsRecoveryOffensiveFrame(PlayerCoordinate c)
    {
        return c.Frame == OffensiveMaxFrame;
    }
}
