/*
 * Shows a read-only grid of players returned by the current league's FindPlayers query, optionally
 * narrowed to one position, and opens a modal detail form when a player link is clicked. Each
 * change of the drop-down reruns LoadPlayers, which queries the league again and rebinds the
 * binding source behind the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PFS;

public sealed class FreeAgentView : System.Windows.Forms.UserControl
{
    #region Private Fields

    private System.Windows.Forms.Panel pnlSearch;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.BindingSource bsPlayers;
    private PlayerGridView dgvPlayers;
    private System.Windows.Forms.DataGridViewTextBoxColumn colId;
    private PlayerLinkColumn colPlayer;
    private System.Windows.Forms.Label lblDisplaying;
    private System.Windows.Forms.ComboBox cboPosition;
    private System.Windows.Forms.Splitter splitter;

    #endregion Private Fields

    #region Public Constructors

    public FreeAgentView() {
        this.InitializeComponent();

        // This leading entry sits at index 0, which LoadPlayers treats as every position; the
        // position names start at index 1.
        this.cboPosition.Items.Add(StringTable.GetString(805503296));
        foreach ( PFS.Enums.Position oPosition in GameDataUtilities.AllPositions)
        {
            this.cboPosition.Items.Add(oPosition.ToString());
        }

        this.cboPosition.SelectedIndex = 0;
        this.LoadPlayers();
    }

    #endregion Public Constructors

    #region Private Methods

    private void LoadPlayers() {
        PlayerList<Player> allPlayers = SessionState.CurrentLeague.FindPlayers(StringTable.GetString(805555736), false);

        // With no selection or the leading entry chosen, the unfiltered query result is bound as
        // is.
        if ( this.cboPosition.SelectedItem == null || this.cboPosition.SelectedIndex == 0 ) {
            this.bsPlayers.DataSource = allPlayers;
            return;
        }

        PlayerList<Player> filtered = new PlayerList<Player>();
        foreach ( Player cPlayer in allPlayers ) {
            // The combo items were built from the same Position ToString values, so a player is
            // kept only when its position text equals the chosen item exactly.
            if ( cPlayer.Position.ToString() == this.cboPosition.SelectedItem.ToString() ) {
                filtered.Add(cPlayer);
            }
        }
        this.bsPlayers.DataSource = filtered;
    }

    #region Designed

    protected override void Dispose(bool disposing) {
        // The container owns the grid and the binding source, because both were created with it in
        // InitializeComponent.
        if ( disposing && ( this.components == null ? false : true ) ) {
            this.components.Dispose();
        }
        base.Dispose(disposing);

        GC.SuppressFinalize(this);
    }

    private
    void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
        this.pnlSearch = new System.Windows.Forms.Panel();
        this.lblDisplaying = new System.Windows.Forms.Label();
        this.cboPosition = new System.Windows.Forms.ComboBox();
        this.splitter = new System.Windows.Forms.Splitter();
        this.btnClose = new System.Windows.Forms.Button();
        this.dgvPlayers = new PlayerGridView(this.components);
        this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colPlayer = new PlayerLinkColumn();
        this.bsPlayers = new System.Windows.Forms.BindingSource(this.components);
        this.pnlSearch.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)( this.dgvPlayers )).BeginInit();
        ((System.ComponentModel.ISupportInitialize)( this.bsPlayers )).BeginInit();
        this.SuspendLayout();
        this.pnlSearch.BackColor = System.Drawing.Color.White;
        this.pnlSearch.Controls.Add(this.lblDisplaying);
        this.pnlSearch.Controls.Add(this.cboPosition);
        this.pnlSearch.Controls.Add(this.splitter);
        this.pnlSearch.Controls.Add(this.btnClose);
        this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlSearch.Location = new System.Drawing.Point(0 , 0);
        this.pnlSearch.Name = StringTable.GetString(805503128);
        this.pnlSearch.Size = new System.Drawing.Size(704 , 40);
        this.pnlSearch.TabIndex = 20;
        this.lblDisplaying.AutoSize = true;
        this.lblDisplaying.Font = new System.Drawing.Font(StringTable.GetString(805504744) , (float)(8.25F));
        this.lblDisplaying.ForeColor = System.Drawing.Color.Black;
        this.lblDisplaying.Location = new System.Drawing.Point(3 , 13);
        this.lblDisplaying.Name = StringTable.GetString(805503004);
        this.lblDisplaying.Size = new System.Drawing.Size(74 , 17);
        this.lblDisplaying.TabIndex = 40;
        this.lblDisplaying.Text = StringTable.GetString(805502987);
        this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboPosition.Font = new System.Drawing.Font(StringTable.GetString(805504744) , (float)(8.25F));
        this.cboPosition.FormattingEnabled = true;
        this.cboPosition.Location = new System.Drawing.Point(83 , 9);
        this.cboPosition.Name = StringTable.GetString(805503098);
        this.cboPosition.Size = new System.Drawing.Size(121 , 25);
        this.cboPosition.TabIndex = 39;
        this.cboPosition.SelectedIndexChanged += new System.EventHandler(this.cboPosition_SelectedIndexChanged);
        this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.splitter.Location = new System.Drawing.Point(0 , 38);
        this.splitter.Name = StringTable.GetString(805503084);
        this.splitter.Size = new System.Drawing.Size(704 , 2);
        this.splitter.TabIndex = 33;
        this.splitter.TabStop = false;
        this.btnClose.Anchor = ( (System.Windows.Forms.AnchorStyles)(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) ) );
        this.btnClose.BackColor = System.Drawing.SystemColors.Control;
        this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnClose.Font = new System.Drawing.Font(StringTable.GetString(805504744) , (float)(8.25F) , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 0) ) );
        this.btnClose.Location = new System.Drawing.Point(624 , 8);
        this.btnClose.Name = StringTable.GetString(805503068);
        this.btnClose.Size = new System.Drawing.Size(72 , 27);
        this.btnClose.TabIndex = 21;
        this.btnClose.Text = StringTable.GetString(805503050);
        this.btnClose.UseVisualStyleBackColor = false;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        this.dgvPlayers.AllowUserToAddRows = false;
        this.dgvPlayers.AllowUserToDeleteRows = false;
        this.dgvPlayers.AllowUserToOrderColumns = true;
        this.dgvPlayers.AllowUserToResizeRows = false;
        this.dgvPlayers.AutoGenerateColumns = false;
        this.dgvPlayers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
        columnHeadersStyle.Font = new System.Drawing.Font(StringTable.GetString(805504744) , (float)(9F) , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 0) ) );
        columnHeadersStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvPlayers.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
        this.dgvPlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvPlayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colId,
        this.colPlayer});
        this.dgvPlayers.DataSource = this.bsPlayers;
        defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = System.Drawing.Color.White;
        defaultCellStyle.Font = new System.Drawing.Font(StringTable.GetString(805504744) , (float)(7.8F) , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 0) ) );
        defaultCellStyle.ForeColor = System.Drawing.Color.Black;
        defaultCellStyle.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
        defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvPlayers.SetDefaultCellStyle(defaultCellStyle);
        this.dgvPlayers.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvPlayers.SetIsFlagged(false);
        this.dgvPlayers.Location = new System.Drawing.Point(0 , 40);
        this.dgvPlayers.SetSelectedTeam(null);
        this.dgvPlayers.Name = StringTable.GetString(805503046);
        this.dgvPlayers.ReadOnly = true;
        rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
        rowHeadersStyle.Font = new System.Drawing.Font(StringTable.GetString(805504744) , (float)(9F) , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 0) ) );
        rowHeadersStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvPlayers.RowHeadersDefaultCellStyle = rowHeadersStyle;
        this.dgvPlayers.RowHeadersVisible = false;
        rowsStyle.BackColor = System.Drawing.Color.White;
        rowsStyle.ForeColor = System.Drawing.Color.Black;
        rowsStyle.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        rowsStyle.SelectionForeColor = System.Drawing.Color.Black;
        this.dgvPlayers.SetRowsDefaultCellStyle(rowsStyle);
        this.dgvPlayers.RowTemplate.Height = 24;
        this.dgvPlayers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvPlayers.Size = new System.Drawing.Size(704 , 336);
        this.dgvPlayers.TabIndex = 22;
        this.dgvPlayers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPlayers_CellContentClick);
        this.colId.DataPropertyName = StringTable.GetString(805503904);
        this.colId.HeaderText = StringTable.GetString(805503904);
        this.colId.Name = StringTable.GetString(805503904);
        this.colId.ReadOnly = true;
        this.colId.Visible = false;
        this.colPlayer.DataPropertyName = StringTable.GetString(805555723);
        this.colPlayer.HeaderText = StringTable.GetString(805503984);
        this.colPlayer.HighlightColor = System.Drawing.Color.Blue;
        this.colPlayer.MinimumWidth = 100;
        this.colPlayer.Name = StringTable.GetString(805503981);
        this.colPlayer.ReadOnly = true;
        this.colPlayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colPlayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.colPlayer.ToolTipText = StringTable.GetString(805503984);
        this.colPlayer.IsTrackingVisited = false;
        this.bsPlayers.DataSource = typeof(PFS.Player);
        this.Controls.Add(this.dgvPlayers);
        this.Controls.Add(this.pnlSearch);
        this.Name = StringTable.GetString(805555820);
        this.Size = new System.Drawing.Size(704 , 376);
        this.pnlSearch.ResumeLayout(false);
        this.pnlSearch.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)( this.dgvPlayers )).EndInit();
        ((System.ComponentModel.ISupportInitialize)( this.bsPlayers )).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// The hosting form must be a Pro_Football_Simulator, or the cast throws.
    /// </summary>
    private void btnClose_Click(object sender , EventArgs e)
    {
        ( (Pro_Football_Simulator)this.FindForm() ).ClearScreen();
    }

    private void dgvPlayers_CellContentClick(object sender , DataGridViewCellEventArgs e)
    {
        if ( this.IsLinkCell(e) == false ) {
            return;
        }

        // Cells[0] is the hidden colId column. Cells are indexed by position in the Columns
        // collection, so the user reordering columns on screen does not move it.
        object sID = this.dgvPlayers.Rows[e.RowIndex].Cells[0].Value;

        if ( sID is DBNull ) {
            return;
        }

        if ( sID.ToString().Equals(StringTable.GetString(805506412)) ) {
            return;
        }

        int webPlayerID = int.Parse(sID.ToString());
        // The column 0 values of all grid rows go to the detail form together with the clicked id.
        List<int> playerPath = this.dgvPlayers.GetRowValuesAsInts(0);
        PlayerDetailForm frm = new PlayerDetailForm(webPlayerID, playerPath);
        frm.ShowDialog(this);
        frm.Dispose();
    }

    // This method ensure only link columns are processed. Returns true when a valid link is found
    private bool IsLinkCell(DataGridViewCellEventArgs e) {
        if ( this.dgvPlayers.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1 ) {
            return true;
        }

        return false;
    }

    private void cboPosition_SelectedIndexChanged(object sender , EventArgs e)
    {
        this.LoadPlayers();
    }

    #endregion
    #endregion Private Methods
}
