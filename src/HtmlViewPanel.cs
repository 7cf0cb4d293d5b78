/*
 * Fills the panel with a browser showing the current league's playoff HTML. The page is rebuilt on
 * Load and each time the panel becomes enabled, while disabling it keeps the last page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PFS;

public sealed class HtmlViewPanel : UserControl
{
private NavigationBrowser browser;
private IContainer components;

public HtmlViewPanel()
{
InitializeComponent();
}

protected override void Dispose(bool disposing)
{
if (disposing && components != null)
{
components.Dispose();
}

base.Dispose(disposing);
GC.SuppressFinalize(this);
}

private void InitializeComponent()
{
this.components = new Container();
this.browser = new NavigationBrowser(this.components);
this.SuspendLayout();
this.browser.Dock = DockStyle.Fill;
this.browser.SetPendingHtml(null);
this.browser.IsWebBrowserContextMenuEnabled = true;
this.browser.Location = new System.Drawing.Point(0, 0);
this.browser.MinimumSize = new System.Drawing.Size(20, 20);
this.browser.Name = StringTable.efe(805506075);
this.browser.ScriptErrorsSuppressed = true;
this.browser.Size = new System.Drawing.Size(504, 384);
this.browser.TabIndex = 3;
this.browser.WebBrowserShortcutsEnabled = false;
this.Controls.Add((Control)this.browser);
this.Name = StringTable.efe(805463180);
this.Size = new System.Drawing.Size(504, 384);
this.Load += new EventHandler(this.HtmlViewPanel_Load);
this.EnabledChanged += new EventHandler(this.HtmlViewPanel_EnabledChanged);
this.ResumeLayout(false);
}

private void ShowLeagueHtml()
{
this.browser.DocumentText = SessionState.CurrentLeague.BuildPlayoffPicture(PFS.Enums.HtmlFormat.Internal);
this.browser.Focus();
}

private void HtmlViewPanel_EnabledChanged(object sender, EventArgs e)
{
if (this.Enabled)
{
this.ShowLeagueHtml();
}
}

private void HtmlViewPanel_Load(object sender, EventArgs e)
{
this.ShowLeagueHtml();
}
}
