/*
 * Shows the current league's players in a read-only grid, keeping only those that pass
 * GameDataUtilities.IsPlayerWithinLimits, sorted by DraftPlayerValue(0) from highest to lowest,
 * with an optional position filter. Display rebuilds that list from SessionState.CurrentLeague on
 * each call and rebinds playerBindingSource. The position dropdown, EnabledChanged and each
 * top-panel button handler call Display after doing their own work. Grid clicks read the player id
 * from the hidden first column, then either open a detail dialog or, once the user confirms,
 * remove that player from the league's list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed partial class PlayerGridControl : UserControl {
	private Panel pnlTop;
	private IContainer components;
	private Button btnClose;
	private BindingSource playerBindingSource;
	/// <summary>
	/// Column order matters: index 0 is colId, whose value the click handlers parse as the player
	/// id, and index 1 is colRemove, which the constructor shows or hides.
	/// </summary>
	private PlayerGridView dgvData;
	private Label lblPosition;
	private ComboBox cbPosition;
	private Button btnExport;
	private DataGridViewTextBoxColumn colId;
	private DataGridViewButtonColumn colRemove;
	private PlayerLinkColumn colName;
	private DataGridViewTextBoxColumn colStat01;
	private DataGridViewTextBoxColumn colStat02;
	private DataGridViewTextBoxColumn colStat03;
	private DataGridViewTextBoxColumn colStat04;
	private DataGridViewTextBoxColumn colStat05;
	private DataGridViewTextBoxColumn colStat06;
	private DataGridViewTextBoxColumn colStat07;
	private DataGridViewTextBoxColumn colStat08;
	private DataGridViewTextBoxColumn colStat09;
	private DataGridViewTextBoxColumn colStat10;
	private DataGridViewTextBoxColumn colStat11;
	private DataGridViewTextBoxColumn colStat12;
	private DataGridViewTextBoxColumn colStat13;
	private DataGridViewTextBoxColumn colStat14;
	private DataGridViewTextBoxColumn colStat15;
	private DataGridViewTextBoxColumn colStat16;
	private DataGridViewTextBoxColumn colStat17;
	private DataGridViewTextBoxColumn colStat18;
	private Button btnAutoRelease;
	private Button btnReset;
	private Button btnRange;
	private Splitter splitter;

	public PlayerGridControl() {
		this.InitializeComponent();
		// "All" goes in first so that index 0 means no filter, and the position names follow it.
		this.cbPosition.Items.Add("All");
		foreach (PFS.Enums.Position item in GameDataUtilities.AllPositions) {
			this.cbPosition.Items.Add(item.ToString());
		}

		// The SelectedIndexChanged handler is already wired by this point, so this assignment runs
		// Display once and the next line runs it again.
		this.cbPosition.SelectedIndex = 0;
		this.Display();
		// The remove column and btnAutoRelease are shown only when the league IsUnlocked.
		this.dgvData.Columns[1].Visible = SessionState.CurrentLeague.IsUnlocked();
		this.btnAutoRelease.Visible = SessionState.CurrentLeague.IsUnlocked();
	}

	private void Display() {
		PlayerList<Player> list = new PlayerList<Player>();
		if (SessionState.CurrentLeague.GetEveryPlayer() != null) {
			// EvaluationPosition is cleared before ranking, so each DraftPlayerValue(0) is
			// computed with no position set.
			Player.EvaluationPosition = null;
			IOrderedEnumerable<Player> orderedEnumerable = from a in SessionState.CurrentLeague.GetEveryPlayer()
				where GameDataUtilities.IsPlayerWithinLimits(a)
				orderby a.DraftPlayerValue(0) descending
				select a;

			foreach (Player player in orderedEnumerable) {
				list.Add(player);
			}
		}

		// The filter compares the enum's ToString with the combo text, which matches because the
		// items were added with that same ToString. If the league returns null, an empty list is
		// bound.
		if (this.cbPosition.SelectedItem == null || this.cbPosition.SelectedIndex == 0) {
			this.playerBindingSource.DataSource = list;
			return;
		}

		PlayerList<Player> list2 = new PlayerList<Player>();
		foreach (Player player in list) {
			if (player.Position.ToString() == this.cbPosition.SelectedItem.ToString()) {
				list2.Add(player);
			}
		}

		this.playerBindingSource.DataSource = list2;
	}

	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}

		base.Dispose(disposing);
		GC.SuppressFinalize(this);
	}

	private void InitializeComponent() {
		this.components = new Container();
		DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
		this.pnlTop = new Panel();
		this.btnReset = new Button();
		this.btnAutoRelease = new Button();
		this.btnRange = new Button();
		this.btnExport = new Button();
		this.lblPosition = new Label();
		this.cbPosition = new ComboBox();
		this.splitter = new Splitter();
		this.btnClose = new Button();
		this.dgvData = new PlayerGridView(this.components);
		this.colId = new DataGridViewTextBoxColumn();
		this.colRemove = new DataGridViewButtonColumn();
		this.colName = new PlayerLinkColumn();
		this.colStat01 = new DataGridViewTextBoxColumn();
		this.colStat02 = new DataGridViewTextBoxColumn();
		this.colStat03 = new DataGridViewTextBoxColumn();
		this.colStat04 = new DataGridViewTextBoxColumn();
		this.colStat05 = new DataGridViewTextBoxColumn();
		this.colStat06 = new DataGridViewTextBoxColumn();
		this.colStat07 = new DataGridViewTextBoxColumn();
		this.colStat08 = new DataGridViewTextBoxColumn();
		this.colStat09 = new DataGridViewTextBoxColumn();
		this.colStat10 = new DataGridViewTextBoxColumn();
		this.colStat11 = new DataGridViewTextBoxColumn();
		this.colStat12 = new DataGridViewTextBoxColumn();
		this.colStat13 = new DataGridViewTextBoxColumn();
		this.colStat14 = new DataGridViewTextBoxColumn();
		this.colStat15 = new DataGridViewTextBoxColumn();
		this.colStat16 = new DataGridViewTextBoxColumn();
		this.colStat17 = new DataGridViewTextBoxColumn();
		this.colStat18 = new DataGridViewTextBoxColumn();
		this.playerBindingSource = new BindingSource(this.components);
		this.pnlTop.SuspendLayout();
		((ISupportInitialize)this.dgvData).BeginInit();
		((ISupportInitialize)this.playerBindingSource).BeginInit();
		this.SuspendLayout();

		this.pnlTop.BackColor = Color.White;
		this.pnlTop.Controls.Add(this.btnReset);
		this.pnlTop.Controls.Add(this.btnAutoRelease);
		this.pnlTop.Controls.Add(this.btnRange);
		this.pnlTop.Controls.Add(this.btnExport);
		this.pnlTop.Controls.Add(this.lblPosition);
		this.pnlTop.Controls.Add(this.cbPosition);
		this.pnlTop.Controls.Add(this.splitter);
		this.pnlTop.Controls.Add(this.btnClose);
		this.pnlTop.Dock = DockStyle.Top;
		this.pnlTop.Location = new Point(0, 0);
		this.pnlTop.Name = StringTable.Get(805503128);
		this.pnlTop.Size = new Size(811, 40);
		this.pnlTop.TabIndex = 20;

		this.btnReset.BackColor = SystemColors.Control;
		this.btnReset.FlatStyle = FlatStyle.System;
		this.btnReset.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.btnReset.Location = new Point(322, 8);
		this.btnReset.Name = StringTable.Get(805503127);
		this.btnReset.Size = new Size(111, 27);
		this.btnReset.TabIndex = 39;
		this.btnReset.Text = StringTable.Get(805503226);
		this.btnReset.UseVisualStyleBackColor = false;
		this.btnReset.Click += new EventHandler(this.bNew_Click);

		this.btnAutoRelease.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnAutoRelease.BackColor = SystemColors.Control;
		this.btnAutoRelease.FlatStyle = FlatStyle.System;
		this.btnAutoRelease.Font = new Font(StringTable.Get(805504744), 8.25f);
		this.btnAutoRelease.Location = new Point(466, 8);
		this.btnAutoRelease.Name = StringTable.Get(805530573);
		this.btnAutoRelease.Size = new Size(118, 27);
		this.btnAutoRelease.TabIndex = 23;
		this.btnAutoRelease.Text = StringTable.Get(805506177);
		this.btnAutoRelease.UseVisualStyleBackColor = false;
		this.btnAutoRelease.Click += new EventHandler(this.bLoad_Click);

		this.btnRange.BackColor = SystemColors.Control;
		this.btnRange.FlatStyle = FlatStyle.System;
		this.btnRange.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.btnRange.Location = new Point(210, 8);
		this.btnRange.Name = StringTable.Get(805503171);
		this.btnRange.Size = new Size(106, 27);
		this.btnRange.TabIndex = 38;
		this.btnRange.Text = StringTable.Get(805503016);
		this.btnRange.UseVisualStyleBackColor = false;
		this.btnRange.Click += new EventHandler(this.bSave_Click);

		this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnExport.BackColor = SystemColors.Control;
		this.btnExport.FlatStyle = FlatStyle.System;
		this.btnExport.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.btnExport.Location = new Point(590, 8);
		this.btnExport.Name = StringTable.Get(805503215);
		this.btnExport.Size = new Size(140, 27);
		this.btnExport.TabIndex = 36;
		this.btnExport.Text = StringTable.Get(805503199);
		this.btnExport.UseVisualStyleBackColor = false;
		this.btnExport.Click += new EventHandler(this.DoAutoRelease);

		this.lblPosition.AutoSize = true;
		this.lblPosition.Font = new Font(StringTable.Get(805504744), 8.25f);
		this.lblPosition.ForeColor = Color.Black;
		this.lblPosition.Location = new Point(3, 13);
		this.lblPosition.Name = StringTable.Get(805503004);
		this.lblPosition.Size = new Size(74, 17);
		this.lblPosition.TabIndex = 36;
		this.lblPosition.Text = StringTable.Get(805502987);

		this.cbPosition.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbPosition.Font = new Font(StringTable.Get(805504744), 8.25f);
		this.cbPosition.FormattingEnabled = true;
		this.cbPosition.Location = new Point(83, 9);
		this.cbPosition.Name = StringTable.Get(805503098);
		this.cbPosition.Size = new Size(121, 25);
		this.cbPosition.TabIndex = 35;
		this.cbPosition.SelectedIndexChanged += new EventHandler(this.AnyFilter_SelectedIndexChanged);

		this.splitter.BorderStyle = BorderStyle.FixedSingle;
		this.splitter.Dock = DockStyle.Bottom;
		this.splitter.Location = new Point(0, 38);
		this.splitter.Name = StringTable.Get(805503084);
		this.splitter.Size = new Size(811, 2);
		this.splitter.TabIndex = 33;
		this.splitter.TabStop = false;

		this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnClose.BackColor = SystemColors.Control;
		this.btnClose.FlatStyle = FlatStyle.System;
		this.btnClose.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.btnClose.Location = new Point(736, 8);
		this.btnClose.Name = StringTable.Get(805503068);
		this.btnClose.Size = new Size(72, 27);
		this.btnClose.TabIndex = 21;
		this.btnClose.Text = StringTable.Get(805503050);
		this.btnClose.UseVisualStyleBackColor = false;
		this.btnClose.Click += new EventHandler(this.Display);

		this.dgvData.AllowUserToAddRows = false;
		this.dgvData.AllowUserToDeleteRows = false;
		this.dgvData.AllowUserToOrderColumns = true;
		this.dgvData.AllowUserToResizeRows = false;
		alternatingStyle.BackColor = Color.WhiteSmoke;
		this.dgvData.SetAlternatingRowsDefaultCellStyle(alternatingStyle);
		this.dgvData.AutoGenerateColumns = false;
		this.dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		columnHeaderStyle.BackColor = SystemColors.Control;
		columnHeaderStyle.Font = new Font(StringTable.Get(805504744), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		columnHeaderStyle.ForeColor = SystemColors.ControlText;
		this.dgvData.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
		this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dgvData.Columns.AddRange(new DataGridViewColumn[] {
			this.colId, this.colRemove, this.colName, this.colStat01, this.colStat02, this.colStat03, this.colStat04,
			this.colStat05, this.colStat06, this.colStat07, this.colStat08, this.colStat09, this.colStat10, this.colStat11,
			this.colStat12, this.colStat13, this.colStat14, this.colStat15, this.colStat16, this.colStat17, this.colStat18
		});
		this.dgvData.DataSource = this.playerBindingSource;
		defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		defaultStyle.BackColor = Color.White;
		defaultStyle.Font = new Font(StringTable.Get(805504744), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
		defaultStyle.ForeColor = Color.Black;
		defaultStyle.SelectionBackColor = Color.NavajoWhite;
		defaultStyle.SelectionForeColor = Color.Black;
		defaultStyle.WrapMode = DataGridViewTriState.False;
		this.dgvData.SetDefaultCellStyle(defaultStyle);
		this.dgvData.Dock = DockStyle.Fill;
		this.dgvData.SetIsFlagged(false);
		this.dgvData.Location = new Point(0, 40);
		this.dgvData.SetSelectedTeam(null);
		this.dgvData.Name = StringTable.Get(805503046);
		this.dgvData.ReadOnly = true;
		rowHeaderStyle.BackColor = SystemColors.Control;
		rowHeaderStyle.Font = new Font(StringTable.Get(805504744), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		rowHeaderStyle.ForeColor = SystemColors.ControlText;
		this.dgvData.RowHeadersDefaultCellStyle = rowHeaderStyle;
		this.dgvData.RowHeadersVisible = false;
		this.dgvData.RowTemplate.Height = 24;
		this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.dgvData.Size = new Size(811, 375);
		this.dgvData.TabIndex = 22;
		this.dgvData.CellContentClick += new DataGridViewCellEventHandler(this.Display);

		this.colId.DataPropertyName = StringTable.Get(805503904);
		this.colId.HeaderText = StringTable.Get(805503904);
		this.colId.Name = StringTable.Get(805503904);
		this.colId.ReadOnly = true;
		this.colId.Visible = false;

		this.colRemove.FillWeight = 1f;
		this.colRemove.HeaderText = string.Empty;
		this.colRemove.MinimumWidth = 35;
		this.colRemove.Name = StringTable.Get(805536717);
		this.colRemove.ReadOnly = true;
		this.colRemove.Text = StringTable.Get(805532991);
		this.colRemove.ToolTipText = StringTable.Get(805532983);
		this.colRemove.UseColumnTextForButtonValue = true;

		this.colName.DataPropertyName = StringTable.Get(805503872);
		this.colName.FillWeight = 102.1049f;
		this.colName.HeaderText = StringTable.Get(805503984);
		this.colName.MinimumWidth = 100;
		this.colName.Name = StringTable.Get(805503981);
		this.colName.ReadOnly = true;
		this.colName.Resizable = DataGridViewTriState.True;
		this.colName.SortMode = DataGridViewColumnSortMode.Automatic;
		this.colName.ToolTipText = StringTable.Get(805503984);

		this.colStat01.DataPropertyName = StringTable.Get(805503941);
		this.colStat01.FillWeight = 55.44167f;
		this.colStat01.HeaderText = StringTable.Get(805503794);
		this.colStat01.Name = StringTable.Get(805503788);
		this.colStat01.ReadOnly = true;

		this.colStat02.DataPropertyName = StringTable.Get(805503748);
		this.colStat02.FillWeight = 55.44167f;
		this.colStat02.HeaderText = StringTable.Get(805503748);
		this.colStat02.Name = StringTable.Get(805503870);
		this.colStat02.ReadOnly = true;

		this.colStat03.DataPropertyName = StringTable.Get(805503827);
		this.colStat03.FillWeight = 50.50332f;
		this.colStat03.HeaderText = StringTable.Get(805503812);
		this.colStat03.Name = StringTable.Get(805503827);
		this.colStat03.ReadOnly = true;
		this.colStat03.ToolTipText = StringTable.Get(805503678);

		this.colStat04.DataPropertyName = StringTable.Get(805503653);
		this.colStat04.FillWeight = 55.44167f;
		this.colStat04.HeaderText = StringTable.Get(805503634);
		this.colStat04.Name = StringTable.Get(805503653);
		this.colStat04.ReadOnly = true;
		this.colStat04.ToolTipText = StringTable.Get(805503653);

		this.colStat05.DataPropertyName = StringTable.Get(805503629);
		this.colStat05.FillWeight = 55.44167f;
		this.colStat05.HeaderText = StringTable.Get(805503739);
		this.colStat05.Name = StringTable.Get(805503629);
		this.colStat05.ReadOnly = true;
		this.colStat05.ToolTipText = StringTable.Get(805503629);

		this.colStat06.DataPropertyName = StringTable.Get(805503730);
		this.colStat06.FillWeight = 55.44167f;
		this.colStat06.HeaderText = StringTable.Get(805503724);
		this.colStat06.Name = StringTable.Get(805503730);
		this.colStat06.ReadOnly = true;
		this.colStat06.ToolTipText = StringTable.Get(805503730);

		this.colStat07.DataPropertyName = StringTable.Get(805503719);
		this.colStat07.FillWeight = 55.44167f;
		this.colStat07.HeaderText = StringTable.Get(805503700);
		this.colStat07.Name = StringTable.Get(805503719);
		this.colStat07.ReadOnly = true;
		this.colStat07.ToolTipText = StringTable.Get(805503719);

		this.colStat08.DataPropertyName = StringTable.Get(805503695);
		this.colStat08.FillWeight = 55.44167f;
		this.colStat08.HeaderText = StringTable.Get(805503547);
		this.colStat08.Name = StringTable.Get(805503695);
		this.colStat08.ReadOnly = true;
		this.colStat08.ToolTipText = StringTable.Get(805503695);

		this.colStat09.DataPropertyName = StringTable.Get(805503538);
		this.colStat09.FillWeight = 55.44167f;
		this.colStat09.HeaderText = StringTable.Get(805503527);
		this.colStat09.Name = StringTable.Get(805503538);
		this.colStat09.ReadOnly = true;
		this.colStat09.ToolTipText = StringTable.Get(805503538);

		this.colStat10.DataPropertyName = StringTable.Get(805503518);
		this.colStat10.FillWeight = 55.44167f;
		this.colStat10.HeaderText = StringTable.Get(805503498);
		this.colStat10.Name = StringTable.Get(805503518);
		this.colStat10.ReadOnly = true;
		this.colStat10.ToolTipText = StringTable.Get(805503518);

		this.colStat11.DataPropertyName = StringTable.Get(805503493);
		this.colStat11.FillWeight = 55.44167f;
		this.colStat11.HeaderText = StringTable.Get(805503607);
		this.colStat11.Name = StringTable.Get(805503585);
		this.colStat11.ReadOnly = true;
		this.colStat11.ToolTipText = StringTable.Get(805503582);

		this.colStat12.DataPropertyName = StringTable.Get(805503555);
		this.colStat12.FillWeight = 55.44167f;
		this.colStat12.HeaderText = StringTable.Get(805506484);
		this.colStat12.Name = StringTable.Get(805503555);
		this.colStat12.ReadOnly = true;
		this.colStat12.ToolTipText = StringTable.Get(805506478);

		this.colStat13.DataPropertyName = StringTable.Get(805506450);
		this.colStat13.FillWeight = 55.44167f;
		this.colStat13.HeaderText = StringTable.Get(805506435);
		this.colStat13.Name = StringTable.Get(805506450);
		this.colStat13.ReadOnly = true;
		this.colStat13.ToolTipText = StringTable.Get(805506450);

		this.colStat14.DataPropertyName = StringTable.Get(805506554);
		this.colStat14.FillWeight = 55.44167f;
		this.colStat14.HeaderText = StringTable.Get(805506538);
		this.colStat14.Name = StringTable.Get(805506554);
		this.colStat14.ReadOnly = true;
		this.colStat14.ToolTipText = StringTable.Get(805506554);

		this.colStat15.DataPropertyName = StringTable.Get(805506533);
		this.colStat15.FillWeight = 55.44167f;
		this.colStat15.HeaderText = StringTable.Get(805506518);
		this.colStat15.Name = StringTable.Get(805506533);
		this.colStat15.ReadOnly = true;
		this.colStat15.ToolTipText = StringTable.Get(805506497);

		this.colStat16.DataPropertyName = StringTable.Get(805506357);
		this.colStat16.FillWeight = 55.44167f;
		this.colStat16.HeaderText = StringTable.Get(805506342);
		this.colStat16.Name = StringTable.Get(805506357);
		this.colStat16.ReadOnly = true;
		this.colStat16.ToolTipText = StringTable.Get(805506321);

		this.colStat17.DataPropertyName = StringTable.Get(805492604);
		this.colStat17.HeaderText = StringTable.Get(805492580);
		this.colStat17.Name = StringTable.Get(805492604);
		this.colStat17.ReadOnly = true;

		this.colStat18.DataPropertyName = StringTable.Get(805492561);
		this.colStat18.HeaderText = StringTable.Get(805492550);
		this.colStat18.Name = StringTable.Get(805492561);
		this.colStat18.ReadOnly = true;

		this.playerBindingSource.DataSource = typeof(Player);

		this.Controls.Add(this.dgvData);
		this.Controls.Add(this.pnlTop);
		this.Name = StringTable.Get(805492403);
		this.Size = new Size(811, 415);
		this.EnabledChanged += new EventHandler(this.TeamChangeResetForm);
		this.pnlTop.ResumeLayout(false);
		this.pnlTop.PerformLayout();
		((ISupportInitialize)this.dgvData).EndInit();
		((ISupportInitialize)this.playerBindingSource).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Handles btnClose. The cast throws if the host form is any other type.
	/// </summary>
	private void Display(object sender, EventArgs e) {
		((Pro_Football_Simulator)base.FindForm()).ClearScreen();
	}

	/// <summary>
	/// The link-column and button-column checks are separate; a cell in either column skips rows
	/// whose id is DBNull or "DATA ERROR".
	/// </summary>
	private void Display(object sender, DataGridViewCellEventArgs e) {
		if (this.CellDetailClicked(e)) {
			object value = this.dgvData.Rows[e.RowIndex].Cells[0].Value;
			if (value is DBNull) {
				return;
			}

			if (value.ToString().Equals("DATA ERROR")) {
				return;
			}

			int num = int.Parse(value.ToString());
			// The detail dialog receives every id in column 0, in grid order, along with the
			// clicked one.
			List<int> selectedPlayerIds = this.dgvData.GetRowValuesAsInts(0);
			PlayerDetailForm playerDetailForm = new PlayerDetailForm(num, selectedPlayerIds);
			playerDetailForm.ShowDialog(this);
			playerDetailForm.Dispose();
		}

		if (this.IsButtonColumnClicked(e, this.dgvData) && MessageBox.Show("Remove player from the team?", "Confirm Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK) {
			PlayerIdMatcher matcher = new PlayerIdMatcher();
			object value2 = this.dgvData.Rows[e.RowIndex].Cells[0].Value;
			if (value2 is DBNull) {
				return;
			}

			if (value2.ToString().Equals("DATA ERROR", StringComparison.OrdinalIgnoreCase)) {
				return;
			}

			matcher.PlayerId = int.Parse(value2.ToString());
			Player player = SessionState.CurrentLeague.GetEveryPlayer().FirstOrDefault(new Func<Player, bool>(matcher.Matches));
			if (player == null) {
				return;
			}

			// Removing the player changes the league's own list, and Display then rebinds the grid
			// to show it.
			SessionState.CurrentLeague.GetEveryPlayer().Remove(player);
			this.Display();
		}
	}

	private bool IsButtonColumnClicked(DataGridViewCellEventArgs e, PlayerGridView dg) {
		bool result;
		// A RowIndex of -1 means the header was clicked, which is ignored.
		if (dg.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex != -1) {
			result = true;
		} else {
			result = false;
		}

		return result;
	}

	private bool CellDetailClicked(DataGridViewCellEventArgs e) {
		bool result;
		if (this.dgvData.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1) {
			result = true;
		} else {
			result = false;
		}

		return result;
	}

	private void AnyFilter_SelectedIndexChanged(object sender, EventArgs e) {
		this.Display();
	}

	/// <summary>
	/// Exports the same filtered, sorted set that Display builds, but without the position filter.
	/// The message box is shown whether or not any players were found.
	/// </summary>
	private void DoAutoRelease(object sender, EventArgs e) {
		List<Player> list = new List<Player>();
		if (SessionState.CurrentLeague.GetEveryPlayer() != null) {
			Player.EvaluationPosition = null;
			IOrderedEnumerable<Player> orderedEnumerable = from a in SessionState.CurrentLeague.GetEveryPlayer()
				where GameDataUtilities.IsPlayerWithinLimits(a)
				orderby a.DraftPlayerValue(0) descending
				select a;

			list.AddRange(orderedEnumerable);
		}

		GameDataUtilities.ExportPlayersToCsv(list, StringTable.Get(805492371));
		MessageBox.Show("Roster Cuts Finished");
	}

	/// <summary>
	/// Runs when the control is enabled and also when it is disabled.
	/// </summary>
	private void TeamChangeResetForm(object sender, EventArgs e) {
		this.Display();
	}

	/// <summary>
	/// Shows the dialog modally, disposes it, then rebuilds the grid so any change made in the
	/// dialog shows.
	/// </summary>
	private void bLoad_Click(object sender, EventArgs e) {
		FileImportForm importForm = new FileImportForm();
		importForm.ShowDialog(this);
		importForm.Dispose();
		this.Display();
	}

	private void bSave_Click(object sender, EventArgs e) {
		RangeSettingsForm rangeForm = new RangeSettingsForm();
		rangeForm.ShowDialog(this);
		rangeForm.Dispose();
		this.Display();
	}

	private void bNew_Click(object sender, EventArgs e) {
		// Once the limits are back to their defaults, Display filters with the new limits.
		GameDataUtilities.ResetDefaultRatingLimits();
		this.Display();
	}

	private sealed partial class PlayerIdMatcher {
		public int PlayerId;

		/// <summary>
		/// Used as the FirstOrDefault predicate, so only the first player with this id is removed.
		/// </summary>
		public bool Matches(Player a) {
			return a.PlayerID == PlayerId;
		}
	}
}
