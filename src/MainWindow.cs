using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FootballSim;
using FootballSim.Enums;

/// <summary>
/// The main window (GameContext.MainWindow): the leaders strip, the top 25, and the league's
/// commands: play the week, the selected team's screen (GameContext.TeamButton) and the recruiting
/// board of the user's team.
/// </summary>
public class MainWindow : Form
{
    private readonly LeadersPanel leaders = new LeadersPanel { Location = new Point(0, 0) };
    private readonly TopTeamsPanel topTeams = new TopTeamsPanel { Location = new Point(0, 200) };
    private readonly ComboBox teamSelector = new ComboBox { Location = new Point(310, 210), Size = new Size(250, 25), DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly Button btnTeam = new Button { Location = new Point(570, 210), Size = new Size(120, 25), Text = "Team" };
    private readonly Button btnPlayWeek = new Button { Location = new Point(310, 245), Size = new Size(120, 25), Text = "Play week" };
    private readonly Button btnRecruiting = new Button { Location = new Point(440, 245), Size = new Size(120, 25), Text = "Recruiting" };
    private readonly Label lblWeek = new Label { Location = new Point(310, 280), Size = new Size(380, 20) };
    private int selectedTeamId;

    public MainWindow()
    {
        GameContext.MainWindow = this;
        GameContext.TeamButton = btnTeam;
        Text = GameContext.League.LeagueName;
        ClientSize = new Size(1270, 800);
        teamSelector.DisplayMember = "TeamName";
        teamSelector.Items.AddRange(GameContext.League.Teams.OrderBy(a => a.School).ToArray());
        teamSelector.SelectedIndexChanged += (s, e) => SelectTeam(((Team)teamSelector.SelectedItem).TeamID);
        teamSelector.SelectedItem = UserTeam;
        btnTeam.Click += (s, e) => OpenTeamScreen();
        btnPlayWeek.Click += (s, e) => SimulateCPUWeek();
        btnRecruiting.Click += (s, e) => OpenRecruitingBoard();
        Controls.AddRange(new Control[] { teamSelector, btnTeam, btnPlayWeek, btnRecruiting, lblWeek, leaders, topTeams });
        ShowWeek();
    }

    /// <summary>The team the user runs.</summary>
    private static Team UserTeam
    {
        get { return GameContext.League.Teams.First(a => !a.CPURun); }
    }

    public void SelectTeam(int teamId)
    {
        selectedTeamId = teamId;
    }

    /// <summary>
    /// Plays every unplayed game of the current week, the game screen open, and moves the week on.
    /// After the regular season the week is the bowl week: its games are made from the bowl
    /// definitions by conference standings, the championship played last.
    /// </summary>
    public void SimulateCPUWeek()
    {
        League league = GameContext.League;
        if (league.State == LeagueState.EndOfYearAwards)
        {
            return;
        }
        List<Game> games;
        if (league.CurrentWeek <= league.NumberofWeeks)
        {
            games = league.Schedule.Games.Where(a => a.WeekNumber == league.CurrentWeek && !a.Simmed).ToList();
        }
        else
        {
            if (league.Schedule.BowlGames.Count == 0)
            {
                MakeBowlGames(league);
            }
            games = league.Schedule.BowlGames.Where(a => !a.Simmed).OrderBy(a => a.BowlGameType == BowlType.Championship).ToList();
        }

        var screen = new GameScreen();
        GameContext.GameScreen = screen;
        screen.Show(this);
        foreach (Game game in games)
        {
            // The user may close the screen; the week's games are then played without it.
            if (!screen.IsDisposed)
            {
                screen.ShowGame(game);
            }
            GameResultProcessor.PlayGame(game);
        }
        screen.Close();
        league.CurrentWeek++;
        ShowWeek();
        topTeams.RefreshTeams();
        leaders.RefreshLeaders();
    }

    /// <summary>One bowl game per definition: a set team, or the team at that place of its conference.</summary>
    private static void MakeBowlGames(League league)
    {
        foreach (BowlGame bowl in league.Bowls.OrderBy(a => a.Rank))
        {
            league.Schedule.BowlGames.Add(new Game
            {
                HomeTeam = BowlTeam(league, bowl.Team1, bowl.Conference1, bowl.Conference1Standings),
                AwayTeam = BowlTeam(league, bowl.Team2, bowl.Conference2, bowl.Conference2Standings),
                GameType = GameType.BowlGame,
                BowlGameType = bowl.Type,
                BowlName = bowl.Name,
                WeekNumber = league.CurrentWeek
            });
        }
    }

    private static Team BowlTeam(League league, int teamId, int conferenceId, int standings)
    {
        if (teamId != 0)
        {
            return league.GetTeamByID(teamId);
        }
        return league.Teams.Where(a => a.ConferenceID == conferenceId)
            .OrderByDescending(a => a.Wins).ThenByDescending(a => a.PointsFor - a.PointsAgainst).ThenBy(a => a.TeamID)
            .ElementAt(standings - 1);
    }

    private void ShowWeek()
    {
        League league = GameContext.League;
        lblWeek.Text = league.State == LeagueState.EndOfYearAwards ? "Season " + league.CurrentSeason + " over"
            : "Season " + league.CurrentSeason + ", week " + league.CurrentWeek + (league.CurrentWeek > league.NumberofWeeks ? " (bowls)" : string.Empty);
    }

    /// <summary>The team screen: the depth chart form of the selected team.</summary>
    private void OpenTeamScreen()
    {
        var form = new DepthChartForm { Dock = DockStyle.Fill };
        var window = new Form { Text = "Team", ClientSize = form.Size };
        window.Controls.Add(form);
        window.Show(this);
        form.LoadTeam(selectedTeamId);
    }

    /// <summary>The recruiting board of the user's team.</summary>
    private void OpenRecruitingBoard()
    {
        var board = new RecruitingBoard(UserTeam) { Dock = DockStyle.Fill };
        var window = new Form { Text = "Recruiting", ClientSize = new Size(960, 640) };
        window.Controls.Add(board);
        window.Show(this);
    }
}
