/*
 * Builds a 1270×200 panel that ranks the top five teams in four per-game categories: points, total
 * yards, passing yards and rushing yards. Each category also shows the logo of the team ranked
 * first. The Load handler picks the offense view and calls RefreshLeaders. Clicking the offense or
 * defense label stores a new view in selectedView, moves sortIndicator beside that label and
 * refreshes. RefreshLeaders reads GameContext.Current.Teams, sorts them per category and writes
 * each team's abbreviation and formatted value into labels it finds by name in Controls.
 */
#region Assemblies

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FootballSim;
using System.Windows.Forms.DataVisualization.Charting;

#endregion


public sealed class LeadersPanel : FormBase
{
    /// <summary>
    /// Holds the active view as one of two looked-up strings, compared by value in RefreshLeaders;
    /// if it matches neither, RefreshLeaders writes nothing.
    /// </summary>
    private string selectedView;
    private IContainer components;
    private Label offenseOption;
    private Label defenseOption;
    /// <summary>
    /// Each category has one logo box plus five team labels and five value labels. RefreshLeaders
    /// reaches the labels through Controls by name, not through these fields.
    /// </summary>
    internal PictureBox rushingLogo;
    internal Label rushingTeam1;
    internal Label rushingTeam2;
    internal Label rushingTeam3;
    internal Label rushingTeam4;
    internal Label rushingTeam5;
    internal Label rushingValue1;
    internal Label rushingValue2;
    internal Label rushingValue3;
    internal Label rushingValue4;
    internal Label rushingValue5;
    internal PictureBox passingLogo;
    internal Label passingTeam1;
    internal Label passingTeam2;
    internal Label passingTeam3;
    internal Label passingTeam4;
    internal Label passingTeam5;
    internal Label passingValue1;
    internal Label passingValue2;
    internal Label passingValue3;
    internal Label passingValue4;
    internal Label passingValue5;
    internal PictureBox yardsLogo;
    internal Label yardsTeam1;
    internal Label yardsTeam2;
    internal Label yardsTeam3;
    internal Label yardsTeam4;
    internal Label yardsTeam5;
    internal Label yardsValue1;
    internal Label yardsValue2;
    internal Label yardsValue3;
    internal Label yardsValue4;
    internal Label yardsValue5;
    internal PictureBox pointsLogo;
    internal Label pointsTeam1;
    internal Label pointsValue5;
    internal Label pointsValue4;
    internal Label pointsValue3;
    internal Label pointsValue2;
    internal Label pointsValue1;
    internal Label pointsTeam5;
    internal Label pointsTeam4;
    internal Label pointsTeam2;
    internal Label pointsTeam3;
    /// <summary>
    /// Marker image that is moved vertically to sit beside the selected option label.
    /// </summary>
    internal PictureBox sortIndicator;

