using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class ContractBidForm : DraggableForm
{
private System.Windows.Forms.Button cbAccept;
private System.Windows.Forms.Button cbDecline;
private System.ComponentModel.IContainer components;
private System.Windows.Forms.Panel contractbidPanel;
private System.Windows.Forms.Panel freeAgentPanel;
private System.Windows.Forms.Label freeagentposLabel;
private System.Windows.Forms.ComboBox freeagentyearsCombo;
private System.Windows.Forms.Label freeagentOfferLabel;
private System.Windows.Forms.TextBox freeagentofferTextbox;
private System.Windows.Forms.Label freeagentyearsLabel;
private System.Windows.Forms.BindingSource freeagentBindingSource;
private System.Windows.Forms.ListBox myBids;
private System.Windows.Forms.Button removeBidButton;
private System.Windows.Forms.Panel panel1;
private System.Windows.Forms.Label label1;
private System.Windows.Forms.Label label2;
private System.Windows.Forms.Label label3;
private System.Windows.Forms.Label label6;
private System.Windows.Forms.Label spent;
private System.Windows.Forms.Label tsal;
private System.Windows.Forms.Label cap;
private System.Windows.Forms.Label opentosign;
private System.Windows.Forms.Panel panel2;
private PlayerGridView freeagentsGridView;
private System.Windows.Forms.DataGridViewTextBoxColumn PlayerID;
private PlayerLinkColumn playerName;
private System.Windows.Forms.DataGridViewTextBoxColumn Position;
private System.Windows.Forms.DataGridViewTextBoxColumn age;
private System.Windows.Forms.DataGridViewTextBoxColumn overall;
private System.Windows.Forms.DataGridViewTextBoxColumn speed;
private System.Windows.Forms.DataGridViewTextBoxColumn agility;
private System.Windows.Forms.DataGridViewTextBoxColumn strength;
private System.Windows.Forms.DataGridViewTextBoxColumn hands;
private System.Windows.Forms.DataGridViewTextBoxColumn coverage;
private System.Windows.Forms.DataGridViewTextBoxColumn tackling;
private System.Windows.Forms.DataGridViewTextBoxColumn blocking;
private System.Windows.Forms.DataGridViewTextBoxColumn passing;
private System.Windows.Forms.DataGridViewTextBoxColumn elusiveness;
private System.Windows.Forms.DataGridViewTextBoxColumn kicking;
private System.Windows.Forms.DataGridViewTextBoxColumn ratingColumn1;
private System.Windows.Forms.DataGridViewTextBoxColumn ratingColumn2;
private System.Windows.Forms.DataGridViewTextBoxColumn ratingColumn3;
private System.Windows.Forms.Button viewButton;
private System.Windows.Forms.Button addPosButton;
private System.Windows.Forms.CheckedListBox posFilter;
private System.Windows.Forms.Button clearButton;
private System.Windows.Forms.Button resetButton;
private System.Windows.Forms.Button resetLimitsButton;
private System.Windows.Forms.Button rangesButton;
private readonly PFS.Team team;
/// <summary>
/// Runs the designer layout before touching controls, then checks every position so that the first
/// `ApplyPosFilter` call inside `setBids` loads the grid with players of all positions.
/// </summary>
public ContractBidForm(PFS.Team team){
    this.InitializeComponent();
    this.team = team;
    this.Text = this.Text + " - " + this.team.TeamName;
    foreach (Enums.Position item in GameDataUtilities.AllPositions)
    {
        this.posFilter.Items.Add(item.ToString(), true);
    }
    this.setBids();
}
/// <summary>
/// Refreshes everything that depends on the team's bids. It reapplies the position filter and
/// rebinds the list box to a fresh `BindingList` copy of `team.ContractBids`. It clears the offer
/// inputs and recomputes the salary labels. Later changes to `ContractBids` do not show until this
/// runs again, so every handler that edits bids calls it afterwards.
/// </summary>
void setBids(){
    this.ApplyPosFilter();
    BindingList<ContractBid> bindingList = new BindingList<ContractBid>();
    foreach(ContractBid contractbid in this.team.ContractBids){
        bindingList.Add(contractbid);
    }
    // An empty `DisplayMember` replaces the designer's "PlayerID", so each bid is shown through
    // its `ToString()`.
    this.myBids.DisplayMember = "";
    this.myBids.ValueMember = "PlayerID";
    this.myBids.DataSource = bindingList;
    ((CurrencyManager)this.myBids.BindingContext[this.myBids.DataSource]).Refresh();
    this.freeagentyearsCombo.SelectedItem = null;
    this.freeagentofferTextbox.Text = string.Empty;
    this.cap.Text = string.Format("Salary Cap : {0}", GameDataUtilities.FormatNumber(SessionState.CurrentLeague.GetSalaryCap()));
    this.spent.Text = "Spent Most On ";
    // Tracks the highest salary seen so far. The strict `>` keeps the first player on a tie.
    // Example: salaries 5, 9, 9 name the second player with 9. If no salary is above 0, the label
    // keeps the bare "Spent Most On " text.
    double num = 0.0;
    foreach(Player YPlayer in this.team.AllPlayers){
        if (YPlayer.Salary > num)
        {
            num = YPlayer.Salary;
            this.spent.Text = string.Format("Spent Most On {0}({1})", YPlayer.FullNameWithPosition, GameDataUtilities.FormatNumber(num));
        }
    }
    this.tsal.Text = string.Format("Total Team Salaries : {0}", GameDataUtilities.FormatNumber(this.team.TeamSalary));
    // Shows cap minus team salary with no clamping. A team over the cap gets a negative amount
    // here.
    this.opentosign.Text = string.Format("Money Available : {0}", GameDataUtilities.FormatNumber(SessionState.CurrentLeague.GetSalaryCap() - this.team.TeamSalary));
}
/// <summary>
/// `components` owns the grid and the binding source created with it, so disposing it releases them
/// before the base form disposes its controls.
/// </summary>
protected override void Dispose(bool disposing)
{
    if (disposing && this.components != null)
    {
        this.components.Dispose();
    }
    base.Dispose(disposing);
    GC.SuppressFinalize(this);
}
/// <summary>
/// Builds the whole layout. The `SuspendLayout`/`BeginInit` calls at the start pair with the
/// `EndInit`/`ResumeLayout` calls at the end, so no layout or binding work happens while properties
/// are half set.
/// </summary>
void InitializeComponent(){
    this.components = (IContainer)new Container();
    DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
    DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
    DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
    DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
    this.cbAccept = new Button();
    this.cbDecline = new Button();
    this.contractbidPanel = new Panel();
    this.viewButton = new Button();
    this.resetButton = new Button();
    this.myBids = new ListBox();
    this.removeBidButton = new Button();
    this.label2 = new Label();
    this.freeAgentPanel = new Panel();
    this.label6 = new Label();
    this.freeagentofferTextbox = new TextBox();
    this.freeagentyearsLabel = new Label();
    this.freeagentyearsCombo = new ComboBox();
    this.freeagentOfferLabel = new Label();
    this.freeagentposLabel = new Label();
    this.panel1 = new Panel();
    this.opentosign = new Label();
    this.spent = new Label();
    this.tsal = new Label();
    this.cap = new Label();
    this.label3 = new Label();
    this.label1 = new Label();
    this.panel2 = new Panel();
    this.freeagentsGridView = new PlayerGridView(this.components);
    this.PlayerID = new DataGridViewTextBoxColumn();
    this.playerName = new PlayerLinkColumn();
    this.Position = new DataGridViewTextBoxColumn();
    this.age = new DataGridViewTextBoxColumn();
    this.overall = new DataGridViewTextBoxColumn();
    this.speed = new DataGridViewTextBoxColumn();
    this.agility = new DataGridViewTextBoxColumn();
    this.strength = new DataGridViewTextBoxColumn();
    this.hands = new DataGridViewTextBoxColumn();
    this.tackling = new DataGridViewTextBoxColumn();
    this.coverage = new DataGridViewTextBoxColumn();
    this.passing = new DataGridViewTextBoxColumn();
    this.elusiveness = new DataGridViewTextBoxColumn();
    this.kicking = new DataGridViewTextBoxColumn();
    this.blocking = new DataGridViewTextBoxColumn();
    this.ratingColumn1 = new DataGridViewTextBoxColumn();
    this.ratingColumn2 = new DataGridViewTextBoxColumn();
    this.ratingColumn3 = new DataGridViewTextBoxColumn();
    this.freeagentBindingSource = new BindingSource(this.components);
    this.clearButton = new Button();
    this.addPosButton = new Button();
    this.posFilter = new CheckedListBox();
    this.resetLimitsButton = new Button();
    this.rangesButton = new Button();
    this.contractbidPanel.SuspendLayout();
    this.freeAgentPanel.SuspendLayout();
    this.panel1.SuspendLayout();
    this.panel2.SuspendLayout();
    ((ISupportInitialize)this.freeagentsGridView).BeginInit();
    ((ISupportInitialize)this.freeagentBindingSource).BeginInit();
    this.SuspendLayout();
    this.cbAccept.BackColor = SystemColors.Control;
    this.cbAccept.FlatStyle = FlatStyle.System;
    this.cbAccept.Location = new Point(210, 123);
    this.cbAccept.Name = "cbAccept";
    this.cbAccept.Size = new Size(75, 24);
    this.cbAccept.TabIndex = 2;
    this.cbAccept.Text = "Submit";
    this.cbAccept.UseVisualStyleBackColor = false;
    this.cbAccept.Click += new EventHandler(this.cbAccept_Click);
    this.cbDecline.BackColor = SystemColors.Control;
    this.cbDecline.FlatStyle = FlatStyle.System;
    this.cbDecline.Location = new Point(129, 123);
    this.cbDecline.Name = "cbDecline";
    this.cbDecline.Size = new Size(75, 24);
    this.cbDecline.TabIndex = 3;
    this.cbDecline.Text = "Cancel";
    this.cbDecline.UseVisualStyleBackColor = false;
    this.cbDecline.Click += new EventHandler(this.cbDecline_Click);
    this.contractbidPanel.BackColor = Color.Transparent;
    this.contractbidPanel.BorderStyle = BorderStyle.FixedSingle;
    this.contractbidPanel.Controls.Add((Control)this.viewButton);
    this.contractbidPanel.Controls.Add((Control)this.resetButton);
    this.contractbidPanel.Controls.Add((Control)this.myBids);
    this.contractbidPanel.Controls.Add((Control)this.removeBidButton);
    this.contractbidPanel.Controls.Add((Control)this.label2);
    this.contractbidPanel.Location = new Point(8, 8);
    this.contractbidPanel.Name = "contractbidPanel";
    this.contractbidPanel.Size = new Size(511, 303);
    this.contractbidPanel.TabIndex = 17;
    this.viewButton.BackColor = SystemColors.Control;
    this.viewButton.FlatStyle = FlatStyle.System;
    this.viewButton.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    this.viewButton.Location = new Point(354, 267);
    this.viewButton.Name = "viewButton";
    this.viewButton.Size = new Size(138, 24);
    this.viewButton.TabIndex = 48;
    this.viewButton.Text = "View Bid";
    this.viewButton.UseVisualStyleBackColor = false;
    this.viewButton.Click += new EventHandler(this.viewButton_Click);
    this.resetButton.BackColor = SystemColors.Control;
    this.resetButton.FlatStyle = FlatStyle.System;
    this.resetButton.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    this.resetButton.Location = new Point(16, 267);
    this.resetButton.Name = "resetButton";
    this.resetButton.Size = new Size(138, 24);
    this.resetButton.TabIndex = 36;
    this.resetButton.Text = "Reset Bids";
    this.resetButton.UseVisualStyleBackColor = false;
    this.resetButton.Click += new EventHandler(this.resetButton_Click);
    this.myBids.DisplayMember = "PlayerID";
    this.myBids.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    this.myBids.ItemHeight = 17;
    this.myBids.Location = new Point(3, 27);
    this.myBids.Name = "myBids";
    this.myBids.Size = new Size(503, 225);
    this.myBids.TabIndex = 35;
    this.myBids.ValueMember = "PlayerID";
    this.removeBidButton.BackColor = SystemColors.Control;
    this.removeBidButton.FlatStyle = FlatStyle.System;
    this.removeBidButton.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    this.removeBidButton.Location = new Point(185, 267);
    this.removeBidButton.Name = "removebtn";
    this.removeBidButton.Size = new Size(138, 24);
    this.removeBidButton.TabIndex = 26;
    this.removeBidButton.Text = "Withdraw Bid";
    this.removeBidButton.UseVisualStyleBackColor = false;
    this.removeBidButton.Click += new EventHandler(this.removebtn_Click);
    this.label2.BackColor = Color.White;
    this.label2.BorderStyle = BorderStyle.FixedSingle;
    this.label2.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
    this.label2.ForeColor = Color.Black;
    this.label2.Location = new Point(3, 8);
    this.label2.Name = "label2";
    this.label2.Size = new Size(503, 16);
    this.label2.TabIndex = 19;
    this.label2.Text = "Your Bids";
    this.freeAgentPanel.BackColor = Color.Transparent;
    this.freeAgentPanel.BorderStyle = BorderStyle.FixedSingle;
    this.freeAgentPanel.Controls.Add((Control)this.label6);
    this.freeAgentPanel.Controls.Add((Control)this.freeagentofferTextbox);
    this.freeAgentPanel.Controls.Add((Control)this.freeagentyearsLabel);
    this.freeAgentPanel.Controls.Add((Control)this.freeagentyearsCombo);
    this.freeAgentPanel.Controls.Add((Control)this.freeagentOfferLabel);
    this.freeAgentPanel.Controls.Add((Control)this.cbDecline);
    this.freeAgentPanel.Controls.Add((Control)this.cbAccept);
    this.freeAgentPanel.Controls.Add((Control)this.freeagentposLabel);
    this.freeAgentPanel.Location = new Point(525, 157);
    this.freeAgentPanel.Name = "freeAgentPanel";
    this.freeAgentPanel.Size = new Size(417, 154);
    this.freeAgentPanel.TabIndex = 0;
    this.label6.AutoSize = true;
    this.label6.ForeColor = Color.White;
    this.label6.Location = new Point(3, 35);
    this.label6.Name = "label6";
    this.label6.Size = new Size(114, 17);
    this.label6.TabIndex = 26;
    this.label6.Text = "Expected Salary :";
    this.freeagentofferTextbox.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    this.freeagentofferTextbox.Location = new Point(129, 91);
    this.freeagentofferTextbox.Name = "freeagentofferTextbox";
    this.freeagentofferTextbox.Size = new Size(175, 24);
    this.freeagentofferTextbox.TabIndex = 1;
    this.freeagentyearsLabel.AutoSize = true;
    this.freeagentyearsLabel.ForeColor = Color.White;
    this.freeagentyearsLabel.Location = new Point(3, 95);
    this.freeagentyearsLabel.Name = "freeagentyearsLabel";
    this.freeagentyearsLabel.Size = new Size(52, 17);
    this.freeagentyearsLabel.TabIndex = 24;
    this.freeagentyearsLabel.Text = "Years :";
    this.freeagentyearsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
    this.freeagentyearsCombo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    this.freeagentyearsCombo.Items.AddRange(new object[7] {"1", "2", "3", "4", "5", "6", "7"});
    this.freeagentyearsCombo.Location = new Point(129, 61);
    this.freeagentyearsCombo.Name = "freeagentyearsCombo";
    this.freeagentyearsCombo.Size = new Size(44, 25);
    this.freeagentyearsCombo.TabIndex = 0;
    this.freeagentOfferLabel.AutoSize = true;
    this.freeagentOfferLabel.ForeColor = Color.White;
    this.freeagentOfferLabel.Location = new Point(3, 65);
    this.freeagentOfferLabel.Name = "freeagentOfferLabel";
    this.freeagentOfferLabel.Size = new Size(101, 17);
    this.freeagentOfferLabel.TabIndex = 22;
    this.freeagentOfferLabel.Text = "Offer(per Year) :";
    this.freeagentposLabel.BackColor = Color.White;
    this.freeagentposLabel.BorderStyle = BorderStyle.FixedSingle;
    this.freeagentposLabel.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
    this.freeagentposLabel.ForeColor = Color.Black;
    this.freeagentposLabel.Location = new Point(8, 8);
    this.freeagentposLabel.Name = "freeagentposLabel";
    this.freeagentposLabel.Size = new Size(392, 16);
    this.freeagentposLabel.TabIndex = 16;
    this.freeagentposLabel.Text = "New Contract Bid";
    this.panel1.BackColor = Color.Transparent;
    this.panel1.BorderStyle = BorderStyle.FixedSingle;
    this.panel1.Controls.Add((Control)this.opentosign);
    this.panel1.Controls.Add((Control)this.spent);
    this.panel1.Controls.Add((Control)this.tsal);
    this.panel1.Controls.Add((Control)this.cap);
    this.panel1.Controls.Add((Control)this.label3);
    this.panel1.Location = new Point(525, 8);
    this.panel1.Name = "panel1";
    this.panel1.Size = new Size(417, 143);
    this.panel1.TabIndex = 26;
    this.opentosign.AutoSize = true;
    this.opentosign.ForeColor = Color.White;
    this.opentosign.Location = new Point(5, 113);
    this.opentosign.Name = "opentosign";
    this.opentosign.Size = new Size(52, 17);
    this.opentosign.TabIndex = 25;
    this.opentosign.Text = "Years :";
    this.spent.AutoSize = true;
    this.spent.ForeColor = Color.White;
    this.spent.Location = new Point(5, 87);
    this.spent.Name = "spent";
    this.spent.Size = new Size(52, 17);
    this.spent.TabIndex = 24;
    this.spent.Text = "Years :";
    this.tsal.AutoSize = true;
    this.tsal.ForeColor = Color.White;
    this.tsal.Location = new Point(5, 61);
    this.tsal.Name = "tsal";
    this.tsal.Size = new Size(101, 17);
    this.tsal.TabIndex = 22;
    this.tsal.Text = "Offer(per Year) :";
    this.cap.AutoSize = true;
    this.cap.ForeColor = Color.White;
    this.cap.Location = new Point(5, 35);
    this.cap.Name = "cap";
    this.cap.Size = new Size(95, 17);
    this.cap.TabIndex = 21;
    this.cap.Text = "Free Agent(s)";
    this.label3.BackColor = Color.White;
    this.label3.BorderStyle = BorderStyle.FixedSingle;
    this.label3.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
    this.label3.ForeColor = Color.Black;
    this.label3.Location = new Point(8, 8);
    this.label3.Name = "label3";
    this.label3.Size = new Size(392, 16);
    this.label3.TabIndex = 16;
    this.label3.Text = "Your staff";
    this.label1.BackColor = Color.White;
    this.label1.BorderStyle = BorderStyle.FixedSingle;
    this.label1.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
    this.label1.ForeColor = Color.Black;
    this.label1.Location = new Point(3, 314);
    this.label1.Name = "label1";
    this.label1.Size = new Size(948, 16);
    this.label1.TabIndex = 27;
    this.label1.Text = "Available Players";
    this.panel2.BackColor = Color.Gainsboro;
    this.panel2.BorderStyle = BorderStyle.FixedSingle;
    this.panel2.Controls.Add((Control)this.freeagentsGridView);
    this.panel2.Location = new Point(8, 333);
    this.panel2.Name = "panel2";
    this.panel2.Size = new Size(943, 238);
    this.panel2.TabIndex = 45;
    this.freeagentsGridView.AllowUserToAddRows = false;
    this.freeagentsGridView.AllowUserToDeleteRows = false;
    this.freeagentsGridView.AllowUserToOrderColumns = true;
    this.freeagentsGridView.AllowUserToResizeRows = false;
    this.freeagentsGridView.AutoGenerateColumns = false;
    this.freeagentsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
    gridViewCellStyle1.BackColor = SystemColors.Control;
    gridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    gridViewCellStyle1.ForeColor = SystemColors.ControlText;
    this.freeagentsGridView.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
    this.freeagentsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.freeagentsGridView.Columns.AddRange((DataGridViewColumn) this.PlayerID, (DataGridViewColumn) this.playerName, (DataGridViewColumn) this.Position, (DataGridViewColumn) this.age, (DataGridViewColumn) this.overall, (DataGridViewColumn) this.speed, (DataGridViewColumn) this.agility, (DataGridViewColumn) this.strength, (DataGridViewColumn) this.hands, (DataGridViewColumn) this.tackling, (DataGridViewColumn) this.coverage, (DataGridViewColumn) this.passing, (DataGridViewColumn) this.elusiveness, (DataGridViewColumn) this.kicking, (DataGridViewColumn) this.blocking, (DataGridViewColumn) this.ratingColumn1, (DataGridViewColumn) this.ratingColumn2, (DataGridViewColumn) this.ratingColumn3);
    this.freeagentsGridView.DataSource = this.freeagentBindingSource;
    gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
    gridViewCellStyle2.BackColor = Color.White;
    gridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    gridViewCellStyle2.ForeColor = Color.Black;
    gridViewCellStyle2.SelectionBackColor = Color.NavajoWhite;
    gridViewCellStyle2.SelectionForeColor = Color.Black;
    gridViewCellStyle2.WrapMode = DataGridViewTriState.False;
    this.freeagentsGridView.SetDefaultCellStyle(gridViewCellStyle2);
    this.freeagentsGridView.Dock = DockStyle.Fill;
    this.freeagentsGridView.SetIsFlagged(false);
    this.freeagentsGridView.Location = new Point(0, 0);
    this.freeagentsGridView.SetSelectedTeam((Team)null);
    this.freeagentsGridView.Name = "datagridview";
    this.freeagentsGridView.ReadOnly = true;
    gridViewCellStyle3.BackColor = SystemColors.Control;
    gridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    gridViewCellStyle3.ForeColor = SystemColors.ControlText;
    this.freeagentsGridView.RowHeadersDefaultCellStyle = gridViewCellStyle3;
    this.freeagentsGridView.RowHeadersVisible = false;
    gridViewCellStyle4.BackColor = Color.White;
    gridViewCellStyle4.ForeColor = Color.Black;
    gridViewCellStyle4.SelectionBackColor = Color.NavajoWhite;
    gridViewCellStyle4.SelectionForeColor = Color.Black;
    this.freeagentsGridView.SetRowsDefaultCellStyle(gridViewCellStyle4);
    this.freeagentsGridView.RowTemplate.Height = 24;
    this.freeagentsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
    this.freeagentsGridView.Size = new Size(941, 236);
    this.freeagentsGridView.TabIndex = 23;
    this.freeagentsGridView.CellContentClick += new DataGridViewCellEventHandler(this.mainDataGridView_CellContentClick);
    this.freeagentsGridView.SelectionChanged += new EventHandler(this.mainDataGridView_SelectionChanged);
    this.PlayerID.DataPropertyName = "PlayerID";
    this.PlayerID.HeaderText = "PlayerID";
    this.PlayerID.Name = "PlayerID";
    this.PlayerID.ReadOnly = true;
    this.PlayerID.Visible = false;
    this.playerName.DataPropertyName = "FullName";
    this.playerName.FillWeight = 88.87221f;
    this.playerName.HeaderText = "Name";
    this.playerName.HighlightColor = Color.Blue;
    this.playerName.MinimumWidth = 100;
    this.playerName.Name = "PlayerName";
    this.playerName.ReadOnly = true;
    this.playerName.Resizable = DataGridViewTriState.True;
    this.playerName.SortMode = DataGridViewColumnSortMode.Automatic;
    this.playerName.ToolTipText = "Name";
    this.playerName.IsTrackingVisited = false;
    this.Position.DataPropertyName = "Position";
    this.Position.FillWeight = 48.25648f;
    this.Position.HeaderText = "Pos";
    this.Position.Name = "Pos";
    this.Position.ReadOnly = true;
    this.age.DataPropertyName = "Age";
    this.age.FillWeight = 48.25648f;
    this.age.HeaderText = "Age";
    this.age.Name = "Age";
    this.age.ReadOnly = true;
    this.overall.DataPropertyName = "PlayerRating";
    this.overall.FillWeight = 54.29873f;
    this.overall.HeaderText = "Ov";
    this.overall.Name = "Overall";
    this.overall.ReadOnly = true;
    this.overall.ToolTipText = "Overall";
    this.speed.DataPropertyName = "Speed";
    this.speed.FillWeight = 48.25648f;
    this.speed.HeaderText = "Spd";
    this.speed.Name = "Speed";
    this.speed.ReadOnly = true;
    this.speed.ToolTipText = "Speed";
    this.agility.DataPropertyName = "Agility";
    this.agility.FillWeight = 48.25648f;
    this.agility.HeaderText = "Agi";
    this.agility.Name = "Agility";
    this.agility.ReadOnly = true;
    this.agility.ToolTipText = "Agility";
    this.strength.DataPropertyName = "Strength";
    this.strength.FillWeight = 48.25648f;
    this.strength.HeaderText = "Str";
    this.strength.Name = "Strength";
    this.strength.ReadOnly = true;
    this.strength.ToolTipText = "Strength";
    this.hands.DataPropertyName = "Hands";
    this.hands.FillWeight = 48.25648f;
    this.hands.HeaderText = "Hnd";
    this.hands.Name = "Hands";
    this.hands.ReadOnly = true;
    this.hands.ToolTipText = "Hands";
    this.tackling.DataPropertyName = "Tackling";
    this.tackling.FillWeight = 48.25648f;
    this.tackling.HeaderText = "Tck";
    this.tackling.Name = "Tackling";
    this.tackling.ReadOnly = true;
    this.tackling.ToolTipText = "Tackling";
    this.coverage.DataPropertyName = "Coverage";
    this.coverage.FillWeight = 48.25648f;
    this.coverage.HeaderText = "Cov";
    this.coverage.Name = "Coverage";
    this.coverage.ReadOnly = true;
    this.coverage.ToolTipText = "Coverage";
    this.passing.DataPropertyName = "Passing";
    this.passing.FillWeight = 48.25648f;
    this.passing.HeaderText = "Pas";
    this.passing.Name = "Passing";
    this.passing.ReadOnly = true;
    this.passing.ToolTipText = "Passing";
    this.elusiveness.DataPropertyName = "Elusiveness";
    this.elusiveness.FillWeight = 48.25648f;
    this.elusiveness.HeaderText = "Ela";
    this.elusiveness.Name = "Elusiveness";
    this.elusiveness.ReadOnly = true;
    this.elusiveness.ToolTipText = "Elusiveness";
    this.kicking.DataPropertyName = "Kicking";
    this.kicking.FillWeight = 48.25648f;
    this.kicking.HeaderText = "Kic";
    this.kicking.Name = "Kicking";
    this.kicking.ReadOnly = true;
    this.kicking.ToolTipText = "Kicking";
    this.blocking.DataPropertyName = "Blocking";
    this.blocking.FillWeight = 48.25648f;
    this.blocking.HeaderText = "Blo";
    this.blocking.Name = "Blocking";
    this.blocking.ReadOnly = true;
    this.blocking.ToolTipText = "Blocking";
    this.ratingColumn1.DataPropertyName = StringTable.efe(805506554);
    this.ratingColumn1.FillWeight = 48.25648f;
    this.ratingColumn1.HeaderText = StringTable.efe(805506538);
    this.ratingColumn1.Name = StringTable.efe(805506554);
    this.ratingColumn1.ReadOnly = true;
    this.ratingColumn1.ToolTipText = StringTable.efe(805506554);
    this.ratingColumn2.DataPropertyName = StringTable.efe(805506533);
    this.ratingColumn2.FillWeight = 48.25648f;
    this.ratingColumn2.HeaderText = StringTable.efe(805506518);
    this.ratingColumn2.Name = StringTable.efe(805506533);
    this.ratingColumn2.ReadOnly = true;
    this.ratingColumn2.ToolTipText = StringTable.efe(805506497);
    this.ratingColumn3.DataPropertyName = StringTable.efe(805506357);
    this.ratingColumn3.FillWeight = 48.25648f;
    this.ratingColumn3.HeaderText = StringTable.efe(805506342);
    this.ratingColumn3.Name = StringTable.efe(805506357);
    this.ratingColumn3.ReadOnly = true;
    this.ratingColumn3.ToolTipText = StringTable.efe(805506321);
    this.freeagentBindingSource.DataSource = typeof(Player);
    this.clearButton.BackColor = SystemColors.Control;
    this.clearButton.FlatStyle = FlatStyle.System;
    this.clearButton.Font = new Font("Microsoft Sans Serif", 8.25f);
    this.clearButton.Location = new Point(863, 606);
    this.clearButton.Name = "clrPosButton";
    this.clearButton.Size = new Size(63, 23);
    this.clearButton.TabIndex = 43;
    this.clearButton.Text = "Clear All";
    this.clearButton.UseVisualStyleBackColor = false;
    this.clearButton.Click += new EventHandler(this.clrPosButton_Click);
    this.addPosButton.BackColor = SystemColors.Control;
    this.addPosButton.FlatStyle = FlatStyle.System;
    this.addPosButton.Font = new Font("Microsoft Sans Serif", 8.25f);
    this.addPosButton.Location = new Point(847, 577);
    this.addPosButton.Name = "addPosButton";
    this.addPosButton.Size = new Size(95, 23);
    this.addPosButton.TabIndex = 42;
    this.addPosButton.Text = "Add All";
    this.addPosButton.UseVisualStyleBackColor = false;
    this.addPosButton.Click += new EventHandler(this.addPosButton_Click);
    this.posFilter.CheckOnClick = true;
    this.posFilter.ColumnWidth = 70;
    this.posFilter.FormattingEnabled = true;
    this.posFilter.Location = new Point(238, 583);
    this.posFilter.MultiColumn = true;
    this.posFilter.Name = "checkedListBox1";
    this.posFilter.Size = new Size(595, 38);
    this.posFilter.TabIndex = 41;
    this.posFilter.SelectedIndexChanged += new EventHandler(this.checkedListBox1_SelectedIndexChanged);
    this.resetLimitsButton.BackColor = SystemColors.Control;
    this.resetLimitsButton.FlatStyle = FlatStyle.System;
    this.resetLimitsButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    this.resetLimitsButton.Location = new Point(121, 590);
    this.resetLimitsButton.Name = "resetButton";
    this.resetLimitsButton.Size = new Size(107, 24);
    this.resetLimitsButton.TabIndex = 47;
    this.resetLimitsButton.Text = "Reset";
    this.resetLimitsButton.UseVisualStyleBackColor = false;
    this.resetLimitsButton.Click += new EventHandler(this.resetLimitsButton_Click);
    this.rangesButton.BackColor = SystemColors.Control;
    this.rangesButton.FlatStyle = FlatStyle.System;
    this.rangesButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    this.rangesButton.Location = new Point(12, 590);
    this.rangesButton.Name = "resetButton";
    this.rangesButton.Size = new Size(107, 24);
    this.rangesButton.TabIndex = 46;
    this.rangesButton.Text = "View";
    this.rangesButton.UseVisualStyleBackColor = false;
    this.rangesButton.Click += new EventHandler(this.rangesButton_Click);
    this.BackColor = SystemColors.Control;
    this.BackgroundImage = (Image)ImageResources.FormBackgroundImage();
    this.BackgroundImageLayout = ImageLayout.Center;
    this.ClientSize = new Size(954, 634);
    this.Controls.Add((Control)this.resetLimitsButton);
    this.Controls.Add((Control)this.rangesButton);
    this.Controls.Add((Control)this.clearButton);
    this.Controls.Add((Control)this.panel2);
    this.Controls.Add((Control)this.addPosButton);
    this.Controls.Add((Control)this.label1);
    this.Controls.Add((Control)this.posFilter);
    this.Controls.Add((Control)this.panel1);
    this.Controls.Add((Control)this.freeAgentPanel);
    this.Controls.Add((Control)this.contractbidPanel);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.MaximizeBox = false;
    this.MaximumSize = new Size(1024, 768);
    this.MinimizeBox = false;
    this.Name = "ContractBidForm";
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.Text = "Contract Bids";
    this.contractbidPanel.ResumeLayout(false);
    this.freeAgentPanel.ResumeLayout(false);
    this.freeAgentPanel.PerformLayout();
    this.panel1.ResumeLayout(false);
    this.panel1.PerformLayout();
    this.panel2.ResumeLayout(false);
    ((ISupportInitialize)this.freeagentsGridView).EndInit();
    ((ISupportInitialize)this.freeagentBindingSource).EndInit();
    this.ResumeLayout(false);
}
/// <summary>
/// Validates the entry in a fixed order: selected row, years, numeric amount, player still a free
/// agent, then the salary rules. On success it updates the team's existing bid for the player or
/// adds a new one, then calls `setBids` to refresh the list.
/// </summary>
private void cbAccept_Click(object sender, EventArgs e){
    double num;
    if (this.freeagentsGridView.SelectedRows.Count <= 0)
    {
        MessageBox.Show("Please Select Player From Grid");
        return;
    }
    if (this.freeagentyearsCombo.SelectedIndex < 0)
    {
        MessageBox.Show("Please Select Years");
        return;
    }
    // Combo items are the strings "1" to "7", so `years` is 1 to 7 here.
    int years = Convert.ToInt32(this.freeagentyearsCombo.SelectedItem);
    // `double.TryParse` reads the text with the current culture's number format. Anything it
    // rejects stops the submit with a message.
    if (!double.TryParse(this.freeagentofferTextbox.Text, out num))
    {
        MessageBox.Show("Please Enter Valid Amount");
        return;
    }
    bool flag = false;
    // Cell 0 is the hidden PlayerID column bound to `Player.PlayerID`.
    object obj = this.freeagentsGridView.SelectedRows[0].Cells[0].Value;
    if (obj is DBNull || obj == null || obj.ToString().Equals("playerID",StringComparison.OrdinalIgnoreCase))
    return;
    int playerId = int.Parse(obj.ToString());
    // The ID must still match a current free agent. Otherwise the click does nothing, without a
    // message.
    Player YPlayer = Enumerable.FirstOrDefault<Player>((IEnumerable<Player>) SessionState.CurrentLeague.GetFreeAgents(), (Func<Player, bool>) (p => p.PlayerID == playerId));
    if (YPlayer == null)
        return;
    // An offer is rejected for cap room only if it exceeds both the room left and the player's
    // minimum salary. Example: cap 100, team salary 98 (room 2), minimum 3. An offer of 3 passes
    // this check, while 4 is rejected.
    if (num > SessionState.CurrentLeague.GetSalaryCap() - this.team.TeamSalary && num > SessionState.CurrentLeague.GetMinSalaryForPlayer(YPlayer))
    {
        int num1 = (int) MessageBox.Show("Not Enough Cap Room");
    }
    else if (num > SessionState.CurrentLeague.GetMaxSalary() || num < SessionState.CurrentLeague.GetMinSalaryForPlayer(YPlayer))
    {
        // Reached when the offer is above the league maximum or below this player's minimum. The
        // message shows both bounds.
        int num1 = (int) MessageBox.Show(string.Format("Salary Should Be Between {0} and {1} Because These Are The Avgs For This Player Rating And/Or Top Player At Your Position", GameDataUtilities.FormatNumber(SessionState.CurrentLeague.GetMinSalaryForPlayer(YPlayer)), GameDataUtilities.FormatNumber(SessionState.CurrentLeague.GetMaxSalary())));
    }
    else if (GameDataUtilities.IsApproximately(num, SessionState.CurrentLeague.GetMinSalaryForPlayer(YPlayer)) && years > 1)
    {
        // An offer approximately equal to the player's minimum, as judged by `IsApproximately`, is
        // limited to a one-year term.
        int num1 = (int) MessageBox.Show("Players On A Rookie Contract Can Only Sign For One Year");
    }
    else if (years <= 0)
    {
        int num1 = (int) MessageBox.Show("Minimum Salary Is 1 Year");
    }
    else
    {
        // Updates only the first existing bid for this player. Clearing `Processed` marks it as
        // not yet evaluated again, and `break` stops after one match.
        foreach (ContractBid YContractBid in Enumerable.Where<ContractBid>((IEnumerable<ContractBid>) this.team.ContractBids, (Func<ContractBid, bool>) (cb => cb.PlayerID == playerId)))
        {
            YContractBid.Offer = num;
            YContractBid.Years = years;
            YContractBid.Processed = false;
            flag = true;
            break;
        }
        // No existing bid was found, so a new one is appended to the team's list.
        if (!flag)
        {
            ContractBid YContractBid = new ContractBid(this.team.TeamID, YPlayer.PlayerID, years, num);
            YContractBid.Processed = false;
            this.team.ContractBids.Add(YContractBid);
        }
        this.setBids();
    }
}
/// <summary>
/// Clears the offer inputs only. The bid list is left untouched.
/// </summary>
private void cbDecline_Click(object sender, EventArgs e)
{
    this.freeagentyearsCombo.SelectedItem = null;
    this.freeagentofferTextbox.Text = string.Empty;
}
/// <summary>
/// Walks the team's bids from the end and removes the last one whose `PlayerID` matches the
/// selected bid. Going backwards means the removal cannot shift entries not yet visited. Any
/// earlier bid for the same player stays.
/// </summary>
private void removebtn_Click(object sender, EventArgs e)
{
    if (this.myBids.SelectedItem == null)
    {
        int num = (int) MessageBox.Show("Please Select Bid From Your Bids Grid");
    }
    else
    {
        ContractBid selectedItem = (ContractBid) this.myBids.SelectedItem;
        for (int index = this.team.ContractBids.Count - 1; index >= 0; --index)
        {
            ContractBid contractBid = this.team.ContractBids[index];
            if (contractBid.PlayerID == selectedItem.PlayerID)
            {
                this.team.ContractBids.Remove(contractBid);
                break;
            }
        }
        this.setBids();
    }
}
/// <summary>
/// Clears the static `Player.EvaluationPosition`, which is shared by all players, on every call.
/// With nothing checked, it returns before rebinding, so the grid keeps whatever it showed last.
/// Otherwise it rebinds the grid to the league's players at the checked positions.
/// </summary>
private void ApplyPosFilter()
{
    Player.EvaluationPosition = new Enums.Position?();
    if (this.posFilter.CheckedItems.Count == 0)
    {
        return;
    }
    // Items were added as `Enums.Position.ToString()` names, so `choose_enum` turns each checked
    // string back into its enum value.
    List<Enums.Position> list = Enumerable.Select<string, Enums.Position>((IEnumerable<string>) this.posFilter.CheckedItems.Cast<string>(), new Func<string, Enums.Position>(ContractBidForm.choose_enum)).ToList<Enums.Position>();
    this.freeagentBindingSource.DataSource = SessionState.CurrentLeague.GetPlayersByPosition(list);
    this.freeagentBindingSource.ResetBindings(false);
}
/// <summary>
/// Rebuilds the filter list with every position checked, then refilters the grid.
/// </summary>
private void addPosButton_Click(object sender, EventArgs e){
    this.posFilter.Items.Clear();
    foreach(Enums.Position item in GameDataUtilities.AllPositions){
        this.posFilter.Items.Add(item.ToString(), true);
    }
    this.ApplyPosFilter();
}
/// <summary>
/// Opens the player detail dialog only for clicks on link-column data cells. The dialog receives
/// the clicked ID plus all IDs from column 0, in row order.
/// </summary>
private void mainDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e){
    if (!this.CheckLinkClicked(e))
    {
        return;
    }
    object obj = this.freeagentsGridView.Rows[e.RowIndex].Cells[0].Value;
    // Skips rows whose ID cell holds `DBNull` or the literal header text.
    if (obj is DBNull || obj.ToString().Equals("playerID"))
        return;
    int playerId = int.Parse(obj.ToString());
    List<int> allPlayerIds = this.freeagentsGridView.GetRowValuesAsInts(0);
    PlayerDetailForm detailForm = new PlayerDetailForm(playerId, allPlayerIds);
    detailForm.ShowDialog((IWin32Window)this);
    detailForm.Dispose();
}
/// <summary>
/// A `RowIndex` of -1 is the column header, so header clicks on the link column return false.
/// </summary>
private bool CheckLinkClicked(DataGridViewCellEventArgs e)
{
    if (this.freeagentsGridView.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1)
    {
        return true;
    }
    return false;
}
/// <summary>
/// Unchecks every position. Because nothing is checked afterwards, `ApplyPosFilter` returns early
/// and the grid keeps its previous rows.
/// </summary>
private void clrPosButton_Click(object sender, EventArgs e){
    this.posFilter.Items.Clear();
    foreach(Enums.Position item in GameDataUtilities.AllPositions){
        this.posFilter.Items.Add(item.ToString(), false);
    }
    this.ApplyPosFilter();
}
/// <summary>
/// Refilters on every selection change in the position list.
/// </summary>
private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
{
    this.ApplyPosFilter();
}
/// <summary>
/// The range dialog is modal, so refiltering after it closes picks up any limits it changed.
/// </summary>
private void rangesButton_Click(object sender, EventArgs e){
    RangeSettingsForm rangeSettingsForm = new RangeSettingsForm();
    rangeSettingsForm.ShowDialog((IWin32Window)this);
    rangeSettingsForm.Dispose();
    this.ApplyPosFilter();
}
/// <summary>
/// Restores the default rating limits, then refilters so the grid uses them.
/// </summary>
private void resetLimitsButton_Click(object sender, EventArgs e){
    GameDataUtilities.ResetDefaultRatingLimits();
    this.ApplyPosFilter();
}
/// <summary>
/// Builds report text and shows it in an HTML viewer. The text is the league report, then one line
/// per offensive and defensive position comparing the team's count with the draft target, then the
/// league report header.
/// </summary>
private void viewButton_Click(object sender, EventArgs e){
    string text = SessionState.CurrentLeague.BuildReportText(false, Enums.HtmlFormat.Internal);
    text += "###  Are you sure you want to reset all bids? This will take more refreshes, most early, but will give a completely random order. ###\nYou've have used your bids:\n";
    foreach (Enums.Position YPosition in Enumerable.Concat<Enums.Position>((IEnumerable<Enums.Position>) GameDataUtilities.OffensivePositions, (IEnumerable<Enums.Position>) GameDataUtilities.DefensivePositions))
    {
        // Example: 1 player at a position with a target of 2 gives "X=1/2 But more needed first
        // round". At or above the target, the suffix is omitted.
        if (this.team.GetPlayersByPosition(YPosition).Count < Draft.TargetPositionCountPerTeam(YPosition))
            text += string.Format("{0}={1}/{2} But more needed first round\n", YPosition.ToString(), this.team.GetPlayersByPosition(YPosition).Count, Draft.TargetPositionCountPerTeam(YPosition));
        else
            text += string.Format("{0}={1}/{2}\n", YPosition.ToString(), this.team.GetPlayersByPosition(YPosition).Count, Draft.TargetPositionCountPerTeam(YPosition));
    }
    text += "Your Needs For This Offseason Are :\n";
    text += League.BuildReportHeader(Enums.HtmlFormat.Internal);
    HtmlViewerDialog viewer = new HtmlViewerDialog("Warning!", text);
    viewer.ShowDialog((IWin32Window)this);
    viewer.Dispose();
}
/// <summary>
/// When a free agent is selected, puts its expected low and high salary into `label6`. The two
/// values go into the format string's two placeholders.
/// </summary>
private void mainDataGridView_SelectionChanged(object sender, EventArgs e)
{
    if (this.freeagentsGridView.SelectedRows.Count > 0)
    {
        object obj = this.freeagentsGridView.SelectedRows[0].Cells[0].Value;
        if (obj is DBNull || obj == null || obj.ToString().Equals("playerID", StringComparison.OrdinalIgnoreCase))
            return;
        int playerId = int.Parse(obj.ToString());
        Player YPlayer = Enumerable.FirstOrDefault<Player>((IEnumerable<Player>) SessionState.CurrentLeague.GetFreeAgents(), (Func<Player, bool>) (p => p.PlayerID == playerId));
        if (YPlayer == null)
            return;
        this.label6.Text = string.Format(StringTable.efe(805537017), GameDataUtilities.FormatNumber(YPlayer.ExpectedSalaryLow), GameDataUtilities.FormatNumber(YPlayer.ExpectedSalaryHigh));
    }
}
/// <summary>
/// Compares this team's processed bid for the selected player with the strongest bid from all
/// teams, and shows one message chosen by how far ahead the leader is.
/// </summary>
private void resetButton_Click(object sender, EventArgs e){
    if (this.myBids.SelectedItem == null)
    {
        MessageBox.Show(StringTable.efe(805536988));
        return;
    }
    ContractBid selectedBid = (ContractBid) this.myBids.SelectedItem;
    ContractBid ownBid = Enumerable.FirstOrDefault<ContractBid>((IEnumerable<ContractBid>) this.team.ContractBids, (Func<ContractBid, bool>) (cb => cb.PlayerID == selectedBid.PlayerID));
    if (ownBid == null)
        return;
    if (!ownBid.Processed)
    {
        MessageBox.Show(StringTable.efe(805536820));
        return;
    }
    // Gathers bids from every league team, including this one, so the ranking covers all offers.
    List<ContractBid> allBids = new List<ContractBid>();
    foreach (Team otherTeam in SessionState.CurrentLeague.GetTeams())
    {
        allBids.AddRange((IEnumerable<ContractBid>) otherTeam.ContractBids);
    }
    IEnumerable<ContractBid> playerBids = Enumerable.Where<ContractBid>((IEnumerable<ContractBid>) allBids, (Func<ContractBid, bool>) (cb => cb.PlayerID == selectedBid.PlayerID));
    // Ranks by `BidValue`, while the thresholds below compare `Offer`. `OrderByDescending` is
    // stable, so on equal values the bid from the earlier team in `GetTeams` order is chosen.
    ContractBid topBid = Enumerable.FirstOrDefault<ContractBid>(Enumerable.OrderByDescending<ContractBid, double>(playerBids, new Func<ContractBid, double>(ContractBidForm.GetBidValue)));
    if (topBid == null)
        return;
    if (topBid.TeamID == this.team.TeamID)
    {
        MessageBox.Show(StringTable.efe(805536886));
        return;
    }
    // Thresholds go from widest to narrowest, so exactly one message shows. Example: own offer
    // 100, leader offer 130. That is not above 150 but is above 125, so the second message
    // appears. A leader whose offer is not above 100 reaches the last message.
    if (topBid.Offer > ownBid.Offer * 1.5)
    {
        MessageBox.Show(string.Format(StringTable.efe(805537721), topBid.Team.Mascot));
        return;
    }
    if (topBid.Offer > ownBid.Offer * 1.25)
    {
        MessageBox.Show(string.Format(StringTable.efe(805537737), topBid.Team.Mascot));
        return;
    }
    if (topBid.Offer > ownBid.Offer * 1.1)
    {
        MessageBox.Show(string.Format(StringTable.efe(805537466), topBid.Team.Mascot));
        return;
    }
    if (topBid.Offer > ownBid.Offer)
    {
        MessageBox.Show(string.Format(StringTable.efe(805537323), topBid.Team.Mascot));
        return;
    }
    MessageBox.Show(string.Format(StringTable.efe(805537356), topBid.Team.Mascot));
}
/// <summary>
/// `Enum.Parse` is case-sensitive here and throws `ArgumentException` for a name that is not a
/// position.
/// </summary>
private static Enums.Position choose_enum(string val)
{
    return (Enums.Position) Enum.Parse(typeof (Enums.Position), val);
}
/// <summary>
/// Sort key used by `resetButton_Click` to rank competing bids.
/// </summary>
private static double GetBidValue(ContractBid cb)
{
    return cb.BidValue;
}
}
