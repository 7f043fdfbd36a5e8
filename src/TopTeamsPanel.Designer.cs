using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using FootballSim;
using FootballSim.Enums;
using System.Drawing.Imaging;
using Ionic.Zip;

public partial class TopTeamsPanel : FormBase
{
    private readonly EventHandler[] teamClickHandlers = new EventHandler[25];

    public void PopulateTopTeams()
    {
        if (GameContext.League == null)
        {
            return;
        }

        SuspendLayout();

        List<Team> teams = GameContext.League.Teams.OrderByDescending(a => a.PowerRanking).Take(25).ToList();

        for (int i = 0; i < 25; i++)
        {
            Label lbl = (Label)Controls[StringLookup.Get(661708447) + (i + 1).ToString()];
            PictureBox img = (PictureBox)Controls[StringLookup.Get(661711523) + (i + 1).ToString()];
            Team t = teams[i];
            img.Image = t.TeamLogo_Small;
            lbl.Text = t.TeamNameWithRecord;

            Font oldFont = lbl.Font;
            if (!t.CPURun)
            {
                lbl.Font = new Font(lbl.Font, FontStyle.Bold);
            }
            else
            {
                lbl.Font = new Font(lbl.Font, FontStyle.Regular);
            }
            oldFont.Dispose();
            img.Cursor = Cursors.Hand;
            lbl.Cursor = Cursors.Hand;

            if (teamClickHandlers[i] != null)
            {
                img.Click -= teamClickHandlers[i];
                lbl.Click -= teamClickHandlers[i];
            }
            teamClickHandlers[i] = (a, c) => ClickingTeam(a, c, t.TeamID);
            img.Click += teamClickHandlers[i];
            lbl.Click += teamClickHandlers[i];
        }
        ResumeLayout();
    }

    private void ClickingTeam(object a, object c, int teamid)
    {
        if (GameContext.League.LeagueType != LeagueType.Career)
        {
            GameContext.MainWindow.SimulateCPUWeek();
        }

        GameContext.MainWindow.SelectTeam(teamid);

        if (GameContext.TeamButton != null)
        {
            GameContext.TeamButton.PerformClick();
        }
    }

    private void pb_twitter_Click(object sender, EventArgs e)
    {
        Process.Start(StringLookup.Get(661711457));
    }

    private void pb_facebook_Click(object sender, EventArgs e)
    {
        Process.Start(StringLookup.Get(661711440));
    }

    private void pb_download_Click(object sender, EventArgs e)
    {
        Process.Start(StringLookup.Get(661711373));
    }

