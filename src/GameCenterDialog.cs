/*
 * Shows one game in a fixed-border dialog: a strip of three buttons sits above a browser panel.
 * The constructor stores the caption, the browser content and the game. The Load handler applies
 * the caption and content, so they appear only once the form loads. Each button opens a modal
 * child form for the same game, titled "Away @ Home" with the two mascots, and disposes it when it
 * closes. Plays and analysis are refused with a message when the game has no play data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

public sealed class GameCenterDialog : DraggableForm
{
    private readonly string newTabText;
    private readonly string newURL;
    private readonly Game game;
    private NavigationBrowser newTabHTM;
    private SplitContainer splitContainer1;
    private Button buttonBoxScore;
    private Button buttonPlays;
    private Button buttonAnalysis;
    private IContainer components;

    /// <summary>
    /// InitializeComponent must run first because it creates the browser that the Load handler
    /// later fills.
    /// </summary>
    public GameCenterDialog(string nt, string url, Game g)
    {
        InitializeComponent();
        newTabText = nt;
        game = g;
        newURL = url;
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(GameCenterDialog));
        newTabHTM = new NavigationBrowser(components);
        splitContainer1 = new SplitContainer();
        buttonPlays = new Button();
        buttonBoxScore = new Button();
        buttonAnalysis = new Button();
        ((ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        SuspendLayout();

        newTabHTM.Dock = DockStyle.Fill;
        newTabHTM.SetPendingHtml(null);
        newTabHTM.Location = new Point(0, 0);
        newTabHTM.MinimumSize = new Size(20, 20);
        newTabHTM.Name = StringTable.Get(805506075);
        newTabHTM.ScriptErrorsSuppressed = true;
        newTabHTM.Size = new Size(944, 628);
        newTabHTM.TabIndex = 0;
        newTabHTM.WebBrowserShortcutsEnabled = false;

        splitContainer1.Dock = DockStyle.Fill;
        splitContainer1.Location = new Point(0, 0);
        splitContainer1.Name = StringTable.Get(805506061);
        splitContainer1.Orientation = Orientation.Horizontal;
        splitContainer1.Panel1.BackColor = Color.White;
        splitContainer1.Panel1.Controls.Add(buttonAnalysis);
        splitContainer1.Panel1.Controls.Add(buttonPlays);
        splitContainer1.Panel1.Controls.Add(buttonBoxScore);
        splitContainer1.Panel2.Controls.Add(newTabHTM);
        splitContainer1.Size = new Size(944, 676);
        splitContainer1.SplitterDistance = 44;
        splitContainer1.TabIndex = 0;

        buttonPlays.BackColor = SystemColors.Control;
        buttonPlays.FlatStyle = FlatStyle.System;
        buttonPlays.Font = new Font(StringTable.Get(805504744), 8.25f);
        buttonPlays.Location = new Point(608, 12);
        buttonPlays.Name = StringTable.Get(805506163);
        buttonPlays.Size = new Size(156, 26);
        buttonPlays.TabIndex = 139;
        buttonPlays.Text = StringTable.Get(805506145);
        buttonPlays.UseVisualStyleBackColor = false;
        buttonPlays.Click += ButtonPlays_Click;

        buttonBoxScore.BackColor = SystemColors.Control;
        buttonBoxScore.FlatStyle = FlatStyle.System;
        buttonBoxScore.Font = new Font(StringTable.Get(805504744), 8.25f);
        buttonBoxScore.Location = new Point(770, 12);
        buttonBoxScore.Name = StringTable.Get(805506120);
        buttonBoxScore.Size = new Size(142, 26);
        buttonBoxScore.TabIndex = 138;
        buttonBoxScore.Text = StringTable.Get(805506992);
        buttonBoxScore.UseVisualStyleBackColor = false;
        buttonBoxScore.Click += ButtonBoxScore_Click;

        buttonAnalysis.BackColor = SystemColors.Control;
        buttonAnalysis.FlatStyle = FlatStyle.System;
        buttonAnalysis.Font = new Font(StringTable.Get(805504744), 8.25f);
        buttonAnalysis.Location = new Point(446, 12);
        buttonAnalysis.Name = StringTable.Get(805506968);
        buttonAnalysis.Size = new Size(156, 26);
        buttonAnalysis.TabIndex = 140;
        buttonAnalysis.Text = StringTable.Get(805506966);
        buttonAnalysis.UseVisualStyleBackColor = false;
        buttonAnalysis.Click += ButtonAnalysis_Click;

        AutoScroll = true;
        ClientSize = new Size(944, 676);
        Controls.Add(splitContainer1);
        Font = new Font(StringTable.Get(805504744), 8.25f);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (Icon)resources.GetObject(StringTable.Get(805507066));
        MaximumSize = new Size(1024, 768);
        MinimumSize = new Size(640, 480);
        Name = StringTable.Get(805507053);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(805507024);
        Load += PreToWebpage_Load;
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        ResumeLayout(false);
    }

    void ButtonBoxScore_Click(object sender, EventArgs e)
    {
        // The title joins the mascots, so teams with mascots A and B give "A @ B".
        StatsDialog2 newForm = new StatsDialog2(game.AwayTeam.Mascot + " @ " + game.HomeTeam.Mascot, game);
        newForm.ShowDialog(this);
        newForm.Dispose();
    }

    void ButtonPlays_Click(object sender, EventArgs e)
    {
        // The playback form needs recorded plays; when GamePlayData is empty, only the no-data
        // message is shown.
        if (game.GamePlayData.Count > 0)
        {
            PlaybackForm playform = new PlaybackForm(game.AwayTeam.Mascot + " @ " + game.HomeTeam.Mascot, game);
            playform.ShowDialog(this);
            playform.Dispose();
            return;
        }
        MessageBox.Show(Language.GetString(LanguageString.GAME_NODATA));
    }

    void PreToWebpage_Load(object sender, EventArgs e)
    {
        Text = newTabText;
        // The string goes into DocumentText, so the browser renders it as HTML markup and does not
        // navigate to it as an address.
        newTabHTM.DocumentText = newURL;
    }

    void ButtonAnalysis_Click(object sender, EventArgs e)
    {
        if (game.GamePlayData.Count > 0)
        {
            GameAnalysisForm analysisForm = new GameAnalysisForm(game.AwayTeam.Mascot + " @ " + game.HomeTeam.Mascot, game);
            analysisForm.ShowDialog(this);
            analysisForm.Dispose();
            return;
        }
        MessageBox.Show(Language.GetString(LanguageString.GAME_NODATA));
    }
}
