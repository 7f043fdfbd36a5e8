/*
 * Sorts a list of players by one of sixteen statistics or name fields, chosen by a text key, and
 * returns the result as a new list. The key may first get a suffix appended. Its ending then
 * decides between a descending and an ascending request. Each side looks a name up in a static
 * map, built lazily, that turns it into a switch case; each case orders by its primary field and
 * breaks ties by name fields in ascending order. Unknown keys and exceptions raised while sorting
 * are caught and end in an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FootballSim
{
    public partial class League
    {
        /// <summary>
        /// Maps the text left after the descending marker is removed to a switch case; being
        /// static, it is shared by every League and built once, on the first descending call.
        /// </summary>
        private static Dictionary<string, int> descendingSortMap;
        /// <summary>
        /// Holds the same keys and case numbers as descendingSortMap, and is used when the key
        /// lacks the descending ending; built on the first ascending call.
        /// </summary>
        private static Dictionary<string, int> ascendingSortMap;

        /// <summary>
        /// Returns a new list and leaves Players in its order, since OrderBy and OrderByDescending
        /// read the source without changing it. SortBy must not be null: it is dereferenced before
        /// the try, so a null key throws to the caller, while failures inside the try are
        /// swallowed.
        /// </summary>
        public List<Player> GetPlayersSortedList(string SortBy, List<Player> Players)
        {
            // When the key ends with this looked-up text, a second looked-up text is appended, so
            // the ending test and the map lookups below see the extended key.
            if (SortBy.EndsWith(StringLookup.Get(661690396)))
            {
                SortBy = SortBy + StringLookup.Get(661694439);
            }
            // Starts empty and is only replaced once a whole sort has finished, so any exception
            // leaves the caller an empty list.
            List<Player> lstPlayers = new List<Player>();
            // Null or empty input gives a fresh empty list rather than the argument itself.
            if (Players == null || Players.Count == 0)
            {
                return lstPlayers;
            }
            // Both throws below for unknown keys, and any exception raised while a key selector
            // runs, land in the empty catch at the end.
            try
            {
                // Holds the name looked up in a map: the key with the marker text removed on the
                // descending side, the whole key on the ascending side.
                string sortName;
                // Index into the switch; both maps give the same number for the same name, so case
                // n means the same field on both sides.
                int sortCase;
                // The descending branch is chosen by this ending alone; every other key falls to
                // the ascending branch, including keys neither map knows.
                if (SortBy.EndsWith(StringLookup.Get(661694452)))
                {
                    // The lookup name is the key with every occurrence of this looked-up text
                    // removed, not only a trailing one, since Replace works on the whole string.
                    if ((sortName = SortBy.Replace(StringLookup.Get(661694405), string.Empty)) != null)
                    {
                        // The first descending request fills the map, and later calls reuse it.
                        if (descendingSortMap == null)
                        {
                            // Sixteen entries with case numbers 0 to 15, one per switch case; the
                            // initial capacity matches that count.
                            descendingSortMap = new Dictionary<string, int>(16)
                            {
                                { StringLookup.Get(661708594), 0 },
                                { StringLookup.Get(661707395), 1 },
                                { StringLookup.Get(661694423), 2 },
                                { StringLookup.Get(661694369), 3 },
                                { StringLookup.Get(661694398), 4 },
                                { StringLookup.Get(661694366), 5 },
                                { StringLookup.Get(661694334), 6 },
                                { StringLookup.Get(661694294), 7 },
                                { StringLookup.Get(661694250), 8 },
                                { StringLookup.Get(661694180), 9 },
                                { StringLookup.Get(661694203), 10 },
                                { StringLookup.Get(661694170), 11 },
                                { StringLookup.Get(661694139), 12 },
                                { StringLookup.Get(661694109), 13 },
                                { StringLookup.Get(661694037), 14 },
                                { StringLookup.Get(661694069), 15 }
                            };
                        }
                        // A name not found in the map skips the switch and reaches the throw after
                        // this block.
                        if (descendingSortMap.TryGetValue(sortName, out sortCase))
                        {
                            switch (sortCase)
                            {
                                // Case 0 orders by PlayerName alone, so players with equal names
                                // keep their input order, as the LINQ ordering methods are stable.
                                case 0:
                                    {
                                        lstPlayers = Players.OrderByDescending<Player, string>(new Func<Player, string>(a => a.PlayerName)).ToList<Player>();
                                        break;
                                    }
                                case 1:
                                    {
                                        // Only the position is reversed, using the enum's
                                        // underlying values; ties are broken by team name and
                                        // first name ascending, and a player with no team gets an
                                        // empty team name, which sorts ahead of every named team.
                                        lstPlayers = Players.OrderByDescending<Player, Enums.Position>((Player a) => a.Position).ThenBy<Player, string>(new Func<Player, string>(a => (a.Team == null ? string.Empty : a.Team.Name))).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                        break;
                                    }
                                case 2:
                                    {
                                        // Score is a double; ties fall back to last name, then
                                        // first name, both ascending even though the primary order
                                        // is descending.
                                        lstPlayers = Players.OrderByDescending<Player, double>(new Func<Player, double>(a => a.GameStats.Score)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                        break;
                                    }
                                case 3:
                                    {
                                        // Example: 120 yards for Smith, 80 for Jones and 120 for
                                        // Adams give Adams (120), Smith (120), Jones (80), since
                                        // the tie at 120 is settled by last name ascending.
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.GameStats.TotalYards)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                        break;
                                    }
                                case 4:
                                    {
                                        // Some tie-break selectors map a null name to an empty
                                        // string, and others pass null to the default string
                                        // comparer, which orders null ahead of every other string,
                                        // the empty one included; either way unnamed players come
                                        // first among equal values.
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.GameStats.PassingYards)).ThenBy<Player, string>(new Func<Player, string>(a => (a.LastName == null ? string.Empty : a.LastName))).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                        break;
                                    }
                                case 5:
                                    {
                                        // Cases 5 to 8 read per-game statistics (rushing attempts,
                                        // rushing yards, field goals attempted, tackles), each
                                        // with the same pattern: descending value, then last name,
                                        // then first name.
                                        lstPlayers = Players.OrderByDescending<Player, int>((Player a) => a.GameStats.RushingAttempts).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>(new Func<Player, string>(a => (a.FirstName == null ? string.Empty : a.FirstName))).ToList<Player>();
                                        break;
                                    }
                                case 6:
                                    {
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.GameStats.RushingYards)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>(new Func<Player, string>(a => (a.FirstName == null ? string.Empty : a.FirstName))).ToList<Player>();
                                        break;
                                    }
                                case 7:
                                    {
                                        // A null last name is mapped to an empty string here, so
                                        // it ties with an empty one and input order decides
                                        // between them.
                                        lstPlayers = Players.OrderByDescending<Player, int>((Player a) => a.GameStats.FGAttempted).ThenBy<Player, string>((Player a) => (a.LastName == null ? string.Empty : a.LastName)).ThenBy<Player, string>(new Func<Player, string>(a => (a.FirstName == null ? string.Empty : a.FirstName))).ToList<Player>();
                                        break;
                                    }
                                case 8:
                                    {
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.GameStats.Tackles)).ThenBy<Player, string>(new Func<Player, string>(a => a.LastName)).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                        break;
                                    }
                                case 9:
                                    {
                                        // From case 9 onward the primary key comes from
                                        // SeasonStats rather than GameStats, covering passing,
                                        // rushing, receiving and total yards, then sacks, safeties
                                        // and interceptions.
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.SeasonStats.PassingYards)).ThenBy<Player, string>(new Func<Player, string>(a => (a.LastName == null ? string.Empty : a.LastName))).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                        break;
                                    }
                                case 10:
                                    {
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.SeasonStats.RushingYards)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>(new Func<Player, string>(a => (a.FirstName == null ? string.Empty : a.FirstName))).ToList<Player>();
                                        break;
                                    }
                                case 11:
                                    {
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.SeasonStats.ReceivingYards)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>(new Func<Player, string>(a => (a.FirstName == null ? string.Empty : a.FirstName))).ToList<Player>();
                                        break;
                                    }
                                case 12:
                                    {
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.SeasonStats.TotalYards)).ThenBy<Player, string>(new Func<Player, string>(a => a.LastName)).ThenBy<Player, string>(new Func<Player, string>(a => (a.FirstName == null ? string.Empty : a.FirstName))).ToList<Player>();
                                        break;
                                    }
                                case 13:
                                    {
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.SeasonStats.Sacks)).ThenBy<Player, string>((Player a) => (a.LastName == null ? string.Empty : a.LastName)).ThenBy<Player, string>(new Func<Player, string>(a => a.FirstName)).ToList<Player>();
                                        break;
                                    }
                                case 14:
                                    {
                                        // Players with equal safety counts are ordered by last
                                        // name, then first name, with missing names treated as
                                        // empty.
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.SeasonStats.Safeties)).ThenBy<Player, string>(new Func<Player, string>(a => (a.LastName == null ? string.Empty : a.LastName))).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                        break;
                                    }
                                case 15:
                                    {
                                        lstPlayers = Players.OrderByDescending<Player, int>(new Func<Player, int>(a => a.SeasonStats.Interceptions)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                        break;
                                    }
                            }
                            // Each case from 0 to 15 assigns lstPlayers before breaking, so a
                            // found name returns a sorted copy here.
                            return lstPlayers;
                        }
                    }
                    // Reached when the descending name is not in the map; the message is a
                    // looked-up prefix followed by the key, but the catch below discards it and
                    // the method returns an empty list.
                    throw new Exception(StringLookup.Get(661693992) + SortBy);
                }
                // The ascending lookup uses the full key, with nothing removed.
                if ((sortName = SortBy) != null)
                {
                    // Built lazily like the descending map, on the first ascending request.
                    if (ascendingSortMap == null)
                    {
                        ascendingSortMap = new Dictionary<string, int>(16)
                        {
                            { StringLookup.Get(661708594), 0 },
                            { StringLookup.Get(661707395), 1 },
                            { StringLookup.Get(661694423), 2 },
                            { StringLookup.Get(661694369), 3 },
                            { StringLookup.Get(661694398), 4 },
                            { StringLookup.Get(661694366), 5 },
                            { StringLookup.Get(661694334), 6 },
                            { StringLookup.Get(661694294), 7 },
                            { StringLookup.Get(661694250), 8 },
                            { StringLookup.Get(661694180), 9 },
                            { StringLookup.Get(661694203), 10 },
                            { StringLookup.Get(661694170), 11 },
                            { StringLookup.Get(661694139), 12 },
                            { StringLookup.Get(661694109), 13 },
                            { StringLookup.Get(661694037), 14 },
                            { StringLookup.Get(661694069), 15 }
                        };
                    }
                    // Case numbers match the descending side; only the direction of the primary
                    // key differs, and the tie-breaks stay ascending.
                    if (ascendingSortMap.TryGetValue(sortName, out sortCase))
                    {
                        switch (sortCase)
                        {
                            case 0:
                                {
                                    // Orders by PlayerName alone; the sort is stable, so equal
                                    // names keep their input order.
                                    lstPlayers = Players.OrderBy<Player, string>(new Func<Player, string>(a => a.PlayerName)).ToList<Player>();
                                    break;
                                }
                            case 1:
                                {
                                    // Lowest position value first, then team name and first name;
                                    // players without a team come first within a position.
                                    lstPlayers = Players.OrderBy<Player, Enums.Position>((Player a) => a.Position).ThenBy<Player, string>(new Func<Player, string>(a => (a.Team == null ? string.Empty : a.Team.Name))).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                    break;
                                }
                            case 2:
                                {
                                    lstPlayers = Players.OrderBy<Player, double>(new Func<Player, double>(a => a.GameStats.Score)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                    break;
                                }
                            case 3:
                                {
                                    // Example: 40 yards for Brown, 10 for Clark and 40 for Allen
                                    // give Clark (10), Allen (40), Brown (40).
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.GameStats.TotalYards)).ThenBy<Player, string>((Player a) => (a.LastName == null ? string.Empty : a.LastName)).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                    break;
                                }
                            case 4:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.GameStats.PassingYards)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                    break;
                                }
                            case 5:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.GameStats.RushingAttempts)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                    break;
                                }
                            case 6:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.GameStats.RushingYards)).ThenBy<Player, string>((Player a) => (a.LastName == null ? string.Empty : a.LastName)).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                    break;
                                }
                            case 7:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.GameStats.FGAttempted)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                    break;
                                }
                            case 8:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.GameStats.Tackles)).ThenBy<Player, string>((Player a) => (a.LastName == null ? string.Empty : a.LastName)).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                    break;
                                }
                            case 9:
                                {
                                    // Season totals drive the order from here on; ascending, so
                                    // the player with the fewest passing yards leads.
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.SeasonStats.PassingYards)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                    break;
                                }
                            case 10:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.SeasonStats.RushingYards)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                    break;
                                }
                            case 11:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.SeasonStats.ReceivingYards)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                    break;
                                }
                            case 12:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.SeasonStats.TotalYards)).ThenBy<Player, string>((Player a) => (a.LastName == null ? string.Empty : a.LastName)).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                    break;
                                }
                            case 13:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.SeasonStats.Sacks)).ThenBy<Player, string>((Player a) => (a.LastName == null ? string.Empty : a.LastName)).ThenBy<Player, string>((Player a) => (a.FirstName == null ? string.Empty : a.FirstName)).ToList<Player>();
                                    break;
                                }
                            case 14:
                                {
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.SeasonStats.Safeties)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                    break;
                                }
                            case 15:
                                {
                                    // Last ascending case: the lowest interception count comes
                                    // first, with ties settled by last name, then first name.
                                    lstPlayers = Players.OrderBy<Player, int>(new Func<Player, int>(a => a.SeasonStats.Interceptions)).ThenBy<Player, string>((Player a) => a.LastName).ThenBy<Player, string>((Player a) => a.FirstName).ToList<Player>();
                                    break;
                                }
                        }
                        return lstPlayers;
                    }
                }
                // Any key that neither ends with the descending marker nor matches an ascending
                // name ends here, and like the throw above it is caught, giving an empty list.
                throw new Exception(StringLookup.Get(661693992) + SortBy);
            }
            catch
            {
            }
            // Reached only after an exception, when lstPlayers still holds the empty list created
            // at the start.
            return lstPlayers;
        }
    }
}
