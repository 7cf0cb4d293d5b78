/*
 * Lists each team of the current league as one TeamEditorRow inside a scrolling flow panel, below
 * a fixed header of column labels and buttons. Save validates every row first and saves none of
 * them if any row reports an error; otherwise each row saves, the league is saved, and the hosting
 * form rebuilds its team menu. The all-CPU button changes the Team objects directly and then
 * rebuilds the rows, so edits typed into the boxes but not yet saved are discarded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class TeamListPanel : UserControl
{
	private Panel headerPanel;
	private Splitter headerSplitter;
	private Button closeButton;
	private Button saveButton;
	private FlowLayoutPanel teamsPanel;
	private Label cpuLabel;
	private Label passwordLabel;
	private Label aimLabel;
	private Label emailLabel;
	private Label ownerLabel;
	private Label abbreviationLabel;
	private Label mascotLabel;
	private Label cityLabel;
	private Button allCpuButton;
	private System.ComponentModel.Container components;
	public TeamListPanel()
	{
		InitializeComponent();
		SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		RefreshTeams();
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
		headerPanel = new Panel();
		allCpuButton = new Button();
		cpuLabel = new Label();
		passwordLabel = new Label();
		aimLabel = new Label();
		emailLabel = new Label();
		ownerLabel = new Label();
		abbreviationLabel = new Label();
		mascotLabel = new Label();
		cityLabel = new Label();
		saveButton = new Button();
		headerSplitter = new Splitter();
		closeButton = new Button();
		teamsPanel = new FlowLayoutPanel();
		headerPanel.SuspendLayout();
		SuspendLayout();
		headerPanel.BackColor = Color.White;
		headerPanel.Controls.Add(allCpuButton);
		headerPanel.Controls.Add(cpuLabel);
		headerPanel.Controls.Add(passwordLabel);
		headerPanel.Controls.Add(aimLabel);
		headerPanel.Controls.Add(emailLabel);
		headerPanel.Controls.Add(ownerLabel);
		headerPanel.Controls.Add(abbreviationLabel);
		headerPanel.Controls.Add(mascotLabel);
		headerPanel.Controls.Add(cityLabel);
		headerPanel.Controls.Add(saveButton);
		headerPanel.Controls.Add(headerSplitter);
		headerPanel.Controls.Add(closeButton);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.ForeColor = Color.Black;
		headerPanel.Location = new System.Drawing.Point(0, 0);
		headerPanel.Name = StringTable.efe(805534566);
		headerPanel.Size = new System.Drawing.Size(945, 59);
		headerPanel.TabIndex = 17;
		allCpuButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		allCpuButton.BackColor = SystemColors.Control;
		allCpuButton.FlatStyle = FlatStyle.System;
		allCpuButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		allCpuButton.Location = new System.Drawing.Point(379, 8);
		allCpuButton.Name = StringTable.efe(805506163);
		allCpuButton.Size = new System.Drawing.Size(135, 23);
		allCpuButton.TabIndex = 44;
		allCpuButton.Text = StringTable.efe(805484592);
		allCpuButton.UseVisualStyleBackColor = false;
		allCpuButton.Click += new System.EventHandler(AllCpuButtonClick);
		cpuLabel.AutoSize = true;
		cpuLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cpuLabel.Location = new System.Drawing.Point(873, 39);
		cpuLabel.Name = StringTable.efe(805509858);
		cpuLabel.Size = new System.Drawing.Size(44, 17);
		cpuLabel.TabIndex = 43;
		cpuLabel.Text = StringTable.efe(805484583);
		passwordLabel.AutoSize = true;
		passwordLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		passwordLabel.Location = new System.Drawing.Point(774, 39);
		passwordLabel.Name = StringTable.efe(805509879);
		passwordLabel.Size = new System.Drawing.Size(75, 17);
		passwordLabel.TabIndex = 42;
		passwordLabel.Text = StringTable.efe(805484560);
		aimLabel.AutoSize = true;
		aimLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		aimLabel.Location = new System.Drawing.Point(681, 39);
		aimLabel.Name = StringTable.efe(805508761);
		aimLabel.Size = new System.Drawing.Size(34, 17);
		aimLabel.TabIndex = 41;
		aimLabel.Text = StringTable.efe(805484545);
		emailLabel.AutoSize = true;
		emailLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		emailLabel.Location = new System.Drawing.Point(523, 39);
		emailLabel.Name = StringTable.efe(805509880);
		emailLabel.Size = new System.Drawing.Size(44, 17);
		emailLabel.TabIndex = 40;
		emailLabel.Text = StringTable.efe(805473971);
		ownerLabel.AutoSize = true;
		ownerLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		ownerLabel.Location = new System.Drawing.Point(339, 39);
		ownerLabel.Name = StringTable.efe(805509773);
		ownerLabel.Size = new System.Drawing.Size(53, 17);
		ownerLabel.TabIndex = 39;
		ownerLabel.Text = StringTable.efe(805484667);
		abbreviationLabel.AutoSize = true;
		abbreviationLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		abbreviationLabel.Location = new System.Drawing.Point(239, 39);
		abbreviationLabel.Name = StringTable.efe(805509790);
		abbreviationLabel.Size = new System.Drawing.Size(47, 17);
		abbreviationLabel.TabIndex = 38;
		abbreviationLabel.Text = StringTable.efe(805484663);
		mascotLabel.AutoSize = true;
		mascotLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		mascotLabel.Location = new System.Drawing.Point(129, 39);
		mascotLabel.Name = StringTable.efe(805509795);
		mascotLabel.Size = new System.Drawing.Size(57, 17);
		mascotLabel.TabIndex = 37;
		mascotLabel.Text = StringTable.efe(805482157);
		cityLabel.AutoSize = true;
		cityLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		cityLabel.Location = new System.Drawing.Point(18, 39);
		cityLabel.Name = StringTable.efe(805503004);
		cityLabel.Size = new System.Drawing.Size(35, 17);
		cityLabel.TabIndex = 36;
		cityLabel.Text = StringTable.efe(805481700);
		saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		saveButton.BackColor = SystemColors.Control;
		saveButton.FlatStyle = FlatStyle.System;
		saveButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		saveButton.Location = new System.Drawing.Point(787, 8);
		saveButton.Name = StringTable.efe(805506733);
		saveButton.Size = new System.Drawing.Size(72, 23);
		saveButton.TabIndex = 35;
		saveButton.Text = StringTable.efe(805506715);
		saveButton.UseVisualStyleBackColor = false;
		saveButton.Click += new System.EventHandler(SaveButtonClick);
		headerSplitter.BorderStyle = BorderStyle.FixedSingle;
		headerSplitter.Dock = DockStyle.Bottom;
		headerSplitter.Location = new System.Drawing.Point(0, 57);
		headerSplitter.Name = StringTable.efe(805503084);
		headerSplitter.Size = new System.Drawing.Size(945, 2);
		headerSplitter.TabIndex = 34;
		headerSplitter.TabStop = false;
		closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		closeButton.BackColor = SystemColors.Control;
		closeButton.FlatStyle = FlatStyle.System;
		closeButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		closeButton.Location = new System.Drawing.Point(865, 8);
		closeButton.Name = StringTable.efe(805503068);
		closeButton.Size = new System.Drawing.Size(72, 23);
		closeButton.TabIndex = 22;
		closeButton.Text = StringTable.efe(805503050);
		closeButton.UseVisualStyleBackColor = false;
		closeButton.Click += new System.EventHandler(CloseButtonClick);
		teamsPanel.AutoScroll = true;
		teamsPanel.BackColor = Color.White;
		teamsPanel.Dock = DockStyle.Fill;
		teamsPanel.Location = new System.Drawing.Point(0, 59);
		teamsPanel.Name = StringTable.efe(805480223);
		teamsPanel.Size = new System.Drawing.Size(945, 381);
		teamsPanel.TabIndex = 18;
		Controls.Add(teamsPanel);
		Controls.Add(headerPanel);
		DoubleBuffered = true;
		Name = StringTable.efe(805484643);
		Size = new System.Drawing.Size(945, 440);
		headerPanel.ResumeLayout(false);
		headerPanel.PerformLayout();
		ResumeLayout(false);
	}
	public void RefreshTeams()
	{
		SuspendLayout();
		teamsPanel.SuspendLayout();
		teamsPanel.Controls.Clear();
		IEnumerable<Team> teams = SessionState.CurrentLeague.GetTeams();

		// Rows are listed in City order. Two teams with the same city keep the order that GetTeams()
		// gave them, because OrderBy is stable.
		foreach (Team Team in teams.OrderBy(team => team.City))
		{
			TeamEditorRow f = new TeamEditorRow(Team);
			teamsPanel.Controls.Add(f);
		}
		teamsPanel.ResumeLayout(true);
		teamsPanel.Focus();
		ResumeLayout(true);
	}
	private void CloseButtonClick(object sender, EventArgs e)
	{
		// Closing is handed to the hosting form, which clears its screen; the panel does not
		// remove itself.
		Pro_Football_Simulator pfs = (Pro_Football_Simulator)(this.FindForm());
		pfs.ClearScreen();
	}
	private void SaveButtonClick(object sender, EventArgs e)
	{
		// A locked league is refused here, before any row is checked, because every row would fail
		// validation anyway.
		if (SessionState.CurrentLeague.IsUnlocked() == false)
		{
			MessageBox.Show(StringTable.efe(805484616));
			return;
		}
		// The query is lazy, so each row's ValidationError runs only when Aggregate enumerates it.
		// Each message gets the same separator appended, so two failing rows with messages A and B
		// give A, separator, B, separator.
		IEnumerable<string> msg = teamsPanel.Controls.OfType<TeamEditorRow>().Select(t => t.ValidationError()).Where(t => t.Length > 0);
		string tagsum = msg.Aggregate(string.Empty, (all, item) => all + item + StringTable.efe(805485446));
		if (tagsum.Length > 0)
		{
			MessageBox.Show(tagsum);
			return;
		}

		foreach (TeamEditorRow t in teamsPanel.Controls.OfType<TeamEditorRow>())
		{
			t.SaveTeam();
		}
		SessionState.CurrentLeague.Save();

		((Pro_Football_Simulator)(this.FindForm())).LoadTeamMenu();
		MessageBox.Show(StringTable.efe(805485479));
	}

	private void AllCpuButtonClick(object sender, EventArgs e)
	{
		if (SessionState.CurrentLeague.IsUnlocked() == false)
		{
			MessageBox.Show(StringTable.efe(805484616));
			return;
		}
		foreach (Team Team in SessionState.CurrentLeague.GetTeams())
		{
			Team.CPURun = true;
		}

		RefreshTeams();
	}
}
