using System;
using System.Windows.Forms;
using PFS;

public sealed class RecordReportControl : System.Windows.Forms.UserControl
{
	private System.Windows.Forms.Panel pnlBrowser;
	/// <summary>
	/// Created with the designer container, so disposing components also disposes the browser.
	/// </summary>
	private NavigationBrowser _brw;
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Renders league records of the given type as HTML into the embedded browser at construction
	/// time.
	/// </summary>
	public RecordReportControl(Enums.RecordType RecordType)
	{
		// Must run first, since it creates _brw.
		InitializeComponent();
		
		// The cases differ only in the RecordType passed to ToHTML. Any other value leaves the
		// browser without content.
		switch(RecordType)
		{
			case Enums.RecordType.Game:
				_brw.DocumentText = SessionState.CurrentLeague.GetRecords().ToHTML(Enums.HtmlFormat.Internal,Enums.RecordType.Game,true,0);
				break;
			case Enums.RecordType.Season:
				_brw.DocumentText = SessionState.CurrentLeague.GetRecords().ToHTML(Enums.HtmlFormat.Internal,Enums.RecordType.Season,true,0);
				break;
			case Enums.RecordType.Playoff:
				_brw.DocumentText = SessionState.CurrentLeague.GetRecords().ToHTML(Enums.HtmlFormat.Internal,Enums.RecordType.Playoff,true,0);
				break;
			case Enums.RecordType.Career:
				_brw.DocumentText = SessionState.CurrentLeague.GetRecords().ToHTML(Enums.HtmlFormat.Internal,Enums.RecordType.Career,true,0);
				break;
		}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
		GC.SuppressFinalize(this);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		pnlBrowser = new System.Windows.Forms.Panel();
		_brw = new NavigationBrowser(components);
		pnlBrowser.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBrowser
		// 
		pnlBrowser.Controls.Add(_brw);
		pnlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		pnlBrowser.Location = new System.Drawing.Point(0, 0);
		pnlBrowser.Name = "pnlBrowser";
		pnlBrowser.Size = new System.Drawing.Size(704, 352);
		pnlBrowser.TabIndex = 3;
		// 
		// _brw
		// 
		_brw.Dock = System.Windows.Forms.DockStyle.Fill;
		_brw.SetPendingHtml(null);
		_brw.IsWebBrowserContextMenuEnabled = true;
		_brw.Location = new System.Drawing.Point(0, 0);
		_brw.MinimumSize = new System.Drawing.Size(20, 20);
		_brw.Name = "_brw";
		_brw.ScriptErrorsSuppressed = true;
		_brw.Size = new System.Drawing.Size(704, 352);
		_brw.TabIndex = 0;
		_brw.WebBrowserShortcutsEnabled = false;
		// 
		// RecordReportControl
		// 
		this.AutoScroll = true;
		this.BackColor = System.Drawing.Color.White;
		this.Controls.Add(pnlBrowser);
		this.Name = "BoxScoreBrowser";
		this.Size = new System.Drawing.Size(704, 352);
		pnlBrowser.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

}
