/// <summary>
/// What the whole program shares: the one league that is open, under each name the code uses
/// for it.
/// </summary>
public static class GameContext
{
    public static FootballSim.League CurrentLeague { get; set; }
    public static FootballSim.League ehg { get => CurrentLeague; set => CurrentLeague = value; }
    public static FootballSim.League League { get => CurrentLeague; set => CurrentLeague = value; }
    public static FootballSim.League Current { get => CurrentLeague; set => CurrentLeague = value; }
    public static FootballSim.League Manager { get => CurrentLeague; set => CurrentLeague = value; }
    public static FootballSim.League Settings { get => CurrentLeague; set => CurrentLeague = value; }

    /// <summary>The game screen, under both its names.</summary>
    public static GameScreen Form2 { get; set; }
    public static GameScreen ekf { get => Form2; set => Form2 = value; }

    /// <summary>The main window, and its button that opens the selected team's screen.</summary>
    public static MainWindow BLKEDSFeeds { get; set; }
    public static System.Windows.Forms.Button pnlTEAMS { get; set; }

    public static bool ehx { get; set; }
    public static string eka { get; set; }
    public static string ejz { get; set; }
}