    public LeadersPanel()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Fills all four categories for the current view, computing a separate ordering for each
    /// category.
    /// </summary>
    public void RefreshLeaders()
    {
        // Only teams that have played at least one game are ranked.
        var rankedTeams = GameContext.Current.Teams.Where(a => a.GamesPlayed > 0).ToList();
        // Falls back to every team when none has played yet, so the panel still lists teams before
        // any games.
        if (rankedTeams.Count == 0) rankedTeams = GameContext.Current.Teams.ToList();
        // This is the same value that OffenseOption_Click and the Load handler assign.
        if (selectedView == StringLookup.Get(661701652))
        {
            // Higher is better on offense, so the sort is descending; Take(5) yields fewer rows
            // when fewer teams exist.
            var teamslist = rankedTeams.OrderByDescending(a => a.SeasonStats.PointsForPerGame).Take(5).ToList();
            pointsLogo.Image = teamslist[0].TeamLogo;
            for (int i = 1; i <= 5; i++)
            {
                // Caps the rank at the list size. With 3 teams, ranks 1–3 are written and the
                // labels for ranks 4 and 5 keep their earlier text.
                if (rankedTeams.Count >= i)
                {
                    // Finds the label whose Name is a looked-up prefix followed by the rank, for
                    // example the prefix plus "3" for third place.
                    Controls[StringLookup.Get(661712521) + i].Text = teamslist[i - 1].Abbreviation;
                    // The value is formatted with a looked-up format string, which is shared by
                    // every category.
                    Controls[StringLookup.Get(661712542) + i].Text = teamslist[i - 1].SeasonStats.PointsForPerGame.ToString(StringLookup.Get(661712494));
                }
            }
            var teamslist2 = rankedTeams.OrderByDescending(a => a.SeasonStats.YardsForPerGame).Take(5).ToList();
            yardsLogo.Image = teamslist2[0].TeamLogo;
            for (int i = 1; i <= 5; i++)
            {
                if (rankedTeams.Count >= i)
                {
                    Controls[StringLookup.Get(661712503) + i].Text = teamslist2[i - 1].Abbreviation;
                    Controls[StringLookup.Get(661712452) + i].Text = teamslist2[i - 1].SeasonStats.YardsForPerGame.ToString(StringLookup.Get(661712494));
                }
            }
            var teamslist3 = rankedTeams.OrderByDescending(a => a.SeasonStats.PassingYardsPerGame).Take(5).ToList();
            passingLogo.Image = teamslist3[0].TeamLogo;
            for (int i = 1; i <= 5; i++)
            {
                if (rankedTeams.Count >= i)
                {
                    Controls[StringLookup.Get(661712459) + i].Text = teamslist3[i - 1].Abbreviation;
                    Controls[StringLookup.Get(661712473) + i].Text = teamslist3[i - 1].SeasonStats.PassingYardsPerGame.ToString(StringLookup.Get(661712494));
                }
            }
            var teamslist4 = rankedTeams.OrderByDescending(a => a.SeasonStats.RushingYardsPerGame).Take(5).ToList();
            rushingLogo.Image = teamslist4[0].TeamLogo;
            for (int i = 1; i <= 5; i++)
            {
                if (rankedTeams.Count >= i)
                {
                    Controls[StringLookup.Get(661712431) + i].Text = teamslist4[i - 1].Abbreviation;
                    Controls[StringLookup.Get(661712445) + i].Text = teamslist4[i - 1].SeasonStats.RushingYardsPerGame.ToString(StringLookup.Get(661712494));
                }
            }
        }
        // This is the value the defense label's click handler assigns.
        if (selectedView == StringLookup.Get(661701638))
        {
            // On defense a lower amount allowed ranks higher, so the sort is ascending. OrderBy is
            // stable, so ties keep the order of the source team list.
            var teamslist = rankedTeams.OrderBy(a => a.SeasonStats.PointsAgainstPerGame).Take(5).ToList();
            pointsLogo.Image = teamslist[0].TeamLogo;
            for (int i = 1; i <= 5; i++)
            {
                if (rankedTeams.Count >= i)
                {
                    Controls[StringLookup.Get(661712521) + i].Text = teamslist[i - 1].Abbreviation;
                    Controls[StringLookup.Get(661712542) + i].Text = teamslist[i - 1].SeasonStats.PointsAgainstPerGame.ToString(StringLookup.Get(661712494));
                }
            }
            var teamslist2 = rankedTeams.OrderBy(a => a.SeasonStats.YardsAgainstPerGame).Take(5).ToList();
            yardsLogo.Image = teamslist2[0].TeamLogo;
            for (int i = 1; i <= 5; i++)
            {
                if (rankedTeams.Count >= i)
                {
                    Controls[StringLookup.Get(661712503) + i].Text = teamslist2[i - 1].Abbreviation;
                    Controls[StringLookup.Get(661712452) + i].Text = teamslist2[i - 1].SeasonStats.YardsAgainstPerGame.ToString(StringLookup.Get(661712494));
                }
            }
            var teamslist3 = rankedTeams.OrderBy(a => a.SeasonStats.PassingYardsAgainstPerGame).Take(5).ToList();
            passingLogo.Image = teamslist3[0].TeamLogo;
            for (int i = 1; i <= 5; i++)
            {
                if (rankedTeams.Count >= i)
                {
                    Controls[StringLookup.Get(661712459) + i].Text = teamslist3[i - 1].Abbreviation;
                    Controls[StringLookup.Get(661712473) + i].Text = teamslist3[i - 1].SeasonStats.PassingYardsAgainstPerGame.ToString(StringLookup.Get(661712494));
                }
            }
            var teamslist4 = rankedTeams.OrderBy(a => a.SeasonStats.RushingYardsAgainstPerGame).Take(5).ToList();
            rushingLogo.Image = teamslist4[0].TeamLogo;
            for (int i = 1; i <= 5; i++)
            {
                if (rankedTeams.Count >= i)
                {
                    Controls[StringLookup.Get(661712431) + i].Text = teamslist4[i - 1].Abbreviation;
                    Controls[StringLookup.Get(661712445) + i].Text = teamslist4[i - 1].SeasonStats.RushingYardsAgainstPerGame.ToString(StringLookup.Get(661712494));
                }
            }
        }
    }

