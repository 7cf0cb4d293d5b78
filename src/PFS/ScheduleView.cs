/*
 * Lists the games of the league's first schedule in a read-only grid, optionally narrowed to one
 * team and one week. The constructor copies the schedule table into a private DataSet and binds
 * it. It then fills each combo with a placeholder at index 0, followed by teams sorted by City or
 * by weeks 1 to ProcessWeek(). Changing either combo re-binds through MakeGrids, re-enabling the
 * control reloads the copy, and clicking a link cell opens that game's box score in a
 * GameCenterDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

namespace PFS
{
	/// <summary>
	/// League and Team Box Score Reports
	/// </summary>
	public sealed class ScheduleView : UserControl
	{
		System.Windows.Forms.Panel panel1;
		System.Data.DataSet ds;
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cboTeam;
		private System.Windows.Forms.Button cmdNow;
		private PlayerGridView dataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn GameID;
		private System.Windows.Forms.DataGridViewTextBoxColumn Week;
		private System.Windows.Forms.DataGridViewTextBoxColumn linkColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn AwayTeam;
		private System.Windows.Forms.DataGridViewTextBoxColumn HomeTeam;
		private PlayerLinkColumn view;
		private System.Windows.Forms.ComboBox cboWeek;

		public ScheduleView()
		{
			InitializeComponent();
			dataGrid.AutoGenerateColumns = false;

			MakeDataSet();
			// The combos are still empty here (SelectedIndex -1), so this first call binds the
			// whole table.
			MakeGrids();

            cboTeam.Items.Add(StringTable.GetString(805449385));
			foreach (Team t in SessionState.CurrentLeague.GetTeams().OrderBy(p => p.City))
				cboTeam.Items.Add(t);

			// Setting index 0 raises SelectedIndexChanged, which calls MakeGrids again; index 0
			// means no team filter.
			cboTeam.SelectedIndex = 0;
			cboWeek.Items.Add(StringTable.GetString(805479448));
			// Weeks run from 1 through ProcessWeek() inclusive; for 3, the list is the
			// placeholder, 1, 2, 3.
			for(int x=1; x<=SessionState.CurrentLeague.ProcessWeek(); x++)
				cboWeek.Items.Add(x);

			cboWeek.SelectedIndex = 0;
		}

		private void MakeDataSet() 
		{
			// use copy of dataset
			ds = new DataSet();
			// The copy keeps the filtering here away from the league's own table; only table 0 of
			// the built set is used.
			DataTable table = SessionState.CurrentLeague.FindFirstSchedule().BuildScheduleTable().Tables[0].Copy();
			table.TableName = StringTable.GetString(805479432);
			ds.Tables.Add(table);
		}

		private void MakeGrids()
		{
			// A DataView with a RowFilter is used only when a real team or week is picked;
			// otherwise the raw table is bound.
			if(cboTeam.SelectedIndex > 0 || cboWeek.SelectedIndex > 0)
			{
				var v = new DataView();
				v.Table = ds.Tables[StringTable.GetString(805479432)];
			
				string filter = string.Empty;
				if(cboTeam.SelectedIndex != 0) 
					filter = StringTable.GetString(805479545) + ((Team)cboTeam.SelectedItem).TeamID + StringTable.GetString(805479528) + ((Team)cboTeam.SelectedItem).TeamID + StringTable.GetString(805529836);

				if(cboWeek.SelectedIndex != 0) 
				{
					if(cboTeam.SelectedIndex != 0)
						filter += StringTable.GetString(805479516);
					// SelectedItem holds the boxed int added in the constructor, so the cast
					// unboxes it.
					filter += StringTable.GetString(805479496) + (int)cboWeek.SelectedItem;
				}

				v.RowFilter = filter;
				dataGrid.DataSource = v;
			} 
			else
				dataGrid.DataSource = ds.Tables[StringTable.GetString(805479432)];
		}
		
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			GC.SuppressFinalize(this);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdNow = new System.Windows.Forms.Button();
			this.cboWeek = new System.Windows.Forms.ComboBox();
			this.cboTeam = new System.Windows.Forms.ComboBox();
			this.dataGrid = new PlayerGridView(this.components);
			this.GameID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Week = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AwayTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HomeTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.linkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.view = new PlayerLinkColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.cmdNow);
			this.panel1.Controls.Add(this.cboWeek);
			this.panel1.Controls.Add(this.cboTeam);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = StringTable.GetString(805503128);
			this.panel1.Size = new System.Drawing.Size(704, 40);
			this.panel1.TabIndex = 20;
			// 
			// cmdNow
			// 
			this.cmdNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdNow.BackColor = System.Drawing.SystemColors.Control;
			this.cmdNow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdNow.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdNow.Location = new System.Drawing.Point(624, 7);
			this.cmdNow.Name = StringTable.GetString(805503068);
			this.cmdNow.Size = new System.Drawing.Size(72, 27);
			this.cmdNow.TabIndex = 23;
			this.cmdNow.Text = StringTable.GetString(805503050);
			this.cmdNow.UseVisualStyleBackColor = false;
			this.cmdNow.Click += new System.EventHandler(this.LinkLabel1_LinkClicked);
			// 
			// cboWeek
			// 
			this.cboWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboWeek.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8F);
			this.cboWeek.Location = new System.Drawing.Point(250, 8);
			this.cboWeek.Name = StringTable.GetString(805479495);
			this.cboWeek.Size = new System.Drawing.Size(196, 24);
			this.cboWeek.TabIndex = 22;
			this.cboWeek.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// cboTeam
			// 
			this.cboTeam.DisplayMember = StringTable.GetString(805506828);
			this.cboTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTeam.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8F);
			this.cboTeam.Location = new System.Drawing.Point(8, 8);
			this.cboTeam.Name = StringTable.GetString(805510526);
			this.cboTeam.Size = new System.Drawing.Size(236, 24);
			this.cboTeam.TabIndex = 21;
			this.cboTeam.SelectedIndexChanged += new System.EventHandler(this.Cbo_SelectedIndexChanged);
			// 
			// dataGrid
			// 
			this.dataGrid.AllowUserToAddRows = false;
			this.dataGrid.AllowUserToDeleteRows = false;
			this.dataGrid.AllowUserToOrderColumns = true;
			this.dataGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.NavajoWhite;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGrid.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle1);
			this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.GetString(805504744), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GameID,
            this.Week,
            this.AwayTeam,
            this.HomeTeam,
            this.linkColumn,
            this.view});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.GetString(805533792), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.NavajoWhite;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGrid.SetDefaultCellStyle(dataGridViewCellStyle3);
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.SetIsFlagged(false);
			this.dataGrid.Location = new System.Drawing.Point(0, 40);
			this.dataGrid.SetSelectedTeam(null);
			this.dataGrid.Name = StringTable.GetString(805503046);
			this.dataGrid.ReadOnly = true;
			dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.GetString(805504744), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGrid.RowHeadersVisible = false;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.NavajoWhite;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGrid.SetRowsDefaultCellStyle(dataGridViewCellStyle5);
			this.dataGrid.RowTemplate.Height = 24;
			this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGrid.Size = new System.Drawing.Size(704, 336);
			this.dataGrid.TabIndex = 23;
			this.dataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellContentClick);
			// 
			// GameID
			// 
			this.GameID.DataPropertyName = StringTable.GetString(805541668);
			this.GameID.HeaderText = StringTable.GetString(805541668);
			this.GameID.Name = StringTable.GetString(805541668);
			this.GameID.ReadOnly = true;
			this.GameID.Visible = false;
			// 
			// Week
			// 
			this.Week.DataPropertyName = StringTable.GetString(805541644);
			this.Week.HeaderText = StringTable.GetString(805541651);
			this.Week.Name = StringTable.GetString(805480375);
			this.Week.ReadOnly = true;
			// 
			// AwayTeam
			// 
			this.AwayTeam.DataPropertyName = StringTable.GetString(805480357);
			this.AwayTeam.HeaderText = StringTable.GetString(805480357);
			this.AwayTeam.Name = StringTable.GetString(805480350);
			this.AwayTeam.ReadOnly = true;
			this.AwayTeam.Visible = false;
			// 
			// HomeTeam
			// 
			this.HomeTeam.DataPropertyName = StringTable.GetString(805541511);
			this.HomeTeam.HeaderText = StringTable.GetString(805480332);
			this.HomeTeam.Name = StringTable.GetString(805480444);
			this.HomeTeam.ReadOnly = true;
			// 
			// linkColumn
			// 
			this.linkColumn.DataPropertyName = StringTable.GetString(805541620);
			this.linkColumn.HeaderText = StringTable.GetString(805480426);
			this.linkColumn.Name = StringTable.GetString(805480410);
			this.linkColumn.ReadOnly = true;
			// 
			// view
			// 
			this.view.DataPropertyName = StringTable.GetString(805541427);
			this.view.HeaderText = StringTable.GetString(805541427);
			this.view.HighlightColor = System.Drawing.Color.Blue;
			this.view.Name = StringTable.GetString(805480392);
			this.view.ReadOnly = true;
			this.view.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.view.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.view.IsTrackingVisited = false;
			// 
			// ScheduleView
			// 
			this.Controls.Add(this.dataGrid);
			this.Controls.Add(this.panel1);
			this.Name = StringTable.GetString(805480390);
			this.Size = new System.Drawing.Size(704, 376);
			this.EnabledChanged += new System.EventHandler(this.ScheduleView_EnabledChanged);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Events
		private void LinkLabel1_LinkClicked(object sender, System.EventArgs e) 
		{
			((Pro_Football_Simulator)FindForm()).ClearScreen();
		}
		private void Cbo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MakeGrids();
		}
		private void cbo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MakeGrids();
		}
		/// <summary>
		/// Re-copies the schedule each time the control becomes enabled, so changes made to the
		/// league since the last load show up.
		/// </summary>
		private void ScheduleView_EnabledChanged(object sender, System.EventArgs e)
		{
			// refresh the display if being shown
			if(Enabled) 
			{
				MakeDataSet();
				MakeGrids();
			}
		}
		private void DataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (IsTextBoxCell(e))
			{
				// get game id of the clicked row
				object o = dataGrid.Rows[e.RowIndex].Cells[0].Value;
				// Rows without a usable id are ignored: a null, a DBNull or one specific string
				// value.
				if (o == null) return;
				if (o is System.DBNull) return;
				if (o.ToString().Equals(StringTable.GetString(805506412))) return;
				// Cells[0] is the hidden GameID column, addressed by index, so a user reordering
				// the columns does not change which cell is read.
				int id = Int32.Parse(o.ToString());

				// show html box score
				var g = SessionState.CurrentLeague.FindFirstSchedule().GetGames().First(m => (m.GameID == id));
				var b = new GameCenterDialog(g.AwayTeam.Mascot + StringTable.GetString(805506873) + g.HomeTeam.Mascot, g.BoxScoreHTML(HtmlFormat.Internal, true), g);
				// Closing does not dispose a form shown modally, so the dialog is disposed once
				// ShowDialog returns.
				b.ShowDialog(this);
				b.Dispose();
			}
		}
		#endregion
		#region Other methods
		/// <summary>
		/// True only for a DataGridViewLinkColumn, or a subclass of it, on a data row; RowIndex -1
		/// is the header row.
		/// </summary>
		bool IsTextBoxCell(DataGridViewCellEventArgs e)
		{
			if(dataGrid.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1) return true;
			return false;
		}
		#endregion
	}
}
