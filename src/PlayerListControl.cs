/*
 * Shows the current league's players in a read-only grid that can be filtered by position.
 * RefreshPlayers rebuilds the binding source from SessionState.CurrentLeague.FindPlayers on every
 * call. It runs at construction, on a filter change, when the control is re-enabled, and after the
 * range, import and reset actions. Clicking a name link opens a modal detail form. The button
 * column removes a matching free agent after the user confirms. Whether the import button and the
 * button column are visible depends on IsUnlocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

public sealed class PlayerListControl : UserControl {
    private Panel topPanel;
    private System.ComponentModel.IContainer components;
    private Button closeButton;
    private BindingSource playerBindingSource;
    private PlayerGridView playerGrid;
    private Label positionLabel;
    private ComboBox positionComboBox;
    private Button exportButton;
    private DataGridViewTextBoxColumn playerIdColumn;
    private DataGridViewButtonColumn deleteColumn;
    private PlayerLinkColumn playerNameColumn;
    private DataGridViewTextBoxColumn positionColumn;
    private DataGridViewTextBoxColumn ageColumn;
    private DataGridViewTextBoxColumn teamColumn;
    private DataGridViewTextBoxColumn weightColumn;
    private DataGridViewTextBoxColumn heightColumn;
    private DataGridViewTextBoxColumn speedColumn;
    private DataGridViewTextBoxColumn agilityColumn;
    private DataGridViewTextBoxColumn strengthColumn;
    private DataGridViewTextBoxColumn coverageColumn;
    private DataGridViewTextBoxColumn staminaColumn;
    private DataGridViewTextBoxColumn injuryColumn;
    private DataGridViewTextBoxColumn clutchColumn;
    private DataGridViewTextBoxColumn techniqueColumn;
    private DataGridViewTextBoxColumn proneColumn;
    private DataGridViewTextBoxColumn consistencyColumn;
    private DataGridViewTextBoxColumn overallColumn;
    private Button resetLimitsButton;
    private Button rangeSettingsButton;
    private Button importButton;
    private Splitter splitter;
    /// <summary>
    /// InitializeComponent must run first so the combo box exists. The first entry goes in before
    /// the positions, so index 0 means no filter. Setting SelectedIndex from -1 to 0 raises
    /// SelectedIndexChanged, which already refreshes once before the explicit call. Columns[1] is
    /// deleteColumn, because of the AddRange order.
    /// </summary>
    public PlayerListControl() {
        InitializeComponent();
        positionComboBox.Items.Add(StringTable.efe(805503296));
        foreach (Position posn in GameDataUtilities.AllPositions) {
            positionComboBox.Items.Add(posn.ToString());
        }
        positionComboBox.SelectedIndex = 0;
        RefreshPlayers();
        playerGrid.Columns[1].Visible = SessionState.CurrentLeague.IsUnlocked();
    }
     /// <summary>
     /// With index 0 or no selection, the whole list is bound. Otherwise a player is kept only when
     /// Position.ToString() equals the selected text. This matches because the combo items were
     /// built from the same ToString calls. For example, choosing the entry at index 3 keeps only
     /// players whose position text equals that entry.
     /// </summary>
     private void RefreshPlayers() {
        PlayerList<Player> players = SessionState.CurrentLeague.FindPlayers(StringTable.efe(805536730), true);
        if (positionComboBox.SelectedItem == null || positionComboBox.SelectedIndex == 0) {
            playerBindingSource.DataSource = players;
            return;
        }
        var filteredPlayers = new PlayerList<Player>();
        foreach (var player in players) {
            if (player.Position.ToString() == positionComboBox.SelectedItem.ToString()) {
                filteredPlayers.Add(player);
            }
        }
        playerBindingSource.DataSource = filteredPlayers;
    }
    protected override void Dispose(Boolean disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }
     /// <summary>
     /// With AutoGenerateColumns off, only the listed columns appear. Column 0 is the hidden id
     /// that the click handlers read. Binding typeof(Player) gives the grid a schema until
     /// RefreshPlayers supplies a real list.
     /// </summary>
     private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        topPanel = new Panel();
        importButton = new Button();
        resetLimitsButton = new Button();
        rangeSettingsButton = new Button();
        exportButton = new Button();
        positionLabel = new Label();
        positionComboBox = new ComboBox();
        splitter = new Splitter();
        closeButton = new Button();
        playerGrid = new PlayerGridView(components);
        playerIdColumn = new DataGridViewTextBoxColumn();
        deleteColumn = new DataGridViewButtonColumn();
        playerNameColumn = new PlayerLinkColumn();
        positionColumn = new DataGridViewTextBoxColumn();
        ageColumn = new DataGridViewTextBoxColumn();
        teamColumn = new DataGridViewTextBoxColumn();
        weightColumn = new DataGridViewTextBoxColumn();
        heightColumn = new DataGridViewTextBoxColumn();
        speedColumn = new DataGridViewTextBoxColumn();
        agilityColumn = new DataGridViewTextBoxColumn();
        strengthColumn = new DataGridViewTextBoxColumn();
        coverageColumn = new DataGridViewTextBoxColumn();
        staminaColumn = new DataGridViewTextBoxColumn();
        injuryColumn = new DataGridViewTextBoxColumn();
        clutchColumn = new DataGridViewTextBoxColumn();
        techniqueColumn = new DataGridViewTextBoxColumn();
        proneColumn = new DataGridViewTextBoxColumn();
        consistencyColumn = new DataGridViewTextBoxColumn();
        overallColumn = new DataGridViewTextBoxColumn();
        playerBindingSource = new System.Windows.Forms.BindingSource(components);
        topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(playerGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(playerBindingSource)).BeginInit();
        SuspendLayout();
        topPanel.BackColor = System.Drawing.Color.White;
        topPanel.Controls.Add(importButton);
        topPanel.Controls.Add(resetLimitsButton);
        topPanel.Controls.Add(rangeSettingsButton);
        topPanel.Controls.Add(exportButton);
        topPanel.Controls.Add(positionLabel);
        topPanel.Controls.Add(positionComboBox);
        topPanel.Controls.Add(splitter);
        topPanel.Controls.Add(closeButton);
        topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        topPanel.Location = new System.Drawing.Point(0, 0);
        topPanel.Name = StringTable.efe(805503128);
        topPanel.Size = new System.Drawing.Size(919, 40);
        topPanel.TabIndex = 20;
        importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        importButton.BackColor = System.Drawing.SystemColors.Control;
        importButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        importButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        importButton.Location = new System.Drawing.Point(559, 6);
        importButton.Name = StringTable.efe(805506215);
        importButton.Size = new System.Drawing.Size(134, 28);
        importButton.TabIndex = 40;
        importButton.Text = StringTable.efe(805506177);
        importButton.UseVisualStyleBackColor = false;
        importButton.Click += new System.EventHandler(ImportButton_Click);
        resetLimitsButton.BackColor = System.Drawing.SystemColors.Control;
        resetLimitsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        resetLimitsButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        resetLimitsButton.Location = new System.Drawing.Point(325, 6);
        resetLimitsButton.Name = StringTable.efe(805503127);
        resetLimitsButton.Size = new System.Drawing.Size(102, 28);
        resetLimitsButton.TabIndex = 39;
        resetLimitsButton.Text = StringTable.efe(805503226);
        resetLimitsButton.UseVisualStyleBackColor = false;
        resetLimitsButton.Click += new System.EventHandler(ResetLimitsButton_Click);
        rangeSettingsButton.BackColor = System.Drawing.SystemColors.Control;
        rangeSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        rangeSettingsButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        rangeSettingsButton.Location = new System.Drawing.Point(213, 6);
        rangeSettingsButton.Name = StringTable.efe(805503171);
        rangeSettingsButton.Size = new System.Drawing.Size(106, 28);
        rangeSettingsButton.TabIndex = 38;
        rangeSettingsButton.Text = StringTable.efe(805503016);
        rangeSettingsButton.UseVisualStyleBackColor = false;
        rangeSettingsButton.Click += new System.EventHandler(RangeSettingsButton_Click);
        exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        exportButton.BackColor = System.Drawing.SystemColors.Control;
        exportButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        exportButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        exportButton.Location = new System.Drawing.Point(699, 6);
        exportButton.Name = StringTable.efe(805503215);
        exportButton.Size = new System.Drawing.Size(134, 28);
        exportButton.TabIndex = 36;
        exportButton.Text = StringTable.efe(805503199);
        exportButton.UseVisualStyleBackColor = false;
        exportButton.Click += new System.EventHandler(ExportButton_Click);
        positionLabel.AutoSize = true;
        positionLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        positionLabel.ForeColor = System.Drawing.Color.Black;
        positionLabel.Location = new System.Drawing.Point(3, 14);
        positionLabel.Name = StringTable.efe(805503004);
        positionLabel.Size = new System.Drawing.Size(60, 13);
        positionLabel.TabIndex = 36;
        positionLabel.Text = StringTable.efe(805502987);
        positionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        positionComboBox.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        positionComboBox.FormattingEnabled = true;
        positionComboBox.Location = new System.Drawing.Point(86, 10);
        positionComboBox.Name = StringTable.efe(805503098);
        positionComboBox.Size = new System.Drawing.Size(121, 21);
        positionComboBox.TabIndex = 35;
        positionComboBox.SelectedIndexChanged += new System.EventHandler(PositionComboBox_SelectedIndexChanged);
        splitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        splitter.Location = new System.Drawing.Point(0, 38);
        splitter.Name = StringTable.efe(805503084);
        splitter.Size = new System.Drawing.Size(919, 2);
        splitter.TabIndex = 33;
        splitter.TabStop = false;
        closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        closeButton.BackColor = System.Drawing.SystemColors.Control;
        closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        closeButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        closeButton.Location = new System.Drawing.Point(839, 6);
        closeButton.Name = StringTable.efe(805503068);
        closeButton.Size = new System.Drawing.Size(72, 28);
        closeButton.TabIndex = 21;
        closeButton.Text = StringTable.efe(805503050);
        closeButton.UseVisualStyleBackColor = false;
        closeButton.Click += new System.EventHandler(CloseButton_Click);
        playerGrid.AllowUserToAddRows = false;
        playerGrid.AllowUserToDeleteRows = false;
        playerGrid.AllowUserToOrderColumns = true;
        playerGrid.AllowUserToResizeRows = false;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
        playerGrid.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle1);
        playerGrid.AutoGenerateColumns = false;
        playerGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.efe(805504744), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        playerGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        playerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        playerGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.playerIdColumn,
        this.deleteColumn,
        this.playerNameColumn,
        this.positionColumn,
        this.ageColumn,
        this.teamColumn,
        this.weightColumn,
        this.heightColumn,
        this.speedColumn,
        this.agilityColumn,
        this.strengthColumn,
        this.coverageColumn,
        this.staminaColumn,
        this.injuryColumn,
        this.clutchColumn,
        this.techniqueColumn,
        this.proneColumn,
        this.consistencyColumn,
        this.overallColumn});
        playerGrid.DataSource = playerBindingSource;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        playerGrid.SetDefaultCellStyle(dataGridViewCellStyle3);
        playerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        playerGrid.SetIsFlagged(false);
        playerGrid.Location = new System.Drawing.Point(0, 40);
        playerGrid.SetSelectedTeam(null);
        playerGrid.Name = StringTable.efe(805503046);
        playerGrid.ReadOnly = true;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.efe(805504744), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
        playerGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        playerGrid.RowHeadersVisible = false;
        dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
        playerGrid.SetRowsDefaultCellStyle(dataGridViewCellStyle5);
        playerGrid.RowTemplate.Height = 24;
        playerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        playerGrid.Size = new System.Drawing.Size(919, 336);
        playerGrid.TabIndex = 22;
        playerGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(PlayerGrid_CellContentClick);
        playerIdColumn.DataPropertyName = StringTable.efe(805503904);
        playerIdColumn.HeaderText = StringTable.efe(805503904);
        playerIdColumn.Name = StringTable.efe(805503904);
        playerIdColumn.ReadOnly = true;
        playerIdColumn.Visible = false;
        deleteColumn.FillWeight = 1F;
        deleteColumn.HeaderText = String.Empty;
        deleteColumn.MinimumWidth = 35;
        deleteColumn.Name = StringTable.efe(805536717);
        deleteColumn.ReadOnly = true;
        deleteColumn.Text = StringTable.efe(805532991);
        deleteColumn.ToolTipText = StringTable.efe(805532983);
        deleteColumn.UseColumnTextForButtonValue = true;
        playerNameColumn.DataPropertyName = StringTable.efe(805503872);
        playerNameColumn.FillWeight = 102.1049F;
        playerNameColumn.HeaderText = StringTable.efe(805503984);
        playerNameColumn.HighlightColor = System.Drawing.Color.Blue;
        playerNameColumn.MinimumWidth = 100;
        playerNameColumn.Name = StringTable.efe(805503981);
        playerNameColumn.ReadOnly = true;
        playerNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        playerNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        playerNameColumn.ToolTipText = StringTable.efe(805503984);
        playerNameColumn.IsTrackingVisited = false;
        positionColumn.DataPropertyName = StringTable.efe(805503941);
        positionColumn.FillWeight = 55.44167F;
        positionColumn.HeaderText = StringTable.efe(805503794);
        positionColumn.Name = StringTable.efe(805503788);
        positionColumn.ReadOnly = true;
        ageColumn.DataPropertyName = StringTable.efe(805503748);
        ageColumn.FillWeight = 55.44167F;
        ageColumn.HeaderText = StringTable.efe(805503748);
        ageColumn.Name = StringTable.efe(805503870);
        ageColumn.ReadOnly = true;
        teamColumn.DataPropertyName = StringTable.efe(805503827);
        teamColumn.FillWeight = 50.50332F;
        teamColumn.HeaderText = StringTable.efe(805503812);
        teamColumn.Name = StringTable.efe(805503827);
        teamColumn.ReadOnly = true;
        teamColumn.ToolTipText = StringTable.efe(805503678);
        weightColumn.DataPropertyName = StringTable.efe(805503653);
        weightColumn.FillWeight = 55.44167F;
        weightColumn.HeaderText = StringTable.efe(805503634);
        weightColumn.Name = StringTable.efe(805503653);
        weightColumn.ReadOnly = true;
        weightColumn.ToolTipText = StringTable.efe(805503653);
        heightColumn.DataPropertyName = StringTable.efe(805503629);
        heightColumn.FillWeight = 55.44167F;
        heightColumn.HeaderText = StringTable.efe(805503739);
        heightColumn.Name = StringTable.efe(805503629);
        heightColumn.ReadOnly = true;
        heightColumn.ToolTipText = StringTable.efe(805503629);
        speedColumn.DataPropertyName = StringTable.efe(805503730);
        speedColumn.FillWeight = 55.44167F;
        speedColumn.HeaderText = StringTable.efe(805503724);
        speedColumn.Name = StringTable.efe(805503730);
        speedColumn.ReadOnly = true;
        speedColumn.ToolTipText = StringTable.efe(805503730);
        agilityColumn.DataPropertyName = StringTable.efe(805503719);
        agilityColumn.FillWeight = 55.44167F;
        agilityColumn.HeaderText = StringTable.efe(805503700);
        agilityColumn.Name = StringTable.efe(805503719);
        agilityColumn.ReadOnly = true;
        agilityColumn.ToolTipText = StringTable.efe(805503719);
        strengthColumn.DataPropertyName = StringTable.efe(805503695);
        strengthColumn.FillWeight = 55.44167F;
        strengthColumn.HeaderText = StringTable.efe(805503547);
        strengthColumn.Name = StringTable.efe(805503695);
        strengthColumn.ReadOnly = true;
        strengthColumn.ToolTipText = StringTable.efe(805503695);
        coverageColumn.DataPropertyName = StringTable.efe(805503538);
        coverageColumn.FillWeight = 55.44167F;
        coverageColumn.HeaderText = StringTable.efe(805503527);
        coverageColumn.Name = StringTable.efe(805503538);
        coverageColumn.ReadOnly = true;
        coverageColumn.ToolTipText = StringTable.efe(805503538);
        staminaColumn.DataPropertyName = StringTable.efe(805503518);
        staminaColumn.FillWeight = 55.44167F;
        staminaColumn.HeaderText = StringTable.efe(805503498);
        staminaColumn.Name = StringTable.efe(805503518);
        staminaColumn.ReadOnly = true;
        staminaColumn.ToolTipText = StringTable.efe(805503518);
        injuryColumn.DataPropertyName = StringTable.efe(805503493);
        injuryColumn.FillWeight = 55.44167F;
        injuryColumn.HeaderText = StringTable.efe(805503607);
        injuryColumn.Name = StringTable.efe(805503585);
        injuryColumn.ReadOnly = true;
        injuryColumn.ToolTipText = StringTable.efe(805503582);
        clutchColumn.DataPropertyName = StringTable.efe(805503555);
        clutchColumn.FillWeight = 55.44167F;
        clutchColumn.HeaderText = StringTable.efe(805506484);
        clutchColumn.Name = StringTable.efe(805503555);
        clutchColumn.ReadOnly = true;
        clutchColumn.ToolTipText = StringTable.efe(805506478);
        techniqueColumn.DataPropertyName = StringTable.efe(805506450);
        techniqueColumn.FillWeight = 55.44167F;
        techniqueColumn.HeaderText = StringTable.efe(805506435);
        techniqueColumn.Name = StringTable.efe(805506450);
        techniqueColumn.ReadOnly = true;
        techniqueColumn.ToolTipText = StringTable.efe(805506450);
        proneColumn.DataPropertyName = StringTable.efe(805506554);
        proneColumn.FillWeight = 55.44167F;
        proneColumn.HeaderText = StringTable.efe(805506538);
        proneColumn.Name = StringTable.efe(805506554);
        proneColumn.ReadOnly = true;
        proneColumn.ToolTipText = StringTable.efe(805506554);
        consistencyColumn.DataPropertyName = StringTable.efe(805506533);
        consistencyColumn.FillWeight = 55.44167F;
        consistencyColumn.HeaderText = StringTable.efe(805506518);
        consistencyColumn.Name = StringTable.efe(805506533);
        consistencyColumn.ReadOnly = true;
        consistencyColumn.ToolTipText = StringTable.efe(805506497);
        overallColumn.DataPropertyName = StringTable.efe(805506357);
        overallColumn.FillWeight = 55.44167F;
        overallColumn.HeaderText = StringTable.efe(805506342);
        overallColumn.Name = StringTable.efe(805506357);
        overallColumn.ReadOnly = true;
        overallColumn.ToolTipText = StringTable.efe(805506321);
        playerBindingSource.DataSource = typeof(Player);
        this.Controls.Add(playerGrid);
        this.Controls.Add(topPanel);
        this.Name = StringTable.efe(805536564);
        this.Size = new System.Drawing.Size(919, 376);
        this.Load += new System.EventHandler(PlayerListControl_Load);
        this.EnabledChanged += new System.EventHandler(PlayerListControl_EnabledChanged);
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(playerGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(playerBindingSource)).EndInit();
        ResumeLayout(false);
       
    }
    /// <summary>
    /// The hosting form must be a Pro_Football_Simulator, or the cast throws.
    /// </summary>
    void CloseButton_Click(object sender, EventArgs e) {
        ((Pro_Football_Simulator)FindForm()).ClearScreen();
    }
    /// <summary>
    /// Both paths read the hidden id in cell 0 and stop on DBNull or the sentinel string. The link
    /// path passes the ids from column 0 of every row to the detail form. The delete path asks
    /// first and goes on only on OK. It removes the player only if the id is found among the free
    /// agents, so other players are left unchanged.
    /// </summary>
    private void PlayerGrid_CellContentClick(object sender, DataGridViewCellEventArgs e) {
        if (IsLinkCellClick(e)) {
            object val = playerGrid.Rows[e.RowIndex].Cells[0].Value;
            if (val is System.DBNull) {
                return;
            }
            if (val.ToString().Equals(StringTable.efe(805506412))) {
                return;
            }
            var playerId = Int32.Parse(val.ToString());
            List<int> playerIdsToExclude = playerGrid.GetRowValuesAsInts(0);
           
            var show = new PlayerDetailForm(playerId, playerIdsToExclude);
            show.ShowDialog(this);
            show.Dispose();
        }
        if (IsButtonCellClick(e, playerGrid) && MessageBox.Show(StringTable.efe(805532895), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
            object val = playerGrid.Rows[e.RowIndex].Cells[0].Value;
            if (val is System.DBNull) {
                return;
            }
            if (val.ToString().Equals(StringTable.efe(805506412), StringComparison.OrdinalIgnoreCase)) {
                return;
            }
            var playerId = Int32.Parse(val.ToString());
            var player = SessionState.CurrentLeague.GetFreeAgents().FirstOrDefault((Player p) => p.PlayerID == playerId);
            if(player == null) {
                return;
            }
            //remove player from league
            SessionState.CurrentLeague.GetFreeAgents().Remove(player);

            //refresh the grid
            RefreshPlayers();

        }
    }
     /// <summary>
     /// RowIndex -1 is a header click, so it never counts.
     /// </summary>
     private static bool IsButtonCellClick(DataGridViewCellEventArgs e, PlayerGridView data_grid_view) {
        if (data_grid_view.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex != -1) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The type test also matches columns derived from DataGridViewLinkColumn.
    /// </summary>
    private bool IsLinkCellClick(DataGridViewCellEventArgs e) {
        if (playerGrid.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1) {
            return true;
        }
        return false;
    }
    private void PositionComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        RefreshPlayers();
    }
    /// <summary>
    /// Exports the full list, ignoring the position filter.
    /// </summary>
    private void ExportButton_Click(object sender, EventArgs e) {
        var list = SessionState.CurrentLeague.FindPlayers(StringTable.efe(805536730), true).ToList();
        GameDataUtilities.ExportPlayersToCsv(list, StringTable.efe(805536538));
        MessageBox.Show(StringTable.efe(805506380));
    }
    /// <summary>
    /// Modal forms are not disposed on close, so Dispose is called here. The refresh then shows any
    /// changed settings.
    /// </summary>
    private void RangeSettingsButton_Click(object sender, EventArgs e) {
        var show = new RangeSettingsForm();
        show.ShowDialog(this);
        show.Dispose();
        RefreshPlayers();
    }
    private void ResetLimitsButton_Click(object sender, EventArgs e) {
        GameDataUtilities.ResetDefaultRatingLimits();
        RefreshPlayers();
    }
    private void ImportButton_Click(object sender, EventArgs e) {
        var show = new ImportForm();
        show.ShowDialog(this);
        show.Dispose();
        RefreshPlayers();
    }
    /// <summary>
    /// Refreshes only when the control becomes enabled, not when it is disabled.
    /// </summary>
    private void PlayerListControl_EnabledChanged(object sender, EventArgs e) {
        if (Enabled) {
            RefreshPlayers();
        }
    }
    /// <summary>
    /// Import visibility is decided at Load, after construction.
    /// </summary>
    private void PlayerListControl_Load(object sender, EventArgs e) {
        importButton.Visible = SessionState.CurrentLeague.IsUnlocked();
    }
}
