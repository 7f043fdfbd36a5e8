using System.Linq;
using System.Windows.Forms;
using FootballSim;

/// <summary>The player's card: his picture and what is known of him.</summary>
public class PlayerDetailDialog : Form
{
    private readonly Label traits;

    /// <summary>Shows the player with that id, a recruit or a league player, of the league given (null: the open league).</summary>
    public PlayerDetailDialog(int playerId, League league)
    {
        league = league ?? GameContext.League;
        Player player = league.AllPlayers.Concat(league.RecruitingClass.Recruits ?? Enumerable.Empty<Player>()).First(a => a.PlayerID == playerId);

        Text = player.FullName;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        var card = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        card.Controls.Add(new PictureBox { Image = player.PlayerPicture ?? ImageResources.GetDefaultPlayerPicture(), Size = new System.Drawing.Size(65, 90) });
        string[] captions = { "Name", "Position", "Age", "Height", "Weight", "Home state", "Recruiting rank", "Stars" };
        object[] values = { player.FullName, player.Position, player.Age, player.HeightDisplay, player.Weight, player.HighSchool.State, player.CurrentRecruitingRank, player.StarRatingDisplay };
        for (int i = 0; i < values.Length; i++)
        {
            card.Controls.Add(new Label { Text = captions[i] + ": " + values[i], AutoSize = true });
        }
        traits = new Label { Text = "Traits: " + ActionSequenceBuilder.GetEnumValueDescription(player.PlayerTraits), AutoSize = true };
        card.Controls.Add(traits);
        Controls.Add(card);
    }

    /// <summary>Hides what only an interview reveals: the player's traits.</summary>
    public void HideInterviewDetails()
    {
        traits.Visible = false;
    }
}
