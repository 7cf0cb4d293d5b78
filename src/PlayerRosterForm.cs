/*
 * Shows the players the current league returns for the checked positions and signs a selected free
 * agent to the given team. The constructor checks every position and calls FillPlayers, which
 * parses the checked names back into positions, queries the league and rebinds the grid; each
 * filter button and each selection change ends in that same call. The two signing handlers read
 * the hidden PlayerID of the first selected row, find that player among the free agents, move them
 * onto the team, log messages and then refill.
 */
using PFS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class PlayerRosterForm : DraggableForm
{
	/// <summary>
	/// Positions are added under their enum names because FillPlayers turns each checked item back
	/// into a position with Enum.Parse; the team must be stored before FillPlayers, which clears
	/// its PlayerList.
	/// </summary>
	public PlayerRosterForm(Team team)
	{
		this.InitializeComponent();
		this.team = team;
		foreach (Enums.Position position in GameDataUtilities.AllPositions)
		{
			this.checkedListBoxPosition.Items.Add(position.ToString(), true);
		}
		this.FillPlayers();
	}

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
	/// Only these columns appear, since AutoGenerateColumns is off, and each one binds to a Player
	/// property by DataPropertyName. The handlers read Cells[0], the hidden PlayerID column;
	/// reordering columns changes only display order, not that index. The Click wiring is crossed:
	/// oSButton1 runs oSButton2_Click and oSButton2 runs oSButton1_Click.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
		DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
		this.panel1 = new Panel();
		this.dataGridView1 = new PlayerGridView(this.components);
		this._PlayerID = new DataGridViewTextBoxColumn();
		this.Column1 = new PlayerLinkColumn();
		this.Age = new DataGridViewTextBoxColumn();
		this.PositionOne = new DataGridViewTextBoxColumn();
		this.Number = new DataGridViewTextBoxColumn();
		this.Height = new DataGridViewTextBoxColumn();
		this.Weight = new DataGridViewTextBoxColumn();
		this.Speed = new DataGridViewTextBoxColumn();
		this.Strength = new DataGridViewTextBoxColumn();
		this.Jumping = new DataGridViewTextBoxColumn();
		this.Agility = new DataGridViewTextBoxColumn();
		this.PassRush = new DataGridViewTextBoxColumn();
		this.RushDefense = new DataGridViewTextBoxColumn();
		this.Tackling = new DataGridViewTextBoxColumn();
		this.Blocking = new DataGridViewTextBoxColumn();
		this.Hands = new DataGridViewTextBoxColumn();
		this.Routes = new DataGridViewTextBoxColumn();
		this.Coverage = new DataGridViewTextBoxColumn();
		this.bindingSource1 = new BindingSource(this.components);
		this.lblPosition = new Label();
		this.oSButton1 = new Button();
		this.oSButton2 = new Button();
		this.oSButton3 = new Button();
		this.checkedListBoxPosition = new CheckedListBox();
		this.oSButton4 = new Button();
		this.oSButton5 = new Button();
		this.oSButton6 = new Button();
		this.panel1.SuspendLayout();
		((ISupportInitialize)this.dataGridView1).BeginInit();
		((ISupportInitialize)this.bindingSource1).BeginInit();
		base.SuspendLayout();
		this.panel1.BackColor = Color.Gainsboro;
		this.panel1.BorderStyle = BorderStyle.FixedSingle;
		this.panel1.Controls.Add(this.dataGridView1);
		this.panel1.Location = new Point(8, 56);
		this.panel1.Name = "panel1";
		this.panel1.Size = new Size(767, 278);
		this.panel1.TabIndex = 17;
		this.dataGridView1.AllowUserToAddRows = false;
		this.dataGridView1.AllowUserToDeleteRows = false;
		this.dataGridView1.AllowUserToOrderColumns = true;
		this.dataGridView1.AllowUserToResizeRows = false;
		dataGridViewCellStyle.BackColor = Color.WhiteSmoke;
		this.dataGridView1.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle);
		this.dataGridView1.AutoGenerateColumns = false;
		this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		dataGridViewCellStyle2.BackColor = SystemColors.Control;
		dataGridViewCellStyle2.Font = new Font("宋体", 8.25f);
		dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
		this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
		this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
		{
			this._PlayerID,
			this.Column1,
			this.Age,
			this.PositionOne,
			this.Number,
			this.Height,
			this.Weight,
			this.Speed,
			this.Strength,
			this.Jumping,
			this.Agility,
			this.PassRush,
			this.RushDefense,
			this.Tackling,
			this.Blocking,
			this.Hands,
			this.Routes,
			this.Coverage
		});
		this.dataGridView1.DataSource = this.bindingSource1;
		defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		defaultCellStyle.BackColor = Color.White;
		defaultCellStyle.Font = new Font("宋体", 8.25f);
		defaultCellStyle.ForeColor = Color.Black;
		defaultCellStyle.SelectionBackColor = Color.NavajoWhite;
		defaultCellStyle.SelectionForeColor = Color.Black;
		defaultCellStyle.WrapMode = DataGridViewTriState.False;
		this.dataGridView1.SetDefaultCellStyle(defaultCellStyle);
		this.dataGridView1.Dock = DockStyle.Fill;
		this.dataGridView1.SetIsFlagged(false);
		this.dataGridView1.Location = new Point(0, 0);
		this.dataGridView1.SetSelectedTeam(null);
		this.dataGridView1.Name = "dataGridView1";
		this.dataGridView1.ReadOnly = true;
		dataGridViewCellStyle3.BackColor = SystemColors.Control;
		dataGridViewCellStyle3.Font = new Font("宋体", 8.25f);
		dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
		this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
		this.dataGridView1.RowHeadersVisible = false;
		this.dataGridView1.RowTemplate.Height = 24;
		this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.dataGridView1.Size = new Size(765, 276);
		this.dataGridView1.TabIndex = 0;
		this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
		this._PlayerID.DataPropertyName = "PlayerID";
		this._PlayerID.HeaderText = "PlayerID";
		this._PlayerID.Name = "PlayerID";
		this._PlayerID.ReadOnly = true;
		this._PlayerID.Visible = false;
		this.Column1.DataPropertyName = "FullName";
		this.Column1.FillWeight = 94.10706f;
		this.Column1.HeaderText = "姓名";
		this.Column1.MinimumWidth = 100;
		this.Column1.Name = "Column1";
		this.Column1.ReadOnly = true;
		this.Column1.Resizable = DataGridViewTriState.True;
		this.Column1.SortMode = DataGridViewColumnSortMode.Automatic;
		this.Column1.ToolTipText = "姓名";
		this.Age.DataPropertyName = "Age";
		this.Age.FillWeight = 51.09893f;
		this.Age.HeaderText = "年龄";
		this.Age.Name = "Age";
		this.Age.ReadOnly = true;
		this.PositionOne.DataPropertyName = "Position";
		this.PositionOne.FillWeight = 51.09893f;
		this.PositionOne.HeaderText = "PositionOne";
		this.PositionOne.Name = "PositionOne";
		this.PositionOne.ReadOnly = true;
		this.Number.DataPropertyName = "Number";
		this.Number.FillWeight = 51f;
		this.Number.HeaderText = "号码";
		this.Number.Name = "Number";
		this.Number.ReadOnly = true;
		this.Height.DataPropertyName = "Height";
		this.Height.FillWeight = 51.09893f;
		this.Height.HeaderText = "高度";
		this.Height.Name = "Height";
		this.Height.ReadOnly = true;
		this.Height.ToolTipText = "Height";
		this.Weight.DataPropertyName = "Weight";
		this.Weight.FillWeight = 51.09893f;
		this.Weight.HeaderText = "重量";
		this.Weight.Name = "Weight";
		this.Weight.ReadOnly = true;
		this.Weight.ToolTipText = "Weight";
		this.Speed.DataPropertyName = "Speed";
		this.Speed.FillWeight = 51.09893f;
		this.Speed.HeaderText = "速度";
		this.Speed.Name = "Speed";
		this.Speed.ReadOnly = true;
		this.Speed.ToolTipText = "Speed";
		this.Strength.DataPropertyName = "Strength";
		this.Strength.FillWeight = 51.09893f;
		this.Strength.HeaderText = "力量";
		this.Strength.Name = "Strength";
		this.Strength.ReadOnly = true;
		this.Strength.ToolTipText = "Strength";
		this.Jumping.DataPropertyName = "Jumping";
		this.Jumping.FillWeight = 51.09893f;
		this.Jumping.HeaderText = "跳跃";
		this.Jumping.Name = "Jumping";
		this.Jumping.ReadOnly = true;
		this.Jumping.ToolTipText = "Jumping";
		this.Agility.DataPropertyName = "Agility";
		this.Agility.FillWeight = 51.09893f;
		this.Agility.HeaderText = "敏捷";
		this.Agility.Name = "Agility";
		this.Agility.ReadOnly = true;
		this.Agility.ToolTipText = "Agility";
		this.PassRush.DataPropertyName = "PassRush";
		this.PassRush.FillWeight = 51.09893f;
		this.PassRush.HeaderText = "传球干扰";
		this.PassRush.Name = "PassRush";
		this.PassRush.ReadOnly = true;
		this.PassRush.ToolTipText = "PassRush";
		this.RushDefense.DataPropertyName = "RushDefense";
		this.RushDefense.FillWeight = 51.09893f;
		this.RushDefense.HeaderText = "抗干扰";
		this.RushDefense.Name = "RushDefense";
		this.RushDefense.ReadOnly = true;
		this.RushDefense.ToolTipText = "抗干扰";
		this.Tackling.DataPropertyName = "Tackling";
		this.Tackling.FillWeight = 51.09893f;
		this.Tackling.HeaderText = "锁定";
		this.Tackling.Name = "Tackling";
		this.Tackling.ReadOnly = true;
		this.Tackling.ToolTipText = "锁定";
		this.Blocking.DataPropertyName = "Blocking";
		this.Blocking.FillWeight = 51.09893f;
		this.Blocking.HeaderText = "阻截";
		this.Blocking.Name = "Blocking";
		this.Blocking.ReadOnly = true;
		this.Blocking.ToolTipText = "Blocking";
		this.Hands.DataPropertyName = "Hands";
		this.Hands.FillWeight = 51.09893f;
		this.Hands.HeaderText = "接球";
		this.Hands.Name = "Hands";
		this.Hands.ReadOnly = true;
		this.Hands.ToolTipText = "Hands";
		this.Routes.DataPropertyName = "Routes";
		this.Routes.FillWeight = 51.09893f;
		this.Routes.HeaderText = "路线";
		this.Routes.Name = "Routes";
		this.Routes.ReadOnly = true;
		this.Routes.ToolTipText = "路线";
		this.Coverage.DataPropertyName = "Coverage";
		this.Coverage.FillWeight = 51.09893f;
		this.Coverage.HeaderText = "覆盖";
		this.Coverage.Name = "Coverage";
		this.Coverage.ReadOnly = true;
		this.Coverage.ToolTipText = "覆盖";
		this.bindingSource1.DataSource = typeof(Player);
		this.lblPosition.BackColor = Color.White;
		this.lblPosition.BorderStyle = BorderStyle.FixedSingle;
		this.lblPosition.Font = new Font("宋体", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.lblPosition.ForeColor = Color.Black;
		this.lblPosition.Location = new Point(8, 31);
		this.lblPosition.Name = "lblPosition";
		this.lblPosition.Size = new Size(200, 22);
		this.lblPosition.TabIndex = 16;
		this.lblPosition.Text = "可挑选球员(自由球员、精英球员):";
		this.lblPosition.TextAlign = ContentAlignment.MiddleLeft;
		this.oSButton1.FlatStyle = FlatStyle.System;
		this.oSButton1.Font = new Font("宋体", 8.25f);
		this.oSButton1.Location = new Point(477, 12);
		this.oSButton1.Name = "oSButton1";
		this.oSButton1.Size = new Size(237, 32);
		this.oSButton1.TabIndex = 0;
		this.oSButton1.Text = "加入所挑选球队的首发阵容";
		this.oSButton1.UseVisualStyleBackColor = false;
		this.oSButton1.Click += new EventHandler(this.oSButton2_Click);
		this.oSButton2.FlatStyle = FlatStyle.System;
		this.oSButton2.Font = new Font("宋体", 8.25f);
		this.oSButton2.Location = new Point(720, 12);
		this.oSButton2.Name = "oSButton2";
		this.oSButton2.Size = new Size(222, 32);
		this.oSButton2.TabIndex = 1;
		this.oSButton2.Text = "加入所挑选球队的后备阵容";
		this.oSButton2.UseVisualStyleBackColor = false;
		this.oSButton2.Click += new EventHandler(this.oSButton1_Click);
		this.oSButton3.FlatStyle = FlatStyle.System;
		this.oSButton3.Font = new Font("宋体", 8.25f);
		this.oSButton3.Location = new Point(780, 310);
		this.oSButton3.Name = "oSButton3";
		this.oSButton3.Size = new Size(91, 23);
		this.oSButton3.TabIndex = 3;
		this.oSButton3.Text = "选择球员位置";
		this.oSButton3.UseVisualStyleBackColor = false;
		this.oSButton3.Click += new EventHandler(this.oSButton3_Click);
		this.checkedListBoxPosition.CheckOnClick = true;
		this.checkedListBoxPosition.ColumnWidth = 70;
		this.checkedListBoxPosition.FormattingEnabled = true;
		this.checkedListBoxPosition.Location = new Point(780, 169);
		this.checkedListBoxPosition.MultiColumn = true;
		this.checkedListBoxPosition.Name = "checkedListBox1";
		this.checkedListBoxPosition.Size = new Size(162, 118);
		this.checkedListBoxPosition.TabIndex = 2;
		this.checkedListBoxPosition.SelectedIndexChanged += new EventHandler(this.checkedListBox1_SelectedIndexChanged);
		this.oSButton4.FlatStyle = FlatStyle.System;
		this.oSButton4.Font = new Font("宋体", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.oSButton4.Location = new Point(359, 17);
		this.oSButton4.Name = "oSButton4";
		this.oSButton4.Size = new Size(112, 23);
		this.oSButton4.TabIndex = 45;
		this.oSButton4.Text = "选择所有位置";
		this.oSButton4.UseVisualStyleBackColor = false;
		this.oSButton4.Click += new EventHandler(this.oSButton4_Click);
		this.oSButton5.FlatStyle = FlatStyle.System;
		this.oSButton5.Font = new Font("宋体", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.oSButton5.Location = new Point(239, 17);
		this.oSButton5.Name = "oSButton5";
		this.oSButton5.Size = new Size(114, 23);
		this.oSButton5.TabIndex = 44;
		this.oSButton5.Text = "增加选球标准";
		this.oSButton5.UseVisualStyleBackColor = false;
		this.oSButton5.Click += new EventHandler(this.oSButton5_Click);
		this.oSButton6.FlatStyle = FlatStyle.System;
		this.oSButton6.Font = new Font("宋体", 8.25f);
		this.oSButton6.Location = new Point(877, 310);
		this.oSButton6.Name = "oSButton6";
		this.oSButton6.Size = new Size(65, 23);
		this.oSButton6.TabIndex = 46;
		this.oSButton6.Text = "选择所有";
		this.oSButton6.UseVisualStyleBackColor = false;
		this.oSButton6.Click += new EventHandler(this.oSButton6_Click);
		this.BackColor = SystemColors.Control;
		this.BackgroundImage = ImageResources.FormBackgroundImage();
		this.BackgroundImageLayout = ImageLayout.Center;
		base.ClientSize = new Size(954, 349);
		base.Controls.Add(this.oSButton6);
		base.Controls.Add(this.oSButton4);
		base.Controls.Add(this.oSButton5);
		base.Controls.Add(this.oSButton3);
		base.Controls.Add(this.checkedListBoxPosition);
		base.Controls.Add(this.lblPosition);
		base.Controls.Add(this.oSButton2);
		base.Controls.Add(this.oSButton1);
		base.Controls.Add(this.panel1);
		this.Font = new Font("宋体", 8.25f);
		base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		this.MaximumSize = new Size(1024, 768);
		base.MinimizeBox = false;
		base.Name = "Form自由球员挑选首发阵容";
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = "增加球员首发阵容";
		this.panel1.ResumeLayout(false);
		((ISupportInitialize)this.dataGridView1).EndInit();
		((ISupportInitialize)this.bindingSource1).EndInit();
		base.ResumeLayout(false);
	}

	private void FillPlayers()
	{
		if (this.team.PlayerList != null)
		{
			this.team.PlayerList.Clear();
		}
		Player.EvaluationPosition = null;
		// With nothing checked, the method returns before it touches bindingSource1, so the grid
		// keeps the last list it was bound to.
		if (this.checkedListBoxPosition.CheckedItems.Count == 0)
		{
			return;
		}
		IEnumerable<string> source = from string s in this.checkedListBoxPosition.CheckedItems
		select s;
		// Each checked string came from an enum name, so the parse maps it back; an item that is
		// not a member name would throw here.
		List<Enums.Position> positionList = (from s in source
		select (Enums.Position)Enum.Parse(typeof(Enums.Position), s)).ToList<Enums.Position>();
		this.bindingSource1.DataSource = SessionState.CurrentLeague.GetPlayersByPosition(positionList);
		this.bindingSource1.ResetBindings(false);
	}

	/// <summary>
	/// Signs the selected free agent onto the team's PracticeSquad. It does nothing if the league
	/// is locked, no row is selected, or the PlayerID cell is DBNull, null or equal to the
	/// StringTable entry.
	/// </summary>
	private void oSButton1_Click(object sender, EventArgs e)
	{
		if (SessionState.CurrentLeague.IsUnlocked() && this.dataGridView1.SelectedRows.Count > 0)
		{
			object value = this.dataGridView1.SelectedRows[0].Cells[0].Value;
			if (value is DBNull)
			{
				return;
			}
			if (value == null)
			{
				return;
			}
			if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
			{
				return;
			}
			// For example, a cell holding 42 parses to 42, and the lookup returns the free agent
			// whose PlayerID is 42. If there is none, the method stops before changing anything.
			int playerID = int.Parse(value.ToString());
			Player player = SessionState.CurrentLeague.GetFreeAgents().FirstOrDefault((Player p) => p.PlayerID == playerID);
			if (player == null)
			{
				return;
			}
			// In online franchise mode the contract is reset to a computed salary and a one-year
			// term, with any pending re-sign terms cleared, before the team is assigned. The
			// history message below reads these values, so this step must come first.
			if (SessionState.CurrentLeague.GetUseSalaryEngine())
			{
				player.Resigned = false;
				player.ResignSalary = 0.0;
				player.ResignContractYears = 0;
				player.Salary = SessionState.CurrentLeague.GetMinSalaryForPlayer(player);
				player.ContractYears = 1;
			}
			player.TeamID = this.team.TeamID;
			if (SessionState.CurrentLeague.IsUnlocked())
			{
				SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
			}
			// The player is appended to PracticeSquad and then removed from the free agents, so a
			// repeated click for the same ID fails the lookup above.
			this.team.PracticeSquad.Add(player);
			SessionState.CurrentLeague.GetFreeAgents().Remove(player);
			PFS.Message message = new PFS.Message
			{
				TeamID = this.team.TeamID,
				Type = Enums.MessageType.Transaction,
				Subject = "球员签约",
				Text = string.Format("{0}先生: 您已于今日与本队签订合约:{1}", this.team.TeamName, player.FullNameWithPosition),
				From = "自由球员市场"
			};
			this.team.Messages.Add(message);
			// The salary-engine text reports the salary and the one-year term that were just set;
			// the other text names only the team and the season.
			if (SessionState.CurrentLeague.GetUseSalaryEngine())
			{
				PFS.Message message2 = new PFS.Message
				{
					Type = Enums.MessageType.PlayerHistory,
					Text = string.Format("{0}签下{1},{2}年合约. 今年为该球员的第{3}年新秀球季.", new object[]
					{
						this.team.TeamName,
						player.SalaryDisplay,
						player.ContractYears,
						SessionState.CurrentLeague.GetCurrentSeason()
					})
				};
				player.Messages.Add(message2);
			}
			else
			{
				PFS.Message message3 = new PFS.Message
				{
					Type = Enums.MessageType.PlayerHistory,
					Text = string.Format("{0}签下球员,今年是{1}年的新秀球季.", this.team.TeamName, SessionState.CurrentLeague.GetCurrentSeason())
				};
				player.Messages.Add(message3);
			}
			this.FillPlayers();
		}
	}

	/// <summary>
	/// Signs the selected free agent onto the team's Players list, using the same checks and
	/// contract reset as oSButton1_Click.
	/// </summary>
	private void oSButton2_Click(object sender, EventArgs e)
	{
		if (SessionState.CurrentLeague.IsUnlocked() && this.dataGridView1.SelectedRows.Count > 0)
		{
			object value = this.dataGridView1.SelectedRows[0].Cells[0].Value;
			if (value is DBNull)
			{
				return;
			}
			if (value == null)
			{
				return;
			}
			if (value.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
			{
				return;
			}
			int playerID = int.Parse(value.ToString());
			Player player = SessionState.CurrentLeague.GetFreeAgents().FirstOrDefault((Player p) => p.PlayerID == playerID);
			if (player == null)
			{
				return;
			}
			if (SessionState.CurrentLeague.GetUseSalaryEngine())
			{
				player.Resigned = false;
				player.ResignSalary = 0.0;
				player.ResignContractYears = 0;
				player.Salary = SessionState.CurrentLeague.GetMinSalaryForPlayer(player);
				player.ContractYears = 1;
			}
			player.TeamID = this.team.TeamID;
			if (SessionState.CurrentLeague.IsUnlocked())
			{
				SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
			}
			// The player is added only when no entry with that PlayerID is already present, so
			// this call never creates a second entry for the same ID.
			if (this.team.Players.Count((Player p) => p.PlayerID == player.PlayerID) == 0)
			{
				this.team.Players.Add(player);
			}
			SessionState.CurrentLeague.GetFreeAgents().Remove(player);
			PFS.Message message = new PFS.Message
			{
				TeamID = this.team.TeamID,
				Type = Enums.MessageType.Transaction,
				Subject = "球员签约",
				Text = string.Format("{0}先生: 您已于今日与本队签订合约:{1}", this.team.TeamName, player.FullNameWithPosition),
				From = "自由球员市场"
			};
			this.team.Messages.Add(message);
			if (SessionState.CurrentLeague.GetUseSalaryEngine())
			{
				PFS.Message message2 = new PFS.Message
				{
					Type = Enums.MessageType.PlayerHistory,
					Text = string.Format("{0}签下{1},{2}年合约. 今年为该球员的第{3}年新秀球季.", new object[]
					{
						this.team.TeamName,
						player.SalaryDisplay,
						player.ContractYears,
						SessionState.CurrentLeague.GetCurrentSeason()
					})
				};
				player.Messages.Add(message2);
			}
			else
			{
				PFS.Message message3 = new PFS.Message
				{
					Type = Enums.MessageType.PlayerHistory,
					Text = string.Format("{0}签下球员,今年是{1}年的新秀球季.", this.team.TeamName, SessionState.CurrentLeague.GetCurrentSeason())
				};
				player.Messages.Add(message3);
			}
			this.FillPlayers();
		}
	}

	/// <summary>
	/// Opens the detail dialog for a clicked name link. It passes the clicked ID together with
	/// GetRowValuesAsInts(0), taken from the PlayerID column.
	/// </summary>
	private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		if (this.IsHyperlinkColumn(e))
		{
			object value = this.dataGridView1.Rows[e.RowIndex].Cells[0].Value;
			if (value is DBNull)
			{
				return;
			}
			if (value.ToString().Equals(StringTable.GetString(805506412)))
			{
				return;
			}
			int playerID = int.Parse(value.ToString());
			List<int> columnIndexs = this.dataGridView1.GetRowValuesAsInts(0);
			PlayerDetailForm playerDetailForm = new PlayerDetailForm(playerID, columnIndexs);
			// ShowDialog blocks until the dialog closes, and a modal form is not disposed on
			// close, so it is disposed here.
			playerDetailForm.ShowDialog(this);
			playerDetailForm.Dispose();
		}
	}

	private bool IsHyperlinkColumn(DataGridViewCellEventArgs e)
	{
		// Row index -1 is the header row, and clicks there are ignored.
		return this.dataGridView1.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1;
	}

	private void oSButton3_Click(object sender, EventArgs e)
	{
		this.checkedListBoxPosition.Items.Clear();
		foreach (Enums.Position position in GameDataUtilities.AllPositions)
		{
			this.checkedListBoxPosition.Items.Add(position.ToString(), true);
		}
		this.FillPlayers();
	}

	/// <summary>
	/// With CheckOnClick set, a click both selects and toggles an item, and each selection change
	/// triggers a refill.
	/// </summary>
	private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.FillPlayers();
	}

	private void oSButton5_Click(object sender, EventArgs e)
	{
		// The refill runs after the modal dialog closes, so the query uses whatever settings the
		// dialog changed.
		RangeSettingsForm rangeSettingsForm = new RangeSettingsForm();
		rangeSettingsForm.ShowDialog(this);
		rangeSettingsForm.Dispose();
		this.FillPlayers();
	}

	private void oSButton4_Click(object sender, EventArgs e)
	{
		GameDataUtilities.ResetDefaultRatingLimits();
		this.FillPlayers();
	}

	private void oSButton6_Click(object sender, EventArgs e)
	{
		// Rebuilds the list with every item unchecked, so FillPlayers returns early and the grid
		// keeps its previous rows.
		this.checkedListBoxPosition.Items.Clear();
		foreach (Enums.Position position in GameDataUtilities.AllPositions)
		{
			this.checkedListBoxPosition.Items.Add(position.ToString(), false);
		}
		this.FillPlayers();
	}

	private Panel panel1;
	private PlayerGridView dataGridView1;
	private DataGridViewTextBoxColumn _PlayerID;
	private DataGridViewTextBoxColumn Age;
	private DataGridViewTextBoxColumn Height;
	private DataGridViewTextBoxColumn Weight;
	private DataGridViewTextBoxColumn Speed;
	private DataGridViewTextBoxColumn Strength;
	private DataGridViewTextBoxColumn Jumping;
	private DataGridViewTextBoxColumn Agility;
	private DataGridViewTextBoxColumn PassRush;
	private DataGridViewTextBoxColumn RushDefense;
	private DataGridViewTextBoxColumn Tackling;
	private DataGridViewTextBoxColumn Blocking;
	private DataGridViewTextBoxColumn Hands;
	private DataGridViewTextBoxColumn Routes;
	private DataGridViewTextBoxColumn Coverage;
	private Label lblPosition;
	private Button oSButton1;
	private Button oSButton2;
	private Button oSButton3;
	private BindingSource bindingSource1;
	private CheckedListBox checkedListBoxPosition;
	private PlayerLinkColumn Column1;
	private DataGridViewTextBoxColumn PositionOne;
	private DataGridViewTextBoxColumn Number;
	private Button oSButton4;
	private Button oSButton5;
	private Button oSButton6;
	private IContainer components = null;
	/// <summary>
	/// This is the team that receives signings, and FillPlayers clears its PlayerList on each
	/// refill.
	/// </summary>
	private readonly Team team;
}
