/*
 * Shows one team's page: a header with logo, record, coach and a cap or player-count line, a menu
 * strip, and four stacked panels of which one is visible per view. The control stores only the
 * team id and looks the team up in SessionState.CurrentLeague on every access, so changes made in
 * dialogs show after the next refresh. On Load, DisplayTeamInfo(true) fills the position combos,
 * header and menus. The menu item last stored in SessionState.ImportMenuItem is then clicked
 * again, so the same view reopens. Menu handlers either switch panels and bind league-built tables
 * to a grid, or open modal dialogs and then refresh the header; gameType, gameTitle and altStats
 * record the current stats view so it can be rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using PFS;
using static PFS.Enums;

public sealed class TeamOverviewControl : UserControl {
    #region Fields

    /// <summary>
    /// Passed to every stats-table builder, so every grid in this control shows playoff-sim or
    /// regular figures as chosen at construction.
    /// </summary>
    readonly bool _isPlayoffSim;
    /// <summary>
    /// The only link to the team; GetTeam resolves it against the current league each time instead
    /// of holding a Team reference.
    /// </summary>
    readonly int _teamID;
    IContainer components;

    #region Panels

    Panel defaultPnl;
    Panel teamManagerPnl;
    Panel teamPnl;
    BindingSource bindingSrc_Team;
    Panel loginPnl;

    #endregion Panels

    #region Other

    Label lblRecord;
    Label lblStats;
    Label lblCoach;
    Button standingsButton;
    SplitContainer spltContainer1;
    PictureBox picLogo;
    /// <summary>
    /// Kind of grid view now shown; set by the Load*Stats, LoadSummary and LoadRoster handlers, and
    /// read when the grid is re-enabled or double-clicked. Only the "Player" kind opens player
    /// details.
    /// </summary>
    string gameType;
    /// <summary>
    /// Text of the menu item that opened the current stats view; CreateStatsView matches it against
    /// string-table entries to choose the category, filter and sort.
    /// </summary>
    string gameTitle;
    /// <summary>
    /// True when the current view came from one of the Alt stats menus; it decides which builder is
    /// re-run when the grid is re-enabled or the stat position changes.
    /// </summary>
    bool altStats;
    PlayerGridView dgViewTeam;
    PlayerGridView dgTeamManager;
    NavigationBrowser webBrowserMessages;
    NavigationBrowser webBrowserTeam;
    ComboBox cboScouting;
    ComboBox cboRosterPosition;
    ComboBox cboStatPosition;

    #endregion Other

    #region Menu

    MenuStrip menuStrip;
    ToolStripMenuItem menu_Main;
    ToolStripMenuItem menu_Main_TeamManager;
    ToolStripMenuItem menu_Main_Team;
    ToolStripMenuItem menu_Main_Team_Roster;
    ToolStripMenuItem menu_Main_Reports;
    ToolStripMenuItem menu_Main_Team_Summary;
    ToolStripMenuItem menu_Main_Records;
    ToolStripMenuItem menu_Main_Records_Game;
    ToolStripMenuItem menu_Main_Records_Season;
    ToolStripMenuItem menu_Main_Records_Playoff;
    ToolStripMenuItem menu_Main_Records_Career;
    ToolStripMenuItem menu_Main_Stats_Individual;
    ToolStripMenuItem menu_Main_Stats_Individual_1;
    ToolStripMenuItem menu_Main_Stats_Individual_2;
    ToolStripMenuItem menu_Main_Stats_Individual_3;
    ToolStripMenuItem menu_Main_Stats_Individual_4;
    ToolStripMenuItem menu_Main_Stats_Individual_5;
    ToolStripMenuItem menu_Main_Stats_Individual_6;
    ToolStripMenuItem menu_Main_Stats_Individual_7;
    ToolStripMenuItem menu_Main_Stats_Individual_8;
    ToolStripMenuItem menu_Main_Stats_Team;
    ToolStripMenuItem menu_Main_Stats_Team_1;
    ToolStripMenuItem menu_Main_Stats_Team_2;
    ToolStripMenuItem menu_Main_Stats_Team_3;
    ToolStripMenuItem menu_Main_Stats_Team_4;
    ToolStripMenuItem menu_Main_Stats_Team_5;
    ToolStripMenuItem menu_Main_Stats_Team_6;
    ToolStripMenuItem menu_Main_Stats_Team_7;
    ToolStripMenuItem menu_Main_Stats_Team_8;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt_1;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt_2;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt_3;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt_4;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt_5;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt_6;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt_7;
    ToolStripMenuItem menu_Main_Stats_IndividualAlt_8;
    ToolStripMenuItem menu_Main_Stats_TeamAlt;
    ToolStripMenuItem menu_Main_Stats_TeamAlt_1;
    ToolStripMenuItem menu_Main_Stats_TeamAlt_2;
    ToolStripMenuItem menu_Main_Stats_TeamAlt_3;
    ToolStripMenuItem menu_Main_Stats_TeamAlt_4;
    ToolStripMenuItem menu_Main_Stats_TeamAlt_5;
    ToolStripMenuItem menu_Main_Stats_TeamAlt_6;
    ToolStripMenuItem menu_Main_Stats_TeamAlt_7;
    ToolStripMenuItem menu_Main_Stats_TeamAlt_8;
    ToolStripMenuItem menu_Main_StatsDialog;
    ToolStripMenuItem menu_Main_History;
    ToolStripMenuItem menu_Main_Strategy;
    ToolStripMenuItem menu_Main_DepthChart;
    ToolStripMenuItem menu_Main_Rosters;
    ToolStripMenuItem menu_Main_TradeBlock;
    ToolStripMenuItem menu_Main_Messages;
    ToolStripMenuItem menu_Main_FreeAgents;
    ToolStripMenuItem menu_Main_Export;
    ToolStripMenuItem menu_Main_SignedThisWeek;
    ToolStripMenuItem menu_Main_Login;
    ToolStripMenuItem menu_Main_EditTeam;

    #endregion Menu

    #region Columns

    DataGridViewTextBoxColumn idColumn;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    PlayerLinkColumn playerNameColumn;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
    DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;

    #endregion Columns

    #endregion

    /// <summary>
    /// The designer setup runs before the id is stored; nothing reads the team until the Load
    /// event, which calls DisplayTeamInfo.
    /// </summary>
    public TeamOverviewControl(int teamID, bool isPlayoffSim) {
        InitializeComponent();
        _teamID = teamID;
        _isPlayoffSim = isPlayoffSim;
    }

    /// <summary>
    /// Looked up on every call rather than cached, so each read sees the team as the league now
    /// holds it. Most methods call this many times in a row.
    /// </summary>
    public Team GetTeam() {
        return SessionState.CurrentLeague.GetTeamById(_teamID);
    }

    /// <summary>
    /// Adds the WS_EX_COMPOSITED extended style, so Windows paints this control and all its child
    /// windows together, double-buffered. This reduces flicker when panels are swapped.
    /// </summary>
    protected override CreateParams CreateParams {
        get {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
            return cp;
        }
    }

    /// <summary>
    /// Refreshes the header, menus and roster grid; with reSize true it also rebuilds the position
    /// combos and opens the profile panel. Load passes true, while the dialog and enable handlers
    /// pass false to refresh only.
    /// </summary>
    void DisplayTeamInfo(Boolean reSize) {
        picLogo.Image = GetTeam().TeamLogo;

        if (reSize) {
            HidePanels();
            DisplayWelcome();

            loginPnl.Dock = DockStyle.Fill;
            loginPnl.Visible = true;
            dgViewTeam.AutoGenerateColumns = true;

            // Each dictionary maps display text to the plain position name; BindingSource exposes
            // the entries as KeyValuePairs, which GetSelectedStatPosition and
            // MatchesSelectedPosition unpack. The first entry, added here, is the index-0 choice
            // that those methods treat as no position filter.
            Dictionary<string, string> scoutingPositions = new Dictionary<string, string>();
            scoutingPositions.Add(StringTable.Get(805503296), StringTable.Get(805503296));
            Dictionary<string, string> statPositions = new Dictionary<string, string>();
            statPositions.Add(StringTable.Get(805503296), StringTable.Get(805503296));

            foreach (Position position in GameDataUtilities.AllPositions) {
                double average = 0d;

                // Average over the main Players list only. It is guarded because Average throws on
                // an empty sequence.
                if (GetTeam().Players.Any(p => p.Position == position)) {
                    average = GetTeam().Players.Where(p => p.Position == position).Average(p => p.PlayerRating);
                }

                // A position with no players, or an exact 0.0 average, is listed by its bare name
                // instead of with a rating.
                if (average.Equals(0d)) {
                    scoutingPositions.Add(position.ToString(), position.ToString());
                    statPositions.Add(position.ToString(), position.ToString());
                } else {
                    // For example, players rated 70, 75 and 80 at one position give average 75,
                    // shown as that position's name followed by "(75.0)" after the string-table
                    // prefix; the value stays the bare position name.
                    scoutingPositions.Add(string.Format(StringTable.Get(805485387) + " {0} ({1:0.0})", position, average), position.ToString());
                    statPositions.Add(string.Format(StringTable.Get(805485387) + " {0} ({1:0.0})", position, average), position.ToString());
                }
            }

            // The two combos get separate BindingSources, so their selections move independently
            // even though the lists hold the same entries.
            cboScouting.DataSource = new BindingSource(scoutingPositions, null);
            cboStatPosition.DataSource = new BindingSource(statPositions, null);
            // Setting these indexes raises the SelectedIndexChanged handlers, which call
            // PopulateRoster and LoadIndividualStatsTable. On first load gameTitle is still null,
            // so CreateStatsView returns null and the stats grid stays empty.
            cboRosterPosition.SelectedIndex = 0;
            cboScouting.SelectedIndex = 0;
            cboStatPosition.SelectedIndex = 0;
        }

        // Menus and labels are refreshed before the roster is rebound, and both run on every call
        // whether or not reSize is set.
        UpdateMenuTeam();
        PopulateRoster();

        // An empty Color means the team has none set; the header then keeps its designer colours
        // instead of being painted.
        Color color = GetTeam().TeamColor;

        if (!color.IsEmpty) {
            spltContainer1.Panel1.BackColor = GetTeam().TeamColor;
        }

        if (!GetTeam().TeamAlternateColor.IsEmpty) {
            lblStats.ForeColor = GetTeam().TeamAlternateColor;
            lblRecord.ForeColor = GetTeam().TeamAlternateColor;
            lblCoach.ForeColor = GetTeam().TeamAlternateColor;
        }
    }

    /// <summary>
    /// True for the five free-agency days and the five pre-draft free-agency days; UpdateMenuTeam
    /// uses it to enable the FA Week menu.
    /// </summary>
    static bool IsFreeAgencyState(LeagueState leagueState) {
        return leagueState == LeagueState.FreeAgencyDay1 ||
               leagueState == LeagueState.FreeAgencyDay2 ||
               leagueState == LeagueState.FreeAgencyDay3 ||
               leagueState == LeagueState.FreeAgencyDay4 ||
               leagueState == LeagueState.FreeAgencyDay5 ||
               leagueState == LeagueState.PreDraftFreeAgencyDay1 ||
               leagueState == LeagueState.PreDraftFreeAgencyDay2 ||
               leagueState == LeagueState.PreDraftFreeAgencyDay3 ||
               leagueState == LeagueState.PreDraftFreeAgencyDay4 ||
               leagueState == LeagueState.PreDraftFreeAgencyDay5;
    }

    /// <summary>
    /// Sets menu access, header labels and salary columns from the team and league state. Later
    /// assignments override earlier ones, so the order of the blocks below matters.
    /// </summary>
    void UpdateMenuTeam() {
        // Editing menus need either the team logged in or the league unlocked; the same test gates
        // Edit Team and Trade Block below.
        menu_Main_Strategy.Enabled = menu_Main_DepthChart.Enabled = menu_Main_Rosters.Enabled = menu_Main_Messages.Enabled = menu_Main_Export.Enabled = GetTeam().LoggedIn || SessionState.CurrentLeague.IsUnlocked();

        menu_Main_FreeAgents.Visible = (GetTeam().LoggedIn || SessionState.CurrentLeague.IsUnlocked()) && SessionState.CurrentLeague.GetLeagueType() == LeagueType.Online;

        // FA Week needs access, the salary engine, and a free-agency day; its visibility is set
        // separately in the salary block below.
        menu_Main_SignedThisWeek.Enabled = (SessionState.CurrentLeague.IsUnlocked() || GetTeam().LoggedIn) &&
                                           SessionState.CurrentLeague.GetUseSalaryEngine() &&
                                           IsFreeAgencyState(SessionState.CurrentLeague.GetState());

        // The login item appears only for a human-run team that is not yet logged in.
        menu_Main_Login.Visible = !GetTeam().CPURun && !GetTeam().LoggedIn;
        menu_Main_EditTeam.Enabled = GetTeam().LoggedIn || SessionState.CurrentLeague.IsUnlocked();
        menu_Main_TradeBlock.Enabled = GetTeam().LoggedIn || SessionState.CurrentLeague.IsUnlocked();

        // The record reads as wins-losses-ties, for example a team at 10, 6 and 1 shows "(10-6-1)"
        // after its name.
        lblRecord.Text = GetTeam().TeamName + " (" + GetTeam().Wins + "-" + GetTeam().Losses + "-" + GetTeam().Ties + ")";

        if (!string.IsNullOrEmpty(GetTeam().HeadCoach)) {
          lblCoach.Text = "Head Coach: " + GetTeam().HeadCoach;
        } else {
          lblCoach.Text = string.Empty;
        }

        if (SessionState.CurrentLeague.GetUseSalaryEngine()) {
            // Dead money shows only CutSalaries[0], the first entry of that list. The salary
            // columns 19 and 20 of the team-manager grid, Reports and FA Week are shown only with
            // the salary engine.
            lblStats.Text = string.Format("Cap used: {0}, Remaining Cap Space: {1}, Dead Money: {2}", GameDataUtilities.FormatNumber(GetTeam().TeamSalary), GameDataUtilities.FormatNumber(GetTeam().SalaryRemaining), GameDataUtilities.FormatNumber(GetTeam().CutSalaries[0]));
            dataGridViewTextBoxColumn20.Visible = true;
            dataGridViewTextBoxColumn19.Visible = true;
            menu_Main_Reports.Visible = true;
            menu_Main_SignedThisWeek.Visible = true;
        } else {
            lblStats.Text = string.Format("Number of players: {0}", GetTeam().AllPlayers.Count);
            dataGridViewTextBoxColumn20.Visible = false;
            dataGridViewTextBoxColumn19.Visible = false;
            menu_Main_Reports.Visible = false;
            menu_Main_SignedThisWeek.Visible = false;
        }

        // Runs after the access test above, so Export stays disabled without AutoPick even for a
        // logged-in team.
        if (!SessionState.AutoPick) {
            menu_Main_Export.Enabled = false;
        }

        // Recomputes the Messages caption, since the access test above may have just changed.
        UpdateMessageMenuItem();

        // Career leagues override everything above: a CPU-run team loses every editing item, and
        // Export and Login are hidden for both kinds of team.
        if (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career && GetTeam().CPURun) {
            menu_Main_Login.Visible = false;
            menu_Main_TradeBlock.Enabled = false;
            menu_Main_Export.Visible = false;
            menu_Main_SignedThisWeek.Enabled = menu_Main_Strategy.Enabled = menu_Main_DepthChart.Enabled = menu_Main_Rosters.Enabled = menu_Main_Messages.Enabled = menu_Main_Export.Enabled = false;
        }
        if (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career && !GetTeam().CPURun) {
            menu_Main_Export.Visible = false;
            menu_Main_Login.Visible = false;
        }
    }

    /// <summary>
    /// Resets the caption to "Messages" and, when the team has e-mail messages, appends their
    /// count, for example "Messages (3)". An exception while reading the messages leaves the plain
    /// caption.
    /// </summary>
    void UpdateMessageMenuItem() {
        menu_Main_Messages.Text = "Messages";

        try {
            if (GetTeam().Messages.Any(m => m.Type == MessageType.EMail))
            {
                menu_Main_Messages.Text = menu_Main_Messages.Text + " (" + GetTeam().Messages.Count(m => m.Type == MessageType.EMail) + ")";
            }
        }
        catch {
        }
    }

    /// <summary>
    /// components holds the grids, binding source and browsers that were built with
    /// this.components, so disposing it releases them with the control.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Builds the layout in a horizontal split container. Panel1 is a fixed 68-pixel header holding
    /// the logo, labels and Back button. Panel2 holds the menu strip and the four content panels:
    /// default, team manager, login and team. The other methods dock and show one panel at a time.
    /// All menu Click, combo SelectedIndexChanged and grid events are wired to this class's
    /// handlers here.
    /// </summary>
    void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
        this.spltContainer1 = new System.Windows.Forms.SplitContainer();
        this.lblCoach = new System.Windows.Forms.Label();
        this.lblStats = new System.Windows.Forms.Label();
        this.picLogo = new System.Windows.Forms.PictureBox();
        this.standingsButton = new System.Windows.Forms.Button();
        this.lblRecord = new System.Windows.Forms.Label();
        this.menuStrip = new System.Windows.Forms.MenuStrip();
        this.menu_Main = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_TeamManager = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Team = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Team_Roster = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Reports = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Team_Summary = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Records = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Records_Game = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Records_Season = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Records_Playoff = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Records_Career = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual_1 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual_2 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual_3 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual_4 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual_5 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual_6 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual_7 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Individual_8 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team_1 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team_2 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team_3 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team_4 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team_5 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team_6 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team_7 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_Team_8 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt_1 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt_2 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt_3 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt_4 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt_5 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt_6 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt_7 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_IndividualAlt_8 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt_1 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt_2 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt_3 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt_4 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt_5 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt_6 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt_7 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Stats_TeamAlt_8 = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_StatsDialog = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_History = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Strategy = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_DepthChart = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Rosters = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_TradeBlock = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Messages = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_FreeAgents = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Export = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_SignedThisWeek = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_Login = new System.Windows.Forms.ToolStripMenuItem();
        this.menu_Main_EditTeam = new System.Windows.Forms.ToolStripMenuItem();
        this.defaultPnl = new System.Windows.Forms.Panel();
        this.cboStatPosition = new System.Windows.Forms.ComboBox();
        this.teamManagerPnl = new System.Windows.Forms.Panel();
        this.cboScouting = new System.Windows.Forms.ComboBox();
        this.cboRosterPosition = new System.Windows.Forms.ComboBox();
        this.loginPnl = new System.Windows.Forms.Panel();
        this.teamPnl = new System.Windows.Forms.Panel();
        this.dgViewTeam = new PlayerGridView(this.components);
        this.dgTeamManager = new PlayerGridView(this.components);
        this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.playerNameColumn = new PlayerLinkColumn();
        this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.bindingSrc_Team = new System.Windows.Forms.BindingSource(this.components);
        this.webBrowserMessages = new NavigationBrowser(this.components);
        this.webBrowserTeam = new NavigationBrowser(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.spltContainer1)).BeginInit();
        this.spltContainer1.Panel1.SuspendLayout();
        this.spltContainer1.Panel2.SuspendLayout();
        this.spltContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
        this.menuStrip.SuspendLayout();
        this.defaultPnl.SuspendLayout();
        this.teamManagerPnl.SuspendLayout();
        this.loginPnl.SuspendLayout();
        this.teamPnl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgViewTeam)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgTeamManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSrc_Team)).BeginInit();
        this.SuspendLayout();
        // 
        // spltContainer1
        // 
        this.spltContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.spltContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.spltContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.spltContainer1.Location = new System.Drawing.Point(0, 0);
        this.spltContainer1.Name = "spltContainer1";
        this.spltContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // spltContainer1.Panel1
        // 
        this.spltContainer1.Panel1.Controls.Add(this.lblCoach);
        this.spltContainer1.Panel1.Controls.Add(this.lblStats);
        this.spltContainer1.Panel1.Controls.Add(this.picLogo);
        this.spltContainer1.Panel1.Controls.Add(this.standingsButton);
        this.spltContainer1.Panel1.Controls.Add(this.lblRecord);
        this.spltContainer1.Panel1.EnabledChanged += new System.EventHandler(this.Team_TeamLogoEnabledChanged);
        // 
        // spltContainer1.Panel2
        // 
        this.spltContainer1.Panel2.Controls.Add(this.menuStrip);
        this.spltContainer1.Panel2.Controls.Add(this.defaultPnl);
        this.spltContainer1.Panel2.Controls.Add(this.teamManagerPnl);
        this.spltContainer1.Panel2.Controls.Add(this.loginPnl);
        this.spltContainer1.Panel2.Controls.Add(this.teamPnl);
        this.spltContainer1.Size = new System.Drawing.Size(1024, 637);
        this.spltContainer1.SplitterDistance = 68;
        this.spltContainer1.SplitterWidth = 1;
        this.spltContainer1.TabIndex = 54;
        // 
        // lblCoach
        // 
        this.lblCoach.AutoSize = true;
        this.lblCoach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblCoach.Location = new System.Drawing.Point(646, 6);
        this.lblCoach.Name = "lblCoach";
        this.lblCoach.Size = new System.Drawing.Size(108, 16);
        this.lblCoach.TabIndex = 57;
        this.lblCoach.Text = "lblCoach";
        // 
        // lblStats
        // 
        this.lblStats.AutoSize = true;
        this.lblStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblStats.Location = new System.Drawing.Point(69, 42);
        this.lblStats.Name = "lblStats";
        this.lblStats.Size = new System.Drawing.Size(52, 16);
        this.lblStats.TabIndex = 56;
        this.lblStats.Text = "lblStats";
        // 
        // picLogo
        // 
        this.picLogo.BackColor = System.Drawing.Color.Transparent;
        this.picLogo.Location = new System.Drawing.Point(3, 3);
        this.picLogo.Name = "picLogo";
        this.picLogo.Size = new System.Drawing.Size(60, 60);
        this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo.TabIndex = 55;
        this.picLogo.TabStop = false;
        // 
        // standingsButton
        // 
        this.standingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.standingsButton.BackColor = System.Drawing.SystemColors.Control;
        this.standingsButton.FlatAppearance.BorderSize = 0;
        this.standingsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.standingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.standingsButton.Location = new System.Drawing.Point(947, 3);
        this.standingsButton.Name = "standingsButton";
        this.standingsButton.Size = new System.Drawing.Size(72, 23);
        this.standingsButton.TabIndex = 50;
        this.standingsButton.Text = "Back";
        this.standingsButton.UseVisualStyleBackColor = false;
        this.standingsButton.Click += new System.EventHandler(this.Team_ButtonClicked);
        // 
        // lblRecord
        // 
        this.lblRecord.AutoSize = true;
        this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblRecord.Location = new System.Drawing.Point(69, 5);
        this.lblRecord.Name = "lblRecord";
        this.lblRecord.Size = new System.Drawing.Size(84, 25);
        this.lblRecord.TabIndex = 48;
        this.lblRecord.Text = "lblRecord";
        // 
        // menuStrip
        // 
        this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
        this.menuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Main,
            this.menu_Main_TeamManager,
            this.menu_Main_Team,
            this.menu_Main_Strategy,
            this.menu_Main_DepthChart,
            this.menu_Main_Rosters,
            this.menu_Main_TradeBlock,
            this.menu_Main_Messages,
            this.menu_Main_FreeAgents,
            this.menu_Main_Export,
            this.menu_Main_SignedThisWeek,
            this.menu_Main_Login,
            this.menu_Main_EditTeam});
        this.menuStrip.Location = new System.Drawing.Point(0, 0);
        this.menuStrip.Name = "menuStrip";
        this.menuStrip.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
        this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.menuStrip.Size = new System.Drawing.Size(1022, 24);
        this.menuStrip.TabIndex = 57;
        this.menuStrip.Text = "menuStrip";
        // 
        // menu_Main
        // 
        this.menu_Main.Name = StringTable.Get(805485111);
        this.menu_Main.Size = new System.Drawing.Size(50, 20);
        this.menu_Main.Text = StringTable.Get(805485075);
        this.menu_Main.Click += new System.EventHandler(this.LoadProfile);
        // 
        // menu_Main_TeamManager
        // 
        this.menu_Main_TeamManager.Name = StringTable.Get(805485068);
        this.menu_Main_TeamManager.Size = new System.Drawing.Size(53, 20);
        this.menu_Main_TeamManager.Text = StringTable.Get(805485162);
        this.menu_Main_TeamManager.Click += new System.EventHandler(this.LoadTeamManager);
        // 
        // menu_Main_Team
        // 
        this.menu_Main_Team.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Main_Team_Roster,
            this.menu_Main_Reports,
            this.menu_Main_Team_Summary,
            this.menu_Main_Records,
            this.menu_Main_Stats_Individual,
            this.menu_Main_Stats_Team,
            this.menu_Main_Stats_IndividualAlt,
            this.menu_Main_Stats_TeamAlt,
            this.menu_Main_StatsDialog,
            this.menu_Main_History});
        this.menu_Main_Team.Name = StringTable.Get(805485145);
        this.menu_Main_Team.Size = new System.Drawing.Size(60, 20);
        this.menu_Main_Team.Text = StringTable.Get(805488059);
        // 
        // menu_Main_Team_Roster
        // 
        this.menu_Main_Team_Roster.Name = StringTable.Get(805488041);
        this.menu_Main_Team_Roster.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_Team_Roster.Text = StringTable.Get(805488010);
        this.menu_Main_Team_Roster.Click += new System.EventHandler(this.LoadRoster);
        // 
        // menu_Main_Reports
        // 
        this.menu_Main_Reports.Name = "menu_Main_Reports";
        this.menu_Main_Reports.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_Reports.Text = "Reports";
        this.menu_Main_Reports.Click += new System.EventHandler(this.ShowReports);
        // 
        // menu_Main_Team_Summary
        // 
        this.menu_Main_Team_Summary.Name = StringTable.Get(805488127);
        this.menu_Main_Team_Summary.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_Team_Summary.Text = StringTable.Get(805488086);
        this.menu_Main_Team_Summary.Click += new System.EventHandler(this.LoadSummary);
        // 
        // menu_Main_Records
        // 
        this.menu_Main_Records.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Main_Records_Game,
            this.menu_Main_Records_Season,
            this.menu_Main_Records_Playoff,
            this.menu_Main_Records_Career});
        this.menu_Main_Records.Name = "menu_Main_Records";
        this.menu_Main_Records.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_Records.Text = "Records";
        // 
        // menu_Main_Records_Game
        // 
        this.menu_Main_Records_Game.Name = "menu_Main_Records_Game";
        this.menu_Main_Records_Game.Size = new System.Drawing.Size(114, 22);
        this.menu_Main_Records_Game.Text = "Game";
        this.menu_Main_Records_Game.Click += new System.EventHandler(this.LoadGameRecords);
        // 
        // menu_Main_Records_Season
        // 
        this.menu_Main_Records_Season.Name = "menu_Main_Records_Season";
        this.menu_Main_Records_Season.Size = new System.Drawing.Size(114, 22);
        this.menu_Main_Records_Season.Text = "Season";
        this.menu_Main_Records_Season.Click += new System.EventHandler(this.LoadSeasonRecords);
        // 
        // menu_Main_Records_Playoff
        // 
        this.menu_Main_Records_Playoff.Name = StringTable.Get(805464134);
        this.menu_Main_Records_Playoff.Size = new System.Drawing.Size(114, 22);
        this.menu_Main_Records_Playoff.Text = StringTable.Get(805541726);
        this.menu_Main_Records_Playoff.Click += new System.EventHandler(this.LoadPlayoffRecords);
        // 
        // menu_Main_Records_Career
        // 
        this.menu_Main_Records_Career.Name = "menu_Main_Records_Career";
        this.menu_Main_Records_Career.Size = new System.Drawing.Size(114, 22);
        this.menu_Main_Records_Career.Text = "Career";
        this.menu_Main_Records_Career.Click += new System.EventHandler(this.LoadCareerRecords);
        // 
        // menu_Main_Stats_Individual
        // 
        this.menu_Main_Stats_Individual.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Main_Stats_Individual_1,
            this.menu_Main_Stats_Individual_2,
            this.menu_Main_Stats_Individual_3,
            this.menu_Main_Stats_Individual_4,
            this.menu_Main_Stats_Individual_5,
            this.menu_Main_Stats_Individual_6,
            this.menu_Main_Stats_Individual_7,
            this.menu_Main_Stats_Individual_8});
        this.menu_Main_Stats_Individual.Name = StringTable.Get(805487985);
        this.menu_Main_Stats_Individual.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_Stats_Individual.Text = StringTable.Get(805487954);
        // 
        // menu_Main_Stats_Individual_1
        // 
        this.menu_Main_Stats_Individual_1.Name = StringTable.Get(805487806);
        this.menu_Main_Stats_Individual_1.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Individual_1.Text = StringTable.Get(805551408);
        this.menu_Main_Stats_Individual_1.Click += new System.EventHandler(this.LoadIndividualStats);
        // 
        // menu_Main_Stats_Individual_2
        // 
        this.menu_Main_Stats_Individual_2.Name = StringTable.Get(805487774);
        this.menu_Main_Stats_Individual_2.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Individual_2.Text = StringTable.Get(805551554);
        this.menu_Main_Stats_Individual_2.Click += new System.EventHandler(this.LoadIndividualStats);
        // 
        // menu_Main_Stats_Individual_3
        // 
        this.menu_Main_Stats_Individual_3.Name = StringTable.Get(805487870);
        this.menu_Main_Stats_Individual_3.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Individual_3.Text = StringTable.Get(805551406);
        this.menu_Main_Stats_Individual_3.Click += new System.EventHandler(this.LoadIndividualStats);
        // 
        // menu_Main_Stats_Individual_4
        // 
        this.menu_Main_Stats_Individual_4.Name = StringTable.Get(805487824);
        this.menu_Main_Stats_Individual_4.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Individual_4.Text = StringTable.Get(805524025);
        this.menu_Main_Stats_Individual_4.Click += new System.EventHandler(this.LoadIndividualStats);
        // 
        // menu_Main_Stats_Individual_5
        // 
        this.menu_Main_Stats_Individual_5.Name = StringTable.Get(805487671);
        this.menu_Main_Stats_Individual_5.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Individual_5.Text = StringTable.Get(805521609);
        this.menu_Main_Stats_Individual_5.Click += new System.EventHandler(this.LoadIndividualStats);
        // 
        // menu_Main_Stats_Individual_6
        // 
        this.menu_Main_Stats_Individual_6.Name = StringTable.Get(805487639);
        this.menu_Main_Stats_Individual_6.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Individual_6.Text = StringTable.Get(805526682);
        this.menu_Main_Stats_Individual_6.Click += new System.EventHandler(this.LoadIndividualStats);
        // 
        // menu_Main_Stats_Individual_7
        // 
        this.menu_Main_Stats_Individual_7.Name = StringTable.Get(805487732);
        this.menu_Main_Stats_Individual_7.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Individual_7.Text = StringTable.Get(805565241);
        this.menu_Main_Stats_Individual_7.Click += new System.EventHandler(this.LoadIndividualStats);
        // 
        // menu_Main_Stats_Individual_8
        // 
        this.menu_Main_Stats_Individual_8.Name = StringTable.Get(805487701);
        this.menu_Main_Stats_Individual_8.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Individual_8.Text = StringTable.Get(805565239);
        this.menu_Main_Stats_Individual_8.Click += new System.EventHandler(this.LoadIndividualStats);
        // 
        // menu_Main_Stats_Team
        // 
        this.menu_Main_Stats_Team.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Main_Stats_Team_1,
            this.menu_Main_Stats_Team_2,
            this.menu_Main_Stats_Team_3,
            this.menu_Main_Stats_Team_4,
            this.menu_Main_Stats_Team_5,
            this.menu_Main_Stats_Team_6,
            this.menu_Main_Stats_Team_7,
            this.menu_Main_Stats_Team_8});
        this.menu_Main_Stats_Team.Name = StringTable.Get(805488563);
        this.menu_Main_Stats_Team.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_Stats_Team.Text = StringTable.Get(805488542);
        // 
        // menu_Main_Stats_Team_1
        // 
        this.menu_Main_Stats_Team_1.Name = StringTable.Get(805488516);
        this.menu_Main_Stats_Team_1.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Team_1.Text = StringTable.Get(805551408);
        this.menu_Main_Stats_Team_1.Click += new System.EventHandler(this.LoadTeamStats);
        // 
        // menu_Main_Stats_Team_2
        // 
        this.menu_Main_Stats_Team_2.Name = StringTable.Get(805488623);
        this.menu_Main_Stats_Team_2.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Team_2.Text = StringTable.Get(805551554);
        this.menu_Main_Stats_Team_2.Click += new System.EventHandler(this.LoadTeamStats);
        // 
        // menu_Main_Stats_Team_3
        // 
        this.menu_Main_Stats_Team_3.Name = StringTable.Get(805488598);
        this.menu_Main_Stats_Team_3.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Team_3.Text = StringTable.Get(805551406);
        this.menu_Main_Stats_Team_3.Click += new System.EventHandler(this.LoadTeamStats);
        // 
        // menu_Main_Stats_Team_4
        // 
        this.menu_Main_Stats_Team_4.Name = StringTable.Get(805488433);
        this.menu_Main_Stats_Team_4.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Team_4.Text = StringTable.Get(805524025);
        this.menu_Main_Stats_Team_4.Click += new System.EventHandler(this.LoadTeamStats);
        // 
        // menu_Main_Stats_Team_5
        // 
        this.menu_Main_Stats_Team_5.Name = StringTable.Get(805488404);
        this.menu_Main_Stats_Team_5.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Team_5.Text = StringTable.Get(805521609);
        this.menu_Main_Stats_Team_5.Click += new System.EventHandler(this.LoadTeamStats);
        // 
        // menu_Main_Stats_Team_6
        // 
        this.menu_Main_Stats_Team_6.Name = StringTable.Get(805488500);
        this.menu_Main_Stats_Team_6.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Team_6.Text = StringTable.Get(805526682);
        this.menu_Main_Stats_Team_6.Click += new System.EventHandler(this.LoadTeamStats);
        // 
        // menu_Main_Stats_Team_7
        // 
        this.menu_Main_Stats_Team_7.Name = StringTable.Get(805488468);
        this.menu_Main_Stats_Team_7.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Team_7.Text = StringTable.Get(805565241);
        this.menu_Main_Stats_Team_7.Click += new System.EventHandler(this.LoadTeamStats);
        // 
        // menu_Main_Stats_Team_8
        // 
        this.menu_Main_Stats_Team_8.Name = StringTable.Get(805488308);
        this.menu_Main_Stats_Team_8.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_Team_8.Text = StringTable.Get(805565239);
        this.menu_Main_Stats_Team_8.Click += new System.EventHandler(this.LoadTeamStats);
        // 
        // menu_Main_Stats_IndividualAlt
        // 
        this.menu_Main_Stats_IndividualAlt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Main_Stats_IndividualAlt_1,
            this.menu_Main_Stats_IndividualAlt_2,
            this.menu_Main_Stats_IndividualAlt_3,
            this.menu_Main_Stats_IndividualAlt_4,
            this.menu_Main_Stats_IndividualAlt_5,
            this.menu_Main_Stats_IndividualAlt_6,
            this.menu_Main_Stats_IndividualAlt_7,
            this.menu_Main_Stats_IndividualAlt_8});
        this.menu_Main_Stats_IndividualAlt.Name = StringTable.Get(805488274);
        this.menu_Main_Stats_IndividualAlt.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_Stats_IndividualAlt.Text = StringTable.Get(805488380);
        // 
        // menu_Main_Stats_IndividualAlt_1
        // 
        this.menu_Main_Stats_IndividualAlt_1.Name = StringTable.Get(805488349);
        this.menu_Main_Stats_IndividualAlt_1.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_IndividualAlt_1.Text = StringTable.Get(805551408);
        this.menu_Main_Stats_IndividualAlt_1.Click += new System.EventHandler(this.LoadIndividualAltStats);
        // 
        // menu_Main_Stats_IndividualAlt_2
        // 
        this.menu_Main_Stats_IndividualAlt_2.Name = StringTable.Get(805488327);
        this.menu_Main_Stats_IndividualAlt_2.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_IndividualAlt_2.Text = StringTable.Get(805551554);
        this.menu_Main_Stats_IndividualAlt_2.Click += new System.EventHandler(this.LoadIndividualAltStats);
        // 
        // menu_Main_Stats_IndividualAlt_3
        // 
        this.menu_Main_Stats_IndividualAlt_3.Name = StringTable.Get(805488161);
        this.menu_Main_Stats_IndividualAlt_3.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_IndividualAlt_3.Text = StringTable.Get(805551406);
        this.menu_Main_Stats_IndividualAlt_3.Click += new System.EventHandler(this.LoadIndividualAltStats);
        // 
        // menu_Main_Stats_IndividualAlt_4
        // 
        this.menu_Main_Stats_IndividualAlt_4.Name = StringTable.Get(805488139);
        this.menu_Main_Stats_IndividualAlt_4.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_IndividualAlt_4.Text = StringTable.Get(805524025);
        this.menu_Main_Stats_IndividualAlt_4.Click += new System.EventHandler(this.LoadIndividualAltStats);
        // 
        // menu_Main_Stats_IndividualAlt_5
        // 
        this.menu_Main_Stats_IndividualAlt_5.Name = StringTable.Get(805488245);
        this.menu_Main_Stats_IndividualAlt_5.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_IndividualAlt_5.Text = StringTable.Get(805521609);
        this.menu_Main_Stats_IndividualAlt_5.Click += new System.EventHandler(this.LoadIndividualAltStats);
        // 
        // menu_Main_Stats_IndividualAlt_6
        // 
        this.menu_Main_Stats_IndividualAlt_6.Name = StringTable.Get(805488223);
        this.menu_Main_Stats_IndividualAlt_6.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_IndividualAlt_6.Text = StringTable.Get(805526682);
        this.menu_Main_Stats_IndividualAlt_6.Click += new System.EventHandler(this.LoadIndividualAltStats);
        // 
        // menu_Main_Stats_IndividualAlt_7
        // 
        this.menu_Main_Stats_IndividualAlt_7.Name = StringTable.Get(805487033);
        this.menu_Main_Stats_IndividualAlt_7.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_IndividualAlt_7.Text = StringTable.Get(805565241);
        this.menu_Main_Stats_IndividualAlt_7.Click += new System.EventHandler(this.LoadIndividualAltStats);
        // 
        // menu_Main_Stats_IndividualAlt_8
        // 
        this.menu_Main_Stats_IndividualAlt_8.Name = StringTable.Get(805487011);
        this.menu_Main_Stats_IndividualAlt_8.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_IndividualAlt_8.Text = StringTable.Get(805565239);
        this.menu_Main_Stats_IndividualAlt_8.Click += new System.EventHandler(this.LoadIndividualAltStats);
        // 
        // menu_Main_Stats_TeamAlt
        // 
        this.menu_Main_Stats_TeamAlt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Main_Stats_TeamAlt_1,
            this.menu_Main_Stats_TeamAlt_2,
            this.menu_Main_Stats_TeamAlt_3,
            this.menu_Main_Stats_TeamAlt_4,
            this.menu_Main_Stats_TeamAlt_5,
            this.menu_Main_Stats_TeamAlt_6,
            this.menu_Main_Stats_TeamAlt_7,
            this.menu_Main_Stats_TeamAlt_8});
        this.menu_Main_Stats_TeamAlt.Name = StringTable.Get(805486989);
        this.menu_Main_Stats_TeamAlt.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_Stats_TeamAlt.Text = StringTable.Get(805487092);
        // 
        // menu_Main_Stats_TeamAlt_1
        // 
        this.menu_Main_Stats_TeamAlt_1.Name = StringTable.Get(805487071);
        this.menu_Main_Stats_TeamAlt_1.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_TeamAlt_1.Text = StringTable.Get(805551408);
        this.menu_Main_Stats_TeamAlt_1.Click += new System.EventHandler(this.LoadTeamAltStats);
        // 
        // menu_Main_Stats_TeamAlt_2
        // 
        this.menu_Main_Stats_TeamAlt_2.Name = StringTable.Get(805487046);
        this.menu_Main_Stats_TeamAlt_2.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_TeamAlt_2.Text = StringTable.Get(805551554);
        this.menu_Main_Stats_TeamAlt_2.Click += new System.EventHandler(this.LoadTeamAltStats);
        // 
        // menu_Main_Stats_TeamAlt_3
        // 
        this.menu_Main_Stats_TeamAlt_3.Name = StringTable.Get(805486881);
        this.menu_Main_Stats_TeamAlt_3.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_TeamAlt_3.Text = StringTable.Get(805551406);
        this.menu_Main_Stats_TeamAlt_3.Click += new System.EventHandler(this.LoadTeamAltStats);
        // 
        // menu_Main_Stats_TeamAlt_4
        // 
        this.menu_Main_Stats_TeamAlt_4.Name = StringTable.Get(805486856);
        this.menu_Main_Stats_TeamAlt_4.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_TeamAlt_4.Text = StringTable.Get(805524025);
        this.menu_Main_Stats_TeamAlt_4.Click += new System.EventHandler(this.LoadTeamAltStats);
        // 
        // menu_Main_Stats_TeamAlt_5
        // 
        this.menu_Main_Stats_TeamAlt_5.Name = StringTable.Get(805486963);
        this.menu_Main_Stats_TeamAlt_5.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_TeamAlt_5.Text = StringTable.Get(805521609);
        this.menu_Main_Stats_TeamAlt_5.Click += new System.EventHandler(this.LoadTeamAltStats);
        // 
        // menu_Main_Stats_TeamAlt_6
        // 
        this.menu_Main_Stats_TeamAlt_6.Name = StringTable.Get(805486938);
        this.menu_Main_Stats_TeamAlt_6.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_TeamAlt_6.Text = StringTable.Get(805526682);
        this.menu_Main_Stats_TeamAlt_6.Click += new System.EventHandler(this.LoadTeamAltStats);
        // 
        // menu_Main_Stats_TeamAlt_7
        // 
        this.menu_Main_Stats_TeamAlt_7.Name = StringTable.Get(805486916);
        this.menu_Main_Stats_TeamAlt_7.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_TeamAlt_7.Text = StringTable.Get(805565241);
        this.menu_Main_Stats_TeamAlt_7.Click += new System.EventHandler(this.LoadTeamAltStats);
        // 
        // menu_Main_Stats_TeamAlt_8
        // 
        this.menu_Main_Stats_TeamAlt_8.Name = StringTable.Get(805486766);
        this.menu_Main_Stats_TeamAlt_8.Size = new System.Drawing.Size(150, 22);
        this.menu_Main_Stats_TeamAlt_8.Text = StringTable.Get(805565239);
        this.menu_Main_Stats_TeamAlt_8.Click += new System.EventHandler(this.LoadTeamAltStats);
        // 
        // menu_Main_StatsDialog
        // 
        this.menu_Main_StatsDialog.Name = StringTable.Get(805486728);
        this.menu_Main_StatsDialog.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_StatsDialog.Text = StringTable.Get(805486818);
        this.menu_Main_StatsDialog.Click += new System.EventHandler(this.ShowStatsDialog);
        // 
        // menu_Main_History
        // 
        this.menu_Main_History.Name = "menu_Main_History";
        this.menu_Main_History.Size = new System.Drawing.Size(201, 22);
        this.menu_Main_History.Text = "History";
        this.menu_Main_History.Click += new System.EventHandler(this.menu_Main_History_Click);
        // 
        // menu_Main_Strategy
        // 
        this.menu_Main_Strategy.Name = StringTable.Get(805486799);
        this.menu_Main_Strategy.Size = new System.Drawing.Size(63, 20);
        this.menu_Main_Strategy.Text = StringTable.Get(805486624);
        this.menu_Main_Strategy.Click += new System.EventHandler(this.ShowStrategy);
        // 
        // menu_Main_DepthChart
        // 
        this.menu_Main_DepthChart.Name = "menu_Main_DepthChart";
        this.menu_Main_DepthChart.Size = new System.Drawing.Size(84, 20);
        this.menu_Main_DepthChart.Text = "Depth Chart";
        this.menu_Main_DepthChart.Click += new System.EventHandler(this.ShowDepthChart);
        // 
        // menu_Main_Rosters
        // 
        this.menu_Main_Rosters.Name = StringTable.Get(805486707);
        this.menu_Main_Rosters.Size = new System.Drawing.Size(88, 20);
        this.menu_Main_Rosters.Text = StringTable.Get(805486667);
        this.menu_Main_Rosters.Click += new System.EventHandler(this.ShowRosters);
        // 
        // menu_Main_TradeBlock
        // 
        this.menu_Main_TradeBlock.Name = StringTable.Get(805487549);
        this.menu_Main_TradeBlock.Size = new System.Drawing.Size(81, 20);
        this.menu_Main_TradeBlock.Text = StringTable.Get(805487519);
        this.menu_Main_TradeBlock.Click += new System.EventHandler(this.ShowTradeBlock);
        // 
        // menu_Main_Messages
        // 
        this.menu_Main_Messages.Name = "menu_Main_Messages";
        this.menu_Main_Messages.Size = new System.Drawing.Size(47, 20);
        this.menu_Main_Messages.Text = "Messages";
        this.menu_Main_Messages.Click += new System.EventHandler(this.Team_MessageMenuClicked);
        // 
        // menu_Main_FreeAgents
        // 
        this.menu_Main_FreeAgents.Name = "menu_Main_FreeAgents";
        this.menu_Main_FreeAgents.Size = new System.Drawing.Size(87, 20);
        this.menu_Main_FreeAgents.Text = "Free Agents";
        this.menu_Main_FreeAgents.Click += new System.EventHandler(this.ShowFreeAgents);
        // 
        // menu_Main_Export
        // 
        this.menu_Main_Export.Name = "menu_Main_Export";
        this.menu_Main_Export.Size = new System.Drawing.Size(52, 20);
        this.menu_Main_Export.Text = "Export";
        this.menu_Main_Export.Click += new System.EventHandler(this.ExportTeam);
        // 
        // menu_Main_SignedThisWeek
        // 
        this.menu_Main_SignedThisWeek.Name = "menu_Main_SignedThisWeek";
        this.menu_Main_SignedThisWeek.Size = new System.Drawing.Size(84, 20);
        this.menu_Main_SignedThisWeek.Text = "FA Week";
        this.menu_Main_SignedThisWeek.Click += new System.EventHandler(this.ShowContractBids);
        // 
        // menu_Main_Login
        // 
        this.menu_Main_Login.Name = StringTable.Get(805487390);
        this.menu_Main_Login.Size = new System.Drawing.Size(47, 20);
        this.menu_Main_Login.Text = StringTable.Get(805511014);
        this.menu_Main_Login.Click += new System.EventHandler(this.ShowLogin);
        // 
        // menu_Main_EditTeam
        // 
        this.menu_Main_EditTeam.Name = StringTable.Get(805487485);
        this.menu_Main_EditTeam.Size = new System.Drawing.Size(53, 20);
        this.menu_Main_EditTeam.Text = StringTable.Get(805487451);
        this.menu_Main_EditTeam.Click += new System.EventHandler(this.ShowTeamEditor);
        // 
        // defaultPnl
        // 
        this.defaultPnl.AutoScroll = true;
        this.defaultPnl.BackColor = System.Drawing.Color.White;
        this.defaultPnl.Controls.Add(this.cboStatPosition);
        this.defaultPnl.Controls.Add(this.dgViewTeam);
        this.defaultPnl.Location = new System.Drawing.Point(462, 234);
        this.defaultPnl.Margin = new System.Windows.Forms.Padding(0);
        this.defaultPnl.Name = "defaultPnl";
        this.defaultPnl.Padding = new System.Windows.Forms.Padding(0, 60, 0, 0);
        this.defaultPnl.Size = new System.Drawing.Size(458, 210);
        this.defaultPnl.TabIndex = 21;
        this.defaultPnl.TabStop = true;
        // 
        // cboStatPosition
        // 
        this.cboStatPosition.DisplayMember = StringTable.Get(805487430);
        this.cboStatPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboStatPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.cboStatPosition.FormattingEnabled = true;
        this.cboStatPosition.Location = new System.Drawing.Point(3, 33);
        this.cboStatPosition.Name = StringTable.Get(805512847);
        this.cboStatPosition.Size = new System.Drawing.Size(115, 21);
        this.cboStatPosition.TabIndex = 3;
        this.cboStatPosition.ValueMember = StringTable.Get(805487280);
        this.cboStatPosition.SelectedIndexChanged += new System.EventHandler(this.cboStatPosition_SelectedIndexChanged);
        // 
        // teamManagerPnl
        // 
        this.teamManagerPnl.AutoScroll = true;
        this.teamManagerPnl.BackColor = System.Drawing.Color.White;
        this.teamManagerPnl.Controls.Add(this.cboScouting);
        this.teamManagerPnl.Controls.Add(this.cboRosterPosition);
        this.teamManagerPnl.Controls.Add(this.dgTeamManager);
        this.teamManagerPnl.Location = new System.Drawing.Point(19, 125);
        this.teamManagerPnl.Margin = new System.Windows.Forms.Padding(0);
        this.teamManagerPnl.Name = "teamManagerPnl";
        this.teamManagerPnl.Padding = new System.Windows.Forms.Padding(0, 60, 0, 0);
        this.teamManagerPnl.Size = new System.Drawing.Size(391, 102);
        this.teamManagerPnl.TabIndex = 25;
        this.teamManagerPnl.TabStop = true;
        // 
        // cboScouting
        // 
        this.cboScouting.DisplayMember = StringTable.Get(805487430);
        this.cboScouting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboScouting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.cboScouting.FormattingEnabled = true;
        this.cboScouting.Location = new System.Drawing.Point(236, 29);
        this.cboScouting.Name = "cboScouting";
        this.cboScouting.Size = new System.Drawing.Size(126, 21);
        this.cboScouting.TabIndex = 2;
        this.cboScouting.ValueMember = StringTable.Get(805487280);
        this.cboScouting.SelectedIndexChanged += new System.EventHandler(this.cboScouting_SelectedIndexChanged);
        // 
        // cboRosterPosition
        // 
        this.cboRosterPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboRosterPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.cboRosterPosition.FormattingEnabled = true;
        this.cboRosterPosition.Items.AddRange(new object[] {
            "All Positions",
            StringTable.Get(805563172),
            StringTable.Get(805487262),
            StringTable.Get(805474894),
            StringTable.Get(805474904),
            StringTable.Get(805487234),
            StringTable.Get(805487344)});
        this.cboRosterPosition.Location = new System.Drawing.Point(4, 29);
        this.cboRosterPosition.Name = "cboRosterPosition";
        this.cboRosterPosition.Size = new System.Drawing.Size(226, 21);
        this.cboRosterPosition.TabIndex = 1;
        this.cboRosterPosition.SelectedIndexChanged += new System.EventHandler(this.cboRosterPosition_SelectedIndexChanged);
        // 
        // loginPnl
        // 
        this.loginPnl.AutoScroll = true;
        this.loginPnl.BackColor = System.Drawing.Color.White;
        this.loginPnl.Controls.Add(this.webBrowserMessages);
        this.loginPnl.Location = new System.Drawing.Point(409, 24);
        this.loginPnl.Margin = new System.Windows.Forms.Padding(0);
        this.loginPnl.Name = "loginPnl";
        this.loginPnl.Padding = new System.Windows.Forms.Padding(0, 24, 0, 0);
        this.loginPnl.Size = new System.Drawing.Size(304, 90);
        this.loginPnl.TabIndex = 26;
        this.loginPnl.TabStop = true;
        // 
        // teamPnl
        // 
        this.teamPnl.AutoScroll = true;
        this.teamPnl.BackColor = System.Drawing.Color.White;
        this.teamPnl.Controls.Add(this.webBrowserTeam);
        this.teamPnl.Location = new System.Drawing.Point(19, 234);
        this.teamPnl.Margin = new System.Windows.Forms.Padding(0);
        this.teamPnl.Name = "teamPnl";
        this.teamPnl.Padding = new System.Windows.Forms.Padding(0, 24, 0, 0);
        this.teamPnl.Size = new System.Drawing.Size(340, 102);
        this.teamPnl.TabIndex = 26;
        this.teamPnl.TabStop = true;
        // 
        // dgViewTeam
        // 
        this.dgViewTeam.AllowUserToAddRows = false;
        this.dgViewTeam.AllowUserToDeleteRows = false;
        this.dgViewTeam.AllowUserToOrderColumns = true;
        this.dgViewTeam.AllowUserToResizeRows = false;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
        this.dgViewTeam.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle1);
        this.dgViewTeam.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgViewTeam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.dgViewTeam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgViewTeam.SetDefaultCellStyle(dataGridViewCellStyle3);
        this.dgViewTeam.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgViewTeam.SetIsFlagged(false);
        this.dgViewTeam.Location = new System.Drawing.Point(0, 60);
        this.dgViewTeam.SetSelectedTeam(null);
        this.dgViewTeam.Name = "dgViewTeam";
        this.dgViewTeam.ReadOnly = true;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgViewTeam.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.dgViewTeam.RowHeadersVisible = false;
        dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
        this.dgViewTeam.SetRowsDefaultCellStyle(dataGridViewCellStyle5);
        this.dgViewTeam.RowTemplate.Height = 24;
        this.dgViewTeam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgViewTeam.Size = new System.Drawing.Size(458, 150);
        this.dgViewTeam.TabIndex = 24;
        this.dgViewTeam.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Team_DoubleClicked);
        this.dgViewTeam.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.Team_BindingCompleted);
        this.dgViewTeam.EnabledChanged += new System.EventHandler(this.Team_TeamDgTeamEnabledChanged);
        // 
        // dgTeamManager
        // 
        this.dgTeamManager.AllowUserToAddRows = false;
        this.dgTeamManager.AllowUserToDeleteRows = false;
        this.dgTeamManager.AllowUserToResizeRows = false;
        dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
        this.dgTeamManager.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle6);
        this.dgTeamManager.AutoGenerateColumns = false;
        this.dgTeamManager.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgTeamManager.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
        this.dgTeamManager.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgTeamManager.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.dataGridViewTextBoxColumn1,
            this.playerNameColumn,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20});
        this.dgTeamManager.DataSource = this.bindingSrc_Team;
        dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgTeamManager.SetDefaultCellStyle(dataGridViewCellStyle8);
        this.dgTeamManager.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgTeamManager.SetIsFlagged(false);
        this.dgTeamManager.Location = new System.Drawing.Point(0, 60);
        this.dgTeamManager.SetSelectedTeam(null);
        this.dgTeamManager.Name = "dgTeamManager";
        this.dgTeamManager.ReadOnly = true;
        dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgTeamManager.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
        this.dgTeamManager.RowHeadersVisible = false;
        dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
        this.dgTeamManager.SetRowsDefaultCellStyle(dataGridViewCellStyle10);
        this.dgTeamManager.RowTemplate.Height = 24;
        this.dgTeamManager.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgTeamManager.Size = new System.Drawing.Size(391, 42);
        this.dgTeamManager.TabIndex = 0;
        this.dgTeamManager.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TeamManager_CellContentClick);
        this.dgTeamManager.EnabledChanged += new System.EventHandler(this.TeamManager_EnabledChanged);
        // 
        // idColumn
        // 
        this.idColumn.DataPropertyName = "PlayerID";
        this.idColumn.HeaderText = "ID";
        this.idColumn.Name = StringTable.Get(805529984);
        this.idColumn.ReadOnly = true;
        this.idColumn.Visible = false;
        this.idColumn.Width = 75;
        // 
        // dataGridViewTextBoxColumn1
        // 
        this.dataGridViewTextBoxColumn1.DataPropertyName = StringTable.Get(805487166);
        this.dataGridViewTextBoxColumn1.HeaderText = StringTable.Get(805511264);
        this.dataGridViewTextBoxColumn1.Name = StringTable.Get(805487149);
        this.dataGridViewTextBoxColumn1.ReadOnly = true;
        this.dataGridViewTextBoxColumn1.Width = 42;
        // 
        // playerNameColumn
        // 
        this.playerNameColumn.DataPropertyName = "PlayerName";
        this.playerNameColumn.HeaderText = "Name";
        this.playerNameColumn.HighlightColor = System.Drawing.Color.Blue;
        this.playerNameColumn.MinimumWidth = 120;
        this.playerNameColumn.Name = "PlayerName";
        this.playerNameColumn.ReadOnly = true;
        this.playerNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.playerNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.playerNameColumn.IsTrackingVisited = false;
        this.playerNameColumn.Width = 120;
        // 
        // dataGridViewTextBoxColumn2
        // 
        this.dataGridViewTextBoxColumn2.DataPropertyName = StringTable.Get(805503941);
        this.dataGridViewTextBoxColumn2.HeaderText = StringTable.Get(805503794);
        this.dataGridViewTextBoxColumn2.Name = StringTable.Get(805503788);
        this.dataGridViewTextBoxColumn2.ReadOnly = true;
        this.dataGridViewTextBoxColumn2.Width = 55;
        // 
        // dataGridViewTextBoxColumn3
        // 
        this.dataGridViewTextBoxColumn3.DataPropertyName = StringTable.Get(805503748);
        this.dataGridViewTextBoxColumn3.HeaderText = StringTable.Get(805503748);
        this.dataGridViewTextBoxColumn3.Name = StringTable.Get(805503870);
        this.dataGridViewTextBoxColumn3.ReadOnly = true;
        this.dataGridViewTextBoxColumn3.Width = 56;
        // 
        // dataGridViewTextBoxColumn4
        // 
        this.dataGridViewTextBoxColumn4.DataPropertyName = StringTable.Get(805512436);
        this.dataGridViewTextBoxColumn4.HeaderText = StringTable.Get(805487134);
        this.dataGridViewTextBoxColumn4.Name = StringTable.Get(805487112);
        this.dataGridViewTextBoxColumn4.ReadOnly = true;
        this.dataGridViewTextBoxColumn4.Width = 55;
        // 
        // dataGridViewTextBoxColumn5
        // 
        this.dataGridViewTextBoxColumn5.DataPropertyName = StringTable.Get(805503827);
        this.dataGridViewTextBoxColumn5.HeaderText = StringTable.Get(805487202);
        this.dataGridViewTextBoxColumn5.Name = StringTable.Get(805503827);
        this.dataGridViewTextBoxColumn5.ReadOnly = true;
        this.dataGridViewTextBoxColumn5.Width = 54;
        // 
        // dataGridViewTextBoxColumn6
        // 
        this.dataGridViewTextBoxColumn6.DataPropertyName = StringTable.Get(805503653);
        this.dataGridViewTextBoxColumn6.HeaderText = StringTable.Get(805563157);
        this.dataGridViewTextBoxColumn6.Name = StringTable.Get(805487196);
        this.dataGridViewTextBoxColumn6.ReadOnly = true;
        this.dataGridViewTextBoxColumn6.Width = 50;
        // 
        // dataGridViewTextBoxColumn7
        // 
        this.dataGridViewTextBoxColumn7.DataPropertyName = StringTable.Get(805503629);
        this.dataGridViewTextBoxColumn7.HeaderText = StringTable.Get(805563151);
        this.dataGridViewTextBoxColumn7.Name = StringTable.Get(805490100);
        this.dataGridViewTextBoxColumn7.ReadOnly = true;
        this.dataGridViewTextBoxColumn7.Width = 51;
        // 
        // dataGridViewTextBoxColumn8
        // 
        this.dataGridViewTextBoxColumn8.DataPropertyName = StringTable.Get(805503730);
        this.dataGridViewTextBoxColumn8.HeaderText = StringTable.Get(805503730);
        this.dataGridViewTextBoxColumn8.Name = StringTable.Get(805490061);
        this.dataGridViewTextBoxColumn8.ReadOnly = true;
        this.dataGridViewTextBoxColumn8.Width = 56;
        // 
        // dataGridViewTextBoxColumn9
        // 
        this.dataGridViewTextBoxColumn9.DataPropertyName = StringTable.Get(805503695);
        this.dataGridViewTextBoxColumn9.HeaderText = StringTable.Get(805490158);
        this.dataGridViewTextBoxColumn9.Name = StringTable.Get(805490136);
        this.dataGridViewTextBoxColumn9.ReadOnly = true;
        this.dataGridViewTextBoxColumn9.Width = 56;
        // 
        // dataGridViewTextBoxColumn10
        // 
        this.dataGridViewTextBoxColumn10.DataPropertyName = StringTable.Get(805503518);
        this.dataGridViewTextBoxColumn10.HeaderText = StringTable.Get(805563251);
        this.dataGridViewTextBoxColumn10.Name = StringTable.Get(805489983);
        this.dataGridViewTextBoxColumn10.ReadOnly = true;
        this.dataGridViewTextBoxColumn10.Width = 57;
        // 
        // dataGridViewTextBoxColumn11
        // 
        this.dataGridViewTextBoxColumn11.DataPropertyName = StringTable.Get(805503538);
        this.dataGridViewTextBoxColumn11.HeaderText = StringTable.Get(805563245);
        this.dataGridViewTextBoxColumn11.Name = StringTable.Get(805489938);
        this.dataGridViewTextBoxColumn11.ReadOnly = true;
        this.dataGridViewTextBoxColumn11.Width = 50;
        // 
        // dataGridViewTextBoxColumn12
        // 
        this.dataGridViewTextBoxColumn12.DataPropertyName = StringTable.Get(805503719);
        this.dataGridViewTextBoxColumn12.HeaderText = StringTable.Get(805563239);
        this.dataGridViewTextBoxColumn12.Name = StringTable.Get(805490030);
        this.dataGridViewTextBoxColumn12.ReadOnly = true;
        this.dataGridViewTextBoxColumn12.Width = 52;
        // 
        // dataGridViewTextBoxColumn13
        // 
        this.dataGridViewTextBoxColumn13.DataPropertyName = StringTable.Get(805503493);
        this.dataGridViewTextBoxColumn13.HeaderText = StringTable.Get(805489990);
        this.dataGridViewTextBoxColumn13.Name = StringTable.Get(805489840);
        this.dataGridViewTextBoxColumn13.ReadOnly = true;
        this.dataGridViewTextBoxColumn13.Width = 51;
        // 
        // dataGridViewTextBoxColumn14
        // 
        this.dataGridViewTextBoxColumn14.DataPropertyName = StringTable.Get(805503555);
        this.dataGridViewTextBoxColumn14.HeaderText = StringTable.Get(805489805);
        this.dataGridViewTextBoxColumn14.Name = StringTable.Get(805489799);
        this.dataGridViewTextBoxColumn14.ReadOnly = true;
        this.dataGridViewTextBoxColumn14.Width = 51;
        // 
        // dataGridViewTextBoxColumn15
        // 
        this.dataGridViewTextBoxColumn15.DataPropertyName = StringTable.Get(805506450);
        this.dataGridViewTextBoxColumn15.HeaderText = StringTable.Get(805563211);
        this.dataGridViewTextBoxColumn15.Name = StringTable.Get(805489875);
        this.dataGridViewTextBoxColumn15.ReadOnly = true;
        this.dataGridViewTextBoxColumn15.Width = 51;
        // 
        // dataGridViewTextBoxColumn16
        // 
        this.dataGridViewTextBoxColumn16.DataPropertyName = StringTable.Get(805506554);
        this.dataGridViewTextBoxColumn16.HeaderText = StringTable.Get(805563205);
        this.dataGridViewTextBoxColumn16.Name = StringTable.Get(805489707);
        this.dataGridViewTextBoxColumn16.ReadOnly = true;
        this.dataGridViewTextBoxColumn16.Width = 56;
        // 
        // dataGridViewTextBoxColumn17
        // 
        this.dataGridViewTextBoxColumn17.DataPropertyName = StringTable.Get(805506533);
        this.dataGridViewTextBoxColumn17.HeaderText = StringTable.Get(805489666);
        this.dataGridViewTextBoxColumn17.Name = StringTable.Get(805489788);
        this.dataGridViewTextBoxColumn17.ReadOnly = true;
        this.dataGridViewTextBoxColumn17.Width = 59;
        // 
        // dataGridViewTextBoxColumn18
        // 
        this.dataGridViewTextBoxColumn18.DataPropertyName = StringTable.Get(805506357);
        this.dataGridViewTextBoxColumn18.HeaderText = StringTable.Get(805489736);
        this.dataGridViewTextBoxColumn18.Name = StringTable.Get(805489730);
        this.dataGridViewTextBoxColumn18.ReadOnly = true;
        this.dataGridViewTextBoxColumn18.Width = 54;
        // 
        // dataGridViewTextBoxColumn19
        // 
        this.dataGridViewTextBoxColumn19.DataPropertyName = StringTable.Get(805490590);
        this.dataGridViewTextBoxColumn19.HeaderText = StringTable.Get(805490562);
        this.dataGridViewTextBoxColumn19.Name = StringTable.Get(805490590);
        this.dataGridViewTextBoxColumn19.ReadOnly = true;
        this.dataGridViewTextBoxColumn19.Width = 66;
        // 
        // dataGridViewTextBoxColumn20
        // 
        this.dataGridViewTextBoxColumn20.DataPropertyName = StringTable.Get(805561128);
        dataGridViewCellStyle11.Format = "0.0";
        dataGridViewCellStyle11.NullValue = "N/A";
        this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle11;
        this.dataGridViewTextBoxColumn20.HeaderText = StringTable.Get(805561128);
        this.dataGridViewTextBoxColumn20.Name = StringTable.Get(805561128);
        this.dataGridViewTextBoxColumn20.ReadOnly = true;
        this.dataGridViewTextBoxColumn20.Width = 71;
        // 
        // bindingSrc_Team
        // 
        this.bindingSrc_Team.DataSource = typeof(Player);
        // 
        // webBrowserMessages
        // 
        this.webBrowserMessages.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowserMessages.SetPendingHtml(null);
        this.webBrowserMessages.Location = new System.Drawing.Point(0, 24);
        this.webBrowserMessages.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowserMessages.Name = "webBrowserMessages";
        this.webBrowserMessages.ScriptErrorsSuppressed = true;
        this.webBrowserMessages.Size = new System.Drawing.Size(304, 66);
        this.webBrowserMessages.TabIndex = 0;
        this.webBrowserMessages.WebBrowserShortcutsEnabled = false;
        // 
        // webBrowserTeam
        // 
        this.webBrowserTeam.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowserTeam.SetPendingHtml(null);
        this.webBrowserTeam.Location = new System.Drawing.Point(0, 24);
        this.webBrowserTeam.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowserTeam.Name = "webBrowserTeam";
        this.webBrowserTeam.ScriptErrorsSuppressed = true;
        this.webBrowserTeam.Size = new System.Drawing.Size(340, 78);
        this.webBrowserTeam.TabIndex = 0;
        this.webBrowserTeam.WebBrowserShortcutsEnabled = false;
        // 
        // TeamOverviewControl
        // 
        this.Controls.Add(this.spltContainer1);
        this.DoubleBuffered = true;
        this.Name = "TeamPage";
        this.Size = new System.Drawing.Size(1024, 637);
        this.Load += new System.EventHandler(this.Team_TeamLoaded);
        this.EnabledChanged += new System.EventHandler(this.Team_TeamEnabledChanged);
        this.spltContainer1.Panel1.ResumeLayout(false);
        this.spltContainer1.Panel1.PerformLayout();
        this.spltContainer1.Panel2.ResumeLayout(false);
        this.spltContainer1.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spltContainer1)).EndInit();
        this.spltContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.defaultPnl.ResumeLayout(false);
        this.teamManagerPnl.ResumeLayout(false);
        this.loginPnl.ResumeLayout(false);
        this.teamPnl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgViewTeam)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgTeamManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSrc_Team)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Each view handler calls this first, then docks and shows its own panel, so only one content
    /// panel is visible. It also refreshes the Messages count on every view switch.
    /// </summary>
    void HidePanels() {
        loginPnl.Visible = false;
        teamManagerPnl.Visible = false;
        defaultPnl.Visible = false;
        teamPnl.Visible = false;

        UpdateMessageMenuItem();
    }

    /// <summary>
    /// The Back button asks the host form to clear its screen; if the form is not a
    /// Pro_Football_Simulator, the cast throws and the click does nothing.
    /// </summary>
    void Team_ButtonClicked(Object sender, EventArgs e) {
        try {
            ((Pro_Football_Simulator)FindForm()).ClearScreen();
        }
        catch {
        }
    }

    /// <summary>
    /// Renders the team's HTML profile into the login panel's browser.
    /// </summary>
    void DisplayWelcome() {
        webBrowserMessages.DocumentText = GetTeam().ToHTML(HtmlFormat.Internal, true);
    }

    /// <summary>
    /// Returns the plain position name of the stat-position choice, or an empty string when nothing
    /// is selected.
    /// </summary>
    string GetSelectedStatPosition() {
        String position = string.Empty;

        if (cboStatPosition.SelectedValue != null) {
            // The items are KeyValuePairs, a framework type that carries no BindingName, so the
            // value is read from the item itself.
            position = ((KeyValuePair<string, string>)cboStatPosition.SelectedItem).Value;
        }

        return position;
    }

    /// <summary>
    /// Wraps the table in a DataView and applies the filter and sort when they are not null; a null
    /// leaves that part unset.
    /// </summary>
    static DataView CreateView(DataTable dataTable, string rowFilter, string sort) {
        DataView view = new DataView(dataTable);

        // The filters and sorts name the player tables' columns; a team table (one row per team,
        // its columns named by id) is shown in table order.
        if (!dataTable.Columns.Contains("PlayerID")) {
            return view;
        }

        if (rowFilter != null) {
            view.RowFilter = rowFilter;
        }

        if (sort != null) {
            view.Sort = sort;
        }

        return view;
    }

    /// <summary>
    /// Chooses the stats category, row filter and sort from gameTitle, then builds the view from
    /// the table that loadStats returns. The submenu items of all four stats menus share the same
    /// eight captions, so each caption maps to one branch whichever menu it came from.
    /// </summary>
    DataView CreateStatsView(Func<string, DataTable> loadStats) {
        String category = gameTitle;

        // Each branch passes the category key to loadStats; the table is built only for the branch
        // that matches.
        if (category == StringTable.Get(805551408)) {
            return CreateView(loadStats(StringTable.Get(805551408)), StringTable.Get(805463738), StringTable.Get(805463734));
        }
        if (category == StringTable.Get(805551406)) {
            return CreateView(loadStats(StringTable.Get(805551406)), StringTable.Get(805463719), StringTable.Get(805463734));
        }
        if (category == StringTable.Get(805551554)) {
            return CreateView(loadStats(StringTable.Get(805551554)), StringTable.Get(805463738), StringTable.Get(805463734));
        }
        // In this branch the table is loaded under a different string-table key than the caption
        // it matches.
        if (category == StringTable.Get(805524025)) {
            return CreateView(loadStats(StringTable.Get(805565396)), StringTable.Get(805463703), null);
        }
        if (category == StringTable.Get(805565241)) {
            return CreateView(loadStats(StringTable.Get(805565241)), StringTable.Get(805463685), StringTable.Get(805463787));
        }
        if (category == StringTable.Get(805565239)) {
            return CreateView(loadStats(StringTable.Get(805565239)), null, StringTable.Get(805463612));
        }
        if (category == StringTable.Get(805521609)) {
            return CreateView(loadStats(StringTable.Get(805521609)), null, StringTable.Get(805463564));
        }
        if (category == StringTable.Get(805526682)) {
            return CreateView(loadStats(StringTable.Get(805526682)), null, StringTable.Get(805463643));
        }

        // A title outside the eight captions, including null before any stats view is chosen,
        // yields null, which clears the grid's DataSource.
        return null;
    }

    /// <summary>
    /// The position filter is read from the combo before the call, so the lambda closes over that
    /// value. The four loaders differ only in the builder they call and the final alt flag.
    /// </summary>
    void LoadIndividualStatsTable(int teamID) {
        String position = GetSelectedStatPosition();
        dgViewTeam.DataSource = CreateStatsView(category => SessionState.CurrentLeague.BuildPlayerStatsTable(category, teamID, _isPlayoffSim, position, false, "All Positions", false, false));
    }

    void LoadTeamStatsTable(int teamID) {
        dgViewTeam.DataSource = CreateStatsView(category => SessionState.CurrentLeague.BuildTeamStatsTable(category, teamID, _isPlayoffSim, false));
    }

    void LoadIndividualAltStatsTable(int teamID) {
        String position = GetSelectedStatPosition();
        dgViewTeam.DataSource = CreateStatsView(category => SessionState.CurrentLeague.BuildPlayerStatsTable(category, teamID, _isPlayoffSim, position, false, "All Positions", true, false));
    }

    void LoadTeamAltStatsTable(int teamID) {
        dgViewTeam.DataSource = CreateStatsView(category => SessionState.CurrentLeague.BuildTeamStatsTable(category, teamID, _isPlayoffSim, true));
    }

    /// <summary>
    /// Opens player details only in a player-stats view. Any failure, such as a missing PlayerID
    /// column or an unparsable cell, is swallowed, so the double-click does nothing.
    /// </summary>
    void Team_DoubleClicked(object sender, DataGridViewCellEventArgs e) {
        try {
            // Row -1 is the column header.
            if (e.RowIndex == -1) {
                return;
            }

            String currentType = gameType;

            if (currentType != null && currentType == "Player") {
                // The cell is found by column name, so this depends on the player table having a
                // PlayerID column.
                int playerRowID = int.Parse(dgViewTeam.Rows[e.RowIndex].Cells["PlayerID"].Value.ToString());

                if (playerRowID > 0) {
                    // The detail form receives the clicked id and the list that GetRowValuesAsInts
                    // builds from column 0 of this grid.
                    List<int> rows = dgViewTeam.GetRowValuesAsInts(0);
                    PlayerDetailForm playerDetails = new PlayerDetailForm(playerRowID, rows);
                    playerDetails.ShowDialog(this);
                    playerDetails.Dispose();
                }
            }
        } catch {
        }
    }

    /// <summary>
    /// The four Load*Stats handlers share one sequence: show the default panel, record gameType,
    /// gameTitle and altStats, bind the table, then set whether the position combo is enabled.
    /// gameTitle must be set before loading, because CreateStatsView reads it.
    /// </summary>
    void LoadIndividualStats(Object sender, EventArgs e) {
        HidePanels();
        defaultPnl.Dock = DockStyle.Fill;
        defaultPnl.Visible = true;

        gameType = "Player";

        // The sender is always one of the stats submenu items, and its caption selects the
        // category.
        gameTitle = ((ToolStripMenuItem)sender).Text;
        altStats = false;
        LoadIndividualStatsTable(GetTeam().TeamID);
        cboStatPosition.Enabled = true;

        // Stored so Team_TeamLoaded can reopen this view the next time a team page loads.
        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    void LoadTeamStats(Object sender, EventArgs e) {
        HidePanels();
        defaultPnl.Dock = DockStyle.Fill;
        defaultPnl.Visible = true;

        gameType = StringTable.Get(805504724);

        gameTitle = ((ToolStripMenuItem)sender).Text;
        altStats = false;
        LoadTeamStatsTable(GetTeam().TeamID);
        cboStatPosition.Enabled = false;

        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    /// <summary>
    /// The profile item is stored too, but Team_TeamLoaded skips replaying it because Load already
    /// shows the profile.
    /// </summary>
    void LoadProfile(object sender, EventArgs e) {
        HidePanels();
        DisplayWelcome();
        loginPnl.Dock = DockStyle.Fill;
        loginPnl.Visible = true;

        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    /// <summary>
    /// Rebinds the roster before the panel is shown, so the grid reflects the current team and
    /// combo choices.
    /// </summary>
    void LoadTeamManager(object sender, EventArgs e) {
        HidePanels();
        teamManagerPnl.Dock = DockStyle.Fill;
        teamManagerPnl.Visible = true;
        PopulateRoster();

        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    void ShowStrategy(object sender, EventArgs e) {
        StrategyForm strategyForm = new StrategyForm(GetTeam());
        strategyForm.ShowDialog(this);
        strategyForm.Dispose();
    }

    void ShowDepthChart(object sender, EventArgs e) {
        DepthChartForm depthChartForm = new DepthChartForm(GetTeam());
        depthChartForm.ShowDialog(this);
        depthChartForm.Dispose();
    }

    void ShowRosters(object sender, EventArgs e) {
        RosterForm2 rosterForm = new RosterForm2(GetTeam());
        rosterForm.ShowDialog(this);
        rosterForm.Dispose();
    }

    /// <summary>
    /// The count is refreshed after the dialog closes, since messages may have been read or deleted
    /// there.
    /// </summary>
    void Team_MessageMenuClicked(Object sender, EventArgs e) {
        MessagesForm messagesForm = new MessagesForm(GetTeam());
        messagesForm.ShowDialog(this);
        messagesForm.Dispose();
        // The count in the caption covers all e-mail messages, read or not.
        UpdateMessageMenuItem();
    }

    /// <summary>
    /// Exports the team only after roster checks pass. Without AutoPick it stops at once with a
    /// message.
    /// </summary>
    void ExportTeam(object sender, EventArgs e) {
        if (!SessionState.AutoPick) {
            MessageBox.Show("League Manager Is Not Loaded");
            return;
        }

        bool reportItems = false;
        String strReportItems = String.Empty;

        // In pre-season, regular season and playoffs, each offensive or defensive position below
        // its draft target count adds a line to the report.
        if (SessionState.CurrentLeague.GetState() == LeagueState.PreSeason || SessionState.CurrentLeague.GetState() == LeagueState.Playoffs || SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason) {
            foreach (Position position in GameDataUtilities.OffensivePositions) {
                // For example, with a target of 3 at a position and only 2 players there, one
                // offensive line is added.
                if (GetTeam().GetPlayersByPosition(position).Count < Draft.TargetPositionCountPerTeam(position)) {
                    reportItems = true;
                    strReportItems += StringTable.Get(805490453);
                }
            }

            foreach (Position position in GameDataUtilities.DefensivePositions) {
                if (GetTeam().GetPlayersByPosition(position).Count < Draft.TargetPositionCountPerTeam(position)) {
                    reportItems = true;
                    strReportItems += StringTable.Get(805490527);
                }
            }
        }

        // Size limits are checked only in the regular season and playoffs: either the main roster
        // or the practice squad above its league limit blocks export.
        if (SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason || SessionState.CurrentLeague.GetState() == LeagueState.Playoffs) {
            if (GetTeam().Players.Count > SessionState.CurrentLeague.GetRosterSize() || GetTeam().PracticeSquad.Count > SessionState.CurrentLeague.GetPracticeSquadSize()) {
                reportItems = true;
                strReportItems += "\r\n   Roster exceeds size limits, should be " + SessionState.CurrentLeague.GetRosterSize().ToString() + " players on the main roster, and " + SessionState.CurrentLeague.GetPracticeSquadSize() + " on the practice roster.";
            }
        }
    
        // reportItems can only be set in these same league states, so any reported problem stops
        // the export.
        if (reportItems) {
            if (SessionState.CurrentLeague.GetState() == LeagueState.Playoffs || SessionState.CurrentLeague.GetState() == LeagueState.PreSeason || SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason) {
                MessageBox.Show("Team Not Exported.  Please address the following:\r\n" + strReportItems);
                return;
            }
        }

        // Reached in other league states without checks, or in checked states with nothing to
        // report.
        Team.Export(GetTeam());
        MessageBox.Show("Team Has Been Exported");
    }

    /// <summary>
    /// Opens player details when a link cell in the team-manager grid is clicked, and rebuilds the
    /// roster if the dialog reports a completed load.
    /// </summary>
    void TeamManager_CellContentClick(Object sender, DataGridViewCellEventArgs e) {
        if (IsValidCellClick(dgTeamManager, e)) {
            Object cell = dgTeamManager.Rows[e.RowIndex].Cells[0].Value;

            // Column 0 is the hidden PlayerID column; rows without a usable id are ignored instead
            // of being parsed.
            if (cell is DBNull) {
              return;
            }

            if (cell.ToString().Equals("N/A")) {
              return;
            }

            int id = Int32.Parse(cell.ToString());
            // The flag is cleared before the dialog so that only a change made during this dialog
            // triggers the refresh below. It is cleared again after use.
            SessionState.IsLoadComplete = false;
            List<int> rows = dgTeamManager.GetRowValuesAsInts(0);
            PlayerDetailForm playerDetails = new PlayerDetailForm(id, rows);
            playerDetails.ShowDialog(this);
            playerDetails.Dispose();

            if (SessionState.IsLoadComplete) {
              PopulateRoster();
              SessionState.IsLoadComplete = false;
            }
        }
    }

    /// <summary>
    /// Accepts only body cells of a link column, which is what CellContentClick needs before it
    /// reads a row. Clicks on other columns or the header row return false.
    /// </summary>
    static bool IsValidCellClick(PlayerGridView dt, DataGridViewCellEventArgs e) {
        if (dt.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs after every rebinding of dgViewTeam, whatever table was bound.
    /// </summary>
    void Team_BindingCompleted(object sender, DataGridViewBindingCompleteEventArgs e) {
        dgViewTeam.SuspendLayout();
        // columns[0] is hidden, it is the ID for the player
        dgViewTeam.Columns[0].Visible = false;

        // Views other than the one LoadRoster sets give the second column a 120-pixel minimum.
        if (gameType != StringTable.Get(805567692)) {
            dgViewTeam.Columns[1].MinimumWidth = 120;
        }

        dgViewTeam.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        dgViewTeam.ResumeLayout();
    }

    /// <summary>
    /// Rebuilds the current stats table when the grid is re-enabled, choosing the builder from
    /// gameType and altStats. Other views, such as summary or season history, are left as they
    /// were.
    /// </summary>
    void Team_TeamDgTeamEnabledChanged(object sender, EventArgs e) {
        if (dgViewTeam.Enabled) {
            if (gameType == "Player") {
                if (altStats) {
                    LoadIndividualAltStatsTable(_teamID);
                } else {
                    LoadIndividualStatsTable(_teamID);
                }
                return;
            }

            if (gameType == StringTable.Get(805504724)) {
                if (altStats) {
                    LoadTeamAltStatsTable(_teamID);
                } else {
                    LoadTeamStatsTable(_teamID);
                }
            }
        }
    }

    /// <summary>
    /// The logo panel's enabled change re-renders the profile HTML.
    /// </summary>
    void Team_TeamLogoEnabledChanged(object sender, EventArgs e) {
        if (spltContainer1.Enabled) {
            DisplayWelcome();
        }
    }

    /// <summary>
    /// After the password dialog closes, the menus are recomputed so that access granted by a login
    /// takes effect at once.
    /// </summary>
    void ShowLogin(object sender, EventArgs e) {
        TeamPasswordDialog passwordDialog = new TeamPasswordDialog(GetTeam());
        passwordDialog.ShowDialog(this);
        passwordDialog.Dispose();
        UpdateMenuTeam();
    }

    /// <summary>
    /// The four record handlers render the matching record type of the team as HTML into the team
    /// panel. The DocumentText is set before the panel is shown.
    /// </summary>
    void LoadGameRecords(Object sender, EventArgs e) {
        HidePanels();
        teamPnl.Dock = DockStyle.Fill;
        webBrowserTeam.DocumentText = GetTeam().Records.ToHTML(HtmlFormat.Internal, RecordType.Game, true, 0);
        teamPnl.Visible = true;
        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    void LoadSeasonRecords(Object sender, EventArgs e) {
        HidePanels();
        teamPnl.Dock = DockStyle.Fill;
        webBrowserTeam.DocumentText = GetTeam().Records.ToHTML(HtmlFormat.Internal, RecordType.Season, true, 0);
        teamPnl.Visible = true;
        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    void LoadPlayoffRecords(Object sender, EventArgs e) {
        HidePanels();
        teamPnl.Dock = DockStyle.Fill;
        webBrowserTeam.DocumentText = GetTeam().Records.ToHTML(HtmlFormat.Internal, RecordType.Playoff, true, 0);
        teamPnl.Visible = true;
        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    void LoadCareerRecords(Object sender, EventArgs e) {
        HidePanels();
        teamPnl.Dock = DockStyle.Fill;
        webBrowserTeam.DocumentText = GetTeam().Records.ToHTML(HtmlFormat.Internal, RecordType.Career, true, 0);
        teamPnl.Visible = true;
        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    /// <summary>
    /// Opens the contract bids dialog for this team.
    /// </summary>
    void ShowContractBids(object sender, EventArgs e) {
        ContractBidForm contractBidForm = new ContractBidForm(GetTeam());
        contractBidForm.ShowDialog(this);
        contractBidForm.Dispose();
    }

    void cboRosterPosition_SelectedIndexChanged(object sender, EventArgs e) {
        PopulateRoster();
    }

    void cboScouting_SelectedIndexChanged(object sender, EventArgs e) {
        PopulateRoster();
    }

    /// <summary>
    /// Rebinds the team-manager grid from two filters: the roster-group choice and the position
    /// choice in cboScouting.
    /// </summary>
    void PopulateRoster() {
        // Both combos are needed, and the handlers can fire before the combos are filled; until
        // then the method does nothing.
        if (cboRosterPosition.SelectedItem != null && cboScouting.SelectedValue != null) {
            PlayerList<Player> players = new PlayerList<Player>();
            String selection = cboRosterPosition.SelectedItem.ToString();
            IEnumerable<Player> matches = null;

            // The group captions pick the player list: all players, main roster, injured reserve,
            // practice squad, players with zero experience, starters on the main roster, or
            // players in their final contract year who have not re-signed.
            if (selection == "All Positions") {
                matches = GetTeam().AllPlayers.Where(MatchesSelectedPosition);
            } else if (selection == StringTable.Get(805487262)) {
                matches = GetTeam().Players.Where(MatchesSelectedPosition);
            } else if (selection == StringTable.Get(805474904)) {
                matches = GetTeam().InjuredReserve.Where(MatchesSelectedPosition);
            } else if (selection == StringTable.Get(805474894)) {
                matches = GetTeam().PracticeSquad.Where(MatchesSelectedPosition);
            } else if (selection == StringTable.Get(805487234)) {
                matches = GetTeam().AllPlayers.Where(p => MatchesSelectedPosition(p) && p.Experience == 0);
            } else if (selection == StringTable.Get(805563172)) {
                matches = GetTeam().Players.Where(p => MatchesSelectedPosition(p) && p.IsStarter);
            } else if (selection == StringTable.Get(805487344)) {
                matches = GetTeam().AllPlayers.Where(p => MatchesSelectedPosition(p) && p.ContractYears == 1 && !p.Resigned);
            }

            if (matches != null) {
                // Players are sorted by position, then name, before being copied into the
                // PlayerList.
                foreach (Player player in matches.OrderBy(p => p.Position).ThenBy(p => p.PlayerName).ToList()) {
                    players.Add(player);
                }
            } else {
                // A caption that matches no branch falls back to the team's full sorted roster
                // without the position filter.
                players = GetTeam().RostersToSortedList();
            }

            bindingSrc_Team.DataSource = players;
        }
    }

    /// <summary>
    /// After the editor closes, the header, menus and roster are refreshed from the team as the
    /// editor left it.
    /// </summary>
    void ShowTeamEditor(object sender, EventArgs e) {
        TeamEditorForm2 teamEditor = new TeamEditorForm2(_teamID);
        teamEditor.ShowDialog(this);
        teamEditor.Dispose();
        DisplayTeamInfo(false);
    }

    /// <summary>
    /// Refreshes the page whenever the control is enabled or disabled.
    /// </summary>
    void Team_TeamEnabledChanged(object sender, EventArgs e) {
        DisplayTeamInfo(false);
    }

    void TeamManager_EnabledChanged(object sender, EventArgs e) {
        if (dgTeamManager.Enabled) {
            PopulateRoster();
        }
    }

    void ShowTradeBlock(object sender, EventArgs e) {
        TradeBlockForm tradeBlockForm = new TradeBlockForm(SessionState.CurrentLeague.GetTeamById(_teamID));
        tradeBlockForm.ShowDialog(this);
        tradeBlockForm.Dispose();
        DisplayTeamInfo(false);
    }

    /// <summary>
    /// Layout is suspended around the first full build so that the many label, combo and menu
    /// updates lay out once.
    /// </summary>
    void Team_TeamLoaded(object sender, EventArgs e) {
        SuspendLayout();
        DisplayTeamInfo(true);
        ResumeLayout(true);

        // The stored item may come from another team's page, because SessionState is shared. Items
        // are matched by Name and Text in CheckToolMenu, not by reference.
        if (SessionState.ImportMenuItem != null && SessionState.ImportMenuItem.Name != menu_Main.Name) {
            foreach (ToolStripMenuItem toolMenu in menuStrip.Items) {
                if (toolMenu.Enabled) {
                    CheckToolMenu(toolMenu);
                }
            }
        }

        // For a logged-in team the e-mail count is recomputed, and a message box reports any
        // unread ones each time the page loads.
        if (GetTeam().LoggedIn) {
            menu_Main_Messages.Text = "Messages";

            int count = 0;

            try {
                count = GetTeam().Messages.Where(m => m.Type == MessageType.EMail).Count();
            }
            catch {
            }

            if (count > 0) {
                menu_Main_Messages.Text = menu_Main_Messages.Text + " (" + count + ")";

                // For example, 5 e-mail messages with 2 unread give the caption "Messages (5)" and
                // the alert "You have 2 unread messages!".
                int unreadMessages = GetTeam().Messages.Where(m => m.Type == MessageType.EMail).Count(m => !m.Read);
                if (unreadMessages > 0) {
                    MessageBox.Show("You have " + unreadMessages + " unread messages!");
                }
            }
        }
    }

    /// <summary>
    /// Searches depth-first through enabled menu items and clicks the first whose Name and Text
    /// both match the stored item. The Text alone is not enough, because the stats submenus share
    /// their captions.
    /// </summary>
    static void CheckToolMenu(ToolStripMenuItem toolMenu) {
        // Clicking re-runs the handler, which stores the item as ImportMenuItem again.
        if (toolMenu.Name == SessionState.ImportMenuItem.Name && toolMenu.Text == SessionState.ImportMenuItem.Text && toolMenu.Enabled) {
            toolMenu.PerformClick();
            return;
        }

        // Disabled items and their submenus are skipped, so a view the user can no longer open is
        // not reopened.
        foreach (ToolStripMenuItem menu in toolMenu.DropDownItems) {
            if (menu.Enabled) {
                CheckToolMenu(menu);
            }
        }
    }

    /// <summary>
    /// The combo is enabled only in player views; here the alt flag picks which player builder
    /// runs.
    /// </summary>
    void cboStatPosition_SelectedIndexChanged(object sender, EventArgs e) {
        if (gameType == "Player" && altStats) {
            LoadIndividualAltStatsTable(GetTeam().TeamID);
            return;
        }

        LoadIndividualStatsTable(GetTeam().TeamID);
    }

    /// <summary>
    /// Binds the table built by BuildVersusRecordsTable for this team, with a fixed sort, and
    /// disables the stat-position combo.
    /// </summary>
    void LoadSummary(object sender, EventArgs e) {
        HidePanels();
        defaultPnl.Dock = DockStyle.Fill;
        defaultPnl.Visible = true;
        gameType = StringTable.Get(805568455);
        gameTitle = ((ToolStripMenuItem)sender).Text;
        DataTable dataTable = SessionState.CurrentLeague.BuildVersusRecordsTable(_teamID);
        DataView gameResults = new DataView(dataTable);
        // A CreateView call would apply no sort to this table, because it has no PlayerID column;
        // the sort is therefore set directly.
        gameResults.Sort = StringTable.Get(805568298);
        dgViewTeam.DataSource = gameResults;
        cboStatPosition.Enabled = false;

        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    /// <summary>
    /// The report window and the stats dialog both refresh the page after closing and become the
    /// item to reopen on the next load.
    /// </summary>
    void ShowReports(object sender, EventArgs e) {
        ReportWindow reportWindow = new ReportWindow(_teamID);
        reportWindow.ShowDialog(this);
        reportWindow.Dispose();
        DisplayTeamInfo(false);
        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    void ShowStatsDialog(object sender, EventArgs e) {
        TeamReportForm statsDialog = new TeamReportForm(_teamID);
        statsDialog.ShowDialog(this);
        statsDialog.Dispose();
        DisplayTeamInfo(false);
        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    /// <summary>
    /// Opens AddNewsDialog for this team, then refreshes the page.
    /// </summary>
    void ShowFreeAgents(object sender, EventArgs e) {
        AddNewsDialog newsDialog = new AddNewsDialog(_teamID);
        newsDialog.ShowDialog(this);
        newsDialog.Dispose();
        DisplayTeamInfo(false);
    }

    /// <summary>
    /// Same as LoadIndividualStats, but altStats is set so that later reloads use the alt builder.
    /// </summary>
    void LoadIndividualAltStats(object sender, EventArgs e) {
        HidePanels();
        defaultPnl.Dock = DockStyle.Fill;
        defaultPnl.Visible = true;

        gameType = "Player";
        gameTitle = ((ToolStripMenuItem)sender).Text;
        altStats = true;
        LoadIndividualAltStatsTable(GetTeam().TeamID);

        cboStatPosition.Enabled = true;

        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    void LoadTeamAltStats(object sender, EventArgs e) {
        HidePanels();
        defaultPnl.Dock = DockStyle.Fill;
        defaultPnl.Visible = true;

        gameType = StringTable.Get(805504724);
        gameTitle = ((ToolStripMenuItem)sender).Text;
        altStats = true;
        LoadTeamAltStatsTable(GetTeam().TeamID);

        cboStatPosition.Enabled = false;

        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    /// <summary>
    /// Binds the season history table for this team, unsorted, and sets the gameType value that
    /// Team_BindingCompleted checks.
    /// </summary>
    void LoadRoster(object sender, EventArgs e) {
        HidePanels();
        defaultPnl.Dock = DockStyle.Fill;
        defaultPnl.Visible = true;

        gameType = StringTable.Get(805567692);
        gameTitle = ((ToolStripMenuItem)sender).Text;
        DataTable dataTable = SessionState.CurrentLeague.BuildSeasonHistoryTable(_teamID);
        DataView gameResults = new DataView(dataTable);
        dgViewTeam.DataSource = gameResults;

        cboStatPosition.Enabled = false;

        SessionState.ImportMenuItem = (ToolStripMenuItem)sender;
    }

    /// <summary>
    /// Shows the league's HTML news for this team in a 600 by 800 popup.
    /// </summary>
    void menu_Main_History_Click(object sender, EventArgs e) {
        string strText = SessionState.CurrentLeague.BuildNewsHtml(HtmlFormat.Internal, _teamID);
        HtmlPopupForm frm = new HtmlPopupForm("History", strText, 600, 800);
        frm.ShowDialog(this);
        frm.Dispose();
    }

    /// <summary>
    /// Index 0 is the no-filter entry; any other choice matches when the player's position name
    /// equals the entry's value.
    /// </summary>
    bool MatchesSelectedPosition(Player a) {
      return cboScouting.SelectedIndex == 0 || a.Position.ToString() == ((KeyValuePair<string, string>)cboScouting.SelectedItem).Value;
    }
}
