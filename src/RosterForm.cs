/*
 * Shows two conference rosters side by side, each with that conference's free agents beneath it.
 * The user can open player details, drop roster entries and add free agents. Roster membership is
 * held as lists of player ids on the league's first schedule: the NFC list feeds the left side and
 * the AFC list feeds the right. Every edit changes one of those lists and then calls
 * RefreshRosters, which rebuilds all four bound lists from league state. Each grid keeps the
 * player id in hidden column 0, which every click handler reads back and parses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using static PFS.Enums;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PFS;

/// <summary>
/// ControlBox is false, so the CANCEL, SAVE CHANGES and RESET buttons are the form's own ways to
/// close. The grids stay empty until the Load handler first calls RefreshRosters.
/// </summary>
public sealed class RosterForm : DraggableForm
{
    /// <summary>
    /// The binding sources and grids are constructed with this container, so disposing it in
    /// Dispose disposes them as well.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource conferenceOneRosterSource,
    conferenceOneFreeAgentSource,
    conferenceTwoRosterSource;
    private System.Windows.Forms.Label conferenceOneLabel;
    private PlayerGridView conferenceOneRosterGrid;
    private System.Windows.Forms.Button conferenceOneButton;
    private System.Windows.Forms.Label conferenceTwoLabel;
    private System.Windows.Forms.BindingSource conferenceTwoFreeAgentSource;
    /// <summary>
    /// Despite its name, this column binds PlayerID and is hidden. Because it is first in the
    /// roster grid's column list, the id sits at Cells[0], which the click handlers parse.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn conferenceOnePositionColumn;
    /// <summary>
    /// Bound to Position, but UseColumnTextForButtonValue makes every cell show "[?]". Being a
    /// DataGridViewButtonColumn, a click on it takes the removal branch of the roster click
    /// handler.
    /// </summary>
    private System.Windows.Forms.DataGridViewButtonColumn conferenceOneCardColumn;
    private PlayerLinkColumn conferenceOneNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn conferenceOneAgeColumn,
    conferenceOneClubColumn,
    freeAgentOnePositionColumn;
    private PlayerLinkColumn freeAgentOneNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn freeAgentOneAgeColumn,
    freeAgentOneClubColumn,
    freeAgentTwoPositionColumn;
    private PlayerLinkColumn freeAgentTwoNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn freeAgentTwoAgeColumn;
    private System.Windows.Forms.Button cancelButton,
    saveButton,
    resetButton;
    /// <summary>
    /// The free-agent grids have four columns and no button column, so their click handlers only
    /// open player details. Free agents are moved to a roster by selecting a row and pressing the
    /// button between the grids.
    /// </summary>
    PlayerGridView conferenceOneFreeAgentGrid;
    PlayerGridView conferenceTwoFreeAgentGrid;
    Button conferenceTwoButton;
    PlayerGridView conferenceTwoRosterGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn conferenceTwoPositionColumn;
    private System.Windows.Forms.DataGridViewButtonColumn conferenceTwoCardColumn;
    private PlayerLinkColumn conferenceTwoNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn conferenceTwoAgeColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn conferenceTwoClubColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn freeAgentTwoClubColumn;

    public RosterForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Disposing the container releases the binding sources and grids created with it before the
    /// base form disposes its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Builds two roster grids with five columns each (hidden id, "[?]" button, name link, age,
    /// team) and two free-agent grids with four columns (no button). Conference one sits at x=12
    /// and conference two at x=450, with the action buttons at x=872. The binding sources are typed
    /// with typeof(Player) only so the columns resolve, and RefreshRosters assigns the real lists
    /// later. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the grids and
    /// sources apply their settings as a batch.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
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
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
        conferenceOneFreeAgentSource = new System.Windows.Forms.BindingSource(components);
        conferenceTwoRosterSource = new System.Windows.Forms.BindingSource(components);
        conferenceOneRosterSource = new System.Windows.Forms.BindingSource(components);
        conferenceOneLabel = new System.Windows.Forms.Label();
        conferenceOneRosterGrid = new PlayerGridView(components);
        conferenceOnePositionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        conferenceOneCardColumn = new System.Windows.Forms.DataGridViewButtonColumn();
        conferenceOneNameColumn = new PlayerLinkColumn();
        conferenceOneAgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        conferenceOneClubColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        conferenceOneButton = new System.Windows.Forms.Button();
        conferenceOneFreeAgentGrid = new PlayerGridView(components);
        freeAgentOnePositionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        freeAgentOneNameColumn = new PlayerLinkColumn();
        freeAgentOneAgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        freeAgentOneClubColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        conferenceTwoFreeAgentGrid = new PlayerGridView(components);
        freeAgentTwoPositionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        freeAgentTwoNameColumn = new PlayerLinkColumn();
        freeAgentTwoAgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        freeAgentTwoClubColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        conferenceTwoFreeAgentSource = new System.Windows.Forms.BindingSource(components);
        conferenceTwoButton = new System.Windows.Forms.Button();
        conferenceTwoLabel = new System.Windows.Forms.Label();
        conferenceTwoRosterGrid = new PlayerGridView(components);
        conferenceTwoPositionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        conferenceTwoCardColumn = new System.Windows.Forms.DataGridViewButtonColumn();
        conferenceTwoNameColumn = new PlayerLinkColumn();
        conferenceTwoAgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        conferenceTwoClubColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        cancelButton = new System.Windows.Forms.Button();
        saveButton = new System.Windows.Forms.Button();
        resetButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceOneFreeAgentSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceTwoRosterSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceOneRosterSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceOneRosterGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceOneFreeAgentGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceTwoFreeAgentGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceTwoFreeAgentSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceTwoRosterGrid)).BeginInit();
        this.SuspendLayout();
        this.conferenceOneFreeAgentSource.DataSource = typeof(Player);
        this.conferenceTwoRosterSource.DataSource = typeof(Player);
        this.conferenceOneRosterSource.DataSource = typeof(Player);
        this.conferenceOneLabel.BackColor = System.Drawing.Color.White;
        this.conferenceOneLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.conferenceOneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.conferenceOneLabel.ForeColor = System.Drawing.Color.Black;
        this.conferenceOneLabel.Location = new System.Drawing.Point(12, 9);
        this.conferenceOneLabel.Name = "lblConference1";
        this.conferenceOneLabel.Size = new System.Drawing.Size(416, 16);
        this.conferenceOneLabel.TabIndex = 16;
        this.conferenceOneLabel.Text = "X";
        this.conferenceOneRosterGrid.AllowUserToAddRows = false;
        this.conferenceOneRosterGrid.AllowUserToDeleteRows = false;
        this.conferenceOneRosterGrid.AllowUserToOrderColumns = true;
        this.conferenceOneRosterGrid.AllowUserToResizeRows = false;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
        conferenceOneRosterGrid.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle1);
        this.conferenceOneRosterGrid.AutoGenerateColumns = false;
        this.conferenceOneRosterGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.conferenceOneRosterGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.conferenceOneRosterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.conferenceOneRosterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.conferenceOnePositionColumn,
            this.conferenceOneCardColumn,
            this.conferenceOneNameColumn,
            this.conferenceOneAgeColumn,
            this.conferenceOneClubColumn});
        this.conferenceOneRosterGrid.DataSource = this.conferenceOneRosterSource;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.conferenceOneRosterGrid.SetDefaultCellStyle(dataGridViewCellStyle3);
        this.conferenceOneRosterGrid.SetIsFlagged(false);
        this.conferenceOneRosterGrid.Location = new System.Drawing.Point(12, 28);
        this.conferenceOneRosterGrid.SetSelectedTeam((Team)null);
        this.conferenceOneRosterGrid.MultiSelect = false;
        this.conferenceOneRosterGrid.Name = "dtgvConference1rosters";
        this.conferenceOneRosterGrid.ReadOnly = true;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.conferenceOneRosterGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.conferenceOneRosterGrid.RowHeadersVisible = false;
        dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
        this.conferenceOneRosterGrid.SetRowsDefaultCellStyle(dataGridViewCellStyle5);
        this.conferenceOneRosterGrid.RowTemplate.Height = 24;
        this.conferenceOneRosterGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.conferenceOneRosterGrid.Size = new System.Drawing.Size(416, 337);
        this.conferenceOneRosterGrid.TabIndex = 32;
        this.conferenceOneRosterGrid.CellContentClick += ConferenceOneRosterGrid_CellContentClick;
        this.conferenceOnePositionColumn.DataPropertyName = "PlayerID";
        this.conferenceOnePositionColumn.HeaderText = "Position";
        this.conferenceOnePositionColumn.Name = "Position";
        this.conferenceOnePositionColumn.ReadOnly = true;
        this.conferenceOnePositionColumn.Visible = false;
        this.conferenceOneCardColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.conferenceOneCardColumn.DataPropertyName = "Position";
        this.conferenceOneCardColumn.FillWeight = 106.1958F;
        this.conferenceOneCardColumn.HeaderText = "";
        this.conferenceOneCardColumn.MinimumWidth = 35;
        this.conferenceOneCardColumn.Name = "btnClickOpenToolTip";
        this.conferenceOneCardColumn.ReadOnly = true;
        this.conferenceOneCardColumn.Text = "[?]";
        this.conferenceOneCardColumn.ToolTipText = "View player card";
        this.conferenceOneCardColumn.UseColumnTextForButtonValue = true;
        this.conferenceOneCardColumn.Width = 35;
        this.conferenceOneNameColumn.DataPropertyName = "PlayerName";
        this.conferenceOneNameColumn.FillWeight = 98.19492F;
        this.conferenceOneNameColumn.HeaderText = "View Player";
        this.conferenceOneNameColumn.HighlightColor = System.Drawing.Color.Blue;
        this.conferenceOneNameColumn.MinimumWidth = 100;
        this.conferenceOneNameColumn.Name = "btnLink";
        this.conferenceOneNameColumn.ReadOnly = true;
        this.conferenceOneNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.conferenceOneNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.conferenceOneNameColumn.ToolTipText = "View Player";
        this.conferenceOneNameColumn.IsTrackingVisited = false;
        this.conferenceOneAgeColumn.DataPropertyName = "Age";
        this.conferenceOneAgeColumn.FillWeight = 98.19492F;
        this.conferenceOneAgeColumn.HeaderText = "Age";
        this.conferenceOneAgeColumn.MinimumWidth = 10;
        this.conferenceOneAgeColumn.Name = "Age";
        this.conferenceOneAgeColumn.ReadOnly = true;
        this.conferenceOneClubColumn.DataPropertyName = "TeamName";
        this.conferenceOneClubColumn.FillWeight = 98.75519F;
        this.conferenceOneClubColumn.HeaderText = "Team";
        this.conferenceOneClubColumn.MinimumWidth = 200;
        this.conferenceOneClubColumn.Name = "Club";
        this.conferenceOneClubColumn.ReadOnly = true;
        this.conferenceOneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.conferenceOneButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.conferenceOneButton.Location = new System.Drawing.Point(128, 371);
        this.conferenceOneButton.Name = "btnConf1RemovePlayer";
        this.conferenceOneButton.Size = new System.Drawing.Size(185, 24);
        this.conferenceOneButton.TabIndex = 0;
        this.conferenceOneButton.Text = "REMOVE PLAYER";
        this.conferenceOneButton.UseVisualStyleBackColor = false;
        this.conferenceOneButton.Click += ConferenceOneButton_Click;
        this.conferenceOneFreeAgentGrid.AllowUserToAddRows = false;
        this.conferenceOneFreeAgentGrid.AllowUserToDeleteRows = false;
        this.conferenceOneFreeAgentGrid.AllowUserToOrderColumns = true;
        this.conferenceOneFreeAgentGrid.AllowUserToResizeRows = false;
        dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
        conferenceOneFreeAgentGrid.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle6);
        this.conferenceOneFreeAgentGrid.AutoGenerateColumns = false;
        this.conferenceOneFreeAgentGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
        this.conferenceOneFreeAgentGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
        this.conferenceOneFreeAgentGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.conferenceOneFreeAgentGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.freeAgentOnePositionColumn,
            this.freeAgentOneNameColumn,
            this.freeAgentOneAgeColumn,
            this.freeAgentOneClubColumn});
        this.conferenceOneFreeAgentGrid.DataSource = this.conferenceOneFreeAgentSource;
        dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.conferenceOneFreeAgentGrid.SetDefaultCellStyle(dataGridViewCellStyle8);
        this.conferenceOneFreeAgentGrid.SetIsFlagged(false);
        this.conferenceOneFreeAgentGrid.Location = new System.Drawing.Point(12, 401);
        this.conferenceOneFreeAgentGrid.SetSelectedTeam((Team)null);
        this.conferenceOneFreeAgentGrid.MultiSelect = false;
        this.conferenceOneFreeAgentGrid.Name = "dtgvConference2rosters";
        this.conferenceOneFreeAgentGrid.ReadOnly = true;
        dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
        this.conferenceOneFreeAgentGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
        this.conferenceOneFreeAgentGrid.RowHeadersVisible = false;
        dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
        this.conferenceOneFreeAgentGrid.SetRowsDefaultCellStyle(dataGridViewCellStyle10);
        this.conferenceOneFreeAgentGrid.RowTemplate.Height = 24;
        this.conferenceOneFreeAgentGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.conferenceOneFreeAgentGrid.Size = new System.Drawing.Size(416, 195);
        this.conferenceOneFreeAgentGrid.TabIndex = 33;
        this.conferenceOneFreeAgentGrid.CellContentClick += ConferenceOneFreeAgentGrid_CellContentClick;
        this.freeAgentOnePositionColumn.DataPropertyName = "PlayerID";
        this.freeAgentOnePositionColumn.HeaderText = "Position";
        this.freeAgentOnePositionColumn.Name = "Position1";
        this.freeAgentOnePositionColumn.ReadOnly = true;
        this.freeAgentOnePositionColumn.Visible = false;
        this.freeAgentOneNameColumn.DataPropertyName = "PlayerName";
        this.freeAgentOneNameColumn.FillWeight = 82.4009F;
        this.freeAgentOneNameColumn.HeaderText = "View Player";
        this.freeAgentOneNameColumn.HighlightColor = System.Drawing.Color.Blue;
        this.freeAgentOneNameColumn.MinimumWidth = 100;
        this.freeAgentOneNameColumn.Name = "btnLink1";
        this.freeAgentOneNameColumn.ReadOnly = true;
        this.freeAgentOneNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.freeAgentOneNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.freeAgentOneNameColumn.ToolTipText = "View Player";
        this.freeAgentOneNameColumn.IsTrackingVisited = false;
        this.freeAgentOneAgeColumn.DataPropertyName = "Age";
        this.freeAgentOneAgeColumn.FillWeight = 82.4009F;
        this.freeAgentOneAgeColumn.HeaderText = "Age";
        this.freeAgentOneAgeColumn.MinimumWidth = 10;
        this.freeAgentOneAgeColumn.Name = "Age1";
        this.freeAgentOneAgeColumn.ReadOnly = true;
        this.freeAgentOneClubColumn.DataPropertyName = "TeamName";
        this.freeAgentOneClubColumn.FillWeight = 130.3432F;
        this.freeAgentOneClubColumn.HeaderText = "Team";
        this.freeAgentOneClubColumn.MinimumWidth = 200;
        this.freeAgentOneClubColumn.Name = "Club1";
        this.freeAgentOneClubColumn.ReadOnly = true;
        this.conferenceTwoFreeAgentGrid.AllowUserToAddRows = false;
        this.conferenceTwoFreeAgentGrid.AllowUserToDeleteRows = false;
        this.conferenceTwoFreeAgentGrid.AllowUserToOrderColumns = true;
        this.conferenceTwoFreeAgentGrid.AllowUserToResizeRows = false;
        dataGridViewCellStyle11.BackColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
        conferenceTwoFreeAgentGrid.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle11);
        this.conferenceTwoFreeAgentGrid.AutoGenerateColumns = false;
        this.conferenceTwoFreeAgentGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
        conferenceTwoFreeAgentGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
        conferenceTwoFreeAgentGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        conferenceTwoFreeAgentGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { 
            this.freeAgentTwoPositionColumn, 
            this.freeAgentTwoNameColumn, 
            this.freeAgentTwoAgeColumn, 
            this.freeAgentTwoClubColumn});
        conferenceTwoFreeAgentGrid.DataSource = this.conferenceTwoFreeAgentSource;
        dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        conferenceTwoFreeAgentGrid.SetDefaultCellStyle(dataGridViewCellStyle13);
        conferenceTwoFreeAgentGrid.SetIsFlagged(false);
        conferenceTwoFreeAgentGrid.Location = new System.Drawing.Point(450, 401);
        conferenceTwoFreeAgentGrid.SetSelectedTeam((Team)null);
        conferenceTwoFreeAgentGrid.MultiSelect = false;
        conferenceTwoFreeAgentGrid.Name = "dtgvConference2freeagents";
        conferenceTwoFreeAgentGrid.ReadOnly = true;
        dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
        conferenceTwoFreeAgentGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
        conferenceTwoFreeAgentGrid.RowHeadersVisible = false;
        dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
        conferenceTwoFreeAgentGrid.SetRowsDefaultCellStyle(dataGridViewCellStyle15);
        conferenceTwoFreeAgentGrid.RowTemplate.Height = 24;
        conferenceTwoFreeAgentGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        conferenceTwoFreeAgentGrid.Size = new System.Drawing.Size(416, 195);
        conferenceTwoFreeAgentGrid.TabIndex = 37;
        conferenceTwoFreeAgentGrid.CellContentClick += ConferenceTwoFreeAgentGrid_CellContentClick;
        this.freeAgentTwoPositionColumn.DataPropertyName = "PlayerID";
        this.freeAgentTwoPositionColumn.HeaderText = "Position";
        this.freeAgentTwoPositionColumn.Name = "positionDataGridViewTextBoxColumn";
        this.freeAgentTwoPositionColumn.ReadOnly = true;
        this.freeAgentTwoPositionColumn.Visible = false;
        this.freeAgentTwoNameColumn.DataPropertyName = "PlayerName";
        this.freeAgentTwoNameColumn.FillWeight = 82.4009F;
        this.freeAgentTwoNameColumn.HeaderText = "View Player";
        this.freeAgentTwoNameColumn.HighlightColor = System.Drawing.Color.Blue;
        this.freeAgentTwoNameColumn.MinimumWidth = 100;
        this.freeAgentTwoNameColumn.Name = "nameDataGridViewTextBoxColumn";
        this.freeAgentTwoNameColumn.ReadOnly = true;
        this.freeAgentTwoNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.freeAgentTwoNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.freeAgentTwoNameColumn.ToolTipText = "View Player";
        this.freeAgentTwoNameColumn.IsTrackingVisited = false;
        this.freeAgentTwoAgeColumn.DataPropertyName = "Age";
        this.freeAgentTwoAgeColumn.FillWeight = 82.4009F;
        this.freeAgentTwoAgeColumn.HeaderText = "Age";
        this.freeAgentTwoAgeColumn.MinimumWidth = 10;
        this.freeAgentTwoAgeColumn.Name = "ageDataGridViewTextBoxColumn";
        this.freeAgentTwoAgeColumn.ReadOnly = true;
        this.freeAgentTwoClubColumn.DataPropertyName = "TeamName";
        this.freeAgentTwoClubColumn.FillWeight = 130.3432F;
        this.freeAgentTwoClubColumn.HeaderText = "Team";
        this.freeAgentTwoClubColumn.MinimumWidth = 200;
        this.freeAgentTwoClubColumn.Name = "clubDataGridViewTextBoxColumn";
        this.freeAgentTwoClubColumn.ReadOnly = true;
        this.conferenceTwoFreeAgentSource.DataSource = typeof(Player);
        this.conferenceTwoButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.conferenceTwoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.conferenceTwoButton.Location = new System.Drawing.Point(566, 371);
        this.conferenceTwoButton.Name = "btnConf2RemovePlayer";
        this.conferenceTwoButton.Size = new System.Drawing.Size(185, 24);
        this.conferenceTwoButton.TabIndex = 34;
        this.conferenceTwoButton.Text = "REMOVE PLAYER";
        this.conferenceTwoButton.UseVisualStyleBackColor = false;
        this.conferenceTwoButton.Click += ConferenceTwoButton_Click;
        this.conferenceTwoLabel.BackColor = System.Drawing.Color.White;
        this.conferenceTwoLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.conferenceTwoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.conferenceTwoLabel.ForeColor = System.Drawing.Color.Black;
        this.conferenceTwoLabel.Location = new System.Drawing.Point(450, 9);
        this.conferenceTwoLabel.Name = "lblConference2";
        this.conferenceTwoLabel.Size = new System.Drawing.Size(416, 16);
        this.conferenceTwoLabel.TabIndex = 35;
        this.conferenceTwoLabel.Text = "X";
        this.conferenceTwoRosterGrid.AllowUserToAddRows = false;
        this.conferenceTwoRosterGrid.AllowUserToDeleteRows = false;
        this.conferenceTwoRosterGrid.AllowUserToOrderColumns = true;
        this.conferenceTwoRosterGrid.AllowUserToResizeRows = false;
        dataGridViewCellStyle16.BackColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
        conferenceTwoRosterGrid.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle16);
        this.conferenceTwoRosterGrid.AutoGenerateColumns = false;
        this.conferenceTwoRosterGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
        conferenceTwoRosterGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
        conferenceTwoRosterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        conferenceTwoRosterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { 
            this.conferenceTwoPositionColumn, 
            this.conferenceTwoCardColumn, 
            this.conferenceTwoNameColumn, 
            this.conferenceTwoAgeColumn, 
            this.conferenceTwoClubColumn});
        conferenceTwoRosterGrid.DataSource = this.conferenceTwoRosterSource;
        dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        conferenceTwoRosterGrid.SetDefaultCellStyle(dataGridViewCellStyle18);
        conferenceTwoRosterGrid.SetIsFlagged(false);
        conferenceTwoRosterGrid.Location = new System.Drawing.Point(450, 28);
        conferenceTwoRosterGrid.SetSelectedTeam((Team)null);
        conferenceTwoRosterGrid.MultiSelect = false;
        conferenceTwoRosterGrid.Name = "dtgvConference2";
        conferenceTwoRosterGrid.ReadOnly = true;
        dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
        conferenceTwoRosterGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
        conferenceTwoRosterGrid.RowHeadersVisible = false;
        dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
        conferenceTwoRosterGrid.SetRowsDefaultCellStyle(dataGridViewCellStyle20);
        conferenceTwoRosterGrid.RowTemplate.Height = 24;
        conferenceTwoRosterGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        conferenceTwoRosterGrid.Size = new System.Drawing.Size(416, 337);
        conferenceTwoRosterGrid.TabIndex = 36;
        conferenceTwoRosterGrid.CellContentClick += ConferenceTwoRosterGrid_CellContentClick;
        this.conferenceTwoPositionColumn.DataPropertyName = "PlayerID";
        this.conferenceTwoPositionColumn.HeaderText = "Position";
        this.conferenceTwoPositionColumn.Name = "Position2";
        this.conferenceTwoPositionColumn.ReadOnly = true;
        this.conferenceTwoPositionColumn.Visible = false;
        this.conferenceTwoCardColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.conferenceTwoCardColumn.DataPropertyName = "Position";
        this.conferenceTwoCardColumn.FillWeight = 106.1958F;
        this.conferenceTwoCardColumn.HeaderText = "";
        this.conferenceTwoCardColumn.MinimumWidth = 35;
        this.conferenceTwoCardColumn.Name = "btnClickOpenToolTip1";
        this.conferenceTwoCardColumn.ReadOnly = true;
        this.conferenceTwoCardColumn.Text = "[?]";
        this.conferenceTwoCardColumn.ToolTipText = "View player card";
        this.conferenceTwoCardColumn.UseColumnTextForButtonValue = true;
        this.conferenceTwoCardColumn.Width = 35;
        this.conferenceTwoNameColumn.DataPropertyName = "PlayerName";
        this.conferenceTwoNameColumn.FillWeight = 100.2036F;
        this.conferenceTwoNameColumn.HeaderText = "View Player";
        this.conferenceTwoNameColumn.HighlightColor = System.Drawing.Color.Blue;
        this.conferenceTwoNameColumn.MinimumWidth = 100;
        this.conferenceTwoNameColumn.Name = "btnLink2";
        this.conferenceTwoNameColumn.ReadOnly = true;
        this.conferenceTwoNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.conferenceTwoNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.conferenceTwoNameColumn.ToolTipText = "View Player";
        this.conferenceTwoNameColumn.IsTrackingVisited = false;
        this.conferenceTwoAgeColumn.DataPropertyName = "Age";
        this.conferenceTwoAgeColumn.FillWeight = 100.2036F;
        this.conferenceTwoAgeColumn.HeaderText = "Age";
        this.conferenceTwoAgeColumn.MinimumWidth = 10;
        this.conferenceTwoAgeColumn.Name = "Age2";
        this.conferenceTwoAgeColumn.ReadOnly = true;
        this.conferenceTwoClubColumn.DataPropertyName = "TeamName";
        this.conferenceTwoClubColumn.FillWeight = 94.73791F;
        this.conferenceTwoClubColumn.HeaderText = "Team";
        this.conferenceTwoClubColumn.MinimumWidth = 200;
        this.conferenceTwoClubColumn.Name = "Club2";
        this.conferenceTwoClubColumn.ReadOnly = true;
        this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cancelButton.Location = new System.Drawing.Point(872, 68);
        this.cancelButton.Name = "btnResetSchedule";
        this.cancelButton.Size = new System.Drawing.Size(142, 29);
        this.cancelButton.TabIndex = 38;
        this.cancelButton.Text = "CANCEL";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += CancelButton_Click;
        this.saveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.saveButton.Location = new System.Drawing.Point(872, 12);
        this.saveButton.Name = "btnGenerateSchedule";
        this.saveButton.Size = new System.Drawing.Size(142, 29);
        this.saveButton.TabIndex = 39;
        this.saveButton.Text = "SAVE CHANGES";
        this.saveButton.UseVisualStyleBackColor = true;
        this.saveButton.Click += SaveButton_Click;
        this.resetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.resetButton.Location = new System.Drawing.Point(872, 124);
        this.resetButton.Name = "btnResetConferences";
        this.resetButton.Size = new System.Drawing.Size(142, 29);
        this.resetButton.TabIndex = 40;
        this.resetButton.Text = "RESET";
        this.resetButton.UseVisualStyleBackColor = true;
        this.resetButton.Click += ResetButton_Click;
        this.AutoScroll = true;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.ClientSize = new System.Drawing.Size(1018, 638);
        this.ControlBox = false;
        this.Controls.Add(this.resetButton);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.conferenceTwoFreeAgentGrid);
        this.Controls.Add(this.conferenceTwoButton);
        this.Controls.Add(this.conferenceTwoLabel);
        this.Controls.Add(this.conferenceTwoRosterGrid);
        this.Controls.Add(this.conferenceOneFreeAgentGrid);
        this.Controls.Add(this.conferenceOneButton);
        this.Controls.Add(this.conferenceOneLabel);
        this.Controls.Add(this.conferenceOneRosterGrid);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(640, 480);
        this.Name = "frmConferences";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Conferences";
        this.Load += RosterForm_Load;
        ((System.ComponentModel.ISupportInitialize)(this.conferenceOneFreeAgentSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceTwoRosterSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceOneRosterSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceOneRosterGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceOneFreeAgentGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceTwoFreeAgentGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceTwoFreeAgentSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.conferenceTwoRosterGrid)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Reads the conference names from index 0 and 1 of GetConferences, so the league must have at
    /// least two conferences. Roster rows come from the id lists on FindFirstSchedule, each id
    /// resolved through FindPlayer. Free agents are filtered by comparing their Conference string
    /// with those names. Every add, remove and the Load handler call this to redraw.
    /// </summary>
    private void RefreshRosters()
    {
        // Update the titles of both rosters.
        string conferenceOneName = SessionState.CurrentLeague.GetConferences()[0].GetName();
        string conferenceTwoName = SessionState.CurrentLeague.GetConferences()[1].GetName();
        conferenceOneLabel.Text = conferenceOneName + "'s Roster";
        conferenceTwoLabel.Text = conferenceTwoName + "'s Roster";

        // Captions of the buttons beneath either roster.
        conferenceOneButton.Text = "REMOVE PLAYER FROM " + conferenceOneName + StringTable.GetString(805481866);
        // Both captions append the same StringTable entry after the conference name.
        conferenceTwoButton.Text = "REMOVE PLAYER FROM " + conferenceTwoName + StringTable.GetString(805481866);

        // Initialize all grids with null.  This prevents duplication issues upon reload.
        conferenceOneRosterSource.DataSource = null;
        // Clearing each DataSource before reassigning it makes the sources drop their old lists,
        // rather than mixing old rows with the rebuilt ones.
        conferenceTwoRosterSource.DataSource = null;
        conferenceOneFreeAgentSource.DataSource = null;
        conferenceTwoFreeAgentSource.DataSource = null;

        // Query conference 1 player ids from current game.
        var conferenceOneIds = SessionState.CurrentLeague.FindFirstSchedule().GetNfcProBowl();

        // Linq: Build list of players from list of ids.
        var conferenceOnePlayers = conferenceOneIds.Select(playerId => SessionState.CurrentLeague.FindPlayer(playerId)).ToList();

        // Query conference 2 player ids from current game.
        var conferenceTwoIds = SessionState.CurrentLeague.FindFirstSchedule().GetAfcProBowl();

        // Linq: Build list of players from list of ids.
        var conferenceTwoPlayers = conferenceTwoIds.Select(playerId => SessionState.CurrentLeague.FindPlayer(playerId)).ToList();

        // Populate lists of players on either roster, by position and then in descending order by performance value.
        conferenceOneRosterSource.DataSource = conferenceOnePlayers.OrderBy(player => player.Position).ThenByDescending(player => player.SeasonStats.PerformanceValue).ToList();
        // Rows are grouped by Position and ordered by PerformanceValue within a group. For
        // example, two players at the same position with values 80 and 95 appear as 95 then 80,
        // and all of that group sits before the next position.
        conferenceTwoRosterSource.DataSource = conferenceTwoPlayers.OrderBy(player => player.Position).ThenByDescending(player => player.SeasonStats.PerformanceValue).ToList();

        // Query the free agents of each conference, and view them in the data grid order by performance value descending.
        conferenceOneFreeAgentSource.DataSource = SessionState.CurrentLeague.GetFreeAgents().Where(player => player.Conference == SessionState.CurrentLeague.GetConferences()[0].GetName()).OrderByDescending(player => player.SeasonStats.PerformanceValue).ToList();
        // A free agent whose Conference matches neither name appears in neither free-agent grid,
        // and the comparison is exact string equality.
        conferenceTwoFreeAgentSource.DataSource = SessionState.CurrentLeague.GetFreeAgents().Where(player => player.Conference == SessionState.CurrentLeague.GetConferences()[1].GetName()).OrderByDescending(player => player.SeasonStats.PerformanceValue).ToList();

        // Tell the binding sources we updated them.
        conferenceOneRosterSource.ResetBindings(false);
        // Passing false tells the bound grids the list contents changed but the Player property
        // schema did not, so the columns are kept.
        conferenceTwoRosterSource.ResetBindings(false);
        conferenceOneFreeAgentSource.ResetBindings(false);
        conferenceTwoFreeAgentSource.ResetBindings(false);
    }

    /// <summary>
    /// A click on the name link opens details, while a click on the "[?]" button column offers to
    /// remove that player from the NFC list. Both branches read the hidden id at Cells[0] and
    /// ignore DBNull and "0" values.
    /// </summary>
    private void ConferenceOneRosterGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Player profiles for conference 1.
        if (IsLinkCellClick(e, conferenceOneRosterGrid))
        {
            // Get id from click row.
            var cellValue = conferenceOneRosterGrid.Rows[e.RowIndex].Cells[0].Value;

            // Ensure it's not an empty row.
            if (cellValue is System.DBNull)
            {
                return;
            }

            // Ensure it's not a placeholder.
            if (cellValue.ToString().Equals("0", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Int32.Parse throws if the cell text is not an integer. The earlier checks only rule
            // out DBNull and "0".
            var playerId = Int32.Parse(cellValue.ToString());
            var rowIds = conferenceOneRosterGrid.GetRowValuesAsInts(0);
            // The detail form receives the clicked id and the column-0 values of this grid's rows,
            // as returned by GetRowValuesAsInts(0).
            PlayerDetailForm detailForm = new PlayerDetailForm(playerId, rowIds);
            detailForm.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the dialog returns.
            detailForm.Dispose();
        }

        // Handle removal button click
        if (IsButtonCellClick(e, conferenceOneRosterGrid))
        {
            // Get id from click row.
            var cellValue = conferenceOneRosterGrid.Rows[e.RowIndex].Cells[0].Value;

            // Ensure it's not an empty row/column.
            if (cellValue is System.DBNull)
            {
                return;
            }

            // Ensure it's not a placeholder.
            if (cellValue.ToString().Equals("0", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Get the int player id from the click.
            int playerId = Int32.Parse(cellValue.ToString());

            // Attempt to load the player object from the id.
            var player = SessionState.CurrentLeague.GetEveryPlayer().FirstOrDefault(candidate => candidate.PlayerID == playerId);
            // An id missing from GetEveryPlayer ends the handler with no prompt and no change to
            // the roster list.
            if (player == null)
            {
                return;
            }

            // Prompt user to remove.
            if (MessageBox.Show("Remove player from this conference?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Remove from conference 1
                SessionState.CurrentLeague.FindFirstSchedule().GetNfcProBowl().Remove(playerId);

                // Update the binding and rosters to show the removal.
                RefreshRosters();
            }
        }
    }

    /// <summary>
    /// Returns true only when the clicked column is a DataGridViewLinkColumn (or derives from it)
    /// and the row index is a data row.
    /// </summary>
    private static bool IsLinkCellClick(System.Windows.Forms.DataGridViewCellEventArgs e, PlayerGridView grid)
    {
        // Check whether the click was on the link column of a real row.
        if (grid.Columns[e.ColumnIndex] is System.Windows.Forms.DataGridViewLinkColumn)
        {
            // RowIndex is -1 for a click on the column header, which has no player behind it.
            if (e.RowIndex != -1)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same test as IsLinkCellClick, for button columns. Only the roster grids contain one.
    /// </summary>
    private static bool IsButtonCellClick(System.Windows.Forms.DataGridViewCellEventArgs e, PlayerGridView grid)
    {
        // Check whether the click was on the button column of a real row.
        if (grid.Columns[e.ColumnIndex] is System.Windows.Forms.DataGridViewButtonColumn)
        {
            if (e.RowIndex != -1)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Positions the form by hand and then fills the grids. Because the Location set here is
    /// applied after the designer's CenterParent start position, it decides where the form ends up.
    /// </summary>
    private void RosterForm_Load(object sender, EventArgs e)
    {
        // Find the primary monitor size and ignore the taskbar's safe area.
        System.Drawing.Rectangle primaryScreen = Screen.PrimaryScreen.WorkingArea;

        // Calculate the X and Y drawing point at which the form would center to screen.
        Location = new Point((primaryScreen.Width - Width) / 2, (primaryScreen.Height - Height) / 2);

        // Update the list of players on both conferences and the grid.
        RefreshRosters();
    }

    /// <summary>
    /// The conference-two roster handler. Its removal branch edits the AFC id list and then
    /// rebuilds all grids.
    /// </summary>
    private void ConferenceTwoRosterGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Player profiles for conference 2
        if (IsLinkCellClick(e, conferenceOneRosterGrid))
        {
            // Get id from click row.
            var cellValue = conferenceTwoRosterGrid.Rows[e.RowIndex].Cells[0].Value;

            // Ensure it's not an empty row.
            if (cellValue is System.DBNull)
            {
                return;
            }

            // Ensure it's not a placeholder.
            if (cellValue.ToString().Equals("0", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            var playerId = Int32.Parse(cellValue.ToString());
            var rowIds = conferenceTwoRosterGrid.GetRowValuesAsInts(0);
            PlayerDetailForm detailForm = new PlayerDetailForm(playerId, rowIds);
            detailForm.ShowDialog(this);
            detailForm.Dispose();
        }

        // Handle removal button click
        if (IsButtonCellClick(e, conferenceTwoRosterGrid))
        {
            // Get id from click row.
            var cellValue = conferenceTwoRosterGrid.Rows[e.RowIndex].Cells[0].Value;

            // Ensure it's not an empty row/column.
            if (cellValue is System.DBNull)
            {
                return;
            }

            // Ensure it's not a placeholder.
            if (cellValue.ToString().Equals("0", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Get the int player id from the click.
            int playerId = Int32.Parse(cellValue.ToString());

            // Attempt to load the player object from the id.
            var player = SessionState.CurrentLeague.GetEveryPlayer().FirstOrDefault(candidate => candidate.PlayerID == playerId);
            if (player == null)
            {
                return;
            }

            // Prompt user to remove.
            if (MessageBox.Show("Remove player from this conference?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Remove from conference 2
                SessionState.CurrentLeague.FindFirstSchedule().GetAfcProBowl().Remove(playerId);

                // Update the binding and rosters to show the removal.
                RefreshRosters();
            }
        }
    }

    /// <summary>
    /// Free-agent rows only open the detail form, with the grid's own column-0 ids passed as the
    /// row list.
    /// </summary>
    private void ConferenceOneFreeAgentGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Free Agents conference 1
        if (IsLinkCellClick(e, conferenceOneFreeAgentGrid))
        {
            // Get id from click row.
            var cellValue = conferenceOneFreeAgentGrid.Rows[e.RowIndex].Cells[0].Value;

            // Ensure it's not an empty row.
            if (cellValue is System.DBNull)
            {
                return;
            }

            // Ensure it's not a placeholder.
            if (cellValue.ToString().Equals("0", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            var playerId = Int32.Parse(cellValue.ToString());
            var rowIds = conferenceOneFreeAgentGrid.GetRowValuesAsInts(0);
            PlayerDetailForm detailForm = new PlayerDetailForm(playerId, rowIds);
            detailForm.ShowDialog(this);
            detailForm.Dispose();
        }
    }

    /// <summary>
    /// Same as the conference-one free-agent handler, reading from the conference-two free-agent
    /// grid.
    /// </summary>
    private void ConferenceTwoFreeAgentGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Free Agents conference 2
        if (IsLinkCellClick(e, conferenceTwoFreeAgentGrid))
        {
            // Get id from click row.
            var cellValue = conferenceTwoFreeAgentGrid.Rows[e.RowIndex].Cells[0].Value;

            // Ensure it's not an empty row.
            if (cellValue is System.DBNull)
            {
                return;
            }

            // Ensure it's not a placeholder.
            if (cellValue.ToString().Equals("0", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            var playerId = Int32.Parse(cellValue.ToString());
            var rowIds = conferenceTwoFreeAgentGrid.GetRowValuesAsInts(0);
            PlayerDetailForm detailForm = new PlayerDetailForm(playerId, rowIds);
            detailForm.ShowDialog(this);
            detailForm.Dispose();
        }
    }

    /// <summary>
    /// Adds the row selected in the conference-two free-agent grid to the AFC id list. MultiSelect
    /// is off, so SelectedRows[0] is the single selected row. The add is refused for no selection,
    /// DBNull, null, "0", or an id absent from GetEveryPlayer.
    /// </summary>
    private void ConferenceTwoButton_Click(object sender, EventArgs e)
    {
        // Attempt to get the selected player id.
        // Ensure player is actually selected.
        if (conferenceTwoFreeAgentGrid.SelectedRows.Count == 0)
        {
            return;
        }

        // Get the id from the selected row cell.
        var cellValue = conferenceTwoFreeAgentGrid.SelectedRows[0].Cells[0].Value;

        // Ensure not null.
        if (cellValue is System.DBNull)
        {
            return;
        }

        // Ensure value is not null.
        if (cellValue == null)
        {
            return;
        }

        // Ensure it's not a null placeholder.
        if (cellValue.ToString().Equals("0", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // Get the int player id from the click.
        int playerId = Int32.Parse(cellValue.ToString());

        // Attempt to load the player object from the id.
        var player = SessionState.CurrentLeague.GetEveryPlayer().FirstOrDefault(candidate => candidate.PlayerID == playerId);

        // Ensure the player exists.
        if (player == null)
        {
            return;
        }

        // Add to conference 2 roster and update the grid.
        if (!SessionState.CurrentLeague.FindFirstSchedule().GetAfcProBowl().Contains(playerId))
        {
            SessionState.CurrentLeague.FindFirstSchedule().GetAfcProBowl().Add(playerId);
        }

        RefreshRosters();
    }

    /// <summary>
    /// The conference-one counterpart of ConferenceTwoButton_Click. It reads the conference-one
    /// free-agent grid and adds to the NFC id list.
    /// </summary>
    private void ConferenceOneButton_Click(object sender, EventArgs e)
    {
        // Attempt to get the selected player id.
        // Ensure player is actually selected.
        if (conferenceOneFreeAgentGrid.SelectedRows.Count == 0)
        {
            return;
        }

        // Get the id from the selected row.
        var cellValue = conferenceOneFreeAgentGrid.SelectedRows[0].Cells[0].Value;

        // Ensure not null.
        if (cellValue is System.DBNull)
        {
            return;
        }

        // Ensure not null.
        if (cellValue == null)
        {
            return;
        }

        // Ensure it's not a null placeholder.
        if (cellValue.ToString().Equals("0", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // Get the int player id from the click.
        int playerId = Int32.Parse(cellValue.ToString());

        // Attempt to load the player object from the id.
        var player = SessionState.CurrentLeague.GetEveryPlayer().FirstOrDefault(candidate => candidate.PlayerID == playerId);

        // Ensure the player exists.
        if (player == null)
        {
            return;
        }

        // Add to conference 1 roster and update the grid.
        if (!SessionState.CurrentLeague.FindFirstSchedule().GetNfcProBowl().Contains(playerId))
        {
            SessionState.CurrentLeague.FindFirstSchedule().GetNfcProBowl().Add(playerId);
        }

        RefreshRosters();
    }

    /// <summary>
    /// Closes after clearing the schedule's update flag. The roster lists edited in this session
    /// are not rolled back here.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        // Clear the update flag and close the window.
        SessionState.CurrentLeague.FindFirstSchedule().SetUpdateFlag(false);
        Close();
    }

    /// <summary>
    /// Only closes the form, leaving the update flag as it was. Roster edits were already applied
    /// to the schedule's lists as they were made.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        // Close the form.
        Close();
    }

    /// <summary>
    /// Closes after setting the schedule's update flag to true, which is the only difference from
    /// CANCEL.
    /// </summary>
    private void ResetButton_Click(object sender, EventArgs e)
    {
        // Set the update flag and close the window.
        SessionState.CurrentLeague.FindFirstSchedule().SetUpdateFlag(true);
        Close();
    }
}
