using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The property setters ignore the value they are given, so the link colour always comes from the
/// theme and visited tracking stays off.
/// </summary>
public sealed class PlayerLinkColumn : DataGridViewLinkColumn
{
    public PlayerLinkColumn()
    {
        IsTrackingVisited = false;
        HighlightColor = GameDataUtilities.GetThemeColor(StringTable.Get(805524199), Color.Blue);
    }

    public Color HighlightColor
    {
        get
        {
            return GameDataUtilities.GetThemeColor(StringTable.Get(805524199), Color.Blue);
        }
        set
        {
            // Whatever value is passed in, LinkColor is set to the theme colour, falling back to
            // blue.
            // Set on the cell template: under Mono the column's own setter throws until the column joins a grid.
            ((DataGridViewLinkCell)CellTemplate).LinkColor = GameDataUtilities.GetThemeColor(StringTable.Get(805524199), Color.Blue);
        }
    }

    public bool IsTrackingVisited
    {
        get
        {
            return false;
        }
        set
        {
            ((DataGridViewLinkCell)CellTemplate).TrackVisitedState = false;
        }
    }
}
