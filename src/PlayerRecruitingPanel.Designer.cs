using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class PlayerRecruitingPanel : FormBase
{

	//Form overrides dispose to clean up the component list.
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
	    if (disposing && components != null) {
	        components.Dispose();
	    }
	    base.Dispose(disposing);
	}
	public PlayerRecruitingPanel()
	{
		InitializeComponent();
		cbSCTPts.Items.AddRange(new object[] {
			StringLookup.GetString(661674984),
			StringLookup.GetString(661705296),
			StringLookup.GetString(661705251),
			StringLookup.GetString(661667931),
			StringLookup.GetString(661667875),
			StringLookup.GetString(661736394),
			StringLookup.GetString(661736402),
			StringLookup.GetString(661736410),
			StringLookup.GetString(661736354),
			StringLookup.GetString(661736362),
			StringLookup.GetString(661736370),
			StringLookup.GetString(661736379),
			StringLookup.GetString(661736332),
			StringLookup.GetString(661736341),
			StringLookup.GetString(661736350),
			StringLookup.GetString(661736295),
			StringLookup.GetString(661736296),
			StringLookup.GetString(661736305),
			StringLookup.GetString(661736314),
			StringLookup.GetString(661736259),
			StringLookup.GetString(661736276)
		});
		cbRCTPts.Items.AddRange(new object[] {
			StringLookup.GetString(661674984),
			StringLookup.GetString(661705296),
			StringLookup.GetString(661705251),
			StringLookup.GetString(661667931),
			StringLookup.GetString(661667875),
			StringLookup.GetString(661736394),
			StringLookup.GetString(661736402),
			StringLookup.GetString(661736410),
			StringLookup.GetString(661736354),
			StringLookup.GetString(661736362),
			StringLookup.GetString(661736370)
		});

		cbRCTPts.SelectedIndexChanged += (System.Object sender, System.EventArgs e) => {
		    if (isUpdating == false) {
		        int available = OwnTeam.RecruitingCenter.RecruitingPoints;
		        int requested = Convert.ToInt32(cbRCTPts.SelectedItem);
		        if (requested - Target.RctPts < available) {
		            Target.RctPts = requested;
		            RecruitingActions.RecruitPlayer(OwnTeam, Target.Player, Target.RctPts, Target.SctPts, Target.ScholarshipOffer);
		            ChangeNotifier.RefreshPlayers();
		        } else {
		            Target.RctPts += available;
		            RecruitingActions.RecruitPlayer(OwnTeam, Target.Player, Target.RctPts, Target.SctPts, Target.ScholarshipOffer);
		            ChangeNotifier.RefreshPlayers();
		        }
		    }
		    RefreshDisplay();
		};

		cbSCTPts.SelectedIndexChanged += recruiteProfile_pointsComboBox_SelectedIndexChanged;
	}

    public FootballSim.TargetPlayer Target;
    public FootballSim.Team OwnTeam;
    public RecruitingBoard ChangeNotifier;
    public bool isUpdating = false;

	private System.ComponentModel.IContainer components;
	private Label lblInjuries;
	private PictureBox pbRoster;
	private Label lblRating;
	private Label lblAge;
	private Label lblWeight;
	private Label lblHeight;
	private Label lblName;
	private Panel panelStars;
	private Label lblHomeState;
	private ComboBox cbSCTPts;
	private Label lblPoints;
	private ComboBox cbRCTPts;
	private Label lblStatus;
	private Label lblInterest;
	private Label lblPlayerCard;
	private Label lblSchOffer;
	private Label lblInterview;
	private Label lblPlayerCard_svg;
	private Label lblSchOffer_svg;
	private Label lblInterview_svg;
	private Panel panelDivider;
	private Label lblHidden;
	private CheckBox checkBox1;

	private void recruiteProfile_pointsComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
	    if (isUpdating == false) {
	        int available = OwnTeam.RecruitingCenter.ScoutingPoints + Target.SctPts;
	        int requested = Convert.ToInt32(cbSCTPts.SelectedItem);
	        if (requested <= available) {
	            RecruitingActions.RecruitPlayer(OwnTeam, Target.Player, Target.RctPts, requested, Target.ScholarshipOffer);
	            ChangeNotifier.RefreshPlayers();
	        } else {
	            isUpdating = true;
	            cbSCTPts.SelectedIndex = 0;
	            isUpdating = false;
	        }
	    }
	    RefreshDisplay();
	}

	public void RefreshDisplay()
	{
	    SuspendLayout();
	    FootballSim.Player player = Target.Player;
	    lblName.Text = string.Format(StringLookup.GetString(661776774), player.FullName, player.Position);
	    lblAge.Text = player.Age + "";
	    lblHeight.Text = player.HeightDisplay ?? string.Empty;
	    lblWeight.Text = player.Weight + "";
	    lblRating.Text = player.CurrentRecruitingRank.ToString();
	    lblInjuries.Text = ActionSequenceBuilder.GetEnumValueDescription(player.PlayerTraits) ?? string.Empty;
	    panelStars.BackgroundImage = player.StarRatingImage;
	    panelStars.BackgroundImageLayout = ImageLayout.None;
	    if (Target.Interview == FootballSim.Enums.InterviewStatus.NotScheduled)
		{
			lblInterview.Text = StringLookup.GetString(661736193);
		}
		else if (Target.Interview == FootballSim.Enums.InterviewStatus.Completed)
		{
			lblInterview.Text = StringLookup.GetString(661736244);
		}
		else
		{
			lblInterview.Text = StringLookup.GetString(661736285);
		}
	    if (Target.Interview == FootballSim.Enums.InterviewStatus.Scheduled) {
	        lblInterview.Enabled = true;
			lblInterview_svg.Enabled = true;
	    }
		if (Target.Interview != FootballSim.Enums.InterviewStatus.Completed) {
	        lblInjuries.Visible = false;
	    } else {
	        lblInjuries.Visible = true;
	    }
	    cbRCTPts.SelectedItem = Target.RctPts.ToString();
	    cbSCTPts.SelectedItem = Target.SctPts.ToString();
	    lblSchOffer.Text = Target.ScholarshipOffer ? StringLookup.GetString(661736178) : StringLookup.GetString(661736218);
	    lblSchOffer.Enabled = (OwnTeam.FreeScholarShips > 0 || Target.ScholarshipOffer) && Target.Committed == false;
	    lblSchOffer_svg.Enabled = (OwnTeam.FreeScholarShips > 0 || Target.ScholarshipOffer) && Target.Committed == false;
	    cbSCTPts.Enabled = (Target.ScoutReport == null || Target.ScoutReport.PointsUsed < 20) && Target.Committed == false;
	    lblStatus.Text = Target.Status;
	    lblPoints.Text = Target.RawRecruitingPoints.ToString();
	    lblInterest.Text = Target.Interest + "";
	    cbRCTPts.Enabled = lblInterview.Enabled = lblInterview_svg.Enabled = (Target.Committed == false);
	    if (player.PlayerPicture != null) {
	        pbRoster.Image = (Image)player.PlayerPicture;
	    }
	    lblHomeState.Text = player.HighSchool.State ?? string.Empty;
		checkBox1.Checked =  Target.Hidden; 
	    ResumeLayout();
	}
	private void lblNotes_Click(object sender, EventArgs e)
	{

	}

	private void lblDroplist_Click(object sender, EventArgs e)
	{
	}
	private void lblInterview_Click(object sender, EventArgs e)
	{
	    if (Target.Interview == FootballSim.Enums.InterviewStatus.NotScheduled) {
	        int scoutPts = OwnTeam.RecruitingCenter.ScoutingPoints;
	        if (scoutPts >= 5) {
	            RecruitingActions.ScheduleInterview(Target, OwnTeam);
	            ChangeNotifier.RefreshPlayers();
	        }
	    } else if (Target.Interview == FootballSim.Enums.InterviewStatus.Scheduled) {
	        RecruitingActions.HoldInterview(Target, OwnTeam);
	        ChangeNotifier.RefreshPlayers();
	    }
	    RefreshDisplay();
	}

	private void lblPlayerCard_svg_Click(object sender, EventArgs e)
	{
	    PlayerDetailDialog dialog = new PlayerDetailDialog(Target.PlayerID, null);
	    if (Target.Interview != FootballSim.Enums.InterviewStatus.Completed) {
	        dialog.HideInterviewDetails();
	    }
	    dialog.ShowDialog(this);
	    dialog.Dispose();
	}

	private void lblSchOffer_svg_Click(object sender, EventArgs e)
	{
	    if (Target.ScholarshipOffer) {
	        Target.ScholarshipOffer = false;
	        RecruitingActions.RecruitPlayer(OwnTeam, Target.Player, Target.RctPts, Target.SctPts, Target.ScholarshipOffer);
	        ChangeNotifier.RefreshPlayers();
	    } else if (OwnTeam.FreeScholarShips > 0) {
	        Target.ScholarshipOffer = true;
	        RecruitingActions.RecruitPlayer(OwnTeam, Target.Player, Target.RctPts, Target.SctPts, Target.ScholarshipOffer);
	        ChangeNotifier.RefreshPlayers();
	    }
	    RefreshDisplay();
	}

	private void checkBox1_CheckedChanged(object sender, EventArgs e)
	{
	    Target.Hidden = checkBox1.Checked;
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayerRecruitingPanel));
		this.lblInjuries = new System.Windows.Forms.Label();
		this.pbRoster = new System.Windows.Forms.PictureBox();
		this.lblRating = new System.Windows.Forms.Label();
		this.lblAge = new System.Windows.Forms.Label();
		this.lblWeight = new System.Windows.Forms.Label();
		this.lblHeight = new System.Windows.Forms.Label();
		this.lblName = new System.Windows.Forms.Label();
		this.panelStars = new System.Windows.Forms.Panel();
		this.cbSCTPts = new System.Windows.Forms.ComboBox();
		this.cbRCTPts = new System.Windows.Forms.ComboBox();
		this.lblStatus = new System.Windows.Forms.Label();
		this.lblInterest = new System.Windows.Forms.Label();
		this.lblPoints = new System.Windows.Forms.Label();
		this.lblHomeState = new System.Windows.Forms.Label();
		this.lblPlayerCard = new System.Windows.Forms.Label();
		this.lblSchOffer = new System.Windows.Forms.Label();
		this.lblInterview = new System.Windows.Forms.Label();
		this.lblPlayerCard_svg = new System.Windows.Forms.Label();
		this.lblSchOffer_svg = new System.Windows.Forms.Label();
		this.lblInterview_svg = new System.Windows.Forms.Label();
		this.panelDivider = new System.Windows.Forms.Panel();
		this.lblHidden = new System.Windows.Forms.Label();
		this.checkBox1 = new System.Windows.Forms.CheckBox();
		((System.ComponentModel.ISupportInitialize)(this.pbRoster)).BeginInit();
		this.SuspendLayout();
		//
		// lblInjuries
		//
		this.lblInjuries.BackColor = System.Drawing.Color.Transparent;
		this.lblInjuries.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblInjuries.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblInjuries.Location = new System.Drawing.Point(121, 63);
		this.lblInjuries.Name = StringLookup.GetString(661766043);
		this.lblInjuries.Size = new System.Drawing.Size(140, 16);
		this.lblInjuries.TabIndex = 167;
		this.lblInjuries.Text = StringLookup.GetString(661765994);
		this.lblInjuries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// pbRoster
		//
		this.pbRoster.Image = ((System.Drawing.Image)(ImageResources.GetDefaultPlayerPicture()));
		this.pbRoster.Location = new System.Drawing.Point(1, 1);
		this.pbRoster.Name = StringLookup.GetString(661711235);
		this.pbRoster.Size = new System.Drawing.Size(65, 90);
		this.pbRoster.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		this.pbRoster.TabIndex = 166;
		this.pbRoster.TabStop = false;
		//
		// lblRating
		//
		this.lblRating.AutoSize = true;
		this.lblRating.BackColor = System.Drawing.Color.Transparent;
		this.lblRating.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblRating.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblRating.Location = new System.Drawing.Point(243, 20);
		this.lblRating.Name = StringLookup.GetString(661766015);
		this.lblRating.Size = new System.Drawing.Size(24, 15);
		this.lblRating.TabIndex = 161;
		this.lblRating.Text = StringLookup.GetString(661765966);
		this.lblRating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblAge
		//
		this.lblAge.AutoSize = true;
		this.lblAge.BackColor = System.Drawing.Color.Transparent;
		this.lblAge.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblAge.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblAge.Location = new System.Drawing.Point(101, 36);
		this.lblAge.Name = StringLookup.GetString(661708702);
		this.lblAge.Size = new System.Drawing.Size(29, 15);
		this.lblAge.TabIndex = 163;
		this.lblAge.Text = StringLookup.GetString(661708640);
		this.lblAge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblWeight
		//
		this.lblWeight.AutoSize = true;
		this.lblWeight.BackColor = System.Drawing.Color.Transparent;
		this.lblWeight.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblWeight.Location = new System.Drawing.Point(209, 50);
		this.lblWeight.Name = StringLookup.GetString(661708623);
		this.lblWeight.Size = new System.Drawing.Size(46, 15);
		this.lblWeight.TabIndex = 159;
		this.lblWeight.Text = StringLookup.GetString(661715294);
		this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblHeight
		//
		this.lblHeight.AutoSize = true;
		this.lblHeight.BackColor = System.Drawing.Color.Transparent;
		this.lblHeight.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblHeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblHeight.Location = new System.Drawing.Point(207, 36);
		this.lblHeight.Name = StringLookup.GetString(661708582);
		this.lblHeight.Size = new System.Drawing.Size(44, 15);
		this.lblHeight.TabIndex = 158;
		this.lblHeight.Text = StringLookup.GetString(661766021);
		this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblName
		//
		this.lblName.BackColor = System.Drawing.Color.Transparent;
		this.lblName.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblName.Location = new System.Drawing.Point(71, 0);
		this.lblName.Name = StringLookup.GetString(661708594);
		this.lblName.Size = new System.Drawing.Size(223, 19);
		this.lblName.TabIndex = 157;
		this.lblName.Text = StringLookup.GetString(661708547);
		//
		// panelStars
		//
		this.panelStars.Location = new System.Drawing.Point(69, 17);
		this.panelStars.Name = StringLookup.GetString(661736139);
		this.panelStars.Size = new System.Drawing.Size(72, 22);
		this.panelStars.TabIndex = 168;
		//
		// cbSCTPts
		//
		this.cbSCTPts.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
		this.cbSCTPts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.cbSCTPts.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cbSCTPts.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.cbSCTPts.FormattingEnabled = true;
		this.cbSCTPts.Location = new System.Drawing.Point(111, 152);
		this.cbSCTPts.Name = StringLookup.GetString(661736155);
		this.cbSCTPts.Size = new System.Drawing.Size(45, 21);
		this.cbSCTPts.TabIndex = 159;
		//
		// cbRCTPts
		//
		this.cbRCTPts.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
		this.cbRCTPts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.cbRCTPts.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cbRCTPts.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.cbRCTPts.FormattingEnabled = true;
		this.cbRCTPts.Location = new System.Drawing.Point(113, 120);
		this.cbRCTPts.Name = StringLookup.GetString(661736113);
		this.cbRCTPts.Size = new System.Drawing.Size(45, 21);
		this.cbRCTPts.TabIndex = 159;
		//
		// lblStatus
		//
		this.lblStatus.AutoSize = true;
		this.lblStatus.BackColor = System.Drawing.Color.Transparent;
		this.lblStatus.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblStatus.Location = new System.Drawing.Point(118, 77);
		this.lblStatus.Name = StringLookup.GetString(661736077);
		this.lblStatus.Size = new System.Drawing.Size(50, 15);
		this.lblStatus.TabIndex = 158;
		this.lblStatus.Text = StringLookup.GetString(661736094);
		this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblStatus.Click += new System.EventHandler(this.lblDroplist_Click);
		//
		// lblInterest
		//
		this.lblInterest.BackColor = System.Drawing.Color.Transparent;
		this.lblInterest.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblInterest.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblInterest.Location = new System.Drawing.Point(73, 103);
		this.lblInterest.Name = StringLookup.GetString(661736045);
		this.lblInterest.Size = new System.Drawing.Size(103, 16);
		this.lblInterest.TabIndex = 158;
		this.lblInterest.Text = StringLookup.GetString(661736056);
		this.lblInterest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lblInterest.Click += new System.EventHandler(this.lblDroplist_Click);
		//
		// lblPoints
		//
		this.lblPoints.AutoSize = true;
		this.lblPoints.BackColor = System.Drawing.Color.Transparent;
		this.lblPoints.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblPoints.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblPoints.Location = new System.Drawing.Point(260, 123);
		this.lblPoints.Name = StringLookup.GetString(661736008);
		this.lblPoints.Size = new System.Drawing.Size(25, 15);
		this.lblPoints.TabIndex = 158;
		this.lblPoints.Text = StringLookup.GetString(661736027);
		this.lblPoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lblPoints.Click += new System.EventHandler(this.lblDroplist_Click);
		//
		// lblHomeState
		//
		this.lblHomeState.AutoSize = true;
		this.lblHomeState.BackColor = System.Drawing.Color.Transparent;
		this.lblHomeState.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblHomeState.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblHomeState.Location = new System.Drawing.Point(110, 50);
		this.lblHomeState.Name = StringLookup.GetString(661735981);
		this.lblHomeState.Size = new System.Drawing.Size(36, 15);
		this.lblHomeState.TabIndex = 170;
		this.lblHomeState.Text = StringLookup.GetString(661735997);
		this.lblHomeState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblPlayerCard
		//
		this.lblPlayerCard.AutoSize = true;
		this.lblPlayerCard.BackColor = System.Drawing.Color.Transparent;
		this.lblPlayerCard.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblPlayerCard.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblPlayerCard.Location = new System.Drawing.Point(24, 173);
		this.lblPlayerCard.Name = StringLookup.GetString(661735938);
		this.lblPlayerCard.Size = new System.Drawing.Size(78, 15);
		this.lblPlayerCard.TabIndex = 171;
		this.lblPlayerCard.Text = StringLookup.GetString(661735967);
		this.lblPlayerCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblSchOffer
		//
		this.lblSchOffer.AutoSize = true;
		this.lblSchOffer.BackColor = System.Drawing.Color.Transparent;
		this.lblSchOffer.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblSchOffer.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblSchOffer.Location = new System.Drawing.Point(182, 150);
		this.lblSchOffer.Name = StringLookup.GetString(661735914);
		this.lblSchOffer.Size = new System.Drawing.Size(112, 15);
		this.lblSchOffer.TabIndex = 172;
		this.lblSchOffer.Text = StringLookup.GetString(661736178);
		this.lblSchOffer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblInterview
		//
		this.lblInterview.AutoSize = true;
		this.lblInterview.BackColor = System.Drawing.Color.Transparent;
		this.lblInterview.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblInterview.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblInterview.Location = new System.Drawing.Point(182, 173);
		this.lblInterview.Name = StringLookup.GetString(661735928);
		this.lblInterview.Size = new System.Drawing.Size(109, 15);
		this.lblInterview.TabIndex = 173;
		this.lblInterview.Text = StringLookup.GetString(661736193);
		this.lblInterview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblPlayerCard_svg
		//
		this.lblPlayerCard_svg.BackColor = System.Drawing.Color.Transparent;
		this.lblPlayerCard_svg.Location = new System.Drawing.Point(3, 171);
		this.lblPlayerCard_svg.Name = StringLookup.GetString(661735883);
		this.lblPlayerCard_svg.Size = new System.Drawing.Size(20, 20);
		this.lblPlayerCard_svg.TabIndex = 174;
		this.lblPlayerCard_svg.Click += new System.EventHandler(this.lblPlayerCard_svg_Click);
		//
		// lblSchOffer_svg
		//
		this.lblSchOffer_svg.BackColor = System.Drawing.Color.Transparent;
		this.lblSchOffer_svg.Location = new System.Drawing.Point(162, 147);
		this.lblSchOffer_svg.Name = StringLookup.GetString(661735840);
		this.lblSchOffer_svg.Size = new System.Drawing.Size(20, 20);
		this.lblSchOffer_svg.TabIndex = 175;
		this.lblSchOffer_svg.Click += new System.EventHandler(this.lblSchOffer_svg_Click);
		//
		// lblInterview_svg
		//
		this.lblInterview_svg.BackColor = System.Drawing.Color.Transparent;
		this.lblInterview_svg.Location = new System.Drawing.Point(162, 171);
		this.lblInterview_svg.Name = StringLookup.GetString(661735862);
		this.lblInterview_svg.Size = new System.Drawing.Size(20, 20);
		this.lblInterview_svg.TabIndex = 176;
		this.lblInterview_svg.Click += new System.EventHandler(this.lblInterview_Click);
		//
		// panelDivider
		//
		this.panelDivider.BackColor = System.Drawing.Color.FromArgb(201, 175, 86);
		this.panelDivider.Location = new System.Drawing.Point(0, 192);
		this.panelDivider.Name = StringLookup.GetString(661687226);
		this.panelDivider.Size = new System.Drawing.Size(300, 4);
		this.panelDivider.TabIndex = 177;
		//
		// lblHidden
		//
		this.lblHidden.AutoSize = true;
		this.lblHidden.BackColor = System.Drawing.Color.Transparent;
		this.lblHidden.Font = new System.Drawing.Font(StringLookup.GetString(661700896), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblHidden.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		this.lblHidden.Location = new System.Drawing.Point(165, 104);
		this.lblHidden.Name = StringLookup.GetString(661702754);
		this.lblHidden.Size = new System.Drawing.Size(58, 15);
		this.lblHidden.TabIndex = 178;
		this.lblHidden.Text = StringLookup.GetString(661735809);
		this.lblHidden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// checkBox1
		//
		this.checkBox1.AutoSize = true;
		this.checkBox1.Location = new System.Drawing.Point(224, 106);
		this.checkBox1.Name = StringLookup.GetString(661735831);
		this.checkBox1.Size = new System.Drawing.Size(15, 14);
		this.checkBox1.TabIndex = 179;
		this.checkBox1.UseVisualStyleBackColor = true;
		this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
		//
		// PlayerRecruitingPanel
		//
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.White;
		this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.GetString(661701874))));
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.Controls.Add(this.checkBox1);
		this.Controls.Add(this.lblHidden);
		this.Controls.Add(this.panelDivider);
		this.Controls.Add(this.lblInterview_svg);
		this.Controls.Add(this.lblSchOffer_svg);
		this.Controls.Add(this.lblPlayerCard_svg);
		this.Controls.Add(this.lblInterview);
		this.Controls.Add(this.lblSchOffer);
		this.Controls.Add(this.lblPlayerCard);
		this.Controls.Add(this.cbSCTPts);
		this.Controls.Add(this.cbRCTPts);
		this.Controls.Add(this.lblStatus);
		this.Controls.Add(this.lblHomeState);
		this.Controls.Add(this.lblInterest);
		this.Controls.Add(this.lblPoints);
		this.Controls.Add(this.panelStars);
		this.Controls.Add(this.lblInjuries);
		this.Controls.Add(this.pbRoster);
		this.Controls.Add(this.lblRating);
		this.Controls.Add(this.lblAge);
		this.Controls.Add(this.lblWeight);
		this.Controls.Add(this.lblHeight);
		this.Controls.Add(this.lblName);
		this.DoubleBuffered = true;
		this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
		this.Name = StringLookup.GetString(661735776);
		this.Size = new System.Drawing.Size(300, 196);
		this.Load += new System.EventHandler(this.lblNotes_Click);
		((System.ComponentModel.ISupportInitialize)(this.pbRoster)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

}
