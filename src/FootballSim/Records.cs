using System;
using System.Collections.Generic;
using System.Linq;

namespace FootballSim
{
    /// <summary>The best single-game lines kept by a player, a team or the league, one per stat and record type.</summary>
    public partial class Records
    {
        private static readonly Dictionary<string, Func<PlayerStats, int>> Stats = new Dictionary<string, Func<PlayerStats, int>>
        {
            { "Passing Yards", a => a.PassingYards },
            { "Passing Touchdowns", a => a.PassingTouchdowns },
            { "Rushing Yards", a => a.RushingYards },
            { "Rushing Touchdowns", a => a.RushingTouchdowns },
            { "Receiving Yards", a => a.ReceivingYards },
            { "Receptions", a => a.Catches },
            { "Tackles", a => a.Tackles },
            { "Sacks", a => a.Sacks },
            { "Interceptions", a => a.Interceptions }
        };

        private List<Record> items;

        public List<Record> Items
        {
            get { return items ?? (items = new List<Record>()); }
            set { items = value; }
        }

        /// <summary>
        /// Makes each stat of the game line that beats the kept record of its type the new record.
        /// WithPlayer keeps the player's name in the record (a team's or the league's records);
        /// Note is kept for the page that shows it.
        /// </summary>
        public void EvaluateRecord(PlayerStats stats, Enums.RecordType type, int teamId, int opponentId, int week, int season, Player player, bool WithPlayer, string Note)
        {
            foreach (var stat in Stats)
            {
                int value = stat.Value(stats);
                var record = Items.FirstOrDefault(a => a.Stat == stat.Key && a.Type == type);
                if (value <= 0 || (record != null && record.Value >= value))
                {
                    continue;
                }
                Items.Remove(record);
                Items.Add(new Record
                {
                    Stat = stat.Key, Type = type, Value = value, TeamID = teamId, OpponentID = opponentId, Week = week, Season = season,
                    PlayerID = player.PlayerID, PlayerName = WithPlayer ? player.PlayerName : null, Note = Note
                });
            }
        }
    }

    [Serializable]
    public class Record
    {
        public string Stat { get; set; }
        public Enums.RecordType Type { get; set; }
        public int Value { get; set; }
        public int PlayerID { get; set; }
        public string PlayerName { get; set; }
        public int TeamID { get; set; }
        public int OpponentID { get; set; }
        public int Week { get; set; }
        public int Season { get; set; }
        public string Note { get; set; }
    }
}
