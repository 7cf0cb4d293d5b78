/*
 * Shows one week of the league's schedule as game tiles, with a list of regular-season weeks and
 * playoff rounds on the left. Every path leads to RefreshWeekView: loading, picking a node in the
 * list, re-enabling the control and RefreshScreen. RefreshWeekView stores the chosen week in
 * selectedWeek, using negative numbers for playoff rounds. It then rebuilds the tiles and the
 * player-of-the-week labels from SessionState.CurrentLeague.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed partial class GameWeekView : UserControl
{
    public GameWeekView()
    {
        InitializeComponent();

        this.SetStyle(ControlStyles.UserPaint, true);
        // These three styles, together with the DoubleBuffered property set in the designer, make
        // the control paint off-screen before it draws.
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // reduce screen flicker
        this.SetStyle(ControlStyles.DoubleBuffer, true);
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // WS_EX_COMPOSITED has Windows paint this window and all its child windows
            // bottom-to-top in one double-buffered pass, so tiles do not flicker while they are
            // rebuilt.
            cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
            return cp;
        }
    }      

    /// <summary>
    /// The cast throws if the hosting form is not a Pro_Football_Simulator, and a control that is
    /// not on a form yields null here.
    /// </summary>
    public void RefreshScreen()
    {
        ((Pro_Football_Simulator)this.FindForm()).UpdateMenu();
        this.RefreshWeekView();
    }

    public void RefreshWeekView()
    {
        if (this.weekTree.SelectedNode == null)
        {
            switch (SessionState.CurrentLeague.ProcessWeek())
            {
                case -4:
                    this.selectedWeek = -4;
                    this.titleLabel.Text = "Playoffs";
                    break;
                case -3:
                    this.selectedWeek = -3;
                    this.titleLabel.Text = "Conf Champ.";
                    break;
                case -2:
                    this.selectedWeek = -2;
                    this.titleLabel.Text = "Division Champ.";
                    break;
                case -1:
                    this.selectedWeek = -1;
                    this.titleLabel.Text = "Superbowl";
                    break;
                default:
                    // Any other result counts as the next week to play, so the view shows the week
                    // before it, with a floor of 1. For example, a result of 5 shows Week 4, and a
                    // result of 1 or 0 shows Week 1.
                    this.selectedWeek = Math.Max(SessionState.CurrentLeague.ProcessWeek() - 1, 1);
                    this.titleLabel.Text = "Week " + this.selectedWeek;
                    break;
            }
        }
        else
        {
            // The switch below runs for the playoff round nodes (not "Week ..."); week nodes fall
            // through to parsing, and int.Parse throws on any text that is not "Week " followed by
            // a number.
            if (!this.weekTree.SelectedNode.Text.StartsWith("Week "))
            {
                // Text that matches no case leaves selectedWeek and the title as they were.
                switch (this.weekTree.SelectedNode.Text)
                {
                    case "Playoffs":
                        this.selectedWeek = -4;
                        this.titleLabel.Text = "Playoffs";
                        break;
                    case "Conf Champ.":
                        this.selectedWeek = -3;
                        this.titleLabel.Text = "Conf Champ.";
                        break;
                    case "Division Champ.":
                        this.selectedWeek = -2;
                        this.titleLabel.Text = "Division Champ.";
                        break;
                    case "Superbowl":
                        this.selectedWeek = -1;
                        this.titleLabel.Text = "Superbowl";
                        break;
                }
            }
            else
            {
                // For example, the node "Week 12" gives "12", which parses to selectedWeek 12.
                string text = this.weekTree.SelectedNode.Text.Replace("Week ", string.Empty);
                this.selectedWeek = int.Parse(text);
                this.titleLabel.Text = "Week " + this.selectedWeek;
            }
        }

        // Layout is suspended while the panel is cleared and refilled so it reflows once instead
        // of once per added control. The old game tiles are disposed, as nothing shows them again.
        this.gamesPanel.SuspendLayout();
        foreach (Control tile in this.gamesPanel.Controls.Cast<Control>().ToList())
        {
            tile.Dispose();
        }
        this.gamesPanel.Controls.Clear();
        // Games in which at least one team is not CPU-run come first, because the descending order
        // puts true before false. Ties are ordered by home city.
        foreach (Game current in from a in SessionState.CurrentLeague.FindFirstSchedule().GetGames()
                                 where a.WeekNumber == this.selectedWeek
                                 orderby !a.HomeTeam.CPURun || !a.AwayTeam.CPURun descending, a.HomeTeam.City
                                 select a into a
                                 where this.selectedWeek == a.WeekNumber
                                 select a)
        {
            this.gamesPanel.Controls.Add(new GameSummaryControl(current));
        }
        this.offensivePlayerLabel.Text = string.Empty;
        this.defensivePlayerLabel.Text = string.Empty;
        // The offensive list is indexed by week minus one, so week 3 reads element 2. The Count
        // check keeps that index in range for weeks that have no award yet. Playoff weeks are zero
        // or less and never show an award.
        if (this.selectedWeek > 0 && SessionState.CurrentLeague.FindFirstSchedule().GetOffensivePlayerOfWeek() != null && SessionState.CurrentLeague.FindFirstSchedule().GetOffensivePlayerOfWeek().Count >= this.selectedWeek)
        {
            string text2 = (from s in SessionState.CurrentLeague.GetEveryPlayer()
                            where s.PlayerID == SessionState.CurrentLeague.FindFirstSchedule().GetOffensivePlayerOfWeek()[this.selectedWeek - 1]
                            from ps in s.Games
                            where ps.WeekNumber == this.selectedWeek
                            select ps.InternalPerformanceDisplay(s, false, false)).FirstOrDefault<string>();
            string text3 = (from s in SessionState.CurrentLeague.GetEveryPlayer()
                            where s.PlayerID == SessionState.CurrentLeague.FindFirstSchedule().GetDefensivePlayerOfWeek()[this.selectedWeek - 1]
                            from ps in s.Games
                            where ps.WeekNumber == this.selectedWeek
                            select ps.InternalPerformanceDisplay(s, false, false)).FirstOrDefault<string>();
            // The labels stay blank unless both the offensive and the defensive player have a game
            // line for the selected week.
            if (!string.IsNullOrEmpty(text2) && !string.IsNullOrEmpty(text3))
            {
                this.offensivePlayerLabel.Text = "POTW  " + text2;
                this.defensivePlayerLabel.Text = "DOTW " + text3;
            }
        }
        this.gamesPanel.ResumeLayout();
        // Focus moves to the panel so that its AutoScroll scroll bar reacts to the mouse wheel
        // right away. The same reason applies in gamesPanel_MouseEnter.
        this.gamesPanel.Focus();
    }

    private void refreshButton_Click(object sender, EventArgs e)
    {
        ((Pro_Football_Simulator)this.FindForm()).ClearScreen();
    }

    private void weekTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        this.RefreshWeekView();
    }

    private void GameWeekView_EnabledChanged(object sender, EventArgs e)
    {
        // The view is rebuilt only when the control turns enabled, so any changes made while it
        // was disabled show up.
        if (this.Enabled)
        {
            this.RefreshWeekView();
        }
    }

    private void gamesPanel_MouseEnter(object sender, EventArgs e)
    {
        this.gamesPanel.Focus();
    }

    /// <summary>
    /// The node texts added here must match the strings that RefreshWeekView compares against.
    /// Playoff rounds come first, and only rounds that have scheduled games get a node. No node is
    /// selected yet, so the first refresh takes the ProcessWeek path.
    /// </summary>
    private void GameWeekView_Load(object sender, EventArgs e)
    {
        if (SessionState.CurrentLeague.FindFirstSchedule().GetGames().Exists(a => a.WeekNumber == -4))
            this.weekTree.Nodes.Add("Playoffs");
        if (SessionState.CurrentLeague.FindFirstSchedule().GetGames().Exists(a => a.WeekNumber == -3))
            this.weekTree.Nodes.Add("Conf Champ.");
        if (SessionState.CurrentLeague.FindFirstSchedule().GetGames().Exists(a => a.WeekNumber == -2))
            this.weekTree.Nodes.Add("Division Champ.");
        if (SessionState.CurrentLeague.FindFirstSchedule().GetGames().Exists(a => a.WeekNumber == -1))
            this.weekTree.Nodes.Add("Superbowl");
        for (int i = 1; i <= SessionState.CurrentLeague.GetRegularSeasonWeeks(); i++)
        {
            this.weekTree.Nodes.Add("Week " + i);
        }
        this.RefreshWeekView();
    }
}
