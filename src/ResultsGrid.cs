using System.Windows.Forms;

/// <summary>The grid that shows a stats table.</summary>
public class ResultsGrid : DataGridView
{
}
