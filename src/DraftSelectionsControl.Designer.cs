using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

public sealed partial class DraftSelectionsControl : System.Windows.Forms.UserControl
{

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);

		GC.SuppressFinalize(this);
	}

	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.TopPanel = new System.Windows.Forms.Panel();
		this.SeasonComboBox = new System.Windows.Forms.ComboBox();
		this.TopSplitter = new System.Windows.Forms.Splitter();
		this.RefreshButton = new System.Windows.Forms.Button();
		this.DraftGridView = new PlayerGridView(components);
		this.PlayerIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.SeasonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.RoundColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.PickColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.TeamColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.PlayerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.PositionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.DraftSelectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
		this.TopPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.DraftGridView).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.DraftSelectionBindingSource).BeginInit();
		this.SuspendLayout();
		//
		//TopPanel
		//
		this.TopPanel.BackColor = System.Drawing.Color.White;
		this.TopPanel.Controls.Add(this.SeasonComboBox);
		this.TopPanel.Controls.Add(this.TopSplitter);
		this.TopPanel.Controls.Add(this.RefreshButton);
		this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.TopPanel.Location = new System.Drawing.Point(0, 0);
		this.TopPanel.Name = "TopPanel";
		this.TopPanel.Size = new System.Drawing.Size(504, 40);
		this.TopPanel.TabIndex = 0;
		//
		//SeasonComboBox
		//
		this.SeasonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.SeasonComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		this.SeasonComboBox.Location = new System.Drawing.Point(12, 9);
		this.SeasonComboBox.Name = "SeasonComboBox";
		this.SeasonComboBox.Size = new System.Drawing.Size(152, 24);
		this.SeasonComboBox.TabIndex = 35;
		this.SeasonComboBox.SelectedIndexChanged += new System.EventHandler(this.SeasonComboBox_SelectedIndexChanged);
		//
		//TopSplitter
		//
		this.TopSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.TopSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.TopSplitter.Location = new System.Drawing.Point(0, 38);
		this.TopSplitter.Name = "TopSplitter";
		this.TopSplitter.Size = new System.Drawing.Size(504, 2);
		this.TopSplitter.TabIndex = 34;
		this.TopSplitter.TabStop = false;
		//
		//RefreshButton
		//
		this.RefreshButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
		this.RefreshButton.BackColor = System.Drawing.SystemColors.Control;
		this.RefreshButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.RefreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.RefreshButton.Location = new System.Drawing.Point(424, 8);
		this.RefreshButton.Name = "RefreshButton";
		this.RefreshButton.Size = new System.Drawing.Size(72, 27);
		this.RefreshButton.TabIndex = 22;
		this.RefreshButton.Text = "Refresh";
		this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
		//
		//DraftGridView
		//
		this.DraftGridView.AllowUserToAddRows = false;
		this.DraftGridView.AllowUserToDeleteRows = false;
		this.DraftGridView.AllowUserToOrderColumns = true;
		this.DraftGridView.AllowUserToResizeRows = false;
		this.DraftGridView.AutoGenerateColumns = false;
		this.DraftGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		this.DraftGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

		this.DraftGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.PlayerIdColumn,
			this.SeasonColumn,
			this.RoundColumn,
			this.PickColumn,
			this.TeamColumn,
			this.PlayerNameColumn,
			this.PositionColumn
		});
		this.DraftGridView.DataSource = this.DraftSelectionBindingSource;
		this.DraftGridView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.DraftGridView.SetIsFlagged(false);
		this.DraftGridView.Location = new System.Drawing.Point(0, 40);
		this.DraftGridView.SetSelectedTeam(null);
		this.DraftGridView.Name = "DraftGridView";
		this.DraftGridView.ReadOnly = true;
		this.DraftGridView.RowHeadersVisible = false;
		this.DraftGridView.RowTemplate.Height = 24;
		this.DraftGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.DraftGridView.Size = new System.Drawing.Size(504, 344);
		this.DraftGridView.TabIndex = 24;
		this.DraftGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DraftGridView_CellContentClick);
		//
		//PlayerIdColumn
		//
		this.PlayerIdColumn.DataPropertyName = "PlayerID";
		this.PlayerIdColumn.HeaderText = "PlayerID";
		this.PlayerIdColumn.Name = "PlayerIdColumn";
		this.PlayerIdColumn.ReadOnly = true;
		this.PlayerIdColumn.Visible = false;
		//
		//SeasonColumn
		//
		this.SeasonColumn.DataPropertyName = "Season";
		this.SeasonColumn.FillWeight = 45.57199F;
		this.SeasonColumn.HeaderText = "Season";
		this.SeasonColumn.Name = "SeasonColumn";
		this.SeasonColumn.ReadOnly = true;
		//
		//RoundColumn
		//
		this.RoundColumn.DataPropertyName = "Round";
		this.RoundColumn.FillWeight = 45.57199F;
		this.RoundColumn.HeaderText = "Round";
		this.RoundColumn.Name = "RoundColumn";
		this.RoundColumn.ReadOnly = true;
		//
		//PickColumn
		//
		this.PickColumn.DataPropertyName = "Pick";
		this.PickColumn.FillWeight = 45.57199F;
		this.PickColumn.HeaderText = "Pick";
		this.PickColumn.Name = "PickColumn";
		this.PickColumn.ReadOnly = true;
		//
		//TeamColumn
		//
		this.TeamColumn.DataPropertyName = "Team";
		this.TeamColumn.FillWeight = 63.9436F;
		this.TeamColumn.HeaderText = "Team";
		this.TeamColumn.MinimumWidth = 80;
		this.TeamColumn.Name = "Team";
		this.TeamColumn.ReadOnly = true;
		//
		//PlayerNameColumn
		//
		this.PlayerNameColumn.DataPropertyName = "Player";
		this.PlayerNameColumn.HeaderText = "PlayerName";
		this.PlayerNameColumn.MinimumWidth = 120;
		this.PlayerNameColumn.Name = "PlayerName";
		this.PlayerNameColumn.ReadOnly = true;
		//
		//PositionColumn
		//
		this.PositionColumn.DataPropertyName = "Position";
		this.PositionColumn.FillWeight = 45.57199F;
		this.PositionColumn.HeaderText = "Position1";
		this.PositionColumn.Name = "PositionColumn";
		this.PositionColumn.ReadOnly = true;
		//
		//DraftSelectionBindingSource
		//
		this.DraftSelectionBindingSource.DataSource = typeof(PFS.DraftSelection);
		//
		//DraftSelectionsControl
		//
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(this.DraftGridView);
		this.Controls.Add(this.TopPanel);
		this.Name = "DraftSelectionHistoryUserControl";
		this.Size = new System.Drawing.Size(504, 384);
		this.TopPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.DraftGridView).EndInit();
		((System.ComponentModel.ISupportInitialize)this.DraftSelectionBindingSource).EndInit();
		this.ResumeLayout(false);
	}

	private Panel TopPanel;
	private ComboBox SeasonComboBox;
	private Splitter TopSplitter;
	private Button RefreshButton;
	private PlayerGridView DraftGridView;
	private BindingSource DraftSelectionBindingSource;
	private DataGridViewTextBoxColumn PlayerIdColumn;
	private DataGridViewTextBoxColumn SeasonColumn;
	private DataGridViewTextBoxColumn RoundColumn;
	private DataGridViewTextBoxColumn PickColumn;
	private DataGridViewTextBoxColumn TeamColumn;
	private DataGridViewTextBoxColumn PlayerNameColumn;
	private DataGridViewTextBoxColumn PositionColumn;
}
