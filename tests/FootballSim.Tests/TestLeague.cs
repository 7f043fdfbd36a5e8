/*
 * Builds the small in-memory leagues that the report tests read. Create makes the teams, two
 * conferences, a week-1 game and a championship, and installs the league as GameContext.League.
 * AddPlayer adds players named "First" to a team's roster, or to no roster at all.
 */
using System.Collections.Generic;
using FootballSim;
using FootballSim.Enums;

namespace FootballSim.Tests
{
    /// <summary>A small league made in code: teams with players at several positions, a schedule and its championship.</summary>
    internal static class TestLeague
    {
        /// <summary>
        /// Static and never reset, so IDs keep rising through the whole run and never repeat.
        /// </summary>
        private static int nextPlayerId = 1;

        public static League Create(int teamCount = 2)
        {
            var league = new League { LeagueName = "Test League", CurrentSeason = 2026, CurrentWeek = 1 };
            league.Conferences.Add(new Conference { ConferenceID = 1, Name = "East" });
            league.Conferences.Add(new Conference { ConferenceID = 2, Name = "West" });
            for (int i = 1; i <= teamCount; i++)
            {
                // 1 + (i + 1) % 2 alternates the conferences: team 1 goes to 1, team 2 to 2 and
                // team 3 to 1.
                league.Teams.Add(new Team { TeamID = i, School = "School" + i, Mascot = "Mascots", Abbreviation = "S" + i, ConferenceID = 1 + (i + 1) % 2, Prestige = 50 });
            }
            var schedule = new Schedule();
            // Both games use Teams[0] and Teams[1], so a teamCount below 2 throws here.
            schedule.Games.Add(new Game { HomeTeam = league.Teams[0], AwayTeam = league.Teams[1], WeekNumber = 1 });
            schedule.BowlGames.Add(new Game { HomeTeam = league.Teams[0], AwayTeam = league.Teams[1], GameType = GameType.BowlGame, BowlGameType = BowlType.Championship, BowlName = "Title Bowl" });
            league.Schedules.Add(schedule);
            GameContext.League = league;
            return league;
        }

        public static Player AddPlayer(Team team, Position position, string lastName, int value = 50, int year = 2)
        {
            // The default year 2 gives Experience 1 and age 19, while year 0 gives -1 and 17.
            var player = new Player
            {
                PlayerID = nextPlayerId++,
                FirstName = "First",
                LastName = lastName,
                Position = position,
                TeamID = team == null ? 0 : team.TeamID,
                PlayerValue = value,
                PlayerRating = value,
                Year = year,
                Experience = year - 1,
                Age = 17 + year
            };
            // A null team gives TeamID 0 and no roster, which the tests use for draft class and
            // recruit players.
            if (team != null)
            {
                team.Players.Add(player);
            }
            return player;
        }
    }
}
