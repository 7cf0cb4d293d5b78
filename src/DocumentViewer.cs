/*
 * Hosts a docked browser showing HTML from SessionState.CurrentLeague.FormatTeamRosters for the
 * constructor's document kind. The HTML is rebuilt at construction and each time the control
 * becomes enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static PFS.Enums;

public sealed class DocumentViewer : UserControl
{
    private IContainer components;
    private NavigationBrowser browser;
    /// <summary>
    /// Passed to FormatTeamRosters on every refresh and set only in the constructor.
    /// </summary>
    private int documentKind;

    public DocumentViewer(int documentKind)
    {
        InitializeComponent();
        this.documentKind = documentKind;
        // This call must come after InitializeComponent, because RefreshDocument writes to
        // browser.
        RefreshDocument();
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
        browser = new NavigationBrowser(components);
        this.SuspendLayout();
        browser.Dock = DockStyle.Fill;
        browser.SetPendingHtml(null);
        browser.IsWebBrowserContextMenuEnabled = true;
        browser.Location = new Point(0, 0);
        browser.MinimumSize = new Size(20, 20);
        browser.Name = StringTable.efe(805506241);
        browser.ScriptErrorsSuppressed = true;
        browser.Size = new Size(888, 759);
        browser.TabIndex = 0;
        browser.WebBrowserShortcutsEnabled = false;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.WhiteSmoke;
        this.Controls.Add(browser);
        this.Name = StringTable.efe(805485408);
        this.Size = new Size(888, 759);
        this.EnabledChanged += HandleEnabledChanged;
        this.ResumeLayout(false);
    }

    public void RefreshDocument()
    {
        browser.DocumentText = SessionState.CurrentLeague.FormatTeamRosters(default(HtmlFormat), true, documentKind);
    }

    private void HandleEnabledChanged(object sender, EventArgs e)
    {
        // Only re-enabling rebuilds the HTML, so disabling leaves the last text in view.
        if (this.Enabled)
        {
            RefreshDocument();
        }
    }
}
