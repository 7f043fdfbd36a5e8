using System.Windows.Forms;
using FootballSim;

/// <summary>
/// The game screen. While a team calls its own plays, the game asks it for each call and waits
/// for the pick.
/// </summary>
public class GameScreen : Form
{
    private Play lastPlay;

    /// <summary>Asks the team for its next call on the given side; the last answer is cleared.</summary>
    public void QueryPlayCall(Team team, string side)
    {
        lastPlay = null;
    }

    /// <summary>The pick since the last question, or null while there is none.</summary>
    public Play LastQuery()
    {
        return lastPlay;
    }

    public void fsj(Team team, string side) => QueryPlayCall(team, side);
    public Play fse() => LastQuery();
}
