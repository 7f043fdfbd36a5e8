/*
 * Rebuilds the depth chart editor whenever the formation selection changes, and reloads the team
 * when the team selection changes. RefreshDepthChart first sets which panels are visible, based on
 * whether any formation is selected and whether it is the item whose text matches the string from
 * StringLookup.Get. It then clears the controls and binds player lists. That matching item gets a
 * fixed set of per-position combo boxes. A non-null formation gets three depth combos for each of
 * its eleven slots, filled from the team's non-redshirted players. Saved selections are applied
 * only after the lists are bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FootballSim;
using Enums = FootballSim.Enums;

public sealed partial class DepthChartForm : FormBase
{
	/// <summary>
	/// The matching item and a resolved formation are tested separately, so both binding branches
	/// can run in one call, or neither.
	/// </summary>
	private void RefreshDepthChart()
	{
		// Paired with ResumeLayout at the end so the dozens of DataSource changes below trigger
		// one layout pass instead of one per control; the catch block keeps exceptions thrown
		// inside the try from skipping that resume.
		this.SuspendLayout();
		// For the matching item the alternate panel replaces the checkbox, and the checkbox is
		// also unchecked so it cannot stay checked while hidden.
		if (this.formationSelector.SelectedItem != null && this.formationSelector.SelectedItem.ToString() == StringLookup.Get(661742897))
		{
			this.alternatePanel.Visible = true;
			this.alternateCheckBox.Visible = false;
			this.alternateCheckBox.Checked = false;
		}
		else
		{
			this.alternatePanel.Visible = false;
			this.alternateCheckBox.Visible = true;
		}
		// Runs after the block above, so with nothing selected it overrides the checkbox
		// visibility just set and hides every editing area.
		if (this.formationSelector.SelectedItem != null)
		{
			this.depthChartGroup.Visible = true;
			this.slotLabelsGroup.Visible = true;
		}
		else
		{
			this.depthChartGroup.Visible = false;
			this.slotLabelsGroup.Visible = false;
			this.alternateCheckBox.Visible = false;
		}
		// Clears the controls before any new data sources are attached, so values from the
		// previous formation are not left behind.
		this.ResetControls();
		try
		{
			// May be null; the fixed-position branch below does not use it, while the slot branch
			// is skipped when it is null.
			Formation formation = this.GetSelectedFormation();
			if (this.formationSelector.SelectedItem != null && this.formationSelector.SelectedItem.ToString() == StringLookup.Get(661742897))
			{
				// Every combo gets its own BindingSource over its own list, so choosing a player
				// in one box does not move the selection of another box bound to the same
				// position.
				this.qbCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.QB), null);
				this.qbCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.QB), null);
				this.rbCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.RB), null);
				this.rbCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.RB), null);
				this.fbCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.FB), null);
				this.teCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.TE), null);
				this.teCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.TE), null);
				this.wrCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.WR), null);
				this.wrCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.WR), null);
				this.wrCombo3.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.WR), null);
				// Left and right tackle share the T pool and both guards share the G pool, so one
				// player can appear as a choice on both sides.
				this.leftTackleCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.T), null);
				this.leftGuardCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.G), null);
				this.centerCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.C), null);
				this.rightGuardCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.G), null);
				this.rightTackleCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.T), null);
				this.kickerCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.K), null);
				this.punterCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.P), null);
				// Both returner boxes draw only from WR players, not from RB or CB.
				this.returnerCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.WR), null);
				this.returnerCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.WR), null);
				this.dtCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.DT), null);
				this.dtCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.DT), null);
				this.deCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.DE), null);
				this.deCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.DE), null);
				this.lbCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.LB), null);
				this.lbCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.LB), null);
				this.lbCombo3.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.LB), null);
				this.lbCombo4.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.LB), null);
				this.cbCombo1.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.CB), null);
				this.cbCombo2.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.CB), null);
				this.fsCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.FS), null);
				this.ssCombo.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.SS), null);
				this.cbCombo3.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.CB), null);
				this.cbCombo4.DataSource = new BindingSource(this.GetPlayersForPosition(Enums.Position.CB), null);
				// Binding a new DataSource resets a combo's selection, so the stored picks must be
				// applied after all boxes in this branch have their lists.
				this.ApplyDepthChartSelections();
			}
			if (formation != null)
			{
				// GetPositionList(n) gives the positions eligible for slot n, and redshirted
				// players are filtered out. Entries are keyed by PlayerID, so a duplicate ID makes
				// ToDictionary throw, which the catch below reports, leaving the remaining
				// controls unbound.
				Dictionary<int, string> slot1Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(1)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot2Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(2)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot3Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(3)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot4Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(4)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot5Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(5)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot6Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(6)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot7Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(7)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot8Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(8)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot9Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(9)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot10Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(10)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				Dictionary<int, string> slot11Players = this.currentTeam.GetPlayersByPositionList(formation.GetPositionList(11)).Where(a => !a.CurrentlyRedshirted).ToDictionary(a => a.PlayerID, a => a.ShortNameWithPosition);
				// Key 0 with empty text is the blank "no player" choice. Add throws if a real
				// player already has ID 0.
				slot1Players.Add(0, string.Empty);
				slot2Players.Add(0, string.Empty);
				slot3Players.Add(0, string.Empty);
				slot4Players.Add(0, string.Empty);
				slot5Players.Add(0, string.Empty);
				slot6Players.Add(0, string.Empty);
				slot7Players.Add(0, string.Empty);
				slot8Players.Add(0, string.Empty);
				slot9Players.Add(0, string.Empty);
				slot10Players.Add(0, string.Empty);
				slot11Players.Add(0, string.Empty);
				// Sorting by display text puts the blank entry first, because the empty string
				// orders before any non-empty string. For example, {17:"B Smith WR", 4:"A Jones
				// WR", 0:""} sorts to "", "A Jones WR", "B Smith WR". Each depth level gets a
				// fresh list and BindingSource so the three depths can hold different players.
				this.slot1Depth1.DataSource = new BindingSource(slot1Players.OrderBy(a => a.Value).ToList(), null);
				this.slot1Depth2.DataSource = new BindingSource(slot1Players.OrderBy(a => a.Value).ToList(), null);
				this.slot1Depth3.DataSource = new BindingSource(slot1Players.OrderBy(a => a.Value).ToList(), null);
				this.slot2Depth1.DataSource = new BindingSource(slot2Players.OrderBy(a => a.Value).ToList(), null);
				this.slot2Depth2.DataSource = new BindingSource(slot2Players.OrderBy(a => a.Value).ToList(), null);
				this.slot2Depth3.DataSource = new BindingSource(slot2Players.OrderBy(a => a.Value).ToList(), null);
				this.slot3Depth1.DataSource = new BindingSource(slot3Players.OrderBy(a => a.Value).ToList(), null);
				this.slot3Depth2.DataSource = new BindingSource(slot3Players.OrderBy(a => a.Value).ToList(), null);
				this.slot3Depth3.DataSource = new BindingSource(slot3Players.OrderBy(a => a.Value).ToList(), null);
				this.slot4Depth1.DataSource = new BindingSource(slot4Players.OrderBy(a => a.Value).ToList(), null);
				this.slot4Depth2.DataSource = new BindingSource(slot4Players.OrderBy(a => a.Value).ToList(), null);
				this.slot4Depth3.DataSource = new BindingSource(slot4Players.OrderBy(a => a.Value).ToList(), null);
				this.slot5Depth1.DataSource = new BindingSource(slot5Players.OrderBy(a => a.Value).ToList(), null);
				this.slot5Depth2.DataSource = new BindingSource(slot5Players.OrderBy(a => a.Value).ToList(), null);
				this.slot5Depth3.DataSource = new BindingSource(slot5Players.OrderBy(a => a.Value).ToList(), null);
				this.slot6Depth1.DataSource = new BindingSource(slot6Players.OrderBy(a => a.Value).ToList(), null);
				this.slot6Depth2.DataSource = new BindingSource(slot6Players.OrderBy(a => a.Value).ToList(), null);
				this.slot6Depth3.DataSource = new BindingSource(slot6Players.OrderBy(a => a.Value).ToList(), null);
				this.slot7Depth1.DataSource = new BindingSource(slot7Players.OrderBy(a => a.Value).ToList(), null);
				this.slot7Depth2.DataSource = new BindingSource(slot7Players.OrderBy(a => a.Value).ToList(), null);
				this.slot7Depth3.DataSource = new BindingSource(slot7Players.OrderBy(a => a.Value).ToList(), null);
				this.slot8Depth1.DataSource = new BindingSource(slot8Players.OrderBy(a => a.Value).ToList(), null);
				this.slot8Depth2.DataSource = new BindingSource(slot8Players.OrderBy(a => a.Value).ToList(), null);
				this.slot8Depth3.DataSource = new BindingSource(slot8Players.OrderBy(a => a.Value).ToList(), null);
				this.slot9Depth1.DataSource = new BindingSource(slot9Players.OrderBy(a => a.Value).ToList(), null);
				this.slot9Depth2.DataSource = new BindingSource(slot9Players.OrderBy(a => a.Value).ToList(), null);
				this.slot9Depth3.DataSource = new BindingSource(slot9Players.OrderBy(a => a.Value).ToList(), null);
				this.slot10Depth1.DataSource = new BindingSource(slot10Players.OrderBy(a => a.Value).ToList(), null);
				this.slot10Depth2.DataSource = new BindingSource(slot10Players.OrderBy(a => a.Value).ToList(), null);
				this.slot10Depth3.DataSource = new BindingSource(slot10Players.OrderBy(a => a.Value).ToList(), null);
				this.slot11Depth1.DataSource = new BindingSource(slot11Players.OrderBy(a => a.Value).ToList(), null);
				this.slot11Depth2.DataSource = new BindingSource(slot11Players.OrderBy(a => a.Value).ToList(), null);
				this.slot11Depth3.DataSource = new BindingSource(slot11Players.OrderBy(a => a.Value).ToList(), null);
				// Each slot's label comes from its first depth entry, so an empty slot list throws
				// here and is reported by the catch, with the remaining labels left unchanged.
				this.slot1Label.Text = formation.DepthChart.Slot_1[0].SlotLabel;
				this.slot2Label.Text = formation.DepthChart.Slot_2[0].SlotLabel;
				this.slot3Label.Text = formation.DepthChart.Slot_3[0].SlotLabel;
				this.slot4Label.Text = formation.DepthChart.Slot_4[0].SlotLabel;
				this.slot5Label.Text = formation.DepthChart.Slot_5[0].SlotLabel;
				this.slot6Label.Text = formation.DepthChart.Slot_6[0].SlotLabel;
				this.slot7Label.Text = formation.DepthChart.Slot_7[0].SlotLabel;
				this.slot8Label.Text = formation.DepthChart.Slot_8[0].SlotLabel;
				this.slot9Label.Text = formation.DepthChart.Slot_9[0].SlotLabel;
				this.slot10Label.Text = formation.DepthChart.Slot_10[0].SlotLabel;
				this.slot11Label.Text = formation.DepthChart.Slot_11[0].SlotLabel;
				// Runs after all 33 slot combos and 11 labels are set, since setting the data
				// sources cleared their selections. When the matching item also resolves to a
				// formation, this is the second call in one refresh.
				this.ApplyDepthChartSelections();
			}
		}
		catch (Exception ex)
		{
			// The exception is reported and not rethrown. Controls bound before the failure keep
			// their new sources, and execution still reaches ResumeLayout.
			ActionSequenceBuilder.ReportException(ex);
		}
		this.ResumeLayout();
	}

	/// <summary>
	/// Passes only the selected team's ID, so LoadTeam works from the ID rather than from the team
	/// object held by the selector.
	/// </summary>
	private void OnTeamChanged(object sender, EventArgs e)
	{
		this.LoadTeam(this.GetSelectedTeam().TeamID);
	}
}
