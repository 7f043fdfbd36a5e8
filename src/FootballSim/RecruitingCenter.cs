using System.Collections.Generic;
using System.Linq;

namespace FootballSim
{
    public partial class RecruitingCenter
    {
        private List<TargetPlayer> targets = new List<TargetPlayer>();
        private int recruitingBudget;
        private int scoutingBudget;

        /// <summary>
        /// The team's targets: one for each recruit of the league's recruiting class, in its order.
        /// A recruit keeps his target from call to call; one who has left the class drops out.
        /// </summary>
        public List<TargetPlayer> Targets
        {
            get
            {
                var kept = targets.ToDictionary(a => a.Player);
                targets = (GameContext.League.RecruitingClass.Recruits ?? new List<Player>())
                    .Select(p => kept.ContainsKey(p) ? kept[p] : new TargetPlayer(p)).ToList();
                return targets;
            }
        }

        /// <summary>The recruiting points not yet put on a target; setting it sets what is left.</summary>
        public int RecruitingPoints
        {
            get { return recruitingBudget - Targets.Sum(a => a.RctPts); }
            set { recruitingBudget = value + Targets.Sum(a => a.RctPts); }
        }

        /// <summary>The scouting points not yet put on a target or spent on an interview; setting it sets what is left.</summary>
        public int ScoutingPoints
        {
            get { return scoutingBudget - Targets.Sum(a => a.SctPts); }
            set { scoutingBudget = value + Targets.Sum(a => a.SctPts); }
        }
    }
}
