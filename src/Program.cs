using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FootballSim;
using FootballSim.Enums;

/// <summary>The start: reads the league setup file, makes the league and runs the main window.</summary>
public static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception);
        GameContext.League = LoadLeague(args.Length > 0 ? args[0] : Player.SetupFile);
        Application.Run(new MainWindow());
    }

    /// <summary>
    /// Makes the league of a setup file: its conferences and teams, a roster per team until each
    /// position has its minimum, the depth charts, one schedule in which every team plays each
    /// week, the bowl definitions and a recruiting class, every class ranked.
    /// </summary>
    public static League LoadLeague(string path)
    {
        var doc = new XmlDocument();
        doc.Load(path);
        Player.SetupFile = path;
        XmlNode root = doc.DocumentElement;
        var league = new League
        {
            LeagueName = root.AttributeText("Name"),
            CurrentSeason = root.AttributeNumber("Season"),
            CurrentWeek = 1,
            LeagueOvertimeFormat = (OvertimeFormat)Enum.Parse(typeof(OvertimeFormat), root.AttributeText("OvertimeFormat"))
        };
        GameContext.League = league;

        foreach (XmlNode node in root.SelectNodes("Conference"))
        {
            league.Conferences.Add(new Conference { ConferenceID = node.AttributeNumber("ID"), Name = node.AttributeText("Name") });
        }
        foreach (XmlNode node in root.SelectNodes("Bowl"))
        {
            league.Bowls.Add(new BowlGame(node));
        }
        foreach (XmlNode node in root.SelectNodes("Team"))
        {
            var team = new Team
            {
                TeamID = node.AttributeNumber("ID"),
                School = node.AttributeText("School"),
                Mascot = node.AttributeText("Mascot"),
                Abbreviation = node.AttributeText("Abbreviation"),
                ConferenceID = node.AttributeNumber("Conference"),
                Prestige = node.AttributeNumber("Prestige"),
                CPURun = node.AttributeText("User") != "true"
            };
            team.Conference = league.Conferences.First(a => a.ConferenceID == team.ConferenceID).Name;
            league.Teams.Add(team);
            foreach (Position position in ActionSequenceBuilder.PositionOrder)
            {
                while (team.GetAllPlayersByPosition(position).Count < RecruitingClass.GetMinPositionCount(position))
                {
                    team.Players.Add(NewPlayer(league, position, team.TeamID));
                }
            }
            team.ResetInvalidDepthCharts();
        }

        var schedule = new Schedule();
        var teams = league.Teams.ToList();
        for (int week = 1; week <= root.AttributeNumber("Weeks"); week++)
        {
            // Round robin: the first team stays, the others turn one place each week.
            for (int i = 0; i < teams.Count / 2; i++)
            {
                bool home = (week + i) % 2 == 0;
                Team a = teams[i], b = teams[teams.Count - 1 - i];
                schedule.Games.Add(new Game { HomeTeam = home ? a : b, AwayTeam = home ? b : a, WeekNumber = week, GameType = GameType.RegularSeason });
            }
            teams.Insert(1, teams[teams.Count - 1]);
            teams.RemoveAt(teams.Count - 1);
        }
        league.Schedules.Add(schedule);

        // A recruit at each position, and every team's recruiting points and scholarships to spend on the class.
        league.RecruitingClass.Recruits = ActionSequenceBuilder.PositionOrder.Select(p => NewPlayer(league, p, 0)).ToList();
        // Each class is ranked by rating, 1 the best: the recruiting class (Year 0), and each
        // roster year as the class it once was, so a player signed later ranks after them all
        // (as the depth chart screen's incoming player does).
        foreach (var recruitingClass in league.AllPlayers.Concat(league.RecruitingClass.Recruits).GroupBy(a => a.Year))
        {
            int rank = 0;
            foreach (Player player in recruitingClass.OrderByDescending(a => a.PlayerRating))
            {
                player.CurrentRecruitingRank = ++rank;
            }
        }
        foreach (Team team in league.Teams)
        {
            team.RecruitingCenter.RecruitingPoints = root.AttributeNumber("RecruitingPoints");
            team.RecruitingCenter.ScoutingPoints = root.AttributeNumber("ScoutingPoints");
            team.FreeScholarShips = root.AttributeNumber("Scholarships");
        }
        return league;
    }

    /// <summary>A new player at the position: drawn until one comes out there.</summary>
    private static Player NewPlayer(League league, Position position, int teamId)
    {
        Player player;
        do
        {
            player = new Player("setup", league.CurrentSeason);
        }
        while (player.Position != position);
        player.TeamID = teamId;
        if (teamId != 0)
        {
            player.Year = ActionSequenceBuilder.RandomNumber(1, 4);
            player.Experience = player.Year - 1;
        }
        return player;
    }
}
