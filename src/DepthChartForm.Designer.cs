using System;
using System.Drawing;
using System.Windows.Forms;
using FootballSim;

public sealed partial class DepthChartForm
{
    private ComboBox teamSelector;
    private ComboBox formationSelector;
    private CheckBox alternateCheckBox;
    private Button incomingPlayerButton;
    private Panel alternatePanel;
    private GroupBox depthChartGroup;
    private GroupBox slotLabelsGroup;
    private ComboBox qbCombo1, qbCombo2, rbCombo1, rbCombo2, fbCombo, teCombo1, teCombo2, wrCombo1, wrCombo2, wrCombo3;
    private ComboBox leftTackleCombo, leftGuardCombo, centerCombo, rightGuardCombo, rightTackleCombo;
    private ComboBox kickerCombo, punterCombo, returnerCombo1, returnerCombo2;
    private ComboBox dtCombo1, dtCombo2, deCombo1, deCombo2, lbCombo1, lbCombo2, lbCombo3, lbCombo4;
    private ComboBox cbCombo1, cbCombo2, fsCombo, ssCombo, cbCombo3, cbCombo4;
    private ComboBox slot1Depth1, slot1Depth2, slot1Depth3;
    private ComboBox slot2Depth1, slot2Depth2, slot2Depth3;
    private ComboBox slot3Depth1, slot3Depth2, slot3Depth3;
    private ComboBox slot4Depth1, slot4Depth2, slot4Depth3;
    private ComboBox slot5Depth1, slot5Depth2, slot5Depth3;
    private ComboBox slot6Depth1, slot6Depth2, slot6Depth3;
    private ComboBox slot7Depth1, slot7Depth2, slot7Depth3;
    private ComboBox slot8Depth1, slot8Depth2, slot8Depth3;
    private ComboBox slot9Depth1, slot9Depth2, slot9Depth3;
    private ComboBox slot10Depth1, slot10Depth2, slot10Depth3;
    private ComboBox slot11Depth1, slot11Depth2, slot11Depth3;
    private Label slot1Label, slot2Label, slot3Label, slot4Label, slot5Label, slot6Label, slot7Label, slot8Label, slot9Label, slot10Label, slot11Label;

    public DepthChartForm()
    {
        InitializeComponent();
        IsPlayerStatsRanked = true;
    }

