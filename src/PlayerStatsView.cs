/*
 * Shows a read-only grid of the current league's players whose injury severity is above zero. On
 * Load, and every time the control becomes enabled again, the list is rebuilt and bound through
 * PlayerBindingSource. Clicking a player-name link opens a modal detail dialog. Close asks the
 * hosting form to clear its screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class PlayerStatsView : UserControl
{
    private Panel panel1;
    private IContainer components;
    private Button btnClose;
    private Splitter splitter1;
    private PlayerGridView dgvInjuries;
    private DataGridViewTextBoxColumn PlayerTeamID;
    private PlayerLinkColumn LinkColumnPlayerName;
    private DataGridViewTextBoxColumn PlayerTeamName;
    private DataGridViewTextBoxColumn PlayerPosition;
    private DataGridViewTextBoxColumn PlayerOverallRating;
    private DataGridViewTextBoxColumn InjuryType;
    private DataGridViewTextBoxColumn InjuryStatus;
    private BindingSource PlayerBindingSource;

    /// <summary>
    ///  Inits Control
    /// </summary>
    public PlayerStatsView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    ///  dispose of children
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panel1 = new System.Windows.Forms.Panel();
        this.splitter1 = new System.Windows.Forms.Splitter();
        this.btnClose = new System.Windows.Forms.Button();
        this.dgvInjuries = new PlayerGridView(this.components);
        this.PlayerTeamID = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.LinkColumnPlayerName = new PlayerLinkColumn();
        this.PlayerTeamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PlayerPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PlayerOverallRating = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.InjuryType = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.InjuryStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PlayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvInjuries)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PlayerBindingSource)).BeginInit();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.White;
        this.panel1.Controls.Add(this.splitter1);
        this.panel1.Controls.Add(this.btnClose);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(704, 40);
        this.panel1.TabIndex = 20;
        // 
        // splitter1
        // 
        this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.splitter1.Location = new System.Drawing.Point(0, 38);
        this.splitter1.Name = "splitter1";
        this.splitter1.Size = new System.Drawing.Size(704, 2);
        this.splitter1.TabIndex = 33;
        this.splitter1.TabStop = false;
        // 
        // btnClose
        // 
        this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnClose.BackColor = System.Drawing.SystemColors.Control;
        this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnClose.Location = new System.Drawing.Point(624, 5);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(72, 29);
        this.btnClose.TabIndex = 21;
        this.btnClose.Text = "Close";
        this.btnClose.UseVisualStyleBackColor = false;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // dgvInjuries
        // 
        this.dgvInjuries.AllowUserToAddRows = false;
        this.dgvInjuries.AllowUserToDeleteRows = false;
        this.dgvInjuries.AllowUserToOrderColumns = true;
        this.dgvInjuries.AllowUserToResizeRows = false;
        this.dgvInjuries.AutoGenerateColumns = false;
        this.dgvInjuries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvInjuries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvInjuries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.PlayerTeamID,
        this.LinkColumnPlayerName,
        this.PlayerTeamName,
        this.PlayerPosition,
        this.PlayerOverallRating,
        this.InjuryType,
        this.InjuryStatus});
        this.dgvInjuries.DataSource = this.PlayerBindingSource;
        this.dgvInjuries.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvInjuries.SetIsFlagged(false);
        this.dgvInjuries.Location = new System.Drawing.Point(0, 40);
        this.dgvInjuries.SetSelectedTeam((Team)null);
        this.dgvInjuries.Name = "dgvInjuries";
        this.dgvInjuries.ReadOnly = true;
        this.dgvInjuries.RowHeadersVisible = false;
        this.dgvInjuries.RowTemplate.Height = 24;
        this.dgvInjuries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvInjuries.Size = new System.Drawing.Size(704, 336);
        this.dgvInjuries.TabIndex = 22;
        this.dgvInjuries.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInjuries_CellContentClick);
        this.dgvInjuries.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvInjuries_CellFormatting);
        // 
        // PlayerTeamID
        // 
        this.PlayerTeamID.DataPropertyName = "PlayerID";
        this.PlayerTeamID.HeaderText = "TeamID";
        this.PlayerTeamID.Name = "TeamID";
        this.PlayerTeamID.ReadOnly = true;
        this.PlayerTeamID.Visible = false;
        // 
        // LinkColumnPlayerName
        // 
        this.LinkColumnPlayerName.DataPropertyName = "PlayerName";
        this.LinkColumnPlayerName.HeaderText = "Player Name";
        this.LinkColumnPlayerName.MinimumWidth = 100;
        this.LinkColumnPlayerName.Name = "LinkColumnPlayerName";
        this.LinkColumnPlayerName.ReadOnly = true;
        this.LinkColumnPlayerName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.LinkColumnPlayerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.LinkColumnPlayerName.ToolTipText = "Player Name";
        // 
        // PlayerTeamName
        // 
        this.PlayerTeamName.DataPropertyName = "TeamName";
        this.PlayerTeamName.HeaderText = "Player Team";
        this.PlayerTeamName.MinimumWidth = 80;
        this.PlayerTeamName.Name = "TeamName";
        this.PlayerTeamName.ReadOnly = true;
        this.PlayerTeamName.ToolTipText = "Player Team";
        // 
        // PlayerPosition
        // 
        this.PlayerPosition.DataPropertyName = "Position";
        this.PlayerPosition.FillWeight = 54.29873F;
        this.PlayerPosition.HeaderText = "Pos";
        this.PlayerPosition.Name = "PlayerPosition";
        this.PlayerPosition.ReadOnly = true;
        // 
        // PlayerOverallRating
        // 
        this.PlayerOverallRating.DataPropertyName = "PlayerRating";
        this.PlayerOverallRating.FillWeight = 54.29873F;
        this.PlayerOverallRating.HeaderText = "PlayerOverall";
        this.PlayerOverallRating.Name = "PlayerOverallRating";
        this.PlayerOverallRating.ReadOnly = true;
        // 
        // InjuryType
        // 
        this.InjuryType.DataPropertyName = "InjuryDesc";
        this.InjuryType.HeaderText = "Injury Type";
        this.InjuryType.MinimumWidth = 150;
        this.InjuryType.Name = "InjuryDescription";
        this.InjuryType.ReadOnly = true;
        // 
        // InjuryStatus
        // 
        this.InjuryStatus.DataPropertyName = "InjurySeverity";
        this.InjuryStatus.HeaderText = "Status";
        this.InjuryStatus.MinimumWidth = 150;
        this.InjuryStatus.Name = "InjurySeverity";
        this.InjuryStatus.ReadOnly = true;
        // 
        // PlayerBindingSource
        // 
        this.PlayerBindingSource.DataSource = typeof(PFS.Player);
        // 
        // PlayerStatsView
        // 
        this.Controls.Add(this.dgvInjuries);
        this.Controls.Add(this.panel1);
        this.Name = "NFLInjuries";
        this.Size = new System.Drawing.Size(704, 376);
        this.Load += new System.EventHandler(this.NFLInjuries_Load);
        this.EnabledChanged += new System.EventHandler(this.NFLInjuries_EnabledChanged);
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvInjuries)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PlayerBindingSource)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// The hosting form must be a Pro_Football_Simulator: any other form makes the cast throw, and
    /// no form at all gives null, so the ClearScreen call throws.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
        // Attempt to get the main form
        ((Pro_Football_Simulator)this.FindForm()).ClearScreen();
    }

    private void dgvInjuries_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (this.IsValidGridPlayerCell(e))
        {
            // Column 0 is the hidden id column (the player's id). DBNull or "-" there means no usable
            // id, so no dialog opens. Any other non-numeric text makes Int32.Parse throw.
            object value = this.dgvInjuries.Rows[e.RowIndex].Cells[0].Value;
            if (value is DBNull)
            {
                return;
            }
            else if (value.ToString().Equals("-"))
            {
                return;
            }

            int playerID = Int32.Parse(value.ToString());
            // Along with the clicked id, the dialog receives the ids from column 0 of every grid
            // row.
            List<int> idList = this.dgvInjuries.GetRowValuesAsInts(0);
            //get selected info on player
            PlayerDetailForm playerInfo = new PlayerDetailForm(playerID, idList);
            playerInfo.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after the modal call returns.
            playerInfo.Dispose();
        }
    }

    private bool IsValidGridPlayerCell(DataGridViewCellEventArgs e)
    {
        // RowIndex -1 is the column header row, so header clicks never open a dialog.
        return this.dgvInjuries.Columns[e.ColumnIndex] is DataGridViewLinkColumn
            && e.RowIndex != -1;
    }

    private void NFLInjuries_Load(object sender, EventArgs e)
    {
        // InitializeComponent set the grid's flag to false; it is set to true here, before the
        // first load.
        this.dgvInjuries.SetIsFlagged(true);
        this.LoadListOfInjuries();
    }

    private void LoadListOfInjuries()
    {
        PlayerList<Player> loadedListOfAllPlayers = SessionState.CurrentLeague.FindPlayers(
            StringTable.Get(805503156), false);
        PlayerList<Player> injuryPlayerList = new PlayerList<Player>();
        // Players with InjurySeverity of zero or less are left out.
        foreach (Player player in loadedListOfAllPlayers.Where(
            p => p.InjurySeverity > 0))
        {
            injuryPlayerList.Add(player);
        }
        this.dgvInjuries.AutoGenerateColumns = false;
        // Assigning a new list replaces the grid's rows rather than adding to them.
        this.PlayerBindingSource.DataSource = injuryPlayerList;
    }

    private void NFLInjuries_EnabledChanged(object sender, EventArgs e)
    {
        // Disabling the control does nothing; only the change to enabled triggers a reload.
        if (this.Enabled == true)
        {
            this.LoadListOfInjuries();
        }
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // WS_EX_COMPOSITED makes Windows double-buffer the control and its children, cutting
            // flicker when the grid redraws.
            cp.ExStyle |= 0x2000000;  // Turn on WS_EX_COMPOSITED
            return cp;
        }
    }

    private void dgvInjuries_CellFormatting(object sender,
        DataGridViewCellFormattingEventArgs e)
    {
        // Index 6 is the seventh column added, InjuryStatus, which is bound to InjurySeverity. Its
        // shown text is swapped for the player's InjuryStatus, and header cells are skipped.
        if (e.RowIndex <= -1
            || e.ColumnIndex != 6)
        {
            return;
        }
        DataGridViewRow row = this.dgvInjuries.Rows[e.RowIndex];
        Player player = (Player)row.DataBoundItem;
        e.Value = player.InjuryStatus;
    }
}
