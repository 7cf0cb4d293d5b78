using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class TeamEditorRow : UserControl
{
	private Team currentTeam;
	private TextBox passwordTextBox;
	private TextBox aimTextBox;
	private TextBox emailTextBox;
	private TextBox ownerTextBox;
	private CheckBox cpuCheckBox;
	private TextBox abbreviationTextBox;
	private TextBox mascotTextBox;
	private TextBox cityTextBox;
	private System.ComponentModel.Container components;
	public TeamEditorRow(Team team)
	{
		InitializeComponent();
		SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		currentTeam = team;
		LoadTeam();
	}
	private void LoadTeam()
	{
		cpuCheckBox.Checked = currentTeam.CPURun;
		abbreviationTextBox.Text = currentTeam.Abbreviation;
		cityTextBox.Text = currentTeam.City;
		mascotTextBox.Text = currentTeam.Mascot;
		ownerTextBox.Text = currentTeam.TeamOwner;
		aimTextBox.Text = currentTeam.TeamAIM;
		emailTextBox.Text = currentTeam.TeamEmail;
		// The owner, email, AIM and password boxes stay editable even when IsUnlocked() is false. Only
		// these four fields are locked.
		abbreviationTextBox.Enabled = cityTextBox.Enabled = mascotTextBox.Enabled = cpuCheckBox.Enabled = SessionState.CurrentLeague.IsUnlocked();
	}
	/// <summary>
	/// Returns string.Empty when the row may be saved, otherwise the message to show. SaveTeam and
	/// the panel's save both depend on the empty-string result meaning success.
	/// </summary>
	public string ValidationError()
	{
		if (SessionState.CurrentLeague.IsUnlocked() == true)
		{
			// On an online league, a human-run team must end up with a password. The check fails
			// only when the row has none typed and the team has none stored, so a team that
			// already has a password may leave the box blank.
			if (cpuCheckBox.Checked == false && passwordTextBox.Text.Length == 0 && SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Online &&
				currentTeam.TeamPassword.Length == 0)
			{
				return StringTable.efe(805484878) + currentTeam.Mascot;
			}
			if (mascotTextBox.Text.Length == 0 || cityTextBox.Text.Length == 0 || abbreviationTextBox.Text.Length == 0)
			{
				return StringTable.efe(805484709);
			}
			return string.Empty;
		}
		else
		{
			// When IsUnlocked() is false, every row reports this same error, so nothing can be saved.
			return StringTable.efe(805484773);
		}
	}
	public void SaveTeam()
	{
		// This re-checks validation so that calling SaveTeam directly can never write an invalid
		// row.
		if (ValidationError() == string.Empty)
		{
			currentTeam.CPURun = cpuCheckBox.Checked;
			currentTeam.Abbreviation = abbreviationTextBox.Text;
			currentTeam.City = cityTextBox.Text;
			currentTeam.Mascot = mascotTextBox.Text;
			currentTeam.TeamOwner = ownerTextBox.Text;
			currentTeam.TeamEmail = emailTextBox.Text;
			currentTeam.TeamAIM = aimTextBox.Text;
			if (passwordTextBox.Text.Length > 0)	//Prevent the password from being overwritten by a blank
			{
				currentTeam.TeamPassword = passwordTextBox.Text;
			}
			// This runs once per saved row. The panel's save calls Save() again after the loop.
			SessionState.CurrentLeague.Save();
		}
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
		passwordTextBox = new TextBox();
		aimTextBox = new TextBox();
		emailTextBox = new TextBox();
		ownerTextBox = new TextBox();
		cpuCheckBox = new CheckBox();
		abbreviationTextBox = new TextBox();
		mascotTextBox = new TextBox();
		cityTextBox = new TextBox();
		SuspendLayout();
		passwordTextBox.Location = new System.Drawing.Point(758, 5);
		passwordTextBox.Name = StringTable.efe(805485817);
		passwordTextBox.PasswordChar = '*';
		passwordTextBox.Size = new System.Drawing.Size(111, 22);
		passwordTextBox.TabIndex = 183;
		passwordTextBox.UseSystemPasswordChar = true;
		aimTextBox.Location = new System.Drawing.Point(641, 5);
		aimTextBox.Name = StringTable.efe(805485778);
		aimTextBox.Size = new System.Drawing.Size(111, 22);
		aimTextBox.TabIndex = 182;
		emailTextBox.Location = new System.Drawing.Point(446, 5);
		emailTextBox.Name = StringTable.efe(805485765);
		emailTextBox.Size = new System.Drawing.Size(189, 22);
		emailTextBox.TabIndex = 181;
		ownerTextBox.Location = new System.Drawing.Point(287, 5);
		ownerTextBox.Name = StringTable.efe(805485622);
		ownerTextBox.Size = new System.Drawing.Size(153, 22);
		ownerTextBox.TabIndex = 180;
		cpuCheckBox.AutoSize = true;
		cpuCheckBox.BackColor = Color.Transparent;
		cpuCheckBox.Location = new System.Drawing.Point(885, 8);
		cpuCheckBox.Name = StringTable.efe(805485679);
		cpuCheckBox.Size = new System.Drawing.Size(18, 17);
		cpuCheckBox.TabIndex = 176;
		cpuCheckBox.UseVisualStyleBackColor = false;
		abbreviationTextBox.Location = new System.Drawing.Point(236, 5);
		abbreviationTextBox.MaxLength = 3;
		abbreviationTextBox.Name = StringTable.efe(805486526);
		abbreviationTextBox.Size = new System.Drawing.Size(45, 22);
		abbreviationTextBox.TabIndex = 179;
		mascotTextBox.Location = new System.Drawing.Point(125, 5);
		mascotTextBox.Name = StringTable.efe(805486467);
		mascotTextBox.Size = new System.Drawing.Size(105, 22);
		mascotTextBox.TabIndex = 178;
		cityTextBox.Location = new System.Drawing.Point(3, 5);
		cityTextBox.Name = StringTable.efe(805486552);
		cityTextBox.Size = new System.Drawing.Size(116, 22);
		cityTextBox.TabIndex = 177;
		BackColor = Color.White;
		Controls.Add(passwordTextBox);
		Controls.Add(aimTextBox);
		Controls.Add(emailTextBox);
		Controls.Add(ownerTextBox);
		Controls.Add(cpuCheckBox);
		Controls.Add(abbreviationTextBox);
		Controls.Add(mascotTextBox);
		Controls.Add(cityTextBox);
		DoubleBuffered = true;
		Name = StringTable.efe(805484744);
		Size = new System.Drawing.Size(917, 31);
		ResumeLayout(false);
		PerformLayout();
	}
}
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
		// Rows are rebuilt from scratch, so each one reloads its values from its Team.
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
		// The cast throws if this panel is hosted on a form of any other type.
		Pro_Football_Simulator pfs = (Pro_Football_Simulator)(this.FindForm());
		pfs.ClearScreen();
	}
	private void SaveButtonClick(object sender, EventArgs e)
	{
		if (SessionState.CurrentLeague.IsUnlocked() == false)
		{
			MessageBox.Show(StringTable.efe(805484616));
			return;
		}
		// Every row is validated before any row is saved. One bad row blocks the whole save, so
		// the teams are never left partly written.
		IEnumerable<string> msg = teamsPanel.Controls.OfType<TeamEditorRow>().Select(t => t.ValidationError()).Where(t => t.Length > 0);
		// Each message is followed by the separator, including the last one. With two bad rows the
		// text is "a" + sep + "b" + sep.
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
		// The flag is set on the Team objects directly and is not persisted until the next save.
		// The RefreshTeams call below rebuilds every row from the teams, so any unsaved edits
		// typed into the rows are lost.
		foreach (Team Team in SessionState.CurrentLeague.GetTeams())
		{
			Team.CPURun = true;
		}

		RefreshTeams();
	}
}
public sealed class TeamPasswordDialog : DraggableForm
{
	private System.ComponentModel.Container components;
	private Label passwordLabel;
	private Button cancelButton;
	private TextBox passwordTextBox;
	private Button okButton;
	private Team selectedTeam;
	public TeamPasswordDialog(Team team)
	{
		InitializeComponent();
		selectedTeam = team;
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
		passwordLabel = new Label();
		cancelButton = new Button();
		okButton = new Button();
		passwordTextBox = new TextBox();
		SuspendLayout();
		passwordLabel.BackColor = Color.Transparent;
		passwordLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		passwordLabel.ForeColor = Color.White;
		passwordLabel.Location = new System.Drawing.Point(12, 10);
		passwordLabel.Name = StringTable.efe(805503004);
		passwordLabel.Size = new System.Drawing.Size(102, 21);
		passwordLabel.TabIndex = 3;
		passwordLabel.Text = StringTable.efe(805511030);
		passwordLabel.TextAlign = ContentAlignment.MiddleLeft;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.FlatStyle = FlatStyle.System;
		cancelButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		cancelButton.Location = new System.Drawing.Point(55, 49);
		cancelButton.Name = StringTable.efe(805506163);
		cancelButton.Size = new System.Drawing.Size(75, 26);
		cancelButton.TabIndex = 2;
		cancelButton.Text = StringTable.efe(805510403);
		cancelButton.UseVisualStyleBackColor = false;
		cancelButton.Click += new System.EventHandler(CancelButtonClick);
		okButton.DialogResult = DialogResult.OK;
		okButton.FlatStyle = FlatStyle.System;
		okButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		okButton.Location = new System.Drawing.Point(135, 49);
		okButton.Name = StringTable.efe(805506968);
		okButton.Size = new System.Drawing.Size(75, 26);
		okButton.TabIndex = 1;
		okButton.Text = StringTable.efe(805511014);
		okButton.UseVisualStyleBackColor = false;
		okButton.Click += new System.EventHandler(OkButtonClick);
		passwordTextBox.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		passwordTextBox.Location = new System.Drawing.Point(120, 8);
		passwordTextBox.Name = StringTable.efe(805510994);
		passwordTextBox.PasswordChar = '*';
		passwordTextBox.Size = new System.Drawing.Size(160, 24);
		passwordTextBox.TabIndex = 0;
		passwordTextBox.WordWrap = false;
		AcceptButton = okButton;
		BackColor = SystemColors.Control;
		BackgroundImage = ImageResources.FormBackgroundImage();
		BackgroundImageLayout = ImageLayout.Center;
		CancelButton = cancelButton;
		ClientSize = new System.Drawing.Size(292, 87);
		ControlBox = false;
		Controls.Add(passwordTextBox);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		Controls.Add(passwordLabel);
		Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.efe(805485541);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = StringTable.efe(805485515);
		Activated += new System.EventHandler(DialogActivated);
		ResumeLayout(false);
		PerformLayout();
	}
	private void OkButtonClick(object sender, EventArgs e)
	{
		// The comparison is ordinal, so it is case-sensitive and culture-independent.
		if (passwordTextBox.Text.Equals(selectedTeam.TeamPassword, StringComparison.Ordinal))
		{
			// All teams are logged out first, so at most one team is ever logged in.
			foreach (Team t in SessionState.CurrentLeague.GetTeams())
			{
				t.LoggedIn = false;
			}
			MessageBox.Show(StringTable.efe(805510787));
			selectedTeam.LoggedIn = true;
		}
		else
		{
			// A wrong password also logs out whatever team was signed in before.
			foreach (Team t in SessionState.CurrentLeague.GetTeams())
			{
				t.LoggedIn = false;
			}
			MessageBox.Show(StringTable.efe(805510891));
			selectedTeam.LoggedIn = false;
		}
	}
	private void CancelButtonClick(object sender, EventArgs e)
	{
		// Cancelling leaves no team logged in.
		foreach (Team t in SessionState.CurrentLeague.GetTeams())
		{
			t.LoggedIn = false;
		}
		Close();
	}
	/// <summary>
	/// This puts focus in the password box each time the dialog is activated, so the user can type
	/// at once.
	/// </summary>
	private void DialogActivated(object sender, EventArgs e)
	{
		passwordTextBox.Focus();
	}
}
public sealed class SummaryBrowserView : UserControl
{
	private System.ComponentModel.IContainer components;
	private NavigationBrowser browser;
	public SummaryBrowserView()
	{
		InitializeComponent();
		RefreshDocument();
	}
	public void RefreshDocument()
	{
		browser.DocumentText = SessionState.CurrentLeague.BuildTeamSalaryReport(Enums.HtmlFormat.Internal);
	}
	/// <summary>
	/// The report is regenerated whenever the view is re-enabled, so it reflects league changes
	/// made while it was disabled.
	/// </summary>
	private void HandleEnabledChanged(object sender, EventArgs e)
	{
		if (Enabled)
		{
			RefreshDocument();
		}
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		browser = new NavigationBrowser(components);
		SuspendLayout();
		browser.Dock = DockStyle.Fill;
		browser.SetPendingHtml(null);
		browser.IsWebBrowserContextMenuEnabled = true;
		browser.Location = new System.Drawing.Point(0, 0);
		browser.MinimumSize = new System.Drawing.Size(20, 20);
		browser.Name = StringTable.efe(805506241);
		browser.ScriptErrorsSuppressed = true;
		browser.Size = new System.Drawing.Size(888, 759);
		browser.TabIndex = 0;
		browser.WebBrowserShortcutsEnabled = false;
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = Color.WhiteSmoke;
		Controls.Add(browser);
		Name = StringTable.efe(805485566);
		Size = new System.Drawing.Size(888, 759);
		EnabledChanged += new System.EventHandler(HandleEnabledChanged);
		ResumeLayout(false);
	}
}
public sealed class ReportBrowserView : UserControl
{
	private System.ComponentModel.IContainer components;
	private NavigationBrowser browser;
	public ReportBrowserView()
	{
		InitializeComponent();
	}
	public void RefreshDocument()
	{
		browser.DocumentText = SessionState.CurrentLeague.FormatStandingsTable(Enums.HtmlFormat.Internal, true);
	}
	private void HandleEnabledChanged(object sender, EventArgs e)
	{
		if (Enabled)
		{
			RefreshDocument();
		}
	}
	/// <summary>
	/// The report is first built on Load, not in the constructor. This lets the control be created
	/// before the league data is needed.
	/// </summary>
	private void HandleLoad(object sender, EventArgs e)
	{
		RefreshDocument();
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		browser = new NavigationBrowser(components);
		SuspendLayout();
		browser.Dock = DockStyle.Fill;
		browser.SetPendingHtml(null);
		browser.IsWebBrowserContextMenuEnabled = true;
		browser.Location = new System.Drawing.Point(0, 0);
		browser.MinimumSize = new System.Drawing.Size(20, 20);
		browser.Name = StringTable.efe(805506241);
		browser.ScriptErrorsSuppressed = true;
		browser.Size = new System.Drawing.Size(888, 759);
		browser.TabIndex = 0;
		browser.WebBrowserShortcutsEnabled = false;
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = Color.WhiteSmoke;
		Controls.Add(browser);
		Name = StringTable.efe(805485365);
		Size = new System.Drawing.Size(888, 759);
		Load += new System.EventHandler(HandleLoad);
		EnabledChanged += new System.EventHandler(HandleEnabledChanged);
		ResumeLayout(false);
	}
}
public sealed class ReportWindow : DraggableForm
{
	private System.ComponentModel.IContainer components;
	private NavigationBrowser browser;
	private int reportItem;
	public ReportWindow(int item)
	{
		InitializeComponent();
		SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
		SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		reportItem = item;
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
		components = new System.ComponentModel.Container();
		browser = new NavigationBrowser(components);
		SuspendLayout();
		browser.Dock = DockStyle.Fill;
		browser.SetPendingHtml(null);
		browser.IsWebBrowserContextMenuEnabled = true;
		browser.Location = new System.Drawing.Point(0, 0);
		browser.MinimumSize = new System.Drawing.Size(20, 20);
		browser.Name = StringTable.efe(805506075);
		browser.ScriptErrorsSuppressed = true;
		browser.Size = new System.Drawing.Size(844, 554);
		browser.TabIndex = 1;
		browser.WebBrowserShortcutsEnabled = false;
		ClientSize = new System.Drawing.Size(844, 554);
		Controls.Add(browser);
		DoubleBuffered = true;
		Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.efe(805485341);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = StringTable.efe(805485314);
		Load += new System.EventHandler(HandleLoad);
		ResumeLayout(false);
	}
	private void HandleLoad(object sender, EventArgs e)
	{
		// reportItem is passed through to BuildFullReport() to choose which report to render.
		browser.DocumentText = SessionState.CurrentLeague.BuildFullReport(Enums.HtmlFormat.Internal, true, reportItem, false);
	}
}
/// <summary>
/// This attribute may be applied more than once to the same target and is inherited by derived
/// types.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
public sealed class LabelAttribute : System.Attribute
{
	private string label;
	private int priority;
	public LabelAttribute(string label, int priority)
	{
		this.label = label;
		this.priority = priority;
	}
	public string GetLabel()
	{
		return label;
	}
	public int GetPriority()
	{
		return priority;
	}
}
