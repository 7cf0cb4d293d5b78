/*
 * Shows league messages for a chosen team in an embedded browser and offers buttons to advance
 * free agency by one bidding round or all the way to its end. On load the team list is filled and
 * Refresh runs. Refresh sets the title from the league state, shows the advance buttons only when
 * the league is unlocked and not in training camps or the draft, and rebuilds the HTML. Each
 * button action runs league bidding behind a splash window and then calls Refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using PFS;
using static PFS.Enums;

public sealed class TeamPickerForm : DraggableForm {
    Panel panelTop;
    Splitter splitterTop;
    IContainer components;
    Button buttonFreeAgency;
    NavigationBrowser webBrowser_Teams;
    ComboBox comboBoxTeams;
    Button buttonAdvance;

    public TeamPickerForm () {
        InitializeComponent();

        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.UserPaint, true);

        DoubleBuffered = true;
    }

    #region -- Methods --

    /// <summary>
    /// Setting Sorted to true after the AddRange makes the combo box re-sort its items, replacing
    /// the TeamID ordering.
    /// </summary>
    void Load_Teams() {
        comboBoxTeams.Items.Clear();

        comboBoxTeams.DisplayMember = StringTable.Get(805506828);
        comboBoxTeams.ValueMember = StringTable.Get(805536010);
        comboBoxTeams.Items.AddRange(SessionState.CurrentLeague.GetTeams().OrderBy(m => m.TeamID).ToArray());

        comboBoxTeams.Sorted = true;
    }

    void Refresh() {
        // Visibility is first set from the lock state and then forced off in training camps and
        // the draft, so those two states take priority.
        SetAdvanceButtonsVisible(SessionState.CurrentLeague.IsUnlocked());

        if(SessionState.CurrentLeague.GetState() == LeagueState.TrainingCamps) {
            Text = StringTable.Get(805536120);
            SetAdvanceButtonsVisible(false);
        } else if(SessionState.CurrentLeague.GetState() == LeagueState.Draft) {
            Text = StringTable.Get(805536094);
            SetAdvanceButtonsVisible(false);
        } else {
            Text = GameDataUtilities.GetEnumValueDescription(SessionState.CurrentLeague.GetState()) + StringTable.Get(805535925);
        }

        Enabled = false;
        Cursor.Current = Cursors.WaitCursor;

        // With no team selected, a null team ID is passed to BuildMessageList.
        if(comboBoxTeams.SelectedItem != null) {
            webBrowser_Teams.DocumentText = SessionState.CurrentLeague.BuildMessageList(HtmlFormat.Internal, (int) ((Team) comboBoxTeams.SelectedItem).TeamID);
        } else {
            webBrowser_Teams.DocumentText = SessionState.CurrentLeague.BuildMessageList(HtmlFormat.Internal, null);
        }

        Enabled = true;
        Cursor.Current = Cursors.Default;
    }

    void SetAdvanceButtonsVisible(bool visible) {
        buttonFreeAgency.Visible = buttonAdvance.Visible = visible;
    }

    void AdvanceDay() {
        Enabled = false;

        SplashForm splash = new SplashForm(StringTable.Get(805533340));
        splash.Owner = this;
        splash.Show(this);
        // Centres the splash over this form; for example, a form at X 100 that is 692 wide, with a
        // splash 300 wide, gives X 100 + 346 - 150 = 296.
        splash.Location = new Point(Location.X + Width / 2 - splash.Width / 2, Location.Y + Height / 2 - splash.Height / 2);

        // DoEvents lets the splash paint before the single blocking bidding round runs on the UI
        // thread.
        Application.DoEvents();
        SessionState.CurrentLeague.RunFreeAgencyBidding();

        Enabled = true;
        splash.Close();
        Enabled = true;
    }

    void AdvanceThroughFreeAgency() {
        Enabled = false;

        SplashForm splash = new SplashForm(StringTable.Get(805533340));
        splash.Owner = ParentForm;
        splash.Show(this);
        splash.Location = new Point(Location.X + Width / 2 - splash.Width / 2, Location.Y + Height / 2 - splash.Height / 2);

        // Runs bidding rounds repeatedly; the loop ends only once a round moves the league state
        // out of all ten regular and pre-draft free-agency days.
        while(true) {
            Application.DoEvents();

            LeagueState state = SessionState.CurrentLeague.GetState();
            if(state != LeagueState.FreeAgencyDay1 && state != LeagueState.FreeAgencyDay2 && state != LeagueState.FreeAgencyDay3 && state != LeagueState.FreeAgencyDay4 && state != LeagueState.FreeAgencyDay5
                && state != LeagueState.PreDraftFreeAgencyDay1 && state != LeagueState.PreDraftFreeAgencyDay2 && state != LeagueState.PreDraftFreeAgencyDay3 && state != LeagueState.PreDraftFreeAgencyDay4 && state != LeagueState.PreDraftFreeAgencyDay5) {
                break;
            }

            SessionState.CurrentLeague.RunFreeAgencyBidding();
        }

        Enabled = true;
        splash.Close();
    }

    #endregion

    protected override void Dispose(bool disposing) {
        if(disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    void InitializeComponent() {
        components = new Container();
        panelTop = new Panel();
        comboBoxTeams = new ComboBox();
        buttonFreeAgency = new Button();
        buttonAdvance = new Button();
        splitterTop = new Splitter();
        webBrowser_Teams = new NavigationBrowser(components);
        panelTop.SuspendLayout();
        SuspendLayout();

        panelTop.BackColor = Color.White;
        panelTop.Controls.Add(comboBoxTeams);
        panelTop.Controls.Add(buttonFreeAgency);
        panelTop.Controls.Add(buttonAdvance);
        panelTop.Controls.Add(splitterTop);
        panelTop.Dock = DockStyle.Top;
        panelTop.Location = new Point(0, 0);
        panelTop.Name = StringTable.Get(805503128);
        panelTop.Size = new Size(692, 40);
        panelTop.TabIndex = 20;

        comboBoxTeams.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBoxTeams.Font = new Font(StringTable.Get(805504744), 8f);
        comboBoxTeams.Location = new Point(506, 8);
        comboBoxTeams.Name = StringTable.Get(805510526);
        comboBoxTeams.Size = new Size(174, 24);
        comboBoxTeams.TabIndex = 22;
        comboBoxTeams.SelectedIndexChanged += ComboBoxTeams_SelectedIndexChanged;

        buttonFreeAgency.BackColor = SystemColors.Control;
        buttonFreeAgency.FlatStyle = FlatStyle.System;
        buttonFreeAgency.Font = new Font(StringTable.Get(805504744), 8.25f);
        buttonFreeAgency.Location = new Point(194, 6);
        buttonFreeAgency.Name = StringTable.Get(805530373);
        buttonFreeAgency.Size = new Size(176, 28);
        buttonFreeAgency.TabIndex = 38;
        buttonFreeAgency.Text = StringTable.Get(805535904);
        buttonFreeAgency.UseVisualStyleBackColor = false;
        buttonFreeAgency.Click += ButtonFreeAgency_Click;

        buttonAdvance.BackColor = SystemColors.Control;
        buttonAdvance.FlatStyle = FlatStyle.System;
        buttonAdvance.Font = new Font(StringTable.Get(805504744), 8.25f);
        buttonAdvance.Location = new Point(12, 6);
        buttonAdvance.Name = StringTable.Get(805530449);
        buttonAdvance.Size = new Size(176, 28);
        buttonAdvance.TabIndex = 37;
        buttonAdvance.Text = StringTable.Get(805535893);
        buttonAdvance.UseVisualStyleBackColor = false;
        buttonAdvance.Click += ButtonAdvance_Click;

        splitterTop.BorderStyle = BorderStyle.FixedSingle;
        splitterTop.Dock = DockStyle.Bottom;
        splitterTop.Location = new Point(0, 38);
        splitterTop.Name = StringTable.Get(805503084);
        splitterTop.Size = new Size(692, 2);
        splitterTop.TabIndex = 33;
        splitterTop.TabStop = false;

        webBrowser_Teams.Dock = DockStyle.Fill;
        webBrowser_Teams.SetPendingHtml(null);
        webBrowser_Teams.IsWebBrowserContextMenuEnabled = true;
        webBrowser_Teams.Location = new Point(0, 40);
        webBrowser_Teams.MinimumSize = new Size(20, 20);
        webBrowser_Teams.Name = StringTable.Get(805506241);
        webBrowser_Teams.ScriptErrorsSuppressed = true;
        webBrowser_Teams.Size = new Size(692, 465);
        webBrowser_Teams.TabIndex = 21;
        webBrowser_Teams.WebBrowserShortcutsEnabled = false;

        BackColor = Color.WhiteSmoke;
        ClientSize = new Size(692, 505);
        Controls.Add(webBrowser_Teams);
        Controls.Add(panelTop);
        DoubleBuffered = true;
        Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(805535998);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(805535975);
        Load += Form_Import_Load;

        panelTop.ResumeLayout(false);
        ResumeLayout(false);
    }

    void ButtonAdvance_Click(object sender, EventArgs e) {
        AdvanceDay();
        Refresh();
    }

    void ButtonFreeAgency_Click(object sender, EventArgs e) {
        // Advancing through all of free agency runs only after the user confirms with OK.
        if(MessageBox.Show(StringTable.Get(805535945), StringTable.Get(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK) {
            AdvanceThroughFreeAgency();
            Refresh();
        }
    }

    /// <summary>
    /// Changing the selected team rebuilds the message list for that team.
    /// </summary>
    void ComboBoxTeams_SelectedIndexChanged(object sender, EventArgs e) {
        Refresh();
    }

    void Form_Import_Load(object sender, EventArgs e) {
        Load_Teams();
        Refresh();
    }
}
