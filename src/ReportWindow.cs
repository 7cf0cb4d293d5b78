/*
 * Shows one league report in a fixed tool window centred on its parent, with an embedded browser
 * filling the client area. The constructor only records which report to show. The HTML is built
 * when the form loads, so the report reflects the league state at the moment the window is first
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class ReportWindow : DraggableForm
{
	private System.ComponentModel.IContainer components;
	private NavigationBrowser browser;
	private int reportItem;
	public ReportWindow(int item)
	{
		InitializeComponent();
		SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
		SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		// Stored after InitializeComponent; this is still in time, because HandleLoad runs only
		// when the form is first shown.
		reportItem = item;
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
		components = new System.ComponentModel.Container();
		browser = new NavigationBrowser(components);
		SuspendLayout();
		browser.Dock = DockStyle.Fill;
		browser.SetPendingHtml(null);
		browser.IsWebBrowserContextMenuEnabled = true;
		browser.Location = new System.Drawing.Point(0, 0);
		browser.MinimumSize = new System.Drawing.Size(20, 20);
		browser.Name = StringTable.efe(805506075);
		browser.ScriptErrorsSuppressed = true;
		browser.Size = new System.Drawing.Size(844, 554);
		browser.TabIndex = 1;
		browser.WebBrowserShortcutsEnabled = false;
		ClientSize = new System.Drawing.Size(844, 554);
		Controls.Add(browser);
		DoubleBuffered = true;
		Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.efe(805485341);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = StringTable.efe(805485314);
		Load += new System.EventHandler(HandleLoad);
		ResumeLayout(false);
	}
	private void HandleLoad(object sender, EventArgs e)
	{
		// reportItem is passed through to BuildFullReport() to choose which report to render.
		browser.DocumentText = SessionState.CurrentLeague.BuildFullReport(Enums.HtmlFormat.Internal, true, reportItem, false);
	}
}
