using System.Collections.Generic;
using System.Windows.Forms;
using FootballSim;

/// <summary>A team's recruiting board: one recruit card for each of its targets.</summary>
public class RecruitingBoard : FormBase
{
    private readonly List<PlayerRecruitingPanel> cards = new List<PlayerRecruitingPanel>();

    public RecruitingBoard(Team team)
    {
        var list = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        foreach (TargetPlayer target in team.RecruitingCenter.Targets)
        {
            cards.Add(new PlayerRecruitingPanel { Target = target, OwnTeam = team, ChangeNotifier = this });
        }
        list.Controls.AddRange(cards.ToArray());
        Controls.Add(list);
        RefreshPlayers();
    }

    /// <summary>Shows every card afresh; the cards' point lists are set without acting on the change.</summary>
    public void RefreshPlayers()
    {
        foreach (PlayerRecruitingPanel card in cards)
        {
            card.isUpdating = true;
            card.RefreshDisplay();
            card.isUpdating = false;
        }
    }
}
