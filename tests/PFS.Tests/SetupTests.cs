using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PFS.Enums;
using static PFS.Tests.Ui;

namespace PFS.Tests
{
    /// <summary>The setup screens, run from the main form's menu: settings, team setup, ranges, imports, theme, about, rename.</summary>
    public class SetupTests
    {
        // ---- Driving the main form: a menu command, the dialog it opens, the message boxes it shows ----

        /// <summary>
        /// Runs <paramref name="action"/> while a timer closes every MessageBox as it appears (their texts are
        /// returned) and, once a dialog of type <paramref name="dialogType"/> is up, runs <paramref name="steps"/> on it,
        /// closing it afterwards if the steps left it open. Whatever is still open after a minute is closed.
        /// </summary>
        static List<string> Run(System.Action action, Type dialogType = null, System.Action<Form> steps = null)
        {
            List<string> messages = new List<string>();
            DateTime start = DateTime.Now;
            Timer closer = new Timer { Interval = 30 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => IsMessageBox(f) || (DateTime.Now - start).TotalSeconds > 60 && !(f is Pro_Football_Simulator)).ToList())
                {
                    messages.Add((f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string) ?? "closed " + f.GetType().Name);
                    f.Close();
                }
            };
            Timer driver = new Timer { Interval = 60 };
            driver.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType() == dialogType && f.Visible);
                if (dialog == null)
                    return;
                driver.Stop();
                steps?.Invoke(dialog);
                if (!dialog.IsDisposed && dialog.Visible)
                    dialog.Close();
            };
            closer.Start();
            if (dialogType != null)
                driver.Start();
            try
            {
                action();
                Application.DoEvents();
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(IsMessageBox).ToList())
                    f.Close();
            }
            finally
            {
                driver.Dispose();
                closer.Dispose();
            }
            return messages;
        }

        /// <summary>Clicks the main form's menu command at <paramref name="path"/> (captions without '&amp;', joined by '/').</summary>
        static List<string> Click(Pro_Football_Simulator main, string path, Type dialogType = null, System.Action<Form> steps = null)
        {
            return Run(() => Command(main, path).PerformClick(), dialogType, steps);
        }

        /// <summary>Brings the button's tab pages to the front, as the user does, and clicks it.</summary>
        static List<string> Press(Button button, Type dialogType = null, System.Action<Form> steps = null)
        {
            for (Control c = button; c != null; c = c.Parent)
                if (c is TabPage page)
                    ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            Assert.True(button.CanSelect, button.Name + " can't be clicked");
            return Run(() => button.PerformClick(), dialogType, steps);
        }

        static bool IsMessageBox(Form f)
        {
            return f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox");
        }

        // ---- Jobs that need no league ----

        // Help > About: the dialog opens (its designer resources load) and shows the program's logo and text.
        [Fact]
        public void AboutOpensFromTheHelpMenu()
        {
            using (Pro_Football_Simulator main = new Pro_Football_Simulator())
            {
                string text = null;
                Click(main, "Help/About...", typeof(AboutDialog), dialog => text = Field<RichTextBox>(dialog, "infoTextBox").Text);
                Assert.Equal(StringTable.Get(805530728), text);
            }
        }

        // File > Theme: the shipped themes are listed with the current one selected; OK stores the chosen theme
        // and the grids take its colours, or keeps an unlisted one when none is chosen.
        [Fact]
        public void ThemeChosenInTheDialogColoursTheGrids()
        {
            // The dialog saves the user's settings: they are put back afterwards.
            string theme = PFS.Properties.Settings.Default.Theme, dataFolder = PFS.Properties.Settings.Default.DataStoragePath;
            try
            {
                TestLeague.UseNewDataFolder();
                PFS.Properties.Settings.Default.Theme = string.Empty;
                using (Pro_Football_Simulator main = new Pro_Football_Simulator())
                {
                    List<string> listed = null;
                    Click(main, "File/Theme...", typeof(ThemeDialog), dialog =>
                    {
                        ComboBox themes = Field<ComboBox>(dialog, "combobox");
                        listed = themes.Items.Cast<string>().ToList();
                        Assert.Equal(StringTable.efe(805541273), themes.SelectedItem);
                        themes.SelectedItem = "Night";
                        Field<Button>(dialog, "button2").PerformClick();
                    });
                    Assert.Equal(new[] { StringTable.efe(805541273), "Night" }, listed);
                }
                Assert.Equal("Night", PFS.Properties.Settings.Default.Theme);
                Assert.Equal(System.Drawing.Color.FromArgb(0x20, 0x20, 0x20).ToArgb(), GameDataUtilities.GetThemeColor("Cells_Normal_bgColor", System.Drawing.Color.White).ToArgb());

                // A stored theme that is no longer listed is kept when OK is pressed with none chosen.
                PFS.Properties.Settings.Default.Theme = "Gone";
                using (Pro_Football_Simulator main = new Pro_Football_Simulator())
                    Click(main, "File/Theme...", typeof(ThemeDialog), dialog => Field<Button>(dialog, "button2").PerformClick());
                Assert.Equal("Gone", PFS.Properties.Settings.Default.Theme);
            }
            finally
            {
                PFS.Properties.Settings.Default.Theme = theme;
                PFS.Properties.Settings.Default.DataStoragePath = dataFolder;
                PFS.Properties.Settings.Default.Save();
            }
        }

        // ---- League jobs ----

        // League > Settings: the view loads every page from the league; a changed Hall of Fame threshold is stored
        // by its Save button, survives File > Save League and File > Open League, and shows again in the view.
        [Fact]
        public void LeagueSettingsChangedSavedAndReadBack()
        {
            League league = TestLeague.Create();
            using (Pro_Football_Simulator main = ShowMain())
            {
                Click(main, "League/Settings");
                LeagueSettingsControl settings = All<LeagueSettingsControl>(main).First();
                // The load ran to its last line.
                Assert.Equal(league.GetPlaybookWeightMaximum(), (int)Field<NumericUpDown>(settings, "FirstTotalUpDown").Value);
                Assert.Equal(league.GetHofCatches().ToString(), Field<TextBox>(settings, "CountTextBox").Text);
                Field<TextBox>(settings, "CountTextBox").Text = "250";
                Assert.Equal(new[] { StringTable.efe(805522928) }, Press(Field<Button>(settings, "ThresholdButton")));
                Assert.Equal(250, league.GetHofCatches());

                Click(main, "File/Save League");
                Click(main, "File/Open League...", typeof(Form), dialog => ((Button)dialog.AcceptButton).PerformClick());
                Assert.NotSame(league, SessionState.CurrentLeague);
                Assert.Equal(250, SessionState.CurrentLeague.GetHofCatches());
                Click(main, "League/Settings");
                Assert.Equal("250", Field<TextBox>(All<LeagueSettingsControl>(main).First(), "CountTextBox").Text);
            }
        }

        // League > Settings, conference and division names (ValidateLeagueSetup): empty conference names are refused
        // with one message naming each, and nothing is renamed; filled in, the conferences, divisions and their teams
        // take the new names.
        [Fact]
        public void ConferenceNamesAreCheckedBeforeTheyAreApplied()
        {
            League league = TestLeague.Create(LeagueFormat.Custom10Team13Game);
            using (Pro_Football_Simulator main = ShowMain())
            {
                Click(main, "League/Settings");
                LeagueSettingsControl settings = All<LeagueSettingsControl>(main).First();
                string conference = league.GetConferences()[0].GetName();
                Field<TextBox>(settings, "LeagueNameBox").Text = string.Empty;
                Field<TextBox>(settings, "RosterTextBoxI").Text = string.Empty;
                Assert.Equal(new[] { StringTable.efe(805507209) + StringTable.efe(805507311) }, Press(Field<Button>(settings, "RosterSecondButton")));
                Assert.Equal(conference, league.GetConferences()[0].GetName());

                Field<TextBox>(settings, "LeagueNameBox").Text = "Eastern";
                Field<TextBox>(settings, "RosterTextBoxI").Text = "Western";
                Field<TextBox>(settings, "RosterTextBoxH").Text = "Atlantic";
                Assert.Equal(new[] { StringTable.efe(805520723) }, Press(Field<Button>(settings, "RosterSecondButton")));
                Division division = league.GetConferences()[0].GetDivisions()[0];
                Assert.Equal(new[] { "Eastern", "Western" }, league.GetConferences().Select(c => c.GetName()));
                Assert.Equal("Atlantic", division.Name);
                Assert.All(division.Teams, t => Assert.Equal("Eastern", t.Conference));
                Assert.All(division.Teams, t => Assert.Equal("Atlantic", t.Division));
            }
        }

        // League > Team Setup: one row per team in city order. A row with an empty mascot blocks the whole save
        // (nothing is written); once it is filled, Save writes every row and the Teams menu shows the new names.
        [Fact]
        public void TeamSetupSavesEveryRowOrNone()
        {
            League league = TestLeague.Create();
            using (Pro_Football_Simulator main = ShowMain())
            {
                Click(main, "League/Team Setup");
                TeamListPanel panel = All<TeamListPanel>(main).First();
                List<TeamEditorRow> rows = Field<FlowLayoutPanel>(panel, "teamsPanel").Controls.OfType<TeamEditorRow>().ToList();
                Assert.Equal(league.GetTeams().OrderBy(t => t.City).Select(t => t.City), rows.Select(r => Field<TextBox>(r, "cityTextBox").Text));
                Team first = league.GetTeams().OrderBy(t => t.City).First();
                Team second = league.GetTeams().OrderBy(t => t.City).ElementAt(1);
                string mascot = second.Mascot;
                Field<TextBox>(rows[0], "cityTextBox").Text = "Harbor";
                Field<TextBox>(rows[1], "mascotTextBox").Text = string.Empty;
                Button save = Field<Button>(panel, "saveButton");
                Assert.Equal(new[] { StringTable.efe(805484709) + StringTable.efe(805485446) }, Press(save));
                Assert.NotEqual("Harbor", first.City);
                Assert.Equal(mascot, second.Mascot);

                Field<TextBox>(rows[1], "mascotTextBox").Text = "Sharks";
                Assert.Equal(new[] { StringTable.efe(805485479) }, Press(save));
                Assert.Equal("Harbor", first.City);
                Assert.Equal("Sharks", second.Mascot);
                List<string> menuTeams = Command(main, "Teams").DropDownItems.OfType<ToolStripMenuItem>()
                    .SelectMany(c => c.DropDownItems.OfType<ToolStripMenuItem>()).SelectMany(d => d.DropDownItems.OfType<ToolStripMenuItem>()).Select(t => t.Text).ToList();
                Assert.Contains(first.TeamName, menuTeams);
                Assert.Contains(second.TeamName, menuTeams);
            }
        }

        // League > Settings > team editor (offered at the beginning of a season): the team list opens the one-team
        // editor; its save changes the team, and the settings save the league and rebuild the Teams menu.
        [Fact]
        public void TeamEditorFromTheSettingsChangesTheTeam()
        {
            League league = TestLeague.Create();
            league.SetState(LeagueState.BeginningOfSeason);
            Team team = league.GetTeams().OrderBy(t => t.City).First();
            using (Pro_Football_Simulator main = ShowMain())
            {
                Click(main, "League/Settings");
                LeagueSettingsControl settings = All<LeagueSettingsControl>(main).First();
                List<string> editorMessages = null;
                System.Drawing.Color colourBefore = System.Drawing.Color.Empty, colourAfter = System.Drawing.Color.Empty;
                List<string> messages = Press(Field<Button>(settings, "RosterButton"), typeof(TeamEditorForm), list =>
                {
                    Field<ListBox>(list, "teamListBox").SelectedItem = team;
                    editorMessages = Run(() => Field<Button>(list, "editButton").PerformClick(), typeof(TeamEditorForm2), editor =>
                    {
                        // A cancelled colour dialog leaves the team colour as it was.
                        colourBefore = Field<TextBox>(editor, "textBox1").BackColor;
                        Modal.Run(() => Field<Button>(editor, "btnTeamColor").PerformClick());
                        colourAfter = Field<TextBox>(editor, "textBox1").BackColor;
                        Field<TextBox>(editor, "txtTeamName").Text = "Sharks";
                        Field<Button>(editor, "btnChangeTeamInfo").PerformClick();
                    });
                });
                Assert.Equal(new[] { "Success: Team Information has been updated" }, messages.Concat(editorMessages));
                Assert.Equal(colourBefore, colourAfter);
                Assert.Equal("Sharks", team.Mascot);
                Assert.Contains(Command(main, "Teams").DropDownItems.OfType<ToolStripMenuItem>()
                    .SelectMany(c => c.DropDownItems.OfType<ToolStripMenuItem>()).SelectMany(d => d.DropDownItems.OfType<ToolStripMenuItem>()), t => t.Text == team.TeamName);
            }
        }

        // League > Rating Ranges: a lower limit above its upper limit is refused and the dialog stays open with
        // nothing stored; a valid range is stored on OK and the player lists' filter applies it.
        [Fact]
        public void RatingRangesAreCheckedStoredAndApplied()
        {
            League league = TestLeague.Create();
            GameDataUtilities.ResetDefaultRatingLimits();
            using (Pro_Football_Simulator main = ShowMain())
            {
                bool openAfterRefusal = false;
                List<string> messages = Click(main, "League/Rating Ranges...", typeof(RangeSettingsForm), dialog =>
                {
                    Field<NumericUpDown>(dialog, "ageMinUpDown").Value = 30;
                    Field<NumericUpDown>(dialog, "ageMaxUpDown").Value = 25;
                    Field<Button>(dialog, "okButton").PerformClick();
                    openAfterRefusal = dialog.Visible && SessionState.DefaultRosterSize == 16;
                    Field<NumericUpDown>(dialog, "ageMaxUpDown").Value = 33;
                    Field<Button>(dialog, "okButton").PerformClick();
                });
                Assert.Equal(new[] { StringTable.efe(805456049) }, messages);
                Assert.True(openAfterRefusal);
                Assert.Equal(30, SessionState.DefaultRosterSize);
                Assert.Equal(33, SessionState.DefaultMorale);
                Player player = league.GetCurrentDraft().DraftPlayers().First(p => p.Height >= 48 && p.Height <= 95 && p.Experience <= 50);
                player.Age = 29;
                Assert.False(GameDataUtilities.IsPlayerWithinLimits(player));
                player.Age = 31;
                Assert.True(GameDataUtilities.IsPlayerWithinLimits(player));
            }
            GameDataUtilities.ResetDefaultRatingLimits();
        }

        // File > Rename League: an empty name is refused and the dialog stays open; a new name renames the league,
        // which File > Save League then writes under the new name, where File > Open League finds it.
        [Fact]
        public void RenamedLeagueIsSavedUnderItsNewName()
        {
            League league = TestLeague.Create();
            using (Pro_Football_Simulator main = ShowMain())
            {
                bool openAfterRefusal = false;
                List<string> messages = Click(main, "File/Rename League...", typeof(NameEntryDialog), dialog =>
                {
                    Field<Button>(dialog, "okButton").PerformClick();
                    Application.DoEvents();
                    openAfterRefusal = dialog.Visible && !dialog.IsDisposed;
                    Field<TextBox>(dialog, "leagueNameTextBox").Text = "Renamed";
                    Field<Button>(dialog, "okButton").PerformClick();
                });
                Assert.Equal(new[] { StringTable.Get(805476792) }, messages);
                Assert.True(openAfterRefusal);
                Assert.Equal("Renamed", league.GetLeagueName());

                Click(main, "File/Save League");
                Assert.True(File.Exists(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), "Renamed" + StringTable.Get(805566930))));
                string opened = null;
                Click(main, "File/Open League...", typeof(Form), dialog =>
                {
                    ListBox list = dialog.Controls.OfType<ListBox>().Single();
                    list.SelectedItem = "Renamed";
                    opened = (string)list.SelectedItem;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                Assert.Equal("Renamed", opened);
                Assert.Equal("Renamed", SessionState.CurrentLeague.GetLeagueName());
            }
        }

        // ---- Imports: players from a file, the player database, a draft class ----

        /// <summary>
        /// A player file as the importers read it: a header that sets the column count (29 here), then per player
        /// first and last name, number, position, height (inches), weight, age, experience, college, team, fifteen
        /// ratings, contract years, salary, a spare column and the player id. The third row's position is unknown.
        /// </summary>
        static string WritePlayerFile(string extension, int existingId = 0)
        {
            string file = Path.Combine(GameDataUtilities.GetDataFolder(), "players" + extension);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, new[]
            {
                "First,Last,Number,Position,Height,Weight,Age,Experience,College,Team,Str,Agi,Arm,Spd,Han,Acc,Rbk,Pbk,Int,End,Tac,Kd1,Ka1,Kd2,Ka2,Years,Salary,Spare,Id",
                "Alan,Archer,12,QB,74,215,24,2,College 1,,130,55,90,70,50,85,30,30,80,75,20,10,10,10,10,3,1.5,,",
                "Ben,Baker,88,WR,72,190,23,1,College 2,,60,80,20,95,90,40,30,30,60,70,20,10,10,10,10,2,1.0,,",
                "Carl,Cole,50,XX,76,300,25,3,College 3,,90,40,10,40,20,10,90,90,50,80,30,10,10,10,10,1,0.8,,",
                "Dan,Drake,55,LB,75,240,26,4,College 4,,70,65,10,70,40,10,30,30,70,80,85,10,10,10,10,1,0.8,," + (existingId == 0 ? "" : existingId.ToString()),
            });
            return file;
        }

        // File > Import > Players from a File, "League Backup File": new players become free agents, a player whose
        // id is in the file is updated in place, ratings are held to 1..100, and a row with an unknown position is
        // skipped; the closing message counts the imported rows.
        [Fact]
        public void PlayersImportedFromABackupFile()
        {
            League league = TestLeague.Create();
            Player existing = league.GetCurrentDraft().DraftPlayers()[0];
            string file = WritePlayerFile(StringTable.Get(805523472), existing.PlayerID);
            int freeAgents = league.GetFreeAgents().Count;
            using (Pro_Football_Simulator main = ShowMain())
            {
                List<string> messages = Click(main, "File/Import/Players from a File...", typeof(ImportForm), dialog =>
                {
                    SetField(dialog, "filePath", file);
                    Field<ComboBox>(dialog, "comboBox1").SelectedItem = "League Backup File";
                    Field<Button>(dialog, "buttonImport").PerformClick();
                });
                Assert.Equal(new[] { "Completed importing: 3" }, messages);
            }
            List<Player> added = league.GetFreeAgents().Skip(freeAgents).ToList();
            Assert.Equal(new[] { "Alan Archer", "Ben Baker" }, added.Select(p => p.FirstName + " " + p.LastName));
            Assert.All(added, p => Assert.Equal(0, p.TeamID));
            Assert.Equal(Position.QB, added[0].Position);
            Assert.Equal(74, added[0].Height);
            Assert.Equal(100, added[0].Attributes.Strength);
            Assert.Equal(90, added[0].Attributes.Arm);
            Assert.Equal("Dan Drake", existing.FirstName + " " + existing.LastName);
            Assert.Equal(Position.LB, existing.Position);
            Assert.Equal(85, existing.Attributes.Tackling);
            Assert.DoesNotContain(league.GetEveryPlayer(), p => p.LastName == "Cole");
        }

        // File > Import > Player Database: the players of the file join next year's draft class, which is then
        // filled up with generated players if it is short; the message counts both.
        [Fact]
        public void PlayerDatabaseImportJoinsNextYearsDraftClass()
        {
            League league = TestLeague.Create();
            string file = WritePlayerFile(StringTable.Get(805523472));
            int before = league.GetUpcomingDraftPlayers() == null ? 0 : league.GetUpcomingDraftPlayers().Count;
            using (Pro_Football_Simulator main = ShowMain())
            {
                List<string> messages = Click(main, "File/Import/Player Database...", typeof(FileImportForm), dialog =>
                {
                    SetField(dialog, "filePath", file);
                    Field<ComboBox>(dialog, "importTypeComboBox").SelectedItem = StringTable.Get(805530994);
                    Field<Button>(dialog, "importButton").PerformClick();
                });
                List<Player> upcoming = league.GetUpcomingDraftPlayers();
                int fillers = Math.Max(0, league.GetTeams().Count * (league.GetDraftRounds() + 5) - (before + 3));
                Assert.Equal(new[] { StringTable.Get(805531505) + 3 + StringTable.Get(805531468) + fillers }, messages);
                Assert.Equal(before + 3 + fillers, upcoming.Count);
                Assert.Equal(new[] { "Archer", "Baker", "Drake" }, upcoming.Skip(before).Take(3).Select(p => p.LastName));
            }
        }

        // File > Import > Draft Class, "Players" with "replace": the file's players replace this year's draft pool,
        // which is filled up to the draft's size with generated players.
        [Fact]
        public void DraftClassImportReplacesTheDraftPool()
        {
            League league = TestLeague.Create();
            string file = WritePlayerFile(".db");
            using (Pro_Football_Simulator main = ShowMain())
            {
                List<string> messages = Click(main, "File/Import/Draft Class...", typeof(DraftImportForm), dialog =>
                {
                    SetField(dialog, "selectedFilePath", file);
                    Field<ComboBox>(dialog, "cboScope").SelectedItem = "Players";
                    Field<CheckBox>(dialog, "chkReattachOwners").Checked = true;
                    Field<Button>(dialog, "cmdBegin").PerformClick();
                });
                List<Player> pool = league.GetCurrentDraft().DraftPlayers();
                int needed = league.GetTeams().Count * (league.GetCurrentDraft().DraftRounds() + 5);
                Assert.Equal(new[] { "Update completed successfully!\r\rInserted 3 new records and updated " + (needed - 3) + " existing records." }, messages);
                Assert.Equal(needed, pool.Count);
                Assert.Equal(new[] { "Archer", "Baker", "Drake" }, pool.Take(3).Select(p => p.LastName));
            }
        }

        // File > Import > Schedule: a file of week,home,away rows. One short of the league's regular-season game
        // count is refused with the counts and leaves the schedule as it was; the full schedule with home and away
        // swapped replaces the regular season and keeps the preseason games.
        [Fact]
        public void ScheduleImportIsCheckedThenReplacesTheRegularSeason()
        {
            League league = TestLeague.Create();
            Schedule schedule = league.FindFirstSchedule();
            List<Game> regular = schedule.GetFilteredGames1();
            int preseason = schedule.GetGames().Count(g => g.GameType == GameType.Preseason);
            List<string> lines = new List<string> { "Week,Home,Away" };
            lines.AddRange(regular.Select(g => g.WeekNumber + "," + g.AwayTeamID + "," + g.HomeTeamID));
            string file = Path.Combine(GameDataUtilities.GetDataFolder(), "schedule.csv");
            using (Pro_Football_Simulator main = ShowMain())
            {
                File.WriteAllLines(file, lines.Take(lines.Count - 1));
                List<string> messages = Click(main, "File/Import/Schedule...", typeof(ScheduleImportForm), dialog =>
                {
                    SetField(dialog, "_filePath", file);
                    Field<Button>(dialog, "button").PerformClick();
                });
                Assert.Equal(new[] { (regular.Count - 1) + " regular season games found in file.  Need " + regular.Count + " regular season games for a " + league.GetRegularSeasonWeeks() + " setup." }, messages);
                Assert.Equal(regular.Select(g => g.HomeTeamID), schedule.GetFilteredGames1().Select(g => g.HomeTeamID));

                File.WriteAllLines(file, lines);
                messages = Click(main, "File/Import/Schedule...", typeof(ScheduleImportForm), dialog =>
                {
                    SetField(dialog, "_filePath", file);
                    Field<Button>(dialog, "button").PerformClick();
                });
                Assert.Equal(new[] { "League history successfully migrated!" }, messages);
            }
            List<Game> imported = schedule.GetFilteredGames1();
            Assert.Equal(regular.Select(g => g.WeekNumber + ":" + g.AwayTeamID + "@" + g.HomeTeamID), imported.Select(g => g.WeekNumber + ":" + g.HomeTeamID + "@" + g.AwayTeamID));
            Assert.Equal(preseason, schedule.GetGames().Count(g => g.GameType == GameType.Preseason));
        }
    }
}
