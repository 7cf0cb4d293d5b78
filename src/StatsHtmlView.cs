using System;
using System.Windows.Forms;
using static PFS.Enums;

public sealed partial class StatsHtmlView : UserControl
{
    /// <summary>
    /// Static, so every instance shares the most recently requested tree setting.
    /// </summary>
    private static bool treeVisible;

    public StatsHtmlView(bool treeVisble)
    {
        InitializeComponent();

        StatsHtmlView.treeVisible = treeVisble;
        this.ShowStats(StatsHtmlView.treeVisible);
    }

    private void ShowStats(bool showTree)
    {
        this.browser.DocumentText = showTree ? SessionState.CurrentLeague.BuildLeadersReport(HtmlFormat.Internal, true) : SessionState.CurrentLeague.BuildLeadersReport(HtmlFormat.Internal, false);
        this.browser.Focus();
    }

    /// <summary>
    /// Re-enabling rebuilds the page from the current league, so stats changed while disabled are
    /// shown.
    /// </summary>
    private void StatsHtmlView_EnabledChanged(object sender, EventArgs e)
    {
        if (this.Enabled)
        {
            this.ShowStats(StatsHtmlView.treeVisible);
        }
    }
}