    private void InitializeComponent()
    {
        this.teamSelector = new ComboBox();
        this.formationSelector = new ComboBox();
        this.alternateCheckBox = new CheckBox();
        this.incomingPlayerButton = new Button();
        this.alternatePanel = new Panel();
        this.depthChartGroup = new GroupBox();
        this.slotLabelsGroup = new GroupBox();
        this.cmbPlayerStatPositionSelect = new ComboBox();
        this.pBoxSportsBookPlayerStatsRank = new PictureBox();
        this.lblSportsBook_WRRankings = new Label();
        this.lblSportsBook_QBRankings = new Label();
        this.lblSportsBook_RBRankings = new Label();
        this.lblSportsBook_TERankings = new Label();
        this.dGridPlayerStats = new ResultsGrid();
        this.cmbPlayerStatsGameType = new ComboBox();
        this.lblPlayerStatPos = new Label();
        this.lblPlayerStatVol = new Label();
        this.lblPlayerStatsYard = new Label();
        this.chkEditByWeek = new CheckBox();
        this.panelByWeek = new Panel();
        ((System.ComponentModel.ISupportInitialize)(this.pBoxSportsBookPlayerStatsRank)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dGridPlayerStats)).BeginInit();
        this.SuspendLayout();
        //
        // teamSelector
        //
        this.teamSelector.DropDownStyle = ComboBoxStyle.DropDownList;
        this.teamSelector.DisplayMember = nameof(Team.TeamName);
        this.teamSelector.Location = new Point(10, 10);
        this.teamSelector.Name = "teamSelector";
        this.teamSelector.Size = new Size(200, 21);
        this.teamSelector.SelectedIndexChanged += new EventHandler(this.OnTeamChanged);
        //
        // formationSelector
        //
        this.formationSelector.DropDownStyle = ComboBoxStyle.DropDownList;
        this.formationSelector.Location = new Point(220, 10);
        this.formationSelector.Name = "formationSelector";
        this.formationSelector.Size = new Size(200, 21);
        this.formationSelector.SelectedIndexChanged += (sender, e) => this.RefreshDepthChart();
        //
        // alternateCheckBox
        //
        this.alternateCheckBox.Location = new Point(430, 10);
        this.alternateCheckBox.Name = "alternateCheckBox";
        this.alternateCheckBox.Size = new Size(80, 21);
        this.alternateCheckBox.Text = "Alternate";
        this.alternateCheckBox.CheckedChanged += (sender, e) => this.RefreshDepthChart();
        //
        // incomingPlayerButton
        //
        this.incomingPlayerButton.Location = new Point(515, 9);
        this.incomingPlayerButton.Name = "incomingPlayerButton";
        this.incomingPlayerButton.Size = new Size(110, 23);
        this.incomingPlayerButton.Text = "Add a recruit";
        this.incomingPlayerButton.Click += new EventHandler(this.CreateIncomingPlayersLittleFeedback);
        //
        // alternatePanel: the 33 posts of the base depth chart, over the formation's slots
        //
        this.alternatePanel.Location = new Point(10, 40);
        this.alternatePanel.Name = "alternatePanel";
        this.alternatePanel.Size = new Size(675, 310);
        this.alternatePanel.Visible = false;
        this.qbCombo1 = this.BaseCombo(nameof(qbCombo1), nameof(BaseDepthChart.DC_QB1));
        this.qbCombo2 = this.BaseCombo(nameof(qbCombo2), nameof(BaseDepthChart.DC_QB2));
        this.rbCombo1 = this.BaseCombo(nameof(rbCombo1), nameof(BaseDepthChart.DC_RB1));
        this.rbCombo2 = this.BaseCombo(nameof(rbCombo2), nameof(BaseDepthChart.DC_RB2));
        this.fbCombo = this.BaseCombo(nameof(fbCombo), nameof(BaseDepthChart.DC_FB));
        this.teCombo1 = this.BaseCombo(nameof(teCombo1), nameof(BaseDepthChart.DC_TE1));
        this.teCombo2 = this.BaseCombo(nameof(teCombo2), nameof(BaseDepthChart.DC_TE2));
        this.wrCombo1 = this.BaseCombo(nameof(wrCombo1), nameof(BaseDepthChart.DC_WR1));
        this.wrCombo2 = this.BaseCombo(nameof(wrCombo2), nameof(BaseDepthChart.DC_WR2));
        this.wrCombo3 = this.BaseCombo(nameof(wrCombo3), nameof(BaseDepthChart.DC_WR3));
        this.leftTackleCombo = this.BaseCombo(nameof(leftTackleCombo), nameof(BaseDepthChart.DC_LT));
        this.leftGuardCombo = this.BaseCombo(nameof(leftGuardCombo), nameof(BaseDepthChart.DC_LG));
        this.centerCombo = this.BaseCombo(nameof(centerCombo), nameof(BaseDepthChart.DC_C));
        this.rightGuardCombo = this.BaseCombo(nameof(rightGuardCombo), nameof(BaseDepthChart.DC_RG));
        this.rightTackleCombo = this.BaseCombo(nameof(rightTackleCombo), nameof(BaseDepthChart.DC_RT));
        this.kickerCombo = this.BaseCombo(nameof(kickerCombo), nameof(BaseDepthChart.DC_K));
        this.punterCombo = this.BaseCombo(nameof(punterCombo), nameof(BaseDepthChart.DC_P));
        this.returnerCombo1 = this.BaseCombo(nameof(returnerCombo1), nameof(BaseDepthChart.DC_KR1));
        this.returnerCombo2 = this.BaseCombo(nameof(returnerCombo2), nameof(BaseDepthChart.DC_KR2));
        this.dtCombo1 = this.BaseCombo(nameof(dtCombo1), nameof(BaseDepthChart.DC_DT1));
        this.dtCombo2 = this.BaseCombo(nameof(dtCombo2), nameof(BaseDepthChart.DC_DT2));
        this.deCombo1 = this.BaseCombo(nameof(deCombo1), nameof(BaseDepthChart.DC_DE1));
        this.deCombo2 = this.BaseCombo(nameof(deCombo2), nameof(BaseDepthChart.DC_DE2));
        this.lbCombo1 = this.BaseCombo(nameof(lbCombo1), nameof(BaseDepthChart.DC_LB1));
        this.lbCombo2 = this.BaseCombo(nameof(lbCombo2), nameof(BaseDepthChart.DC_LB2));
        this.lbCombo3 = this.BaseCombo(nameof(lbCombo3), nameof(BaseDepthChart.DC_LB3));
        this.lbCombo4 = this.BaseCombo(nameof(lbCombo4), nameof(BaseDepthChart.DC_LB4));
        this.cbCombo1 = this.BaseCombo(nameof(cbCombo1), nameof(BaseDepthChart.DC_CB1));
        this.cbCombo2 = this.BaseCombo(nameof(cbCombo2), nameof(BaseDepthChart.DC_CB2));
        this.fsCombo = this.BaseCombo(nameof(fsCombo), nameof(BaseDepthChart.DC_FS));
        this.ssCombo = this.BaseCombo(nameof(ssCombo), nameof(BaseDepthChart.DC_SS));
        this.cbCombo3 = this.BaseCombo(nameof(cbCombo3), nameof(BaseDepthChart.DC_NB1));
        this.cbCombo4 = this.BaseCombo(nameof(cbCombo4), nameof(BaseDepthChart.DC_NB2));
        //
        // slotLabelsGroup
        //
        this.slotLabelsGroup.Location = new Point(10, 40);
        this.slotLabelsGroup.Name = "slotLabelsGroup";
        this.slotLabelsGroup.Size = new Size(160, 310);
        this.slotLabelsGroup.Visible = false;
        this.slot1Label = this.SlotLabel(1);
        this.slot2Label = this.SlotLabel(2);
        this.slot3Label = this.SlotLabel(3);
        this.slot4Label = this.SlotLabel(4);
        this.slot5Label = this.SlotLabel(5);
        this.slot6Label = this.SlotLabel(6);
        this.slot7Label = this.SlotLabel(7);
        this.slot8Label = this.SlotLabel(8);
        this.slot9Label = this.SlotLabel(9);
        this.slot10Label = this.SlotLabel(10);
        this.slot11Label = this.SlotLabel(11);
        //
        // depthChartGroup: the formation's 11 slots, three deep
        //
        this.depthChartGroup.Location = new Point(175, 40);
        this.depthChartGroup.Name = "depthChartGroup";
        this.depthChartGroup.Size = new Size(510, 310);
        this.depthChartGroup.Visible = false;
        this.slot1Depth1 = this.SlotCombo(1, 1); this.slot1Depth2 = this.SlotCombo(1, 2); this.slot1Depth3 = this.SlotCombo(1, 3);
        this.slot2Depth1 = this.SlotCombo(2, 1); this.slot2Depth2 = this.SlotCombo(2, 2); this.slot2Depth3 = this.SlotCombo(2, 3);
        this.slot3Depth1 = this.SlotCombo(3, 1); this.slot3Depth2 = this.SlotCombo(3, 2); this.slot3Depth3 = this.SlotCombo(3, 3);
        this.slot4Depth1 = this.SlotCombo(4, 1); this.slot4Depth2 = this.SlotCombo(4, 2); this.slot4Depth3 = this.SlotCombo(4, 3);
        this.slot5Depth1 = this.SlotCombo(5, 1); this.slot5Depth2 = this.SlotCombo(5, 2); this.slot5Depth3 = this.SlotCombo(5, 3);
        this.slot6Depth1 = this.SlotCombo(6, 1); this.slot6Depth2 = this.SlotCombo(6, 2); this.slot6Depth3 = this.SlotCombo(6, 3);
        this.slot7Depth1 = this.SlotCombo(7, 1); this.slot7Depth2 = this.SlotCombo(7, 2); this.slot7Depth3 = this.SlotCombo(7, 3);
        this.slot8Depth1 = this.SlotCombo(8, 1); this.slot8Depth2 = this.SlotCombo(8, 2); this.slot8Depth3 = this.SlotCombo(8, 3);
        this.slot9Depth1 = this.SlotCombo(9, 1); this.slot9Depth2 = this.SlotCombo(9, 2); this.slot9Depth3 = this.SlotCombo(9, 3);
        this.slot10Depth1 = this.SlotCombo(10, 1); this.slot10Depth2 = this.SlotCombo(10, 2); this.slot10Depth3 = this.SlotCombo(10, 3);
        this.slot11Depth1 = this.SlotCombo(11, 1); this.slot11Depth2 = this.SlotCombo(11, 2); this.slot11Depth3 = this.SlotCombo(11, 3);
        //
        // lblSportsBook_*Rankings: the stat types; the marker stands beside the one clicked
        //
        this.lblSportsBook_QBRankings.Location = new Point(10, 360);
        this.lblSportsBook_QBRankings.Name = "lblSportsBook_QBRankings";
        this.lblSportsBook_QBRankings.Size = new Size(100, 20);
        this.lblSportsBook_QBRankings.Text = "QB stats";
        this.lblSportsBook_QBRankings.Click += new EventHandler(this.lblSportsBook_QBStats_Click);
        this.lblSportsBook_RBRankings.Location = new Point(10, 385);
        this.lblSportsBook_RBRankings.Name = "lblSportsBook_RBRankings";
        this.lblSportsBook_RBRankings.Size = new Size(100, 20);
        this.lblSportsBook_RBRankings.Text = "RB stats";
        this.lblSportsBook_RBRankings.Click += new EventHandler(this.lblSportsBook_RBStats_Click);
        this.lblSportsBook_WRRankings.Location = new Point(10, 410);
        this.lblSportsBook_WRRankings.Name = "lblSportsBook_WRRankings";
        this.lblSportsBook_WRRankings.Size = new Size(100, 20);
        this.lblSportsBook_WRRankings.Text = "WR stats";
        this.lblSportsBook_WRRankings.Click += new EventHandler(this.lblSportsBook_WRStats_Click);
        this.lblSportsBook_TERankings.Location = new Point(10, 435);
        this.lblSportsBook_TERankings.Name = "lblSportsBook_TERankings";
        this.lblSportsBook_TERankings.Size = new Size(100, 20);
        this.lblSportsBook_TERankings.Text = "TE stats";
        this.lblSportsBook_TERankings.Click += new EventHandler(this.lblSportsBook_TEStats_Click);
        this.pBoxSportsBookPlayerStatsRank.BackColor = Color.Gray;
        this.pBoxSportsBookPlayerStatsRank.Location = new Point(112, 370);
        this.pBoxSportsBookPlayerStatsRank.Name = "pBoxSportsBookPlayerStatsRank";
        this.pBoxSportsBookPlayerStatsRank.Size = new Size(6, 6);
        this.pBoxSportsBookPlayerStatsRank.Visible = false;
        //
        // cmbPlayerStatPositionSelect: the positions, as the stats query filters them
        //
        this.cmbPlayerStatPositionSelect.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbPlayerStatPositionSelect.Enabled = false;
        this.cmbPlayerStatPositionSelect.Items.AddRange(ActionSequenceBuilder.PositionOrder.ConvertAll(a => (object)a).ToArray());
        this.cmbPlayerStatPositionSelect.Location = new Point(125, 360);
        this.cmbPlayerStatPositionSelect.Name = "cmbPlayerStatPositionSelect";
        this.cmbPlayerStatPositionSelect.Size = new Size(80, 21);
        //
        // cmbPlayerStatsGameType: the three player groups that PlayerStatsToDataTable
        // compares its PlayerType with
        //
        this.cmbPlayerStatsGameType.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbPlayerStatsGameType.Items.AddRange(new object[] { StringLookup.Get(661701773), StringLookup.Get(661700912), StringLookup.Get(661700874) });
        this.cmbPlayerStatsGameType.Location = new Point(215, 360);
        this.cmbPlayerStatsGameType.Name = "cmbPlayerStatsGameType";
        this.cmbPlayerStatsGameType.Size = new Size(120, 21);
        //
        // lblPlayerStatsYard, lblPlayerStatVol, lblPlayerStatPos
        //
        this.lblPlayerStatsYard.Location = new Point(345, 360);
        this.lblPlayerStatsYard.Name = "lblPlayerStatsYard";
        this.lblPlayerStatsYard.Size = new Size(60, 21);
        this.lblPlayerStatsYard.Text = "Stats:";
        this.lblPlayerStatVol.Location = new Point(410, 360);
        this.lblPlayerStatVol.Name = "lblPlayerStatVol";
        this.lblPlayerStatVol.Size = new Size(60, 21);
        this.lblPlayerStatVol.Text = "Season";
        this.lblPlayerStatVol.Click += new EventHandler(this.lblPlayerStatVol_Click);
        this.lblPlayerStatPos.Location = new Point(475, 360);
        this.lblPlayerStatPos.Name = "lblPlayerStatPos";
        this.lblPlayerStatPos.Size = new Size(60, 21);
        this.lblPlayerStatPos.Text = "Bowls";
        this.lblPlayerStatPos.Click += new EventHandler(this.lblPlayerStatPos_Click);
        //
        // chkEditByWeek, panelByWeek
        //
        this.chkEditByWeek.Location = new Point(545, 360);
        this.chkEditByWeek.Name = "chkEditByWeek";
        this.chkEditByWeek.Size = new Size(75, 21);
        this.chkEditByWeek.Text = "By week";
        this.chkEditByWeek.CheckedChanged += (sender, e) => this.MyPlayerStatsCheckedChanged();
        this.panelByWeek.Location = new Point(625, 360);
        this.panelByWeek.Name = "panelByWeek";
        this.panelByWeek.Size = new Size(60, 21);
        this.panelByWeek.Visible = false;
        //
        // dGridPlayerStats
        //
        this.dGridPlayerStats.AllowUserToAddRows = false;
        this.dGridPlayerStats.Location = new Point(125, 390);
        this.dGridPlayerStats.Name = "dGridPlayerStats";
        this.dGridPlayerStats.ReadOnly = true;
        this.dGridPlayerStats.Size = new Size(560, 200);
        this.dGridPlayerStats.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dGridPlayerStats_BindingComplete);
        //
        // DepthChartForm
        //
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.teamSelector);
        this.Controls.Add(this.formationSelector);
        this.Controls.Add(this.alternateCheckBox);
        this.Controls.Add(this.incomingPlayerButton);
        this.Controls.Add(this.alternatePanel);
        this.Controls.Add(this.slotLabelsGroup);
        this.Controls.Add(this.depthChartGroup);
        this.Controls.Add(this.lblSportsBook_QBRankings);
        this.Controls.Add(this.lblSportsBook_RBRankings);
        this.Controls.Add(this.lblSportsBook_WRRankings);
        this.Controls.Add(this.lblSportsBook_TERankings);
        this.Controls.Add(this.pBoxSportsBookPlayerStatsRank);
        this.Controls.Add(this.cmbPlayerStatPositionSelect);
        this.Controls.Add(this.cmbPlayerStatsGameType);
        this.Controls.Add(this.lblPlayerStatsYard);
        this.Controls.Add(this.lblPlayerStatVol);
        this.Controls.Add(this.lblPlayerStatPos);
        this.Controls.Add(this.chkEditByWeek);
        this.Controls.Add(this.panelByWeek);
        this.Controls.Add(this.dGridPlayerStats);
        this.Name = "DepthChartForm";
        this.Size = new Size(700, 600);
        ((System.ComponentModel.ISupportInitialize)(this.pBoxSportsBookPlayerStatsRank)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dGridPlayerStats)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// A combo of players that shows names and keeps PlayerIDs; its Tag says which pick of the
    /// chart it shows and stores.
    /// </summary>
    private ComboBox ChartCombo(Control parent, string name, object chartPick, Point location)
    {
        var combo = new ComboBox
        {
            DropDownStyle = ComboBoxStyle.DropDownList,
            DisplayMember = "Value",
            ValueMember = "Key",
            Location = location,
            Name = name,
            Size = new Size(160, 21),
            Tag = chartPick
        };
        combo.SelectionChangeCommitted += new EventHandler(this.OnDepthChartPick);
        parent.Controls.Add(combo);
        return combo;
    }

    /// <summary>The next base chart post, its BaseDepthChart field the Tag; three columns of 11.</summary>
    private ComboBox BaseCombo(string name, string chartField)
    {
        int index = this.alternatePanel.Controls.Count;
        return this.ChartCombo(this.alternatePanel, name, chartField, new Point(10 + 220 * (index / 11), 10 + 26 * (index % 11)));
    }

    /// <summary>A formation slot's combo; the Tag holds the slot and the depth, both from 1.</summary>
    private ComboBox SlotCombo(int slot, int depth)
    {
        return this.ChartCombo(this.depthChartGroup, "slot" + slot + "Depth" + depth, Tuple.Create(slot, depth), new Point(5 + 167 * (depth - 1), 18 + 26 * (slot - 1)));
    }

    private Label SlotLabel(int slot)
    {
        var label = new Label { Location = new Point(5, 21 + 26 * (slot - 1)), Name = "slot" + slot + "Label", Size = new Size(150, 21) };
        this.slotLabelsGroup.Controls.Add(label);
        return label;
    }
}
