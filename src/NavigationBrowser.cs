using System;
using System.Linq;
using System.Windows.Forms;
using PFS;

/// <summary>
/// WebBrowser that intercepts links carrying playerid=, gameid= or teamid= and opens the matching
/// view instead of navigating.
/// </summary>
public sealed class NavigationBrowser : System.Windows.Forms.WebBrowser
{
	private System.ComponentModel.IContainer components = null;
	private string _pendingHtml;

	public NavigationBrowser(System.ComponentModel.IContainer container)
	{
		// The container takes ownership, so disposing it disposes this browser.
		container.Add(this);
		InitializeComponent();
		this.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.NavigationBrowser_Navigating);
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
		this.SuspendLayout();
		this.ScriptErrorsSuppressed = true;
		this.WebBrowserShortcutsEnabled = false;
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Mono's WebBrowser drops DocumentText when no browser engine (Gecko) is installed and then
	/// reads back empty, so the page is kept here as well and read back as it was set.
	/// </summary>
	public new string DocumentText
	{
		get { return _pendingHtml ?? base.DocumentText; }
		set { _pendingHtml = value; base.DocumentText = value; }
	}

	/// <summary>
	/// Mono's Control calls Refresh on each control whose Enabled changes, as when a modal dialog
	/// disables its owner, and Mono's WebBrowser takes it as a reload. Without a browser engine,
	/// disposing any browser shuts Mono's stand-in engine down for the browsers not yet shown, so
	/// their reload finds no navigation and throws; the page kept here is repainted instead.
	/// </summary>
	public override void Refresh()
	{
		Invalidate();
	}

	public string GetPendingHtml()
	{
		return _pendingHtml;
	}

	public void SetPendingHtml(string html)
	{
		_pendingHtml = html;
	}

	private void NavigationBrowser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
	{
		if (e.Url.ToString().Contains("playerid="))
		{
			int playerId = 0;
			try
			{
				// The about: prefix is removed so the id is read from the text after the last '='.
				string url = e.Url.ToString().Replace("about:blank", string.Empty).Replace("about:", string.Empty);
				int start = url.LastIndexOf("=") + 1;
				string id = url.Substring(start);
				// A value that does not parse leaves the id 0, and the link then navigates
				// normally.
				playerId = int.Parse(id);
			}
			catch
			{
			}
			if (playerId > 0)
			{
				e.Cancel = true;
				PlayerDetailForm frmPlayer = new PlayerDetailForm(playerId, null);
				frmPlayer.ShowDialog(this);
				frmPlayer.Dispose();
			}
		}
		if (e.Url.ToString().Contains("gameid="))
		{
			int gameId = 0;
			try
			{
				string url = e.Url.ToString().Replace("about:blank", string.Empty).Replace("about:", string.Empty);
				int start = url.LastIndexOf("=") + 1;
				string id = url.Substring(start);
				gameId = int.Parse(id);
			}
			catch
			{
			}
			if (gameId > 0)
			{
				// Only games in the current season are found; other game links navigate normally.
				Game game = SessionState.CurrentLeague.FindFirstSchedule().GetGames().Where(g => g.GameID == gameId).FirstOrDefault();
				if (game != null)
				{
					e.Cancel = true;
					GameCenterDialog dlgGame = new GameCenterDialog(game.AwayTeam.Mascot + " at " + game.HomeTeam.Mascot, game.BoxScoreHTML(Enums.HtmlFormat.Internal, true), game);
					dlgGame.ShowDialog(this);
					dlgGame.Dispose();
				}
			}
		}
		if (e.Url.ToString().Contains(StringTable.efe(805525846)))
		{
			int teamId = 0;
			try
			{
				string url = e.Url.ToString().Replace("about:blank", string.Empty).Replace("about:", string.Empty);
				int start = url.LastIndexOf(StringTable.efe(805525846)) + StringTable.efe(805525846).Length;
				string id = url.Substring(start);
				teamId = int.Parse(id);
			}
			catch
			{
			}
			if (teamId > 0)
			{
				e.Cancel = true;
				System.Windows.Forms.Form parent = this.FindForm();
				// Walks up owning forms until the main simulator form, which handles team clicks;
				// with none found, navigation is still cancelled.
				while (parent != null && parent.GetType() != typeof(Pro_Football_Simulator))
				{
					parent = parent.Owner;
				}
				if (parent != null)
				{
					((Pro_Football_Simulator)parent).ClickTeam(teamId);
				}
			}
		}
	}
}
