namespace FootballSim
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class Team
    {
        [NonSerialized]
        private List<Player> playerList;
        private List<PlayCallingPreference> offensivePreferences;
        private List<PlayCallingPreference> defensivePreferences;
        private Dictionary<int, int> versusWins, versusLosses, versusTies, versusPlayoffWins, versusPlayoffLosses;

        /// <summary>The players dressed for the game being played.</summary>
        public List<Player> PlayerList { get { return playerList; } set { playerList = value; } }

        public List<PlayCallingPreference> OffensivePlaycallingPreferences
        {
            get { return offensivePreferences ?? (offensivePreferences = new List<PlayCallingPreference>()); }
            set { offensivePreferences = value; }
        }

        public List<PlayCallingPreference> DefensivePlaycallingPreferences
        {
            get { return defensivePreferences ?? (defensivePreferences = new List<PlayCallingPreference>()); }
            set { defensivePreferences = value; }
        }

        // Games against each opponent, by the opponent's TeamID.
        public Dictionary<int, int> VersusTeamWins { get { return versusWins ?? (versusWins = new Dictionary<int, int>()); } set { versusWins = value; } }
        public Dictionary<int, int> VersusTeamLosses { get { return versusLosses ?? (versusLosses = new Dictionary<int, int>()); } set { versusLosses = value; } }
        public Dictionary<int, int> VersusTeamTies { get { return versusTies ?? (versusTies = new Dictionary<int, int>()); } set { versusTies = value; } }
        public Dictionary<int, int> VersusTeamPlayoffWins { get { return versusPlayoffWins ?? (versusPlayoffWins = new Dictionary<int, int>()); } set { versusPlayoffWins = value; } }
        public Dictionary<int, int> VersusTeamPlayoffLosses { get { return versusPlayoffLosses ?? (versusPlayoffLosses = new Dictionary<int, int>()); } set { versusPlayoffLosses = value; } }

        /// <summary>Adds a player's game line to the team's season totals.</summary>
        public void AddGameToSeason(PlayerStats stats)
        {
            SeasonStats.Add(stats);
        }

        /// <summary>Adds a player's bowl game line to the team's bowl totals.</summary>
        public void AddGameToPlayoffs(PlayerStats stats)
        {
            BowlStats.Add(stats);
        }

        /// <summary>The computer's strategy: the best receiver or tight end is the one the passes look for first.</summary>
        public void AutoSetStrategy()
        {
            var receiver = Players.Where(a => ActionSequenceBuilder.ReceiverPositions.Contains(a.Position) && a.InjurySeverity == 0).OrderByDescending(a => a.PlayerValue).FirstOrDefault();
            StrategyPrimaryReceiver = receiver == null ? 0 : receiver.PlayerID;
        }

        /// <summary>The plays of the playbook that the team may call on offence or on defence: those of its formations.</summary>
        public List<Play> GetPlays(bool offense)
        {
            return Playbook.Plays.Where(a => a.Defense != offense && Formations.Any(f => f.Type == a.Formation)).ToList();
        }

        private bool CanPlay(int playerId)
        {
            var player = Players.FirstOrDefault(a => a.PlayerID == playerId);
            return player != null && player.InjurySeverity == 0 && !player.CurrentlyRedshirted;
        }

        /// <summary>
        /// Gives a team without formations a copy of each playbook formation. In each formation the
        /// valid entries of a slot move up (a player gone, injured or redshirted, or listed before,
        /// is dropped), and every entry left empty gets the best free player of the slot's
        /// positions, starters first; a player stands once in a formation. The base chart keeps its
        /// valid entries and Reset fills the rest.
        /// </summary>
        public void ResetInvalidDepthCharts()
        {
            if (Formations.Count == 0)
            {
                Formations.AddRange(Playbook.Formations.Select(a => a.Copy()));
            }
            foreach (var formation in Formations)
            {
                var used = new HashSet<int>();
                var slots = Enumerable.Range(1, 11).Select(a => formation.DepthChart.GetSlot(a)).ToList();
                foreach (var entries in slots)
                {
                    var kept = entries.Select(a => a.PlayerID).Where(a => CanPlay(a) && used.Add(a)).ToList();
                    for (int depth = 0; depth < entries.Count; depth++)
                    {
                        entries[depth].PlayerID = depth < kept.Count ? kept[depth] : 0;
                    }
                }
                for (int depth = 0; depth < 3; depth++)
                {
                    for (int slot = 1; slot <= 11; slot++)
                    {
                        var entry = slots[slot - 1][depth];
                        if (entry.PlayerID != 0)
                        {
                            continue;
                        }
                        var best = Players.Where(a => formation.GetPositionList(slot).Contains(a.Position) && CanPlay(a.PlayerID) && !used.Contains(a.PlayerID))
                            .OrderByDescending(a => a.PlayerValue).FirstOrDefault();
                        if (best != null)
                        {
                            entry.PlayerID = best.PlayerID;
                            used.Add(best.PlayerID);
                        }
                    }
                }
            }
            foreach (var property in typeof(BaseDepthChart).GetProperties().Where(a => a.Name.StartsWith("DC_")))
            {
                if (!CanPlay((int)property.GetValue(MasterDepthChart)))
                {
                    property.SetValue(MasterDepthChart, 0);
                }
            }
            MasterDepthChart.Reset(this);
        }
    }
}
