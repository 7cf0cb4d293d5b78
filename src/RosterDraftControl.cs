/*
 * Shows the draft prospect pool in a grid filtered by the checked positions, a side panel for the
 * team on the clock, and a scrolling ticker of picks, and reads and changes the draft through
 * SessionState.CurrentLeague. Most actions that change the draft or its filter end by calling
 * RefreshPlayerList and then RefreshDraftStatus, so the grid, buttons and labels follow the draft
 * state. RefreshDraftStatus also closes the draft once no team is on the clock: it moves unpicked
 * prospects to free agency, advances the league state and clears per-team draft data. Load fills
 * the position filter and finds the logged-in team before the first refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;


public sealed partial class RosterDraftControl : UserControl {
    /// <summary>
    /// Data source of the grid. It starts as typeof(Player) so the columns bind to Player property
    /// names, and RefreshPlayerList replaces it with the list from GetTopPlayers.
    /// </summary>
    private BindingSource playerBindingSource;
    private Panel toolbarPanel;
    private Button closeButton;
    private Splitter toolbarSplitter;
    private IContainer components;
    private Button simulateDraftButton;
    private Button simulateRoundButton;
    private PlayerGridView playerGrid;
    private Panel sidePanel;
    private BorderedPanel roundPanel;
    private Label roundLabel;
    private BorderedPanel nextTeamPanel;
    private Label nextTeamLabel;
    private Button draftPlayerButton;
    private BorderedPanel currentTeamPanel;
    private PictureBox teamLogoPictureBox;
    private Button suggestPickButton;
    private Button autoPickButton;
    private ScrollingTextControl draftTicker;
    private Button draftBoardButton;
    /// <summary>
    /// Set in Load to the first team with LoggedIn true, and left null when there is none.
    /// RefreshDraftStatus and the draft ranking dialog read it.
    /// </summary>
    private Team loggedInTeam;
    private Button simulateToUserButton;
    private CheckedListBox positionFilterList;
    private Label currentTeamLabel;
    private Button selectNoneButton;
    private Button teamDraftButton;
    private Button importDraftClassButton;
    private Button draftRankingButton;
    private Button draftOrderButton;
    private Button resetRatingsButton;
    private Button rangeSettingsButton;
    private Button exportButton;
    private DataGridViewTextBoxColumn playerIdColumn;
    private DataGridViewButtonColumn removeColumn;
    private PlayerLinkColumn nameColumn;
    private DataGridViewTextBoxColumn positionColumn;
    private DataGridViewTextBoxColumn attributeColumn1;
    private DataGridViewTextBoxColumn attributeColumn2;
    private DataGridViewTextBoxColumn attributeColumn3;
    private DataGridViewTextBoxColumn attributeColumn4;
    private DataGridViewTextBoxColumn attributeColumn5;
    private DataGridViewTextBoxColumn attributeColumn6;
    private DataGridViewTextBoxColumn attributeColumn7;
    private DataGridViewTextBoxColumn attributeColumn8;
    private DataGridViewTextBoxColumn attributeColumn9;
    private DataGridViewTextBoxColumn attributeColumn10;
    private DataGridViewTextBoxColumn attributeColumn11;
    private DataGridViewTextBoxColumn attributeColumn12;
    private DataGridViewTextBoxColumn attributeColumn13;
    private DataGridViewTextBoxColumn attributeColumn14;
    private DataGridViewTextBoxColumn attributeColumn15;
    private Button selectAllButton;
    /// <summary>
    /// Builds the control tree only. League data is read later, in the Load handler.
    /// </summary>
    public RosterDraftControl() {
        InitializeComponent();
    }
    /// <summary>
    /// Adds a fixed extended style bit to the parameters supplied by the base class. It takes
    /// effect when the window handle is created.
    /// </summary>
    protected override CreateParams CreateParams {
        get{
            CreateParams createParams = base.CreateParams;
            createParams.ExStyle |= 33554432;
            return createParams;
        }
    }
    /// <summary>
    /// Rebuilds the ticker, button states and side panel from the current draft. After the draft is
    /// closed further down, the pool is null, so any later call returns at the second check and
    /// does nothing.
    /// </summary>
    private void RefreshDraftStatus() {
        if (SessionState.CurrentLeague.GetCurrentDraft() == null) {
            return;
        }
        if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() == null) {
            return;
        }
        // Builds the team order from the round-1 picks sorted by pick number, using each pick's
        // original owner and skipping teams already listed. AssignDraftPicks receives this list on
        // every refresh.
        List<Team> firstRoundOrder = new List<Team>();
        foreach (DraftPick pick in SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().Where(draftPick => draftPick.Round == 1).OrderBy(draftPick => draftPick.Pick)) {
            Team team = SessionState.CurrentLeague.GetTeamById(pick.OriginalTeamID);
            if (!firstRoundOrder.Contains(team)) {
                firstRoundOrder.Add(team);
            }
        }
        SessionState.CurrentLeague.GetCurrentDraft().AssignDraftPicks(firstRoundOrder);
        // nextTeam chooses the ticker branch below, and currentTeam decides whether the draft is
        // still running or must be closed.
        Team nextTeam = SessionState.CurrentLeague.GetCurrentDraft().GetNextUnpickedTeam();
        Team currentTeam = SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam();
        StringBuilder ticker = new StringBuilder();
        // Both branches build the same text. This branch uses FindPlayer's result for every
        // nonzero PlayerID, while the else branch also requires that result to be non-null before
        // adding the player part.
        if (nextTeam != null) {
            ticker.AppendFormat(StringTable.efe(805529763), SessionState.CurrentLeague.GetCurrentDraft().CurrentRound());
            FirstPickCursor cursor = new FirstPickCursor();
            // The ticker lists one entry per team, so it covers only the first team-count picks
            // returned by DraftPickList, not the whole draft. With 32 teams, picks 1 to 32 are shown.
            for (cursor.Index = 0; cursor.Index < SessionState.CurrentLeague.GetTeams().Count; cursor.Index++) {
                // First throws if no pick matches the cursor, so DraftPickList must hold at least as many
                // picks as there are teams.
                DraftPick pick = SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().First(cursor.IsPickAtIndex);
                Team originalTeam = SessionState.CurrentLeague.GetTeamById(pick.OriginalTeamID);
                Team owningTeam = SessionState.CurrentLeague.GetTeamById(pick.CurrentTeamID);
                // Arguments are the pick number (cursor index + 1), the owning team's name, the
                // original owner's abbreviation between two fixed strings when the pick has
                // changed hands, and the drafted player's short name and position when PlayerID is
                // nonzero. Example: pick 5 owned by one team but originally held by another shows
                // the original holder's abbreviation.
                ticker.AppendFormat(StringTable.efe(805529751), cursor.Index + 1, owningTeam.TeamName,
                    pick.CurrentTeamID == pick.OriginalTeamID ? string.Empty : StringTable.efe(805529854) + originalTeam.Abbreviation + StringTable.efe(805529836),
                    pick.PlayerID != 0 ? StringTable.efe(805524210) + SessionState.CurrentLeague.FindPlayer(pick.PlayerID).ShortName + StringTable.efe(805529828) + SessionState.CurrentLeague.FindPlayer(pick.PlayerID).Position : string.Empty);
            }
        } else {
            ticker.AppendFormat(StringTable.efe(805529763), SessionState.CurrentLeague.GetCurrentDraft().CurrentRound());
            // The loop changes the cursor's Index, and First runs the predicate at once on each
            // pass, so each lookup matches the current index.
            FallbackPickCursor cursor = new FallbackPickCursor();
            for (cursor.Index = 0; cursor.Index < SessionState.CurrentLeague.GetTeams().Count; cursor.Index++) {
                DraftPick pick = SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().First(cursor.IsPickAtIndex);
                Team originalTeam = SessionState.CurrentLeague.GetTeamById(pick.OriginalTeamID);
                Team owningTeam = SessionState.CurrentLeague.GetTeamById(pick.CurrentTeamID);
                Player draftedPlayer = SessionState.CurrentLeague.FindPlayer(pick.PlayerID);
                ticker.AppendFormat(StringTable.efe(805529751), cursor.Index + 1, owningTeam.TeamName,
                    pick.CurrentTeamID == pick.OriginalTeamID ? string.Empty : StringTable.efe(805529854) + originalTeam.Abbreviation + StringTable.efe(805529836),
                    pick.PlayerID != 0 && draftedPlayer != null ? StringTable.efe(805524210) + draftedPlayer.ShortName + StringTable.efe(805529828) + draftedPlayer.Position : string.Empty);
            }
        }
        // Replaces the whole ticker text rather than appending to it.
        draftTicker.SetDisplayText(ticker.ToString());
        // Column 1 is the remove-button column. It and every pick and simulate control depend on
        // the same IsUnlocked flag, so a league where IsUnlocked is false can neither draft here nor remove
        // prospects.
        playerGrid.Columns[1].Visible = simulateToUserButton.Enabled = autoPickButton.Enabled = suggestPickButton.Enabled = draftPlayerButton.Enabled = simulateDraftButton.Enabled = simulateRoundButton.Enabled = SessionState.CurrentLeague.IsUnlocked();
        // Importing a draft class and editing the draft order are offered only before any pick is
        // made, when both CurrentRound and CurrentPick equal 1.
        importDraftClassButton.Visible = SessionState.CurrentLeague.GetCurrentDraft().CurrentRound() == 1 && SessionState.CurrentLeague.GetCurrentDraft().CurrentPick() == 1 && SessionState.CurrentLeague.IsUnlocked();
        draftOrderButton.Visible = SessionState.CurrentLeague.GetCurrentDraft().CurrentRound() == 1 && SessionState.CurrentLeague.GetCurrentDraft().CurrentPick() == 1 && SessionState.CurrentLeague.IsUnlocked();
        // Updates the side panel only while a team is on the clock. With no team on the clock the
        // logo and name keep their last values.
        if (currentTeam != null) {
            teamLogoPictureBox.Image = currentTeam.TeamLogo;
            currentTeamLabel.Text = currentTeam.TeamName;
            // In an online league the team whose turn it is may pick for itself, even when IsUnlocked is
            // false, as long as it is the logged-in team and is either logged in or IsUnlocked is true.
            if (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Online && loggedInTeam != null && loggedInTeam.TeamID == currentTeam.TeamID) {
                if (currentTeam.LoggedIn || SessionState.CurrentLeague.IsUnlocked()) {
                    autoPickButton.Enabled = suggestPickButton.Enabled = draftPlayerButton.Enabled = true;
                }
            }
            // In a Career league a CPU-run team on the clock cannot be drafted for by hand, but
            // the suggest and auto-pick buttons keep the state set above.
            if (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career && currentTeam.CPURun) {
                draftPlayerButton.Enabled = false;
            }
        }
        // The label shows whatever LastPickSummary returns, on every refresh.
        roundLabel.Text = SessionState.CurrentLeague.GetCurrentDraft().LastPickSummary();
        // A team on the clock means the draft is still running, so the method shows the pick
        // buttons and stops here. When nextTeam is null the next-team label keeps its previous
        // text.
        if (currentTeam != null) {
            if (nextTeam != null) {
                nextTeamLabel.Text = nextTeam.TeamName;
            }
            this.SetDraftButtonsVisible(true);
            return;
        }
        // No team is on the clock, so the draft is over. Each pass takes the first remaining
        // prospect, clears its team, adds it to free agents and removes it from the pool. With 3
        // prospects left the loop runs 3 times.
        while (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count > 0) {
            Player undraftedPlayer = SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers()[0];
            undraftedPlayer.TeamID = 0;
            SessionState.CurrentLeague.GetFreeAgents().Add(undraftedPlayer);
            SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Remove(undraftedPlayer);
        }
        // This runs only after the pool has been emptied into free agency. After that the league
        // moves to FreeAgencyDay1 or TrainingCamps depending on GetUseSalaryEngine.
        SessionState.CurrentLeague.GetCurrentDraft().SetDraftPlayers((List<Player>)null);
        SessionState.CurrentLeague.SetState(SessionState.CurrentLeague.GetUseSalaryEngine()?LeagueState.FreeAgencyDay1:LeagueState.TrainingCamps);
        // The redraft list is cleared before the reference is set to null, and the redraft and
        // changed-format flags are reset.
        if (SessionState.CurrentLeague.GetRedraftPlayers() != null) {
            SessionState.CurrentLeague.GetRedraftPlayers().Clear();
        }
        SessionState.CurrentLeague.SetRedraftPlayers((List<Player>)null);
        SessionState.CurrentLeague.SetRedraft(false);
        SessionState.CurrentLeague.SetChangedFormat(false);
        // Each team gets new empty ContractBids and DraftRanking lists.
        foreach (Team team in SessionState.CurrentLeague.GetTeams()) {
            team.ContractBids = new List<ContractBid>();
            team.DraftRanking = new List<int>();
        }
        ((Pro_Football_Simulator)this.Parent.FindForm()).UpdateMenu();
        // Hides the six pick and simulate buttons once the draft is closed.
        this.SetDraftButtonsVisible(false);
    }
    /// <summary>
    /// Shows or hides the six pick and simulate buttons together. The import and draft order
    /// buttons are handled separately in RefreshDraftStatus.
    /// </summary>
    private void SetDraftButtonsVisible(bool visible) {
        simulateToUserButton.Visible = autoPickButton.Visible = suggestPickButton.Visible = draftPlayerButton.Visible = simulateDraftButton.Visible = simulateRoundButton.Visible = visible;
    }
    /// <summary>
    /// Clears Player.EvaluationPosition before querying. With no position checked it returns
    /// without touching the data source, so the grid keeps its previous list. Any exception is
    /// shown as a message box.
    /// </summary>
    private void RefreshPlayerList() {
        try {
            Player.EvaluationPosition = default(Position?);
            if (positionFilterList.CheckedItems.Count == 0) {
                return;
            }
            // Parses the checked item strings back into Position values. This works because every
            // item was added with Position.ToString().
            List<Position> positions = positionFilterList.CheckedItems.Cast<string>().Select(name => (Position)Enum.Parse(typeof(Position), name)).ToList<Position>();
            playerBindingSource.DataSource = SessionState.CurrentLeague.GetCurrentDraft().GetTopPlayers(positions);
        } catch {
            MessageBox.Show(StringTable.efe(805529820));
        }
    }
    /// <summary>
    /// Disposes the components container, which owns the binding source and the grid, before
    /// calling the base implementation.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Builds the layout. Column order matters to the handlers: index 0 is the hidden player ID
    /// column that every handler reads, and index 1 is the remove button column that
    /// RefreshDraftStatus shows or hides. Layout is suspended while controls are added and resumed
    /// at the end, and the Load event is wired here.
    /// </summary>
    private void InitializeComponent() {
        this.components = new Container();
        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        this.toolbarPanel = new Panel();
        this.exportButton = new Button();
        this.resetRatingsButton = new Button();
        this.rangeSettingsButton = new Button();
        this.draftOrderButton = new Button();
        this.draftRankingButton = new Button();
        this.importDraftClassButton = new Button();
        this.teamDraftButton = new Button();
        this.simulateToUserButton = new Button();
        this.simulateDraftButton = new Button();
        this.simulateRoundButton = new Button();
        this.draftBoardButton = new Button();
        this.toolbarSplitter = new Splitter();
        this.closeButton = new Button();
        this.sidePanel = new Panel();
        this.selectNoneButton = new Button();
        this.selectAllButton = new Button();
        this.positionFilterList = new CheckedListBox();
        this.roundPanel = new BorderedPanel();
        this.roundLabel = new Label();
        this.nextTeamPanel = new BorderedPanel();
        this.nextTeamLabel = new Label();
        this.draftPlayerButton = new Button();
        this.currentTeamPanel = new BorderedPanel();
        this.currentTeamLabel = new Label();
        this.teamLogoPictureBox = new PictureBox();
        this.suggestPickButton = new Button();
        this.autoPickButton = new Button();
        this.draftTicker = new ScrollingTextControl();
        this.playerGrid = new PlayerGridView(this.components);
        this.playerIdColumn = new DataGridViewTextBoxColumn();
        this.removeColumn = new DataGridViewButtonColumn();
        this.nameColumn = new PlayerLinkColumn();
        this.positionColumn = new DataGridViewTextBoxColumn();
        this.attributeColumn1 = new DataGridViewTextBoxColumn();
        this.attributeColumn2 = new DataGridViewTextBoxColumn();
        this.attributeColumn3 = new DataGridViewTextBoxColumn();
        this.attributeColumn4 = new DataGridViewTextBoxColumn();
        this.attributeColumn5 = new DataGridViewTextBoxColumn();
        this.attributeColumn6 = new DataGridViewTextBoxColumn();
        this.attributeColumn7 = new DataGridViewTextBoxColumn();
        this.attributeColumn8 = new DataGridViewTextBoxColumn();
        this.attributeColumn9 = new DataGridViewTextBoxColumn();
        this.attributeColumn10 = new DataGridViewTextBoxColumn();
        this.attributeColumn11 = new DataGridViewTextBoxColumn();
        this.attributeColumn12 = new DataGridViewTextBoxColumn();
        this.attributeColumn13 = new DataGridViewTextBoxColumn();
        this.attributeColumn14 = new DataGridViewTextBoxColumn();
        this.attributeColumn15 = new DataGridViewTextBoxColumn();
        this.playerBindingSource = new BindingSource(this.components);
        this.toolbarPanel.SuspendLayout();
        this.sidePanel.SuspendLayout();
        this.roundPanel.SuspendLayout();
        this.nextTeamPanel.SuspendLayout();
        this.currentTeamPanel.SuspendLayout();
        (( ISupportInitialize)this.teamLogoPictureBox).BeginInit();
        (( ISupportInitialize)this.playerGrid).BeginInit();
        (( ISupportInitialize)this.playerBindingSource).BeginInit();
        this.SuspendLayout();
        this.toolbarPanel.BackColor = Color.White;
        this.toolbarPanel.Controls.Add(this.exportButton);
        this.toolbarPanel.Controls.Add(this.resetRatingsButton);
        this.toolbarPanel.Controls.Add(this.rangeSettingsButton);
        this.toolbarPanel.Controls.Add(this.draftOrderButton);
        this.toolbarPanel.Controls.Add(this.draftRankingButton);
        this.toolbarPanel.Controls.Add(this.importDraftClassButton);
        this.toolbarPanel.Controls.Add(this.teamDraftButton);
        this.toolbarPanel.Controls.Add(this.simulateToUserButton);
        this.toolbarPanel.Controls.Add(this.simulateDraftButton);
        this.toolbarPanel.Controls.Add(this.simulateRoundButton);
        this.toolbarPanel.Controls.Add(this.draftBoardButton);
        this.toolbarPanel.Controls.Add(this.toolbarSplitter);
        this.toolbarPanel.Controls.Add(this.closeButton);
        this.toolbarPanel.Dock = DockStyle.Top;
        this.toolbarPanel.Location = new Point(0, 0);
        this.toolbarPanel.Name = StringTable.efe(805503128);
        this.toolbarPanel.Size = new Size(1038, 68);
        this.toolbarPanel.TabIndex = 0;
        this.exportButton.BackColor = SystemColors.Control;
        this.exportButton.FlatStyle = FlatStyle.System;
        this.exportButton.Font =  new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.exportButton.Location = new Point(445, 36);
        this.exportButton.Name = StringTable.efe(805503215);
        this.exportButton.Size = new Size(148, 27);
        this.exportButton.TabIndex = 37;
        this.exportButton.Text = StringTable.efe(805503199);
        this.exportButton.UseVisualStyleBackColor = false;
        this.exportButton.Click += new EventHandler(this.ExportButton_Click);
        this.resetRatingsButton.BackColor = SystemColors.Control;
        this.resetRatingsButton.FlatStyle = FlatStyle.System;
        this.resetRatingsButton.Font =  new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.resetRatingsButton.Location = new Point(120, 36);
        this.resetRatingsButton.Name = StringTable.efe(805503127);
        this.resetRatingsButton.Size = new Size(107, 27);
        this.resetRatingsButton.TabIndex = 43;
        this.resetRatingsButton.Text = StringTable.efe(805503226);
        this.resetRatingsButton.UseVisualStyleBackColor = false;
        this.resetRatingsButton.Click += new EventHandler(this.ResetRatingsButton_Click);
        this.rangeSettingsButton.BackColor = SystemColors.Control;
        this.rangeSettingsButton.FlatStyle = FlatStyle.System;
        this.rangeSettingsButton.Font =  new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.rangeSettingsButton.Location = new Point(3, 36);
        this.rangeSettingsButton.Name = StringTable.efe(805503171);
        this.rangeSettingsButton.Size = new Size(111, 27);
        this.rangeSettingsButton.TabIndex = 42;
        this.rangeSettingsButton.Text = StringTable.efe(805503016);
        this.rangeSettingsButton.UseVisualStyleBackColor = false;
        this.rangeSettingsButton.Click += new EventHandler(this.RangeSettingsButton_Click);
        this.draftOrderButton.BackColor = SystemColors.Control;
        this.draftOrderButton.FlatStyle = FlatStyle.System;
        this.draftOrderButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.draftOrderButton.Location = new Point(766, 36);
        this.draftOrderButton.Name = StringTable.efe(805530534);
        this.draftOrderButton.Size = new Size(150, 27);
        this.draftOrderButton.TabIndex = 7;
        this.draftOrderButton.Text = StringTable.efe(805530496);
        this.draftOrderButton.UseVisualStyleBackColor = false;
        this.draftOrderButton.Click += new EventHandler(this.DraftOrderButton_Click);
        this.draftRankingButton.BackColor = SystemColors.Control;
        this.draftRankingButton.FlatStyle = FlatStyle.System;
        this.draftRankingButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.draftRankingButton.Location = new Point(292, 5);
        this.draftRankingButton.Name = StringTable.efe(805530613);
        this.draftRankingButton.Size = new Size(118, 27);
        this.draftRankingButton.TabIndex = 2;
        this.draftRankingButton.Text = StringTable.efe(805530584);
        this.draftRankingButton.UseVisualStyleBackColor = false;
        this.draftRankingButton.Click += new EventHandler(this.DraftRankingButton_Click);
        this.importDraftClassButton.BackColor = SystemColors.Control;
        this.importDraftClassButton.FlatStyle = FlatStyle.System;
        this.importDraftClassButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.importDraftClassButton.Location = new Point(599, 36);
        this.importDraftClassButton.Name = StringTable.efe(805530573);
        this.importDraftClassButton.Size = new Size(159, 27);
        this.importDraftClassButton.TabIndex = 6;
        this.importDraftClassButton.Text = StringTable.efe(805506177);
        this.importDraftClassButton.UseVisualStyleBackColor = false;
        this.importDraftClassButton.Click += new EventHandler(this.ImportDraftClassButton_Click);
        this.teamDraftButton.BackColor = SystemColors.Control;
        this.teamDraftButton.FlatStyle = FlatStyle.System;
        this.teamDraftButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.teamDraftButton.Location = new Point(120, 5);
        this.teamDraftButton.Name = StringTable.efe(805514006);
        this.teamDraftButton.Size = new Size(166, 27);
        this.teamDraftButton.TabIndex = 1;
        this.teamDraftButton.Text = StringTable.efe(805530418);
        this.teamDraftButton.UseVisualStyleBackColor = false;
        this.teamDraftButton.Click += new EventHandler(this.TeamDraftButton_Click);
        this.simulateToUserButton.BackColor = SystemColors.Control;
        this.simulateToUserButton.FlatStyle = FlatStyle.System;
        this.simulateToUserButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.simulateToUserButton.Location = new Point(766, 5);
        this.simulateToUserButton.Name = StringTable.efe(805506163);
        this.simulateToUserButton.Size = new Size(165, 27);
        this.simulateToUserButton.TabIndex = 5;
        this.simulateToUserButton.Text = StringTable.efe(805530397);
        this.simulateToUserButton.UseVisualStyleBackColor = false;
        this.simulateToUserButton.Click += new EventHandler(this.SimulateToUserButton_Click);
        this.simulateDraftButton.BackColor = SystemColors.Control;
        this.simulateDraftButton.FlatStyle = FlatStyle.System;
        this.simulateDraftButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.simulateDraftButton.Location = new Point(599, 5);
        this.simulateDraftButton.Name = StringTable.efe(805530373);
        this.simulateDraftButton.Size = new Size(161, 27);
        this.simulateDraftButton.TabIndex = 4;
        this.simulateDraftButton.Text = StringTable.efe(805530474);
        this.simulateDraftButton.UseVisualStyleBackColor = false;
        this.simulateDraftButton.Click += new EventHandler(this.SimulateDraftButton_Click);
        this.simulateRoundButton.BackColor = SystemColors.Control;
        this.simulateRoundButton.FlatStyle = FlatStyle.System;
        this.simulateRoundButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.simulateRoundButton.Location = new Point(444, 5);
        this.simulateRoundButton.Name = StringTable.efe(805530449);
        this.simulateRoundButton.Size = new Size(149, 27);
        this.simulateRoundButton.TabIndex = 3;
        this.simulateRoundButton.Text = StringTable.efe(805530438);
        this.simulateRoundButton.UseVisualStyleBackColor = false;
        this.simulateRoundButton.Click += new EventHandler(this.SimulateRoundButton_Click);
        this.draftBoardButton.BackColor = SystemColors.Control;
        this.draftBoardButton.FlatStyle = FlatStyle.System;
        this.draftBoardButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.draftBoardButton.Location = new Point(3, 5);
        this.draftBoardButton.Name = StringTable.efe(805530285);
        this.draftBoardButton.Size = new Size(111, 27);
        this.draftBoardButton.TabIndex = 0;
        this.draftBoardButton.Text = StringTable.efe(805530256);
        this.draftBoardButton.UseVisualStyleBackColor = false;
        this.draftBoardButton.Click += new EventHandler(this.DraftBoardButton_Click);
        this.toolbarSplitter.BorderStyle = BorderStyle.FixedSingle;
        this.toolbarSplitter.Dock = DockStyle.Bottom;
        this.toolbarSplitter.Location = new Point(0, 66);
        this.toolbarSplitter.Name = StringTable.efe(805503084);
        this.toolbarSplitter.Size = new Size(1038, 2);
        this.toolbarSplitter.TabIndex = 9;
        this.toolbarSplitter.TabStop = false;
        this.closeButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.closeButton.BackColor = SystemColors.Control;
        this.closeButton.FlatStyle = FlatStyle.System;
        this.closeButton.Font =  new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.closeButton.Location = new Point(972, 5);
        this.closeButton.Name = StringTable.efe(805503068);
        this.closeButton.Size = new Size(63, 27);
        this.closeButton.TabIndex = 8;
        this.closeButton.Text = StringTable.efe(805503050);
        this.closeButton.UseVisualStyleBackColor = false;
        this.closeButton.Click += new EventHandler(this.CloseButton_Click);
        this.sidePanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right);
        this.sidePanel.Controls.Add(this.selectNoneButton);
        this.sidePanel.Controls.Add(this.selectAllButton);
        this.sidePanel.Controls.Add(this.positionFilterList);
        this.sidePanel.Controls.Add(this.roundPanel);
        this.sidePanel.Controls.Add(this.nextTeamPanel);
        this.sidePanel.Controls.Add(this.draftPlayerButton);
        this.sidePanel.Controls.Add(this.currentTeamPanel);
        this.sidePanel.Controls.Add(this.suggestPickButton);
        this.sidePanel.Controls.Add(this.autoPickButton);
        this.sidePanel.Location = new Point(845, 74);
        this.sidePanel.Name = StringTable.efe(805527323);
        this.sidePanel.Size = new Size(190, 575);
        this.sidePanel.TabIndex = 2;
        this.selectNoneButton.BackColor = SystemColors.Control;
        this.selectNoneButton.FlatStyle = FlatStyle.System;
        this.selectNoneButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.selectNoneButton.Location = new Point(107, 542);
        this.selectNoneButton.Name = StringTable.efe(805506968);
        this.selectNoneButton.Size = new Size(69, 23);
        this.selectNoneButton.TabIndex = 4;
        this.selectNoneButton.Text = StringTable.efe(805530242);
        this.selectNoneButton.UseVisualStyleBackColor = false;
        this.selectNoneButton.Click += new EventHandler(this.SelectNoneButton_Click);
        this.selectAllButton.BackColor = SystemColors.Control;
        this.selectAllButton.FlatStyle = FlatStyle.System;
        this.selectAllButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.selectAllButton.Location = new Point(15, 542);
        this.selectAllButton.Name = StringTable.efe(805515318);
        this.selectAllButton.Size = new Size(92, 23);
        this.selectAllButton.TabIndex = 3;
        this.selectAllButton.Text = StringTable.efe(805530366);
        this.selectAllButton.UseVisualStyleBackColor = false;
        this.selectAllButton.Click += new EventHandler(this.SelectAllButton_Click);
        this.positionFilterList.CheckOnClick = true;
        this.positionFilterList.ColumnWidth = 70;
        this.positionFilterList.Font =  new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.positionFilterList.FormattingEnabled = true;
        this.positionFilterList.Location = new Point(15, 387);
        this.positionFilterList.MultiColumn = true;
        this.positionFilterList.Name = StringTable.efe(805530350);
        this.positionFilterList.Size = new Size(161, 140);
        this.positionFilterList.TabIndex = 5;
        this.positionFilterList.SelectedIndexChanged += new EventHandler(this.PositionFilterList_SelectedIndexChanged);
        this.roundPanel.SetBackgroundColor(Color.Transparent);
        this.roundPanel.SetBorderColor(Color.LightSteelBlue);
        this.roundPanel.SetCardShape(BorderedPanel.CardShape.Style3D);
        this.roundPanel.SetBorderHighlightColor(Color.White);
        this.roundPanel.SetBorderWidth(1f);
        this.roundPanel.Controls.Add(this.roundLabel);
        this.roundPanel.SetFillColor(Color.White);
        this.roundPanel.Font =  new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.roundPanel.ForeColor = Color.Black;
        this.roundPanel.SetHeaderImage((Image) null);
        this.roundPanel.SetHeaderText(StringTable.efe(805530323));
        this.roundPanel.Location = new Point(15, 8);
        this.roundPanel.Name = StringTable.efe(805511165);
        this.roundPanel.Padding = new Padding(20);
        this.roundPanel.SetRoundedCorners(true);
        this.roundPanel.SetShadowOffset(5);
        this.roundPanel.SetShadowColor(Color.DarkGray);
        this.roundPanel.SetShadowEnabled(false);
        this.roundPanel.SetCornerRadius(3);
        this.roundPanel.Size = new Size(161, 44);
        this.roundPanel.TabIndex = 6;
        this.roundLabel.Font =  new Font(StringTable.efe(805504744), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.roundLabel.ForeColor = Color.White;
        this.roundLabel.Location = new Point(4, 20);
        this.roundLabel.Name = StringTable.efe(805530310);
        this.roundLabel.Size = new Size(156, 22);
        this.roundLabel.TabIndex = 0;
        this.roundLabel.Text = StringTable.efe(805530323);
        this.roundLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.nextTeamPanel.SetBackgroundColor(Color.Transparent);
        this.nextTeamPanel.SetBorderColor(Color.LightSteelBlue);
        this.nextTeamPanel.SetCardShape(BorderedPanel.CardShape.Style3D);
        this.nextTeamPanel.SetBorderHighlightColor(Color.White);
        this.nextTeamPanel.SetBorderWidth(1f);
        this.nextTeamPanel.Controls.Add(this.nextTeamLabel);
        this.nextTeamPanel.SetFillColor(Color.White);
        this.nextTeamPanel.Font =  new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.nextTeamPanel.ForeColor = Color.Black;
        this.nextTeamPanel.SetHeaderImage((Image) null);
        this.nextTeamPanel.SetHeaderText(StringTable.efe(805530152));
        this.nextTeamPanel.Location = new Point(15, 58);
        this.nextTeamPanel.Name = StringTable.efe(805511116);
        this.nextTeamPanel.Padding = new Padding(20);
        this.nextTeamPanel.SetRoundedCorners(true);
        this.nextTeamPanel.SetShadowOffset(5);
        this.nextTeamPanel.SetShadowColor(Color.DarkGray);
        this.nextTeamPanel.SetShadowEnabled(false);
        this.nextTeamPanel.SetCornerRadius(3);
        this.nextTeamPanel.Size = new Size(161, 43);
        this.nextTeamPanel.TabIndex = 7;
        this.nextTeamLabel.Font =  new Font(StringTable.efe(805504744), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.nextTeamLabel.ForeColor = Color.White;
        this.nextTeamLabel.Location = new Point(4, 20);
        this.nextTeamLabel.Name = StringTable.efe(805530137);
        this.nextTeamLabel.Size = new Size(156, 22);
        this.nextTeamLabel.TabIndex = 0;
        this.nextTeamLabel.Text = StringTable.efe(805530323);
        this.nextTeamLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.draftPlayerButton.BackColor = SystemColors.Control;
        this.draftPlayerButton.FlatStyle = FlatStyle.System;
        this.draftPlayerButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.draftPlayerButton.Location = new Point(29, 286);
        this.draftPlayerButton.Name = StringTable.efe(805530121);
        this.draftPlayerButton.Size = new Size(132, 27);
        this.draftPlayerButton.TabIndex = 0;
        this.draftPlayerButton.Text = StringTable.efe(805530118);
        this.draftPlayerButton.UseVisualStyleBackColor = false;
        this.draftPlayerButton.Click += new EventHandler(this.DraftPlayerButton_Click);
        this.currentTeamPanel.SetBackgroundColor(Color.Transparent);
        this.currentTeamPanel.SetBorderColor(Color.LightSteelBlue);
        this.currentTeamPanel.SetCardShape(BorderedPanel.CardShape.Style3D);
        this.currentTeamPanel.SetBorderHighlightColor(Color.White);
        this.currentTeamPanel.SetBorderWidth(1f);
        this.currentTeamPanel.Controls.Add(this.currentTeamLabel);
        this.currentTeamPanel.Controls.Add(this.teamLogoPictureBox);
        this.currentTeamPanel.SetFillColor(Color.White);
        this.currentTeamPanel.Font =  new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.currentTeamPanel.ForeColor = Color.Black;
        this.currentTeamPanel.SetHeaderImage((Image) null);
        this.currentTeamPanel.SetHeaderText(StringTable.efe(805530221));
        this.currentTeamPanel.Location = new Point(15, 107);
        this.currentTeamPanel.Name = StringTable.efe(805511146);
        this.currentTeamPanel.Padding = new Padding(20);
        this.currentTeamPanel.SetRoundedCorners(true);
        this.currentTeamPanel.SetShadowOffset(5);
        this.currentTeamPanel.SetShadowColor(Color.DarkGray);
        this.currentTeamPanel.SetShadowEnabled(false);
        this.currentTeamPanel.SetCornerRadius(3);
        this.currentTeamPanel.Size = new Size(161, 163);
        this.currentTeamPanel.TabIndex = 8;
        this.currentTeamLabel.Font =  new Font(StringTable.efe(805504744), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.currentTeamLabel.ForeColor = Color.White;
        this.currentTeamLabel.Location = new Point(5, 25);
        this.currentTeamLabel.Name = StringTable.efe(805530193);
        this.currentTeamLabel.Size = new Size(140, 22);
        this.currentTeamLabel.TabIndex = 0;
        this.currentTeamLabel.Text = StringTable.efe(805530323);
        this.currentTeamLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.teamLogoPictureBox.Location = new Point(21, 50);
        this.teamLogoPictureBox.Name = StringTable.efe(805530180);
        this.teamLogoPictureBox.Size = new Size(102, 102);
        this.teamLogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        this.teamLogoPictureBox.TabIndex = 29;
        this.teamLogoPictureBox.TabStop = false;
        this.suggestPickButton.BackColor = SystemColors.Control;
        this.suggestPickButton.FlatStyle = FlatStyle.System;
        this.suggestPickButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.suggestPickButton.Location = new Point(29, 315);
        this.suggestPickButton.Name = StringTable.efe(805533110);
        this.suggestPickButton.Size = new Size(132, 27);
        this.suggestPickButton.TabIndex = 1;
        this.suggestPickButton.Text = StringTable.efe(805533081);
        this.suggestPickButton.UseVisualStyleBackColor = false;
        this.suggestPickButton.Click += new EventHandler(this.SuggestPickButton_Click);
        this.autoPickButton.BackColor = SystemColors.Control;
        this.autoPickButton.FlatStyle = FlatStyle.System;
        this.autoPickButton.Font =  new Font(StringTable.efe(805504744), 8.25f);
        this.autoPickButton.Location = new Point(29, 344);
        this.autoPickButton.Name = StringTable.efe(805533067);
        this.autoPickButton.Size = new Size(132, 27);
        this.autoPickButton.TabIndex = 2;
        this.autoPickButton.Text = StringTable.efe(805533181);
        this.autoPickButton.UseVisualStyleBackColor = false;
        this.autoPickButton.Click += new EventHandler(this.AutoPickButton_Click);
        this.draftTicker.BackColor = Color.Black;
        this.draftTicker.SetBorderColor(Color.Black);
        this.draftTicker.Cursor = Cursors.Default;
        this.draftTicker.Dock = DockStyle.Bottom;
        this.draftTicker.Font =  new Font(StringTable.efe(805504744), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.draftTicker.ForeColor = Color.White;
        this.draftTicker.SetTextBrush((Brush) null);
        this.draftTicker.Location = new Point(0, 656);
        this.draftTicker.Name = StringTable.efe(805533162);
        this.draftTicker.SetScrollDirection(LogTextAlignment.RightToLeft);
        this.draftTicker.SetDisplayText(StringTable.efe(805533137));
        this.draftTicker.SetShowBorder(true);
        this.draftTicker.Size = new Size(1038, 27);
        this.draftTicker.SetPauseOnHover(true);
        this.draftTicker.TabIndex = 3;
        this.draftTicker.Text = StringTable.efe(805533162);
        this.draftTicker.SetScrollSpeed(1);
        this.draftTicker.SetScrollInterval(20);
        this.draftTicker.SetVerticalAlignment(LogDisplayMode.MiddleCenter);
        this.playerGrid.AllowUserToAddRows = false;
        this.playerGrid.AllowUserToDeleteRows = false;
        this.playerGrid.AllowUserToOrderColumns = true;
        this.playerGrid.AllowUserToResizeRows = false;
        this.playerGrid.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
        this.playerGrid.AutoGenerateColumns = false;
        this.playerGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        columnHeaderStyle.BackColor = SystemColors.Control;
        columnHeaderStyle.Font =  new Font(StringTable.efe(805504744), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        columnHeaderStyle.ForeColor = SystemColors.ControlText;
        this.playerGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
        this.playerGrid.Columns.AddRange(new DataGridViewColumn[] { this.playerIdColumn, this.removeColumn, this.nameColumn, this.positionColumn, this.attributeColumn1, this.attributeColumn2, this.attributeColumn3, this.attributeColumn4, this.attributeColumn5, this.attributeColumn6, this.attributeColumn7, this.attributeColumn8, this.attributeColumn9, this.attributeColumn10, this.attributeColumn11, this.attributeColumn12, this.attributeColumn13, this.attributeColumn14, this.attributeColumn15 });
        this.playerGrid.DataSource = this.playerBindingSource;
        defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = Color.White;
        defaultCellStyle.Font =  new Font(StringTable.efe(805504744), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        defaultCellStyle.ForeColor = Color.Black;
        defaultCellStyle.SelectionBackColor = Color.NavajoWhite;
        defaultCellStyle.SelectionForeColor = Color.Black;
        defaultCellStyle.WrapMode = DataGridViewTriState.False;
        this.playerGrid.SetDefaultCellStyle(defaultCellStyle);
        this.playerGrid.SetIsFlagged(false);
        this.playerGrid.Location = new Point(3, 74);
        this.playerGrid.SetSelectedTeam((Team) null);
        this.playerGrid.MultiSelect = false;
        this.playerGrid.Name = StringTable.efe(805503046);
        this.playerGrid.ReadOnly = true;
        rowHeaderStyle.BackColor = SystemColors.Control;
        rowHeaderStyle.Font =  new Font(StringTable.efe(805504744), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rowHeaderStyle.ForeColor = SystemColors.ControlText;
        this.playerGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        this.playerGrid.RowHeadersVisible = false;
        rowsStyle.BackColor = Color.White;
        rowsStyle.ForeColor = Color.Black;
        rowsStyle.SelectionBackColor = Color.NavajoWhite;
        rowsStyle.SelectionForeColor = Color.Black;
        this.playerGrid.SetRowsDefaultCellStyle(rowsStyle);
        this.playerGrid.RowTemplate.Height = 24;
        this.playerGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.playerGrid.Size = new Size(836, 575);
        this.playerGrid.TabIndex = 1;
        this.playerGrid.CellContentClick += new DataGridViewCellEventHandler(this.PlayerGrid_CellContentClick);
        this.playerIdColumn.DataPropertyName = StringTable.efe(805503904);
        this.playerIdColumn.HeaderText = StringTable.efe(805503904);
        this.playerIdColumn.Name = StringTable.efe(805503904);
        this.playerIdColumn.ReadOnly = true;
        this.playerIdColumn.Visible = false;
        this.removeColumn.FillWeight = 1f;
        this.removeColumn.HeaderText = string.Empty;
        this.removeColumn.MinimumWidth = 35;
        this.removeColumn.Name = StringTable.efe(805533130);
        this.removeColumn.ReadOnly = true;
        this.removeColumn.Text = StringTable.efe(805532991);
        this.removeColumn.ToolTipText = StringTable.efe(805532983);
        this.removeColumn.UseColumnTextForButtonValue = true;
        this.nameColumn.DataPropertyName = StringTable.efe(805503872);
        this.nameColumn.HeaderText = StringTable.efe(805503984);
        this.nameColumn.HighlightColor = Color.Blue;
        this.nameColumn.MinimumWidth = 100;
        this.nameColumn.Name = StringTable.efe(805503981);
        this.nameColumn.ReadOnly = true;
        this.nameColumn.Resizable = DataGridViewTriState.True;
        this.nameColumn.SortMode = DataGridViewColumnSortMode.Automatic;
        this.nameColumn.ToolTipText = StringTable.efe(805503984);
        this.nameColumn.IsTrackingVisited = false;
        this.positionColumn.DataPropertyName = StringTable.efe(805503941);
        this.positionColumn.HeaderText = StringTable.efe(805503794);
        this.positionColumn.MinimumWidth = 44;
        this.positionColumn.Name = StringTable.efe(805503788);
        this.positionColumn.ReadOnly = true;
        this.attributeColumn1.DataPropertyName = StringTable.efe(805503748);
        this.attributeColumn1.HeaderText = StringTable.efe(805503748);
        this.attributeColumn1.Name = StringTable.efe(805503748);
        this.attributeColumn1.ReadOnly = true;
        this.attributeColumn2.DataPropertyName = StringTable.efe(805503827);
        this.attributeColumn2.HeaderText = StringTable.efe(805503812);
        this.attributeColumn2.Name = StringTable.efe(805503827);
        this.attributeColumn2.ReadOnly = true;
        this.attributeColumn3.DataPropertyName = StringTable.efe(805503695);
        this.attributeColumn3.HeaderText = StringTable.efe(805503547);
        this.attributeColumn3.Name = StringTable.efe(805503695);
        this.attributeColumn3.ReadOnly = true;
        this.attributeColumn3.ToolTipText = StringTable.efe(805503695);
        this.attributeColumn4.DataPropertyName = StringTable.efe(805503629);
        this.attributeColumn4.HeaderText = StringTable.efe(805503739);
        this.attributeColumn4.Name = StringTable.efe(805503629);
        this.attributeColumn4.ReadOnly = true;
        this.attributeColumn4.ToolTipText = StringTable.efe(805503629);
        this.attributeColumn5.DataPropertyName = StringTable.efe(805503653);
        this.attributeColumn5.HeaderText = StringTable.efe(805503634);
        this.attributeColumn5.Name = StringTable.efe(805503653);
        this.attributeColumn5.ReadOnly = true;
        this.attributeColumn5.ToolTipText = StringTable.efe(805503653);
        this.attributeColumn6.DataPropertyName = StringTable.efe(805503719);
        this.attributeColumn6.HeaderText = StringTable.efe(805503700);
        this.attributeColumn6.Name = StringTable.efe(805503719);
        this.attributeColumn6.ReadOnly = true;
        this.attributeColumn6.ToolTipText = StringTable.efe(805503719);
        this.attributeColumn7.DataPropertyName = StringTable.efe(805503518);
        this.attributeColumn7.HeaderText = StringTable.efe(805503498);
        this.attributeColumn7.Name = StringTable.efe(805503518);
        this.attributeColumn7.ReadOnly = true;
        this.attributeColumn7.ToolTipText = StringTable.efe(805503518);
        this.attributeColumn8.DataPropertyName = StringTable.efe(805506554);
        this.attributeColumn8.HeaderText = StringTable.efe(805506538);
        this.attributeColumn8.Name = StringTable.efe(805506554);
        this.attributeColumn8.ReadOnly = true;
        this.attributeColumn8.ToolTipText = StringTable.efe(805506554);
        this.attributeColumn9.DataPropertyName = StringTable.efe(805503730);
        this.attributeColumn9.HeaderText = StringTable.efe(805503724);
        this.attributeColumn9.Name = StringTable.efe(805503730);
        this.attributeColumn9.ReadOnly = true;
        this.attributeColumn9.ToolTipText = StringTable.efe(805503730);
        this.attributeColumn10.DataPropertyName = StringTable.efe(805506450);
        this.attributeColumn10.HeaderText = StringTable.efe(805506435);
        this.attributeColumn10.Name = StringTable.efe(805506450);
        this.attributeColumn10.ReadOnly = true;
        this.attributeColumn10.ToolTipText = StringTable.efe(805506450);
        this.attributeColumn11.DataPropertyName = StringTable.efe(805503493);
        this.attributeColumn11.HeaderText = StringTable.efe(805532955);
        this.attributeColumn11.Name = StringTable.efe(805503585);
        this.attributeColumn11.ReadOnly = true;
        this.attributeColumn11.ToolTipText = StringTable.efe(805503582);
        this.attributeColumn12.DataPropertyName = StringTable.efe(805503555);
        this.attributeColumn12.HeaderText = StringTable.efe(805532949);
        this.attributeColumn12.Name = StringTable.efe(805503555);
        this.attributeColumn12.ReadOnly = true;
        this.attributeColumn12.ToolTipText = StringTable.efe(805506478);
        this.attributeColumn13.DataPropertyName = StringTable.efe(805503538);
        this.attributeColumn13.HeaderText = StringTable.efe(805503527);
        this.attributeColumn13.Name = StringTable.efe(805503538);
        this.attributeColumn13.ReadOnly = true;
        this.attributeColumn13.ToolTipText = StringTable.efe(805503538);
        this.attributeColumn14.DataPropertyName = StringTable.efe(805506357);
        this.attributeColumn14.HeaderText = StringTable.efe(805506342);
        this.attributeColumn14.Name = StringTable.efe(805506357);
        this.attributeColumn14.ReadOnly = true;
        this.attributeColumn14.ToolTipText = StringTable.efe(805506321);
        this.attributeColumn15.DataPropertyName = StringTable.efe(805506533);
        this.attributeColumn15.HeaderText = StringTable.efe(805506518);
        this.attributeColumn15.Name = StringTable.efe(805506533);
        this.attributeColumn15.ReadOnly = true;
        this.attributeColumn15.ToolTipText = StringTable.efe(805506497);
        this.playerBindingSource.DataSource = typeof(Player);
        this.BackColor = Color.FromArgb(8, 43, 63);
        this.Controls.Add(this.draftTicker);
        this.Controls.Add(this.sidePanel);
        this.Controls.Add(this.playerGrid);
        this.Controls.Add(this.toolbarPanel);
        this.DoubleBuffered = true;
        this.Name = StringTable.efe(805532943);
        this.Size = new Size(1038, 683);
        this.Load += new EventHandler(this.RosterDraftControl_Load);
        this.toolbarPanel.ResumeLayout(false);
        this.sidePanel.ResumeLayout(false);
        this.roundPanel.ResumeLayout(false);
        this.nextTeamPanel.ResumeLayout(false);
        this.currentTeamPanel.ResumeLayout(false);
        (( ISupportInitialize)this.teamLogoPictureBox).EndInit();
        (( ISupportInitialize)this.playerGrid).EndInit();
        (( ISupportInitialize)this.playerBindingSource).EndInit();
        this.ResumeLayout(false);
    }
    /// <summary>
    /// The host form must be a Pro_Football_Simulator, because ClearScreen is called on it after a
    /// cast.
    /// </summary>
    private void CloseButton_Click(object sender, System.EventArgs e) {
        ((Pro_Football_Simulator)this.FindForm()).ClearScreen();
    }
    /// <summary>
    /// Handles clicks in the grid. Clicks on link cells open player details, and clicks on button
    /// cells remove a prospect. Both read the player ID from hidden column 0 of the clicked row.
    /// </summary>
    private void PlayerGrid_CellContentClick(object sender, DataGridViewCellEventArgs e) {
        if (this.IsLinkCell(e)) {
            // A DBNull value or one equal to a fixed string, compared without regard to case, is
            // taken as no player, and the click is ignored.
            object cellValue = playerGrid.Rows[e.RowIndex].Cells[0].Value;
            if (cellValue is DBNull) {
                return;
            }
            if (cellValue.ToString().Equals(StringTable.efe(805506412), StringComparison.OrdinalIgnoreCase)) {
                return;
            }
            int playerId = (int) int.Parse(cellValue.ToString());
            // Passes the IDs from column 0 of every row, together with the clicked ID, to the
            // detail form.
            List<int> playerIds = playerGrid.GetRowValuesAsInts(0);
            PlayerDetailForm detailForm = new PlayerDetailForm(playerId, playerIds);
            // Shown modally and disposed after it closes.
            detailForm.ShowDialog(this);
            detailForm.Dispose();
        }
        // Checked after the link case. A cell belongs to one column type, so at most one branch
        // acts.
        if (this.IsButtonCell(e, playerGrid)) {
            // The pool may not shrink to CountRoundTeams or fewer players. With CountRoundTeams at 224, a pool of 224
            // prospects refuses any removal.
            if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count <= SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams()) {
                MessageBox.Show(StringTable.efe(805533041));
                return;
            }
            // Removal happens only after the user confirms with OK.
            if (MessageBox.Show(StringTable.efe(805532895), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK) {
                object removeValue = playerGrid.Rows[e.RowIndex].Cells[0].Value;
                if (removeValue is DBNull) {
                    return;
                }
                if (removeValue.ToString().Equals(StringTable.efe(805506412), StringComparison.OrdinalIgnoreCase)) {
                    return;
                }
                int removedPlayerId = (int) int.Parse(removeValue.ToString());
                // Removes the ID from each team's DraftRanking first, so that no ranking keeps a
                // player who is leaving the pool. List.Remove drops only the first occurrence.
                foreach (Team team in SessionState.CurrentLeague.GetTeams()) {
                    if (team.DraftRanking.Contains(removedPlayerId)) {
                        team.DraftRanking.Remove(removedPlayerId);
                    }
                }
                // If the ID is no longer in the pool the method returns, with the rankings already
                // updated.
                Player removedPlayer = SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().FirstOrDefault(player => player.PlayerID == removedPlayerId);
                if (removedPlayer == null) {
                    return;
                }
                SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Remove(removedPlayer);
                // Only the list is refreshed here, not the draft status.
                this.RefreshPlayerList();
            }
        }
    }
    /// <summary>
    /// Row index -1 is the header row, so clicks on header cells are not treated as buttons.
    /// </summary>
    private bool IsButtonCell(DataGridViewCellEventArgs e, PlayerGridView grid) {
        if (grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex != -1) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same test as IsButtonCell but for link columns, and it always checks this control's grid.
    /// </summary>
    private bool IsLinkCell(DataGridViewCellEventArgs e) {
        if (playerGrid.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Guard shared by most actions: the pool must be non-null, non-empty and larger than
    /// CountRoundTeams. With CountRoundTeams 224, a pool of 225 passes and 224 is refused. Here the
    /// guard runs before the confirmation prompt.
    /// </summary>
    private void DraftPlayerButton_Click(object sender, System.EventArgs e) {
        if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() == null || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count == 0 || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count <= SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams()) {
            MessageBox.Show(StringTable.efe(805532705));
            return;
        }
        if (MessageBox.Show(StringTable.efe(805533588), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
            return;
        }
        // This assumes one selected row. MultiSelect is off, and if nothing is selected
        // the handler returns.
        if (playerGrid.SelectedRows.Count == 0) {
            return;
        }
        // Reads the ID from hidden column 0 of the one selected row and skips DBNull, null and the
        // same fixed string as the grid click handler.
        object cellValue = playerGrid.SelectedRows[0].Cells[0].Value;
        if (cellValue is DBNull) {
            return;
        }
        if (cellValue == null) {
            return;
        }
        if (cellValue.ToString().Equals(StringTable.efe(805506412), StringComparison.OrdinalIgnoreCase)) {
            return;
        }
        int playerId = (int) int.Parse(cellValue.ToString());
        // The ID must still be in the pool, otherwise nothing is picked.
        Player selectedPlayer = SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().FirstOrDefault(player => player.PlayerID == playerId);
        if (selectedPlayer == null) {
            return;
        }
        Team draftingTeam = SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam();
        // The pick goes to whichever team GetCurrentPickTeam reports as on the clock, and the list and status are
        // refreshed after it.
        SessionState.CurrentLeague.GetCurrentDraft().MakeDraftPick(draftingTeam, selectedPlayer);
        // The message joins the team's Mascot, a fixed string and the player's
        // FullNameWithPosition.
        MessageBox.Show(draftingTeam.Mascot + StringTable.efe(805533657) + selectedPlayer.FullNameWithPosition);
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Shows the player SelectPlayerForPick returns for the team on the clock, passing true where
    /// the auto-pick and simulate paths pass false. The grid and status are not refreshed
    /// afterwards.
    /// </summary>
    private void SuggestPickButton_Click(object sender, System.EventArgs e) {
        if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() == null || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count == 0 || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count <= SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams()) {
            MessageBox.Show(StringTable.efe(805532705));
            return;
        }
        MessageBox.Show(StringTable.efe(805533643) + SessionState.CurrentLeague.GetCurrentDraft().SelectPlayerForPick(SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam(), true).FullNameWithPosition);
    }
    /// <summary>
    /// Asks for confirmation first, then applies the same pool guard, then shows the player chosen
    /// for the team on the clock and refreshes both views.
    /// </summary>
    private void AutoPickButton_Click(object sender, System.EventArgs e) {
        if (MessageBox.Show(StringTable.efe(805533500), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
            return;
        }
        if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() == null || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count == 0 || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count <= SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams()) {
            MessageBox.Show(StringTable.efe(805532705));
            return;
        }
        MessageBox.Show(StringTable.efe(805533561) + SessionState.CurrentLeague.GetCurrentDraft().SelectPlayerForPick(SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam(), false).FullNameWithPosition);
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Shows the report from BuildDraftReport in a modal viewer and disposes it afterwards.
    /// </summary>
    private void DraftBoardButton_Click(object sender, System.EventArgs e) {
        HtmlViewerDialog viewer = new HtmlViewerDialog(StringTable.efe(805533548), SessionState.CurrentLeague.GetCurrentDraft().BuildDraftReport(HtmlFormat.Internal));
        viewer.ShowDialog(this);
        viewer.Dispose();
    }
    /// <summary>
    /// Confirmation, then the pool guard, then one round simulated without stopping at human-run
    /// teams.
    /// </summary>
    private void SimulateRoundButton_Click(object sender, System.EventArgs e) {
        if (MessageBox.Show(StringTable.efe(805533515), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
            return;
        }
        if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() == null || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count == 0 || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count <= SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams()) {
            MessageBox.Show(StringTable.efe(805532705));
            return;
        }
        this.SimulateCurrentRound(false);
    }
    /// <summary>
    /// Makes picks until the round number from CurrentRound changes, the draft passes its last round, no
    /// team is on the clock, or the pick call throws. With stopAtUserTeam set it also stops at the
    /// first human-run team.
    /// </summary>
    private void SimulateCurrentRound(bool stopAtUserTeam) {
        // The outer catch swallows any exception from setup or refresh, so a failure leaves the
        // method without a message.
        try {
            // The parent form is disabled while picks run. Application.DoEvents in the loop keeps
            // the splash painting.
            this.ParentForm.Enabled = false;
            SplashForm splash = new SplashForm(StringTable.efe(805533340));
            splash.Owner = this.ParentForm;
            splash.Show(this);
            // Centres the splash on the parent. With the parent at X 100, width 1200 and a splash
            // 300 wide, X is 100 + 600 - 150 = 550, and Y is worked out the same way.
            splash.Location = new Point(this.ParentForm.Location.X + (this.ParentForm.Width / 2) - (splash.Width / 2), this.ParentForm.Location.Y + (this.ParentForm.Height / 2) - (splash.Height / 2));
            if (SessionState.CurrentLeague != null) {
                if (SessionState.CurrentLeague.GetCurrentDraft() != null) {
                    // The loop continues only while the round number stays at this value.
                    int startRound = (int) SessionState.CurrentLeague.GetCurrentDraft().CurrentRound();
                    while ((int) SessionState.CurrentLeague.GetCurrentDraft().CurrentRound() == startRound) {
                        Application.DoEvents();
                        // Once CurrentRound passes DraftRounds every round has been drafted, so the loop stops even
                        // if the round number changed in some other way.
                        if (SessionState.CurrentLeague.GetCurrentDraft().CurrentRound() > SessionState.CurrentLeague.GetCurrentDraft().DraftRounds()) {
                            break;
                        }
                        try {
                            Team pickingTeam = SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam();
                            if (pickingTeam == null) {
                                break;
                            }
                            if (stopAtUserTeam && pickingTeam.CPURun == false) {
                                break;
                            }
                            // The loop relies on this call moving the draft forward, since only a
                            // round change, a null team, a human team (when asked) or an exception
                            // ends it.
                            SessionState.CurrentLeague.GetCurrentDraft().SelectPlayerForPick(pickingTeam, false);
                        } catch {
                            break;
                        }
                    }
                }
            }
            // The form is enabled again and the splash is closed before the grid and status
            // refresh.
            this.ParentForm.Enabled = true;
            splash.Close();
            this.RefreshPlayerList();
            this.RefreshDraftStatus();
            this.ParentForm.Enabled = true;
        } catch {
        }
    }
    /// <summary>
    /// When the pool is at or below CountRoundTeams, it is topped up with generated players before the rest of
    /// the draft is simulated. The number added is CountRoundTeams minus the pool size plus three per team:
    /// with CountRoundTeams 224, 200 prospects and 32 teams, that is 24 + 96 = 120 new players.
    /// </summary>
    public void EnsurePlayerPool() {
        // Same condition as the guard in the button handlers, but here it triggers a top-up
        // instead of a message. The method is public and always goes on to simulate the rest of
        // the draft.
        if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() == null || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count == 0 || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count <= SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams()) {
            // This reads DraftPlayers().Count, so a null pool throws here even though the guard above
            // allows for null.
            int missingPlayers = SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams() - SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count + (SessionState.CurrentLeague.GetTeams().Count * 3);
            for (int index = 0; index < missingPlayers; index++) {
                // Each generated player is built from a fixed string and the current season and
                // gets TeamID 0, so it starts without a team.
                Player player = new Player(StringTable.efe(805529412), SessionState.CurrentLeague.GetCurrentSeason());
                player.TeamID = 0;
                Player newPlayer = player;
                SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Add(newPlayer);
            }
        }
        this.SimulateRemainingDraft();
    }
    private void SimulateDraftButton_Click(object sender, System.EventArgs e) {
        if (MessageBox.Show(StringTable.efe(805533434), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
            return;
        }
        if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() == null || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count == 0 || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count <= SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams()) {
            MessageBox.Show(StringTable.efe(805532705));
            return;
        }
        this.SimulateRemainingDraft();
    }
    /// <summary>
    /// Unlike SimulateCurrentRound there is no try block, so an exception from a pick leaves the
    /// parent form disabled and the splash open.
    /// </summary>
    private void SimulateRemainingDraft() {
        this.ParentForm.Enabled = false;
        SplashForm splash = new SplashForm(StringTable.efe(805533340));
        splash.Owner = this.ParentForm;
        SplashForm progressForm = splash;
        progressForm.Show(this);
        // Centred on the parent form the same way as in SimulateCurrentRound.
        progressForm.Location = new Point(this.ParentForm.Location.X + (this.ParentForm.Width / 2) - (progressForm.Width / 2), this.ParentForm.Location.Y + (this.ParentForm.Height / 2) - (progressForm.Height / 2));
        // Runs until CurrentRound passes DraftRounds. There is no check for a null team on the clock, so the pick
        // call gets whatever GetCurrentPickTeam returns.
        while (true) {
            Application.DoEvents();
            if (SessionState.CurrentLeague.GetCurrentDraft().CurrentRound() > SessionState.CurrentLeague.GetCurrentDraft().DraftRounds()) {
                break;
            }
            SessionState.CurrentLeague.GetCurrentDraft().SelectPlayerForPick(SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam(), false);
        }
        // After the loop ends the form is enabled again and RefreshDraftStatus sees no team on the
        // clock, so it closes the draft.
        this.ParentForm.Enabled = true;
        progressForm.Close();
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Calls SimulateCurrentRound(true) repeatedly while a CPU-run team is on the clock. Each call
    /// ends at a round change or at the first human-run team. Example: at round 1 pick 20 with a
    /// human team picking third in round 2, the first call finishes round 1 and the second stops at
    /// round 2 pick 3.
    /// </summary>
    private void SimulateToUserButton_Click(object sender, System.EventArgs e) {
        if (MessageBox.Show(StringTable.efe(805533391), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
            return;
        }
        if (SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() == null || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count == 0 || SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count <= SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams()) {
            MessageBox.Show(StringTable.efe(805532705));
            return;
        }
        while (SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam() != null && SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam().CPURun == true) {
            Application.DoEvents();
            // Returns when every round is done. SimulateCurrentRound has already refreshed the
            // views by then.
            if (SessionState.CurrentLeague.GetCurrentDraft().CurrentRound() > SessionState.CurrentLeague.GetCurrentDraft().DraftRounds()) {
                return;
            }
            this.SimulateCurrentRound(true);
        }
    }
    /// <summary>
    /// Any change of selection in the filter list refreshes the grid and the draft status.
    /// </summary>
    private void PositionFilterList_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Rebuilds the list with every position unchecked. RefreshPlayerList then returns early, so
    /// the grid keeps the last list it showed.
    /// </summary>
    private void SelectNoneButton_Click(object sender, System.EventArgs e) {
        this.positionFilterList.Items.Clear();
        foreach (Position position in GameDataUtilities.AllPositions) {
            this.positionFilterList.Items.Add(position.ToString(), false);
        }
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Rebuilds the list with every position checked, so the grid shows the top players at all
    /// positions.
    /// </summary>
    private void SelectAllButton_Click(object sender, System.EventArgs e) {
        this.positionFilterList.Items.Clear();
        foreach (Position position in GameDataUtilities.AllPositions) {
            this.positionFilterList.Items.Add(position.ToString(), true);
        }
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Does nothing when no team is on the clock. Otherwise shows that team's draft report in a
    /// modal viewer.
    /// </summary>
    private void TeamDraftButton_Click(object sender, System.EventArgs e) {
        if (SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam() != null) {
            HtmlViewerDialog viewer = new HtmlViewerDialog(StringTable.efe(805533189), SessionState.CurrentLeague.GetCurrentDraft().BuildTeamDraftReport(HtmlFormat.Internal, SessionState.CurrentLeague.GetCurrentDraft().GetCurrentPickTeam()));
            viewer.ShowDialog(this);
            viewer.Dispose();
        }
    }
    /// <summary>
    /// Refreshes after the dialog closes, so any class it imported appears in the grid.
    /// </summary>
    private void ImportDraftClassButton_Click(object sender, System.EventArgs e) {
        DraftImportForm importForm = new DraftImportForm();
        importForm.ShowDialog(this);
        importForm.Dispose();
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Reads loggedInTeam.TeamID. This button is made visible in Load only when a logged-in team
    /// was found.
    /// </summary>
    private void DraftRankingButton_Click(object sender, System.EventArgs e) {
        DraftRankingForm rankingForm = new DraftRankingForm(this.loggedInTeam.TeamID);
        rankingForm.ShowDialog(this);
        rankingForm.Dispose();
    }
    /// <summary>
    /// Refreshes after the dialog, because RefreshDraftStatus rebuilds the pick assignment from the
    /// round-1 order.
    /// </summary>
    private void DraftOrderButton_Click(object sender, System.EventArgs e) {
        DraftOrderForm orderForm = new DraftOrderForm();
        orderForm.ShowDialog(this);
        orderForm.Dispose();
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// The grid and status are refreshed after the settings dialog closes.
    /// </summary>
    private void RangeSettingsButton_Click(object sender, System.EventArgs e) {
        RangeSettingsForm settingsForm = new RangeSettingsForm();
        settingsForm.ShowDialog(this);
        settingsForm.Dispose();
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Resets the rating limits, then rebuilds the list and the status.
    /// </summary>
    private void ResetRatingsButton_Click(object sender, System.EventArgs e) {
        GameDataUtilities.ResetDefaultRatingLimits();
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    /// <summary>
    /// Without a draft it exports an empty list. With a draft but no checked position it returns
    /// with no export and no message. Otherwise it exports the same top players the grid shows.
    /// </summary>
    private void ExportButton_Click(object sender, System.EventArgs e) {
        List<Player> players = new List<Player>();
        if (SessionState.CurrentLeague.GetCurrentDraft() != null) {
            Player.EvaluationPosition = default(Position?);
            if (positionFilterList.CheckedItems.Count == 0) {
                return;
            }
            List<Position> positions = positionFilterList.CheckedItems.Cast<string>().Select(name => (Position)Enum.Parse(typeof(Position), name)).ToList<Position>();
            players.AddRange((IEnumerable<Player>)SessionState.CurrentLeague.GetCurrentDraft().GetTopPlayers(positions));
        }
        GameDataUtilities.ExportPlayersToCsv(players, StringTable.efe(805533292));
        MessageBox.Show(StringTable.efe(805506380));
    }
    /// <summary>
    /// Fills the filter with every position checked, finds the first logged-in team, releases the
    /// grid from docking so its anchors size it, and then does the first refresh.
    /// </summary>
    private void RosterDraftControl_Load(object sender, System.EventArgs e) {
        foreach (Position position in GameDataUtilities.AllPositions) {
            this.positionFilterList.Items.Add(position.ToString(), true);
        }
        this.draftRankingButton.Visible = false;
        foreach (Team team in SessionState.CurrentLeague.GetTeams()) {
            if (team.LoggedIn) {
                this.draftRankingButton.Visible = true;
                this.loggedInTeam = team;
                break;
            }
        }
        this.playerGrid.Dock = DockStyle.None;
        this.RefreshPlayerList();
        this.RefreshDraftStatus();
    }
    private sealed partial class FirstPickCursor {
        /// <summary>
        /// Zero-based loop position set by the ticker loop in RefreshDraftStatus.
        /// </summary>
        public int Index;
        /// <summary>
        /// Pick numbers start at 1, so index 0 matches pick 1 and index 31 matches pick 32.
        /// </summary>
        public bool IsPickAtIndex(DraftPick pick) {
            return pick.Pick == Index + 1;
        }
    }
    private sealed partial class FallbackPickCursor {
        /// <summary>
        /// Same role as FirstPickCursor.Index, used by the ticker loop when no team is next.
        /// </summary>
        public int Index;
        public bool IsPickAtIndex(DraftPick pick) {
            return pick.Pick == Index + 1;
        }
    }
}
