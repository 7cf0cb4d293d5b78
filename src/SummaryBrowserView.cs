/*
 * Shows the current league's team salary report, built as internal-format HTML, in a browser that
 * fills the control; the page is built in the constructor and built again each time the control
 * becomes enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class SummaryBrowserView : UserControl
{
	private System.ComponentModel.IContainer components;
	private NavigationBrowser browser;
	public SummaryBrowserView()
	{
		InitializeComponent();
		RefreshDocument();
	}
	public void RefreshDocument()
	{
		browser.DocumentText = SessionState.CurrentLeague.BuildTeamSalaryReport(Enums.HtmlFormat.Internal);
	}
	private void HandleEnabledChanged(object sender, EventArgs e)
	{
		if (Enabled)
		{
			RefreshDocument();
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
		components = new System.ComponentModel.Container();
		browser = new NavigationBrowser(components);
		SuspendLayout();
		browser.Dock = DockStyle.Fill;
		browser.SetPendingHtml(null);
		browser.IsWebBrowserContextMenuEnabled = true;
		browser.Location = new System.Drawing.Point(0, 0);
		browser.MinimumSize = new System.Drawing.Size(20, 20);
		browser.Name = StringTable.efe(805506241);
		browser.ScriptErrorsSuppressed = true;
		browser.Size = new System.Drawing.Size(888, 759);
		browser.TabIndex = 0;
		browser.WebBrowserShortcutsEnabled = false;
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = Color.WhiteSmoke;
		Controls.Add(browser);
		Name = StringTable.efe(805485566);
		Size = new System.Drawing.Size(888, 759);
		EnabledChanged += new System.EventHandler(HandleEnabledChanged);
		ResumeLayout(false);
	}
}
