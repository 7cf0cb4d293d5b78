/*
 * Fills the control with a browser that shows the current league's leaders report as HTML. The
 * report is built in the constructor and rebuilt whenever the control becomes enabled, so a league
 * must already be loaded in SessionState.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static PFS.Enums;

public sealed class GameSummaryPanel : UserControl
{
    private IContainer components;
    private NavigationBrowser _dataViewer;

    public GameSummaryPanel()
    {
        InitializeComponent();
        RefreshSummary();
    }

    public void RefreshSummary()
    {
        _dataViewer.DocumentText = SessionState.CurrentLeague.BuildLeadersReport(HtmlFormat.Internal, false);
    }

    private void GameSummaryPanel_EnabledChanged(object sender, EventArgs e)
    {
        // Only the change to enabled rebuilds the report; disabling it leaves the old page in
        // place.
        if (Enabled)
        {
            RefreshSummary();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        _dataViewer = new NavigationBrowser(components);
        SuspendLayout();

        _dataViewer.Dock = DockStyle.Fill;
        _dataViewer.IsWebBrowserContextMenuEnabled = true;
        _dataViewer.Location = new Point(0, 0);
        _dataViewer.MinimumSize = new Size(20, 20);
        _dataViewer.Name = StringTable.Get(805506241);
        _dataViewer.ScriptErrorsSuppressed = true;
        _dataViewer.Size = new Size(888, 759);
        _dataViewer.TabIndex = 0;
        _dataViewer.WebBrowserShortcutsEnabled = false;

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.WhiteSmoke;
        Controls.Add(_dataViewer);
        Name = StringTable.Get(805506102);
        Size = new Size(888, 759);
        EnabledChanged += GameSummaryPanel_EnabledChanged;
        ResumeLayout(false);
    }
}
