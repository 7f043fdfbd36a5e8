/// <summary>
/// What the whole program shares: the one league that is open, under each name the code uses
/// for it.
/// </summary>
public static class GameContext
{
    public static FootballSim.League CurrentLeague { get; set; }
    public static FootballSim.League League { get => CurrentLeague; set => CurrentLeague = value; }
    public static FootballSim.League Current { get => CurrentLeague; set => CurrentLeague = value; }
    public static FootballSim.League Manager { get => CurrentLeague; set => CurrentLeague = value; }
    public static FootballSim.League Settings { get => CurrentLeague; set => CurrentLeague = value; }

    /// <summary>The screen that shows the game as it runs.</summary>
    public static GameScreen GameScreen { get; set; }

    /// <summary>The main window, and its button that opens the selected team's screen.</summary>
    public static MainWindow MainWindow { get; set; }
    public static System.Windows.Forms.Button TeamButton { get; set; }

    /// <summary>The licence flag, and the league as the licence check reads it.</summary>
    public static bool ehx { get; set; }
    public static FootballSim.League ehg { get => CurrentLeague; set => CurrentLeague = value; }

    /// <summary>The descriptions of the game so far, and the last one.</summary>
    public static string PlayByPlay { get; set; }
    public static string LastPlayDescription { get; set; }
}
