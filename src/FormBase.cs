using System.Windows.Forms;

/// <summary>The base of the program's screens: a control that a window hosts.</summary>
public class FormBase : UserControl
{
}
