/*
 * Serializable data holders for the league: conferences, a schedule of regular and bowl games,
 * messages to teams, news articles, recruiting data, and a filter used when player stats are
 * turned into a table. A game derives its team IDs from the team objects it holds, so the two
 * never disagree. PlayerFilterContext pairs a position filter with a conference, and its two tests
 * are applied to each player separately.
 */
using System;
using System.Collections.Generic;

namespace FootballSim
{
    [Serializable]
    public class Conference
    {
        public int ConferenceID { get; set; }
        public string Name { get; set; }
    }

    [Serializable]
    public partial class Schedule
    {
        public Schedule()
        {
            // Both lists start empty so that games can be added without a null check; a
            // deserialized or reassigned list replaces them.
            Games = new List<Game>();
            BowlGames = new List<Game>();
        }

        public List<Game> Games { get; set; }
        public List<Game> BowlGames { get; set; }
        public int ChampionshipWinner { get; set; }
    }

    [Serializable]
    public partial class Game
    {
        public Team HomeTeam { get; set; }
        public Team AwayTeam { get; set; }
        /// <summary>
        /// The ID reads 0 while no team is set, so it can be read before the game is filled in.
        /// </summary>
        public int HomeTeamID { get { return HomeTeam == null ? 0 : HomeTeam.TeamID; } }
        public int AwayTeamID { get { return AwayTeam == null ? 0 : AwayTeam.TeamID; } }
        public int HomeScore { get; set; }
        public int AwayScore { get; set; }
        public int WeekNumber { get; set; }
        public Enums.GameType GameType { get; set; }
        public Enums.BowlType BowlGameType { get; set; }
        public string BowlName { get; set; }
    }

    [Serializable]
    public class Message
    {
        public string From { get; set; }
        public int FromTeamID { get; set; }
        public int Season { get; set; }
        public int Week { get; set; }
        public Enums.MessageType Type { get; set; }
        public string Subject { get; set; }
        public string Text { get; set; }
    }

    [Serializable]
    public class NewsMessage
    {
        public string ArticleHeader { get; set; }
        public DateTime ArticleDate { get; set; }
        public string ArticleText { get; set; }
    }

    [Serializable]
    public partial class Records
    {
    }

    [Serializable]
    public class Top10Records
    {
    }

    [Serializable]
    public partial class RecruitingClass
    {
        public List<Player> Recruits { get; set; }
    }

    [Serializable]
    public partial class RecruitingCenter
    {
        public int ClassRanking { get; set; }
        public int TopScore { get; set; }
    }

    /// <summary>The position filter and conference of one PlayerStatsToDataTable query.</summary>
    public class PlayerFilterContext
    {
        public string Position;
        public Conference Conference;

        /// <summary>
        /// A null or empty Position lets every player through; otherwise the enum's name must match
        /// exactly, so "QB" matches a quarterback but "qb" matches no one.
        /// </summary>
        public bool OfPosition(Player p)
        {
            return string.IsNullOrEmpty(Position) || p.Position.ToString() == Position;
        }

        public bool InConference(Player p)
        {
            // This reads Conference.ConferenceID, so Conference must be set before this test is
            // called.
            return p.ConferenceID == Conference.ConferenceID;
        }
    }
}
