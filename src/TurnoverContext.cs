using FootballSim;

/// <summary>The last recorded frame of each side of a play with an interception, where the interceptor is shown with the ball.</summary>
public class TurnoverContext
{
    public BallCarrierState CarrierState;
    public int DefensiveMaxFrame;
    public int OffensiveMaxFrame;

    public bool IsTurnoverDefensiveFrame(PlayerCoordinate c)
    {
        return c.Frame == DefensiveMaxFrame;
    }

    public bool IsTurnoverOffensiveFrame(PlayerCoordinate c)
    {
        return c.Frame == OffensiveMaxFrame;
    }
}
