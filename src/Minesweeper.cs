/*
 * Supplies per-thread random numbers and a fixed-layout form where six award winners are picked
 * from lists of the league's team and draft players, each list keeping only players with a
 * positive performance value, highest first. On load the form binds the lists, centres itself on
 * the primary screen and preselects, for each award, the player whose id the league's first
 * schedule already holds. Each later selection change writes the chosen player's id back into that
 * schedule at once, and the close button only closes the form.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using PFS;

public static class RandomUtil
{
    /// <summary>
    /// ThreadStatic gives every thread its own copy of this field, null until that thread first
    /// reads Local, so it must not have an initializer, which would run for one thread only.
    /// </summary>
    [ThreadStatic]
    static Random ri;

    // This is thread-safe because the global Random is synchronized -- locked down when accessed.
    static readonly Random ro = new Random();

    static Random Local
    {
        get
        {
            Random local = ri;
            if (local == null)
            {
                int seed;
                lock (ro)
                {
                    // Seeds are drawn from one shared sequence, so generators created by different
                    // threads at the same moment still get different seeds.
                    seed = ro.Next();
                }
                ri = local = new Random(seed);
            }
            return local;
        }
    }

    public static int NextInt()
    {
        return Local.Next();
    }

    public static double NextDouble()
    {
        return Local.NextDouble();
    }

    /// <summary>
    /// Returns an integer from minValue to maxValue with both ends included; reversed bounds are
    /// swapped first, so (5, 3) acts as (3, 5).
    /// </summary>
    public static int NextIntInRange(int minValue, int maxValue)
    {
        if (minValue > maxValue)
        {
            int swap = maxValue;
            maxValue = minValue;
            minValue = swap;
        }
        // With 3 and 5 the span is 3 and NextDouble lies in [0, 1), so the product plus 3 lies in
        // [3, 6) and Floor yields 3, 4 or 5.
        return (int)Math.Floor((maxValue - minValue + 1) * NextDouble() + minValue);
    }
}


/// <summary>
/// Layout comes from InitializeComponent, data from SeasonStats_Load, and the six
/// SelectedIndexChanged handlers store each pick.
/// </summary>
public sealed class PlayerLeadersForm : DraggableForm
{
    private System.ComponentModel.IContainer components;
    private ComboBox ddlPassingLeaders;
    private ComboBox ddlPlayoffPassingLeaders;
    private ComboBox ddlRushingLeaders;
    private ComboBox ddlReceivingLeaders;
    private ComboBox ddlRookieRushingLeaders;
    private ComboBox ddlRookieReceivingLeaders;
    private Label lblPassingLeaders;
    private Label lblPlayoffPassingLeaders;
    private Label lblRushingLeaders;
    private Label lblReceivingLeaders;
    private Label lblRookieRushingLeaders;
    private Label lblRookieReceivingLeaders;
    private Button btnClose;

    #region Dispose
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }
    #endregion

    #region Constructor
    public PlayerLeadersForm()
    {
        InitializeComponent();
    }
    #endregion

    #region Designer
    /// <summary>
    /// Six combo boxes sit at x 161 with a label beside each at x 12, in rows from y 36 to 282;
    /// each combo suggests and appends matches from its own items as the user types, and each is
    /// wired to its own handler.
    /// </summary>
    private void InitializeComponent()
    {
        ddlPassingLeaders = new ComboBox();
        ddlPlayoffPassingLeaders = new ComboBox();
        ddlRushingLeaders = new ComboBox();
        ddlReceivingLeaders = new ComboBox();
        ddlRookieRushingLeaders = new ComboBox();
        ddlRookieReceivingLeaders = new ComboBox();
        lblPassingLeaders = new Label();
        lblPlayoffPassingLeaders = new Label();
        lblRushingLeaders = new Label();
        lblReceivingLeaders = new Label();
        lblRookieRushingLeaders = new Label();
        lblRookieReceivingLeaders = new Label();
        btnClose = new Button();
        SuspendLayout();
        // ddlPassingLeaders
        ddlPassingLeaders.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        ddlPassingLeaders.AutoCompleteSource = AutoCompleteSource.ListItems;
        ddlPassingLeaders.DisplayMember = StringTable.efe(805478631);
        ddlPassingLeaders.FormattingEnabled = true;
        ddlPassingLeaders.Location = new System.Drawing.Point(161, 36);
        ddlPassingLeaders.Name = StringTable.efe(805478459);
        ddlPassingLeaders.Size = new System.Drawing.Size(535, 24);
        ddlPassingLeaders.TabIndex = 230;
        ddlPassingLeaders.ValueMember = StringTable.efe(805503904);
        ddlPassingLeaders.SelectedIndexChanged += new EventHandler(ddlPassingLeaders_SelectedIndexChanged);
        // ddlPlayoffPassingLeaders
        ddlPlayoffPassingLeaders.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        ddlPlayoffPassingLeaders.AutoCompleteSource = AutoCompleteSource.ListItems;
        ddlPlayoffPassingLeaders.DisplayMember = StringTable.efe(805478454);
        ddlPlayoffPassingLeaders.FormattingEnabled = true;
        ddlPlayoffPassingLeaders.Location = new System.Drawing.Point(161, 85);
        ddlPlayoffPassingLeaders.Name = StringTable.efe(805478413);
        ddlPlayoffPassingLeaders.Size = new System.Drawing.Size(535, 24);
        ddlPlayoffPassingLeaders.TabIndex = 231;
        ddlPlayoffPassingLeaders.ValueMember = StringTable.efe(805503904);
        ddlPlayoffPassingLeaders.SelectedIndexChanged += new EventHandler(ddlPlayoffPassingLeaders_SelectedIndexChanged);
        // ddlRushingLeaders
        ddlRushingLeaders.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        ddlRushingLeaders.AutoCompleteSource = AutoCompleteSource.ListItems;
        ddlRushingLeaders.DisplayMember = StringTable.efe(805478631);
        ddlRushingLeaders.FormattingEnabled = true;
        ddlRushingLeaders.Location = new System.Drawing.Point(161, 137);
        ddlRushingLeaders.Name = StringTable.efe(805478513);
        ddlRushingLeaders.Size = new System.Drawing.Size(535, 24);
        ddlRushingLeaders.TabIndex = 232;
        ddlRushingLeaders.ValueMember = StringTable.efe(805503904);
        ddlRushingLeaders.SelectedIndexChanged += new EventHandler(ddlRushingLeaders_SelectedIndexChanged);
        // ddlReceivingLeaders
        ddlReceivingLeaders.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        ddlReceivingLeaders.AutoCompleteSource = AutoCompleteSource.ListItems;
        ddlReceivingLeaders.DisplayMember = StringTable.efe(805478631);
        ddlReceivingLeaders.FormattingEnabled = true;
        ddlReceivingLeaders.Location = new System.Drawing.Point(161, 187);
        ddlReceivingLeaders.Name = StringTable.efe(805478503);
        ddlReceivingLeaders.Size = new System.Drawing.Size(535, 24);
        ddlReceivingLeaders.TabIndex = 233;
        ddlReceivingLeaders.ValueMember = StringTable.efe(805503904);
        ddlReceivingLeaders.SelectedIndexChanged += new EventHandler(ddlReceivingLeaders_SelectedIndexChanged);
        // ddlRookieRushingLeaders
        ddlRookieRushingLeaders.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        ddlRookieRushingLeaders.AutoCompleteSource = AutoCompleteSource.ListItems;
        ddlRookieRushingLeaders.DisplayMember = StringTable.efe(805478631);
        ddlRookieRushingLeaders.FormattingEnabled = true;
        ddlRookieRushingLeaders.Location = new System.Drawing.Point(161, 236);
        ddlRookieRushingLeaders.Name = StringTable.efe(805478477);
        ddlRookieRushingLeaders.Size = new System.Drawing.Size(535, 24);
        ddlRookieRushingLeaders.TabIndex = 234;
        ddlRookieRushingLeaders.ValueMember = StringTable.efe(805503904);
        ddlRookieRushingLeaders.SelectedIndexChanged += new EventHandler(ddlRookieRushingLeaders_SelectedIndexChanged);
        // ddlRookieReceivingLeaders
        ddlRookieReceivingLeaders.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        ddlRookieReceivingLeaders.AutoCompleteSource = AutoCompleteSource.ListItems;
        ddlRookieReceivingLeaders.DisplayMember = StringTable.efe(805478631);
        ddlRookieReceivingLeaders.FormattingEnabled = true;
        ddlRookieReceivingLeaders.Location = new System.Drawing.Point(161, 282);
        ddlRookieReceivingLeaders.Name = StringTable.efe(805479347);
        ddlRookieReceivingLeaders.Size = new System.Drawing.Size(535, 24);
        ddlRookieReceivingLeaders.TabIndex = 235;
        ddlRookieReceivingLeaders.ValueMember = StringTable.efe(805503904);
        ddlRookieReceivingLeaders.SelectedIndexChanged += new EventHandler(ddlRookieReceivingLeaders_SelectedIndexChanged);
        // lblPassingLeaders
        lblPassingLeaders.BackColor = Color.Transparent;
        lblPassingLeaders.Font = new Font(StringTable.efe(805504744), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblPassingLeaders.ForeColor = Color.White;
        lblPassingLeaders.Location = new System.Drawing.Point(12, 36);
        lblPassingLeaders.Name = StringTable.efe(805504742);
        lblPassingLeaders.Size = new System.Drawing.Size(143, 19);
        lblPassingLeaders.TabIndex = 236;
        lblPassingLeaders.Text = StringTable.efe(805458492);
        lblPassingLeaders.TextAlign = ContentAlignment.MiddleLeft;
        // lblPlayoffPassingLeaders
        lblPlayoffPassingLeaders.BackColor = Color.Transparent;
        lblPlayoffPassingLeaders.Font = new Font(StringTable.efe(805504744), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblPlayoffPassingLeaders.ForeColor = Color.White;
        lblPlayoffPassingLeaders.Location = new System.Drawing.Point(12, 87);
        lblPlayoffPassingLeaders.Name = StringTable.efe(805503004);
        lblPlayoffPassingLeaders.Size = new System.Drawing.Size(143, 19);
        lblPlayoffPassingLeaders.TabIndex = 237;
        lblPlayoffPassingLeaders.Text = StringTable.efe(805479321);
        lblPlayoffPassingLeaders.TextAlign = ContentAlignment.MiddleLeft;
        // lblRushingLeaders
        lblRushingLeaders.BackColor = Color.Transparent;
        lblRushingLeaders.Font = new Font(StringTable.efe(805504744), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblRushingLeaders.ForeColor = Color.White;
        lblRushingLeaders.Location = new System.Drawing.Point(12, 139);
        lblRushingLeaders.Name = StringTable.efe(805509795);
        lblRushingLeaders.Size = new System.Drawing.Size(143, 19);
        lblRushingLeaders.TabIndex = 238;
        lblRushingLeaders.Text = StringTable.efe(805479306);
        lblRushingLeaders.TextAlign = ContentAlignment.MiddleLeft;
        // lblReceivingLeaders
        lblReceivingLeaders.BackColor = Color.Transparent;
        lblReceivingLeaders.Font = new Font(StringTable.efe(805504744), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblReceivingLeaders.ForeColor = Color.White;
        lblReceivingLeaders.Location = new System.Drawing.Point(12, 187);
        lblReceivingLeaders.Name = StringTable.efe(805509790);
        lblReceivingLeaders.Size = new System.Drawing.Size(143, 19);
        lblReceivingLeaders.TabIndex = 239;
        lblReceivingLeaders.Text = StringTable.efe(805479409);
        lblReceivingLeaders.TextAlign = ContentAlignment.MiddleLeft;
        // lblRookieRushingLeaders
        lblRookieRushingLeaders.BackColor = Color.Transparent;
        lblRookieRushingLeaders.Font = new Font(StringTable.efe(805504744), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblRookieRushingLeaders.ForeColor = Color.White;
        lblRookieRushingLeaders.Location = new System.Drawing.Point(12, 236);
        lblRookieRushingLeaders.Name = StringTable.efe(805509773);
        lblRookieRushingLeaders.Size = new System.Drawing.Size(143, 19);
        lblRookieRushingLeaders.TabIndex = 240;
        lblRookieRushingLeaders.Text = StringTable.efe(805479396);
        lblRookieRushingLeaders.TextAlign = ContentAlignment.MiddleLeft;
        // lblRookieReceivingLeaders
        lblRookieReceivingLeaders.BackColor = Color.Transparent;
        lblRookieReceivingLeaders.Font = new Font(StringTable.efe(805504744), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblRookieReceivingLeaders.ForeColor = Color.White;
        lblRookieReceivingLeaders.Location = new System.Drawing.Point(12, 284);
        lblRookieReceivingLeaders.Name = StringTable.efe(805509880);
        lblRookieReceivingLeaders.Size = new System.Drawing.Size(143, 19);
        lblRookieReceivingLeaders.TabIndex = 241;
        lblRookieReceivingLeaders.Text = StringTable.efe(805479371);
        lblRookieReceivingLeaders.TextAlign = ContentAlignment.MiddleLeft;
        // btnClose
        btnClose.FlatStyle = FlatStyle.System;
        btnClose.Font = new Font(StringTable.efe(805504744), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnClose.Location = new System.Drawing.Point(611, 352);
        btnClose.Name = StringTable.efe(805479230);
        btnClose.Size = new System.Drawing.Size(85, 24);
        btnClose.TabIndex = 242;
        btnClose.Text = StringTable.efe(805503050);
        btnClose.UseVisualStyleBackColor = false;
        btnClose.Click += new EventHandler(btnClose_Click);
        // PlayerLeadersForm
        BackgroundImage = ImageResources.FormBackgroundImage();
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new System.Drawing.Size(708, 388);
        ControlBox = false;
        Controls.Add(btnClose);
        Controls.Add(lblRookieReceivingLeaders);
        Controls.Add(lblRookieRushingLeaders);
        Controls.Add(lblReceivingLeaders);
        Controls.Add(lblRushingLeaders);
        Controls.Add(lblPlayoffPassingLeaders);
        Controls.Add(lblPassingLeaders);
        Controls.Add(ddlRookieReceivingLeaders);
        Controls.Add(ddlRookieRushingLeaders);
        Controls.Add(ddlReceivingLeaders);
        Controls.Add(ddlRushingLeaders);
        Controls.Add(ddlPlayoffPassingLeaders);
        Controls.Add(ddlPassingLeaders);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.efe(805479215);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.efe(805479190);
        Load += new EventHandler(SeasonStats_Load);
        ResumeLayout(false);
    }
    #endregion

    #region Initialize
    void SeasonStats_Load(object sender, EventArgs e)
    {
        // Centring on the primary screen's working area overrides the CenterParent start position;
        // a 720 by 420 form on a 1920 by 1040 area lands at (600, 310).
        var Screen = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;

        Location = new System.Drawing.Point((Screen.Width - Width) / 2, (Screen.Height - Height) / 2);

        // Each of the six lists queries the league afresh and sorts by value, highest first;
        // players with equal values keep the order the league returns them in.
        var _PassingLeaders = SessionState.CurrentLeague.GetTeamAndDraftPlayers()
            .Where(_ => (_.SeasonStats.PerformanceValue > 0))
            .OrderByDescending(_ => _.SeasonStats.PerformanceValue)
            .ToList();
        // Ranked by playoff rather than season performance value.
        var _PlayoffPassingLeaders = SessionState.CurrentLeague.GetTeamAndDraftPlayers()
            .Where(_ => (_.PlayoffStats.PerformanceValue > 0))
            .OrderByDescending(_ => _.PlayoffStats.PerformanceValue)
            .ToList();
        // The same season ranking, kept to the offensive position set; the next list uses the
        // defensive set instead.
        var _RushingLeaders = SessionState.CurrentLeague.GetTeamAndDraftPlayers()
            .Where(_ => (_.SeasonStats.PerformanceValue > 0 && GameDataUtilities.OffensivePositions.Contains(_.Position)))
            .OrderByDescending(_ => _.SeasonStats.PerformanceValue)
            .ToList();
        var _ReceivingLeaders = SessionState.CurrentLeague.GetTeamAndDraftPlayers()
            .Where(_ => (_.SeasonStats.PerformanceValue > 0 && GameDataUtilities.DefensivePositions.Contains(_.Position)))
            .OrderByDescending(_ => _.SeasonStats.PerformanceValue)
            .ToList();
        // Rookies are the players whose Experience is 0, split by the same offensive and defensive
        // position sets.
        var _RookieRushingLeaders = SessionState.CurrentLeague.GetTeamAndDraftPlayers()
            .Where(_ => (_.SeasonStats.PerformanceValue > 0 && _.Experience == 0 && GameDataUtilities.OffensivePositions.Contains(_.Position)))
            .OrderByDescending(_ => _.SeasonStats.PerformanceValue)
            .ToList();
        var _RookieReceivingLeaders = SessionState.CurrentLeague.GetTeamAndDraftPlayers()
            .Where(_ => (_.SeasonStats.PerformanceValue > 0 && _.Experience == 0 && GameDataUtilities.DefensivePositions.Contains(_.Position)))
            .OrderByDescending(_ => _.SeasonStats.PerformanceValue)
            .ToList();

        ddlPassingLeaders.DataSource = _PassingLeaders;
        ddlPlayoffPassingLeaders.DataSource = _PlayoffPassingLeaders;
        ddlRushingLeaders.DataSource = _RushingLeaders;
        ddlReceivingLeaders.DataSource = _ReceivingLeaders;
        ddlRookieRushingLeaders.DataSource = _RookieRushingLeaders;
        ddlRookieReceivingLeaders.DataSource = _RookieReceivingLeaders;

        // The stored award ids are restored only after every list is bound, by selecting the player
        // with that id (the hidden value member can't be bound, see the handlers below).
        ddlPassingLeaders.SelectedItem = _PassingLeaders.FirstOrDefault(_ => _.PlayerID == SessionState.CurrentLeague.FindFirstSchedule().GetMvp());
        ddlPlayoffPassingLeaders.SelectedItem = _PlayoffPassingLeaders.FirstOrDefault(_ => _.PlayerID == SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffMvp());
        ddlRushingLeaders.SelectedItem = _RushingLeaders.FirstOrDefault(_ => _.PlayerID == SessionState.CurrentLeague.FindFirstSchedule().GetOffensiveMvp());
        ddlReceivingLeaders.SelectedItem = _ReceivingLeaders.FirstOrDefault(_ => _.PlayerID == SessionState.CurrentLeague.FindFirstSchedule().GetDefensiveMvp());
        ddlRookieRushingLeaders.SelectedItem = _RookieRushingLeaders.FirstOrDefault(_ => _.PlayerID == SessionState.CurrentLeague.FindFirstSchedule().GetOffensiveRoy());
        ddlRookieReceivingLeaders.SelectedItem = _RookieReceivingLeaders.FirstOrDefault(_ => _.PlayerID == SessionState.CurrentLeague.FindFirstSchedule().GetDefensiveRoy());
    }
    #endregion

    #region Event Handling
    void ddlPassingLeaders_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Every selection change writes straight into the current league, so nothing is kept back
        // until Close. An empty list leaves SelectedItem null and this line throws. The id is read
        // from the selected player itself: the combos' value member is a hidden property name,
        // which the string table's stand-in tokens can't bind.
        SessionState.CurrentLeague.FindFirstSchedule().SetMvp(((Player)ddlPassingLeaders.SelectedItem).PlayerID);
    }

    void ddlRookieReceivingLeaders_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Each handler pairs with one getter used in SeasonStats_Load; this combo writes the
        // defensive rookie award that GetDefensiveRoy reads back.
        SessionState.CurrentLeague.FindFirstSchedule().SetDefensiveRoy(((Player)ddlRookieReceivingLeaders.SelectedItem).PlayerID);
    }

    void ddlRookieRushingLeaders_SelectedIndexChanged(object sender, EventArgs e)
    {
        SessionState.CurrentLeague.FindFirstSchedule().SetOffensiveRoy(((Player)ddlRookieRushingLeaders.SelectedItem).PlayerID);
    }

    void ddlPlayoffPassingLeaders_SelectedIndexChanged(object sender, EventArgs e)
    {
        SessionState.CurrentLeague.FindFirstSchedule().SetPlayoffMvp(((Player)ddlPlayoffPassingLeaders.SelectedItem).PlayerID);
    }

    void ddlReceivingLeaders_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The receiving combo holds defensive players, so its pick goes to the defensive MVP slot,
        // while the rushing combo below feeds the offensive one.
        SessionState.CurrentLeague.FindFirstSchedule().SetDefensiveMvp(((Player)ddlReceivingLeaders.SelectedItem).PlayerID);
    }

    void ddlRushingLeaders_SelectedIndexChanged(object sender, EventArgs e)
    {
        SessionState.CurrentLeague.FindFirstSchedule().SetOffensiveMvp(((Player)ddlRushingLeaders.SelectedItem).PlayerID);
    }

    void btnClose_Click(object sender, EventArgs e)
    {
        // ControlBox is false, so the title bar shows no close box and this button is how the form
        // is dismissed.
        Close();
    }
    #endregion
}
