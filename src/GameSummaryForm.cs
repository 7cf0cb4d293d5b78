using System.Drawing;
using System.Windows.Forms;
using PFS;

/// <summary>
/// Shows one played game in a dialog through the same summary control the week view uses (score,
/// leaders, box score and replay links). Callers set their own title, and clear the controls
/// before disposing.
/// </summary>
public sealed class GameSummaryForm : DraggableForm
{
    public GameSummaryForm(Game game)
    {
        GameSummaryControl summary = new GameSummaryControl(game);
        summary.Location = new Point(0, 0);
        ClientSize = summary.Size;
        Controls.Add(summary);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = game.AwayTeam.Mascot + " @ " + game.HomeTeam.Mascot;
    }
}
