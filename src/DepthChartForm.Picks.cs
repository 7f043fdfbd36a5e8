using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FootballSim;
using Enums = FootballSim.Enums;

public sealed partial class DepthChartForm
{
    private Team currentTeam;

    /// <summary>Shows the team's depth charts: selects it in the team selector and reloads its formations.</summary>
    public void LoadTeam(int teamId)
    {
        this.currentTeam = GameContext.Manager.GetTeamByID(teamId);
        if (this.teamSelector.Items.Count == 0)
        {
            this.teamSelector.Items.AddRange(GameContext.Manager.Teams.ToArray());
        }
        this.teamSelector.SelectedItem = this.currentTeam;
        this.LoadTeamFormOptions();
    }

    private Team GetSelectedTeam()
    {
        return (Team)this.teamSelector.SelectedItem;
    }

    private Team GetCurrentTeamForm()
    {
        return this.currentTeam;
    }

    /// <summary>
    /// Fills the formation selector with the base chart item and the team's formations, and
    /// selects the same place again (the base chart at first), which redraws the chart.
    /// </summary>
    private void LoadTeamFormOptions()
    {
        int selected = Math.Max(0, this.formationSelector.SelectedIndex);
        this.formationSelector.Items.Clear();
        this.formationSelector.Items.Add(StringLookup.Get(661742897));
        this.formationSelector.Items.AddRange(this.currentTeam.Formations.ToArray());
        this.formationSelector.SelectedIndex = Math.Min(selected, this.formationSelector.Items.Count - 1);
    }

    /// <summary>The chosen formation; null while the base chart item or nothing is chosen.</summary>
    private Formation GetSelectedFormation()
    {
        return this.formationSelector.SelectedItem as Formation;
    }

    /// <summary>Empties every combo and slot label before the chart is drawn again.</summary>
    private void ResetControls()
    {
        foreach (ComboBox combo in this.alternatePanel.Controls.OfType<ComboBox>().Concat(this.depthChartGroup.Controls.OfType<ComboBox>()))
        {
            combo.DataSource = null;
            // Clearing the data source clears DisplayMember on .NET Framework.
            combo.DisplayMember = "Value";
        }
        foreach (Label label in this.slotLabelsGroup.Controls)
        {
            label.Text = string.Empty;
        }
    }

    /// <summary>The team's players at the position who are not redshirted, and an empty pick, by name.</summary>
    private List<KeyValuePair<int, string>> GetPlayersForPosition(Enums.Position position)
    {
        Dictionary<int, string> players = this.currentTeam.GetAllPlayersByPosition(position).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
        players.Add(0, string.Empty);
        return players.OrderBy(a => a.Value).ToList();
    }

    /// <summary>Each combo of the chart on show selects the player that the chart holds for it.</summary>
    private void ApplyDepthChartSelections()
    {
        Control chart = this.GetSelectedFormation() == null ? this.alternatePanel : this.depthChartGroup;
        foreach (ComboBox combo in chart.Controls)
        {
            combo.SelectedValue = this.ChartPick(combo, null);
        }
    }

    /// <summary>A pick the user makes goes into the chart, where the game reads it.</summary>
    private void OnDepthChartPick(object sender, EventArgs e)
    {
        var combo = (ComboBox)sender;
        this.ChartPick(combo, (int)combo.SelectedValue);
    }

    /// <summary>
    /// The PlayerID that the chart holds for the combo: a field of the team's BaseDepthChart, or
    /// a slot and depth of the chosen formation. A given playerId is stored there first.
    /// </summary>
    private int ChartPick(ComboBox combo, int? playerId)
    {
        var field = combo.Tag as string;
        if (field != null)
        {
            var property = typeof(BaseDepthChart).GetProperty(field);
            if (playerId.HasValue)
            {
                property.SetValue(this.currentTeam.MasterDepthChart, playerId.Value);
            }
            return (int)property.GetValue(this.currentTeam.MasterDepthChart);
        }
        var place = (Tuple<int, int>)combo.Tag;
        DepthChartSlot slot = this.GetSelectedFormation().DepthChart.GetSlot(place.Item1)[place.Item2 - 1];
        if (playerId.HasValue)
        {
            slot.PlayerID = playerId.Value;
        }
        return slot.PlayerID;
    }
}
