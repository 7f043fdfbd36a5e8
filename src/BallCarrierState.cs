using FootballSim;

/// <summary>Who holds the ball during a pass play, and who may fall on it when he loses it.</summary>
public class BallCarrierState
{
    public Player Carrier;

    /// <summary>
    /// Anyone on the field with strength left to go after the ball (as ResolvePlay's recovery),
    /// and always the carrier himself.
    /// </summary>
    public bool IsFumbleRecoveryCandidate(Player p)
    {
        return p == Carrier || p.Endurance > 0;
    }

    public bool IsCatchFumbleRecoveryCandidate(Player p) => IsFumbleRecoveryCandidate(p);
}
