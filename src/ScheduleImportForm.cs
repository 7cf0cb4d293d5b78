/*
 * Replaces the first schedule's games with games read from a CSV file. Browse records a .csv path.
 * Go reads the file into a DataTable and turns its rows into preseason or regular-season games. It
 * then checks the regular-season games against the current schedule's game count, per-team totals
 * and one game per team per week, and swaps the games in only if every check passes. A failure
 * shows a message and leaves the schedule as it was. The read-only text box is help text whose
 * links open through the shell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PFS;

public sealed class ScheduleImportForm : DraggableForm
{
    private Label label;
    private Button browseButton;
    private Button button;
    private Label pasteExampleLabel;
    private  RichTextBox richTextBox;
    private readonly System.ComponentModel.Container components = null;
    /// <summary>
    /// Empty means no usable file is chosen, and Go refuses to run until Browse sets it.
    /// </summary>
    private string _filePath = string.Empty;

    public ScheduleImportForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();

        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (ScheduleImportForm));
        label = new Label();
        browseButton = new Button();
        button = new Button();
        pasteExampleLabel = new Label();
        richTextBox = new RichTextBox();
        SuspendLayout();
        label.BackColor = Color.Transparent;
        label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        label.ForeColor = Color.White;
        label.Location = new Point(12, 106);
        label.Name = "label";
        label.Size = new Size(342, 23);
        label.TabIndex = 4;
        label.TextAlign = ContentAlignment.MiddleLeft;
        browseButton.FlatStyle = FlatStyle.System;
        browseButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        browseButton.Location = new Point(12, 12);
        browseButton.Name = "browseButton";
        browseButton.Size = new Size(241, 27);
        browseButton.TabIndex = 0;
        browseButton.Text = @"Browse...";
        browseButton.UseVisualStyleBackColor = false;
        browseButton.Click += new EventHandler(this.browseButton_Click);
        button.FlatStyle = FlatStyle.System;
        button.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        button.Location = new Point(225, 157);
        button.Name = "button";
        button.Size = new Size(129, 27);
        button.TabIndex = 3;
        button.Text = @"Go";
        button.UseVisualStyleBackColor = false;
        button.Click += new EventHandler(this.button_Click);
        pasteExampleLabel.BackColor = Color.White;
        pasteExampleLabel.BorderStyle = BorderStyle.FixedSingle;
        pasteExampleLabel.Font = new Font("Microsoft Sans Serif", 8.25f);
        pasteExampleLabel.ForeColor = SystemColors.ControlText;
        pasteExampleLabel.Location = new Point(9, 207);
        pasteExampleLabel.Name = "pasteExampleLabel";
        pasteExampleLabel.Padding = new Padding(3);
        pasteExampleLabel.Size = new Size(345, 62);
        pasteExampleLabel.TabIndex = 6;
        pasteExampleLabel.Text = @"No File Loaded";
        pasteExampleLabel.TextAlign = ContentAlignment.MiddleLeft;
        richTextBox.BackColor = Color.LightBlue;
        richTextBox.ForeColor = Color.Black;
        richTextBox.Location = new Point(360, 12);
        richTextBox.Name = "richTextBox";
        richTextBox.ReadOnly = true;
        richTextBox.Size = new Size(353, 254);
        richTextBox.TabIndex = 7;
        richTextBox.Text = "If you\'re importing regular season games, the teams should be in order of how they are played in the season. The first team should play the second team, third team should play fourth, and so on.\n\nIf you\'re importing preseason games, all of the games should be in one column before the regular season games and another column with the same weeks and teams after the regular season games.\n\nFor both regular season and preseason games, just import each team once.\n\nHere is the radio station for 2018-2019:\n\nWEEK,HOME,AWAY\n-4,Falcons,Panthers\n-4,Bills,Texans\n-4,Titans,Bucs\n-3,Raiders,Jags\n-3,Broncos,Lions\n-3,Chargers,Cardinals\n-3,Chiefs,Bills\n-3,Eagles,Cleveland\n-3,Packers,Seahawks\n-3,Dallas,Saints\n-2,Baltimore,Jets\n-2,49ers,New England\n-2,Logoland,KC\n-2,Denver,Tennessee\n-2,Miami,Cardinals\n-2,St. Louis,Detroit\n-2,Miami,Falcons\n-2,Cincinnati,Raiders\n-2,New England,Seahawks\n-1,Tennessee,Washington\n-1,NYG,Green Bay\n-1,Carolina,Jacksonville\n-1,Cincinnati,Browns\n-1,Atlanta,Pittsburgh\n-1,Baltimore,Carolina\n-1,Tampa Bay,Cincinnati\n-1,KC,Green Bay\n-1,49ers,Arizona\n1,Panthers,Falcons\n1,Bears,Packers\n1,Browns,Buffalo\n1,Houston,Cleveland\n1,Pittsburgh,New England\n1,Baltimore,Miami\n1,Minnesota,St. Louis\n1,Denver,Baltimore\n1,Kansas City,Jacksonville\n1,Dallas,Carolina\n1,NYJ,Detroit\n1,Atlanta,Tampa Bay\n1,49ers,Green Bay\n1,Indianapolis,L.A. Chargers\n2,Cleveland,Cincinnati\n2,Detroit,Philadelphia\n2,L.A. Chargers,Oakland\n2,Arizona,Minnesota\n2,Dallas,New England\n2,Denver,NYJ\n2,Miami,Buffalo\n2,Seattle,Minnesota\n2,Tampa Bay,New Orleans\n2,Washington,Jacksonville\n3,Houston,Buffalo\n3,Carolina,New Orleans\n3,Miami,NYJ\n3,Kansas City,L.A. Chargers\n3,Detroit,Minnesota\n3,Oakland,NYJ\n3,Tennessee,Philadelphia\n3,10,Indianapolis,Jacksonville\n3,Arizona,Seattle\n3,Baltimore,Tampa Bay\n3,Denver,Kansas City\n4,Green Bay,Buffalo\n4,Detroit,Chicago\n4,Miami,New England\n4,Atlanta,New Orleans\n4,Baltimore,NYG\n4,Denver,Cincinnati\n4,Oakland,Kansas City\n4,Indianapolis,Pittsburgh\n4,Arizona,Seattle\n4,Tennessee,Houston\n4,11,Chicago,NYJ\n4,Dallas,Washington\n5,Chicago,Houston\n5,Atlanta,Denver\n5,Tennessee,Kansas City\n5,Oakland,Indianapolis\n5,Miami,NYG\n5,L.A. Chargers,Detroit\n5,Baltimore,Pittsburgh\n5,San Francisco,Tampa Bay\n5,Arizona,St. Louis\n5,Cincinnati,NYJ\n5,12,Buffalo,San Francisco\n6,Atlanta,New England\n6,Tampa Bay,Carolina\n6,Chicago,Detroit\n6,New Orleans,Miami\n6,Philadelphia,NYG\n6,Tennessee,Dallas\n6,Indianapolis,Green Bay\n6,Cincinnati,Oakland\n6,Cleveland,NYJ\n6,Jacksonville,San Francisco\n6,13,Washington,L.A. Chargers\n7,Green Bay,Atlanta\n7,Detroit,Baltimore\n7,Miami,Carolina\n7,New England,Buffalo\n7,New Orleans,Minnesota\n7,LVLN,Philadelphia\n7,Washington,San Francisco\n7,NYG,Dallas\n7,Minnesota,NYJ\n7,Cincinnati,Denver\n7,14,L.A. Chargers,Chicago\n8,Pittsburgh,Chicago\n8,Tampa Bay,New Orleans\n8,San Francisco,Detroit\n8,NYJ,Buffalo\n8,Jacksonville,New England\n8,Philadelphia,Tampa Bay\n8,Seattle,St. Louis\n8,Carolina,L.A. Chargers\n8,New England,Tennessee\n8,Indianapolis,NYG\n8,15,Chicago,Oakland\n9,Indianapolis,Tampa Bay\n9,Tennessee,Pittsburgh\n9,Detroit,New Orleans\n9,Minnesota,New England\n9,Green Bay,Dallas\n9,NYJ,Atlanta\n9,San Francisco,Carolina\n9,Kansas City,Cleveland\n9,Buffalo,Indianapolis\n9,Arizona,Cincinnati\n9,16,New England,New Orleans\n10,Baltimore,Cincinnati\n10,New England,Houston\n10,Tampa Bay,Jacksonville\n10,Atlanta,Tennessee\n10,NYG,Miami\n10,Philadelphia,NYJ\n10,Dallas,L.A. Chargers\n10,Las Vegas,Kansas City\n10,Baltimore,Cleveland\n10,Indianapolis,Oakland\n10,17,Carolina,Denver\n11,Pittsburgh,Cleveland\n11,Buffalo,Green Bay\n11,Baltimore,Houston\n11,Tennessee,Jacksonville\n11,La Logoland\n11,NYG,Chicago\n11,Denver,Miami\n11,Oakland,L.A. Chargers\n13,17,Dallas,Chicago\n14,Dallas,Pittsburgh\n14,Buffalo,Chicago\n14,Indianapolis,Houston\n14,Tennessee,Jacksonville\n14,Arizona,NYJ\n14,Denver,New England\n14,Atlanta,NYG\n14,Miami,Oakland\n14,Carolina,Tampa Bay\n14,Green Bay,Minnesota\n14,18,Seattle,San Francisco\n15,Philadelphia,Washington";
        richTextBox.LinkClicked += new LinkClickedEventHandler(this.richTextBox_LinkClicked);
        AutoScroll = true;
        BackColor = SystemColors.Control;
        BackgroundImage = ImageResources.FormBackgroundImage();
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new Size(725, 278);
        Controls.Add(richTextBox);
        Controls.Add(pasteExampleLabel);
        Controls.Add(button);
        Controls.Add(label);
        Controls.Add(browseButton);
        DoubleBuffered = true;
        Font = new Font("Microsoft Sans Serif", 8.25f);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "LeagueHistoryMigrationWindow";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = @"Import - League History";
        ResumeLayout(false);
    }

    private void browseButton_Click(object sender, EventArgs e)
    {
        FileDialog fileDialog;
        OpenFileDialog cf = new OpenFileDialog
         {
             Filter = "CSV Files|*.csv",
             DefaultExt = "csv",
             CheckFileExists = true,
             AddExtension = true
         };
        fileDialog = cf;

        if (fileDialog.ShowDialog(this) != DialogResult.Cancel)
        {
            // A chosen name without a .csv extension is treated like a cancel, so the path and
            // label are cleared.
            if (!fileDialog.FileName.EndsWith(".csv", StringComparison.InvariantCultureIgnoreCase))
            {
                _filePath = string.Empty;
                label.Text = string.Empty;
                browseButton.Enabled = true;
            }
            else
            {
                FileInfo fi = new FileInfo(fileDialog.FileName);
                label.Text = @"Selected File: " + fi.Name;
                _filePath = fileDialog.FileName;
            }
        }
        else
        {
            _filePath = string.Empty;
            label.Text = string.Empty;
            browseButton.Enabled = true;
        }

        fileDialog.Dispose();
    }

    private void button_Click(object sender, EventArgs e)
    {
        // Both a chosen file and an existing first schedule are required; otherwise only the No
        // File Loaded message appears.
        if (!string.IsNullOrEmpty(_filePath) && SessionState.CurrentLeague.FindFirstSchedule() != null)
        {
            try
            {
                DataTable dt = new DataTable();
                StreamReader sr = new StreamReader(_filePath, Encoding.Default);
                // The first line is a header: it fixes the column count and never becomes a game.
                string line = sr.ReadLine();

                if (line != null)
                {
                    for (int i = 0; i < line.Split(',').Length; i++) dt.Columns.Add(new DataColumn());
                }

                while ((line = sr.ReadLine()) != null)
                {
                    try
                    {
                        DataRow dr = dt.NewRow();
                        // Fields are copied only when the header gave at least three columns. A
                        // line with more fields than columns makes the ItemArray assignment throw,
                        // and the empty catch drops that line.
                        if (dr.ItemArray.Length >= 3) dr.ItemArray = line.Split(',');
                        dt.Rows.Add(dr);
                    }
                    catch
                    {
                    }
                }

                sr.Close();

                List<int> teamIDs = SessionState.CurrentLeague.GetTeams().Select(t => t.TeamID).ToList();
                // Runs lazily at ToList. Every column goes through ParseNumber, so team columns
                // must hold numeric team IDs, and any unparsable value becomes 0 and drops the
                // row. Only weeks -4 to -1 and 1 to the regular-season week count pass; with 17
                // weeks, rows for weeks -5, 0 and 18 are dropped. Rows whose IDs are not in the
                // league are dropped too. A header with fewer than three columns makes row[2]
                // throw into the outer catch.
                var games = from DataRow row in dt.Rows
                            let week = ParseNumber(row[0].ToString())
                            let homeTeamID = ParseNumber(row[1].ToString())
                            let awayTeamID = ParseNumber(row[2].ToString())
                            where week != 0
                            where week > -5
                            where homeTeamID > 0
                            where awayTeamID > 0
                            where week <= SessionState.CurrentLeague.GetRegularSeasonWeeks()
                            where teamIDs.Contains(homeTeamID)
                            where teamIDs.Contains(awayTeamID)
                            select new Game
                            {
                                // Negative weeks become preseason games and positive weeks become
                                // regular-season games.
                                WeekNumber = week,
                                HomeTeamID = homeTeamID,
                                AwayTeamID = awayTeamID,
                                GameType = week < 0 ? PFS.Enums.GameType.Preseason : PFS.Enums.GameType.RegularSeason
                            };
                var gamez = games.ToList();

                // The file's regular-season count must equal the count GetFilteredGames1 returns
                // for the first schedule; preseason games are not counted.
                if (gamez.Count(g => g.GameType == PFS.Enums.GameType.RegularSeason) != SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Count)
                {
                    MessageBox.Show(String.Format("{0} regular season games found in file.  Need {1} regular season games for a {2} setup.", gamez.Count(g => g.GameType == PFS.Enums.GameType.RegularSeason), SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Count, SessionState.CurrentLeague.GetRegularSeasonWeeks()));
                    return;
                }

                // The checks run in order, and the first message found stops the import before
                // anything changes.
                string error = GetTeamError(gamez.Where(g => g.GameType == PFS.Enums.GameType.RegularSeason).ToList());

                if (error != string.Empty) {
                    MessageBox.Show(error);
                    return;
                }

                error = GetConflictError(gamez.Where(g => g.GameType == PFS.Enums.GameType.RegularSeason).ToList());

                if (error != string.Empty) {
                    MessageBox.Show(error);
                    return;
                }

                // A file with no preseason games keeps the schedule's existing preseason games,
                // placed before the imported ones. A file with any preseason games replaces them
                // all.
                if (gamez.Count(g => g.GameType == PFS.Enums.GameType.Preseason) == 0) {
                    if (SessionState.CurrentLeague.FindFirstSchedule().GetGames().Count(g => g.GameType == PFS.Enums.GameType.Preseason) > 0) {
                        int i = 0;
                        gamez.InsertRange(i, SessionState.CurrentLeague.FindFirstSchedule().GetGames().Where(g => g.GameType == PFS.Enums.GameType.Preseason));
                    }
                }

                // Clear followed by AddRange swaps the whole game list; nothing is merged.
                SessionState.CurrentLeague.FindFirstSchedule().GetGames().Clear();
                SessionState.CurrentLeague.FindFirstSchedule().GetGames().AddRange(gamez);
                MessageBox.Show(@"League history successfully migrated!");
                Close();
            }
            catch
            {
                // Any exception from reading, parsing or validating lands here with one generic
                // message.
                MessageBox.Show(@"File is not correctly formatted!");
            }
        }
        else
        {
            MessageBox.Show(@"No File Loaded!");
        }
    }

    /// <summary>
    /// TryParse leaves 0 on failure, so blank or non-numeric fields return 0, which the query's
    /// filters reject.
    /// </summary>
    private static int ParseNumber(string s)
    {
        int i;
        int.TryParse(s, out i);
        return i;
    }

    private static string GetTeamError(List<Game> regularSeasonGames)
    {
        // Uses integer division: 272 games among 32 teams gives 544 / 32 = 17. Each team must
        // appear, home or away, in exactly that many games, and the first team that does not has
        // its mascot reported.
        int expected = (regularSeasonGames.Count * 2) / SessionState.CurrentLeague.GetTeams().Count;

        foreach (Team t in SessionState.CurrentLeague.GetTeams())
        {
            if (regularSeasonGames.Count(game => (game.HomeTeamID == t.TeamID || game.AwayTeamID == t.TeamID)) != expected)
            {
                return t.Mascot + @"  needs to play " + expected + @" games!";
            }
        }

        return string.Empty;
    }

    private static string GetConflictError(IEnumerable<Game> regularSeasonGames)
    {
        List<Game> games = regularSeasonGames.ToList();

        // Only weeks 1 to the regular-season week count are checked. The first team found twice in
        // one week ends the search.
        for (int i = 1; i <= SessionState.CurrentLeague.GetRegularSeasonWeeks(); i++)
        {
            foreach (Team t in SessionState.CurrentLeague.GetTeams())
            {
                int w = i;
                int numGames = games.Count(g => (g.HomeTeamID == t.TeamID || g.AwayTeamID == t.TeamID) && g.WeekNumber == w);
                if (numGames > 1) return t.Mascot + @" can't play twice in week " + i + @"!";
            }
        }

        return string.Empty;
    }

    private void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        // Passes the clicked link text to the shell, which opens it with whatever program handles
        // it.
        Process.Start(e.LinkText);
    }
}
