using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FootballSim;

/// <summary>
/// The game screen: the score, the clock and the last play while a game runs. A check box per
/// team switches that team's play calling on; the game then asks for each call and waits for the
/// pick. Closing the screen switches play calling off, so the game ends by computer calls.
/// </summary>
public class GameScreen : Form
{
    private readonly Label lblScore = new Label { Location = new Point(10, 10), Size = new Size(560, 20) };
    private readonly Label lblClock = new Label { Location = new Point(10, 35), Size = new Size(560, 20) };
    private readonly Label lblLastPlay = new Label { Location = new Point(10, 60), Size = new Size(560, 60) };
    private readonly CheckBox chkHome = new CheckBox { Location = new Point(10, 125), Size = new Size(280, 20) };
    private readonly CheckBox chkAway = new CheckBox { Location = new Point(300, 125), Size = new Size(280, 20) };
    private readonly Label lblQuestion = new Label { Location = new Point(10, 150), Size = new Size(560, 20) };
    private readonly ListBox lstPlays = new ListBox { Location = new Point(10, 175), Size = new Size(460, 180) };
    private readonly Button btnCall = new Button { Location = new Point(480, 175), Size = new Size(90, 25), Text = "Call" };
    private Game game;
    private Play lastPlay;

    public GameScreen()
    {
        Text = "Game";
        ClientSize = new Size(580, 365);
        Controls.AddRange(new Control[] { lblScore, lblClock, lblLastPlay, chkHome, chkAway, lblQuestion, lstPlays, btnCall });
        chkHome.CheckedChanged += (s, e) => { if (game != null) game.HomeTeam.CallPlays = chkHome.Checked; };
        chkAway.CheckedChanged += (s, e) => { if (game != null) game.AwayTeam.CallPlays = chkAway.Checked; };
        btnCall.Click += (s, e) => lastPlay = lstPlays.SelectedItem as Play;
        lstPlays.DoubleClick += (s, e) => lastPlay = lstPlays.SelectedItem as Play;
        FormClosing += (s, e) =>
        {
            if (game != null)
            {
                game.HomeTeam.CallPlays = false;
                game.AwayTeam.CallPlays = false;
            }
        };
    }

    /// <summary>Shows a game that is about to start; play calling starts off for both teams.</summary>
    public void ShowGame(Game game)
    {
        this.game = game;
        chkHome.Checked = false;
        chkAway.Checked = false;
        chkHome.Text = game.HomeTeam.TeamName + " calls plays";
        chkAway.Text = game.AwayTeam.TeamName + " calls plays";
        lstPlays.Items.Clear();
        lblQuestion.Text = string.Empty;
        lblLastPlay.Text = string.Empty;
        ShowScore();
    }

    /// <summary>Shows the score, the clock and the play just run, and lets the screen's events run.</summary>
    public void ShowPlay(Game game, PlayData play)
    {
        this.game = game;
        ShowScore();
        lblLastPlay.Text = play.Description;
        Application.DoEvents();
    }

    private void ShowScore()
    {
        lblScore.Text = string.Format("{0} {1} - {2} {3}", game.AwayTeam.TeamName, game.AwayScore, game.HomeScore, game.HomeTeam.TeamName);
        int seconds = System.Math.Max(0, GameResultProcessor.BaseYardLine);
        lblClock.Text = string.Format("Q{0} {1}:{2:00}", GameResultProcessor.CurrentQuarter, seconds / 60, seconds % 60);
    }

    /// <summary>
    /// Asks the team for its next call on the given side: the last answer is cleared and the
    /// team's plays are listed, on offence with a timeout and a substitution.
    /// </summary>
    public void QueryPlayCall(Team team, string side)
    {
        lastPlay = null;
        bool offense = team == game.OffensiveTeam;
        lblQuestion.Text = team.TeamName + ": " + side;
        lstPlays.Items.Clear();
        lstPlays.Items.AddRange(team.GetPlays(offense).Cast<object>().ToArray());
        if (offense)
        {
            lstPlays.Items.Add(new Play { Name = "Timeout", Type = StringLookup.Get(661668220) });
            lstPlays.Items.Add(new Play { Name = "Substitution", Type = StringLookup.Get(661668197) });
        }
    }

    /// <summary>The pick since the last question, or null while there is none.</summary>
    public Play LastQuery()
    {
        return lastPlay;
    }
}
