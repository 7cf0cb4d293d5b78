/*
 * Shows league players in a read-only grid with a position filter. The constructor fills the combo
 * box with an "all" entry followed by each position's text, then binds data. RefreshPlayers
 * queries SessionState.CurrentLeague again on every call and rebinds the BindingSource to either
 * the full list or a filtered copy. It runs after a filter change, after the range dialog closes
 * and after a reset. Clicking a link cell opens PlayerDetailForm for that row's id. Export always
 * writes every player and ignores the filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

public sealed class PlayerListControl2 : System.Windows.Forms.UserControl
{
    private PlayerGridView playerGridView;

    private System.Windows.Forms.BindingSource playerBindingSource;

    private System.Windows.Forms.Panel topPanel;

    private System.Windows.Forms.Button closeButton;

    private System.Windows.Forms.Splitter separatorSplitter;

    private System.Windows.Forms.ComboBox positionComboBox;

    private System.Windows.Forms.Label positionLabel;

    private System.Windows.Forms.Button exportButton;

    private System.Windows.Forms.Button resetButton;

    private System.Windows.Forms.Button rangesButton;

    private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;

    private System.Windows.Forms.DataGridViewTextBoxColumn infoColumn;

    private PlayerLinkColumn nameColumn;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn1;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn2;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn3;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn4;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn5;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn6;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn7;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn8;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn9;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn10;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn11;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn12;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn13;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn14;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn15;

    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn16;

    private System.ComponentModel.IContainer components;

    public PlayerListControl2()
    {
        this.InitializeComponent();
        this.positionComboBox.Items.Add(StringTable.efe(805503296));
        foreach (PFS.Enums.Position position in GameDataUtilities.AllPositions)
        {
            this.positionComboBox.Items.Add(position.ToString());
        }
        // Setting the index fires SelectedIndexChanged, which is already wired, and that handler
        // runs RefreshPlayers.
        this.positionComboBox.SelectedIndex = 0;
        this.RefreshPlayers();
    }

    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            System.Windows.Forms.CreateParams createParams = base.CreateParams;
            // 33554432 is WS_EX_COMPOSITED, which paints the control and its children
            // double-buffered to reduce flicker while the grid redraws.
            createParams.ExStyle |= 33554432;
            return createParams;
        }
    }

    private void RefreshPlayers()
    {
        PlayerList<PFS.Player> allPlayers = SessionState.CurrentLeague.FindPlayers(StringTable.efe(805503156), true);
        // Index 0 is the "all" entry added first in the constructor; a null SelectedItem also
        // shows everything.
        if (this.positionComboBox.SelectedItem == null || this.positionComboBox.SelectedIndex == 0)
        {
            this.playerBindingSource.DataSource = allPlayers;
            return;
        }
        PlayerList<PFS.Player> filteredPlayers = new PlayerList<PFS.Player>();
        // Position text is compared with the combo text, which was added via the same ToString, so
        // the two always match for listed positions.
        using (System.Collections.Generic.IEnumerator<PFS.Player> enumerator = System.Linq.Enumerable.Where<PFS.Player>(allPlayers, new System.Func<PFS.Player, bool>(this.MatchesSelectedPosition)).GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                PFS.Player value = enumerator.Current;
                filteredPlayers.Add(value);
            }
        }
        this.playerBindingSource.DataSource = filteredPlayers;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Designer layout. AutoGenerateColumns is off, so only the declared columns appear, bound by
    /// DataPropertyName. The binding source starts with typeof(PFS.Player) so the columns resolve
    /// before any data arrives. Column 0 is the hidden id column that the link-click handler reads.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        this.topPanel = new System.Windows.Forms.Panel();
        this.resetButton = new System.Windows.Forms.Button();
        this.exportButton = new System.Windows.Forms.Button();
        this.rangesButton = new System.Windows.Forms.Button();
        this.positionLabel = new System.Windows.Forms.Label();
        this.positionComboBox = new System.Windows.Forms.ComboBox();
        this.separatorSplitter = new System.Windows.Forms.Splitter();
        this.closeButton = new System.Windows.Forms.Button();
        this.playerGridView = new PlayerGridView(this.components);
        this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.infoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.nameColumn = new PlayerLinkColumn();
        this.valueColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.playerBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.playerGridView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.playerBindingSource).BeginInit();
        this.SuspendLayout();
        this.topPanel.BackColor = System.Drawing.Color.White;
        this.topPanel.Controls.Add(this.resetButton);
        this.topPanel.Controls.Add(this.exportButton);
        this.topPanel.Controls.Add(this.rangesButton);
        this.topPanel.Controls.Add(this.positionLabel);
        this.topPanel.Controls.Add(this.positionComboBox);
        this.topPanel.Controls.Add(this.separatorSplitter);
        this.topPanel.Controls.Add(this.closeButton);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = StringTable.efe(805503128);
        this.topPanel.Size = new System.Drawing.Size(747, 40);
        this.topPanel.TabIndex = 20;
        this.resetButton.BackColor = System.Drawing.SystemColors.Control;
        this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.resetButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        this.resetButton.Location = new System.Drawing.Point(343, 5);
        this.resetButton.Name = StringTable.efe(805503127);
        this.resetButton.Size = new System.Drawing.Size(114, 30);
        this.resetButton.TabIndex = 39;
        this.resetButton.Text = StringTable.efe(805503226);
        this.resetButton.UseVisualStyleBackColor = false;
        this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
        this.exportButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.exportButton.BackColor = System.Drawing.SystemColors.Control;
        this.exportButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.exportButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        this.exportButton.Location = new System.Drawing.Point(527, 5);
        this.exportButton.Name = StringTable.efe(805503215);
        this.exportButton.Size = new System.Drawing.Size(134, 30);
        this.exportButton.TabIndex = 35;
        this.exportButton.Text = StringTable.efe(805503199);
        this.exportButton.UseVisualStyleBackColor = false;
        this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
        this.rangesButton.BackColor = System.Drawing.SystemColors.Control;
        this.rangesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.rangesButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        this.rangesButton.Location = new System.Drawing.Point(226, 5);
        this.rangesButton.Name = StringTable.efe(805503171);
        this.rangesButton.Size = new System.Drawing.Size(111, 30);
        this.rangesButton.TabIndex = 38;
        this.rangesButton.Text = StringTable.efe(805503016);
        this.rangesButton.UseVisualStyleBackColor = false;
        this.rangesButton.Click += new System.EventHandler(this.RangesButton_Click);
        this.positionLabel.AutoSize = true;
        this.positionLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
        this.positionLabel.ForeColor = System.Drawing.Color.Black;
        this.positionLabel.Location = new System.Drawing.Point(3, 12);
        this.positionLabel.Name = StringTable.efe(805503004);
        this.positionLabel.Size = new System.Drawing.Size(60, 13);
        this.positionLabel.TabIndex = 34;
        this.positionLabel.Text = StringTable.efe(805502987);
        this.positionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.positionComboBox.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
        this.positionComboBox.FormattingEnabled = true;
        this.positionComboBox.Location = new System.Drawing.Point(83, 8);
        this.positionComboBox.Name = StringTable.efe(805503098);
        this.positionComboBox.Size = new System.Drawing.Size(137, 21);
        this.positionComboBox.TabIndex = 22;
        this.positionComboBox.SelectedIndexChanged += new System.EventHandler(this.PositionComboBox_SelectedIndexChanged);
        this.separatorSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.separatorSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.separatorSplitter.Location = new System.Drawing.Point(0, 38);
        this.separatorSplitter.Name = StringTable.efe(805503084);
        this.separatorSplitter.Size = new System.Drawing.Size(747, 2);
        this.separatorSplitter.TabIndex = 33;
        this.separatorSplitter.TabStop = false;
        this.closeButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.closeButton.BackColor = System.Drawing.SystemColors.Control;
        this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.closeButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        this.closeButton.Location = new System.Drawing.Point(667, 5);
        this.closeButton.Name = StringTable.efe(805503068);
        this.closeButton.Size = new System.Drawing.Size(72, 30);
        this.closeButton.TabIndex = 21;
        this.closeButton.Text = StringTable.efe(805503050);
        this.closeButton.UseVisualStyleBackColor = false;
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        this.playerGridView.AllowUserToAddRows = false;
        this.playerGridView.AllowUserToDeleteRows = false;
        this.playerGridView.AllowUserToOrderColumns = true;
        this.playerGridView.AllowUserToResizeRows = false;
        dataGridViewCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.Black;
        this.playerGridView.SetAlternatingRowsDefaultCellStyle(dataGridViewCellStyle);
        this.playerGridView.AutoGenerateColumns = false;
        this.playerGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.playerGridView.BackgroundColor = System.Drawing.Color.White;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.efe(805504744), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.playerGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.playerGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.playerGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
        {
            this.idColumn,
            this.infoColumn,
            this.nameColumn,
            this.valueColumn1,
            this.valueColumn2,
            this.valueColumn3,
            this.valueColumn4,
            this.valueColumn5,
            this.valueColumn6,
            this.valueColumn7,
            this.valueColumn8,
            this.valueColumn9,
            this.valueColumn10,
            this.valueColumn11,
            this.valueColumn12,
            this.valueColumn13,
            this.valueColumn14,
            this.valueColumn15,
            this.valueColumn16
        });
        this.playerGridView.DataSource = this.playerBindingSource;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.playerGridView.SetDefaultCellStyle(dataGridViewCellStyle3);
        this.playerGridView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.playerGridView.SetIsFlagged(false);
        this.playerGridView.Location = new System.Drawing.Point(0, 40);
        this.playerGridView.SetSelectedTeam(null);
        this.playerGridView.Name = StringTable.efe(805503046);
        this.playerGridView.ReadOnly = true;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.efe(805504744), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.playerGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.playerGridView.RowHeadersVisible = false;
        defaultCellStyle.BackColor = System.Drawing.Color.White;
        defaultCellStyle.ForeColor = System.Drawing.Color.Black;
        defaultCellStyle.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
        this.playerGridView.SetRowsDefaultCellStyle(defaultCellStyle);
        this.playerGridView.RowTemplate.Height = 24;
        this.playerGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.playerGridView.Size = new System.Drawing.Size(747, 355);
        this.playerGridView.TabIndex = 21;
        this.playerGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PlayerGridView_CellContentClick);
        this.idColumn.DataPropertyName = StringTable.efe(805503904);
        this.idColumn.HeaderText = StringTable.efe(805503904);
        this.idColumn.Name = StringTable.efe(805503904);
        this.idColumn.ReadOnly = true;
        this.idColumn.Visible = false;
        this.infoColumn.DataPropertyName = StringTable.efe(805503889);
        this.infoColumn.HeaderText = StringTable.efe(805504724);
        this.infoColumn.MinimumWidth = 80;
        this.infoColumn.Name = StringTable.efe(805503889);
        this.infoColumn.ReadOnly = true;
        this.infoColumn.ToolTipText = StringTable.efe(805504724);
        this.nameColumn.DataPropertyName = StringTable.efe(805503872);
        this.nameColumn.HeaderText = StringTable.efe(805503984);
        this.nameColumn.HighlightColor = System.Drawing.Color.Blue;
        this.nameColumn.MinimumWidth = 100;
        this.nameColumn.Name = StringTable.efe(805503981);
        this.nameColumn.ReadOnly = true;
        this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.nameColumn.ToolTipText = StringTable.efe(805503984);
        this.nameColumn.IsTrackingVisited = false;
        this.valueColumn1.DataPropertyName = StringTable.efe(805503941);
        this.valueColumn1.FillWeight = 54.29873f;
        this.valueColumn1.HeaderText = StringTable.efe(805503794);
        this.valueColumn1.Name = StringTable.efe(805503788);
        this.valueColumn1.ReadOnly = true;
        this.valueColumn2.DataPropertyName = StringTable.efe(805503748);
        this.valueColumn2.FillWeight = 54.29873f;
        this.valueColumn2.HeaderText = StringTable.efe(805503748);
        this.valueColumn2.Name = StringTable.efe(805503870);
        this.valueColumn2.ReadOnly = true;
        this.valueColumn3.DataPropertyName = StringTable.efe(805503827);
        this.valueColumn3.FillWeight = 50f;
        this.valueColumn3.HeaderText = StringTable.efe(805503812);
        this.valueColumn3.Name = StringTable.efe(805503827);
        this.valueColumn3.ReadOnly = true;
        this.valueColumn3.ToolTipText = StringTable.efe(805503678);
        this.valueColumn4.DataPropertyName = StringTable.efe(805503653);
        this.valueColumn4.FillWeight = 54.29873f;
        this.valueColumn4.HeaderText = StringTable.efe(805503634);
        this.valueColumn4.Name = StringTable.efe(805503653);
        this.valueColumn4.ReadOnly = true;
        this.valueColumn4.ToolTipText = StringTable.efe(805503653);
        this.valueColumn5.DataPropertyName = StringTable.efe(805503629);
        this.valueColumn5.FillWeight = 54.29873f;
        this.valueColumn5.HeaderText = StringTable.efe(805503739);
        this.valueColumn5.Name = StringTable.efe(805503629);
        this.valueColumn5.ReadOnly = true;
        this.valueColumn5.ToolTipText = StringTable.efe(805503629);
        this.valueColumn6.DataPropertyName = StringTable.efe(805503730);
        this.valueColumn6.FillWeight = 54.29873f;
        this.valueColumn6.HeaderText = StringTable.efe(805503724);
        this.valueColumn6.Name = StringTable.efe(805503730);
        this.valueColumn6.ReadOnly = true;
        this.valueColumn6.ToolTipText = StringTable.efe(805503730);
        this.valueColumn7.DataPropertyName = StringTable.efe(805503719);
        this.valueColumn7.FillWeight = 54.29873f;
        this.valueColumn7.HeaderText = StringTable.efe(805503700);
        this.valueColumn7.Name = StringTable.efe(805503719);
        this.valueColumn7.ReadOnly = true;
        this.valueColumn7.ToolTipText = StringTable.efe(805503719);
        this.valueColumn8.DataPropertyName = StringTable.efe(805503695);
        this.valueColumn8.FillWeight = 54.29873f;
        this.valueColumn8.HeaderText = StringTable.efe(805503547);
        this.valueColumn8.Name = StringTable.efe(805503695);
        this.valueColumn8.ReadOnly = true;
        this.valueColumn8.ToolTipText = StringTable.efe(805503695);
        this.valueColumn9.DataPropertyName = StringTable.efe(805503538);
        this.valueColumn9.FillWeight = 54.29873f;
        this.valueColumn9.HeaderText = StringTable.efe(805503527);
        this.valueColumn9.Name = StringTable.efe(805503538);
        this.valueColumn9.ReadOnly = true;
        this.valueColumn9.ToolTipText = StringTable.efe(805503538);
        this.valueColumn10.DataPropertyName = StringTable.efe(805503518);
        this.valueColumn10.FillWeight = 54.29873f;
        this.valueColumn10.HeaderText = StringTable.efe(805503498);
        this.valueColumn10.Name = StringTable.efe(805503518);
        this.valueColumn10.ReadOnly = true;
        this.valueColumn10.ToolTipText = StringTable.efe(805503518);
        this.valueColumn11.DataPropertyName = StringTable.efe(805503493);
        this.valueColumn11.FillWeight = 54.29873f;
        this.valueColumn11.HeaderText = StringTable.efe(805503607);
        this.valueColumn11.Name = StringTable.efe(805503585);
        this.valueColumn11.ReadOnly = true;
        this.valueColumn11.ToolTipText = StringTable.efe(805503582);
        this.valueColumn12.DataPropertyName = StringTable.efe(805503555);
        this.valueColumn12.FillWeight = 54.29873f;
        this.valueColumn12.HeaderText = StringTable.efe(805506484);
        this.valueColumn12.Name = StringTable.efe(805503555);
        this.valueColumn12.ReadOnly = true;
        this.valueColumn12.ToolTipText = StringTable.efe(805506478);
        this.valueColumn13.DataPropertyName = StringTable.efe(805506450);
        this.valueColumn13.FillWeight = 54.29873f;
        this.valueColumn13.HeaderText = StringTable.efe(805506435);
        this.valueColumn13.Name = StringTable.efe(805506450);
        this.valueColumn13.ReadOnly = true;
        this.valueColumn13.ToolTipText = StringTable.efe(805506450);
        this.valueColumn14.DataPropertyName = StringTable.efe(805506554);
        this.valueColumn14.FillWeight = 54.29873f;
        this.valueColumn14.HeaderText = StringTable.efe(805506538);
        this.valueColumn14.Name = StringTable.efe(805506554);
        this.valueColumn14.ReadOnly = true;
        this.valueColumn14.ToolTipText = StringTable.efe(805506554);
        this.valueColumn15.DataPropertyName = StringTable.efe(805506533);
        this.valueColumn15.FillWeight = 54.29873f;
        this.valueColumn15.HeaderText = StringTable.efe(805506518);
        this.valueColumn15.Name = StringTable.efe(805506533);
        this.valueColumn15.ReadOnly = true;
        this.valueColumn15.ToolTipText = StringTable.efe(805506497);
        this.valueColumn16.DataPropertyName = StringTable.efe(805506357);
        this.valueColumn16.FillWeight = 54.29873f;
        this.valueColumn16.HeaderText = StringTable.efe(805506342);
        this.valueColumn16.Name = StringTable.efe(805506357);
        this.valueColumn16.ReadOnly = true;
        this.valueColumn16.ToolTipText = StringTable.efe(805506321);
        this.playerBindingSource.DataSource = typeof(PFS.Player);
        this.Controls.Add(this.playerGridView);
        this.Controls.Add(this.topPanel);
        this.DoubleBuffered = true;
        this.Name = StringTable.efe(805506309);
        this.Size = new System.Drawing.Size(747, 395);
        this.topPanel.ResumeLayout(false);
        this.topPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.playerGridView).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.playerBindingSource).EndInit();
        this.ResumeLayout(false);
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        ((PFS.Pro_Football_Simulator)this.FindForm()).ClearScreen();
    }

    private void PlayerGridView_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        if (!this.IsLinkCell(e))
        {
            return;
        }
        // Cells[0] is by column index, not display order, so it reads the hidden id even after the
        // user reorders columns.
        object value = this.playerGridView.Rows[e.RowIndex].Cells[0].Value;
        if (value is System.DBNull)
        {
            return;
        }
        // Rows whose id equals this StringTable.efe value are ignored.
        if (value.ToString().Equals(StringTable.efe(805506412)))
        {
            return;
        }
        // Throws if the id cell holds non-numeric text.
        int playerId = int.Parse(value.ToString());
        // The id of every row currently in the grid is handed to the detail form along with the
        // clicked id.
        System.Collections.Generic.List<int> idsToCompare = this.playerGridView.GetRowValuesAsInts(0);
        PlayerDetailForm detailForm = new PlayerDetailForm(playerId, idsToCompare);
        // Modal forms are not disposed on close, hence the explicit Dispose after ShowDialog
        // returns.
        detailForm.ShowDialog(this);
        detailForm.Dispose();
    }

    private bool IsLinkCell(System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        // RowIndex -1 is the header row, so header clicks on a link column are ignored.
        return this.playerGridView.Columns[e.ColumnIndex] is System.Windows.Forms.DataGridViewLinkColumn && e.RowIndex != -1;
    }

    private void PositionComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.RefreshPlayers();
    }

    private void ExportButton_Click(object sender, EventArgs e)
    {
        System.Collections.Generic.List<PFS.Player> list = new System.Collections.Generic.List<PFS.Player>();
        // Reads the league again rather than the bound list, so the position filter does not
        // apply.
        foreach (PFS.Player player in SessionState.CurrentLeague.FindPlayers(StringTable.efe(805503156), true))
        {
            list.Add(player);
        }
        GameDataUtilities.ExportPlayersToCsv(list, StringTable.efe(805506404));
        System.Windows.Forms.MessageBox.Show(StringTable.efe(805506380));
    }

    private void RangesButton_Click(object sender, EventArgs e)
    {
        RangeSettingsForm rangeSettingsForm = new RangeSettingsForm();
        rangeSettingsForm.ShowDialog(this);
        rangeSettingsForm.Dispose();
        // Rebinds so that the grid reflects any range changes made in the dialog.
        this.RefreshPlayers();
    }

    private void ResetButton_Click(object sender, EventArgs e)
    {
        GameDataUtilities.ResetDefaultRatingLimits();
        this.RefreshPlayers();
    }

    private bool MatchesSelectedPosition(PFS.Player player)
    {
        // SelectedItem is non-null here, because RefreshPlayers filters only when an item other
        // than index 0 is selected.
        return player.Position.ToString() == this.positionComboBox.SelectedItem.ToString();
    }
}
