using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static PFS.Enums;

namespace PFS
{
    /// <summary>
    /// The main window: a menu and a content area. Each view sits docked in the content area;
    /// ClearScreen takes it away again, and the views call back into the members below. League
    /// jobs run as ProgressForm tasks, named by the same ids the task dispatch compares.
    /// </summary>
    public class Pro_Football_Simulator : Form
    {
        private readonly MenuStrip menu = new MenuStrip();
        private readonly Panel content = new Panel();
        private readonly ToolStripMenuItem teamsMenu = new ToolStripMenuItem("&Teams");
        // Commands that need an open league, and the league states each is offered in (null: any).
        private readonly Dictionary<ToolStripMenuItem, LeagueState[]> leagueCommands = new Dictionary<ToolStripMenuItem, LeagueState[]>();
        // Chat speaks for the logged-in team, so it is offered only while one is.
        private readonly ToolStripMenuItem chatCommand;
        private bool licenceChecked;

        public Pro_Football_Simulator()
        {
            Text = "Football League";
            Size = new Size(1200, 850);
            StartPosition = FormStartPosition.CenterScreen;
            content.Dock = DockStyle.Fill;
            content.BackgroundImageLayout = ImageLayout.Stretch;

            ToolStripMenuItem file = AddMenu("&File");
            // A team logs in or out on its team page, so the menu is brought up to date as it opens.
            file.DropDownOpening += (s, e) => UpdateMenu();
            AddCommand(file, "&New League...", NewLeague);
            AddCommand(file, "&Open League...", OpenLeague);
            AddLeagueCommand(file, "&Save League", () => RunTask(805506715));
            AddLeagueCommand(file, "&Rename League...", () => ShowDialog(new NameEntryDialog()));
            ToolStripMenuItem import = AddLeagueCommand(file, "&Import", null);
            AddLeagueCommand(import, "Players from a File...", () => ShowDialog(new ImportForm()));
            AddLeagueCommand(import, "Player Database...", () => ShowDialog(new FileImportForm()));
            AddLeagueCommand(import, "Draft Class...", () => ShowDialog(new DraftImportForm()));
            AddLeagueCommand(import, "Schedule...", () => ShowDialog(new ScheduleImportForm()));
            ToolStripMenuItem export = AddLeagueCommand(file, "&Export", null);
            AddLeagueCommand(export, "HTML Pages", () => RunTask(805558562));
            AddLeagueCommand(export, "CSV Tables", () => RunTask(805470309));
            ToolStripMenuItem online = AddLeagueCommand(file, "O&nline", null);
            AddLeagueCommand(online, "Upload League", () => RunTask(805472022));
            AddLeagueCommand(online, "Download Team Uploads", () => RunTask(805535753));
            chatCommand = AddLeagueCommand(online, "Chat...", () => new ChatForm().Show(this));
            file.DropDownItems.Add(new ToolStripSeparator());
            AddCommand(file, "T&heme...", () => ShowDialog(new ThemeDialog()));
            AddCommand(file, "E&xit", () => Close());

            ToolStripMenuItem league = AddMenu("&League");
            AddLeagueCommand(league, "&Settings", () => ShowView(new LeagueSettingsControl()));
            AddLeagueCommand(league, "&Team Setup", () => ShowView(new TeamListPanel()));
            AddLeagueCommand(league, "&Rating Ranges...", () => ShowDialog(new RangeSettingsForm()));

            ToolStripMenuItem season = AddMenu("&Season");
            AddLeagueCommand(season, "Simulate &Week", () => Simulate(805541651), LeagueState.TrainingCamps, LeagueState.PreSeason, LeagueState.RegularSeason);
            AddLeagueCommand(season, "Simulate &Season", () => Simulate(805530072), LeagueState.TrainingCamps, LeagueState.PreSeason, LeagueState.RegularSeason);
            // Teams have their rosters once the creation draft is over.
            AddLeagueCommand(season, "&Exhibition Game...", () => ShowDialog(new ExhibitionGameForm()),
                Enum.GetValues(typeof(LeagueState)).Cast<LeagueState>().Where(s => s != LeagueState.CreationDraft).ToArray());
            AddLeagueCommand(season, "&Advance Day / Free Agency...", () => ShowDialog(new TeamPickerForm()),
                LeagueState.FreeAgencyDay1, LeagueState.FreeAgencyDay2, LeagueState.FreeAgencyDay3, LeagueState.FreeAgencyDay4, LeagueState.FreeAgencyDay5,
                LeagueState.PreDraftFreeAgencyDay1, LeagueState.PreDraftFreeAgencyDay2, LeagueState.PreDraftFreeAgencyDay3, LeagueState.PreDraftFreeAgencyDay4, LeagueState.PreDraftFreeAgencyDay5,
                LeagueState.TrainingCamps);
            AddLeagueCommand(season, "&Playoffs", ShowPlayoffs, LeagueState.Playoffs, LeagueState.ProBowl, LeagueState.EndOfYearAwards, LeagueState.EndOfSeason);
            AddLeagueCommand(season, "Pro &Bowl...", ProBowl, LeagueState.ProBowl);
            AddLeagueCommand(season, "Season &Records", SeasonAwards, LeagueState.EndOfYearAwards);
            AddLeagueCommand(season, "&Next Season", NextSeason, LeagueState.EndOfSeason);

            ToolStripMenuItem view = AddMenu("&View");
            AddLeagueCommand(view, "&Scores", () => ShowView(new GameWeekView()));
            AddLeagueCommand(view, "S&chedule", () => ShowView(new ScheduleView()));
            AddLeagueCommand(view, "S&tandings", () => ShowView(new ReportBrowserView()));
            AddLeagueCommand(view, "League &Summary", () => ShowView(new SummaryBrowserView()));
            AddLeagueCommand(view, "League S&tats", () => ShowView(new StatsHtmlView(true)));
            AddLeagueCommand(view, "League Stats &Table", () => ShowView(new GameSummaryPanel()));
            AddLeagueCommand(view, "&Playoff Picture", () => ShowView(new HtmlViewPanel()));
            AddLeagueCommand(view, "Team &Rosters", () => ShowView(new DocumentViewer(0)));
            AddLeagueCommand(view, "League &Report...", () => ShowDialog(new HtmlViewForm()));
            AddLeagueCommand(view, "&News...", () => ShowDialog(new TeamReportForm(0)));
            ToolStripMenuItem records = AddLeagueCommand(view, "Rec&ords", null);
            foreach (RecordType type in new[] { RecordType.Game, RecordType.Season, RecordType.Playoff, RecordType.Career })
            {
                RecordType recordType = type;
                AddLeagueCommand(records, recordType.ToString(), () => ShowView(new RecordReportControl(recordType)));
            }
            ToolStripMenuItem history = AddLeagueCommand(view, "&History", null);
            foreach (HistoryType type in Enum.GetValues(typeof(HistoryType)))
            {
                HistoryType historyType = type;
                AddLeagueCommand(history, historyType.ToString(), () => ShowView(new ScheduleHistoryPanel(historyType)));
            }
            AddLeagueCommand(view, "&Injuries", () => ShowView(new PlayerStatsView()));
            AddLeagueCommand(view, "&Highlights...", () => ShowDialog(new PlaybackForm("Highlights", "dp")));

            ToolStripMenuItem players = AddMenu("&Players");
            AddLeagueCommand(players, "&Free Agents", () => ShowView(new PlayerListControl()));
            AddLeagueCommand(players, "&Rostered Players", () => ShowView(new PlayerListControl2()));
            AddLeagueCommand(players, "&All Players", () => ShowView(new PlayerRosterPanel()));
            AddLeagueCommand(players, "Free Agent &Pool", () => ShowView(new PlayerRosterControl()));
            AddLeagueCommand(players, "&Watch List", () => ShowView(new RosterView()));
            AddLeagueCommand(players, "&Hall of Fame", () => ShowView(new FreeAgentView()));
            AddLeagueCommand(players, "All Players by Draft &Value", () => ShowView(new PlayerGridControl()));

            ToolStripMenuItem draft = AddMenu("&Draft");
            AddLeagueCommand(draft, "Draft &Room", () => ShowView(new RosterDraftControl()));
            AddLeagueCommand(draft, "Draft &Order...", () => ShowDialog(new DraftOrderForm()));
            AddLeagueCommand(draft, "&Past Drafts", () => ShowView(new DraftSelectionsControl()));

            ToolStripMenuItem trades = AddMenu("T&rades");
            AddLeagueCommand(trades, "&Trade...", () => ShowView(new TradeControl()));

            menu.Items.Add(teamsMenu);
            leagueCommands[teamsMenu] = null;

            ToolStripMenuItem help = AddMenu("&Help");
            AddCommand(help, "&About...", () => ShowDialog(new AboutDialog()));

            Controls.Add(content);
            Controls.Add(menu);
            MainMenuStrip = menu;
            UpdateMenu();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The licence status is checked once, when the window first shows.
            if (!licenceChecked)
            {
                licenceChecked = true;
                GameDataUtilities.CheckAndShowLicenseStatus();
            }
        }

