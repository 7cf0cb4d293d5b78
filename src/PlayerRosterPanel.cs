/*
 * Shows the league's players in a read-only grid, with a position filter and a toolbar of actions.
 * ShowPlayers fetches the players from SessionState.CurrentLeague and binds either all of them or
 * only those at the chosen position. It runs again after the filter changes and after the range,
 * reset-range and import actions, so the grid reflects what they changed. Clicking a link cell
 * opens a modal detail form for that row's player id. Close casts the hosting form to the main
 * simulator form, so the panel must sit on that form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static PFS.Enums;

public sealed class PlayerRosterPanel : UserControl
{
    private PlayerGridView dataGridView1;
    private BindingSource bindingSourcePlayers;
    private Panel panelTop;
    private Button buttonClose;
    private Splitter splitterTop;
    private DataGridViewTextBoxColumn column1;
    private DataGridViewTextBoxColumn column2;
    private PlayerLinkColumn column3;
    private DataGridViewTextBoxColumn column4;
    private DataGridViewTextBoxColumn column5;
    private DataGridViewTextBoxColumn column6;
    private DataGridViewTextBoxColumn column7;
    private DataGridViewTextBoxColumn column8;
    private DataGridViewTextBoxColumn column9;
    private DataGridViewTextBoxColumn column10;
    private DataGridViewTextBoxColumn column11;
    private DataGridViewTextBoxColumn column12;
    private DataGridViewTextBoxColumn column13;
    private DataGridViewTextBoxColumn column14;
    private DataGridViewTextBoxColumn column15;
    private DataGridViewTextBoxColumn column16;
    private DataGridViewTextBoxColumn column17;
    private DataGridViewTextBoxColumn column18;
    private DataGridViewTextBoxColumn column19;
    private ComboBox comboBoxPosition;
    private Label labelPosition;
    private Button buttonExport;
    private Button buttonRanges;
    private Button buttonResetRanges;
    private Button buttonImport;
    private IContainer components;

    public PlayerRosterPanel()
    {
        InitializeComponent();

        // The "All" entry goes in first so that index 0 means no filter, and every position
        // follows as its ToString text.
        comboBoxPosition.Items.Add(Language.GetString(LanguageString.ALL));
        foreach (Position position in GameDataUtilities.AllPositions)
        {
	        comboBoxPosition.Items.Add(position.ToString());
        }

        comboBoxPosition.SelectedIndex = 0;
        ShowPlayers();
    }

    private void ShowPlayers()
    {
	    // The full list is fetched on every call, so each filter change re-reads the league rather
	    // than narrowing the previous result.
	    PlayerList<PFS.Player> source = SessionState.CurrentLeague.FindPlayers(StringTable.Get(805506228), true);
	    // Index 0, or no selection at all, binds the whole list unchanged.
	    if (comboBoxPosition.SelectedItem == null || comboBoxPosition.SelectedIndex == 0)
	    {
		    bindingSourcePlayers.DataSource = source;
		    return;
	    }

	    PlayerList<PFS.Player> source2 = new PlayerList<PFS.Player>();
	    
	    foreach (PFS.Player plr in source)
	    {
		    // Matching compares text, which works because the combo items were added from the same
		    // Position.ToString values.
		    if (plr.Position.ToString() == comboBoxPosition.SelectedItem.ToString())
		    {
			    source2.Add(plr);
		    }
	    }

	    bindingSourcePlayers.DataSource = source2;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    private void InitializeComponent()
    {
        components = new Container();
        DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
        panelTop = new Panel();
        buttonResetRanges = new Button();
        buttonRanges = new Button();
        buttonExport = new Button();
        labelPosition = new Label();
        comboBoxPosition = new ComboBox();
        splitterTop = new Splitter();
        buttonClose = new Button();
        dataGridView1 = new PlayerGridView(components);
        column1 = new DataGridViewTextBoxColumn();
        column2 = new DataGridViewTextBoxColumn();
        column3 = new PlayerLinkColumn();
        column4 = new DataGridViewTextBoxColumn();
        column5 = new DataGridViewTextBoxColumn();
        column6 = new DataGridViewTextBoxColumn();
        column7 = new DataGridViewTextBoxColumn();
        column8 = new DataGridViewTextBoxColumn();
        column9 = new DataGridViewTextBoxColumn();
        column10 = new DataGridViewTextBoxColumn();
        column11 = new DataGridViewTextBoxColumn();
        column12 = new DataGridViewTextBoxColumn();
        column13 = new DataGridViewTextBoxColumn();
        column14 = new DataGridViewTextBoxColumn();
        column15 = new DataGridViewTextBoxColumn();
        column16 = new DataGridViewTextBoxColumn();
        column17 = new DataGridViewTextBoxColumn();
        column18 = new DataGridViewTextBoxColumn();
        column19 = new DataGridViewTextBoxColumn();
        bindingSourcePlayers = new BindingSource(components);
        buttonImport = new Button();
        panelTop.SuspendLayout();
        ((ISupportInitialize)dataGridView1).BeginInit();
        ((ISupportInitialize)bindingSourcePlayers).BeginInit();
        SuspendLayout();

        panelTop.BackColor = Color.White;
        panelTop.Controls.Add(buttonImport);
        panelTop.Controls.Add(buttonResetRanges);
        panelTop.Controls.Add(buttonRanges);
        panelTop.Controls.Add(buttonExport);
        panelTop.Controls.Add(labelPosition);
        panelTop.Controls.Add(comboBoxPosition);
        panelTop.Controls.Add(splitterTop);
        panelTop.Controls.Add(buttonClose);
        panelTop.Dock = DockStyle.Top;
        panelTop.Location = new Point(0, 0);
        panelTop.Name = StringTable.Get(805503128);
        panelTop.Size = new Size(996, 40);
        panelTop.TabIndex = 20;

        buttonResetRanges.BackColor = SystemColors.Control;
        buttonResetRanges.FlatStyle = FlatStyle.System;
        buttonResetRanges.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        buttonResetRanges.Location = new Point(341, 8);
        buttonResetRanges.Name = StringTable.Get(805503127);
        buttonResetRanges.Size = new Size(109, 26);
        buttonResetRanges.TabIndex = 37;
        buttonResetRanges.Text = StringTable.Get(805503226);
        buttonResetRanges.UseVisualStyleBackColor = false;
        buttonResetRanges.Click += buttonResetRanges_Click;

        buttonRanges.BackColor = SystemColors.Control;
        buttonRanges.FlatStyle = FlatStyle.System;
        buttonRanges.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        buttonRanges.Location = new Point(210, 8);
        buttonRanges.Name = StringTable.Get(805503171);
        buttonRanges.Size = new Size(106, 26);
        buttonRanges.TabIndex = 36;
        buttonRanges.Text = StringTable.Get(805503016);
        buttonRanges.UseVisualStyleBackColor = false;
        buttonRanges.Click += buttonRanges_Click;

        buttonExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonExport.BackColor = SystemColors.Control;
        buttonExport.FlatStyle = FlatStyle.System;
        buttonExport.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        buttonExport.Location = new Point(772, 8);
        buttonExport.Name = StringTable.Get(805503215);
        buttonExport.Size = new Size(138, 26);
        buttonExport.TabIndex = 35;
        buttonExport.Text = StringTable.Get(805503199);
        buttonExport.UseVisualStyleBackColor = false;
        buttonExport.Click += buttonExport_Click;

        labelPosition.AutoSize = true;
        labelPosition.Font = new Font(StringTable.Get(805504744), 8.25f);
        labelPosition.ForeColor = Color.Black;
        labelPosition.Location = new Point(3, 15);
        labelPosition.Name = StringTable.Get(805503004);
        labelPosition.Size = new Size(60, 13);
        labelPosition.TabIndex = 34;
        labelPosition.Text = StringTable.Get(805502987);

        comboBoxPosition.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBoxPosition.Font = new Font(StringTable.Get(805504744), 8.25f);
        comboBoxPosition.FormattingEnabled = true;
        comboBoxPosition.Location = new Point(83, 11);
        comboBoxPosition.Name = StringTable.Get(805503098);
        comboBoxPosition.Size = new Size(121, 21);
        comboBoxPosition.TabIndex = 22;
        comboBoxPosition.SelectedIndexChanged += comboBoxPosition_SelectedIndexChanged;

        splitterTop.BorderStyle = BorderStyle.FixedSingle;
        splitterTop.Dock = DockStyle.Bottom;
        splitterTop.Location = new Point(0, 38);
        splitterTop.Name = StringTable.Get(805503084);
        splitterTop.Size = new Size(996, 2);
        splitterTop.TabIndex = 33;
        splitterTop.TabStop = false;

        buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonClose.BackColor = SystemColors.Control;
        buttonClose.FlatStyle = FlatStyle.System;
        buttonClose.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        buttonClose.Location = new Point(916, 8);
        buttonClose.Name = StringTable.Get(805503068);
        buttonClose.Size = new Size(72, 26);
        buttonClose.TabIndex = 21;
        buttonClose.Text = StringTable.Get(805503050);
        buttonClose.UseVisualStyleBackColor = false;
        buttonClose.Click += buttonClose_Click;

        dataGridView1.AllowUserToAddRows = false;
        dataGridView1.AllowUserToDeleteRows = false;
        dataGridView1.AllowUserToOrderColumns = true;
        dataGridView1.AllowUserToResizeRows = false;
        alternatingRowsCellStyle.BackColor = Color.WhiteSmoke;
        alternatingRowsCellStyle.ForeColor = Color.Black;
        alternatingRowsCellStyle.SelectionBackColor = Color.NavajoWhite;
        alternatingRowsCellStyle.SelectionForeColor = Color.Black;
        dataGridView1.SetAlternatingRowsDefaultCellStyle(alternatingRowsCellStyle);
        dataGridView1.AutoGenerateColumns = false;
        dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        columnHeadersCellStyle.BackColor = SystemColors.Control;
        columnHeadersCellStyle.Font = new Font(StringTable.Get(805504744), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        columnHeadersCellStyle.ForeColor = SystemColors.ControlText;
        dataGridView1.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
        dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridView1.Columns.AddRange(new DataGridViewColumn[]
        {
            column1, column2, column3, column4, column5, column6, column7, column8, column9, column10,
            column11, column12, column13, column14, column15, column16, column17, column18, column19
        });
        dataGridView1.DataSource = bindingSourcePlayers;
        defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = Color.White;
        defaultCellStyle.Font = new Font(StringTable.Get(805504744), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        defaultCellStyle.ForeColor = Color.Black;
        defaultCellStyle.SelectionBackColor = Color.NavajoWhite;
        defaultCellStyle.SelectionForeColor = Color.Black;
        defaultCellStyle.WrapMode = DataGridViewTriState.False;
        dataGridView1.SetDefaultCellStyle(defaultCellStyle);
        dataGridView1.Dock = DockStyle.Fill;
        dataGridView1.SetIsFlagged(false);
        dataGridView1.Location = new Point(0, 40);
        dataGridView1.SetSelectedTeam(null);
        dataGridView1.Name = StringTable.Get(805503046);
        dataGridView1.ReadOnly = true;
        rowHeadersCellStyle.BackColor = SystemColors.Control;
        rowHeadersCellStyle.Font = new Font(StringTable.Get(805504744), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rowHeadersCellStyle.ForeColor = SystemColors.ControlText;
        dataGridView1.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
        dataGridView1.RowHeadersVisible = false;
        rowsCellStyle.BackColor = Color.White;
        rowsCellStyle.ForeColor = Color.Black;
        rowsCellStyle.SelectionBackColor = Color.NavajoWhite;
        rowsCellStyle.SelectionForeColor = Color.Black;
        dataGridView1.SetRowsDefaultCellStyle(rowsCellStyle);
        dataGridView1.RowTemplate.Height = 24;
        dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dataGridView1.Size = new Size(996, 336);
        dataGridView1.TabIndex = 21;
        dataGridView1.CellContentClick += DataGridView1_CellContentClick;

        column1.DataPropertyName = StringTable.Get(805503904);
        column1.HeaderText = StringTable.Get(805503904);
        column1.Name = StringTable.Get(805503904);
        column1.ReadOnly = true;
        column1.Visible = false;

        column2.DataPropertyName = StringTable.Get(805503889);
        column2.HeaderText = StringTable.Get(805504724);
        column2.MinimumWidth = 80;
        column2.Name = StringTable.Get(805503889);
        column2.ReadOnly = true;
        column2.ToolTipText = StringTable.Get(805504724);

        column3.DataPropertyName = StringTable.Get(805503872);
        column3.HeaderText = StringTable.Get(805503984);
        column3.HighlightColor = Color.Blue;
        column3.MinimumWidth = 100;
        column3.Name = StringTable.Get(805503981);
        column3.ReadOnly = true;
        column3.Resizable = DataGridViewTriState.True;
        column3.SortMode = DataGridViewColumnSortMode.Automatic;
        column3.ToolTipText = StringTable.Get(805503984);
        column3.IsTrackingVisited = false;

        column4.DataPropertyName = StringTable.Get(805503941);
        column4.FillWeight = 54.29873f;
        column4.HeaderText = StringTable.Get(805503794);
        column4.Name = StringTable.Get(805503788);
        column4.ReadOnly = true;

        column5.DataPropertyName = StringTable.Get(805503748);
        column5.FillWeight = 54.29873f;
        column5.HeaderText = StringTable.Get(805503748);
        column5.Name = StringTable.Get(805503870);
        column5.ReadOnly = true;

        column6.DataPropertyName = StringTable.Get(805503827);
        column6.FillWeight = 50f;
        column6.HeaderText = StringTable.Get(805503812);
        column6.Name = StringTable.Get(805503827);
        column6.ReadOnly = true;
        column6.ToolTipText = StringTable.Get(805503678);

        column7.DataPropertyName = StringTable.Get(805503653);
        column7.FillWeight = 54.29873f;
        column7.HeaderText = StringTable.Get(805503634);
        column7.Name = StringTable.Get(805503653);
        column7.ReadOnly = true;
        column7.ToolTipText = StringTable.Get(805503653);

        column8.DataPropertyName = StringTable.Get(805503629);
        column8.FillWeight = 54.29873f;
        column8.HeaderText = StringTable.Get(805503739);
        column8.Name = StringTable.Get(805503629);
        column8.ReadOnly = true;
        column8.ToolTipText = StringTable.Get(805503629);

        column9.DataPropertyName = StringTable.Get(805503730);
        column9.FillWeight = 54.29873f;
        column9.HeaderText = StringTable.Get(805503724);
        column9.Name = StringTable.Get(805503730);
        column9.ReadOnly = true;
        column9.ToolTipText = StringTable.Get(805503730);

        column10.DataPropertyName = StringTable.Get(805503719);
        column10.FillWeight = 54.29873f;
        column10.HeaderText = StringTable.Get(805503700);
        column10.Name = StringTable.Get(805503719);
        column10.ReadOnly = true;
        column10.ToolTipText = StringTable.Get(805503719);

        column11.DataPropertyName = StringTable.Get(805503695);
        column11.FillWeight = 54.29873f;
        column11.HeaderText = StringTable.Get(805503547);
        column11.Name = StringTable.Get(805503695);
        column11.ReadOnly = true;
        column11.ToolTipText = StringTable.Get(805503695);

        column12.DataPropertyName = StringTable.Get(805503538);
        column12.FillWeight = 54.29873f;
        column12.HeaderText = StringTable.Get(805503527);
        column12.Name = StringTable.Get(805503538);
        column12.ReadOnly = true;
        column12.ToolTipText = StringTable.Get(805503538);

        column13.DataPropertyName = StringTable.Get(805503518);
        column13.FillWeight = 54.29873f;
        column13.HeaderText = StringTable.Get(805503498);
        column13.Name = StringTable.Get(805503518);
        column13.ReadOnly = true;
        column13.ToolTipText = StringTable.Get(805503518);

        column14.DataPropertyName = StringTable.Get(805503493);
        column14.FillWeight = 54.29873f;
        column14.HeaderText = StringTable.Get(805503607);
        column14.Name = StringTable.Get(805503585);
        column14.ReadOnly = true;
        column14.ToolTipText = StringTable.Get(805503582);

        column15.DataPropertyName = StringTable.Get(805503555);
        column15.FillWeight = 54.29873f;
        column15.HeaderText = StringTable.Get(805506484);
        column15.Name = StringTable.Get(805503555);
        column15.ReadOnly = true;
        column15.ToolTipText = StringTable.Get(805506478);

        column16.DataPropertyName = StringTable.Get(805506450);
        column16.FillWeight = 54.29873f;
        column16.HeaderText = StringTable.Get(805506435);
        column16.Name = StringTable.Get(805506450);
        column16.ReadOnly = true;
        column16.ToolTipText = StringTable.Get(805506450);

        column17.DataPropertyName = StringTable.Get(805506554);
        column17.FillWeight = 54.29873f;
        column17.HeaderText = StringTable.Get(805506538);
        column17.Name = StringTable.Get(805506554);
        column17.ReadOnly = true;
        column17.ToolTipText = StringTable.Get(805506554);

        column18.DataPropertyName = StringTable.Get(805506533);
        column18.FillWeight = 54.29873f;
        column18.HeaderText = StringTable.Get(805506518);
        column18.Name = StringTable.Get(805506533);
        column18.ReadOnly = true;
        column18.ToolTipText = StringTable.Get(805506497);

        column19.DataPropertyName = StringTable.Get(805506357);
        column19.FillWeight = 54.29873f;
        column19.HeaderText = StringTable.Get(805506342);
        column19.Name = StringTable.Get(805506357);
        column19.ReadOnly = true;
        column19.ToolTipText = StringTable.Get(805506321);

        bindingSourcePlayers.DataSource = typeof(PFS.Player);

        buttonImport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonImport.BackColor = SystemColors.Control;
        buttonImport.FlatStyle = FlatStyle.System;
        buttonImport.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        buttonImport.Location = new Point(628, 8);
        buttonImport.Name = StringTable.Get(805506215);
        buttonImport.Size = new Size(138, 26);
        buttonImport.TabIndex = 41;
        buttonImport.Text = StringTable.Get(805506177);
        buttonImport.UseVisualStyleBackColor = false;
        buttonImport.Click += buttonImport_Click;

        Controls.Add(dataGridView1);
        Controls.Add(panelTop);
        DoubleBuffered = true;
        Name = StringTable.Get(805506292);
        Size = new Size(996, 376);
        Load += PlayerRosterPanel_Load;
        panelTop.ResumeLayout(false);
        panelTop.PerformLayout();
        ((ISupportInitialize)dataGridView1).EndInit();
        ((ISupportInitialize)bindingSourcePlayers).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// The cast throws if the panel is hosted on any other form type.
    /// </summary>
    private void buttonClose_Click(object sender, EventArgs e)
    {
        ((PFS.Pro_Football_Simulator)FindForm()).ClearScreen();
    }

    private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (!IsLinkCell(e))
        {
            return;
        }

        // The player id is read from the first column, which is bound to the grid but hidden.
        object plrID = dataGridView1.Rows[e.RowIndex].Cells[0].Value;
        if (plrID is DBNull)
        {
            return;
        }
        // A cell whose value is the literal text "playerId" is ignored, as is a DBNull cell above.
        if (plrID.ToString().Equals("playerId"))
        {
            return;
        }

        // int.Parse throws if the first cell holds text that is not a number.
        int index = int.Parse(plrID.ToString());

        // Besides the clicked id, the detail form also receives the first-column values of all
        // grid rows as ints.
        List<int> comps = dataGridView1.GetRowValuesAsInts(0);

        PlayerDetailForm pEditor = new PlayerDetailForm(index, comps);
        pEditor.ShowDialog(this);
        pEditor.Dispose();
    }

    private bool IsLinkCell(DataGridViewCellEventArgs e)
    {
        // A RowIndex of -1 is the column header, so header clicks never count as a link click.
        return dataGridView1.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1;
    }

    void comboBoxPosition_SelectedIndexChanged(object sender, EventArgs e)
    {
        ShowPlayers();
    }

    void buttonExport_Click(object sender, EventArgs e)
    {
        List<PFS.Player> players = new List<PFS.Player>();
        // The export uses the same unfiltered query as the grid, so the position filter does not
        // limit what gets exported.
        foreach (PFS.Player plr in SessionState.CurrentLeague.FindPlayers(StringTable.Get(805506228), true))
        {
            players.Add(plr);
        }
        GameDataUtilities.ExportPlayersToCsv(players, StringTable.Get(805506266));
        MessageBox.Show("Transferred Players!\nPlease note that players that are not transferred cannot be because they are free agents.");
    }

    void buttonRanges_Click(object sender, EventArgs e)
    {
        RangeSettingsForm rangeSettings = new RangeSettingsForm();
        rangeSettings.ShowDialog(this);
        rangeSettings.Dispose();
        // The grid is reloaded after the dialog closes so any new rating ranges show up.
        ShowPlayers();
    }

    void buttonResetRanges_Click(object sender, EventArgs e)
    {
        GameDataUtilities.ResetDefaultRatingLimits();
        // After the default rating limits are restored, the grid is rebuilt to show them.
        ShowPlayers();
    }

    void buttonImport_Click(object sender, EventArgs e)
    {
        ImportForm importForm = new ImportForm();
        importForm.ShowDialog(this);
        importForm.Dispose();
        ShowPlayers();
    }

    private void PlayerRosterPanel_Load(object sender, EventArgs e)
    {
        // The check runs once, at Load, so the import button does not change if the league's
        // unlock state changes later.
        buttonImport.Visible = SessionState.CurrentLeague.IsUnlocked();
    }
}
