using System.Linq;
using FootballSim;
using Enums = FootballSim.Enums;

/// <summary>What a team does to its recruiting targets.</summary>
public static partial class RecruitingActions
{
    /// <summary>The scouting points that scheduling an interview costs; the card lets it only with this many left.</summary>
    private const int InterviewCost = 5;

    /// <summary>
    /// Records the points and the offer on the team's target for the player. The team's points
    /// and free scholarships are what its targets leave, so raising the points spends the
    /// difference, lowering them gives it back, and an offer takes a scholarship until withdrawn.
    /// </summary>
    public static void RecruitPlayer(Team team, Player player, int rctPts, int sctPts, bool scholarshipOffer)
    {
        TargetPlayer target = team.RecruitingCenter.Targets.First(a => a.Player == player);
        target.RctPts = rctPts;
        target.SctPts = sctPts;
        target.ScholarshipOffer = scholarshipOffer;
        if (sctPts > 0)
        {
            target.ScoutReport = target.ScoutReport ?? new ScoutReport();
            target.ScoutReport.PointsUsed = sctPts;
        }
    }

    /// <summary>Schedules the target's interview, which spends the team's scouting points for it.</summary>
    public static void ScheduleInterview(TargetPlayer target, Team team)
    {
        target.Interview = Enums.InterviewStatus.Scheduled;
        team.RecruitingCenter.ScoutingPoints -= InterviewCost;
    }

    /// <summary>Holds the scheduled interview: what it reveals is shown from now on.</summary>
    public static void HoldInterview(TargetPlayer target, Team team)
    {
        target.Interview = Enums.InterviewStatus.Completed;
    }
}
