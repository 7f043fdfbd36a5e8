/*
 * Drives the player-statistics grid on the depth chart form and adds a filler recruit when a
 * roster runs short of a position. Each position label click stores a rank key in
 * cmbPlayerStatsRank, moves the marker picture beside that label and calls
 * MyPlayerStats_BindDataGrid. That method matches the key to one query, wraps the returned table
 * in a filtered, sorted DataView and binds it, after which dGridPlayerStats_BindingComplete
 * formats the new columns. The two view labels set the chkIsPlayoffs and chkIsPostGame flags that
 * every query reads, then re-bind. The roster helper walks positions in order, fills only the
 * first one below its minimum and reloads the team options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FootballSim;
using FootballSim.Enums;

public sealed partial class DepthChartForm : FormBase
{
    #region Fields

    /// <summary>
    /// Plain flags rather than check boxes; they are passed straight into every stats query, and in
    /// this file only the two view label handlers change them.
    /// </summary>
    private bool chkIsPlayoffs;
    private bool chkIsPostGame;
    /// <summary>
    /// Holds a lookup string rather than a combo box; its value picks which branch of
    /// MyPlayerStats_BindDataGrid runs, and a value matching no branch leaves the grid with no data
    /// source.
    /// </summary>
    private string cmbPlayerStatsRank;

    /// <summary>
    /// Gate for binding: when false, MyPlayerStats_BindDataGrid returns before reading any control
    /// or touching the grid.
    /// </summary>
    private readonly bool IsPlayerStatsRanked;
    private string dataGridDefaultStyle;
    private IContainer components;
    private ComboBox cmbPlayerStatPositionSelect;
    /// <summary>
    /// Marker picture that the label handlers move beside whichever position label was clicked.
    /// </summary>
    private PictureBox pBoxSportsBookPlayerStatsRank;
    private Label lblSportsBook_WRRankings;
    private Label lblSportsBook_QBRankings;
    private Label lblSportsBook_RBRankings;
    private Label lblSportsBook_TERankings;
    private ResultsGrid dGridPlayerStats;
    private ComboBox cmbPlayerStatsGameType;
    private Label lblPlayerStatPos;
    private Label lblPlayerStatVol;
    private Label lblPlayerStatsYard;
    private CheckBox chkEditByWeek;
    private Panel panelByWeek;

    #endregion Fields

    /// <summary>
    /// All four label handlers keep this order: the rank key is set first because the bind reads
    /// it, the marker is placed 10 pixels below the clicked label's top, the grid is bound, and
    /// only then is the position filter enabled.
    /// </summary>
    private void lblSportsBook_WRStats_Click(object sender, EventArgs e)
    {
        cmbPlayerStatsRank = StringLookup.Get(661701682);

        pBoxSportsBookPlayerStatsRank.Top = lblSportsBook_WRRankings.Top + 10;
        pBoxSportsBookPlayerStatsRank.Visible = true;

        MyPlayerStats_BindDataGrid(GetCurrentTeamForm().TeamID);

        cmbPlayerStatPositionSelect.Enabled = true;
    }

    private void lblSportsBook_QBStats_Click(object sender, EventArgs e)
    {
        cmbPlayerStatsRank = StringLookup.Get(661701652);

        pBoxSportsBookPlayerStatsRank.Top = lblSportsBook_QBRankings.Top + 10;
        pBoxSportsBookPlayerStatsRank.Visible = true;

        MyPlayerStats_BindDataGrid(GetCurrentTeamForm().TeamID);

        cmbPlayerStatPositionSelect.Enabled = true;
    }

    private void lblSportsBook_RBStats_Click(object sender, EventArgs e)
    {
        cmbPlayerStatsRank = StringLookup.Get(661701746);

        pBoxSportsBookPlayerStatsRank.Top = lblSportsBook_RBRankings.Top + 10;
        pBoxSportsBookPlayerStatsRank.Visible = true;

        MyPlayerStats_BindDataGrid(GetCurrentTeamForm().TeamID);

        cmbPlayerStatPositionSelect.Enabled = true;
    }

    private void lblSportsBook_TEStats_Click(object sender, EventArgs e)
    {
        cmbPlayerStatsRank = StringLookup.Get(661701698);
        pBoxSportsBookPlayerStatsRank.Top = lblSportsBook_TERankings.Top + 10;
        pBoxSportsBookPlayerStatsRank.Visible = true;
        MyPlayerStats_BindDataGrid(GetCurrentTeamForm().TeamID);
        cmbPlayerStatPositionSelect.Enabled = true;
    }

    /// <summary>
    /// Builds one DataView for the current rank key and binds it to dGridPlayerStats; the team,
    /// position, game type and both flags are read fresh on every call, so any handler can simply
    /// call it again after changing one of them.
    /// </summary>
    private void MyPlayerStats_BindDataGrid(int teamID)
    {
        if (!IsPlayerStatsRanked)
        {
            return;
        }

        string statsRank = cmbPlayerStatsRank;

        // With no position selected the query receives an empty string rather than null.
        string selPos = string.Empty;

        if (cmbPlayerStatPositionSelect.SelectedItem != null)
        {
             selPos= cmbPlayerStatPositionSelect.SelectedItem.ToString();
        }

        // Starts from a lookup default so the query always gets a game type, even before anything
        // is picked in the combo box.
        string selType = StringLookup.Get(661701773);

        if (cmbPlayerStatsGameType.SelectedItem != null)
        {
             selType = cmbPlayerStatsGameType.SelectedItem.ToString();
        }

        dataGridDefaultStyle = StringLookup.Get(661701791);

        DataTable dt = null;
        DataView dv = null;

        // Each branch compares the rank key against a lookup string and, in most branches, passes
        // that same string to the query as the stats kind; only the filter and sort keys differ
        // between branches.
        if (statsRank == StringLookup.Get(661701740))
        {
            dt = GameContext.Manager.PlayerStatsToDataTable(
                StringLookup.Get(661701740),
                teamID,
                chkIsPlayoffs,
                selPos,
                false,
                selType,
                chkIsPostGame,
                false,
                null);
            // The DataView filters and orders rows without changing the underlying table, so the
            // grid shows only the rows that pass the filter.
            DataView data = new DataView(dt)
                                {
                                    RowFilter = StringLookup.Get(661701658),
                                    Sort = StringLookup.Get(661701614)
                                };
            dv = data;
        }
        else if (statsRank == StringLookup.Get(661701746))
        {
            dt = GameContext.Manager.PlayerStatsToDataTable(
                StringLookup.Get(661701746),
                teamID,
                chkIsPlayoffs,
                selPos,
                false,
                selType,
                chkIsPostGame,
                false,
                null);
            DataView data = new DataView(dt)
                                {
                                    RowFilter = StringLookup.Get(661701629),
                                    Sort = StringLookup.Get(661701614)
                                };
            dv = data;
        }
        else if (statsRank == StringLookup.Get(661701698))
        {
            dt = GameContext.Manager.PlayerStatsToDataTable(
                StringLookup.Get(661701698),
                teamID,
                chkIsPlayoffs,
                selPos,
                false,
                selType,
                chkIsPostGame,
                false,
                null);
            DataView data = new DataView(dt)
                                {
                                    RowFilter = StringLookup.Get(661701658),
                                    Sort = StringLookup.Get(661701614)
                                };
            dv = data;
        }
        else if (statsRank == StringLookup.Get(661701712))
        {
            // This branch matches one lookup key but queries with a different one, and its view
            // has a filter but no sort, so rows keep the order the table returns them in.
            dt = GameContext.Manager.PlayerStatsToDataTable(
                StringLookup.Get(661701581),
                teamID,
                chkIsPlayoffs,
                selPos,
                false,
                selType,
                chkIsPostGame,
                false,
                null);
            DataView data = new DataView(dt)
                                {
                                    RowFilter = StringLookup.Get(661701592)
                                };
            dv = data;
        }
        else if (statsRank == StringLookup.Get(661701676))
        {
            dt = GameContext.Manager.PlayerStatsToDataTable(
                StringLookup.Get(661701676),
                teamID,
                chkIsPlayoffs,
                selPos,
                false,
                selType,
                chkIsPostGame,
                false,
                null);
            DataView data = new DataView(dt)
                                {
                                    RowFilter = StringLookup.Get(661701550),
                                    Sort = StringLookup.Get(661701508)
                                };
            dv = data;
        }
        else if (statsRank == StringLookup.Get(661701682))
        {
            dt = GameContext.Manager.PlayerStatsToDataTable(
                StringLookup.Get(661701682),
                teamID,
                chkIsPlayoffs,
                selPos,
                false,
                selType,
                chkIsPostGame,
                false,
                null);
            DataView data = new DataView(dt)
                                {
                                    RowFilter = StringLookup.Get(661701473),
                                    Sort = StringLookup.Get(661701495)
                                };
            dv = data;
        }
        else if (statsRank == StringLookup.Get(661701638))
        {
            dt = GameContext.Manager.PlayerStatsToDataTable(
                StringLookup.Get(661701638),
                teamID,
                chkIsPlayoffs,
                selPos,
                false,
                selType,
                chkIsPostGame,
                false,
                null);
            DataView data = new DataView(dt)
                                {
                                    RowFilter = StringLookup.Get(661701440),
                                    Sort = StringLookup.Get(661701415)
                                };
            dv = data;
        }
        else if (statsRank == StringLookup.Get(661701652))
        {
            dt = GameContext.Manager.PlayerStatsToDataTable(
                StringLookup.Get(661701652),
                teamID,
                chkIsPlayoffs,
                selPos,
                false,
                selType,
                chkIsPostGame,
                false,
                null);

            DataView data = new DataView(dt)
                                {
                                    RowFilter = StringLookup.Get(661701430),
                                    Sort = StringLookup.Get(661701396)
                                };
            dv = data;
        }

        // Clearing the columns first lets the grid generate fresh columns from the new view's
        // schema instead of keeping the previous query's layout.
        dGridPlayerStats.Columns.Clear();
        // dv is still null when no branch matched, which leaves the grid with no rows.
        dGridPlayerStats.DataSource = dv;
    }


    /// <summary>
    /// Runs after each bind; it indexes columns 0 and 1 directly, so every bound view needs at
    /// least two columns.
    /// </summary>
    private void dGridPlayerStats_BindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
        dGridPlayerStats.SuspendLayout();
        // The first column is hidden and the second is kept at least 110 pixels wide before the
        // remaining widths are fitted to content.
        dGridPlayerStats.Columns[0].Visible = false;
        dGridPlayerStats.Columns[1].MinimumWidth = 110;
        // Sizing to displayed cells measures only the rows on screen, not every row in the view.
        dGridPlayerStats.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

        dGridPlayerStats.ResumeLayout();
    }

    /// <summary>
    /// Outlines one label and clears the other two, turns both flags off, then re-binds with the
    /// current rank key.
    /// </summary>
    private void lblPlayerStatVol_Click(object sender, EventArgs e)
    {
        lblPlayerStatsYard.BorderStyle = BorderStyle.FixedSingle;
        lblPlayerStatVol.BorderStyle = BorderStyle.None;
        lblPlayerStatPos.BorderStyle = BorderStyle.None;

        chkIsPlayoffs = false;
        chkIsPostGame = false;

        MyPlayerStats_BindDataGrid(GetCurrentTeamForm().TeamID);
    }

    /// <summary>
    /// Same as the handler above, except that it outlines a different label and sets chkIsPostGame
    /// to true before re-binding.
    /// </summary>
    private void lblPlayerStatPos_Click(object sender, EventArgs e)
    {
        lblPlayerStatsYard.BorderStyle = BorderStyle.None;
        lblPlayerStatVol.BorderStyle = BorderStyle.FixedSingle;
        lblPlayerStatPos.BorderStyle = BorderStyle.None;

        chkIsPlayoffs = false;
        chkIsPostGame = true;

        MyPlayerStats_BindDataGrid(GetCurrentTeamForm().TeamID);
    }

    /// <summary>
    /// Adds at most one generated player per call, for the first position in PositionOrder whose
    /// count on the current team is below the recruiting minimum.
    /// </summary>
    private void CreateIncomingPlayersLittleFeedback(object sender, EventArgs e)
    {
        foreach (Position pos in ActionSequenceBuilder.PositionOrder)
        {
            if (GetCurrentTeamForm().GetAllPlayersByPosition(pos).Count < RecruitingClass.GetMinPositionCount(pos))
            {
                // Players are created with a random position, so new ones are made until one
                // happens to match pos; the loop has no attempt limit.
                var guy = new Player(StringLookup.Get(661756041), GameContext.Manager.CurrentSeason) {TeamID = 0};
                while (guy.Position != pos)
                {
                    guy = new Player(StringLookup.Get(661756041), GameContext.Manager.CurrentSeason) {TeamID = 0};
                }
                var inc = new List<Player> {guy};

                // The attribute routine takes a list, so the single player is wrapped in one.
                RecruitingActions.DoPlayerAttributeStuff(inc);

                guy.TeamID = GetCurrentTeamForm().TeamID;
                guy.SignedByTeamID = GetCurrentTeamForm().TeamID;
                guy.SignedSeason = GameContext.Manager.CurrentSeason;

                // Ranks the newcomer after everyone else; for example, if the largest current rank
                // is 250, the player gets 251.
                var topRanked = GameContext.Manager.AllPlayers.Max(v => v.CurrentRecruitingRank);
                guy.CurrentRecruitingRank = topRanked + 1;
                guy.StarRating = 1;

                // Up to ten checks are made, and a new jersey number is drawn whenever the current
                // one is already taken on the team.
                for (int i = 0; i < 10; i++)
                {
                    if (GetCurrentTeamForm().Players.Any(v => v.JerseyNumber == guy.JerseyNumber))
                    {
                        guy.AssignJerseyNumber();
                    }
                }

                GetCurrentTeamForm().Players.Add(guy);

                // The team options are reloaded so the added player appears right away.
                LoadTeamFormOptions();

                // Stops after the first short position, so further gaps need more calls.
                break;
            }
        }
    }

    private void MyPlayerStatsCheckedChanged()
    {
        // The by-week panel is shown exactly when the edit-by-week box is checked.
        panelByWeek.Visible = chkEditByWeek.Checked;
    }

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then always hands off to the
    /// base form.
    /// </summary>
    protected override void Dispose(bool isAboutToBeDisposed)
    {
        if (isAboutToBeDisposed && components != null)
        {
            components.Dispose();
        }
        base.Dispose(isAboutToBeDisposed);
    }
}
