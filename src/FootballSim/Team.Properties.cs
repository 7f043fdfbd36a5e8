namespace FootballSim
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class Team
    {
        public Team()
        {
            seasonstats = new PlayerStats();
            bowlstats = new PlayerStats();
            m_Records = new Records();
            _RecruitingCenter = new RecruitingCenter();
            _MasterDepthChart = new BaseDepthChart();
            Players = new List<Player>();
            Messages = new List<Message>();
            Formations = new List<Formation>();
        }

        public int TeamID { get { return teamid; } set { teamid = value; } }
        public string School { get { return school; } set { school = value; } }
        public string Mascot { get { return mascot; } set { mascot = value; } }
        public string Abbreviation { get { return abbreviation; } set { abbreviation = value; } }
        public string Conference { get { return conference; } set { conference = value; } }
        public int ConferenceID { get; set; }
        public PlayerStats SeasonStats { get { return seasonstats; } set { seasonstats = value; } }
        public PlayerStats BowlStats { get { return bowlstats; } set { bowlstats = value; } }
        public Records Records { get { return m_Records; } set { m_Records = value; } }
        public bool CPURun { get { return cpurun; } set { cpurun = value; } }
        public bool CallPlays { get { return _CallPlays; } set { _CallPlays = value; } }
        public int Prestige { get { return _Prestige; } set { _Prestige = value; } }
        public int StrategyPrimaryReceiver { get { return _StrategyPrimaryReceiver; } set { _StrategyPrimaryReceiver = value; } }
        public RecruitingCenter RecruitingCenter { get { return _RecruitingCenter; } set { _RecruitingCenter = value; } }
        public BaseDepthChart MasterDepthChart { get { return _MasterDepthChart; } set { _MasterDepthChart = value; } }
        /// <summary>
        /// The team's standing in the season so far, higher being better: 30 a win and one for
        /// every 10 points of margin, so the record counts most. A 12-0 team 300 points up has 390, a
        /// surplus of some hundreds over its prestige, as the prestige update in AwardsHTML reckons.
        /// </summary>
        public int PowerRanking { get { return Wins * 30 + (PointsFor - PointsAgainst) / 10; } }
        public List<Player> Players { get; set; }
        public List<Message> Messages { get; set; }
        /// <summary>The team's formations, each with its own depth chart.</summary>
        public List<Formation> Formations { get; set; }

        public string Name { get { return School; } }
        public string TeamName { get { return School + " " + Mascot; } }
        public List<Player> AllPlayers { get { return Players; } }

        /// <summary>The players fit to play: everyone on the roster who is not injured.</summary>
        public List<Player> ActivePlayers
        {
            get { return Players.Where(a => a.InjurySeverity == 0).ToList(); }
        }

        public int Wins { get { return SeasonStats.Wins; } }
        public int Losses { get { return SeasonStats.Losses; } }
        public int PointsFor { get { return SeasonStats.PointsFor; } }
        public int PointsAgainst { get { return SeasonStats.PointsAgainst; } }
        public int YardsFor { get { return SeasonStats.PassingYards + SeasonStats.RushingYards; } }
        public int YardsAgainst { get { return SeasonStats.PassingYardsAgainst + SeasonStats.RushingYardsAgainst; } }
    }
}