    public void RefreshTeams()
    {
        PopulateTopTeams();
    }

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopTeamsPanel));
        this.lblWebLink = new Label();
        this.lblTwitter = new Label();
        this.lblFacebook = new Label();
        this.lblDownload = new Label();
        this.lblTeam1 = new Label();
        this.picTeam1 = new PictureBox();
        this.lblRank1 = new Label();
        this.picTeam2 = new PictureBox();
        this.picTeam3 = new PictureBox();
        this.picTeam4 = new PictureBox();
        this.picTeam5 = new PictureBox();
        this.picTeam6 = new PictureBox();
        this.picTeam7 = new PictureBox();
        this.picTeam8 = new PictureBox();
        this.picTeam9 = new PictureBox();
        this.picTeam10 = new PictureBox();
        this.picTeam11 = new PictureBox();
        this.picTeam12 = new PictureBox();
        this.picTeam13 = new PictureBox();
        this.picTeam14 = new PictureBox();
        this.picTeam15 = new PictureBox();
        this.picTeam16 = new PictureBox();
        this.picTeam17 = new PictureBox();
        this.picTeam18 = new PictureBox();
        this.picTeam19 = new PictureBox();
        this.picTeam20 = new PictureBox();
        this.picTeam21 = new PictureBox();
        this.picTeam22 = new PictureBox();
        this.picTeam23 = new PictureBox();
        this.picTeam24 = new PictureBox();
        this.picTeam25 = new PictureBox();
        this.lblRank2 = new Label();
        this.lblRank3 = new Label();
        this.lblRank4 = new Label();
        this.lblRank5 = new Label();
        this.lblRank6 = new Label();
        this.lblRank7 = new Label();
        this.lblRank8 = new Label();
        this.lblRank9 = new Label();
        this.lblRank10 = new Label();
        this.lblRank11 = new Label();
        this.lblRank12 = new Label();
        this.lblRank13 = new Label();
        this.lblRank14 = new Label();
        this.lblRank15 = new Label();
        this.lblRank16 = new Label();
        this.lblRank17 = new Label();
        this.lblRank18 = new Label();
        this.lblRank19 = new Label();
        this.lblRank20 = new Label();
        this.lblRank21 = new Label();
        this.lblRank22 = new Label();
        this.lblRank23 = new Label();
        this.lblRank24 = new Label();
        this.lblRank25 = new Label();
        this.lblTeam2 = new Label();
        this.lblTeam3 = new Label();
        this.lblTeam4 = new Label();
        this.lblTeam5 = new Label();
        this.lblTeam6 = new Label();
        this.lblTeam7 = new Label();
        this.lblTeam8 = new Label();
        this.lblTeam9 = new Label();
        this.lblTeam10 = new Label();
        this.lblTeam11 = new Label();
        this.lblTeam12 = new Label();
        this.lblTeam13 = new Label();
        this.lblTeam14 = new Label();
        this.lblTeam15 = new Label();
        this.lblTeam16 = new Label();
        this.lblTeam17 = new Label();
        this.lblTeam18 = new Label();
        this.lblTeam19 = new Label();
        this.lblTeam20 = new Label();
        this.lblTeam21 = new Label();
        this.lblTeam22 = new Label();
        this.lblTeam23 = new Label();
        this.lblTeam24 = new Label();
        this.lblTeam25 = new Label();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam7)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam8)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam9)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam10)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam11)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam12)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam13)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam14)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam15)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam16)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam17)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam18)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam19)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam20)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam21)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam22)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam23)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam24)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam25)).BeginInit();
        this.SuspendLayout();

        this.lblWebLink.BackColor = Color.Transparent;
        this.lblWebLink.Location = new Point(93, 24);
        this.lblWebLink.Name = StringLookup.Get(661701978);
        this.lblWebLink.Size = new Size(16, 19);
        this.lblWebLink.TabIndex = 0;
        this.lblWebLink.Click += (sender, e) => Process.Start(StringLookup.Get(661711548));

        this.lblTwitter.BackColor = Color.Transparent;
        this.lblTwitter.Location = new Point(119, 24);
        this.lblTwitter.Name = StringLookup.Get(661701931);
        this.lblTwitter.Size = new Size(16, 19);
        this.lblTwitter.TabIndex = 1;
        this.lblTwitter.Click += new EventHandler(this.pb_twitter_Click);

        this.lblFacebook.BackColor = Color.Transparent;
        this.lblFacebook.Location = new Point(147, 24);
        this.lblFacebook.Name = StringLookup.Get(661711299);
        this.lblFacebook.Size = new Size(16, 19);
        this.lblFacebook.TabIndex = 2;
        this.lblFacebook.Click += new EventHandler(this.pb_facebook_Click);

        this.lblDownload.BackColor = Color.Transparent;
        this.lblDownload.Location = new Point(176, 25);
        this.lblDownload.Name = StringLookup.Get(661711326);
        this.lblDownload.Size = new Size(16, 19);
        this.lblDownload.TabIndex = 3;
        this.lblDownload.Click += new EventHandler(this.pb_download_Click);

        SetupTeamLabel(this.lblTeam1, 60, 661711279, 4);
        SetupTeamPicture(this.picTeam1, 58, 661711235, 5);
        SetupRankLabel(this.lblRank1, 60, 661711261, 16, 6, 661711212);
        SetupTeamPicture(this.picTeam2, 78, 661711221, 7);
        SetupTeamPicture(this.picTeam3, 98, 661711175, 8);
        SetupTeamPicture(this.picTeam4, 118, 661711185, 9);
        SetupTeamPicture(this.picTeam5, 138, 661711139, 10);
        SetupTeamPicture(this.picTeam6, 158, 661711165, 11);
        SetupTeamPicture(this.picTeam7, 178, 661711119, 12);
        SetupTeamPicture(this.picTeam8, 198, 661711129, 13);
        SetupTeamPicture(this.picTeam9, 218, 661711083, 14);
        SetupTeamPicture(this.picTeam10, 238, 661711045, 15);
        SetupTeamPicture(this.picTeam11, 258, 661711056, 16);
        SetupTeamPicture(this.picTeam12, 278, 661711011, 17);
        SetupTeamPicture(this.picTeam13, 298, 661711038, 18);
        SetupTeamPicture(this.picTeam14, 318, 661710985, 19);
        SetupTeamPicture(this.picTeam15, 338, 661710948, 20);
        SetupTeamPicture(this.picTeam16, 358, 661710967, 21);
        SetupTeamPicture(this.picTeam17, 378, 661710914, 22);
        SetupTeamPicture(this.picTeam18, 398, 661710941, 23);
        SetupTeamPicture(this.picTeam19, 418, 661710888, 24);
        SetupTeamPicture(this.picTeam20, 438, 661710907, 25);
        SetupTeamPicture(this.picTeam21, 458, 661710870, 26);
        SetupTeamPicture(this.picTeam22, 478, 661714913, 27);
        SetupTeamPicture(this.picTeam23, 498, 661714940, 28);
        SetupTeamPicture(this.picTeam24, 518, 661714895, 29);
        SetupTeamPicture(this.picTeam25, 538, 661714906, 30);
        SetupRankLabel(this.lblRank2, 79, 661702754, 16, 31, 661714869);
        SetupRankLabel(this.lblRank3, 99, 661714878, 16, 32, 661714819);
        SetupRankLabel(this.lblRank4, 119, 661714836, 16, 33, 661714841);
        SetupRankLabel(this.lblRank5, 139, 661714786, 16, 34, 661714807);
        SetupRankLabel(this.lblRank6, 159, 661714808, 16, 35, 661714765);
        SetupRankLabel(this.lblRank7, 180, 661714774, 16, 36, 661714779);
        SetupRankLabel(this.lblRank8, 200, 661714732, 16, 37, 661714737);
        SetupRankLabel(this.lblRank9, 220, 661714746, 16, 38, 661714703);
        SetupRankLabel(this.lblRank10, 240, 661714704, 22, 39, 661714661);
        SetupRankLabel(this.lblRank11, 259, 661714671, 22, 40, 661714685);
        SetupRankLabel(this.lblRank12, 280, 661714631, 22, 41, 661714645);
        SetupRankLabel(this.lblRank13, 300, 661714655, 22, 42, 661714605);
        SetupRankLabel(this.lblRank14, 320, 661714615, 22, 43, 661714565);
        SetupRankLabel(this.lblRank15, 340, 661714575, 22, 44, 661714589);
        SetupRankLabel(this.lblRank16, 359, 661714535, 22, 45, 661714549);
        SetupRankLabel(this.lblRank17, 380, 661714559, 22, 46, 661714509);
        SetupRankLabel(this.lblRank18, 400, 661714519, 22, 47, 661714469);
        SetupRankLabel(this.lblRank19, 420, 661714479, 22, 48, 661714493);
        SetupRankLabel(this.lblRank20, 439, 661714439, 22, 49, 661714453);
        SetupRankLabel(this.lblRank21, 459, 661714463, 22, 50, 661714413);
        SetupRankLabel(this.lblRank22, 480, 661714423, 22, 51, 661714373);
        SetupRankLabel(this.lblRank23, 500, 661714383, 22, 52, 661714397);
        SetupRankLabel(this.lblRank24, 519, 661714343, 22, 53, 661714357);
        SetupRankLabel(this.lblRank25, 539, 661714367, 22, 54, 661714317);
        SetupTeamLabel(this.lblTeam2, 79, 661708397, 55);
        SetupTeamLabel(this.lblTeam3, 99, 661714327, 56);
        SetupTeamLabel(this.lblTeam4, 119, 661714278, 57);
        SetupTeamLabel(this.lblTeam5, 139, 661714293, 58);
        SetupTeamLabel(this.lblTeam6, 159, 661714244, 59);
        SetupTeamLabel(this.lblTeam7, 180, 661714251, 60);
        SetupTeamLabel(this.lblTeam8, 200, 661714266, 61);
        SetupTeamLabel(this.lblTeam9, 220, 661714217, 62);
        SetupTeamLabel(this.lblTeam10, 240, 661714232, 63);
        SetupTeamLabel(this.lblTeam11, 259, 661714184, 64);
        SetupTeamLabel(this.lblTeam12, 280, 661714200, 65);
        SetupTeamLabel(this.lblTeam13, 300, 661714152, 66);
        SetupTeamLabel(this.lblTeam14, 320, 661714168, 67);
        SetupTeamLabel(this.lblTeam15, 340, 661714120, 68);
        SetupTeamLabel(this.lblTeam16, 359, 661714136, 69);
        SetupTeamLabel(this.lblTeam17, 380, 661714088, 70);
        SetupTeamLabel(this.lblTeam18, 400, 661714104, 71);
        SetupTeamLabel(this.lblTeam19, 420, 661714056, 72);
        SetupTeamLabel(this.lblTeam20, 439, 661714072, 73);
        SetupTeamLabel(this.lblTeam21, 459, 661714024, 74);
        SetupTeamLabel(this.lblTeam22, 480, 661714040, 75);
        SetupTeamLabel(this.lblTeam23, 500, 661713992, 76);
        SetupTeamLabel(this.lblTeam24, 519, 661714008, 77);
        SetupTeamLabel(this.lblTeam25, 539, 661713960, 78);

        this.AutoScaleMode = AutoScaleMode.None;
        this.BackColor = Color.Black;
        this.BackgroundImage = ((Image)(resources.GetObject(StringLookup.Get(661701874))));
        this.Controls.Add(this.lblTeam25);
        this.Controls.Add(this.lblTeam24);
        this.Controls.Add(this.lblTeam23);
        this.Controls.Add(this.lblTeam22);
        this.Controls.Add(this.lblTeam21);
        this.Controls.Add(this.lblTeam20);
        this.Controls.Add(this.lblTeam19);
        this.Controls.Add(this.lblTeam18);
        this.Controls.Add(this.lblTeam17);
        this.Controls.Add(this.lblTeam16);
        this.Controls.Add(this.lblTeam15);
        this.Controls.Add(this.lblTeam14);
        this.Controls.Add(this.lblTeam13);
        this.Controls.Add(this.lblTeam12);
        this.Controls.Add(this.lblTeam11);
        this.Controls.Add(this.lblTeam10);
        this.Controls.Add(this.lblTeam9);
        this.Controls.Add(this.lblTeam8);
        this.Controls.Add(this.lblTeam7);
        this.Controls.Add(this.lblTeam6);
        this.Controls.Add(this.lblTeam5);
        this.Controls.Add(this.lblTeam4);
        this.Controls.Add(this.lblTeam3);
        this.Controls.Add(this.lblTeam2);
        this.Controls.Add(this.lblRank25);
        this.Controls.Add(this.lblRank24);
        this.Controls.Add(this.lblRank23);
        this.Controls.Add(this.lblRank22);
        this.Controls.Add(this.lblRank21);
        this.Controls.Add(this.lblRank20);
        this.Controls.Add(this.lblRank19);
        this.Controls.Add(this.lblRank18);
        this.Controls.Add(this.lblRank17);
        this.Controls.Add(this.lblRank16);
        this.Controls.Add(this.lblRank15);
        this.Controls.Add(this.lblRank14);
        this.Controls.Add(this.lblRank13);
        this.Controls.Add(this.lblRank12);
        this.Controls.Add(this.lblRank11);
        this.Controls.Add(this.lblRank10);
        this.Controls.Add(this.lblRank9);
        this.Controls.Add(this.lblRank8);
        this.Controls.Add(this.lblRank7);
        this.Controls.Add(this.lblRank6);
        this.Controls.Add(this.lblRank5);
        this.Controls.Add(this.lblRank4);
        this.Controls.Add(this.lblRank3);
        this.Controls.Add(this.lblRank2);
        this.Controls.Add(this.picTeam25);
        this.Controls.Add(this.picTeam24);
        this.Controls.Add(this.picTeam23);
        this.Controls.Add(this.picTeam22);
        this.Controls.Add(this.picTeam21);
        this.Controls.Add(this.picTeam20);
        this.Controls.Add(this.picTeam19);
        this.Controls.Add(this.picTeam18);
        this.Controls.Add(this.picTeam17);
        this.Controls.Add(this.picTeam16);
        this.Controls.Add(this.picTeam15);
        this.Controls.Add(this.picTeam14);
        this.Controls.Add(this.picTeam13);
        this.Controls.Add(this.picTeam12);
        this.Controls.Add(this.picTeam11);
        this.Controls.Add(this.picTeam10);
        this.Controls.Add(this.picTeam9);
        this.Controls.Add(this.picTeam8);
        this.Controls.Add(this.picTeam7);
        this.Controls.Add(this.picTeam6);
        this.Controls.Add(this.picTeam5);
        this.Controls.Add(this.picTeam4);
        this.Controls.Add(this.picTeam3);
        this.Controls.Add(this.picTeam2);
        this.Controls.Add(this.lblRank1);
        this.Controls.Add(this.picTeam1);
        this.Controls.Add(this.lblTeam1);
        this.Controls.Add(this.lblDownload);
        this.Controls.Add(this.lblFacebook);
        this.Controls.Add(this.lblTwitter);
        this.Controls.Add(this.lblWebLink);
        this.DoubleBuffered = true;
        this.Name = StringLookup.Get(661713976);
        this.Size = new Size(300, 600);
        this.Load += (sender, e) => PopulateTopTeams();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam7)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam8)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam9)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam10)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam11)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam12)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam13)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam14)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam15)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam16)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam17)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam18)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam19)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam20)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam21)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam22)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam23)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam24)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picTeam25)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private static void SetupTeamLabel(Label label, int top, int nameId, int tabIndex)
    {
        label.AutoSize = true;
        label.BackColor = Color.Transparent;
        label.Font = new Font(StringLookup.Get(661700896), 8.25F);
        label.Location = new Point(67, top);
        label.Name = StringLookup.Get(nameId);
        label.Size = new Size(44, 15);
        label.TabIndex = tabIndex;
        label.Text = StringLookup.Get(661711294);
    }

    private static void SetupRankLabel(Label label, int top, int nameId, int width, int tabIndex, int textId)
    {
        label.AutoSize = true;
        label.BackColor = Color.Transparent;
        label.Font = new Font(StringLookup.Get(661700896), 8.25F);
        label.Location = new Point(6, top);
        label.Name = StringLookup.Get(nameId);
        label.Size = new Size(width, 15);
        label.TabIndex = tabIndex;
        label.Text = StringLookup.Get(textId);
    }

    private static void SetupTeamPicture(PictureBox picture, int top, int nameId, int tabIndex)
    {
        picture.BackColor = Color.Transparent;
        picture.Location = new Point(36, top);
        picture.Margin = new Padding(1);
        picture.Name = StringLookup.Get(nameId);
        picture.Size = new Size(18, 18);
        picture.SizeMode = PictureBoxSizeMode.StretchImage;
        picture.TabIndex = tabIndex;
        picture.TabStop = false;
    }

    private Label lblWebLink;
    private Label lblTwitter;
    private Label lblFacebook;
    private Label lblDownload;
    private Label lblTeam1;
    private PictureBox picTeam1;
    private Label lblRank1;
    private PictureBox picTeam2;
    private PictureBox picTeam3;
    private PictureBox picTeam4;
    private PictureBox picTeam5;
    private PictureBox picTeam6;
    private PictureBox picTeam7;
    private PictureBox picTeam8;
    private PictureBox picTeam9;
    private PictureBox picTeam10;
    private PictureBox picTeam11;
    private PictureBox picTeam12;
    private PictureBox picTeam13;
    private PictureBox picTeam14;
    private PictureBox picTeam15;
    private PictureBox picTeam16;
    private PictureBox picTeam17;
    private PictureBox picTeam18;
    private PictureBox picTeam19;
    private PictureBox picTeam20;
    private PictureBox picTeam21;
    private PictureBox picTeam22;
    private PictureBox picTeam23;
    private PictureBox picTeam24;
    private PictureBox picTeam25;
    private Label lblRank2;
    private Label lblRank3;
    private Label lblRank4;
    private Label lblRank5;
    private Label lblRank6;
    private Label lblRank7;
    private Label lblRank8;
    private Label lblRank9;
    private Label lblRank10;
    private Label lblRank11;
    private Label lblRank12;
    private Label lblRank13;
    private Label lblRank14;
    private Label lblRank15;
    private Label lblRank16;
    private Label lblRank17;
    private Label lblRank18;
    private Label lblRank19;
    private Label lblRank20;
    private Label lblRank21;
    private Label lblRank22;
    private Label lblRank23;
    private Label lblRank24;
    private Label lblRank25;
    private Label lblTeam2;
    private Label lblTeam3;
    private Label lblTeam4;
    private Label lblTeam5;
    private Label lblTeam6;
    private Label lblTeam7;
    private Label lblTeam8;
    private Label lblTeam9;
    private Label lblTeam10;
    private Label lblTeam11;
    private Label lblTeam12;
    private Label lblTeam13;
    private Label lblTeam14;
    private Label lblTeam15;
    private Label lblTeam16;
    private Label lblTeam17;
    private Label lblTeam18;
    private Label lblTeam19;
    private Label lblTeam20;
    private Label lblTeam21;
    private Label lblTeam22;
    private Label lblTeam23;
    private Label lblTeam24;
    private Label lblTeam25;
}
