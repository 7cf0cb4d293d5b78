/*
 * Shows a game's analysis as HTML in a browser control filling a fixed tool window, with a
 * caller-supplied title.
 */
using System;
using System.Windows.Forms;

using PFS;
using static PFS.Enums;

public sealed class GameAnalysisForm : DraggableForm
{
    private NavigationBrowser browser;   
    private System.ComponentModel.IContainer components;

    private readonly string windowText;

    public GameAnalysisForm(string text, Game analysed)
    {
        InitializeComponent();

        // The title is only applied in GameAnalysisForm_Load, where it replaces the default Text
        // set in InitializeComponent.
        windowText = text;

        browser.DocumentText = analysed.GameAnalysisHTML(HtmlFormat.External);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing) { if (this.components != null) { this.components.Dispose(); } }
        base.Dispose(disposing);
        GC.SuppressFinalize(this); 
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameAnalysisForm));
        components = new System.ComponentModel.Container();
        browser = new NavigationBrowser(components);
        SuspendLayout();
        browser.Dock = DockStyle.Fill;
        browser.SetPendingHtml(null);
        browser.Location = new System.Drawing.Point(0, 0);
        browser.MinimumSize = new System.Drawing.Size(20, 20);
        browser.Name = StringTable.Get(805506075);
        browser.ScriptErrorsSuppressed = true;
        browser.Size = new System.Drawing.Size(944, 676);
        browser.TabIndex = 0;
        browser.WebBrowserShortcutsEnabled = false;
        AutoScroll = true;
        ClientSize = new System.Drawing.Size(944, 676);
        Controls.Add(browser);
        Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25F);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(805507066));
        MaximizeBox = false;
        MaximumSize = new System.Drawing.Size(1024, 768);
        MinimizeBox = false;
        MinimumSize = new System.Drawing.Size(640, 480);
        Name = StringTable.Get(805551139);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(805506966);
        Load += new System.EventHandler(GameAnalysisForm_Load);
        ResumeLayout(false);
    }

    private void GameAnalysisForm_Load(object s, EventArgs e)
    {
        Text = windowText;
    }
}
