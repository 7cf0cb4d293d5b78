/*
 * Lets the user pick a completed season and shows the stored league-history HTML of one history
 * type for it. The constructor fills the year list. Selecting an entry, whether in code or by the
 * user, renders the matching page, and re-enabling the control renders it again. The OK button
 * returns to the hosting form by clearing its screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class ScheduleHistoryPanel : UserControl
{
    private Panel yearPanel;
    private Button button;
    private NavigationBrowser htmlDisplay;
    private ComboBox yearComboBox;
    private System.ComponentModel.IContainer components;
    private readonly PFS.Enums.HistoryType _historyType;

    public ScheduleHistoryPanel(PFS.Enums.HistoryType historyType)
    {
        InitializeComponent();
        _historyType = historyType;

        // _historyType must already be set, because AnyHistory filters on it. Only seasons whose
        // schedule is complete and that have at least one entry of this type are listed, newest
        // first, as text.
        yearComboBox.Items.AddRange(SessionState.CurrentLeague.GetSchedules().Where(s => s.IsSeasonComplete() && AnyHistory(s.GetSeason())).OrderByDescending(s => s.GetSeason()).Select(s => s.GetSeason().ToString()).ToArray());

        // InitializeComponent has already wired SelectedIndexChanged, so selecting the first entry
        // here renders the newest season immediately. With no seasons the browser stays empty.
        if (yearComboBox.Items.Count > 0) yearComboBox.SelectedIndex = 0;
    }

    private bool AnyHistory(int season)
    {
        return SessionState.CurrentLeague.GetHistory().Any(lh => lh.Season() == season && lh.HistoryType() == _historyType);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();

        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        yearPanel = new Panel();
        yearComboBox = new ComboBox();
        button = new Button();
        htmlDisplay = new NavigationBrowser(components);
        yearPanel.SuspendLayout();
        SuspendLayout();
        yearPanel.BackColor = Color.White;
        yearPanel.Controls.Add(yearComboBox);
        yearPanel.Controls.Add(button);
        yearPanel.Dock = DockStyle.Top;
        yearPanel.Location = new Point(0, 0);
        yearPanel.Name = "yearPanel";
        yearPanel.Size = new Size(504, 38);
        yearPanel.TabIndex = 2;
        yearComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        yearComboBox.Font = new Font("Microsoft Sans Serif", 8f);
        yearComboBox.Location = new Point(3, 8);
        yearComboBox.Name = "yearComboBox";
        yearComboBox.Size = new Size(152, 24);
        yearComboBox.TabIndex = 36;
        yearComboBox.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
        button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        button.BackColor = SystemColors.Control;
        button.FlatStyle = FlatStyle.System;
        button.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        button.Location = new Point(429, 6);
        button.Name = "OKButton";
        button.Size = new Size(72, 29);
        button.TabIndex = 22;
        button.Text = @"OK";
        button.UseVisualStyleBackColor = false;
        button.Click += new EventHandler(this.IntroOKButtonClick);
        htmlDisplay.Dock = DockStyle.Fill;
        htmlDisplay.SetPendingHtml(null);
        htmlDisplay.IsWebBrowserContextMenuEnabled = true;
        htmlDisplay.Location = new Point(0, 38);
        htmlDisplay.MinimumSize = new Size(20, 20);
        htmlDisplay.Name = "htmlDisplay";
        htmlDisplay.ScriptErrorsSuppressed = true;
        htmlDisplay.Size = new Size(504, 346);
        htmlDisplay.TabIndex = 3;
        htmlDisplay.WebBrowserShortcutsEnabled = false;
        Controls.Add(htmlDisplay);
        Controls.Add(yearPanel);
        Name = "HistoryWindow";
        Size = new Size(504, 384);
        EnabledChanged += new EventHandler(this.HistoryWindow_EnabledChanged);
        yearPanel.ResumeLayout(false);
        ResumeLayout(false);
    }

    private void DisplayHistory()
    {
        if (yearComboBox.Items.Count > 0)
        {
            foreach (LeagueHistory history in SessionState.CurrentLeague.GetHistory())
            {
                // Seasons are compared as strings because the combo box holds text. The first
                // history of the chosen season and type wins.
                if (history.Season().ToString() == yearComboBox.SelectedItem.ToString() &&
                    history.HistoryType() == _historyType)
                {
                    // The [theme] token in the stored HTML is replaced with the path from
                    // GetLeagueDataFolder before display.
                    htmlDisplay.DocumentText = history.Html().Replace("[theme]", GameDataUtilities.GetLeagueDataFolder());
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The panel must sit on a Pro_Football_Simulator form; any other host makes this cast throw.
    /// </summary>
    private void IntroOKButtonClick(object sender, EventArgs e)
    {
        ((Pro_Football_Simulator) FindForm()).ClearScreen();
    }
    private void HistoryWindow_EnabledChanged(object sender, EventArgs e)
    {
        // Refreshes the page each time the panel becomes enabled; disabling it changes nothing.
        if (Enabled) DisplayHistory();
    }
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        DisplayHistory();
    }
}
