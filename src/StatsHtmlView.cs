/*
 * Shows the league leaders report as HTML in an embedded browser. The report is rebuilt when the
 * control is created and again each time the control becomes enabled. Each rebuild uses the tree
 * flag given to the constructor.
 */
using System;
using System.Windows.Forms;
using static PFS.Enums;

public sealed partial class StatsHtmlView : UserControl
{
    /// <summary>
    /// Per instance, so each view keeps the tree setting it was built with.
    /// </summary>
    private bool treeVisible;

    public StatsHtmlView(bool treeVisible)
    {
        InitializeComponent();

        this.treeVisible = treeVisible;
        this.ShowStats(this.treeVisible);
    }

    private void ShowStats(bool showTree)
    {
        // The flag is passed through as the report's second argument. The report is regenerated in
        // full each time, not cached.
        this.browser.DocumentText = showTree ? SessionState.CurrentLeague.BuildLeadersReport(HtmlFormat.Internal, true) : SessionState.CurrentLeague.BuildLeadersReport(HtmlFormat.Internal, false);
        this.browser.Focus();
    }

    private void StatsHtmlView_EnabledChanged(object sender, EventArgs e)
    {
        if (this.Enabled)
        {
            this.ShowStats(this.treeVisible);
        }
    }
}
