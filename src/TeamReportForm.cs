/*
 * Shows league news as HTML, filtered by the team chosen in a drop-down. Loading the form fills
 * the list, and setting its selection raises SelectedIndexChanged, which rebuilds the report, so
 * every report load goes through that event. With a nonzero team id the list holds just that team.
 * With 0 it holds a leading entry from the string table, followed by all teams sorted by name.
 */
using System.Linq;

public sealed class TeamReportForm : DraggableForm {
    private System.Windows.Forms.Panel headerPanel;

    private System.Windows.Forms.Splitter headerSplitter;

    private System.ComponentModel.IContainer components;

    private NavigationBrowser reportBrowser;

    private System.Windows.Forms.ComboBox teamComboBox;

    private readonly int teamId;

    public TeamReportForm(int teamId) {
        InitializeComponent();
        SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        this.teamId = teamId;
    }

    private void PopulateTeams() {
        teamComboBox.Items.Clear();
        if (teamId != 0) {
            PFS.Team team = SessionState.CurrentLeague.GetTeams().FirstOrDefault((PFS.Team n) => n.TeamID == teamId);
            if (team != null) {
                teamComboBox.Items.Add(team.TeamName);
            }
        } else {
            teamComboBox.Items.Add(StringTable.efe(805449385));
            foreach (PFS.Team item in SessionState.CurrentLeague.GetTeams().OrderBy((PFS.Team t) => t.TeamName)) {
                teamComboBox.Items.Add(item.TeamName);
            }
        }
        // Selecting the first entry fires OnTeamSelectionChanged, which draws the first report.
        teamComboBox.SelectedIndex = 0;
    }

    private void LoadReport() {
        // The form stays disabled, with a wait cursor, while the HTML is built; both are restored
        // afterwards.
        Enabled = false;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        // The chosen name is mapped back to a team id. When FindTeamByName returns null, as it may
        // for the leading entry, 0 is passed to BuildNewsHtml.
        int selectedTeamId = 0;
        if (teamComboBox.SelectedItem != null) {
            PFS.Team team = SessionState.CurrentLeague.FindTeamByName(teamComboBox.SelectedItem.ToString());
            selectedTeamId = team?.TeamID ?? 0;
        }
        reportBrowser.DocumentText = SessionState.CurrentLeague.BuildNewsHtml(PFS.Enums.HtmlFormat.Internal, selectedTeamId);
        Enabled = true;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
        System.GC.SuppressFinalize(this);
    }

    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        headerPanel = new System.Windows.Forms.Panel();
        teamComboBox = new System.Windows.Forms.ComboBox();
        headerSplitter = new System.Windows.Forms.Splitter();
        reportBrowser = new NavigationBrowser(components);
        headerPanel.SuspendLayout();
        SuspendLayout();
        headerPanel.BackColor = System.Drawing.Color.White;
        headerPanel.Controls.Add(teamComboBox);
        headerPanel.Controls.Add(headerSplitter);
        headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        headerPanel.Location = new System.Drawing.Point(0, 0);
        headerPanel.Name = StringTable.efe(805503128);
        headerPanel.Size = new System.Drawing.Size(692, 40);
        headerPanel.TabIndex = 20;
        teamComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        teamComboBox.Font = new System.Drawing.Font(StringTable.efe(805504744), 8f);
        teamComboBox.Location = new System.Drawing.Point(506, 8);
        teamComboBox.Name = StringTable.efe(805510526);
        teamComboBox.Size = new System.Drawing.Size(174, 24);
        teamComboBox.TabIndex = 22;
        teamComboBox.SelectedIndexChanged += new System.EventHandler(OnTeamSelectionChanged);
        headerSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        headerSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        headerSplitter.Location = new System.Drawing.Point(0, 38);
        headerSplitter.Name = StringTable.efe(805503084);
        headerSplitter.Size = new System.Drawing.Size(692, 2);
        headerSplitter.TabIndex = 33;
        headerSplitter.TabStop = false;
        reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        reportBrowser.SetPendingHtml(null);
        reportBrowser.Location = new System.Drawing.Point(0, 40);
        reportBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        reportBrowser.Name = StringTable.efe(805506241);
        reportBrowser.ScriptErrorsSuppressed = true;
        reportBrowser.Size = new System.Drawing.Size(692, 465);
        reportBrowser.TabIndex = 21;
        reportBrowser.WebBrowserShortcutsEnabled = false;
        BackColor = System.Drawing.Color.WhiteSmoke;
        base.ClientSize = new System.Drawing.Size(692, 505);
        base.Controls.Add(reportBrowser);
        base.Controls.Add(headerPanel);
        DoubleBuffered = true;
        base.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        base.Name = StringTable.efe(805449369);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.efe(805449352);
        base.Load += new System.EventHandler(OnFormLoad);
        headerPanel.ResumeLayout(false);
        ResumeLayout(false);
    }

    private void OnTeamSelectionChanged(object sender, System.EventArgs e) {
        LoadReport();
    }

    private void OnFormLoad(object sender, System.EventArgs e) {
        PopulateTeams();
    }
}
