/*
 * Shows and edits one team's play-calling strategy. For each of twelve ScenarioType values it
 * keeps an offensive playbook with a RunPassRatio and a defensive playbook with a CoverBlitzRatio,
 * alongside starter, backfield, primary receiver and tempo choices. OnFormLoad calls LoadStrategy,
 * which lists the available playbooks in every combo and then copies the team's stored preferences
 * into the controls. OnSaveClick writes the controls back into those preference objects and team
 * fields and closes the form. OnResetClick wipes the preferences, lets the team rebuild its
 * defaults and reloads. The Team passed to the constructor is the only shared state, and all edits
 * land on it in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

/// <summary>
/// Each situation row pairs a playbook combo with a ratio spinner, and the same
/// control-to-ScenarioType pairing is written out three times: LoadStrategy's selection block, its
/// spinner block and OnSaveClick. Adding or moving a row means changing all three.
/// </summary>
public sealed class StrategyForm : DraggableForm {
	private System.Windows.Forms.Button btnSave;
	private System.ComponentModel.Container components;
	private System.Windows.Forms.Panel pnlDefensiveStrategy;
	private System.Windows.Forms.Label lblDefensiveHeader;
	private System.Windows.Forms.Panel pnlOffensiveStrategy;
	private System.Windows.Forms.NumericUpDown spnDefTrailing;
	private System.Windows.Forms.ComboBox cmbDefTrailing;
	private System.Windows.Forms.NumericUpDown spnDefLeading;
	private System.Windows.Forms.ComboBox cmbDefLeading;
	private System.Windows.Forms.NumericUpDown spnDefTwoMinute;
	private System.Windows.Forms.ComboBox cmbDefTwoMinute;
	private System.Windows.Forms.NumericUpDown spnDefGoalLine;
	private System.Windows.Forms.ComboBox cmbDefGoalLine;
	private System.Windows.Forms.NumericUpDown spnDefThirdShort;
	private System.Windows.Forms.ComboBox cmbDefThirdShort;
	private System.Windows.Forms.NumericUpDown spnDefRedZone;
	private System.Windows.Forms.ComboBox cmbDefRedZone;
	private System.Windows.Forms.NumericUpDown spnDefFourthLong;
	private System.Windows.Forms.ComboBox cmbDefFourthLong;
	private System.Windows.Forms.NumericUpDown spnDefFourthShort;
	private System.Windows.Forms.ComboBox cmbDefFourthShort;
	private System.Windows.Forms.NumericUpDown spnDefThirdLong;
	private System.Windows.Forms.ComboBox cmbDefThirdLong;
	private System.Windows.Forms.NumericUpDown spnDefSecondLong;
	private System.Windows.Forms.ComboBox cmbDefSecondLong;
	private System.Windows.Forms.NumericUpDown spnDefSecondShort;
	private System.Windows.Forms.ComboBox cmbDefSecondShort;
	private System.Windows.Forms.NumericUpDown spnDefFirstDown;
	private System.Windows.Forms.ComboBox cmbDefFirstDown;
	private System.Windows.Forms.NumericUpDown spnOffTrailing;
	private System.Windows.Forms.ComboBox cmbOffTrailing;
	private System.Windows.Forms.Label lblOffTrailing;
	private System.Windows.Forms.NumericUpDown spnOffLeading;
	private System.Windows.Forms.ComboBox cmbOffLeading;
	private System.Windows.Forms.Label lblOffLeading;
	private System.Windows.Forms.NumericUpDown spnOffTwoMinute;
	private System.Windows.Forms.ComboBox cmbOffTwoMinute;
	private System.Windows.Forms.Label lblOffTwoMinute;
	private System.Windows.Forms.NumericUpDown spnOffGoalLine;
	private System.Windows.Forms.ComboBox cmbOffGoalLine;
	private System.Windows.Forms.Label lblOffGoalLine;
	private System.Windows.Forms.NumericUpDown spnOffThirdShort;
	private System.Windows.Forms.ComboBox cmbOffThirdShort;
	private System.Windows.Forms.Label lblOffThirdShort;
	private System.Windows.Forms.NumericUpDown spnOffRedZone;
	private System.Windows.Forms.ComboBox cmbOffRedZone;
	private System.Windows.Forms.Label lblOffRedZone;
	private System.Windows.Forms.NumericUpDown spnOffFourthLong;
	private System.Windows.Forms.ComboBox cmbOffFourthLong;
	private System.Windows.Forms.Label lblOffFourthLong;
	private System.Windows.Forms.NumericUpDown spnOffFourthShort;
	private System.Windows.Forms.ComboBox cmbOffFourthShort;
	private System.Windows.Forms.Label lblOffFourthShort;
	private System.Windows.Forms.NumericUpDown spnOffThirdLong;
	private System.Windows.Forms.ComboBox cmbOffThirdLong;
	private System.Windows.Forms.Label lblOffThirdLong;
	private System.Windows.Forms.NumericUpDown spnOffSecondLong;
	private System.Windows.Forms.ComboBox cmbOffSecondLong;
	private System.Windows.Forms.Label lblOffSecondLong;
	private System.Windows.Forms.NumericUpDown spnOffSecondShort;
	private System.Windows.Forms.ComboBox cmbOffSecondShort;
	private System.Windows.Forms.Label lblOffSecondShort;
	private System.Windows.Forms.NumericUpDown spnOffFirstDown;
	private System.Windows.Forms.ComboBox cmbOffFirstDown;
	private System.Windows.Forms.Label lblOffFirstDown;
	private System.Windows.Forms.Label lblOffensiveHeader;
	private System.Windows.Forms.Label lblDefRatioColumn;
	private System.Windows.Forms.Label lblDefPlaybookColumn;
	private System.Windows.Forms.Label lblDefSituationColumn;
	private System.Windows.Forms.Label lblOffRatioColumn;
	private System.Windows.Forms.Label lblOffPlaybookColumn;
	private System.Windows.Forms.Label lblOffSituationColumn;
	private System.Windows.Forms.Label lblHelp;
	private System.Windows.Forms.Label lblDefTrailing;
	private System.Windows.Forms.Label lblDefLeading;
	private System.Windows.Forms.Label lblDefTwoMinute;
	private System.Windows.Forms.Label lblDefGoalLine;
	private System.Windows.Forms.Label lblDefThirdShort;
	private System.Windows.Forms.Label lblDefRedZone;
	private System.Windows.Forms.Label lblDefFourthLong;
	private System.Windows.Forms.Label lblDefFourthShort;
	private System.Windows.Forms.Label lblDefThirdLong;
	private System.Windows.Forms.Label lblDefSecondLong;
	private System.Windows.Forms.Label lblDefSecondShort;
	private System.Windows.Forms.Label lblDefFirstDown;
	private System.Windows.Forms.Button btnReset;
	private System.Windows.Forms.Label lblBackfield;
	private System.Windows.Forms.Label lblStarter;
	private System.Windows.Forms.ComboBox cmbBackfield;
	private System.Windows.Forms.ComboBox cmbStarter;
	private System.Windows.Forms.Label lblPrimaryReceiver;
	private PairComboBox cmbPrimaryReceiver;
	private System.Windows.Forms.Button btnEditPlaybooks;
	private PairComboBox cmbTempo;
	private System.Windows.Forms.Label lblTempo;
	/// <summary>
	/// The team whose preferences and strategy fields this form reads on load and overwrites on
	/// save.
	/// </summary>
	private readonly Team team;

	/// <summary>
	/// The team is first read in OnFormLoad, so InitializeComponent does not depend on it.
	/// </summary>
	public StrategyForm(Team team)
	{
		InitializeComponent();
		this.team = team;
	}

	protected override CreateParams CreateParams
	{
		get
		{
			// WS_EX_COMPOSITED makes Windows paint the form and all its child controls bottom to
			// top in one double-buffered pass. This cuts flicker when the many controls are drawn
			// over the centred background image.
			CreateParams cp = base.CreateParams;
			cp.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
			return cp;
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Only managed components are released when disposing is true. The finalizer path goes
		// straight to the base class.
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Builds the layout. Two panels each hold twelve rows of label, DropDownList playbook combo
	/// and NumericUpDown, and the top area holds the starter, backfield, primary receiver and tempo
	/// choices. It also wires the Save, Reset and Edit Playbooks clicks and the Load event.
	/// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the spinners and
	/// panels apply their settings once at the end. The spinners keep NumericUpDown's default range
	/// of 0 to 100, so any ratio outside that range must not reach them.
	/// </summary>
	private void InitializeComponent()
	{
		btnSave = new System.Windows.Forms.Button();
		pnlDefensiveStrategy = new System.Windows.Forms.Panel();
		lblDefTrailing = new System.Windows.Forms.Label();
		lblDefRatioColumn = new System.Windows.Forms.Label();
		lblDefLeading = new System.Windows.Forms.Label();
		lblDefPlaybookColumn = new System.Windows.Forms.Label();
		lblDefTwoMinute = new System.Windows.Forms.Label();
		lblDefSituationColumn = new System.Windows.Forms.Label();
		lblDefGoalLine = new System.Windows.Forms.Label();
		spnDefTrailing = new System.Windows.Forms.NumericUpDown();
		lblDefThirdShort = new System.Windows.Forms.Label();
		cmbDefTrailing = new System.Windows.Forms.ComboBox();
		lblDefRedZone = new System.Windows.Forms.Label();
		lblDefensiveHeader = new System.Windows.Forms.Label();
		lblDefFourthLong = new System.Windows.Forms.Label();
		spnDefLeading = new System.Windows.Forms.NumericUpDown();
		lblDefFourthShort = new System.Windows.Forms.Label();
		cmbDefLeading = new System.Windows.Forms.ComboBox();
		lblDefThirdLong = new System.Windows.Forms.Label();
		spnDefTwoMinute = new System.Windows.Forms.NumericUpDown();
		lblDefSecondLong = new System.Windows.Forms.Label();
		cmbDefTwoMinute = new System.Windows.Forms.ComboBox();
		lblDefSecondShort = new System.Windows.Forms.Label();
		spnDefGoalLine = new System.Windows.Forms.NumericUpDown();
		lblDefFirstDown = new System.Windows.Forms.Label();
		cmbDefGoalLine = new System.Windows.Forms.ComboBox();
		spnDefThirdShort = new System.Windows.Forms.NumericUpDown();
		cmbDefThirdShort = new System.Windows.Forms.ComboBox();
		spnDefRedZone = new System.Windows.Forms.NumericUpDown();
		cmbDefRedZone = new System.Windows.Forms.ComboBox();
		spnDefFourthLong = new System.Windows.Forms.NumericUpDown();
		cmbDefFourthLong = new System.Windows.Forms.ComboBox();
		cmbDefFirstDown = new System.Windows.Forms.ComboBox();
		spnDefFourthShort = new System.Windows.Forms.NumericUpDown();
		spnDefFirstDown = new System.Windows.Forms.NumericUpDown();
		cmbDefFourthShort = new System.Windows.Forms.ComboBox();
		cmbDefSecondShort = new System.Windows.Forms.ComboBox();
		spnDefThirdLong = new System.Windows.Forms.NumericUpDown();
		spnDefSecondShort = new System.Windows.Forms.NumericUpDown();
		cmbDefThirdLong = new System.Windows.Forms.ComboBox();
		cmbDefSecondLong = new System.Windows.Forms.ComboBox();
		spnDefSecondLong = new System.Windows.Forms.NumericUpDown();
		pnlOffensiveStrategy = new System.Windows.Forms.Panel();
		lblOffRatioColumn = new System.Windows.Forms.Label();
		lblOffPlaybookColumn = new System.Windows.Forms.Label();
		lblOffSituationColumn = new System.Windows.Forms.Label();
		spnOffTrailing = new System.Windows.Forms.NumericUpDown();
		cmbOffTrailing = new System.Windows.Forms.ComboBox();
		lblOffTrailing = new System.Windows.Forms.Label();
		spnOffLeading = new System.Windows.Forms.NumericUpDown();
		cmbOffLeading = new System.Windows.Forms.ComboBox();
		lblOffLeading = new System.Windows.Forms.Label();
		spnOffTwoMinute = new System.Windows.Forms.NumericUpDown();
		cmbOffTwoMinute = new System.Windows.Forms.ComboBox();
		lblOffTwoMinute = new System.Windows.Forms.Label();
		spnOffGoalLine = new System.Windows.Forms.NumericUpDown();
		cmbOffGoalLine = new System.Windows.Forms.ComboBox();
		lblOffGoalLine = new System.Windows.Forms.Label();
		spnOffThirdShort = new System.Windows.Forms.NumericUpDown();
		cmbOffThirdShort = new System.Windows.Forms.ComboBox();
		lblOffThirdShort = new System.Windows.Forms.Label();
		spnOffRedZone = new System.Windows.Forms.NumericUpDown();
		cmbOffRedZone = new System.Windows.Forms.ComboBox();
		lblOffRedZone = new System.Windows.Forms.Label();
		spnOffFourthLong = new System.Windows.Forms.NumericUpDown();
		cmbOffFourthLong = new System.Windows.Forms.ComboBox();
		lblOffFourthLong = new System.Windows.Forms.Label();
		spnOffFourthShort = new System.Windows.Forms.NumericUpDown();
		cmbOffFourthShort = new System.Windows.Forms.ComboBox();
		lblOffFourthShort = new System.Windows.Forms.Label();
		spnOffThirdLong = new System.Windows.Forms.NumericUpDown();
		cmbOffThirdLong = new System.Windows.Forms.ComboBox();
		lblOffThirdLong = new System.Windows.Forms.Label();
		spnOffSecondLong = new System.Windows.Forms.NumericUpDown();
		cmbOffSecondLong = new System.Windows.Forms.ComboBox();
		lblOffSecondLong = new System.Windows.Forms.Label();
		spnOffSecondShort = new System.Windows.Forms.NumericUpDown();
		cmbOffSecondShort = new System.Windows.Forms.ComboBox();
		lblOffSecondShort = new System.Windows.Forms.Label();
		spnOffFirstDown = new System.Windows.Forms.NumericUpDown();
		cmbOffFirstDown = new System.Windows.Forms.ComboBox();
		lblOffFirstDown = new System.Windows.Forms.Label();
		lblOffensiveHeader = new System.Windows.Forms.Label();
		lblHelp = new System.Windows.Forms.Label();
		btnReset = new System.Windows.Forms.Button();
		lblBackfield = new System.Windows.Forms.Label();
		lblStarter = new System.Windows.Forms.Label();
		cmbBackfield = new System.Windows.Forms.ComboBox();
		cmbStarter = new System.Windows.Forms.ComboBox();
		lblPrimaryReceiver = new System.Windows.Forms.Label();
		cmbPrimaryReceiver = new PairComboBox();
		btnEditPlaybooks = new System.Windows.Forms.Button();
		cmbTempo = new PairComboBox();
		lblTempo = new System.Windows.Forms.Label();
		pnlDefensiveStrategy.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)spnDefTrailing).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefLeading).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefTwoMinute).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefGoalLine).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefThirdShort).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefRedZone).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefFourthLong).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefFourthShort).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefFirstDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefThirdLong).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefSecondShort).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnDefSecondLong).BeginInit();
		pnlOffensiveStrategy.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)spnOffTrailing).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffLeading).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffTwoMinute).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffGoalLine).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffThirdShort).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffRedZone).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffFourthLong).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffFourthShort).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffThirdLong).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffSecondLong).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffSecondShort).BeginInit();
		((System.ComponentModel.ISupportInitialize)spnOffFirstDown).BeginInit();
		SuspendLayout();
		//
		//btnSave
		//
		btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
		btnSave.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		btnSave.Location = new System.Drawing.Point(820, 75);
		btnSave.Name = StringTable.efe(805506733);
		btnSave.Size = new System.Drawing.Size(91, 24);
		btnSave.TabIndex = 0;
		btnSave.Text = StringTable.efe(805506715);
		btnSave.UseVisualStyleBackColor = false;
		btnSave.Click += new System.EventHandler(OnSaveClick);
		//
		//pnlDefensiveStrategy
		//
		pnlDefensiveStrategy.BackColor = System.Drawing.Color.FromArgb(8, 43, 63);
		pnlDefensiveStrategy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		pnlDefensiveStrategy.Controls.Add(lblDefTrailing);
		pnlDefensiveStrategy.Controls.Add(lblDefRatioColumn);
		pnlDefensiveStrategy.Controls.Add(lblDefLeading);
		pnlDefensiveStrategy.Controls.Add(lblDefPlaybookColumn);
		pnlDefensiveStrategy.Controls.Add(lblDefTwoMinute);
		pnlDefensiveStrategy.Controls.Add(lblDefSituationColumn);
		pnlDefensiveStrategy.Controls.Add(lblDefGoalLine);
		pnlDefensiveStrategy.Controls.Add(spnDefTrailing);
		pnlDefensiveStrategy.Controls.Add(lblDefThirdShort);
		pnlDefensiveStrategy.Controls.Add(cmbDefTrailing);
		pnlDefensiveStrategy.Controls.Add(lblDefRedZone);
		pnlDefensiveStrategy.Controls.Add(lblDefensiveHeader);
		pnlDefensiveStrategy.Controls.Add(lblDefFourthLong);
		pnlDefensiveStrategy.Controls.Add(spnDefLeading);
		pnlDefensiveStrategy.Controls.Add(lblDefFourthShort);
		pnlDefensiveStrategy.Controls.Add(cmbDefLeading);
		pnlDefensiveStrategy.Controls.Add(lblDefThirdLong);
		pnlDefensiveStrategy.Controls.Add(spnDefTwoMinute);
		pnlDefensiveStrategy.Controls.Add(lblDefSecondLong);
		pnlDefensiveStrategy.Controls.Add(cmbDefTwoMinute);
		pnlDefensiveStrategy.Controls.Add(lblDefSecondShort);
		pnlDefensiveStrategy.Controls.Add(spnDefGoalLine);
		pnlDefensiveStrategy.Controls.Add(lblDefFirstDown);
		pnlDefensiveStrategy.Controls.Add(cmbDefGoalLine);
		pnlDefensiveStrategy.Controls.Add(spnDefThirdShort);
		pnlDefensiveStrategy.Controls.Add(cmbDefThirdShort);
		pnlDefensiveStrategy.Controls.Add(spnDefRedZone);
		pnlDefensiveStrategy.Controls.Add(cmbDefRedZone);
		pnlDefensiveStrategy.Controls.Add(spnDefFourthLong);
		pnlDefensiveStrategy.Controls.Add(cmbDefFourthLong);
		pnlDefensiveStrategy.Controls.Add(cmbDefFirstDown);
		pnlDefensiveStrategy.Controls.Add(spnDefFourthShort);
		pnlDefensiveStrategy.Controls.Add(spnDefFirstDown);
		pnlDefensiveStrategy.Controls.Add(cmbDefFourthShort);
		pnlDefensiveStrategy.Controls.Add(cmbDefSecondShort);
		pnlDefensiveStrategy.Controls.Add(spnDefThirdLong);
		pnlDefensiveStrategy.Controls.Add(spnDefSecondShort);
		pnlDefensiveStrategy.Controls.Add(cmbDefThirdLong);
		pnlDefensiveStrategy.Controls.Add(cmbDefSecondLong);
		pnlDefensiveStrategy.Controls.Add(spnDefSecondLong);
		pnlDefensiveStrategy.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		pnlDefensiveStrategy.Location = new System.Drawing.Point(390, 66);
		pnlDefensiveStrategy.Name = StringTable.efe(805503128);
		pnlDefensiveStrategy.Size = new System.Drawing.Size(368, 491);
		pnlDefensiveStrategy.TabIndex = 31;
		//
		//lblDefTrailing
		//
		lblDefTrailing.AutoSize = true;
		lblDefTrailing.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefTrailing.ForeColor = System.Drawing.Color.White;
		lblDefTrailing.Location = new System.Drawing.Point(3, 460);
		lblDefTrailing.Name = StringTable.efe(805509795);
		lblDefTrailing.Size = new System.Drawing.Size(122, 13);
		lblDefTrailing.TabIndex = 70;
		lblDefTrailing.Text = StringTable.efe(805449305);
		//
		//lblDefRatioColumn
		//
		lblDefRatioColumn.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefRatioColumn.ForeColor = System.Drawing.Color.White;
		lblDefRatioColumn.Location = new System.Drawing.Point(298, 44);
		lblDefRatioColumn.Name = StringTable.efe(805515915);
		lblDefRatioColumn.Size = new System.Drawing.Size(67, 35);
		lblDefRatioColumn.TabIndex = 82;
		lblDefRatioColumn.Text = StringTable.efe(805449282);
		lblDefRatioColumn.TextAlign = System.Drawing.ContentAlignment.TopRight;
		//
		//lblDefLeading
		//
		lblDefLeading.AutoSize = true;
		lblDefLeading.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefLeading.ForeColor = System.Drawing.Color.White;
		lblDefLeading.Location = new System.Drawing.Point(3, 426);
		lblDefLeading.Name = StringTable.efe(805509961);
		lblDefLeading.Size = new System.Drawing.Size(119, 13);
		lblDefLeading.TabIndex = 69;
		lblDefLeading.Text = StringTable.efe(805448116);
		//
		//lblDefPlaybookColumn
		//
		lblDefPlaybookColumn.AutoSize = true;
		lblDefPlaybookColumn.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefPlaybookColumn.ForeColor = System.Drawing.Color.White;
		lblDefPlaybookColumn.Location = new System.Drawing.Point(189, 44);
		lblDefPlaybookColumn.Name = StringTable.efe(805515987);
		lblDefPlaybookColumn.Size = new System.Drawing.Size(59, 13);
		lblDefPlaybookColumn.TabIndex = 81;
		lblDefPlaybookColumn.Text = StringTable.efe(805448094);
		//
		//lblDefTwoMinute
		//
		lblDefTwoMinute.AutoSize = true;
		lblDefTwoMinute.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefTwoMinute.ForeColor = System.Drawing.Color.White;
		lblDefTwoMinute.Location = new System.Drawing.Point(3, 392);
		lblDefTwoMinute.Name = StringTable.efe(805518621);
		lblDefTwoMinute.Size = new System.Drawing.Size(65, 13);
		lblDefTwoMinute.TabIndex = 68;
		lblDefTwoMinute.Text = StringTable.efe(805448079);
		//
		//lblDefSituationColumn
		//
		lblDefSituationColumn.AutoSize = true;
		lblDefSituationColumn.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefSituationColumn.ForeColor = System.Drawing.Color.White;
		lblDefSituationColumn.Location = new System.Drawing.Point(3, 44);
		lblDefSituationColumn.Name = StringTable.efe(805518398);
		lblDefSituationColumn.Size = new System.Drawing.Size(57, 13);
		lblDefSituationColumn.TabIndex = 80;
		lblDefSituationColumn.Text = StringTable.efe(805448190);
		//
		//lblDefGoalLine
		//
		lblDefGoalLine.AutoSize = true;
		lblDefGoalLine.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefGoalLine.ForeColor = System.Drawing.Color.White;
		lblDefGoalLine.Location = new System.Drawing.Point(3, 358);
		lblDefGoalLine.Name = StringTable.efe(805509813);
		lblDefGoalLine.Size = new System.Drawing.Size(104, 13);
		lblDefGoalLine.TabIndex = 67;
		lblDefGoalLine.Text = StringTable.efe(805448175);
		//
		//spnDefTrailing
		//
		spnDefTrailing.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefTrailing.Location = new System.Drawing.Point(315, 456);
		spnDefTrailing.Name = StringTable.efe(805448148);
		spnDefTrailing.Size = new System.Drawing.Size(48, 21);
		spnDefTrailing.TabIndex = 23;
		//
		//lblDefThirdShort
		//
		lblDefThirdShort.AutoSize = true;
		lblDefThirdShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefThirdShort.ForeColor = System.Drawing.Color.White;
		lblDefThirdShort.Location = new System.Drawing.Point(3, 188);
		lblDefThirdShort.Name = StringTable.efe(805516501);
		lblDefThirdShort.Size = new System.Drawing.Size(114, 13);
		lblDefThirdShort.TabIndex = 66;
		lblDefThirdShort.Text = StringTable.efe(805447996);
		//
		//cmbDefTrailing
		//
		cmbDefTrailing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefTrailing.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefTrailing.FormattingEnabled = true;
		cmbDefTrailing.Location = new System.Drawing.Point(153, 456);
		cmbDefTrailing.Name = StringTable.efe(805447972);
		cmbDefTrailing.Size = new System.Drawing.Size(155, 21);
		cmbDefTrailing.TabIndex = 22;
		//
		//lblDefRedZone
		//
		lblDefRedZone.AutoSize = true;
		lblDefRedZone.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefRedZone.ForeColor = System.Drawing.Color.White;
		lblDefRedZone.Location = new System.Drawing.Point(3, 324);
		lblDefRedZone.Name = StringTable.efe(805516531);
		lblDefRedZone.Size = new System.Drawing.Size(108, 13);
		lblDefRedZone.TabIndex = 65;
		lblDefRedZone.Text = StringTable.efe(805447948);
		//
		//lblDefensiveHeader
		//
		lblDefensiveHeader.BackColor = System.Drawing.Color.White;
		lblDefensiveHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		lblDefensiveHeader.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
		lblDefensiveHeader.ForeColor = System.Drawing.Color.Black;
		lblDefensiveHeader.Location = new System.Drawing.Point(3, 8);
		lblDefensiveHeader.Name = StringTable.efe(805513880);
		lblDefensiveHeader.Size = new System.Drawing.Size(360, 24);
		lblDefensiveHeader.TabIndex = 19;
		lblDefensiveHeader.Text = StringTable.efe(805448052);
		lblDefensiveHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//lblDefFourthLong
		//
		lblDefFourthLong.AutoSize = true;
		lblDefFourthLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefFourthLong.ForeColor = System.Drawing.Color.White;
		lblDefFourthLong.Location = new System.Drawing.Point(3, 290);
		lblDefFourthLong.Name = StringTable.efe(805518824);
		lblDefFourthLong.Size = new System.Drawing.Size(97, 13);
		lblDefFourthLong.TabIndex = 64;
		lblDefFourthLong.Text = StringTable.efe(805448016);
		//
		//spnDefLeading
		//
		spnDefLeading.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefLeading.Location = new System.Drawing.Point(315, 422);
		spnDefLeading.Name = StringTable.efe(805448006);
		spnDefLeading.Size = new System.Drawing.Size(48, 21);
		spnDefLeading.TabIndex = 21;
		//
		//lblDefFourthShort
		//
		lblDefFourthShort.AutoSize = true;
		lblDefFourthShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefFourthShort.ForeColor = System.Drawing.Color.White;
		lblDefFourthShort.Location = new System.Drawing.Point(3, 256);
		lblDefFourthShort.Name = StringTable.efe(805515504);
		lblDefFourthShort.Size = new System.Drawing.Size(101, 13);
		lblDefFourthShort.TabIndex = 63;
		lblDefFourthShort.Text = StringTable.efe(805447841);
		//
		//cmbDefLeading
		//
		cmbDefLeading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefLeading.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefLeading.FormattingEnabled = true;
		cmbDefLeading.Location = new System.Drawing.Point(153, 422);
		cmbDefLeading.Name = StringTable.efe(805447830);
		cmbDefLeading.Size = new System.Drawing.Size(155, 21);
		cmbDefLeading.TabIndex = 20;
		//
		//lblDefThirdLong
		//
		lblDefThirdLong.AutoSize = true;
		lblDefThirdLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefThirdLong.ForeColor = System.Drawing.Color.White;
		lblDefThirdLong.Location = new System.Drawing.Point(3, 222);
		lblDefThirdLong.Name = StringTable.efe(805515472);
		lblDefThirdLong.Size = new System.Drawing.Size(110, 13);
		lblDefThirdLong.TabIndex = 62;
		lblDefThirdLong.Text = StringTable.efe(805447921);
		//
		//spnDefTwoMinute
		//
		spnDefTwoMinute.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefTwoMinute.Location = new System.Drawing.Point(315, 388);
		spnDefTwoMinute.Name = StringTable.efe(805447910);
		spnDefTwoMinute.Size = new System.Drawing.Size(48, 21);
		spnDefTwoMinute.TabIndex = 19;
		//
		//lblDefSecondLong
		//
		lblDefSecondLong.AutoSize = true;
		lblDefSecondLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefSecondLong.ForeColor = System.Drawing.Color.White;
		lblDefSecondLong.Location = new System.Drawing.Point(3, 154);
		lblDefSecondLong.Name = StringTable.efe(805515585);
		lblDefSecondLong.Size = new System.Drawing.Size(93, 13);
		lblDefSecondLong.TabIndex = 61;
		lblDefSecondLong.Text = StringTable.efe(805447883);
		//
		//cmbDefTwoMinute
		//
		cmbDefTwoMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefTwoMinute.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefTwoMinute.FormattingEnabled = true;
		cmbDefTwoMinute.Location = new System.Drawing.Point(153, 388);
		cmbDefTwoMinute.Name = StringTable.efe(805447729);
		cmbDefTwoMinute.Size = new System.Drawing.Size(155, 21);
		cmbDefTwoMinute.TabIndex = 18;
		//
		//lblDefSecondShort
		//
		lblDefSecondShort.AutoSize = true;
		lblDefSecondShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefSecondShort.ForeColor = System.Drawing.Color.White;
		lblDefSecondShort.Location = new System.Drawing.Point(3, 120);
		lblDefSecondShort.Name = StringTable.efe(805515640);
		lblDefSecondShort.Size = new System.Drawing.Size(96, 13);
		lblDefSecondShort.TabIndex = 60;
		lblDefSecondShort.Text = StringTable.efe(805447714);
		//
		//spnDefGoalLine
		//
		spnDefGoalLine.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefGoalLine.Location = new System.Drawing.Point(315, 354);
		spnDefGoalLine.Name = StringTable.efe(805447691);
		spnDefGoalLine.Size = new System.Drawing.Size(48, 21);
		spnDefGoalLine.TabIndex = 17;
		//
		//lblDefFirstDown
		//
		lblDefFirstDown.AutoSize = true;
		lblDefFirstDown.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblDefFirstDown.ForeColor = System.Drawing.Color.White;
		lblDefFirstDown.Location = new System.Drawing.Point(3, 86);
		lblDefFirstDown.Name = StringTable.efe(805513019);
		lblDefFirstDown.Size = new System.Drawing.Size(86, 13);
		lblDefFirstDown.TabIndex = 59;
		lblDefFirstDown.Text = StringTable.efe(805447795);
		//
		//cmbDefGoalLine
		//
		cmbDefGoalLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefGoalLine.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefGoalLine.FormattingEnabled = true;
		cmbDefGoalLine.Location = new System.Drawing.Point(153, 354);
		cmbDefGoalLine.Name = StringTable.efe(805447782);
		cmbDefGoalLine.Size = new System.Drawing.Size(155, 21);
		cmbDefGoalLine.TabIndex = 16;
		//
		//spnDefThirdShort
		//
		spnDefThirdShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefThirdShort.Location = new System.Drawing.Point(315, 184);
		spnDefThirdShort.Name = StringTable.efe(805447758);
		spnDefThirdShort.Size = new System.Drawing.Size(48, 21);
		spnDefThirdShort.TabIndex = 7;
		//
		//cmbDefThirdShort
		//
		cmbDefThirdShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefThirdShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefThirdShort.FormattingEnabled = true;
		cmbDefThirdShort.Location = new System.Drawing.Point(153, 184);
		cmbDefThirdShort.Name = StringTable.efe(805448617);
		cmbDefThirdShort.Size = new System.Drawing.Size(155, 21);
		cmbDefThirdShort.TabIndex = 6;
		//
		//spnDefRedZone
		//
		spnDefRedZone.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefRedZone.Location = new System.Drawing.Point(315, 320);
		spnDefRedZone.Name = StringTable.efe(805448592);
		spnDefRedZone.Size = new System.Drawing.Size(48, 21);
		spnDefRedZone.TabIndex = 15;
		//
		//cmbDefRedZone
		//
		cmbDefRedZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefRedZone.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefRedZone.FormattingEnabled = true;
		cmbDefRedZone.Location = new System.Drawing.Point(153, 320);
		cmbDefRedZone.Name = StringTable.efe(805448699);
		cmbDefRedZone.Size = new System.Drawing.Size(155, 21);
		cmbDefRedZone.TabIndex = 14;
		//
		//spnDefFourthLong
		//
		spnDefFourthLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefFourthLong.Location = new System.Drawing.Point(315, 286);
		spnDefFourthLong.Name = StringTable.efe(805448674);
		spnDefFourthLong.Size = new System.Drawing.Size(48, 21);
		spnDefFourthLong.TabIndex = 13;
		//
		//cmbDefFourthLong
		//
		cmbDefFourthLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefFourthLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefFourthLong.FormattingEnabled = true;
		cmbDefFourthLong.Location = new System.Drawing.Point(153, 286);
		cmbDefFourthLong.Name = StringTable.efe(805448651);
		cmbDefFourthLong.Size = new System.Drawing.Size(155, 21);
		cmbDefFourthLong.TabIndex = 12;
		//
		//cmbDefFirstDown
		//
		cmbDefFirstDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefFirstDown.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefFirstDown.FormattingEnabled = true;
		cmbDefFirstDown.Location = new System.Drawing.Point(153, 82);
		cmbDefFirstDown.Name = StringTable.efe(805448496);
		cmbDefFirstDown.Size = new System.Drawing.Size(155, 21);
		cmbDefFirstDown.TabIndex = 0;
		//
		//spnDefFourthShort
		//
		spnDefFourthShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefFourthShort.Location = new System.Drawing.Point(315, 252);
		spnDefFourthShort.Name = StringTable.efe(805448486);
		spnDefFourthShort.Size = new System.Drawing.Size(48, 21);
		spnDefFourthShort.TabIndex = 11;
		//
		//spnDefFirstDown
		//
		spnDefFirstDown.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefFirstDown.Location = new System.Drawing.Point(315, 82);
		spnDefFirstDown.Name = StringTable.efe(805448462);
		spnDefFirstDown.Size = new System.Drawing.Size(48, 21);
		spnDefFirstDown.TabIndex = 1;
		//
		//cmbDefFourthShort
		//
		cmbDefFourthShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefFourthShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefFourthShort.FormattingEnabled = true;
		cmbDefFourthShort.Location = new System.Drawing.Point(153, 252);
		cmbDefFourthShort.Name = StringTable.efe(805448564);
		cmbDefFourthShort.Size = new System.Drawing.Size(155, 21);
		cmbDefFourthShort.TabIndex = 10;
		//
		//cmbDefSecondShort
		//
		cmbDefSecondShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefSecondShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefSecondShort.FormattingEnabled = true;
		cmbDefSecondShort.Location = new System.Drawing.Point(153, 116);
		cmbDefSecondShort.Name = StringTable.efe(805448540);
		cmbDefSecondShort.Size = new System.Drawing.Size(155, 21);
		cmbDefSecondShort.TabIndex = 2;
		//
		//spnDefThirdLong
		//
		spnDefThirdLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefThirdLong.Location = new System.Drawing.Point(315, 218);
		spnDefThirdLong.Name = StringTable.efe(805448516);
		spnDefThirdLong.Size = new System.Drawing.Size(48, 21);
		spnDefThirdLong.TabIndex = 9;
		//
		//spnDefSecondShort
		//
		spnDefSecondShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefSecondShort.Location = new System.Drawing.Point(315, 116);
		spnDefSecondShort.Name = StringTable.efe(805448364);
		spnDefSecondShort.Size = new System.Drawing.Size(48, 21);
		spnDefSecondShort.TabIndex = 3;
		//
		//cmbDefThirdLong
		//
		cmbDefThirdLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefThirdLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefThirdLong.FormattingEnabled = true;
		cmbDefThirdLong.Location = new System.Drawing.Point(153, 218);
		cmbDefThirdLong.Name = StringTable.efe(805448340);
		cmbDefThirdLong.Size = new System.Drawing.Size(155, 21);
		cmbDefThirdLong.TabIndex = 8;
		//
		//cmbDefSecondLong
		//
		cmbDefSecondLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbDefSecondLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbDefSecondLong.FormattingEnabled = true;
		cmbDefSecondLong.Location = new System.Drawing.Point(153, 150);
		cmbDefSecondLong.Name = StringTable.efe(805448444);
		cmbDefSecondLong.Size = new System.Drawing.Size(155, 21);
		cmbDefSecondLong.TabIndex = 4;
		//
		//spnDefSecondLong
		//
		spnDefSecondLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnDefSecondLong.Location = new System.Drawing.Point(315, 150);
		spnDefSecondLong.Name = StringTable.efe(805448421);
		spnDefSecondLong.Size = new System.Drawing.Size(48, 21);
		spnDefSecondLong.TabIndex = 5;
		//
		//pnlOffensiveStrategy
		//
		pnlOffensiveStrategy.BackColor = System.Drawing.Color.FromArgb(8, 43, 63);
		pnlOffensiveStrategy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		pnlOffensiveStrategy.Controls.Add(lblOffRatioColumn);
		pnlOffensiveStrategy.Controls.Add(lblOffPlaybookColumn);
		pnlOffensiveStrategy.Controls.Add(lblOffSituationColumn);
		pnlOffensiveStrategy.Controls.Add(spnOffTrailing);
		pnlOffensiveStrategy.Controls.Add(cmbOffTrailing);
		pnlOffensiveStrategy.Controls.Add(lblOffTrailing);
		pnlOffensiveStrategy.Controls.Add(spnOffLeading);
		pnlOffensiveStrategy.Controls.Add(cmbOffLeading);
		pnlOffensiveStrategy.Controls.Add(lblOffLeading);
		pnlOffensiveStrategy.Controls.Add(spnOffTwoMinute);
		pnlOffensiveStrategy.Controls.Add(cmbOffTwoMinute);
		pnlOffensiveStrategy.Controls.Add(lblOffTwoMinute);
		pnlOffensiveStrategy.Controls.Add(spnOffGoalLine);
		pnlOffensiveStrategy.Controls.Add(cmbOffGoalLine);
		pnlOffensiveStrategy.Controls.Add(lblOffGoalLine);
		pnlOffensiveStrategy.Controls.Add(spnOffThirdShort);
		pnlOffensiveStrategy.Controls.Add(cmbOffThirdShort);
		pnlOffensiveStrategy.Controls.Add(lblOffThirdShort);
		pnlOffensiveStrategy.Controls.Add(spnOffRedZone);
		pnlOffensiveStrategy.Controls.Add(cmbOffRedZone);
		pnlOffensiveStrategy.Controls.Add(lblOffRedZone);
		pnlOffensiveStrategy.Controls.Add(spnOffFourthLong);
		pnlOffensiveStrategy.Controls.Add(cmbOffFourthLong);
		pnlOffensiveStrategy.Controls.Add(lblOffFourthLong);
		pnlOffensiveStrategy.Controls.Add(spnOffFourthShort);
		pnlOffensiveStrategy.Controls.Add(cmbOffFourthShort);
		pnlOffensiveStrategy.Controls.Add(lblOffFourthShort);
		pnlOffensiveStrategy.Controls.Add(spnOffThirdLong);
		pnlOffensiveStrategy.Controls.Add(cmbOffThirdLong);
		pnlOffensiveStrategy.Controls.Add(lblOffThirdLong);
		pnlOffensiveStrategy.Controls.Add(spnOffSecondLong);
		pnlOffensiveStrategy.Controls.Add(cmbOffSecondLong);
		pnlOffensiveStrategy.Controls.Add(lblOffSecondLong);
		pnlOffensiveStrategy.Controls.Add(spnOffSecondShort);
		pnlOffensiveStrategy.Controls.Add(cmbOffSecondShort);
		pnlOffensiveStrategy.Controls.Add(lblOffSecondShort);
		pnlOffensiveStrategy.Controls.Add(spnOffFirstDown);
		pnlOffensiveStrategy.Controls.Add(cmbOffFirstDown);
		pnlOffensiveStrategy.Controls.Add(lblOffFirstDown);
		pnlOffensiveStrategy.Controls.Add(lblOffensiveHeader);
		pnlOffensiveStrategy.Location = new System.Drawing.Point(2, 66);
		pnlOffensiveStrategy.Name = StringTable.efe(805527323);
		pnlOffensiveStrategy.Size = new System.Drawing.Size(368, 491);
		pnlOffensiveStrategy.TabIndex = 17;
		//
		//lblOffRatioColumn
		//
		lblOffRatioColumn.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffRatioColumn.ForeColor = System.Drawing.Color.White;
		lblOffRatioColumn.Location = new System.Drawing.Point(288, 44);
		lblOffRatioColumn.Name = StringTable.efe(805515960);
		lblOffRatioColumn.Size = new System.Drawing.Size(75, 35);
		lblOffRatioColumn.TabIndex = 58;
		lblOffRatioColumn.Text = StringTable.efe(805448394);
		lblOffRatioColumn.TextAlign = System.Drawing.ContentAlignment.TopRight;
		//
		//lblOffPlaybookColumn
		//
		lblOffPlaybookColumn.AutoSize = true;
		lblOffPlaybookColumn.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffPlaybookColumn.ForeColor = System.Drawing.Color.White;
		lblOffPlaybookColumn.Location = new System.Drawing.Point(187, 44);
		lblOffPlaybookColumn.Name = StringTable.efe(805515866);
		lblOffPlaybookColumn.Size = new System.Drawing.Size(59, 13);
		lblOffPlaybookColumn.TabIndex = 57;
		lblOffPlaybookColumn.Text = StringTable.efe(805448094);
		//
		//lblOffSituationColumn
		//
		lblOffSituationColumn.AutoSize = true;
		lblOffSituationColumn.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffSituationColumn.ForeColor = System.Drawing.Color.White;
		lblOffSituationColumn.Location = new System.Drawing.Point(3, 44);
		lblOffSituationColumn.Name = StringTable.efe(805518766);
		lblOffSituationColumn.Size = new System.Drawing.Size(57, 13);
		lblOffSituationColumn.TabIndex = 56;
		lblOffSituationColumn.Text = StringTable.efe(805448190);
		//
		//spnOffTrailing
		//
		spnOffTrailing.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffTrailing.Location = new System.Drawing.Point(315, 456);
		spnOffTrailing.Name = StringTable.efe(805448241);
		spnOffTrailing.Size = new System.Drawing.Size(48, 21);
		spnOffTrailing.TabIndex = 23;
		//
		//cmbOffTrailing
		//
		cmbOffTrailing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffTrailing.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffTrailing.FormattingEnabled = true;
		cmbOffTrailing.Location = new System.Drawing.Point(151, 456);
		cmbOffTrailing.Name = StringTable.efe(805448217);
		cmbOffTrailing.Size = new System.Drawing.Size(155, 21);
		cmbOffTrailing.TabIndex = 22;
		//
		//lblOffTrailing
		//
		lblOffTrailing.AutoSize = true;
		lblOffTrailing.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffTrailing.ForeColor = System.Drawing.Color.White;
		lblOffTrailing.Location = new System.Drawing.Point(3, 460);
		lblOffTrailing.Name = StringTable.efe(805509672);
		lblOffTrailing.Size = new System.Drawing.Size(122, 13);
		lblOffTrailing.TabIndex = 53;
		lblOffTrailing.Text = StringTable.efe(805449305);
		//
		//spnOffLeading
		//
		spnOffLeading.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffLeading.Location = new System.Drawing.Point(315, 422);
		spnOffLeading.Name = StringTable.efe(805448193);
		spnOffLeading.Size = new System.Drawing.Size(48, 21);
		spnOffLeading.TabIndex = 21;
		//
		//cmbOffLeading
		//
		cmbOffLeading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffLeading.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffLeading.FormattingEnabled = true;
		cmbOffLeading.Location = new System.Drawing.Point(151, 422);
		cmbOffLeading.Name = StringTable.efe(805448296);
		cmbOffLeading.Size = new System.Drawing.Size(155, 21);
		cmbOffLeading.TabIndex = 20;
		//
		//lblOffLeading
		//
		lblOffLeading.AutoSize = true;
		lblOffLeading.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffLeading.ForeColor = System.Drawing.Color.White;
		lblOffLeading.Location = new System.Drawing.Point(3, 426);
		lblOffLeading.Name = StringTable.efe(805509690);
		lblOffLeading.Size = new System.Drawing.Size(119, 13);
		lblOffLeading.TabIndex = 50;
		lblOffLeading.Text = StringTable.efe(805448116);
		//
		//spnOffTwoMinute
		//
		spnOffTwoMinute.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffTwoMinute.Location = new System.Drawing.Point(315, 388);
		spnOffTwoMinute.Name = StringTable.efe(805448275);
		spnOffTwoMinute.Size = new System.Drawing.Size(48, 21);
		spnOffTwoMinute.TabIndex = 19;
		//
		//cmbOffTwoMinute
		//
		cmbOffTwoMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffTwoMinute.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffTwoMinute.FormattingEnabled = true;
		cmbOffTwoMinute.Location = new System.Drawing.Point(151, 388);
		cmbOffTwoMinute.Name = StringTable.efe(805448260);
		cmbOffTwoMinute.Size = new System.Drawing.Size(155, 21);
		cmbOffTwoMinute.TabIndex = 18;
		//
		//lblOffTwoMinute
		//
		lblOffTwoMinute.AutoSize = true;
		lblOffTwoMinute.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffTwoMinute.ForeColor = System.Drawing.Color.White;
		lblOffTwoMinute.Location = new System.Drawing.Point(3, 392);
		lblOffTwoMinute.Name = StringTable.efe(805509836);
		lblOffTwoMinute.Size = new System.Drawing.Size(65, 13);
		lblOffTwoMinute.TabIndex = 47;
		lblOffTwoMinute.Text = StringTable.efe(805448079);
		//
		//spnOffGoalLine
		//
		spnOffGoalLine.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffGoalLine.Location = new System.Drawing.Point(315, 354);
		spnOffGoalLine.Name = StringTable.efe(805451177);
		spnOffGoalLine.Size = new System.Drawing.Size(48, 21);
		spnOffGoalLine.TabIndex = 17;
		//
		//cmbOffGoalLine
		//
		cmbOffGoalLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffGoalLine.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffGoalLine.FormattingEnabled = true;
		cmbOffGoalLine.Location = new System.Drawing.Point(151, 354);
		cmbOffGoalLine.Name = StringTable.efe(805451153);
		cmbOffGoalLine.Size = new System.Drawing.Size(155, 21);
		cmbOffGoalLine.TabIndex = 16;
		//
		//lblOffGoalLine
		//
		lblOffGoalLine.AutoSize = true;
		lblOffGoalLine.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffGoalLine.ForeColor = System.Drawing.Color.White;
		lblOffGoalLine.Location = new System.Drawing.Point(3, 358);
		lblOffGoalLine.Name = StringTable.efe(805509841);
		lblOffGoalLine.Size = new System.Drawing.Size(104, 13);
		lblOffGoalLine.TabIndex = 44;
		lblOffGoalLine.Text = StringTable.efe(805448175);
		//
		//spnOffThirdShort
		//
		spnOffThirdShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffThirdShort.Location = new System.Drawing.Point(315, 184);
		spnOffThirdShort.Name = StringTable.efe(805451257);
		spnOffThirdShort.Size = new System.Drawing.Size(48, 21);
		spnOffThirdShort.TabIndex = 7;
		//
		//cmbOffThirdShort
		//
		cmbOffThirdShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffThirdShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffThirdShort.FormattingEnabled = true;
		cmbOffThirdShort.Location = new System.Drawing.Point(151, 184);
		cmbOffThirdShort.Name = StringTable.efe(805451232);
		cmbOffThirdShort.Size = new System.Drawing.Size(155, 21);
		cmbOffThirdShort.TabIndex = 6;
		//
		//lblOffThirdShort
		//
		lblOffThirdShort.AutoSize = true;
		lblOffThirdShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffThirdShort.ForeColor = System.Drawing.Color.White;
		lblOffThirdShort.Location = new System.Drawing.Point(3, 188);
		lblOffThirdShort.Name = StringTable.efe(805509858);
		lblOffThirdShort.Size = new System.Drawing.Size(114, 13);
		lblOffThirdShort.TabIndex = 41;
		lblOffThirdShort.Text = StringTable.efe(805447996);
		//
		//spnOffRedZone
		//
		spnOffRedZone.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffRedZone.Location = new System.Drawing.Point(315, 320);
		spnOffRedZone.Name = StringTable.efe(805451211);
		spnOffRedZone.Size = new System.Drawing.Size(48, 21);
		spnOffRedZone.TabIndex = 15;
		//
		//cmbOffRedZone
		//
		cmbOffRedZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffRedZone.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffRedZone.FormattingEnabled = true;
		cmbOffRedZone.Location = new System.Drawing.Point(151, 320);
		cmbOffRedZone.Name = StringTable.efe(805451058);
		cmbOffRedZone.Size = new System.Drawing.Size(155, 21);
		cmbOffRedZone.TabIndex = 14;
		//
		//lblOffRedZone
		//
		lblOffRedZone.AutoSize = true;
		lblOffRedZone.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffRedZone.ForeColor = System.Drawing.Color.White;
		lblOffRedZone.Location = new System.Drawing.Point(3, 324);
		lblOffRedZone.Name = StringTable.efe(805509879);
		lblOffRedZone.Size = new System.Drawing.Size(108, 13);
		lblOffRedZone.TabIndex = 38;
		lblOffRedZone.Text = StringTable.efe(805447948);
		//
		//spnOffFourthLong
		//
		spnOffFourthLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffFourthLong.Location = new System.Drawing.Point(315, 286);
		spnOffFourthLong.Name = StringTable.efe(805451037);
		spnOffFourthLong.Size = new System.Drawing.Size(48, 21);
		spnOffFourthLong.TabIndex = 13;
		//
		//cmbOffFourthLong
		//
		cmbOffFourthLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffFourthLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffFourthLong.FormattingEnabled = true;
		cmbOffFourthLong.Location = new System.Drawing.Point(151, 286);
		cmbOffFourthLong.Name = StringTable.efe(805451010);
		cmbOffFourthLong.Size = new System.Drawing.Size(155, 21);
		cmbOffFourthLong.TabIndex = 12;
		//
		//lblOffFourthLong
		//
		lblOffFourthLong.AutoSize = true;
		lblOffFourthLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffFourthLong.ForeColor = System.Drawing.Color.White;
		lblOffFourthLong.Location = new System.Drawing.Point(3, 290);
		lblOffFourthLong.Name = StringTable.efe(805508761);
		lblOffFourthLong.Size = new System.Drawing.Size(97, 13);
		lblOffFourthLong.TabIndex = 35;
		lblOffFourthLong.Text = StringTable.efe(805448016);
		//
		//spnOffFourthShort
		//
		spnOffFourthShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffFourthShort.Location = new System.Drawing.Point(315, 252);
		spnOffFourthShort.Name = StringTable.efe(805451115);
		spnOffFourthShort.Size = new System.Drawing.Size(48, 21);
		spnOffFourthShort.TabIndex = 11;
		//
		//cmbOffFourthShort
		//
		cmbOffFourthShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffFourthShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffFourthShort.FormattingEnabled = true;
		cmbOffFourthShort.Location = new System.Drawing.Point(151, 252);
		cmbOffFourthShort.Name = StringTable.efe(805451091);
		cmbOffFourthShort.Size = new System.Drawing.Size(155, 21);
		cmbOffFourthShort.TabIndex = 10;
		//
		//lblOffFourthShort
		//
		lblOffFourthShort.AutoSize = true;
		lblOffFourthShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffFourthShort.ForeColor = System.Drawing.Color.White;
		lblOffFourthShort.Location = new System.Drawing.Point(3, 256);
		lblOffFourthShort.Name = StringTable.efe(805509880);
		lblOffFourthShort.Size = new System.Drawing.Size(101, 13);
		lblOffFourthShort.TabIndex = 32;
		lblOffFourthShort.Text = StringTable.efe(805447841);
		//
		//spnOffThirdLong
		//
		spnOffThirdLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffThirdLong.Location = new System.Drawing.Point(315, 218);
		spnOffThirdLong.Name = StringTable.efe(805450939);
		spnOffThirdLong.Size = new System.Drawing.Size(48, 21);
		spnOffThirdLong.TabIndex = 9;
		//
		//cmbOffThirdLong
		//
		cmbOffThirdLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffThirdLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffThirdLong.FormattingEnabled = true;
		cmbOffThirdLong.Location = new System.Drawing.Point(151, 218);
		cmbOffThirdLong.Name = StringTable.efe(805450915);
		cmbOffThirdLong.Size = new System.Drawing.Size(155, 21);
		cmbOffThirdLong.TabIndex = 8;
		//
		//lblOffThirdLong
		//
		lblOffThirdLong.AutoSize = true;
		lblOffThirdLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffThirdLong.ForeColor = System.Drawing.Color.White;
		lblOffThirdLong.Location = new System.Drawing.Point(3, 222);
		lblOffThirdLong.Name = StringTable.efe(805509773);
		lblOffThirdLong.Size = new System.Drawing.Size(110, 13);
		lblOffThirdLong.TabIndex = 29;
		lblOffThirdLong.Text = StringTable.efe(805447921);
		//
		//spnOffSecondLong
		//
		spnOffSecondLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffSecondLong.Location = new System.Drawing.Point(315, 150);
		spnOffSecondLong.Name = StringTable.efe(805450891);
		spnOffSecondLong.Size = new System.Drawing.Size(48, 21);
		spnOffSecondLong.TabIndex = 5;
		//
		//cmbOffSecondLong
		//
		cmbOffSecondLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffSecondLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffSecondLong.FormattingEnabled = true;
		cmbOffSecondLong.Location = new System.Drawing.Point(151, 150);
		cmbOffSecondLong.Name = StringTable.efe(805450992);
		cmbOffSecondLong.Size = new System.Drawing.Size(155, 21);
		cmbOffSecondLong.TabIndex = 4;
		//
		//lblOffSecondLong
		//
		lblOffSecondLong.AutoSize = true;
		lblOffSecondLong.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffSecondLong.ForeColor = System.Drawing.Color.White;
		lblOffSecondLong.Location = new System.Drawing.Point(3, 154);
		lblOffSecondLong.Name = StringTable.efe(805509790);
		lblOffSecondLong.Size = new System.Drawing.Size(93, 13);
		lblOffSecondLong.TabIndex = 26;
		lblOffSecondLong.Text = StringTable.efe(805447883);
		//
		//spnOffSecondShort
		//
		spnOffSecondShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffSecondShort.Location = new System.Drawing.Point(315, 116);
		spnOffSecondShort.Name = StringTable.efe(805450969);
		spnOffSecondShort.Size = new System.Drawing.Size(48, 21);
		spnOffSecondShort.TabIndex = 3;
		//
		//cmbOffSecondShort
		//
		cmbOffSecondShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffSecondShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffSecondShort.FormattingEnabled = true;
		cmbOffSecondShort.Location = new System.Drawing.Point(151, 116);
		cmbOffSecondShort.Name = StringTable.efe(805450945);
		cmbOffSecondShort.Size = new System.Drawing.Size(155, 21);
		cmbOffSecondShort.TabIndex = 2;
		//
		//lblOffSecondShort
		//
		lblOffSecondShort.AutoSize = true;
		lblOffSecondShort.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffSecondShort.ForeColor = System.Drawing.Color.White;
		lblOffSecondShort.Location = new System.Drawing.Point(3, 120);
		lblOffSecondShort.Name = StringTable.efe(805450793);
		lblOffSecondShort.Size = new System.Drawing.Size(96, 13);
		lblOffSecondShort.TabIndex = 23;
		lblOffSecondShort.Text = StringTable.efe(805447714);
		//
		//spnOffFirstDown
		//
		spnOffFirstDown.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		spnOffFirstDown.Location = new System.Drawing.Point(315, 82);
		spnOffFirstDown.Name = StringTable.efe(805450782);
		spnOffFirstDown.Size = new System.Drawing.Size(48, 21);
		spnOffFirstDown.TabIndex = 1;
		//
		//cmbOffFirstDown
		//
		cmbOffFirstDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbOffFirstDown.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cmbOffFirstDown.FormattingEnabled = true;
		cmbOffFirstDown.Location = new System.Drawing.Point(151, 82);
		cmbOffFirstDown.Name = StringTable.efe(805450756);
		cmbOffFirstDown.Size = new System.Drawing.Size(155, 21);
		cmbOffFirstDown.TabIndex = 0;
		//
		//lblOffFirstDown
		//
		lblOffFirstDown.AutoSize = true;
		lblOffFirstDown.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblOffFirstDown.ForeColor = System.Drawing.Color.White;
		lblOffFirstDown.Location = new System.Drawing.Point(3, 86);
		lblOffFirstDown.Name = StringTable.efe(805450858);
		lblOffFirstDown.Size = new System.Drawing.Size(86, 13);
		lblOffFirstDown.TabIndex = 20;
		lblOffFirstDown.Text = StringTable.efe(805447795);
		//
		//lblOffensiveHeader
		//
		lblOffensiveHeader.BackColor = System.Drawing.Color.White;
		lblOffensiveHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		lblOffensiveHeader.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
		lblOffensiveHeader.ForeColor = System.Drawing.Color.Black;
		lblOffensiveHeader.Location = new System.Drawing.Point(3, 8);
		lblOffensiveHeader.Name = StringTable.efe(805503004);
		lblOffensiveHeader.Size = new System.Drawing.Size(360, 24);
		lblOffensiveHeader.TabIndex = 19;
		lblOffensiveHeader.Text = StringTable.efe(805450838);
		lblOffensiveHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//lblHelp
		//
		lblHelp.BackColor = System.Drawing.Color.White;
		lblHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		lblHelp.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblHelp.ForeColor = System.Drawing.Color.Black;
		lblHelp.Location = new System.Drawing.Point(770, 261);
		lblHelp.Name = StringTable.efe(805513219);
		lblHelp.Padding = new System.Windows.Forms.Padding(3);
		lblHelp.Size = new System.Drawing.Size(190, 238);
		lblHelp.TabIndex = 32;
		lblHelp.Text = StringTable.efe(805451698);
		lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//btnReset
		//
		btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
		btnReset.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		btnReset.Location = new System.Drawing.Point(820, 105);
		btnReset.Name = StringTable.efe(805506163);
		btnReset.Size = new System.Drawing.Size(91, 24);
		btnReset.TabIndex = 33;
		btnReset.Text = StringTable.efe(805451558);
		btnReset.UseVisualStyleBackColor = false;
		btnReset.Click += new System.EventHandler(OnResetClick);
		//
		//lblBackfield
		//
		lblBackfield.AutoSize = true;
		lblBackfield.BackColor = System.Drawing.Color.Transparent;
		lblBackfield.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblBackfield.ForeColor = System.Drawing.Color.White;
		lblBackfield.Location = new System.Drawing.Point(6, 42);
		lblBackfield.Name = StringTable.efe(805513595);
		lblBackfield.Size = new System.Drawing.Size(117, 13);
		lblBackfield.TabIndex = 66;
		lblBackfield.Text = StringTable.efe(805451543);
		//
		//lblStarter
		//
		lblStarter.AutoSize = true;
		lblStarter.BackColor = System.Drawing.Color.Transparent;
		lblStarter.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblStarter.ForeColor = System.Drawing.Color.White;
		lblStarter.Location = new System.Drawing.Point(6, 15);
		lblStarter.Name = StringTable.efe(805512988);
		lblStarter.Size = new System.Drawing.Size(89, 13);
		lblStarter.TabIndex = 65;
		lblStarter.Text = StringTable.efe(805451633);
		//
		//cmbBackfield
		//
		cmbBackfield.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbBackfield.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		cmbBackfield.FormattingEnabled = true;
		cmbBackfield.Items.AddRange(new Object[] {
			StringTable.efe(805451620),
			StringTable.efe(805451593)
		});
		cmbBackfield.Location = new System.Drawing.Point(152, 39);
		cmbBackfield.Name = StringTable.efe(805451444);
		cmbBackfield.Size = new System.Drawing.Size(225, 20);
		cmbBackfield.TabIndex = 64;
		//
		//cmbStarter
		//
		cmbStarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbStarter.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		cmbStarter.FormattingEnabled = true;
		cmbStarter.Items.AddRange(new Object[] {
			StringTable.efe(805451417),
			StringTable.efe(805541271),
			StringTable.efe(805451394)
		});
		cmbStarter.Location = new System.Drawing.Point(152, 12);
		cmbStarter.Name = StringTable.efe(805451500);
		cmbStarter.Size = new System.Drawing.Size(225, 20);
		cmbStarter.TabIndex = 63;
		//
		//lblPrimaryReceiver
		//
		lblPrimaryReceiver.AutoSize = true;
		lblPrimaryReceiver.BackColor = System.Drawing.Color.Transparent;
		lblPrimaryReceiver.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblPrimaryReceiver.ForeColor = System.Drawing.Color.White;
		lblPrimaryReceiver.Location = new System.Drawing.Point(394, 15);
		lblPrimaryReceiver.Name = StringTable.efe(805516611);
		lblPrimaryReceiver.Size = new System.Drawing.Size(111, 13);
		lblPrimaryReceiver.TabIndex = 68;
		lblPrimaryReceiver.Text = StringTable.efe(805451475);
		//
		//cmbPrimaryReceiver
		//
		cmbPrimaryReceiver.BackColor = System.Drawing.SystemColors.ControlLight;
		cmbPrimaryReceiver.DisplayMember = StringTable.efe(805451323);
		cmbPrimaryReceiver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbPrimaryReceiver.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		cmbPrimaryReceiver.FormattingEnabled = true;
		cmbPrimaryReceiver.Location = new System.Drawing.Point(529, 11);
		cmbPrimaryReceiver.Name = StringTable.efe(805451303);
		cmbPrimaryReceiver.Size = new System.Drawing.Size(155, 20);
		cmbPrimaryReceiver.TabIndex = 69;
		cmbPrimaryReceiver.ValueMember = StringTable.efe(805503904);
		//
		//btnEditPlaybooks
		//
		btnEditPlaybooks.FlatStyle = System.Windows.Forms.FlatStyle.System;
		btnEditPlaybooks.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		btnEditPlaybooks.Location = new System.Drawing.Point(793, 176);
		btnEditPlaybooks.Name = StringTable.efe(805451278);
		btnEditPlaybooks.Size = new System.Drawing.Size(144, 24);
		btnEditPlaybooks.TabIndex = 70;
		btnEditPlaybooks.Text = StringTable.efe(805525980);
		btnEditPlaybooks.UseVisualStyleBackColor = false;
		btnEditPlaybooks.Click += new System.EventHandler(OnEditPlaybooksClick);
		//
		//cmbTempo
		//
		cmbTempo.BackColor = System.Drawing.SystemColors.ControlLight;
		cmbTempo.DisplayMember = StringTable.efe(805525576);
		cmbTempo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbTempo.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		cmbTempo.FormattingEnabled = true;
		cmbTempo.Location = new System.Drawing.Point(529, 38);
		cmbTempo.Name = StringTable.efe(805451369);
		cmbTempo.Size = new System.Drawing.Size(155, 20);
		cmbTempo.TabIndex = 72;
		cmbTempo.ValueMember = StringTable.efe(805451366);
		//
		//lblTempo
		//
		lblTempo.AutoSize = true;
		lblTempo.BackColor = System.Drawing.Color.Transparent;
		lblTempo.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		lblTempo.ForeColor = System.Drawing.Color.White;
		lblTempo.Location = new System.Drawing.Point(394, 42);
		lblTempo.Name = StringTable.efe(805516441);
		lblTempo.Size = new System.Drawing.Size(50, 13);
		lblTempo.TabIndex = 71;
		lblTempo.Text = StringTable.efe(805451345);
		//
		//StrategyForm
		//
		AcceptButton = btnSave;
		BackgroundImage = ImageResources.FormBackgroundImage();
		BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		ClientSize = new System.Drawing.Size(970, 569);
		Controls.Add(cmbTempo);
		Controls.Add(lblTempo);
		Controls.Add(btnEditPlaybooks);
		Controls.Add(cmbPrimaryReceiver);
		Controls.Add(lblPrimaryReceiver);
		Controls.Add(lblBackfield);
		Controls.Add(lblStarter);
		Controls.Add(cmbBackfield);
		Controls.Add(cmbStarter);
		Controls.Add(btnReset);
		Controls.Add(lblHelp);
		Controls.Add(pnlDefensiveStrategy);
		Controls.Add(btnSave);
		Controls.Add(pnlOffensiveStrategy);
		DoubleBuffered = true;
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MaximumSize = new System.Drawing.Size(1024, 768);
		MinimizeBox = false;
		Name = StringTable.efe(805451340);
		ShowInTaskbar = false;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = StringTable.efe(805450174);
		Load += new System.EventHandler(OnFormLoad);
		pnlDefensiveStrategy.ResumeLayout(false);
		pnlDefensiveStrategy.PerformLayout();
		((System.ComponentModel.ISupportInitialize)spnDefTrailing).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefLeading).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefTwoMinute).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefGoalLine).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefThirdShort).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefRedZone).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefFourthLong).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefFourthShort).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefFirstDown).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefThirdLong).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefSecondShort).EndInit();
		((System.ComponentModel.ISupportInitialize)spnDefSecondLong).EndInit();
		pnlOffensiveStrategy.ResumeLayout(false);
		pnlOffensiveStrategy.PerformLayout();
		((System.ComponentModel.ISupportInitialize)spnOffTrailing).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffLeading).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffTwoMinute).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffGoalLine).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffThirdShort).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffRedZone).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffFourthLong).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffFourthShort).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffThirdLong).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffSecondLong).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffSecondShort).EndInit();
		((System.ComponentModel.ISupportInitialize)spnOffFirstDown).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// Can run several times: on form load and after the playbook editor with recreate false, and
	/// after a reset with recreate true. Each run rebuilds every list and then overwrites every
	/// control from the team's stored data, so any unsaved edits in the form are lost.
	/// </summary>
	private void LoadStrategy(bool recreate)
	{
		// Session playbooks are loaded on first need only. An empty session list triggers
		// GameDataUtilities.LoadPlaybooks before filtering.
		if (SessionState.Playbooks.Count == 0) {
			GameDataUtilities.LoadPlaybooks();
		}
		// Both lists take session playbooks of one Type value and drop any playbook with one
		// specific excluded name. The offensive and defensive lists differ only in the Type value
		// compared.
		List<string> offensivePlaybooks = SessionState.Playbooks
			.Where(p => p.Type == StringTable.efe(805526682) && p.Name != StringTable.efe(805524025))
			.Select(p => p.Name)
			.ToList();
		List<string> defensivePlaybooks = SessionState.Playbooks
			.Where(p => p.Type == StringTable.efe(805521609) && p.Name != StringTable.efe(805524025))
			.Select(p => p.Name)
			.ToList();
		// The team's own playbooks of the same Type are appended only when they pass IsValid.
		// Session playbooks therefore come first in every combo. If a team playbook shares a name
		// with a session one, the name appears twice, and selecting by name picks the first
		// occurrence.
		if (team.Playbooks.Exists(p => p.Type == StringTable.efe(805526682))) {
			offensivePlaybooks.AddRange(team.Playbooks
				.Where(p => p.Type == StringTable.efe(805526682) && p.IsValid)
				.Select(p => p.Name));
		}
		if (team.Playbooks.Exists(p => p.Type == StringTable.efe(805521609))) {
			defensivePlaybooks.AddRange(team.Playbooks
				.Where(p => p.Type == StringTable.efe(805521609) && p.IsValid)
				.Select(p => p.Name));
		}
		// The lists must be filled before the SelectedItem assignments below, because SelectedItem
		// only selects an entry already present in Items.
		SetPlaybooks(cmbDefTrailing, defensivePlaybooks);
		SetPlaybooks(cmbDefLeading, defensivePlaybooks);
		SetPlaybooks(cmbDefSecondLong, defensivePlaybooks);
		SetPlaybooks(cmbDefSecondShort, defensivePlaybooks);
		SetPlaybooks(cmbDefFirstDown, defensivePlaybooks);
		SetPlaybooks(cmbDefGoalLine, defensivePlaybooks);
		SetPlaybooks(cmbDefRedZone, defensivePlaybooks);
		SetPlaybooks(cmbDefTwoMinute, defensivePlaybooks);
		SetPlaybooks(cmbDefThirdLong, defensivePlaybooks);
		SetPlaybooks(cmbDefThirdShort, defensivePlaybooks);
		SetPlaybooks(cmbDefFourthLong, defensivePlaybooks);
		SetPlaybooks(cmbDefFourthShort, defensivePlaybooks);
		SetPlaybooks(cmbOffTrailing, offensivePlaybooks);
		SetPlaybooks(cmbOffLeading, offensivePlaybooks);
		SetPlaybooks(cmbOffSecondLong, offensivePlaybooks);
		SetPlaybooks(cmbOffSecondShort, offensivePlaybooks);
		SetPlaybooks(cmbOffFirstDown, offensivePlaybooks);
		SetPlaybooks(cmbOffGoalLine, offensivePlaybooks);
		SetPlaybooks(cmbOffRedZone, offensivePlaybooks);
		SetPlaybooks(cmbOffTwoMinute, offensivePlaybooks);
		SetPlaybooks(cmbOffThirdLong, offensivePlaybooks);
		SetPlaybooks(cmbOffThirdShort, offensivePlaybooks);
		SetPlaybooks(cmbOffFourthLong, offensivePlaybooks);
		SetPlaybooks(cmbOffFourthShort, offensivePlaybooks);

		// Receivers are RB, TE and WR players, ranked by PlayerRating times the position's
		// ReceiverWeight. For example, a player rated 80 with weight 1.2 scores 96 and lists above
		// one rated 90 with weight 1.0, who scores 90.
		Position[] receiverPositions = new Position[] { Position.RB, Position.TE, Position.WR };
		cmbPrimaryReceiver.DataSource = team.GetPlayersByPositionList(receiverPositions)
			.OrderByDescending(p => p.PlayerRating * Player.ReceiverWeight(p.Position))
			.ToList();

		// Each combo gets the playbook name stored for its scenario. Because SetPlaybooks has just
		// cleared the items, a name not in the list leaves the combo with no selection. Some
		// pairings are not one to one by name: Trailing and Leading use EndOfHalfLosing and
		// EndOfHalfWinning, RedZone uses FirstAndShort and TwoMinute uses FirstAndLong, and
		// OnSaveClick repeats these exact pairings.
		cmbDefTrailing.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.EndOfHalfLosing, recreate).Playbook;
		cmbDefLeading.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.EndOfHalfWinning, recreate).Playbook;
		cmbDefSecondLong.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.SecondAndLong, recreate).Playbook;
		cmbDefSecondShort.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.SecondAndShort, recreate).Playbook;
		cmbDefFirstDown.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FirstAndTen, recreate).Playbook;
		cmbDefGoalLine.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.GoalLine, recreate).Playbook;
		cmbDefRedZone.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FirstAndShort, recreate).Playbook;
		cmbDefTwoMinute.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FirstAndLong, recreate).Playbook;
		cmbDefThirdLong.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.ThirdAndLong, recreate).Playbook;
		cmbDefThirdShort.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.ThirdAndShort, recreate).Playbook;
		cmbDefFourthLong.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FourthAndLong, recreate).Playbook;
		cmbDefFourthShort.SelectedItem = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FourthAndShort, recreate).Playbook;
		cmbOffTrailing.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.EndOfHalfLosing, recreate).Playbook;
		cmbOffLeading.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.EndOfHalfWinning, recreate).Playbook;
		cmbOffSecondLong.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.SecondAndLong, recreate).Playbook;
		cmbOffSecondShort.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.SecondAndShort, recreate).Playbook;
		cmbOffFirstDown.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FirstAndTen, recreate).Playbook;
		cmbOffGoalLine.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.GoalLine, recreate).Playbook;
		cmbOffRedZone.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FirstAndShort, recreate).Playbook;
		cmbOffTwoMinute.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FirstAndLong, recreate).Playbook;
		cmbOffThirdLong.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.ThirdAndLong, recreate).Playbook;
		cmbOffThirdShort.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.ThirdAndShort, recreate).Playbook;
		cmbOffFourthLong.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FourthAndLong, recreate).Playbook;
		cmbOffFourthShort.SelectedItem = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FourthAndShort, recreate).Playbook;

		// Each preference is fetched a second time with the same scenario and recreate flag to
		// read its ratio. A stored ratio outside a spinner's 0–100 range makes the Value
		// assignment throw ArgumentOutOfRangeException.
		spnDefTrailing.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.EndOfHalfLosing, recreate).CoverBlitzRatio;
		spnDefLeading.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.EndOfHalfWinning, recreate).CoverBlitzRatio;
		spnDefSecondLong.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.SecondAndLong, recreate).CoverBlitzRatio;
		spnDefSecondShort.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.SecondAndShort, recreate).CoverBlitzRatio;
		spnDefFirstDown.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FirstAndTen, recreate).CoverBlitzRatio;
		spnDefGoalLine.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.GoalLine, recreate).CoverBlitzRatio;
		spnDefRedZone.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FirstAndShort, recreate).CoverBlitzRatio;
		spnDefTwoMinute.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FirstAndLong, recreate).CoverBlitzRatio;
		spnDefThirdLong.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.ThirdAndLong, recreate).CoverBlitzRatio;
		spnDefThirdShort.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.ThirdAndShort, recreate).CoverBlitzRatio;
		spnDefFourthLong.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FourthAndLong, recreate).CoverBlitzRatio;
		spnDefFourthShort.Value = GameDataUtilities.GetOrCreateDefensivePreference(team, ScenarioType.FourthAndShort, recreate).CoverBlitzRatio;
		spnOffTrailing.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.EndOfHalfLosing, recreate).RunPassRatio;
		spnOffLeading.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.EndOfHalfWinning, recreate).RunPassRatio;
		spnOffSecondLong.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.SecondAndLong, recreate).RunPassRatio;
		spnOffSecondShort.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.SecondAndShort, recreate).RunPassRatio;
		spnOffFirstDown.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FirstAndTen, recreate).RunPassRatio;
		spnOffGoalLine.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.GoalLine, recreate).RunPassRatio;
		spnOffRedZone.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FirstAndShort, recreate).RunPassRatio;
		spnOffTwoMinute.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FirstAndLong, recreate).RunPassRatio;
		spnOffThirdLong.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.ThirdAndLong, recreate).RunPassRatio;
		spnOffThirdShort.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.ThirdAndShort, recreate).RunPassRatio;
		spnOffFourthLong.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FourthAndLong, recreate).RunPassRatio;
		spnOffFourthShort.Value = GameDataUtilities.GetOrCreateOffensivePreference(team, ScenarioType.FourthAndShort, recreate).RunPassRatio;

		// The stored values are used as list indexes: cmbStarter holds three items (0–2) and
		// cmbBackfield two (0–1). An index outside those ranges makes the assignment throw, while
		// -1 clears the selection.
		cmbStarter.SelectedIndex = team.StrategyStarter;
		cmbBackfield.SelectedIndex = team.StrategyBackfield;
		// A StrategyPrimaryReceiver of 0 means none is stored, so the selection is left to the
		// data binding. OnSaveClick writes 0 back when no value is selected.
		if (team.StrategyPrimaryReceiver != 0) {
			cmbPrimaryReceiver.SelectedItem = team.GetPlayerByID(team.StrategyPrimaryReceiver);
		}

		// Items are listed from slowest to fastest, but their ids are not in that order: Normal
		// carries id 0, VerySlow 1, Slow 2, Fast 3, VeryFast 4.
		List<ListItem> tempoItems = new List<ListItem>();
		tempoItems.Add(new ListItem { id = 1, value = GameDataUtilities.GetEnumValueDescription(Tempo.VerySlow) });
		tempoItems.Add(new ListItem { id = 2, value = GameDataUtilities.GetEnumValueDescription(Tempo.Slow) });
		tempoItems.Add(new ListItem { id = 0, value = GameDataUtilities.GetEnumValueDescription(Tempo.Normal) });
		tempoItems.Add(new ListItem { id = 3, value = GameDataUtilities.GetEnumValueDescription(Tempo.Fast) });
		tempoItems.Add(new ListItem { id = 4, value = GameDataUtilities.GetEnumValueDescription(Tempo.VeryFast) });
		cmbTempo.DataSource = tempoItems;
		// The tempo is selected by text. The combo picks the item whose displayed text equals the
		// description of team.Tempo, so this relies on the displayed text matching
		// GetEnumValueDescription.
		cmbTempo.Text = GameDataUtilities.GetEnumValueDescription(team.Tempo);
	}

	/// <summary>
	/// Clearing first stops entries from piling up across repeated LoadStrategy runs. Clearing also
	/// drops the current selection, which is why an unlisted stored playbook ends up unselected.
	/// </summary>
	private void SetPlaybooks(ComboBox comboBox, IEnumerable<string> playbooks)
	{
		comboBox.Items.Clear();
		foreach (string s in playbooks) {
			comboBox.Items.Add(s);
		}
	}

	/// <summary>
	/// Stores the combo's playbook in the preference. A combo with no selection, because the stored
	/// playbook is not listed, leaves the preference's playbook as it is.
	/// </summary>
	private static void StorePlaybook(PlayCallingPreference preference, ComboBox comboBox)
	{
		if (comboBox.SelectedItem != null) {
			preference.Playbook = comboBox.SelectedItem.ToString();
		}
	}

	/// <summary>
	/// Looks up each preference with GetDefensivePreference and GetOffensivePreference.
	/// LoadStrategy, run on form load, has already gone through GetOrCreate for the same twelve
	/// scenarios on each side.
	/// </summary>
	private void OnSaveClick(object sender, System.EventArgs e)
	{
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.EndOfHalfLosing), cmbDefTrailing);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.EndOfHalfWinning), cmbDefLeading);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.SecondAndLong), cmbDefSecondLong);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.SecondAndShort), cmbDefSecondShort);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.FirstAndTen), cmbDefFirstDown);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.GoalLine), cmbDefGoalLine);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.FirstAndShort), cmbDefRedZone);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.FirstAndLong), cmbDefTwoMinute);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.ThirdAndLong), cmbDefThirdLong);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.ThirdAndShort), cmbDefThirdShort);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.FourthAndLong), cmbDefFourthLong);
		StorePlaybook(GameDataUtilities.GetDefensivePreference(team, ScenarioType.FourthAndShort), cmbDefFourthShort);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.EndOfHalfLosing), cmbOffTrailing);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.EndOfHalfWinning), cmbOffLeading);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.SecondAndLong), cmbOffSecondLong);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.SecondAndShort), cmbOffSecondShort);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.FirstAndTen), cmbOffFirstDown);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.GoalLine), cmbOffGoalLine);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.FirstAndShort), cmbOffRedZone);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.FirstAndLong), cmbOffTwoMinute);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.ThirdAndLong), cmbOffThirdLong);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.ThirdAndShort), cmbOffThirdShort);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.FourthAndLong), cmbOffFourthLong);
		StorePlaybook(GameDataUtilities.GetOffensivePreference(team, ScenarioType.FourthAndShort), cmbOffFourthShort);
		// Spinner values are decimals and are cast to int. With the default of zero decimal places
		// they are already whole numbers from 0 to 100.
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.EndOfHalfLosing).CoverBlitzRatio = (int)spnDefTrailing.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.EndOfHalfWinning).CoverBlitzRatio = (int)spnDefLeading.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.SecondAndLong).CoverBlitzRatio = (int)spnDefSecondLong.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.SecondAndShort).CoverBlitzRatio = (int)spnDefSecondShort.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.FirstAndTen).CoverBlitzRatio = (int)spnDefFirstDown.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.GoalLine).CoverBlitzRatio = (int)spnDefGoalLine.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.FirstAndShort).CoverBlitzRatio = (int)spnDefRedZone.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.FirstAndLong).CoverBlitzRatio = (int)spnDefTwoMinute.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.ThirdAndLong).CoverBlitzRatio = (int)spnDefThirdLong.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.ThirdAndShort).CoverBlitzRatio = (int)spnDefThirdShort.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.FourthAndLong).CoverBlitzRatio = (int)spnDefFourthLong.Value;
		GameDataUtilities.GetDefensivePreference(team, ScenarioType.FourthAndShort).CoverBlitzRatio = (int)spnDefFourthShort.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.EndOfHalfLosing).RunPassRatio = (int)spnOffTrailing.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.EndOfHalfWinning).RunPassRatio = (int)spnOffLeading.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.SecondAndLong).RunPassRatio = (int)spnOffSecondLong.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.SecondAndShort).RunPassRatio = (int)spnOffSecondShort.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.FirstAndTen).RunPassRatio = (int)spnOffFirstDown.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.GoalLine).RunPassRatio = (int)spnOffGoalLine.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.FirstAndShort).RunPassRatio = (int)spnOffRedZone.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.FirstAndLong).RunPassRatio = (int)spnOffTwoMinute.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.ThirdAndLong).RunPassRatio = (int)spnOffThirdLong.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.ThirdAndShort).RunPassRatio = (int)spnOffThirdShort.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.FourthAndLong).RunPassRatio = (int)spnOffFourthLong.Value;
		GameDataUtilities.GetOffensivePreference(team, ScenarioType.FourthAndShort).RunPassRatio = (int)spnOffFourthShort.Value;
		// Starter and backfield store raw list indexes, which LoadStrategy reads back as
		// SelectedIndex. A combo with no selection stores -1.
		team.StrategyBackfield = cmbBackfield.SelectedIndex;
		team.StrategyStarter = cmbStarter.SelectedIndex;
		// SelectedValue is unboxed directly to int, so the member named by ValueMember must be an
		// int. Null becomes 0, the "none" value that LoadStrategy checks for.
		team.StrategyPrimaryReceiver = cmbPrimaryReceiver.SelectedValue == null ? 0 : (int)cmbPrimaryReceiver.SelectedValue;
		// The tempo is rebuilt from the string form of SelectedValue. Enum.Parse accepts a Tempo
		// member name or its numeric value and throws on anything else.
		team.Tempo = (Tempo)System.Enum.Parse(typeof(Tempo), cmbTempo.SelectedValue.ToString());
		// Confirms the save and closes. The new values live only on the team object from here on.
		MessageBox.Show(StringTable.efe(805450148));
		Close();
	}

	private void OnResetClick(object sender, System.EventArgs e)
	{
		// Nothing changes unless the user answers OK.
		if (MessageBox.Show(StringTable.efe(805450122), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK) {
			// The order matters. Both preference lists are emptied and the receiver zeroed before
			// AutoSetStrategy runs. LoadStrategy(true) then repopulates every control from the
			// rebuilt data, so the form matches the reset at once, but the team itself has already
			// been changed before Save is pressed.
			team.OffensivePlaycallingPreferences.Clear();
			team.DefensivePlaycallingPreferences.Clear();
			team.StrategyPrimaryReceiver = 0;
			team.AutoSetStrategy();
			team.Tempo = Tempo.Normal;
			LoadStrategy(true);
		}
	}

	private void OnFormLoad(object sender, System.EventArgs e)
	{
		// Appends a separator string and the team's name to the caption set in
		// InitializeComponent.
		Text = Text + StringTable.efe(805524210) + team.TeamName;
		// Playbook editing is turned off when the current league's GetDisableCustomPlaybooks() check is true.
		btnEditPlaybooks.Enabled = !SessionState.CurrentLeague.GetDisableCustomPlaybooks();
		// Reads existing preferences with recreate false, unlike the reset path.
		LoadStrategy(false);
	}

	private void OnEditPlaybooksClick(object sender, System.EventArgs e)
	{
		// The editor is modal. The form is disposed once ShowDialog returns.
		PlaybookEditorForm frm = new PlaybookEditorForm(team);
		frm.ShowDialog(this);
		frm.Dispose();
		// Reloading lists any team playbooks the editor added or made valid. It also resets every
		// control to the team's stored preferences, replacing choices made here but not yet saved.
		LoadStrategy(false);
	}
}
