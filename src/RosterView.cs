/*
 * Lists the current league's players in a sortable grid with team, position, rating, grade and two
 * detail columns, filtered by a position drop-down. LoadPlayers queries the league again and
 * rebinds the grid on each change that could alter the data: a position change, closing the player
 * detail or range settings dialogs, resetting rating limits, or the control being enabled or
 * disabled. Another button exports the league's players and then confirms with a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PFS;

public sealed class RosterView : System.Windows.Forms.UserControl
{
    #region Private Fields

    private PlayerGridView dgvPlayers;
    private BindingSource bsPlayers;
    private Panel pnlSearch;
    private Button btnClose;
    private Splitter splitter;
    private ComboBox cboPosition;
    private Label lblDisplaying;
    private Button btnExportToCsv;
    private Button btnRangeSettings;
    private Button btnResetRanges;
    private DataGridViewTextBoxColumn colId;
    private DataGridViewTextBoxColumn colTeam;
    private PlayerLinkColumn colPlayer;
    private DataGridViewTextBoxColumn colPosition;
    private DataGridViewTextBoxColumn colRating;
    private DataGridViewTextBoxColumn colGrade;
    private DataGridViewTextBoxColumn colDetailA;
    private DataGridViewTextBoxColumn colDetailB;
    private System.ComponentModel.IContainer components;

    #endregion Private Fields

    #region Public Constructors

    public RosterView() {
        InitializeComponent();

        cboPosition.Items.Add(StringTable.GetString(805503296));
        foreach ( PFS.Enums.Position oPosition in GameDataUtilities.AllPositions)
        {
            cboPosition.Items.Add(oPosition.ToString());
        }

        // Index 0 is the leading entry, which LoadPlayers treats as showing all positions.
        cboPosition.SelectedIndex = 0;

        // Populate the grid
        LoadPlayers();
    }

    #endregion Public Constructors

    #region Private Methods

    private void LoadPlayers() {
        PlayerList<Player> allPlayers = SessionState.CurrentLeague.FindPlayers(StringTable.GetString(805563359), true);

        if ( cboPosition.SelectedItem == null || cboPosition.SelectedIndex == 0 ) {
            bsPlayers.DataSource = allPlayers;
            return;
        }

        // Filter by position.
        PlayerList<Player> filtered = new PlayerList<Player>();
        foreach ( Player cPlayer in allPlayers ) {
            if ( cPlayer.Position.ToString() == cboPosition.SelectedItem.ToString() ) {
                filtered.Add(cPlayer);
            }
        }
        bsPlayers.DataSource = filtered;
    }

    protected override void Dispose(bool disposing) {
        if ( disposing && ( components != null ) ) {
            components.Dispose();
        }
        base.Dispose(disposing);

        System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// The grid fills its width by FillWeight, which defaults to 100, within each column's minimum
    /// width. Grade at 50 gets half the share of Team at 100, and Position and Rating at about 54.3
    /// each get slightly more than Grade.
    /// </summary>
    private
    void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
        this.pnlSearch = new System.Windows.Forms.Panel();
        this.btnResetRanges = new System.Windows.Forms.Button();
        this.btnRangeSettings = new System.Windows.Forms.Button();
        this.btnExportToCsv = new System.Windows.Forms.Button();
        this.lblDisplaying = new System.Windows.Forms.Label();
        this.cboPosition = new System.Windows.Forms.ComboBox();
        this.splitter = new System.Windows.Forms.Splitter();
        this.btnClose = new System.Windows.Forms.Button();
        this.dgvPlayers = new PlayerGridView(this.components);
        this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colPlayer = new PlayerLinkColumn();
        this.colPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colRating = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDetailA = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDetailB = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.bsPlayers = new System.Windows.Forms.BindingSource(this.components);
        this.pnlSearch.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvPlayers)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsPlayers)).BeginInit();
        this.SuspendLayout();
        this.pnlSearch.BackColor = System.Drawing.Color.White;
        this.pnlSearch.Controls.Add(this.btnResetRanges);
        this.pnlSearch.Controls.Add(this.btnRangeSettings);
        this.pnlSearch.Controls.Add(this.btnExportToCsv);
        this.pnlSearch.Controls.Add(this.lblDisplaying);
        this.pnlSearch.Controls.Add(this.cboPosition);
        this.pnlSearch.Controls.Add(this.splitter);
        this.pnlSearch.Controls.Add(this.btnClose);
        this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlSearch.Location = new System.Drawing.Point(0, 0);
        this.pnlSearch.Name = StringTable.GetString(805503128);
        this.pnlSearch.Size = new System.Drawing.Size(704, 40);
        this.pnlSearch.TabIndex = 20;
        this.btnResetRanges.BackColor = System.Drawing.SystemColors.Control;
        this.btnResetRanges.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnResetRanges.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0) ) );
        this.btnResetRanges.Location = new System.Drawing.Point(341, 9);
        this.btnResetRanges.Name = StringTable.GetString(805503127);
        this.btnResetRanges.Size = new System.Drawing.Size(103, 27);
        this.btnResetRanges.TabIndex = 37;
        this.btnResetRanges.Text = StringTable.GetString(805503226);
        this.btnResetRanges.UseVisualStyleBackColor = false;
        this.btnResetRanges.Click += new System.EventHandler(this.btnResetRanges_Click);
        this.btnRangeSettings.BackColor = System.Drawing.SystemColors.Control;
        this.btnRangeSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnRangeSettings.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0) ) );
        this.btnRangeSettings.Location = new System.Drawing.Point(235, 9);
        this.btnRangeSettings.Name = StringTable.GetString(805503171);
        this.btnRangeSettings.Size = new System.Drawing.Size(100, 27);
        this.btnRangeSettings.TabIndex = 36;
        this.btnRangeSettings.Text = StringTable.GetString(805503016);
        this.btnRangeSettings.UseVisualStyleBackColor = false;
        this.btnRangeSettings.Click += new System.EventHandler(this.btnRangeSettings_Click);
        this.btnExportToCsv.Anchor = ( (System.Windows.Forms.AnchorStyles)(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) ) );
        this.btnExportToCsv.BackColor = System.Drawing.SystemColors.Control;
        this.btnExportToCsv.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnExportToCsv.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0) ) );
        this.btnExportToCsv.Location = new System.Drawing.Point(482, 9);
        this.btnExportToCsv.Name = StringTable.GetString(805503215);
        this.btnExportToCsv.Size = new System.Drawing.Size(136, 27);
        this.btnExportToCsv.TabIndex = 35;
        this.btnExportToCsv.Text = StringTable.GetString(805503199);
        this.btnExportToCsv.UseVisualStyleBackColor = false;
        this.btnExportToCsv.Click += new System.EventHandler(this.btnExportToCsv_Click);
        this.lblDisplaying.AutoSize = true;
        this.lblDisplaying.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(8.25F));
        this.lblDisplaying.ForeColor = System.Drawing.Color.Black;
        this.lblDisplaying.Location = new System.Drawing.Point(3, 13);
        this.lblDisplaying.Name = StringTable.GetString(805503004);
        this.lblDisplaying.Size = new System.Drawing.Size(74, 17);
        this.lblDisplaying.TabIndex = 34;
        this.lblDisplaying.Text = StringTable.GetString(805502987);
        this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboPosition.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(8.25F));
        this.cboPosition.FormattingEnabled = true;
        this.cboPosition.Location = new System.Drawing.Point(83, 10);
        this.cboPosition.Name = StringTable.GetString(805503098);
        this.cboPosition.Size = new System.Drawing.Size(121, 25);
        this.cboPosition.TabIndex = 22;
        this.cboPosition.SelectedIndexChanged += new System.EventHandler(this.cboPosition_SelectedIndexChanged);
        this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.splitter.Location = new System.Drawing.Point(0, 38);
        this.splitter.Name = StringTable.GetString(805503084);
        this.splitter.Size = new System.Drawing.Size(704, 2);
        this.splitter.TabIndex = 33;
        this.splitter.TabStop = false;
        this.btnClose.Anchor = ( (System.Windows.Forms.AnchorStyles)(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) ) );
        this.btnClose.BackColor = System.Drawing.SystemColors.Control;
        this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnClose.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0) ) );
        this.btnClose.Location = new System.Drawing.Point(624, 9);
        this.btnClose.Name = StringTable.GetString(805503068);
        this.btnClose.Size = new System.Drawing.Size(72, 27);
        this.btnClose.TabIndex = 21;
        this.btnClose.Text = StringTable.GetString(805503050);
        this.btnClose.UseVisualStyleBackColor = false;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        this.dgvPlayers.AllowUserToAddRows = false;
        this.dgvPlayers.AllowUserToDeleteRows = false;
        this.dgvPlayers.AllowUserToOrderColumns = true;
        this.dgvPlayers.AllowUserToResizeRows = false;
        alternatingRowsStyle.BackColor = System.Drawing.Color.WhiteSmoke;
        this.dgvPlayers.SetAlternatingRowsDefaultCellStyle(alternatingRowsStyle);
        this.dgvPlayers.AutoGenerateColumns = false;
        this.dgvPlayers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
        columnHeadersStyle.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(9F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0) ) );
        columnHeadersStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvPlayers.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
        this.dgvPlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvPlayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colId,
        this.colTeam,
        this.colPlayer,
        this.colPosition,
        this.colRating,
        this.colGrade,
        this.colDetailA,
        this.colDetailB});
        this.dgvPlayers.DataSource = this.bsPlayers;
        defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = System.Drawing.Color.White;
        defaultCellStyle.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(7.8F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0) ) );
        defaultCellStyle.ForeColor = System.Drawing.Color.Black;
        defaultCellStyle.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
        defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvPlayers.SetDefaultCellStyle(defaultCellStyle);
        this.dgvPlayers.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvPlayers.SetIsFlagged(false);
        this.dgvPlayers.Location = new System.Drawing.Point(0, 40);
        this.dgvPlayers.SetSelectedTeam(null);
        this.dgvPlayers.Name = StringTable.GetString(805503046);
        this.dgvPlayers.ReadOnly = true;
        rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
        rowHeadersStyle.Font = new System.Drawing.Font(StringTable.GetString(805504744), (float)(9F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0) ) );
        rowHeadersStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvPlayers.RowHeadersDefaultCellStyle = rowHeadersStyle;
        this.dgvPlayers.RowHeadersVisible = false;
        this.dgvPlayers.RowTemplate.Height = 24;
        this.dgvPlayers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvPlayers.Size = new System.Drawing.Size(704, 336);
        this.dgvPlayers.TabIndex = 21;
        this.dgvPlayers.CellContentClick += new DataGridViewCellEventHandler(this.dgvPlayers_CellContentClick);
        this.colId.DataPropertyName = StringTable.GetString(805503904);
        this.colId.HeaderText = StringTable.GetString(805503904);
        this.colId.Name = StringTable.GetString(805503904);
        this.colId.ReadOnly = true;
        this.colId.Visible = false;
        this.colTeam.DataPropertyName = StringTable.GetString(805503889);
        this.colTeam.HeaderText = StringTable.GetString(805504724);
        this.colTeam.MinimumWidth = 80;
        this.colTeam.Name = StringTable.GetString(805503889);
        this.colTeam.ReadOnly = true;
        this.colTeam.ToolTipText = StringTable.GetString(805504724);
        this.colPlayer.DataPropertyName = StringTable.GetString(805503872);
        this.colPlayer.HeaderText = StringTable.GetString(805503984);
        this.colPlayer.MinimumWidth = 100;
        this.colPlayer.Name = StringTable.GetString(805503981);
        this.colPlayer.ReadOnly = true;
        this.colPlayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colPlayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.colPlayer.ToolTipText = StringTable.GetString(805503984);
        this.colPosition.DataPropertyName = StringTable.GetString(805503941);
        this.colPosition.FillWeight = ( (float)(54.29873F) ) ;
        this.colPosition.HeaderText = StringTable.GetString(805503794);
        this.colPosition.Name = StringTable.GetString(805503788);
        this.colPosition.ReadOnly = true;
        this.colRating.DataPropertyName = StringTable.GetString(805503748);
        this.colRating.FillWeight = ( (float)(54.29873F) ) ;
        this.colRating.HeaderText = StringTable.GetString(805503748);
        this.colRating.Name = StringTable.GetString(805503870);
        this.colRating.ReadOnly = true;
        this.colGrade.DataPropertyName = StringTable.GetString(805503827);
        this.colGrade.FillWeight = 50F;
        this.colGrade.HeaderText = StringTable.GetString(805503812);
        this.colGrade.Name = StringTable.GetString(805503827);
        this.colGrade.ReadOnly = true;
        this.colGrade.ToolTipText = StringTable.GetString(805503678);
        this.colDetailA.DataPropertyName = StringTable.GetString(805479247);
        this.colDetailA.HeaderText = StringTable.GetString(805494037);
        this.colDetailA.MinimumWidth = 150;
        this.colDetailA.Name = StringTable.GetString(805479247);
        this.colDetailA.ReadOnly = true;
        this.colDetailB.DataPropertyName = StringTable.GetString(805494022);
        this.colDetailB.HeaderText = StringTable.GetString(805494126);
        this.colDetailB.MinimumWidth = 150;
        this.colDetailB.Name = StringTable.GetString(805494022);
        this.colDetailB.ReadOnly = true;
        this.bsPlayers.DataSource = typeof(PFS.Player);
        this.Controls.Add(this.dgvPlayers);
        this.Controls.Add(this.pnlSearch);
        this.DoubleBuffered = true;
        this.Name = StringTable.GetString(805494099);
        this.Size = new System.Drawing.Size(704, 376);
        this.EnabledChanged += new System.EventHandler(this.RosterView_EnabledChanged);
        this.pnlSearch.ResumeLayout(false);
        this.pnlSearch.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvPlayers)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsPlayers)).EndInit();
        this.ResumeLayout(false);

    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        ( (Pro_Football_Simulator)this.FindForm() ).ClearScreen();
    }

    private void dgvPlayers_CellContentClick(object sender , DataGridViewCellEventArgs e)
    {
        if ( IsLinkCell(e) == false ) {
            return;
        }

        // This reads the hidden colId column; it must stay first in the Columns collection for
        // this handler to find the id.
        object sID = dgvPlayers.Rows[e.RowIndex].Cells[0].Value;
        if ( sID is DBNull ) {
            return;
        }

        if ( sID.ToString().Equals(StringTable.GetString(805506412)) ) {
            return;
        }

        int webPlayerID = int.Parse(sID.ToString());
        List<int> playerPath = dgvPlayers.GetRowValuesAsInts(0);
        PlayerDetailForm frm = new PlayerDetailForm( webPlayerID , playerPath );
        frm.ShowDialog(this);
        frm.Dispose();

        // Reloads after the dialog closes so the grid reflects anything the detail form changed.
        LoadPlayers();
    }

    private bool IsLinkCell(DataGridViewCellEventArgs e) {
        if ( dgvPlayers.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != ( -1 ) ) {
            return true;
        }

        return false;
    }

    private void cboPosition_SelectedIndexChanged(object sender , EventArgs e)
    {
        LoadPlayers();
    }

    private void btnExportToCsv_Click(object sender , EventArgs e)
    {
        // This runs the same query as LoadPlayers but ignores the position filter, so the export
        // includes every player from the query, not just the rows shown.
        List<Player> exportPlayers = new List<Player>();

        foreach ( Player player in SessionState.CurrentLeague.FindPlayers(StringTable.GetString(805563359), true) ) {
            exportPlayers.Add(player);
        }

        GameDataUtilities.ExportPlayersToCsv(exportPlayers, StringTable.GetString(805493945));
        MessageBox.Show(StringTable.GetString(805506380));
    }

    private void btnRangeSettings_Click(object sender , EventArgs e)
    {
        RangeSettingsForm frm = new RangeSettingsForm();
        frm.ShowDialog(this);
        frm.Dispose();
        // The new range settings can change the rating and grade values, so the grid is rebuilt
        // once the dialog closes.
        LoadPlayers();
    }

    private void btnResetRanges_Click(object sender , EventArgs e)
    {
        // Restores the default rating limits and then reloads so the grid shows values under the
        // defaults.
        GameDataUtilities.ResetDefaultRatingLimits();
        LoadPlayers();
    }

    private void RosterView_EnabledChanged(object sender , EventArgs e)
    {
        // Fires on both enabling and disabling, so the grid is reloaded each time this control is
        // turned on or off.
        LoadPlayers();
    }
    #endregion Private Methods
}