    /// <summary>
    /// Switches to the offense view and redraws the rankings.
    /// </summary>
    private void OffenseOption_Click(object sender, EventArgs e)
    {
        selectedView = StringLookup.Get(661701652);
        // The offense label sits at y 73, so the marker goes to 71, which is the position the
        // designer gives it at startup.
        sortIndicator.Top = offenseOption.Top - 2;
        // The view is set first because RefreshLeaders branches on selectedView.
        RefreshLeaders();
    }

    /// <summary>
    /// Disposes the designer component container when it exists, then lets the base class release
    /// the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places every control, gives each one a looked-up Name, wires both option clicks
    /// and sets the Load handler. That handler selects the offense view and fills the panel the
    /// first time it is shown.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LeadersPanel));
        this.offenseOption = new Label();
        this.defenseOption = new Label();
        this.rushingLogo = new PictureBox();
        this.rushingTeam1 = new Label();
        this.rushingTeam2 = new Label();
        this.rushingTeam3 = new Label();
        this.rushingTeam4 = new Label();
        this.rushingTeam5 = new Label();
        this.rushingValue1 = new Label();
        this.rushingValue2 = new Label();
        this.rushingValue3 = new Label();
        this.rushingValue4 = new Label();
        this.rushingValue5 = new Label();
        this.passingLogo = new PictureBox();
        this.passingTeam1 = new Label();
        this.passingTeam2 = new Label();
        this.passingTeam3 = new Label();
        this.passingTeam4 = new Label();
        this.passingTeam5 = new Label();
        this.passingValue1 = new Label();
        this.passingValue2 = new Label();
        this.passingValue3 = new Label();
        this.passingValue4 = new Label();
        this.passingValue5 = new Label();
        this.yardsLogo = new PictureBox();
        this.yardsTeam1 = new Label();
        this.yardsTeam2 = new Label();
        this.yardsTeam3 = new Label();
        this.yardsTeam4 = new Label();
        this.yardsTeam5 = new Label();
        this.yardsValue1 = new Label();
        this.yardsValue2 = new Label();
        this.yardsValue3 = new Label();
        this.yardsValue4 = new Label();
        this.yardsValue5 = new Label();
        this.pointsLogo = new PictureBox();
        this.pointsTeam1 = new Label();
        this.pointsValue5 = new Label();
        this.pointsValue4 = new Label();
        this.pointsValue3 = new Label();
        this.pointsValue2 = new Label();
        this.pointsValue1 = new Label();
        this.pointsTeam5 = new Label();
        this.pointsTeam4 = new Label();
        this.pointsTeam2 = new Label();
        this.pointsTeam3 = new Label();
        this.sortIndicator = new PictureBox();
        ((ISupportInitialize) (this.rushingLogo)).BeginInit();
        ((ISupportInitialize) (this.passingLogo)).BeginInit();
        ((ISupportInitialize) (this.yardsLogo)).BeginInit();
        ((ISupportInitialize) (this.pointsLogo)).BeginInit();
        ((ISupportInitialize) (this.sortIndicator)).BeginInit();
        this.SuspendLayout();
        // 
        // offenseOption
        // 
        this.offenseOption.BackColor = System.Drawing.Color.Transparent;
        this.offenseOption.Location = new System.Drawing.Point(36, 73);
        this.offenseOption.Name = StringLookup.Get(661712387);
        this.offenseOption.Size = new System.Drawing.Size(144, 18);
        this.offenseOption.TabIndex = 0;
        this.offenseOption.Click += new System.EventHandler(this.OffenseOption_Click);
        // 
        // defenseOption
        // 
        this.defenseOption.BackColor = System.Drawing.Color.Transparent;
        this.defenseOption.Location = new System.Drawing.Point(36, 112);
        this.defenseOption.Name = StringLookup.Get(661712412);
        this.defenseOption.Size = new System.Drawing.Size(144, 18);
        this.defenseOption.TabIndex = 1;
        this.defenseOption.Click += new System.EventHandler((a, b) =>
        {
            selectedView = StringLookup.Get(661701638);
            sortIndicator.Top = defenseOption.Top - 2;
            RefreshLeaders();
        });
        // 
        // rushingLogo
        // 
        this.rushingLogo.BackColor = System.Drawing.Color.Transparent;
        this.rushingLogo.Location = new System.Drawing.Point(1016, 55);
        this.rushingLogo.Name = StringLookup.Get(661712365);
        this.rushingLogo.Size = new System.Drawing.Size(65, 90);
        this.rushingLogo.SizeMode = PictureBoxSizeMode.CenterImage;
        this.rushingLogo.TabIndex = 754;
        this.rushingLogo.TabStop = false;
        // 
        // rushingTeam1
        // 
        this.rushingTeam1.BackColor = System.Drawing.Color.Transparent;
        this.rushingTeam1.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingTeam1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingTeam1.Location = new System.Drawing.Point(1084, 58);
        this.rushingTeam1.Name = StringLookup.Get(661712371);
        this.rushingTeam1.Size = new System.Drawing.Size(119, 17);
        this.rushingTeam1.TabIndex = 744;
        // 
        // rushingTeam2
        // 
        this.rushingTeam2.BackColor = System.Drawing.Color.Transparent;
        this.rushingTeam2.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingTeam2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingTeam2.Location = new System.Drawing.Point(1084, 85);
        this.rushingTeam2.Name = StringLookup.Get(661712322);
        this.rushingTeam2.Size = new System.Drawing.Size(119, 17);
        this.rushingTeam2.TabIndex = 745;
        // 
        // rushingTeam3
        // 
        this.rushingTeam3.BackColor = System.Drawing.Color.Transparent;
        this.rushingTeam3.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingTeam3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingTeam3.Location = new System.Drawing.Point(1084, 112);
        this.rushingTeam3.Name = StringLookup.Get(661712337);
        this.rushingTeam3.Size = new System.Drawing.Size(119, 17);
        this.rushingTeam3.TabIndex = 746;
        // 
        // rushingTeam4
        // 
        this.rushingTeam4.BackColor = System.Drawing.Color.Transparent;
        this.rushingTeam4.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingTeam4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingTeam4.Location = new System.Drawing.Point(1084, 139);
        this.rushingTeam4.Name = StringLookup.Get(661712288);
        this.rushingTeam4.Size = new System.Drawing.Size(119, 17);
        this.rushingTeam4.TabIndex = 747;
        // 
        // rushingTeam5
        // 
        this.rushingTeam5.BackColor = System.Drawing.Color.Transparent;
        this.rushingTeam5.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingTeam5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingTeam5.Location = new System.Drawing.Point(1084, 166);
        this.rushingTeam5.Name = StringLookup.Get(661712311);
        this.rushingTeam5.Size = new System.Drawing.Size(119, 17);
        this.rushingTeam5.TabIndex = 748;
        // 
        // rushingValue1
        // 
        this.rushingValue1.BackColor = System.Drawing.Color.Transparent;
        this.rushingValue1.Font = new System.Drawing.Font(StringLookup.Get(661700896), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingValue1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingValue1.Location = new System.Drawing.Point(1206, 55);
        this.rushingValue1.Name = StringLookup.Get(661712262);
        this.rushingValue1.Size = new System.Drawing.Size(50, 20);
        this.rushingValue1.TabIndex = 749;
        this.rushingValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // rushingValue2
        // 
        this.rushingValue2.BackColor = System.Drawing.Color.Transparent;
        this.rushingValue2.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingValue2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingValue2.Location = new System.Drawing.Point(1206, 82);
        this.rushingValue2.Name = StringLookup.Get(661712277);
        this.rushingValue2.Size = new System.Drawing.Size(50, 20);
        this.rushingValue2.TabIndex = 750;
        this.rushingValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // rushingValue3
        // 
        this.rushingValue3.BackColor = System.Drawing.Color.Transparent;
        this.rushingValue3.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingValue3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingValue3.Location = new System.Drawing.Point(1206, 109);
        this.rushingValue3.Name = StringLookup.Get(661712228);
        this.rushingValue3.Size = new System.Drawing.Size(50, 20);
        this.rushingValue3.TabIndex = 751;
        this.rushingValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // rushingValue4
        // 
        this.rushingValue4.BackColor = System.Drawing.Color.Transparent;
        this.rushingValue4.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingValue4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingValue4.Location = new System.Drawing.Point(1206, 136);
        this.rushingValue4.Name = StringLookup.Get(661712235);
        this.rushingValue4.Size = new System.Drawing.Size(50, 20);
        this.rushingValue4.TabIndex = 752;
        this.rushingValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // rushingValue5
        // 
        this.rushingValue5.BackColor = System.Drawing.Color.Transparent;
        this.rushingValue5.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.rushingValue5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rushingValue5.Location = new System.Drawing.Point(1206, 163);
        this.rushingValue5.Name = StringLookup.Get(661712250);
        this.rushingValue5.Size = new System.Drawing.Size(50, 20);
        this.rushingValue5.TabIndex = 753;
        this.rushingValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // passingLogo
        // 
        this.passingLogo.BackColor = System.Drawing.Color.Transparent;
        this.passingLogo.Location = new System.Drawing.Point(766, 55);
        this.passingLogo.Name = StringLookup.Get(661712201);
        this.passingLogo.Size = new System.Drawing.Size(65, 90);
        this.passingLogo.SizeMode = PictureBoxSizeMode.CenterImage;
        this.passingLogo.TabIndex = 743;
        this.passingLogo.TabStop = false;
        // 
        // passingTeam1
        // 
        this.passingTeam1.BackColor = System.Drawing.Color.Transparent;
        this.passingTeam1.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingTeam1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingTeam1.Location = new System.Drawing.Point(834, 58);
        this.passingTeam1.Name = StringLookup.Get(661712223);
        this.passingTeam1.Size = new System.Drawing.Size(119, 17);
        this.passingTeam1.TabIndex = 733;
        // 
        // passingTeam2
        // 
        this.passingTeam2.BackColor = System.Drawing.Color.Transparent;
        this.passingTeam2.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingTeam2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingTeam2.Location = new System.Drawing.Point(834, 85);
        this.passingTeam2.Name = StringLookup.Get(661712174);
        this.passingTeam2.Size = new System.Drawing.Size(119, 17);
        this.passingTeam2.TabIndex = 734;
        // 
        // passingTeam3
        // 
        this.passingTeam3.BackColor = System.Drawing.Color.Transparent;
        this.passingTeam3.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingTeam3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingTeam3.Location = new System.Drawing.Point(834, 112);
        this.passingTeam3.Name = StringLookup.Get(661712189);
        this.passingTeam3.Size = new System.Drawing.Size(119, 17);
        this.passingTeam3.TabIndex = 735;
        // 
        // passingTeam4
        // 
        this.passingTeam4.BackColor = System.Drawing.Color.Transparent;
        this.passingTeam4.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingTeam4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingTeam4.Location = new System.Drawing.Point(834, 137);
        this.passingTeam4.Name = StringLookup.Get(661712140);
        this.passingTeam4.Size = new System.Drawing.Size(119, 17);
        this.passingTeam4.TabIndex = 736;
        // 
        // passingTeam5
        // 
        this.passingTeam5.BackColor = System.Drawing.Color.Transparent;
        this.passingTeam5.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingTeam5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingTeam5.Location = new System.Drawing.Point(834, 164);
        this.passingTeam5.Name = StringLookup.Get(661712147);
        this.passingTeam5.Size = new System.Drawing.Size(119, 17);
        this.passingTeam5.TabIndex = 737;
        // 
        // passingValue1
        // 
        this.passingValue1.BackColor = System.Drawing.Color.Transparent;
        this.passingValue1.Font = new System.Drawing.Font(StringLookup.Get(661700896), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingValue1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingValue1.Location = new System.Drawing.Point(956, 55);
        this.passingValue1.Name = StringLookup.Get(661712098);
        this.passingValue1.Size = new System.Drawing.Size(50, 20);
        this.passingValue1.TabIndex = 738;
        this.passingValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // passingValue2
        // 
        this.passingValue2.BackColor = System.Drawing.Color.Transparent;
        this.passingValue2.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingValue2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingValue2.Location = new System.Drawing.Point(956, 82);
        this.passingValue2.Name = StringLookup.Get(661712113);
        this.passingValue2.Size = new System.Drawing.Size(50, 20);
        this.passingValue2.TabIndex = 739;
        this.passingValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // passingValue3
        // 
        this.passingValue3.BackColor = System.Drawing.Color.Transparent;
        this.passingValue3.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingValue3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingValue3.Location = new System.Drawing.Point(956, 109);
        this.passingValue3.Name = StringLookup.Get(661712064);
        this.passingValue3.Size = new System.Drawing.Size(50, 20);
        this.passingValue3.TabIndex = 740;
        this.passingValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // passingValue4
        // 
        this.passingValue4.BackColor = System.Drawing.Color.Transparent;
        this.passingValue4.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingValue4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingValue4.Location = new System.Drawing.Point(956, 136);
        this.passingValue4.Name = StringLookup.Get(661712087);
        this.passingValue4.Size = new System.Drawing.Size(50, 20);
        this.passingValue4.TabIndex = 741;
        this.passingValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // passingValue5
        // 
        this.passingValue5.BackColor = System.Drawing.Color.Transparent;
        this.passingValue5.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.passingValue5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.passingValue5.Location = new System.Drawing.Point(956, 163);
        this.passingValue5.Name = StringLookup.Get(661712038);
        this.passingValue5.Size = new System.Drawing.Size(50, 20);
        this.passingValue5.TabIndex = 742;
        this.passingValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // yardsLogo
        // 
        this.yardsLogo.BackColor = System.Drawing.Color.Transparent;
        this.yardsLogo.Location = new System.Drawing.Point(516, 55);
        this.yardsLogo.Name = StringLookup.Get(661712053);
        this.yardsLogo.Size = new System.Drawing.Size(65, 90);
        this.yardsLogo.SizeMode = PictureBoxSizeMode.CenterImage;
        this.yardsLogo.TabIndex = 732;
        this.yardsLogo.TabStop = false;
        // 
        // yardsTeam1
        // 
        this.yardsTeam1.BackColor = System.Drawing.Color.Transparent;
        this.yardsTeam1.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsTeam1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsTeam1.Location = new System.Drawing.Point(584, 58);
        this.yardsTeam1.Name = StringLookup.Get(661712058);
        this.yardsTeam1.Size = new System.Drawing.Size(119, 17);
        this.yardsTeam1.TabIndex = 722;
        // 
        // yardsTeam2
        // 
        this.yardsTeam2.BackColor = System.Drawing.Color.Transparent;
        this.yardsTeam2.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsTeam2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsTeam2.Location = new System.Drawing.Point(584, 85);
        this.yardsTeam2.Name = StringLookup.Get(661712008);
        this.yardsTeam2.Size = new System.Drawing.Size(119, 17);
        this.yardsTeam2.TabIndex = 723;
        // 
        // yardsTeam3
        // 
        this.yardsTeam3.BackColor = System.Drawing.Color.Transparent;
        this.yardsTeam3.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsTeam3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsTeam3.Location = new System.Drawing.Point(584, 112);
        this.yardsTeam3.Name = StringLookup.Get(661712030);
        this.yardsTeam3.Size = new System.Drawing.Size(119, 17);
        this.yardsTeam3.TabIndex = 724;
        // 
        // yardsTeam4
        // 
        this.yardsTeam4.BackColor = System.Drawing.Color.Transparent;
        this.yardsTeam4.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsTeam4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsTeam4.Location = new System.Drawing.Point(584, 139);
        this.yardsTeam4.Name = StringLookup.Get(661711980);
        this.yardsTeam4.Size = new System.Drawing.Size(119, 17);
        this.yardsTeam4.TabIndex = 725;
        // 
        // yardsTeam5
        // 
        this.yardsTeam5.BackColor = System.Drawing.Color.Transparent;
        this.yardsTeam5.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsTeam5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsTeam5.Location = new System.Drawing.Point(584, 166);
        this.yardsTeam5.Name = StringLookup.Get(661711986);
        this.yardsTeam5.Size = new System.Drawing.Size(119, 17);
        this.yardsTeam5.TabIndex = 726;
        // 
        // yardsValue1
        // 
        this.yardsValue1.BackColor = System.Drawing.Color.Transparent;
        this.yardsValue1.Font = new System.Drawing.Font(StringLookup.Get(661700896), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsValue1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsValue1.Location = new System.Drawing.Point(706, 55);
        this.yardsValue1.Name = StringLookup.Get(661711936);
        this.yardsValue1.Size = new System.Drawing.Size(50, 20);
        this.yardsValue1.TabIndex = 727;
        this.yardsValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // yardsValue2
        // 
        this.yardsValue2.BackColor = System.Drawing.Color.Transparent;
        this.yardsValue2.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsValue2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsValue2.Location = new System.Drawing.Point(706, 82);
        this.yardsValue2.Name = StringLookup.Get(661711952);
        this.yardsValue2.Size = new System.Drawing.Size(50, 20);
        this.yardsValue2.TabIndex = 728;
        this.yardsValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // yardsValue3
        // 
        this.yardsValue3.BackColor = System.Drawing.Color.Transparent;
        this.yardsValue3.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsValue3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsValue3.Location = new System.Drawing.Point(706, 109);
        this.yardsValue3.Name = StringLookup.Get(661711904);
        this.yardsValue3.Size = new System.Drawing.Size(50, 20);
        this.yardsValue3.TabIndex = 729;
        this.yardsValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // yardsValue4
        // 
        this.yardsValue4.BackColor = System.Drawing.Color.Transparent;
        this.yardsValue4.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsValue4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsValue4.Location = new System.Drawing.Point(706, 136);
        this.yardsValue4.Name = StringLookup.Get(661711920);
        this.yardsValue4.Size = new System.Drawing.Size(50, 20);
        this.yardsValue4.TabIndex = 730;
        this.yardsValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // yardsValue5
        // 
        this.yardsValue5.BackColor = System.Drawing.Color.Transparent;
        this.yardsValue5.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.yardsValue5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.yardsValue5.Location = new System.Drawing.Point(706, 163);
        this.yardsValue5.Name = StringLookup.Get(661711872);
        this.yardsValue5.Size = new System.Drawing.Size(50, 20);
        this.yardsValue5.TabIndex = 731;
        this.yardsValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pointsLogo
        // 
        this.pointsLogo.BackColor = System.Drawing.Color.Transparent;
        this.pointsLogo.Location = new System.Drawing.Point(266, 55);
        this.pointsLogo.Name = StringLookup.Get(661711888);
        this.pointsLogo.Size = new System.Drawing.Size(65, 90);
        this.pointsLogo.SizeMode = PictureBoxSizeMode.CenterImage;
        this.pointsLogo.TabIndex = 721;
        this.pointsLogo.TabStop = false;
        // 
        // pointsTeam1
        // 
        this.pointsTeam1.BackColor = System.Drawing.Color.Transparent;
        this.pointsTeam1.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsTeam1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsTeam1.Location = new System.Drawing.Point(334, 58);
        this.pointsTeam1.Name = StringLookup.Get(661711845);
        this.pointsTeam1.Size = new System.Drawing.Size(119, 17);
        this.pointsTeam1.TabIndex = 711;
        // 
        // pointsValue5
        // 
        this.pointsValue5.BackColor = System.Drawing.Color.Transparent;
        this.pointsValue5.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsValue5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsValue5.Location = new System.Drawing.Point(456, 163);
        this.pointsValue5.Name = StringLookup.Get(661711851);
        this.pointsValue5.Size = new System.Drawing.Size(50, 20);
        this.pointsValue5.TabIndex = 720;
        this.pointsValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pointsValue4
        // 
        this.pointsValue4.BackColor = System.Drawing.Color.Transparent;
        this.pointsValue4.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsValue4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsValue4.Location = new System.Drawing.Point(456, 136);
        this.pointsValue4.Name = StringLookup.Get(661711812);
        this.pointsValue4.Size = new System.Drawing.Size(50, 20);
        this.pointsValue4.TabIndex = 719;
        this.pointsValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pointsValue3
        // 
        this.pointsValue3.BackColor = System.Drawing.Color.Transparent;
        this.pointsValue3.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsValue3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsValue3.Location = new System.Drawing.Point(456, 109);
        this.pointsValue3.Name = StringLookup.Get(661711829);
        this.pointsValue3.Size = new System.Drawing.Size(50, 20);
        this.pointsValue3.TabIndex = 718;
        this.pointsValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pointsValue2
        // 
        this.pointsValue2.BackColor = System.Drawing.Color.Transparent;
        this.pointsValue2.Font = new System.Drawing.Font(StringLookup.Get(661700896), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsValue2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsValue2.Location = new System.Drawing.Point(456, 82);
        this.pointsValue2.Name = StringLookup.Get(661711782);
        this.pointsValue2.Size = new System.Drawing.Size(50, 20);
        this.pointsValue2.TabIndex = 717;
        this.pointsValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pointsValue1
        // 
        this.pointsValue1.BackColor = System.Drawing.Color.Transparent;
        this.pointsValue1.Font = new System.Drawing.Font(StringLookup.Get(661700896), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsValue1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsValue1.Location = new System.Drawing.Point(456, 55);
        this.pointsValue1.Name = StringLookup.Get(661711799);
        this.pointsValue1.Size = new System.Drawing.Size(50, 20);
        this.pointsValue1.TabIndex = 716;
        this.pointsValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pointsTeam5
        // 
        this.pointsTeam5.BackColor = System.Drawing.Color.Transparent;
        this.pointsTeam5.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsTeam5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsTeam5.Location = new System.Drawing.Point(334, 166);
        this.pointsTeam5.Name = StringLookup.Get(661711744);
        this.pointsTeam5.Size = new System.Drawing.Size(119, 17);
        this.pointsTeam5.TabIndex = 715;
        // 
        // pointsTeam4
        // 
        this.pointsTeam4.BackColor = System.Drawing.Color.Transparent;
        this.pointsTeam4.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsTeam4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsTeam4.Location = new System.Drawing.Point(334, 139);
        this.pointsTeam4.Name = StringLookup.Get(661711766);
        this.pointsTeam4.Size = new System.Drawing.Size(119, 17);
        this.pointsTeam4.TabIndex = 714;
        // 
        // pointsTeam2
        // 
        this.pointsTeam2.BackColor = System.Drawing.Color.Transparent;
        this.pointsTeam2.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsTeam2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsTeam2.Location = new System.Drawing.Point(334, 85);
        this.pointsTeam2.Name = StringLookup.Get(661711716);
        this.pointsTeam2.Size = new System.Drawing.Size(119, 17);
        this.pointsTeam2.TabIndex = 712;
        // 
        // pointsTeam3
        // 
        this.pointsTeam3.BackColor = System.Drawing.Color.Transparent;
        this.pointsTeam3.Font = new System.Drawing.Font(StringLookup.Get(661700896), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.pointsTeam3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.pointsTeam3.Location = new System.Drawing.Point(334, 112);
        this.pointsTeam3.Name = StringLookup.Get(661711722);
        this.pointsTeam3.Size = new System.Drawing.Size(119, 17);
        this.pointsTeam3.TabIndex = 713;
        // 
        // sortIndicator
        // 
        this.sortIndicator.BackColor = System.Drawing.Color.Transparent;
        this.sortIndicator.Image = ((System.Drawing.Image) (resources.GetObject(StringLookup.Get(661701137))));
        this.sortIndicator.Location = new System.Drawing.Point(14, 71);
        this.sortIndicator.Name = StringLookup.Get(661701102);
        this.sortIndicator.Size = new System.Drawing.Size(22, 22);
        this.sortIndicator.SizeMode = PictureBoxSizeMode.CenterImage;
        this.sortIndicator.TabIndex = 755;
        this.sortIndicator.TabStop = false;
        // 
        // LeadersPanel
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.Black;
        this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject(StringLookup.Get(661701874))));
        this.Controls.Add(this.sortIndicator);
        this.Controls.Add(this.rushingLogo);
        this.Controls.Add(this.rushingTeam1);
        this.Controls.Add(this.rushingTeam2);
        this.Controls.Add(this.rushingTeam3);
        this.Controls.Add(this.rushingTeam4);
        this.Controls.Add(this.rushingTeam5);
        this.Controls.Add(this.rushingValue1);
        this.Controls.Add(this.rushingValue2);
        this.Controls.Add(this.rushingValue3);
        this.Controls.Add(this.rushingValue4);
        this.Controls.Add(this.rushingValue5);
        this.Controls.Add(this.passingLogo);
        this.Controls.Add(this.passingTeam1);
        this.Controls.Add(this.passingTeam2);
        this.Controls.Add(this.passingTeam3);
        this.Controls.Add(this.passingTeam4);
        this.Controls.Add(this.passingTeam5);
        this.Controls.Add(this.passingValue1);
        this.Controls.Add(this.passingValue2);
        this.Controls.Add(this.passingValue3);
        this.Controls.Add(this.passingValue4);
        this.Controls.Add(this.passingValue5);
        this.Controls.Add(this.yardsLogo);
        this.Controls.Add(this.yardsTeam1);
        this.Controls.Add(this.yardsTeam2);
        this.Controls.Add(this.yardsTeam3);
        this.Controls.Add(this.yardsTeam4);
        this.Controls.Add(this.yardsTeam5);
        this.Controls.Add(this.yardsValue1);
        this.Controls.Add(this.yardsValue2);
        this.Controls.Add(this.yardsValue3);
        this.Controls.Add(this.yardsValue4);
        this.Controls.Add(this.yardsValue5);
        this.Controls.Add(this.pointsLogo);
        this.Controls.Add(this.pointsTeam1);
        this.Controls.Add(this.pointsValue5);
        this.Controls.Add(this.pointsValue4);
        this.Controls.Add(this.pointsValue3);
        this.Controls.Add(this.pointsValue2);
        this.Controls.Add(this.pointsValue1);
        this.Controls.Add(this.pointsTeam5);
        this.Controls.Add(this.pointsTeam4);
        this.Controls.Add(this.pointsTeam2);
        this.Controls.Add(this.pointsTeam3);
        this.Controls.Add(this.defenseOption);
        this.Controls.Add(this.offenseOption);
        this.DoubleBuffered = true;
        this.Name = StringLookup.Get(661711736);
        this.Size = new System.Drawing.Size(1270, 200);
        this.Load += new System.EventHandler((a, b) =>
        {
            selectedView = StringLookup.Get(661701652);
            RefreshLeaders();
        });
        ((ISupportInitialize) (this.rushingLogo)).EndInit();
        ((ISupportInitialize) (this.passingLogo)).EndInit();
        ((ISupportInitialize) (this.yardsLogo)).EndInit();
        ((ISupportInitialize) (this.pointsLogo)).EndInit();
        ((ISupportInitialize) (this.sortIndicator)).EndInit();
        this.ResumeLayout(false);
    }
}