        private ToolStripMenuItem AddMenu(string caption)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(caption);
            menu.Items.Add(item);
            return item;
        }

        private static ToolStripMenuItem AddCommand(ToolStripMenuItem parent, string caption, System.Action command)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(caption);
            if (command != null)
                item.Click += (s, e) => command();
            parent.DropDownItems.Add(item);
            return item;
        }

        private ToolStripMenuItem AddLeagueCommand(ToolStripMenuItem parent, string caption, System.Action command, params LeagueState[] states)
        {
            ToolStripMenuItem item = AddCommand(parent, caption, command);
            leagueCommands[item] = states.Length == 0 ? null : states;
            return item;
        }

        /// <summary>Shows a view in the content area in place of the one there.</summary>
        public void ShowView(Control view)
        {
            ClearContent();
            view.Dock = DockStyle.Fill;
            content.Controls.Add(view);
        }

        private void ShowDialog(Form dialog)
        {
            using (dialog)
                dialog.ShowDialog(this);
            UpdateMenu();
        }

        /// <summary>
        /// Runs one league job on a ProgressForm; the form's dispatch compares the task name with the
        /// same id's text. The completion handler is added before the dialog shows.
        /// </summary>
        public void RunTask(int taskId)
        {
            ProgressForm progress = new ProgressForm(StringTable.efe(taskId), true);
            progress.AddCompleted((s, e) => progress.Close());
            progress.ShowDialog(this);
            progress.Dispose();
            ClearScreen();
            LoadTeamMenu();
        }

        /// <summary>
        /// Runs a simulation task. The first game played after training camps opens the preseason;
        /// the week processing then moves the league on to the regular season.
        /// </summary>
        private void Simulate(int taskId)
        {
            if (SessionState.CurrentLeague.GetState() == LeagueState.TrainingCamps)
                SessionState.CurrentLeague.SetState(LeagueState.PreSeason);
            RunTask(taskId);
        }

        /// <summary>Takes the current view away and shows the home screen (the league background).</summary>
        public void ClearScreen()
        {
            ClearContent();
            UpdateBackground();
            UpdateMenu();
        }

        private void ClearContent()
        {
            foreach (Control c in content.Controls)
                c.Dispose();
            content.Controls.Clear();
        }

        /// <summary>Enables the commands that the league's state allows.</summary>
        public void UpdateMenu()
        {
            League league = SessionState.CurrentLeague;
            Text = league == null ? "Football League" : "Football League - " + league.GetLeagueName() + " (" + league.GetCurrentSeason() + ", " + league.GetState() + ")";
            foreach (KeyValuePair<ToolStripMenuItem, LeagueState[]> command in leagueCommands)
                command.Key.Enabled = league != null && (command.Value == null || Array.IndexOf(command.Value, league.GetState()) >= 0);
            chatCommand.Enabled = chatCommand.Enabled && league.GetTeams().Any(t => t.LoggedIn);
        }

        /// <summary>Rebuilds the Teams menu, one item per team, grouped by conference and division.</summary>
        public void LoadTeamMenu()
        {
            teamsMenu.DropDownItems.Clear();
            if (SessionState.CurrentLeague == null)
                return;
            foreach (Conference conference in SessionState.CurrentLeague.GetConferences())
            {
                ToolStripMenuItem conferenceItem = AddCommand(teamsMenu, conference.GetName(), null);
                foreach (Division division in conference.GetDivisions())
                {
                    ToolStripMenuItem divisionItem = AddCommand(conferenceItem, division.Name, null);
                    foreach (Team team in division.Teams)
                    {
                        int teamId = team.TeamID;
                        AddCommand(divisionItem, team.TeamName, () => ClickTeam(teamId));
                    }
                }
            }
        }

        /// <summary>Shows that team's page.</summary>
        public void ClickTeam(int teamId)
        {
            ShowView(new TeamOverviewControl(teamId, false));
        }

        /// <summary>Applies the league background to the home screen.</summary>
        public void UpdateBackground()
        {
            content.BackgroundImage = SessionState.CurrentLeague == null ? null : SessionState.CurrentLeague.GetLeagueBackground();
        }

        private void NewLeague()
        {
            using (NewLeagueDialog dialog = new NewLeagueDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                dialog.Apply();
            }
            SessionState.CurrentLeague = null;
            RunTask(805468858);
        }

        private void OpenLeague()
        {
            string libraryFolder = Path.Combine(GameDataUtilities.GetDataFolder(), StringTable.efe(805525384));
            List<string> leagues = new List<string>();
            if (Directory.Exists(libraryFolder))
                foreach (string folder in Directory.GetDirectories(libraryFolder))
                    leagues.Add(Path.GetFileName(folder));
            if (leagues.Count == 0)
            {
                MessageBox.Show(this, "No leagues found in " + libraryFolder + ".", "Open League");
                return;
            }
            using (Form dialog = new Form())
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                list.Items.AddRange(leagues.ToArray());
                list.SelectedIndex = 0;
                Button ok = new Button { Text = "Open", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Text = "Open League";
                dialog.Size = new Size(320, 300);
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(this) != DialogResult.OK || list.SelectedItem == null)
                    return;
                SessionState.LeagueName = (string)list.SelectedItem;
            }
            SessionState.CurrentLeague = null;
            RunTask(805468852);
        }

        /// <summary>Shows the playoff bracket that fits the number of playoff games in the league's format.</summary>
        private void ShowPlayoffs()
        {
            // Seeds the first round from the standings (only while it is still empty).
            SessionState.CurrentLeague.ActivateLeague();
            switch (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames().Length)
            {
                case 3:
                    ShowView(new ThreeGamePlayoffsControl());
                    break;
                case 9:
                    ShowView(new NineGamePlayoffsControl());
                    break;
                case 11:
                    ShowView(new FullPlayoffBracketPanel());
                    break;
                default:
                    ShowView(new PlayoffBracketPanel());
                    break;
            }
        }

        /// <summary>
        /// Picks the Pro Bowl rosters (again while the roster dialog is reset), then plays the game;
        /// with the session dirty, picking applies the rosters itself.
        /// </summary>
        private void ProBowl()
        {
            Schedule schedule = SessionState.CurrentLeague.FindFirstSchedule();
            do
            {
                schedule.SetUpdateFlag(false);
                schedule.SelectProBowlPlayers();
            }
            while (schedule.GetUpdateFlag());
            if (!SessionState.IsDirty)
                schedule.ApplyProBowlRosters(false);
            ClearScreen();
        }

        /// <summary>
        /// Feeds the season's statistics to the records and ends the season. The awards themselves
        /// were confirmed when the title game was decided.
        /// </summary>
        private void SeasonAwards()
        {
            SessionState.CurrentLeague.FindFirstSchedule().RecordSeasonStatistics();
            SessionState.CurrentLeague.SetState(LeagueState.EndOfSeason);
            ClearScreen();
        }

        /// <summary>
        /// Rolls the league into its next season: last season's standings and the players' ages,
        /// then a year of rating progression, then the new season's schedule and draft.
        /// </summary>
        private void NextSeason()
        {
            SessionState.CurrentLeague.AdvanceSeason(this);
            SessionState.CurrentLeague.ApplyAnnualProgression();
            SessionState.CurrentLeague.AdvanceToNextSeason();
            ClearScreen();
            LoadTeamMenu();
        }
    }
}
