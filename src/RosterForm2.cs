/*
 * Shows one team's active roster, practice squad and injured reserve in three read-only grids, and
 * lets the user move, release and review players. Each grid is bound to its own BindingSource.
 * RefreshRosters rebuilds all three from the Team's lists, updates the count labels and the
 * warning line, and then recomputes which buttons are visible or enabled. Every button or grid
 * handler reads the hidden PlayerID in column 0 of the selected or clicked row, finds that Player
 * in the matching Team list, changes the lists or the player, and ends with RefreshRosters so the
 * grids show the new state. Shared state is the Team passed to the constructor plus
 * SessionState.CurrentLeague, whose state, type and lock flag decide what the form allows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

public sealed partial class RosterForm2 : DraggableForm
{

    #region Form Designer Generated Code

    //Form overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        // When disposing is false, the component container is left alone and only the base Dispose
        // runs.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;
    private Panel pnlFormContent;
    private Label labPlayers;
    private Label labPracticeSquad;
    private Label labIR;
    private Label labRosters;
    private Label labCap;
    private Label labCapRoom;
    private Button btDone;
    private Button btSignToTaxi;
    /// <summary>
    /// The three binding sources are typed to Player at design time so the grid columns can bind by
    /// property name; RefreshRosters replaces their DataSource with the real lists.
    /// </summary>
    private BindingSource bsActive;
    private PlayerGridView dgvActive;
    private PlayerGridView dgvTaxi;
    private Button btCut;
    private Button btSend;
    private Button btSign;
    private BindingSource bsInjuredReserve;
    private BindingSource bsTaxiSquad;
    private PlayerGridView dgvIR;
    private DataGridViewTextBoxColumn playerIDDataGridViewTextBoxColumn;
    private DataGridViewButtonColumn DataGridViewLinkColumn3;
    private PlayerLinkColumn fullOVRNameDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn positionDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn contractDataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn injuryDurationDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private DataGridViewButtonColumn LinkColumn;
    private PlayerLinkColumn playerNameForLinkDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn ptAbbvDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn ageDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn contractDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
    private DataGridViewButtonColumn DataGridViewLinkColumn5;
    private PlayerLinkColumn dataGridViewTextBoxColumn21;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
    private Label labLoadWarning;
    private Button btRelease;
    private Button btSignToDevelop;
    #endregion

    /// <summary>
    /// The team whose lists every handler reads and changes; it is readonly, so one form instance
    /// manages one team for its whole life.
    /// </summary>
    private readonly Team Team;

    /// <summary>
    /// Construct the roster form for a team
    /// </summary>
    /// <param name="team">The team whose rosters are managed</param>
    public RosterForm2(Team team)
    {
        //This call is required by the Windows Form Designer.
        InitializeComponent();
        // Assigned after InitializeComponent; nothing reads it until Load fires and runs
        // RefreshRosters.
        Team = team;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams handleParam = base.CreateParams;
            // ORs one extra extended style bit onto the params built by the base form, so every
            // style the base already set is kept.
            handleParam.ExStyle |= 0x02000000;
            return handleParam;
        }
    }

    /// <summary>
    /// Builds the three grids with AutoGenerateColumns off, so only the listed columns appear. In
    /// each grid the first column is a hidden one bound to PlayerID, and every handler reads
    /// Cells[0] to get that ID, so that column must stay first in each Columns collection. It also
    /// wires btSignToDevelop to btClearContracts_Click and the form's Load, Activated and
    /// FormClosing events to the TeamOps handlers.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        this.pnlFormContent = new System.Windows.Forms.Panel();
        this.dgvIR = new PlayerGridView(this.components);
        this.playerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.DataGridViewLinkColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
        this.fullOVRNameDataGridViewTextBoxColumn = new PlayerLinkColumn();
        this.positionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.contractDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.injuryDurationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.bsInjuredReserve = new System.Windows.Forms.BindingSource(this.components);
        this.btCut = new System.Windows.Forms.Button();
        this.btSend = new System.Windows.Forms.Button();
        this.btSign = new System.Windows.Forms.Button();
        this.dgvTaxi = new PlayerGridView(this.components);
        this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.LinkColumn = new System.Windows.Forms.DataGridViewButtonColumn();
        this.playerNameForLinkDataGridViewTextBoxColumn = new PlayerLinkColumn();
        this.ptAbbvDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.contractDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.bsTaxiSquad = new System.Windows.Forms.BindingSource(this.components);
        this.dgvActive = new PlayerGridView(this.components);
        this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.DataGridViewLinkColumn5 = new System.Windows.Forms.DataGridViewButtonColumn();
        this.dataGridViewTextBoxColumn21 = new PlayerLinkColumn();
        this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.bsActive = new System.Windows.Forms.BindingSource(this.components);
        this.labIR = new System.Windows.Forms.Label();
        this.labPracticeSquad = new System.Windows.Forms.Label();
        this.labPlayers = new System.Windows.Forms.Label();
        this.labRosters = new System.Windows.Forms.Label();
        this.labCap = new System.Windows.Forms.Label();
        this.labCapRoom = new System.Windows.Forms.Label();
        this.btDone = new System.Windows.Forms.Button();
        this.btSignToTaxi = new System.Windows.Forms.Button();
        this.labLoadWarning = new System.Windows.Forms.Label();
        this.btRelease = new System.Windows.Forms.Button();
        this.btSignToDevelop = new System.Windows.Forms.Button();
        this.pnlFormContent.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvIR)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsInjuredReserve)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvTaxi)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsTaxiSquad)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvActive)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsActive)).BeginInit();
        this.SuspendLayout();
        //
        //pnlFormContent
        //
        this.pnlFormContent.BackColor = System.Drawing.Color.FromArgb(8, 43, 63);
        this.pnlFormContent.Controls.Add(this.dgvIR);
        this.pnlFormContent.Controls.Add(this.btCut);
        this.pnlFormContent.Controls.Add(this.btSend);
        this.pnlFormContent.Controls.Add(this.btSign);
        this.pnlFormContent.Controls.Add(this.dgvTaxi);
        this.pnlFormContent.Controls.Add(this.dgvActive);
        this.pnlFormContent.Controls.Add(this.labIR);
        this.pnlFormContent.Controls.Add(this.labPracticeSquad);
        this.pnlFormContent.Controls.Add(this.labPlayers);
        this.pnlFormContent.Location = new System.Drawing.Point(6, 109);
        this.pnlFormContent.Name = "pnlFormContent";
        this.pnlFormContent.Size = new System.Drawing.Size(998, 399);
        this.pnlFormContent.TabIndex = 17;
        //
        //dgvIR
        //
        this.dgvIR.AllowUserToAddRows = false;
        this.dgvIR.AllowUserToDeleteRows = false;
        this.dgvIR.AllowUserToOrderColumns = true;
        this.dgvIR.AllowUserToResizeRows = false;
        this.dgvIR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.dgvIR.AutoGenerateColumns = false;
        this.dgvIR.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        DataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvIR.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
        this.dgvIR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvIR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.playerIDDataGridViewTextBoxColumn,
            this.DataGridViewLinkColumn3,
            this.fullOVRNameDataGridViewTextBoxColumn,
            this.positionDataGridViewTextBoxColumn,
            this.contractDataGridViewTextBoxColumn1,
            this.injuryDurationDataGridViewTextBoxColumn});
        this.dgvIR.DataSource = this.bsInjuredReserve;
        this.dgvIR.SetIsFlagged(false);
        this.dgvIR.Location = new System.Drawing.Point(729, 278);
        this.dgvIR.SetSelectedTeam(null);
        this.dgvIR.MultiSelect = false;
        this.dgvIR.Name = "dgvIR";
        this.dgvIR.ReadOnly = true;
        DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        DataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvIR.RowHeadersDefaultCellStyle = DataGridViewCellStyle2;
        this.dgvIR.RowHeadersVisible = false;
        this.dgvIR.RowTemplate.Height = 24;
        this.dgvIR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvIR.Size = new System.Drawing.Size(262, 112);
        this.dgvIR.TabIndex = 37;
        this.dgvIR.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIR_CellContentClick);
        //
        //playerIDDataGridViewTextBoxColumn
        //
        this.playerIDDataGridViewTextBoxColumn.DataPropertyName = "PlayerID";
        this.playerIDDataGridViewTextBoxColumn.HeaderText = "PlayerID";
        this.playerIDDataGridViewTextBoxColumn.Name = "playerIDDataGridViewTextBoxColumn";
        this.playerIDDataGridViewTextBoxColumn.ReadOnly = true;
        this.playerIDDataGridViewTextBoxColumn.Visible = false;
        //
        //DataGridViewLinkColumn3
        //
        this.DataGridViewLinkColumn3.HeaderText = string.Empty;
        this.DataGridViewLinkColumn3.MinimumWidth = 35;
        this.DataGridViewLinkColumn3.Name = StringTable.GetString(805475159);
        this.DataGridViewLinkColumn3.ReadOnly = true;
        this.DataGridViewLinkColumn3.Text = ">";
        this.DataGridViewLinkColumn3.ToolTipText = "View Player";
        this.DataGridViewLinkColumn3.UseColumnTextForButtonValue = true;
        //
        //fullOVRNameDataGridViewTextBoxColumn
        //
        this.fullOVRNameDataGridViewTextBoxColumn.DataPropertyName = "FullName";
        this.fullOVRNameDataGridViewTextBoxColumn.FillWeight = 102.7919f;
        this.fullOVRNameDataGridViewTextBoxColumn.HeaderText = "Name";
        this.fullOVRNameDataGridViewTextBoxColumn.MinimumWidth = 100;
        this.fullOVRNameDataGridViewTextBoxColumn.Name = "fullOVRNameDataGridViewTextBoxColumn";
        this.fullOVRNameDataGridViewTextBoxColumn.ReadOnly = true;
        this.fullOVRNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.fullOVRNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.fullOVRNameDataGridViewTextBoxColumn.ToolTipText = "Name";
        //
        //positionDataGridViewTextBoxColumn
        //
        this.positionDataGridViewTextBoxColumn.DataPropertyName = StringTable.GetString(805503941);
        this.positionDataGridViewTextBoxColumn.FillWeight = 102.7919f;
        this.positionDataGridViewTextBoxColumn.HeaderText = "Pos";
        this.positionDataGridViewTextBoxColumn.MinimumWidth = 10;
        this.positionDataGridViewTextBoxColumn.Name = "positionDataGridViewTextBoxColumn";
        this.positionDataGridViewTextBoxColumn.ReadOnly = true;
        //
        //contractDataGridViewTextBoxColumn1
        //
        this.contractDataGridViewTextBoxColumn1.DataPropertyName = "Age";
        this.contractDataGridViewTextBoxColumn1.FillWeight = 102.7919f;
        this.contractDataGridViewTextBoxColumn1.HeaderText = "Age";
        this.contractDataGridViewTextBoxColumn1.Name = "contractDataGridViewTextBoxColumn1";
        this.contractDataGridViewTextBoxColumn1.ReadOnly = true;
        //
        //injuryDurationDataGridViewTextBoxColumn
        //
        this.injuryDurationDataGridViewTextBoxColumn.DataPropertyName = StringTable.GetString(805503827);
        this.injuryDurationDataGridViewTextBoxColumn.FillWeight = 102.7919f;
        this.injuryDurationDataGridViewTextBoxColumn.HeaderText = StringTable.GetString(805503812);
        this.injuryDurationDataGridViewTextBoxColumn.Name = "injuryDurationDataGridViewTextBoxColumn";
        this.injuryDurationDataGridViewTextBoxColumn.ReadOnly = true;
        //
        //bsInjuredReserve
        //
        this.bsInjuredReserve.DataSource = typeof(PFS.Player);
        //
        //btCut
        //
        this.btCut.BackColor = System.Drawing.SystemColors.Control;
        this.btCut.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btCut.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btCut.Location = new System.Drawing.Point(355, 366);
        this.btCut.Name = "btCut";
        this.btCut.Size = new System.Drawing.Size(137, 24);
        this.btCut.TabIndex = 2;
        this.btCut.Text = "Cut";
        this.btCut.UseVisualStyleBackColor = false;
        this.btCut.Click += new System.EventHandler(this.btCut_Click);
        //
        //btSend
        //
        this.btSend.BackColor = System.Drawing.SystemColors.Control;
        this.btSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btSend.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btSend.Location = new System.Drawing.Point(786, 208);
        this.btSend.Name = "btSend";
        this.btSend.Size = new System.Drawing.Size(145, 24);
        this.btSend.TabIndex = 0;
        this.btSend.Text = "-> Practice Squad";
        this.btSend.UseVisualStyleBackColor = false;
        this.btSend.Click += new System.EventHandler(this.btSend_Click);
        //
        //btSign
        //
        this.btSign.BackColor = System.Drawing.SystemColors.Control;
        this.btSign.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btSign.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btSign.Location = new System.Drawing.Point(169, 366);
        this.btSign.Name = "btSign";
        this.btSign.Size = new System.Drawing.Size(165, 24);
        this.btSign.TabIndex = 1;
        this.btSign.Text = "Sign to Practice Squad";
        this.btSign.UseVisualStyleBackColor = false;
        this.btSign.Click += new System.EventHandler(this.btSign_Click);
        //
        //dgvTaxi
        //
        this.dgvTaxi.AllowUserToAddRows = false;
        this.dgvTaxi.AllowUserToDeleteRows = false;
        this.dgvTaxi.AllowUserToOrderColumns = true;
        this.dgvTaxi.AllowUserToResizeRows = false;
        this.dgvTaxi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.dgvTaxi.AutoGenerateColumns = false;
        this.dgvTaxi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        DataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        DataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        DataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvTaxi.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle3;
        this.dgvTaxi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvTaxi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.LinkColumn,
            this.playerNameForLinkDataGridViewTextBoxColumn,
            this.ptAbbvDataGridViewTextBoxColumn,
            this.ageDataGridViewTextBoxColumn,
            this.contractDataGridViewTextBoxColumn});
        this.dgvTaxi.DataSource = this.bsTaxiSquad;
        this.dgvTaxi.SetIsFlagged(false);
        this.dgvTaxi.Location = new System.Drawing.Point(729, 27);
        this.dgvTaxi.SetSelectedTeam(null);
        this.dgvTaxi.MultiSelect = false;
        this.dgvTaxi.Name = "dgvTaxi";
        this.dgvTaxi.ReadOnly = true;
        DataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
        DataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        DataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvTaxi.RowHeadersDefaultCellStyle = DataGridViewCellStyle4;
        this.dgvTaxi.RowHeadersVisible = false;
        this.dgvTaxi.RowTemplate.Height = 24;
        this.dgvTaxi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvTaxi.Size = new System.Drawing.Size(262, 175);
        this.dgvTaxi.TabIndex = 33;
        this.dgvTaxi.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTaxi_CellContentClick);
        //
        //dataGridViewTextBoxColumn1
        //
        this.dataGridViewTextBoxColumn1.DataPropertyName = "PlayerID";
        this.dataGridViewTextBoxColumn1.HeaderText = "PlayerID";
        this.dataGridViewTextBoxColumn1.Name = "clmID";
        this.dataGridViewTextBoxColumn1.ReadOnly = true;
        this.dataGridViewTextBoxColumn1.Visible = false;
        //
        //LinkColumn
        //
        this.LinkColumn.HeaderText = string.Empty;
        this.LinkColumn.MinimumWidth = 35;
        this.LinkColumn.Name = StringTable.GetString(805474938);
        this.LinkColumn.ReadOnly = true;
        this.LinkColumn.Text = ">";
        this.LinkColumn.ToolTipText = "View Player";
        this.LinkColumn.UseColumnTextForButtonValue = true;
        //
        //playerNameForLinkDataGridViewTextBoxColumn
        //
        this.playerNameForLinkDataGridViewTextBoxColumn.DataPropertyName = "FullName";
        this.playerNameForLinkDataGridViewTextBoxColumn.FillWeight = 102.7919f;
        this.playerNameForLinkDataGridViewTextBoxColumn.HeaderText = "Name";
        this.playerNameForLinkDataGridViewTextBoxColumn.MinimumWidth = 100;
        this.playerNameForLinkDataGridViewTextBoxColumn.Name = "clmName";
        this.playerNameForLinkDataGridViewTextBoxColumn.ReadOnly = true;
        this.playerNameForLinkDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.playerNameForLinkDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.playerNameForLinkDataGridViewTextBoxColumn.ToolTipText = "Name";
        //
        //ptAbbvDataGridViewTextBoxColumn
        //
        this.ptAbbvDataGridViewTextBoxColumn.DataPropertyName = StringTable.GetString(805503941);
        this.ptAbbvDataGridViewTextBoxColumn.FillWeight = 102.7919f;
        this.ptAbbvDataGridViewTextBoxColumn.HeaderText = "Pos";
        this.ptAbbvDataGridViewTextBoxColumn.MinimumWidth = 10;
        this.ptAbbvDataGridViewTextBoxColumn.Name = "clmPos";
        this.ptAbbvDataGridViewTextBoxColumn.ReadOnly = true;
        //
        //ageDataGridViewTextBoxColumn
        //
        this.ageDataGridViewTextBoxColumn.DataPropertyName = "Age";
        this.ageDataGridViewTextBoxColumn.FillWeight = 102.7919f;
        this.ageDataGridViewTextBoxColumn.HeaderText = "Age";
        this.ageDataGridViewTextBoxColumn.Name = "clmAge";
        this.ageDataGridViewTextBoxColumn.ReadOnly = true;
        //
        //contractDataGridViewTextBoxColumn
        //
        this.contractDataGridViewTextBoxColumn.DataPropertyName = StringTable.GetString(805503827);
        this.contractDataGridViewTextBoxColumn.FillWeight = 102.7919f;
        this.contractDataGridViewTextBoxColumn.HeaderText = StringTable.GetString(805503812);
        this.contractDataGridViewTextBoxColumn.Name = "clmBid";
        this.contractDataGridViewTextBoxColumn.ReadOnly = true;
        //
        //bsTaxiSquad
        //
        this.bsTaxiSquad.DataSource = typeof(PFS.Player);
        //
        //dgvActive
        //
        this.dgvActive.AllowUserToAddRows = false;
        this.dgvActive.AllowUserToDeleteRows = false;
        this.dgvActive.AllowUserToOrderColumns = true;
        this.dgvActive.AllowUserToResizeRows = false;
        this.dgvActive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.dgvActive.AutoGenerateColumns = false;
        this.dgvActive.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        DataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
        DataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        DataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvActive.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle5;
        this.dgvActive.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvActive.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn19,
            this.DataGridViewLinkColumn5,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn20});
        this.dgvActive.DataSource = this.bsActive;
        this.dgvActive.SetIsFlagged(false);
        this.dgvActive.Location = new System.Drawing.Point(8, 27);
        this.dgvActive.SetSelectedTeam(null);
        this.dgvActive.MultiSelect = false;
        this.dgvActive.Name = "dgvActive";
        this.dgvActive.ReadOnly = true;
        DataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
        DataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        DataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dgvActive.RowHeadersDefaultCellStyle = DataGridViewCellStyle6;
        this.dgvActive.RowHeadersVisible = false;
        this.dgvActive.RowTemplate.Height = 24;
        this.dgvActive.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvActive.Size = new System.Drawing.Size(717, 337);
        this.dgvActive.TabIndex = 32;
        this.dgvActive.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvActive_CellContentClick);
        //
        //dataGridViewTextBoxColumn19
        //
        this.dataGridViewTextBoxColumn19.DataPropertyName = "PlayerID";
        this.dataGridViewTextBoxColumn19.HeaderText = "PlayerID";
        this.dataGridViewTextBoxColumn19.Name = "PlayerID";
        this.dataGridViewTextBoxColumn19.ReadOnly = true;
        this.dataGridViewTextBoxColumn19.Visible = false;
        //
        //DataGridViewLinkColumn5
        //
        this.DataGridViewLinkColumn5.DataPropertyName = "PlayerID";
        this.DataGridViewLinkColumn5.HeaderText = string.Empty;
        this.DataGridViewLinkColumn5.MinimumWidth = 35;
        this.DataGridViewLinkColumn5.Name = StringTable.GetString(805474922);
        this.DataGridViewLinkColumn5.ReadOnly = true;
        this.DataGridViewLinkColumn5.Text = ">";
        this.DataGridViewLinkColumn5.ToolTipText = "View Player";
        this.DataGridViewLinkColumn5.UseColumnTextForButtonValue = true;
        //
        //dataGridViewTextBoxColumn21
        //
        this.dataGridViewTextBoxColumn21.DataPropertyName = "FullName";
        this.dataGridViewTextBoxColumn21.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn21.HeaderText = "Name";
        this.dataGridViewTextBoxColumn21.MinimumWidth = 100;
        this.dataGridViewTextBoxColumn21.Name = StringTable.GetString(805503981);
        this.dataGridViewTextBoxColumn21.ReadOnly = true;
        this.dataGridViewTextBoxColumn21.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.dataGridViewTextBoxColumn21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.dataGridViewTextBoxColumn21.ToolTipText = "Name";
        //
        //dataGridViewTextBoxColumn2
        //
        this.dataGridViewTextBoxColumn2.DataPropertyName = StringTable.GetString(805503941);
        this.dataGridViewTextBoxColumn2.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn2.HeaderText = "Pos";
        this.dataGridViewTextBoxColumn2.MinimumWidth = 10;
        this.dataGridViewTextBoxColumn2.Name = StringTable.GetString(805503788);
        this.dataGridViewTextBoxColumn2.ReadOnly = true;
        //
        //dataGridViewTextBoxColumn10
        //
        this.dataGridViewTextBoxColumn10.DataPropertyName = "Age";
        this.dataGridViewTextBoxColumn10.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn10.HeaderText = "Age";
        this.dataGridViewTextBoxColumn10.Name = "Age";
        this.dataGridViewTextBoxColumn10.ReadOnly = true;
        //
        //dataGridViewTextBoxColumn17
        //
        this.dataGridViewTextBoxColumn17.DataPropertyName = StringTable.GetString(805503827);
        this.dataGridViewTextBoxColumn17.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn17.HeaderText = StringTable.GetString(805503812);
        this.dataGridViewTextBoxColumn17.Name = StringTable.GetString(805503827);
        this.dataGridViewTextBoxColumn17.ReadOnly = true;
        //
        //dataGridViewTextBoxColumn3
        //
        this.dataGridViewTextBoxColumn3.DataPropertyName = StringTable.GetString(805503695);
        this.dataGridViewTextBoxColumn3.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn3.HeaderText = StringTable.GetString(805503547);
        this.dataGridViewTextBoxColumn3.Name = StringTable.GetString(805503695);
        this.dataGridViewTextBoxColumn3.ReadOnly = true;
        this.dataGridViewTextBoxColumn3.ToolTipText = StringTable.GetString(805503695);
        //
        //dataGridViewTextBoxColumn4
        //
        this.dataGridViewTextBoxColumn4.DataPropertyName = StringTable.GetString(805503629);
        this.dataGridViewTextBoxColumn4.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn4.HeaderText = StringTable.GetString(805503739);
        this.dataGridViewTextBoxColumn4.Name = StringTable.GetString(805503629);
        this.dataGridViewTextBoxColumn4.ReadOnly = true;
        this.dataGridViewTextBoxColumn4.ToolTipText = StringTable.GetString(805503629);
        //
        //dataGridViewTextBoxColumn5
        //
        this.dataGridViewTextBoxColumn5.DataPropertyName = StringTable.GetString(805503653);
        this.dataGridViewTextBoxColumn5.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn5.HeaderText = StringTable.GetString(805503634);
        this.dataGridViewTextBoxColumn5.Name = StringTable.GetString(805503653);
        this.dataGridViewTextBoxColumn5.ReadOnly = true;
        this.dataGridViewTextBoxColumn5.ToolTipText = StringTable.GetString(805503653);
        //
        //dataGridViewTextBoxColumn6
        //
        this.dataGridViewTextBoxColumn6.DataPropertyName = StringTable.GetString(805503719);
        this.dataGridViewTextBoxColumn6.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn6.HeaderText = StringTable.GetString(805503700);
        this.dataGridViewTextBoxColumn6.Name = StringTable.GetString(805503719);
        this.dataGridViewTextBoxColumn6.ReadOnly = true;
        this.dataGridViewTextBoxColumn6.ToolTipText = StringTable.GetString(805503719);
        //
        //dataGridViewTextBoxColumn7
        //
        this.dataGridViewTextBoxColumn7.DataPropertyName = StringTable.GetString(805503518);
        this.dataGridViewTextBoxColumn7.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn7.HeaderText = StringTable.GetString(805503498);
        this.dataGridViewTextBoxColumn7.Name = StringTable.GetString(805503518);
        this.dataGridViewTextBoxColumn7.ReadOnly = true;
        this.dataGridViewTextBoxColumn7.ToolTipText = StringTable.GetString(805503518);
        //
        //dataGridViewTextBoxColumn8
        //
        this.dataGridViewTextBoxColumn8.DataPropertyName = StringTable.GetString(805506554);
        this.dataGridViewTextBoxColumn8.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn8.HeaderText = StringTable.GetString(805506538);
        this.dataGridViewTextBoxColumn8.Name = StringTable.GetString(805506554);
        this.dataGridViewTextBoxColumn8.ReadOnly = true;
        this.dataGridViewTextBoxColumn8.ToolTipText = StringTable.GetString(805506554);
        //
        //dataGridViewTextBoxColumn9
        //
        this.dataGridViewTextBoxColumn9.DataPropertyName = StringTable.GetString(805503730);
        this.dataGridViewTextBoxColumn9.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn9.HeaderText = StringTable.GetString(805503724);
        this.dataGridViewTextBoxColumn9.Name = StringTable.GetString(805503730);
        this.dataGridViewTextBoxColumn9.ReadOnly = true;
        this.dataGridViewTextBoxColumn9.ToolTipText = StringTable.GetString(805503730);
        //
        //dataGridViewTextBoxColumn11
        //
        this.dataGridViewTextBoxColumn11.DataPropertyName = StringTable.GetString(805506450);
        this.dataGridViewTextBoxColumn11.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn11.HeaderText = StringTable.GetString(805506435);
        this.dataGridViewTextBoxColumn11.Name = StringTable.GetString(805506450);
        this.dataGridViewTextBoxColumn11.ReadOnly = true;
        this.dataGridViewTextBoxColumn11.ToolTipText = StringTable.GetString(805506450);
        //
        //dataGridViewTextBoxColumn12
        //
        this.dataGridViewTextBoxColumn12.DataPropertyName = StringTable.GetString(805503493);
        this.dataGridViewTextBoxColumn12.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn12.HeaderText = StringTable.GetString(805532955);
        this.dataGridViewTextBoxColumn12.Name = StringTable.GetString(805503585);
        this.dataGridViewTextBoxColumn12.ReadOnly = true;
        this.dataGridViewTextBoxColumn12.ToolTipText = StringTable.GetString(805503582);
        //
        //dataGridViewTextBoxColumn13
        //
        this.dataGridViewTextBoxColumn13.DataPropertyName = StringTable.GetString(805503555);
        this.dataGridViewTextBoxColumn13.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn13.HeaderText = StringTable.GetString(805532949);
        this.dataGridViewTextBoxColumn13.Name = StringTable.GetString(805503555);
        this.dataGridViewTextBoxColumn13.ReadOnly = true;
        this.dataGridViewTextBoxColumn13.ToolTipText = StringTable.GetString(805506478);
        //
        //dataGridViewTextBoxColumn14
        //
        this.dataGridViewTextBoxColumn14.DataPropertyName = StringTable.GetString(805503538);
        this.dataGridViewTextBoxColumn14.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn14.HeaderText = StringTable.GetString(805503527);
        this.dataGridViewTextBoxColumn14.Name = StringTable.GetString(805503538);
        this.dataGridViewTextBoxColumn14.ReadOnly = true;
        this.dataGridViewTextBoxColumn14.ToolTipText = StringTable.GetString(805503538);
        //
        //dataGridViewTextBoxColumn18
        //
        this.dataGridViewTextBoxColumn18.DataPropertyName = StringTable.GetString(805506357);
        this.dataGridViewTextBoxColumn18.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn18.HeaderText = StringTable.GetString(805506342);
        this.dataGridViewTextBoxColumn18.Name = StringTable.GetString(805506357);
        this.dataGridViewTextBoxColumn18.ReadOnly = true;
        this.dataGridViewTextBoxColumn18.ToolTipText = StringTable.GetString(805506321);
        //
        //dataGridViewTextBoxColumn20
        //
        this.dataGridViewTextBoxColumn20.DataPropertyName = StringTable.GetString(805506533);
        this.dataGridViewTextBoxColumn20.FillWeight = 99.43266f;
        this.dataGridViewTextBoxColumn20.HeaderText = StringTable.GetString(805506518);
        this.dataGridViewTextBoxColumn20.Name = StringTable.GetString(805506533);
        this.dataGridViewTextBoxColumn20.ReadOnly = true;
        this.dataGridViewTextBoxColumn20.ToolTipText = StringTable.GetString(805506497);
        //
        //bsActive
        //
        this.bsActive.DataSource = typeof(PFS.Player);
        //
        //labIR
        //
        this.labIR.BackColor = System.Drawing.Color.White;
        this.labIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labIR.Font = new System.Drawing.Font("Tahoma", 7.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labIR.ForeColor = System.Drawing.Color.Black;
        this.labIR.Location = new System.Drawing.Point(729, 259);
        this.labIR.Name = "labIR";
        this.labIR.Size = new System.Drawing.Size(184, 16);
        this.labIR.TabIndex = 28;
        this.labIR.Text = "Injured Reserve";
        //
        //labPracticeSquad
        //
        this.labPracticeSquad.BackColor = System.Drawing.Color.White;
        this.labPracticeSquad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labPracticeSquad.Font = new System.Drawing.Font("Tahoma", 7.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labPracticeSquad.ForeColor = System.Drawing.Color.Black;
        this.labPracticeSquad.Location = new System.Drawing.Point(729, 8);
        this.labPracticeSquad.Name = StringTable.GetString(805503004);
        this.labPracticeSquad.Size = new System.Drawing.Size(184, 16);
        this.labPracticeSquad.TabIndex = 26;
        this.labPracticeSquad.Text = StringTable.GetString(805474894);
        //
        //labPlayers
        //
        this.labPlayers.BackColor = System.Drawing.Color.White;
        this.labPlayers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labPlayers.Font = new System.Drawing.Font("Tahoma", 7.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labPlayers.ForeColor = System.Drawing.Color.Black;
        this.labPlayers.Location = new System.Drawing.Point(8, 8);
        this.labPlayers.Name = "labPlayers";
        this.labPlayers.Size = new System.Drawing.Size(184, 16);
        this.labPlayers.TabIndex = 16;
        this.labPlayers.Text = "Active Roster";
        //
        //labRosters
        //
        this.labRosters.BackColor = System.Drawing.Color.Transparent;
        this.labRosters.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labRosters.ForeColor = System.Drawing.Color.White;
        this.labRosters.Location = new System.Drawing.Point(12, 5);
        this.labRosters.Name = "labRosters";
        this.labRosters.Size = new System.Drawing.Size(271, 18);
        this.labRosters.TabIndex = 18;
        this.labRosters.Text = "labRosters";
        this.labRosters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //labCap
        //
        this.labCap.BackColor = System.Drawing.Color.Transparent;
        this.labCap.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labCap.ForeColor = System.Drawing.Color.White;
        this.labCap.Location = new System.Drawing.Point(12, 35);
        this.labCap.Name = "labCap";
        this.labCap.Size = new System.Drawing.Size(271, 18);
        this.labCap.TabIndex = 19;
        this.labCap.Text = "labCap";
        this.labCap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //labCapRoom
        //
        this.labCapRoom.BackColor = System.Drawing.Color.Transparent;
        this.labCapRoom.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labCapRoom.ForeColor = System.Drawing.Color.White;
        this.labCapRoom.Location = new System.Drawing.Point(12, 65);
        this.labCapRoom.Name = "labCapRoom";
        this.labCapRoom.Size = new System.Drawing.Size(271, 18);
        this.labCapRoom.TabIndex = 20;
        this.labCapRoom.Text = "labCapRoom";
        this.labCapRoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //btDone
        //
        this.btDone.BackColor = System.Drawing.SystemColors.Control;
        this.btDone.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btDone.Font = new System.Drawing.Font("Tahoma", 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btDone.Location = new System.Drawing.Point(707, 7);
        this.btDone.Name = "btDone";
        this.btDone.Size = new System.Drawing.Size(131, 24);
        this.btDone.TabIndex = 1;
        this.btDone.Text = "OK";
        this.btDone.UseVisualStyleBackColor = false;
        this.btDone.Click += new System.EventHandler(this.btDone_Click);
        //
        //btSignToTaxi
        //
        this.btSignToTaxi.BackColor = System.Drawing.SystemColors.Control;
        this.btSignToTaxi.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btSignToTaxi.Font = new System.Drawing.Font("Tahoma", 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btSignToTaxi.Location = new System.Drawing.Point(558, 8);
        this.btSignToTaxi.Name = "btSignToTaxi";
        this.btSignToTaxi.Size = new System.Drawing.Size(143, 24);
        this.btSignToTaxi.TabIndex = 0;
        this.btSignToTaxi.Text = "Sign / Promote";
        this.btSignToTaxi.UseVisualStyleBackColor = false;
        this.btSignToTaxi.Click += new System.EventHandler(this.btSignToTaxi_Click);
        //
        //labLoadWarning
        //
        this.labLoadWarning.BackColor = System.Drawing.Color.Transparent;
        this.labLoadWarning.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labLoadWarning.ForeColor = System.Drawing.Color.Red;
        this.labLoadWarning.Location = new System.Drawing.Point(12, 88);
        this.labLoadWarning.Name = StringTable.GetString(805508761);
        this.labLoadWarning.Size = new System.Drawing.Size(991, 18);
        this.labLoadWarning.TabIndex = 26;
        this.labLoadWarning.Text = StringTable.GetString(805477840);
        this.labLoadWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //btRelease
        //
        this.btRelease.BackColor = System.Drawing.SystemColors.Control;
        this.btRelease.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btRelease.Font = new System.Drawing.Font("Tahoma", 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btRelease.Location = new System.Drawing.Point(844, 7);
        this.btRelease.Name = "btRelease";
        this.btRelease.Size = new System.Drawing.Size(159, 24);
        this.btRelease.TabIndex = 2;
        this.btRelease.Text = "Release / Retire Selected";
        this.btRelease.UseVisualStyleBackColor = false;
        this.btRelease.Click += new System.EventHandler(this.btRelease_Click);
        //
        //btSignToDevelop
        //
        this.btSignToDevelop.BackColor = System.Drawing.SystemColors.Control;
        this.btSignToDevelop.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btSignToDevelop.Font = new System.Drawing.Font("Tahoma", 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btSignToDevelop.Location = new System.Drawing.Point(406, 7);
        this.btSignToDevelop.Name = "btSignToDevelop";
        this.btSignToDevelop.Size = new System.Drawing.Size(146, 24);
        this.btSignToDevelop.TabIndex = 27;
        this.btSignToDevelop.Text = "Sign to Developmnt";
        this.btSignToDevelop.UseVisualStyleBackColor = false;
        this.btSignToDevelop.Click += new System.EventHandler(this.btClearContracts_Click);
        //
        //TeamOps
        //
        this.BackColor = System.Drawing.SystemColors.Control;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.ClientSize = new System.Drawing.Size(1009, 515);
        this.Controls.Add(this.btSignToDevelop);
        this.Controls.Add(this.btRelease);
        this.Controls.Add(this.labLoadWarning);
        this.Controls.Add(this.btSignToTaxi);
        this.Controls.Add(this.btDone);
        this.Controls.Add(this.labCapRoom);
        this.Controls.Add(this.labCap);
        this.Controls.Add(this.labRosters);
        this.Controls.Add(this.pnlFormContent);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(1024, 768);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(640, 480);
        this.Name = "TeamOps";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Team Management";
        this.Activated += new System.EventHandler(this.TeamOps_Activated);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TeamOps_Closing);
        this.Load += new System.EventHandler(this.TeamOps_Load);
        this.pnlFormContent.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvIR)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsInjuredReserve)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvTaxi)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsTaxiSquad)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvActive)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsActive)).EndInit();
        this.ResumeLayout(false);

    }

    #region Event Handling

    /// <summary>
    /// Runs when the form is about to close; roster sizes are checked only in PreSeason,
    /// RegularSeason or Playoffs.
    /// </summary>
    private void TeamOps_Closing(object sender, FormClosingEventArgs e)
    {
        if ((SessionState.CurrentLeague.GetState() == LeagueState.PreSeason) || (SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason) || (SessionState.CurrentLeague.GetState() == LeagueState.Playoffs))
        {
            // Either list over its league limit brings up the prompt; for example, with a practice
            // squad limit of 8 and 9 squad players it appears even if the active roster is within
            // its limit.
            if ((Team.Players.Count > SessionState.CurrentLeague.GetRosterSize()) || (Team.PracticeSquad.Count > SessionState.CurrentLeague.GetPracticeSquadSize()))
            {
                // Notify user of bad roster setup
                if (MessageBox.Show("Your team's roster consists of too many players. The active roster must be set to " + SessionState.CurrentLeague.GetRosterSize() + " and the development squad to " + SessionState.CurrentLeague.GetPracticeSquadSize() + ".  The team cannot play until these adjustments are made.  Are you sure you want to exit the Team Ops?", "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // OK lets the close go ahead with the oversized roster left as it is.
                    return;
                }
                // Cancel keeps the form open so the user can fix the roster first.
                e.Cancel = true;
            }
        }
    }

    private void TeamOps_Activated(object sender, System.EventArgs e)
    {
        // Activated also fires when the form regains focus after a modal child such as
        // PlayerDetailForm or PlayerRosterForm closes, so the grids pick up changes made there; on
        // first show Load and then Activated both refresh.
        RefreshRosters();
    }

    private void TeamOps_Load(object sender, System.EventArgs e)
    {
        RefreshRosters();
    }

    private void btSignToTaxi_Click(object sender, EventArgs e)
    {
        // After confirmation the league's TrimRosterToLimit does the work on this team; the form
        // only refreshes afterwards.
        if (MessageBox.Show(StringTable.GetString(805477423), "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
        {
            SessionState.CurrentLeague.TrimRosterToLimit(Team, true);
            RefreshRosters();
        }
    }

    /// <summary>
    /// Moves the selected active player to the practice squad with no size check; an over-limit
    /// squad only shows up as the warning in RefreshRosters and the prompt on closing.
    /// </summary>
    private void btSign_Click(object sender, EventArgs e)
    {
        // With no selection there is nothing to move; MultiSelect is off, so at most one row is
        // selected.
        if (dgvActive.SelectedRows.Count == 0)
            return;
        // Column 0 is the hidden PlayerID; a row whose value is DBNull, null or equal to a
        // specific StringTable value is ignored before int.Parse, which would throw on non-numeric
        // text.
        object value = dgvActive.SelectedRows[0].Cells[0].Value;
        if (value is DBNull)
            return;
        if (value == null)
            return;
        if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
            return;

        int playerId = int.Parse(value.ToString());
        Player player = Team.Players.FirstOrDefault(p => p.PlayerID == playerId);
        // If the ID is not in Team.Players, nothing is moved.
        if (player == null)
            return;

        // When the league is unlocked, a fresh GUID is stored as the export key before the lists
        // change.
        if (SessionState.CurrentLeague.IsUnlocked())
        {
            SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
        }
        // Remove followed by Add leaves the player in just one of the two lists.
        Team.Players.Remove(player);
        Team.PracticeSquad.Add(player);
        RefreshRosters();
    }

    /// <summary>
    /// Reverse of btSign_Click: moves the selected practice-squad player onto the active roster.
    /// </summary>
    private void btSend_Click(object sender, EventArgs e)
    {
        if (dgvTaxi.SelectedRows.Count == 0)
            return;
        object value = dgvTaxi.SelectedRows[0].Cells[0].Value;
        if (value is DBNull)
            return;
        if (value == null)
            return;
        if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
            return;

        int playerId = int.Parse(value.ToString());
        Player player = Team.PracticeSquad.FirstOrDefault(p => p.PlayerID == playerId);
        if (player == null)
            return;

        if (SessionState.CurrentLeague.IsUnlocked())
        {
            SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
        }
        // Adds only when no active player already has this ID, so a player on both lists is not
        // duplicated; the squad entry is removed either way.
        if (Team.Players.Count(p => p.PlayerID == playerId) == 0)
        {
            Team.Players.Add(player);
        }
        Team.PracticeSquad.Remove(player);
        RefreshRosters();
    }

    /// <summary>
    /// Moves the selected active player to injured reserve, which is allowed only for an injured
    /// player.
    /// </summary>
    private void btCut_Click(object sender, EventArgs e)
    {
        if (dgvActive.SelectedRows.Count == 0)
            return;
        object value = dgvActive.SelectedRows[0].Cells[0].Value;
        if (value is DBNull)
            return;
        if (value == null)
            return;
        if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
            return;

        int playerId = int.Parse(value.ToString());
        Player player = Team.Players.FirstOrDefault(p => p.PlayerID == playerId);
        if (player == null)
            return;

        // InjurySeverity above zero is the only test; a player with severity 0 gets an information
        // box and stays on the active roster.
        if (player.InjurySeverity > 0)
        {
            if (MessageBox.Show(StringTable.GetString(805477448), "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                // The move happens only after OK; Cancel leaves both lists unchanged.
                Team.Players.Remove(player);
                Team.InjuredReserve.Add(player);
                RefreshRosters();
            }
        }
        else
        {
            MessageBox.Show(StringTable.GetString(805478392));
        }
    }

    /// <summary>
    /// Handles clicks in the active grid: a link-column cell opens the player's detail view, and a
    /// button-column cell releases the player after confirmation.
    /// </summary>
    private void dgvActive_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // IsLinkCell and IsButtonCell test different column classes, so at most one of the two
        // blocks runs for a click; header clicks at row -1 match neither.
        if (IsLinkCell(e, dgvActive))
        {
            object value = dgvActive.Rows[e.RowIndex].Cells[0].Value;
            if (value is DBNull)
                return;
            if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
                return;

            int playerId = int.Parse(value.ToString());
            // The detail form receives the clicked ID plus the grid's column-0 values from
            // GetRowValuesAsInts.
            List<int> playerIds = dgvActive.GetRowValuesAsInts(0);
            PlayerDetailForm detailForm = new PlayerDetailForm(playerId, playerIds);
            detailForm.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            detailForm.Dispose();
        }
        if (IsButtonCell(e, dgvActive))
        {
            object value = dgvActive.Rows[e.RowIndex].Cells[0].Value;
            if (value is DBNull)
                return;
            if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
                return;

            int playerId = int.Parse(value.ToString());
            Player player = Team.Players.FirstOrDefault(p => p.PlayerID == playerId);
            if (player == null)
                return;

            // The release flow, repeated in the other two grids, logs a transaction message to the
            // team, adds a history entry to the player, detaches the player, and then routes them.
            if (MessageBox.Show(StringTable.GetString(805478362), "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                PFS.Message transaction = new PFS.Message();
                transaction.TeamID = Team.TeamID;
                transaction.Type = MessageType.Transaction;
                transaction.Subject = StringTable.GetString(805561685);
                transaction.From = StringTable.GetString(805555702);
                transaction.Text = string.Format(StringTable.GetString(805561528), Team.TeamName, player.FullNameWithPosition);
                Team.Messages.Add(transaction);
                PFS.Message history = new PFS.Message();
                history.Type = MessageType.PlayerHistory;
                history.Text = string.Format(StringTable.GetString(805478191), Team.TeamName, SessionState.CurrentLeague.GetCurrentSeason());
                player.Messages.Add(history);
                // TeamID 0 detaches the player; only a claiming team in an unlocked league gives
                // them a new one below.
                player.TeamID = 0;
                player.PreviousTeamID = Team.TeamID;
                if (SessionState.CurrentLeague.IsUnlocked())
                {
                    // In an unlocked league the player goes to another team that already lists
                    // them, or to the free agents when FindClaimingTeam returns 0.
                    int claimingTeamId = FindClaimingTeam(player.PlayerID);
                    if (claimingTeamId == 0)
                        SessionState.CurrentLeague.GetFreeAgents().Add(player);
                    else
                        player.TeamID = claimingTeamId;
                }
                else
                {
                    // In a locked league the player is queued in Team.ReleasedPlayers, which is
                    // created on first use because it can be null.
                    if (Team.ReleasedPlayers == null)
                        Team.ReleasedPlayers = new List<Player>();
                    Team.ReleasedPlayers.Add(player);
                }
                // UpdateCutSalaries is called while the player is still in Team.Players; the
                // removal follows it.
                Team.UpdateCutSalaries(player);
                Team.Players.Remove(player);
                RefreshRosters();
            }
        }
    }

    /// <summary>
    /// Same link and release handling as the active grid, but the player is looked up in and
    /// removed from Team.PracticeSquad.
    /// </summary>
    private void dgvTaxi_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (IsLinkCell(e, dgvTaxi))
        {
            object value = dgvTaxi.Rows[e.RowIndex].Cells[0].Value;
            if (value is DBNull)
                return;
            if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
                return;

            int playerId = int.Parse(value.ToString());
            List<int> playerIds = dgvTaxi.GetRowValuesAsInts(0);
            PlayerDetailForm detailForm = new PlayerDetailForm(playerId, playerIds);
            detailForm.ShowDialog(this);
            detailForm.Dispose();
        }
        if (IsButtonCell(e, dgvTaxi))
        {
            object value = dgvTaxi.Rows[e.RowIndex].Cells[0].Value;
            if (value is DBNull)
                return;
            if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
                return;

            int playerId = int.Parse(value.ToString());
            // Because the lookup uses the practice squad, a release here never touches
            // Team.Players.
            Player player = Team.PracticeSquad.FirstOrDefault(p => p.PlayerID == playerId);
            if (player == null)
                return;

            if (MessageBox.Show(StringTable.GetString(805478362), "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                PFS.Message transaction = new PFS.Message();
                transaction.TeamID = Team.TeamID;
                transaction.Type = MessageType.Transaction;
                transaction.Subject = StringTable.GetString(805561685);
                transaction.From = StringTable.GetString(805555702);
                transaction.Text = string.Format(StringTable.GetString(805561528), Team.TeamName, player.FullNameWithPosition);
                Team.Messages.Add(transaction);
                PFS.Message history = new PFS.Message();
                history.Type = MessageType.PlayerHistory;
                history.Text = string.Format(StringTable.GetString(805478191), Team.TeamName, SessionState.CurrentLeague.GetCurrentSeason());
                player.Messages.Add(history);
                player.TeamID = 0;
                player.PreviousTeamID = Team.TeamID;
                if (SessionState.CurrentLeague.IsUnlocked())
                {
                    int claimingTeamId = FindClaimingTeam(player.PlayerID);
                    if (claimingTeamId == 0)
                        SessionState.CurrentLeague.GetFreeAgents().Add(player);
                    else
                        player.TeamID = claimingTeamId;
                }
                else
                {
                    if (Team.ReleasedPlayers == null)
                        Team.ReleasedPlayers = new List<Player>();
                    Team.ReleasedPlayers.Add(player);
                }
                Team.UpdateCutSalaries(player);
                Team.PracticeSquad.Remove(player);
                RefreshRosters();
            }
        }
    }

    /// <summary>
    /// Same handling again for injured reserve; the lookup and removal use Team.InjuredReserve.
    /// </summary>
    private void dgvIR_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (IsLinkCell(e, dgvIR))
        {
            object value = dgvIR.Rows[e.RowIndex].Cells[0].Value;
            if (value is DBNull)
                return;
            if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
                return;

            int playerId = int.Parse(value.ToString());
            List<int> playerIds = dgvIR.GetRowValuesAsInts(0);
            PlayerDetailForm detailForm = new PlayerDetailForm(playerId, playerIds);
            detailForm.ShowDialog(this);
            detailForm.Dispose();
        }
        if (IsButtonCell(e, dgvIR))
        {
            object value = dgvIR.Rows[e.RowIndex].Cells[0].Value;
            if (value is DBNull)
                return;
            if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
                return;

            int playerId = int.Parse(value.ToString());
            Player player = Team.InjuredReserve.FirstOrDefault(p => p.PlayerID == playerId);
            if (player == null)
                return;

            if (MessageBox.Show(StringTable.GetString(805478362), "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                PFS.Message transaction = new PFS.Message();
                transaction.TeamID = Team.TeamID;
                transaction.Type = MessageType.Transaction;
                transaction.Subject = StringTable.GetString(805561685);
                transaction.From = StringTable.GetString(805555702);
                transaction.Text = string.Format(StringTable.GetString(805561528), Team.TeamName, player.FullNameWithPosition);
                Team.Messages.Add(transaction);
                PFS.Message history = new PFS.Message();
                history.Type = MessageType.PlayerHistory;
                history.Text = string.Format(StringTable.GetString(805478191), Team.TeamName, SessionState.CurrentLeague.GetCurrentSeason());
                player.Messages.Add(history);
                player.TeamID = 0;
                player.PreviousTeamID = Team.TeamID;
                if (SessionState.CurrentLeague.IsUnlocked())
                {
                    int claimingTeamId = FindClaimingTeam(player.PlayerID);
                    if (claimingTeamId == 0)
                        SessionState.CurrentLeague.GetFreeAgents().Add(player);
                    else
                        player.TeamID = claimingTeamId;
                }
                else
                {
                    if (Team.ReleasedPlayers == null)
                        Team.ReleasedPlayers = new List<Player>();
                    Team.ReleasedPlayers.Add(player);
                }
                Team.UpdateCutSalaries(player);
                Team.InjuredReserve.Remove(player);
                RefreshRosters();
            }
        }
    }

    /// <summary>
    /// Builds an HTML report and shows it in a dialog; no roster is changed here.
    /// </summary>
    private void btRelease_Click(object sender, System.EventArgs e)
    {
        // Starts from the league report text and then appends one formatted line per position.
        string fullLeagueText = SessionState.CurrentLeague.BuildReportText(false, HtmlFormat.Internal);
        fullLeagueText += StringTable.GetString(805528439);
        // Offensive positions come first, then defensive ones, so the lines appear in that order.
        foreach (Position position in GameDataUtilities.OffensivePositions.Concat(GameDataUtilities.DefensivePositions))
        {
            // Chooses one of two line formats by whether the team is short. For example, 2 players
            // at a position with a target of 3 uses the first format, and 3 or more uses the
            // second; both get the position, count and target.
            if (Team.GetPlayersByPosition(position).Count < Draft.TargetPositionCountPerTeam(position))
            {
                fullLeagueText += string.Format(StringTable.GetString(805528216), position, Team.GetPlayersByPosition(position).Count, Draft.TargetPositionCountPerTeam(position));
            }
            else
            {
                fullLeagueText += string.Format(StringTable.GetString(805528085), position, Team.GetPlayersByPosition(position).Count, Draft.TargetPositionCountPerTeam(position));
            }
        }
        fullLeagueText += StringTable.GetString(805527646);
        // The report header is appended after the body text.
        fullLeagueText += League.BuildReportHeader(HtmlFormat.Internal);
        Form frm = new HtmlViewerDialog(StringTable.GetString(805536915), fullLeagueText);
        frm.ShowDialog(this);
        frm.Dispose();
    }

    /// <summary>
    /// Wired to btSignToDevelop. After confirmation it clears the re-sign flag, salary and years on
    /// every player in Team.AllPlayers; RefreshRosters is not called afterwards.
    /// </summary>
    private void btClearContracts_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Do you really want to clear resigns for all contract this offseason?\nThis cannot be undone.", "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
        {
            foreach (Player p in Team.AllPlayers)
            {
                p.Resigned = false;
                p.ResignSalary = 0.0;
                p.ResignContractYears = 0;
            }
        }
    }

    private void btDone_Click(object sender, EventArgs e)
    {
        // Opens PlayerRosterForm modally for the same team; when it closes, Activated refreshes
        // this form.
        PlayerRosterForm rosterForm = new PlayerRosterForm(Team);
        rosterForm.ShowDialog(this);
        rosterForm.Dispose();
    }
    #endregion
    #region Methods

    /// <summary>
    /// Rebuilds all grid data, the count labels, the warning line and the button states from the
    /// Team's three lists.
    /// </summary>
    private void RefreshRosters()
    {
        // PlayerList is emptied, when present, before the lists are sorted again.
        if (Team.PlayerList != null)
        {
            Team.PlayerList.Clear();
        }
        // Each source is detached before its new sorted list is attached, and ResetBindings(false)
        // then makes the grids reread the items; false means the item schema is unchanged.
        bsActive.DataSource = null;
        bsTaxiSquad.DataSource = null;
        bsInjuredReserve.DataSource = null;
        bsActive.DataSource = Team.RostersToSortedList(Team.Players);
        bsTaxiSquad.DataSource = Team.RostersToSortedList(Team.PracticeSquad);
        bsInjuredReserve.DataSource = Team.RostersToSortedList(Team.InjuredReserve);
        bsActive.ResetBindings(false);
        bsTaxiSquad.ResetBindings(false);
        bsInjuredReserve.ResetBindings(false);
        // The three labels show, in order, the active, practice squad and injured reserve counts,
        // each after a table prefix.
        labRosters.Text = StringTable.GetString(805477700) + Team.Players.Count;
        labCap.Text = StringTable.GetString(805477546) + Team.PracticeSquad.Count;
        labCapRoom.Text = StringTable.GetString(805477523) + Team.InjuredReserve.Count;

        // Any position below Draft.TargetPositionCountPerTeam sets the warning; the text is the
        // same for every short position.
        bool hasWarning = false;
        foreach (Position position in GameDataUtilities.OffensivePositions)
        {
            if (Team.GetPlayersByPosition(position).Count < Draft.TargetPositionCountPerTeam(position))
            {
                hasWarning = true;
                labLoadWarning.Text = StringTable.GetString(805477840);
            }
        }
        foreach (Position position in GameDataUtilities.DefensivePositions)
        {
            if (Team.GetPlayersByPosition(position).Count < Draft.TargetPositionCountPerTeam(position))
            {
                hasWarning = true;
                labLoadWarning.Text = StringTable.GetString(805477840);
            }
        }
        // Roster overflow in PreSeason, RegularSeason or Playoffs is checked last, so its message
        // replaces a position warning set above; for example, a team short at one position and one
        // player over the limit shows only the limit message.
        if ((SessionState.CurrentLeague.GetState() == LeagueState.PreSeason) || (SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason) || (SessionState.CurrentLeague.GetState() == LeagueState.Playoffs))
        {
            if ((Team.Players.Count > SessionState.CurrentLeague.GetRosterSize()) || (Team.PracticeSquad.Count > SessionState.CurrentLeague.GetPracticeSquadSize()))
            {
                hasWarning = true;
                labLoadWarning.Text = StringTable.GetString(805477627) + SessionState.CurrentLeague.GetRosterSize() + StringTable.GetString(805477596) + SessionState.CurrentLeague.GetPracticeSquadSize() + StringTable.GetString(805449900);
            }
        }
        // Any warning is shown in red; otherwise the text is replaced by a table message in green.
        if (hasWarning)
        {
            labLoadWarning.ForeColor = Color.Red;
        }
        else
        {
            labLoadWarning.Text = StringTable.GetString(805477574);
            labLoadWarning.ForeColor = Color.Green;
        }
        // Depth charts are reset after every refresh, and only then are the button states
        // recomputed.
        Team.ResetInvalidDepthCharts();
        RefreshActionsTeamOps();
    }

    /// <summary>
    /// Sets button visibility and enabled state from the league's lock flag, type and state.
    /// </summary>
    private void RefreshActionsTeamOps()
    {
        // First pass: btDone, btSignToTaxi and btSignToDevelop show only in an unlocked league
        // that is not a Career league.
        if (SessionState.CurrentLeague.IsUnlocked() && SessionState.CurrentLeague.GetLeagueType() != LeagueType.Career)
        {
            btDone.Visible = true;
            btSignToTaxi.Visible = true;
            btSignToDevelop.Visible = true;
        }
        else
        {
            btDone.Visible = false;
            btSignToTaxi.Visible = false;
            btSignToDevelop.Visible = false;
        }

        // Overrides the first pass for btDone and btSignToTaxi: they show when the league is
        // unlocked and in RegularSeason, TrainingCamps, PreSeason or Playoffs, whatever the league
        // type. Only btSignToDevelop keeps the first result, so an unlocked Career league in
        // PreSeason shows btDone and btSignToTaxi but hides btSignToDevelop.
        btDone.Visible = btSignToTaxi.Visible = SessionState.CurrentLeague.IsUnlocked() && (SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason || SessionState.CurrentLeague.GetState() == LeagueState.TrainingCamps || SessionState.CurrentLeague.GetState() == LeagueState.PreSeason || SessionState.CurrentLeague.GetState() == LeagueState.Playoffs);
        // Cut and Sign are enabled in the same four states whether or not the league is unlocked;
        // btSend is never changed here.
        btCut.Enabled = btSign.Enabled = SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason || SessionState.CurrentLeague.GetState() == LeagueState.TrainingCamps || SessionState.CurrentLeague.GetState() == LeagueState.PreSeason || SessionState.CurrentLeague.GetState() == LeagueState.Playoffs;
    }

    /// <summary>
    /// Returns the TeamID of the first other team, in GetTeams order, whose active Players already
    /// contain this ID. FirstOrDefault on ints gives 0 when none match, and the callers treat 0 as
    /// no claim.
    /// </summary>
    private int FindClaimingTeam(int playerId)
    {
        IEnumerable<Team> claimingTeams = SessionState.CurrentLeague.GetTeams().Where(IsOtherTeam).Where(t => WantsWaivedPlayer(t, playerId));
        return claimingTeams.Select(t => t.TeamID).FirstOrDefault();
    }

    private bool IsOtherTeam(Team team)
    {
        // Compares IDs, not references, against the team this form manages.
        return team.TeamID != Team.TeamID;
    }

    private static bool WantsWaivedPlayer(Team team, int playerId)
    {
        // Only the active Players list is searched; practice squad and injured reserve are not.
        return team.Players.Exists(p => p.PlayerID == playerId);
    }

    private static bool IsLinkCell(DataGridViewCellEventArgs e, PlayerGridView grid)
    {
        // The column's class decides the kind of click; RowIndex -1 is the column header row.
        return grid.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1;
    }

    private static bool IsButtonCell(DataGridViewCellEventArgs e, PlayerGridView grid)
    {
        // Matches the button columns, which in all three grids lead to the release flow.
        return grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex != -1;
    }
    #endregion
}
