/*
 * Shows a game's play-by-play HTML in a browser docked to fill a fixed-border tool window. The
 * constructor builds the controls first, since the browser must exist before its DocumentText is
 * set, and then replaces the designer title.
 */
using System.ComponentModel;

public sealed class StatsDialog2 : DraggableForm {
    private NavigationBrowser browser;

    private IContainer components;

    public StatsDialog2(string title, PFS.Game game) {
        InitializeComponent();
        Text = title;
        browser.DocumentText = game.PlayByPlayHTML(PFS.Enums.HtmlFormat.Internal);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
        System.GC.SuppressFinalize(this);
    }

    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(StatsDialog2));
        browser = new NavigationBrowser(components);
        SuspendLayout();
        browser.Dock = System.Windows.Forms.DockStyle.Fill;
        browser.SetPendingHtml(null);
        browser.IsWebBrowserContextMenuEnabled = true;
        browser.Location = new System.Drawing.Point(0, 0);
        browser.MinimumSize = new System.Drawing.Size(20, 20);
        browser.Name = StringTable.efe(805506075);
        browser.ScriptErrorsSuppressed = true;
        browser.Size = new System.Drawing.Size(944, 676);
        browser.TabIndex = 0;
        browser.WebBrowserShortcutsEnabled = false;
        AutoScroll = true;
        base.ClientSize = new System.Drawing.Size(944, 676);
        base.Controls.Add(browser);
        base.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.efe(805507066));
        MaximizeBox = false;
        MaximumSize = new System.Drawing.Size(1024, 768);
        MinimizeBox = false;
        MinimumSize = new System.Drawing.Size(640, 480);
        base.Name = StringTable.efe(805449238);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.efe(805449343);
        ResumeLayout(false);
    }
}
