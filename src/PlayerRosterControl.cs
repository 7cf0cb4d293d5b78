/*
 * Shows the league's free agents in a read-only grid that can be narrowed to one position. Each
 * change to the position choice runs UpdateFreeAgentList, which points playerBindingSource at the
 * full result or at a filtered PlayerList. Clicking a name link opens a modal detail form for that
 * row's player ID.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using PFS;
using static PFS.Enums;

public sealed class PlayerRosterControl:UserControl
{
    private System.Windows.Forms.Panel mHeaderFrame;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnNewGameFreeAgent;
    private System.Windows.Forms.BindingSource playerBindingSource;
    private PlayerGridView mgrDataGridView;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox positionComboBox;
    private System.Windows.Forms.DataGridViewTextBoxColumn controlNumber;
    private System.Windows.Forms.DataGridViewTextBoxColumn moraleInteger;
    private PlayerLinkColumn playerName;
    private System.Windows.Forms.DataGridViewTextBoxColumn age;
    private System.Windows.Forms.DataGridViewTextBoxColumn position;
    private System.Windows.Forms.DataGridViewTextBoxColumn size;
    private System.Windows.Forms.DataGridViewTextBoxColumn yearsPro;
    private System.Windows.Forms.DataGridViewTextBoxColumn speed;
    private System.Windows.Forms.DataGridViewTextBoxColumn yearsWithTeam;
    private System.Windows.Forms.DataGridViewTextBoxColumn agility;
    private System.Windows.Forms.DataGridViewTextBoxColumn playerContract;
    private System.Windows.Forms.DataGridViewTextBoxColumn passRush;
    private System.Windows.Forms.DataGridViewTextBoxColumn LDPriority;
    private System.Windows.Forms.DataGridViewTextBoxColumn run;
    private System.Windows.Forms.DataGridViewTextBoxColumn DLPriority;
    private System.Windows.Forms.DataGridViewTextBoxColumn dash;
    private System.Windows.Forms.DataGridViewTextBoxColumn gangTackle;
    private System.Windows.Forms.DataGridViewTextBoxColumn passCoverage;
    private System.Windows.Forms.DataGridViewTextBoxColumn runCoverage;
    private System.Windows.Forms.Splitter splitter1;

    public PlayerRosterControl()
    {
        InitializeComponent();
        positionComboBox.Items.Add("Any");
        foreach (Position pos in GameDataUtilities.AllPositions)
        {
            positionComboBox.Items.Add(pos.ToString());
        }

        // Index 0 is "Any", which UpdateFreeAgentList treats as no filter.
        positionComboBox.SelectedIndex = 0;
        UpdateFreeAgentList();
    }
    private void UpdateFreeAgentList()
    {
        // The league is queried again on every call, so each filter change shows the current free
        // agents.
        var allFreeAgents = SessionState.CurrentLeague.FindPlayers(StringTable.GetString(805536730), false);
       
        if (positionComboBox.SelectedItem == null || positionComboBox.SelectedIndex == 0)
        {
            playerBindingSource.DataSource = allFreeAgents;
        }
        else
        {
            var filteredFreeAgents = new PlayerList<PFS.Player>();
            foreach (var player in allFreeAgents)
            {
                // Positions are matched by their string names, the same text the constructor added
                // to the combo box.
                if (player.Position.ToString() == positionComboBox.SelectedItem.ToString())
                {
                    filteredFreeAgents.Add(player);
                }
            }
            playerBindingSource.DataSource = filteredFreeAgents;
        }
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && ((components != null)))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// AutoGenerateColumns is off, so only the columns added here appear, each bound to a Player
    /// property by DataPropertyName.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        this.mHeaderFrame = new System.Windows.Forms.Panel();
        this.label1 = new System.Windows.Forms.Label();
        this.positionComboBox = new System.Windows.Forms.ComboBox();
        this.splitter1 = new System.Windows.Forms.Splitter();
        this.btnNewGameFreeAgent = new System.Windows.Forms.Button();
        this.playerBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.mgrDataGridView = new PlayerGridView(this.components);
        this.controlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.moraleInteger = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.playerName = new PlayerLinkColumn();
        this.age = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.position = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.size = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.yearsPro = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.speed = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.yearsWithTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.agility = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.playerContract = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.passRush = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.LDPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.run = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.DLPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dash = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.gangTackle = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.passCoverage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.runCoverage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.mHeaderFrame.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.playerBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mgrDataGridView)).BeginInit();
        this.SuspendLayout();
        // 
        // mHeaderFrame
        // 
        this.mHeaderFrame.BackColor = System.Drawing.Color.White;
        this.mHeaderFrame.Controls.Add(this.label1);
        this.mHeaderFrame.Controls.Add(this.positionComboBox);
        this.mHeaderFrame.Controls.Add(this.splitter1);
        this.mHeaderFrame.Controls.Add(this.btnNewGameFreeAgent);
        this.mHeaderFrame.Dock = System.Windows.Forms.DockStyle.Top;
        this.mHeaderFrame.Location = new System.Drawing.Point(0, 0);
        this.mHeaderFrame.Name = "mHeaderFrame";
        this.mHeaderFrame.Size = new System.Drawing.Size(704, 40);
        this.mHeaderFrame.TabIndex = 20;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.label1.ForeColor = System.Drawing.Color.Black;
        this.label1.Location = new System.Drawing.Point(3, 13);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(74, 17);
        this.label1.TabIndex = 38;
        this.label1.Text = "Position:";
        // 
        // positionComboBox
        // 
        this.positionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.positionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.positionComboBox.FormattingEnabled = true;
        this.positionComboBox.Location = new System.Drawing.Point(83, 8);
        this.positionComboBox.Name = "positionComboBox";
        this.positionComboBox.Size = new System.Drawing.Size(121, 25);
        this.positionComboBox.TabIndex = 37;
        this.positionComboBox.SelectedIndexChanged += new System.EventHandler(this.positionComboBox_SelectedIndexChanged);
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
        // btnNewGameFreeAgent
        // 
        this.btnNewGameFreeAgent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnNewGameFreeAgent.BackColor = System.Drawing.SystemColors.Control;
        this.btnNewGameFreeAgent.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnNewGameFreeAgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnNewGameFreeAgent.Location = new System.Drawing.Point(624, 7);
        this.btnNewGameFreeAgent.Name = "btnNewGameFreeAgent";
        this.btnNewGameFreeAgent.Size = new System.Drawing.Size(72, 27);
        this.btnNewGameFreeAgent.TabIndex = 21;
        this.btnNewGameFreeAgent.Text = "Simulate";
        this.btnNewGameFreeAgent.UseVisualStyleBackColor = false;
        this.btnNewGameFreeAgent.Click += new System.EventHandler(this.btnNewGameFreeAgent_Click);
        // 
        // playerBindingSource
        // 
        this.playerBindingSource.DataSource = typeof(PFS.Player);
        // 
        // mgrDataGridView
        // 
        this.mgrDataGridView.AllowUserToAddRows = false;
        this.mgrDataGridView.AllowUserToDeleteRows = false;
        this.mgrDataGridView.AllowUserToOrderColumns = true;
        this.mgrDataGridView.AllowUserToResizeRows = false;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
        this.mgrDataGridView.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle1);
        this.mgrDataGridView.AutoGenerateColumns = false;
        this.mgrDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.mgrDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.mgrDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.mgrDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.controlNumber,
            this.moraleInteger,
            this.playerName,
            this.age,
            this.position,
            this.size,
            this.yearsPro,
            this.speed,
            this.yearsWithTeam,
            this.agility,
            this.playerContract,
            this.passRush,
            this.LDPriority,
            this.run,
            this.DLPriority,
            this.dash,
            this.gangTackle,
            this.passCoverage,
            this.runCoverage});
        this.mgrDataGridView.DataSource = this.playerBindingSource;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.mgrDataGridView.SetDefaultCellStyle(dataGridViewCellStyle3);
        this.mgrDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mgrDataGridView.SetIsFlagged(false);
        this.mgrDataGridView.Location = new System.Drawing.Point(0, 40);
        this.mgrDataGridView.SetSelectedTeam(null);
        this.mgrDataGridView.Name = "mgrDataGridView";
        this.mgrDataGridView.ReadOnly = true;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.mgrDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.mgrDataGridView.RowHeadersVisible = false;
        this.mgrDataGridView.RowTemplate.Height = 24;
        this.mgrDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.mgrDataGridView.Size = new System.Drawing.Size(704, 336);
        this.mgrDataGridView.TabIndex = 22;
        this.mgrDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mgrDataGridView_CellContentClick);
        // 
        // controlNumber
        // 
        this.controlNumber.DataPropertyName = "PlayerID";
        this.controlNumber.HeaderText = "ControlNumber";
        this.controlNumber.Name = "ControlNumber";
        this.controlNumber.ReadOnly = true;
        this.controlNumber.Visible = false;
        // 
        // moraleInteger
        // 
        this.moraleInteger.DataPropertyName = "MoraleInteger";
        this.moraleInteger.HeaderText = "Morale";
        this.moraleInteger.MinimumWidth = 80;
        this.moraleInteger.Name = "MoraleInteger";
        this.moraleInteger.ReadOnly = true;
        this.moraleInteger.ToolTipText = "Morale";
        // 
        // playerName
        // 
        this.playerName.DataPropertyName = "PlayerName";
        this.playerName.HeaderText = "Name";
        this.playerName.MinimumWidth = 100;
        this.playerName.Name = "playerName";
        this.playerName.ReadOnly = true;
        this.playerName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.playerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.playerName.ToolTipText = "Name";
        // 
        // age
        // 
        this.age.DataPropertyName = "Age";
        this.age.FillWeight = 54.29873F;
        this.age.HeaderText = "Age";
        this.age.Name = "age";
        this.age.ReadOnly = true;
        // 
        // position
        // 
        this.position.DataPropertyName = "Position";
        this.position.FillWeight = 54.29873F;
        this.position.HeaderText = "PositionDescription";
        this.position.Name = "position";
        this.position.ReadOnly = true;
        // 
        // size
        // 
        this.size.DataPropertyName = "Size";
        this.size.FillWeight = 54F;
        this.size.HeaderText = "PostStrategicUnitIndex";
        this.size.Name = "Size";
        this.size.ReadOnly = true;
        // 
        // yearsPro
        // 
        this.yearsPro.DataPropertyName = "Experience";
        this.yearsPro.FillWeight = 54.29873F;
        this.yearsPro.HeaderText = "YearPro";
        this.yearsPro.Name = "YearsPro";
        this.yearsPro.ReadOnly = true;
        this.yearsPro.ToolTipText = "YearsPro";
        // 
        // speed
        // 
        this.speed.DataPropertyName = "Speed";
        this.speed.FillWeight = 54.29873F;
        this.speed.HeaderText = "SpeedBug";
        this.speed.Name = "Speed";
        this.speed.ReadOnly = true;
        this.speed.ToolTipText = "Speed";
        // 
        // yearsWithTeam
        // 
        this.yearsWithTeam.DataPropertyName = "YearsWithTeam";
        this.yearsWithTeam.FillWeight = 54.29873F;
        this.yearsWithTeam.HeaderText = "YrsW/Tm";
        this.yearsWithTeam.Name = "YearsWithTeam";
        this.yearsWithTeam.ReadOnly = true;
        this.yearsWithTeam.ToolTipText = "YearsWithTeam";
        // 
        // agility
        // 
        this.agility.DataPropertyName = "Agility";
        this.agility.FillWeight = 54.29873F;
        this.agility.HeaderText = "Agility";
        this.agility.Name = "Agility";
        this.agility.ReadOnly = true;
        this.agility.ToolTipText = "Agility";
        // 
        // playerContract
        // 
        this.playerContract.DataPropertyName = "PlayerContract";
        this.playerContract.FillWeight = 54.29873F;
        this.playerContract.HeaderText = "Contract";
        this.playerContract.Name = "PlayerContract";
        this.playerContract.ReadOnly = true;
        this.playerContract.ToolTipText = "PlayerContract";
        // 
        // passRush
        // 
        this.passRush.DataPropertyName = "PassRushPriority";
        this.passRush.FillWeight = 54.29873F;
        this.passRush.HeaderText = "PssRsh";
        this.passRush.Name = "PassRushPriority";
        this.passRush.ReadOnly = true;
        this.passRush.ToolTipText = "PassRushPriority";
        // 
        // LDPriority
        // 
        this.LDPriority.DataPropertyName = "LimitedDivisionPriority";
        this.LDPriority.FillWeight = 54.29873F;
        this.LDPriority.HeaderText = "LDPrty";
        this.LDPriority.Name = "LimitedDivisionPriority";
        this.LDPriority.ReadOnly = true;
        this.LDPriority.ToolTipText = "LimitedDivisionPriority";
        // 
        // run
        // 
        this.run.DataPropertyName = "RunDefenseMultiplier";
        this.run.FillWeight = 54.29873F;
        this.run.HeaderText = "Run";
        this.run.Name = "run";
        this.run.ReadOnly = true;
        this.run.ToolTipText = "Run Defense";
        // 
        // DLPriority
        // 
        this.DLPriority.DataPropertyName = "DivisionLinesmenPriority";
        this.DLPriority.FillWeight = 54.29873F;
        this.DLPriority.HeaderText = "DLPrty";
        this.DLPriority.Name = "DivisionLinesmenPriority";
        this.DLPriority.ReadOnly = true;
        this.DLPriority.ToolTipText = "Division Linesmen Priority";
        // 
        // dash
        // 
        this.dash.DataPropertyName = "RunBlocking";
        this.dash.FillWeight = 54.29873F;
        this.dash.HeaderText = "RnBlk";
        this.dash.Name = "RunBlock";
        this.dash.ReadOnly = true;
        this.dash.ToolTipText = "RunBlock";
        // 
        // gangTackle
        // 
        this.gangTackle.DataPropertyName = "GangTackling";
        this.gangTackle.FillWeight = 54.29873F;
        this.gangTackle.HeaderText = "Gang";
        this.gangTackle.Name = "GangTackling";
        this.gangTackle.ReadOnly = true;
        this.gangTackle.ToolTipText = "GangTackling";
        // 
        // passCoverage
        // 
        this.passCoverage.DataPropertyName = "PassCoverage";
        this.passCoverage.FillWeight = 54.29873F;
        this.passCoverage.HeaderText = "PssCvr";
        this.passCoverage.Name = "PassCoverage";
        this.passCoverage.ReadOnly = true;
        this.passCoverage.ToolTipText = "Pass Coverage";
        // 
        // runCoverage
        // 
        this.runCoverage.DataPropertyName = "RunCoverage";
        this.runCoverage.FillWeight = 54.29873F;
        this.runCoverage.HeaderText = "RunCvr";
        this.runCoverage.Name = "RunCoverage";
        this.runCoverage.ReadOnly = true;
        this.runCoverage.ToolTipText = "Run Coverage";
        // 
        // PlayerRosterControl
        // 
        this.Controls.Add(this.mgrDataGridView);
        this.Controls.Add(this.mHeaderFrame);
        this.Name = "FreeAgentControl";
        this.Size = new System.Drawing.Size(704, 376);
        this.mHeaderFrame.ResumeLayout(false);
        this.mHeaderFrame.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.playerBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mgrDataGridView)).EndInit();
        this.ResumeLayout(false);
    }
    /// <summary>
    /// The parent form is cast to Pro_Football_Simulator, so hosting this control on any other form
    /// makes the click throw.
    /// </summary>
    private void btnNewGameFreeAgent_Click(object sender, System.EventArgs e)
    {
        ((Pro_Football_Simulator) FindForm()).ClearScreen();
    }

    private void mgrDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Clicks outside link columns and on the header row, whose index is -1, are ignored.
        if (!(mgrDataGridView.Columns[e.ColumnIndex] is DataGridViewLinkColumn)
            || e.RowIndex == -1) return;
        // Cell 0 is the hidden PlayerID column, the first one added in InitializeComponent.
        var cell = mgrDataGridView.Rows[e.RowIndex].Cells[0].Value;
        if (cell is DBNull)
            return;
        if (cell.ToString().Equals("Dummy"))
            return;

        // int.Parse throws on any value other than an integer, DBNull or "Dummy".
        var controlNumber = int.Parse(cell.ToString());
        var playerIDs = mgrDataGridView.GetRowValuesAsInts(0);
        using (var playerManagementForm = new PlayerDetailForm(controlNumber, playerIDs))
        {
            playerManagementForm.ShowDialog(this);
        }
    }

    private void positionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        UpdateFreeAgentList();
    }
}
