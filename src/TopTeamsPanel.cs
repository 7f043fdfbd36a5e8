/*
 * Builds the panel, whose team rows fill when Load fires.
 */
using System.Windows.Forms;

public sealed partial class TopTeamsPanel : FormBase
{
    public TopTeamsPanel()
    {
        // Creates the named controls that PopulateTopTeams looks up.
        InitializeComponent();
    }
}
