using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PFS.Enums;
using static PFS.Tests.Ui;

namespace PFS.Tests
{
    /// <summary>
    /// The team page and its menu, Trades, the Draft menu, the Players menu and Season > Advance Day / Free
    /// Agency, each opened as the main form opens it, on a league made through the New League path.
    /// </summary>
    public class TeamScreenTests
    {
        /// <summary>A new league of the smallest format; the computer makes the creation draft and the draft room closes it.</summary>
        static League Drafted(out Pro_Football_Simulator main, bool salaryEngine = false)
        {
            League league = TestLeague.Create(LeagueFormat.Custom6Team14Game, salaryEngine: salaryEngine);
            Draft draft = league.GetCurrentDraft();
            while (draft.CurrentRound() <= draft.DraftRounds())
                draft.SelectPlayerForPick(draft.GetCurrentPickTeam(), false);
            main = ShowMain();
            main.ShowView(new RosterDraftControl());
            Application.DoEvents();
            return league;
        }

        /// <summary>
        /// Runs an action while a timer answers each message box it shows with OK or Yes (their texts are
        /// returned) and hands every other dialog to <paramref name="onDialog"/>, then closes it (a task's
        /// ProgressForm closes itself).
        /// </summary>
        static List<string> Answering(System.Action action, Action<Form> onDialog = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is ProgressForm) && seen.Add(f)).ToList())
                    {
                        string text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                        texts.Add(text ?? f.GetType().Name);
                        Button yes = All<Button>(f).FirstOrDefault(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes");
                        // Posted, so the dialog's own loop handles the click (a nested dialog then gets its turn too).
                        f.BeginInvoke((System.Action)(() =>
                        {
                            if (text != null && yes != null)
                                yes.PerformClick();
                            else
                            {
                                onDialog?.Invoke(f);
                                if (!f.IsDisposed && f.Visible)
                                    f.Close();
                            }
                        }));
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Teams > conference > division > team, as the main form's Teams menu lists it.</summary>
        static TeamOverviewControl OpenTeamPage(Pro_Football_Simulator main, Team team)
        {
            main.LoadTeamMenu();
            ToolStripMenuItem teams = Command(main, "Teams");
            ToolStripMenuItem item = teams.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(c => c.DropDownItems.OfType<ToolStripMenuItem>())
                .SelectMany(d => d.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == team.TeamName);
            Answering(() => { item.PerformClick(); Application.DoEvents(); });
            return All<TeamOverviewControl>(main).Single();
        }

        static List<object> Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToList();
        }

        // Draft > Draft Room on a new league: a pick by hand for the team on the clock, the computer to
        // the human team's turn, its pick from its own ranking, the rest of the round, and the rest of the draft;
        // Season > Exhibition Game is offered only once the teams have their rosters.
        [Fact]
        public void DraftRoomPicksByHandAndSimulatesToTheUserTheRoundAndTheDraft()
        {
            League league = TestLeague.Create(LeagueFormat.Custom6Team14Game);
            Draft draft = league.GetCurrentDraft();
            Team human = league.GetTeamById(draft.DraftPickList().First(p => p.Round == 1 && p.Pick == 4).CurrentTeamID);
            human.CPURun = false;
            human.LoggedIn = true;
            using (Pro_Football_Simulator main = ShowMain())
            {
                Assert.False(Command(main, "Season/Exhibition Game...").Enabled);
                Answering(() => { Command(main, "Draft/Draft Room").PerformClick(); Application.DoEvents(); });
                RosterDraftControl room = All<RosterDraftControl>(main).Single();
                DataGridView grid = Field<DataGridView>(room, "playerGrid");

                Team onClock = draft.GetCurrentPickTeam();
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Player picked = league.FindPlayer((int)grid.Rows[1].Cells[0].Value);
                Assert.Equal(picked.PlayerName, grid.Rows[1].Cells[2].Value);
                Answering(() => Field<Button>(room, "draftPlayerButton").PerformClick());
                Assert.Equal(onClock.TeamID, picked.TeamID);
                Assert.Contains(picked, onClock.Players);
                Assert.DoesNotContain(picked.PlayerID, Column(grid, 0).Cast<int>());

                Answering(() => Field<Button>(room, "simulateToUserButton").PerformClick());
                Assert.Same(human, draft.GetCurrentPickTeam());

                // The logged-in team ranks a prospect (Draft Ranking); Auto Pick then takes it.
                Player ranked = null;
                Answering(() => Field<Button>(room, "draftRankingButton").PerformClick(), ranking =>
                {
                    ListBox prospects = Field<ListBox>(ranking, "prospectList");
                    prospects.SelectedIndex = prospects.Items.Count - 1;
                    Call(ranking, "AddButton_Click", ranking, EventArgs.Empty);
                    ranked = league.FindPlayer(human.DraftRanking.Single());
                });
                Answering(() => Field<Button>(room, "autoPickButton").PerformClick());
                Assert.Equal(human.TeamID, ranked.TeamID);

                Answering(() => Field<Button>(room, "simulateRoundButton").PerformClick());
                Assert.Equal(2, draft.CurrentRound());

                Answering(() => Field<Button>(room, "simulateDraftButton").PerformClick());
                Assert.True(draft.CurrentRound() > draft.DraftRounds());
                Assert.Equal(LeagueState.TrainingCamps, league.GetState());
                Assert.All(league.GetTeams(), t => Assert.Equal(draft.DraftRounds(), t.Players.Count + t.PracticeSquad.Count));
                Assert.True(Command(main, "Season/Exhibition Game...").Enabled);
            }
        }

        // Draft > Draft Order lists the teams in pick order; moving one and updating reorders the picks.
        [Fact]
        public void DraftOrderUpdateReordersThePicks()
        {
            League league = TestLeague.Create(LeagueFormat.Custom6Team14Game);
            Draft draft = league.GetCurrentDraft();
            using (DraftOrderForm form = new DraftOrderForm())
            {
                form.Show();
                ListBox teams = Field<ListBox>(form, "lstTeams");
                List<int> order = teams.Items.Cast<Team>().Select(t => t.TeamID).ToList();
                Assert.Equal(draft.DraftPickList().Where(p => p.Round == 1).OrderBy(p => p.Pick).Select(p => p.OriginalTeamID), order);

                teams.SelectedIndex = order.Count - 1;
                Call(form, "btnTop_Click", form, EventArgs.Empty);
                Answering(() => Call(form, "btnUpdate_Click", form, EventArgs.Empty));

                Assert.Equal(order.Last(), draft.GetCurrentPickTeam().TeamID);
            }

            // The buttons do what their captions say: Move To Bottom, then Update Order stores the list.
            using (DraftOrderForm form = new DraftOrderForm())
            {
                form.Show();
                ListBox teams = Field<ListBox>(form, "lstTeams");
                List<int> order = teams.Items.Cast<Team>().Select(t => t.TeamID).ToList();
                teams.SelectedIndex = 0;
                Answering(() =>
                {
                    Field<Button>(form, "btnBottom").PerformClick();
                    Field<Button>(form, "btnCancel").PerformClick();
                });

                Assert.Equal(order.Skip(1).Concat(order.Take(1)), draft.DraftPickList().Where(p => p.Round == 1).OrderBy(p => p.Pick).Select(p => p.OriginalTeamID));
            }
        }

        // Draft > Past Drafts after a season's draft: every pick is listed with its player, and one
        // season can be picked.
        [Fact]
        public void PastDraftsListTheSeasonsPicks()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            using (main)
            {
                league.SetState(LeagueState.EndOfSeason);
                main.UpdateMenu();
                Answering(() => Command(main, "Season/Next Season").PerformClick());
                Draft draft = league.GetCurrentDraft();
                while (draft.CurrentRound() <= draft.DraftRounds())
                    draft.SelectPlayerForPick(draft.GetCurrentPickTeam(), false);

                Command(main, "Draft/Past Drafts").PerformClick();
                DraftSelectionsControl past = All<DraftSelectionsControl>(main).Single();
                DataGridView grid = Field<DataGridView>(past, "DraftGridView");
                Assert.Equal(league.GetDraftSelections().Count, grid.Rows.Count);
                Assert.Equal(draft.DraftRounds() * league.GetTeams().Count, grid.Rows.Count);
                Field<ComboBox>(past, "SeasonComboBox").SelectedIndex = 1;
                Assert.Equal(grid.Rows.Count, league.GetDraftSelections().Count);

                Assert.Equal(league.FindPlayer((int)grid.Rows[0].Cells[0].Value).FullName, grid.Rows[0].Cells["PlayerName"].Value);
            }
        }

        // Teams > a team: the team page, its roster manager, and (after a regular week is played) its
        // team stats and summary. The individual stats' filters and sorts are string-table look-ups
        // that a token can't stand in for (README).
        [Fact]
        public void TeamPageShowsTheRosterAndStatsAfterARegularWeek()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            using (main)
            {
                Team team = league.GetTeams()[0];
                // Preseason games count in no season totals: play through the preseason and one regular week.
                do
                    Answering(() => Command(main, "Season/Simulate Week").PerformClick());
                while (league.GetState() == LeagueState.PreSeason);
                Answering(() => Command(main, "Season/Simulate Week").PerformClick());

                TeamOverviewControl page = OpenTeamPage(main, team);
                Assert.Same(team, page.GetTeam());
                Field<ToolStripMenuItem>(page, "menu_Main_TeamManager").PerformClick();
                DataGridView roster = Field<DataGridView>(page, "dgTeamManager");
                Assert.Equal(team.AllPlayers.Select(p => p.PlayerID).OrderBy(id => id), Column(roster, 0).Cast<int>().OrderBy(id => id));
                Player first = league.FindPlayer((int)roster.Rows[0].Cells[0].Value);
                Assert.Equal(first.Position, roster.Rows[0].Cells[3].Value);
                Assert.Equal(first.PlayerRating, roster.Rows[0].Cells[6].Value);

                DataGridView stats = Field<DataGridView>(page, "dgViewTeam");
                Answering(() => Field<ToolStripMenuItem>(page, "menu_Main_Team_Summary").PerformClick());
                Answering(() => Field<ToolStripMenuItem>(page, "menu_Main_Stats_Team_2").PerformClick());
                DataView teamPassing = (DataView)stats.DataSource;
                Assert.Equal(team.TeamName, teamPassing[0][1]);
                Assert.Equal(1, teamPassing.Count);
            }
        }

        // Team page > Team Management: releasing a player takes him off the roster and, in a league
        // without a commissioner lock, makes him a free agent; Done's signing form signs him again,
        // and another to the practice squad.
        [Fact]
        public void RosterReleaseMakesThePlayerAFreeAgentAndSigningBringsHimBack()
        {
            League league = Drafted(out Pro_Football_Simulator main, salaryEngine: true);
            using (main)
            using (RosterForm2 form = new RosterForm2(league.GetTeams()[0]))
            {
                Team team = league.GetTeams()[0];
                form.Show();
                DataGridView active = Field<DataGridView>(form, "dgvActive");
                Player player = league.FindPlayer((int)active.Rows[0].Cells[0].Value);
                Assert.Equal(player.FullName, active.Rows[0].Cells[2].Value);

                int release = active.Columns.Cast<DataGridViewColumn>().First(c => c is DataGridViewButtonColumn).Index;
                Answering(() => Call(form, "dgvActive_CellContentClick", active, new DataGridViewCellEventArgs(release, 0)));

                Assert.DoesNotContain(player, team.Players);
                Assert.Contains(player, league.GetFreeAgents());
                Assert.Equal(0, player.TeamID);
                Assert.Contains(team.Messages, m => m.Type == MessageType.Transaction);
                Assert.Equal(team.Players.Count, active.Rows.Count);

                // Done (PlayerRosterForm) signs a free agent: its roster button brings the released player back to the roster.
                Answering(() => Call(form, "btDone_Click", form, EventArgs.Empty), signing =>
                {
                    DataGridView agents = Field<DataGridView>(signing, "dataGridView1");
                    DataGridViewRow row = agents.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells[0].Value == player.PlayerID);
                    agents.ClearSelection();
                    row.Selected = true;
                    Field<Button>(signing, "oSButton1").PerformClick();
                });
                Assert.Contains(player, team.Players);
                Assert.Equal(team.TeamID, player.TeamID);
                Assert.DoesNotContain(player, league.GetFreeAgents());

                // The reserve button signs to the practice squad, on a fresh contract with no re-sign terms left.
                Player reserve = league.GetFreeAgents()[0];
                reserve.Resigned = true;
                reserve.ResignContractYears = 3;
                Answering(() => Call(form, "btDone_Click", form, EventArgs.Empty), signing =>
                {
                    DataGridView agents = Field<DataGridView>(signing, "dataGridView1");
                    agents.ClearSelection();
                    agents.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells[0].Value == reserve.PlayerID).Selected = true;
                    Field<Button>(signing, "oSButton2").PerformClick();
                });
                Assert.Contains(reserve, team.PracticeSquad);
                Assert.Equal(new object[] { 1, false, 0 }, new object[] { reserve.ContractYears, reserve.Resigned, reserve.ResignContractYears });
            }
        }

        // Team page > Strategy: Save stores each situation's playbook, the tempo and the primary receiver;
        // a situation whose stored playbook is no longer listed keeps it.
        [Fact]
        public void StrategySaveStoresPlaybooksTempoAndReceiver()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            using (main)
            using (StrategyForm form = new StrategyForm(league.GetTeams()[0]))
            {
                Team team = league.GetTeams()[0];
                GameDataUtilities.GetOffensivePreference(team, ScenarioType.GoalLine).Playbook = "Deleted";
                form.Show();
                ComboBox firstDown = Field<ComboBox>(form, "cmbOffFirstDown");
                firstDown.SelectedIndex = firstDown.Items.Count - 1;
                ComboBox receiver = Field<ComboBox>(form, "cmbPrimaryReceiver");
                receiver.SelectedIndex = 1;
                Field<ComboBox>(form, "cmbTempo").SelectedIndex = 4;

                Answering(() => Call(form, "OnSaveClick", form, EventArgs.Empty));

                Assert.Equal(firstDown.Items[firstDown.Items.Count - 1], GameDataUtilities.GetOffensivePreference(team, ScenarioType.FirstAndTen).Playbook);
                Assert.Equal(((Player)receiver.Items[1]).PlayerID, team.StrategyPrimaryReceiver);
                Assert.Equal(Tempo.VeryFast, team.Tempo);
                Assert.Equal("Deleted", GameDataUtilities.GetOffensivePreference(team, ScenarioType.GoalLine).Playbook);
            }
        }

        // Team page > Strategy > Edit Playbooks: a new offensive playbook is filled from the default
        // offensive plays until it is valid; the editor then closes and Strategy offers it.
        [Fact]
        public void PlaybookEditorBuildsAValidPlaybookThatStrategyOffers()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            Team team = league.GetTeams()[0];
            using (main)
            using (PlaybookEditorForm editor = new PlaybookEditorForm(team))
            {
                editor.Show();
                Field<TextBox>(editor, "textBox1").Text = "Mine";
                Field<ComboBox>(editor, "comboBox1").SelectedItem = StringTable.efe(805526682);
                Call(editor, "button1_Click", editor, EventArgs.Empty);
                Playbook playbook = team.Playbooks.Single(p => p.Name == "Mine");

                ComboBox plays = Field<ComboBox>(editor, "available_plays");
                Assert.True(plays.Items.Count > 1);
                Assert.All(plays.Items.Cast<Play>(), p => Assert.Contains(SessionState.Playbooks, b => b.Type == playbook.Type && b.Plays.Contains(p)));
                while (plays.Items.Count > 0)
                {
                    plays.SelectedIndex = 0;
                    Call(editor, "button3_Click", editor, EventArgs.Empty);
                }
                Assert.True(playbook.IsValid);
                Assert.Equal(playbook.Plays.Select(p => p.NameAndFormation).Distinct().Count(), playbook.Plays.Count);
                Assert.Empty(Answering(() => editor.Close()));
                Assert.False(editor.Visible);
            }
            using (StrategyForm strategy = new StrategyForm(team))
            {
                strategy.Show();
                Assert.Contains("Mine", Field<ComboBox>(strategy, "cmbOffFirstDown").Items.Cast<string>());
            }
        }

        // Team page > Messages: a message written to another team reaches its inbox and can be opened and
        // marked read; Free Agents (AddNewsDialog) posts a team news article.
        [Fact]
        public void MessagesReachTheOtherTeamAndNewsIsPosted()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            Team team = league.GetTeams()[0], other = league.GetTeams()[1];
            using (main)
            {
                using (MessageComposeForm compose = new MessageComposeForm(team))
                {
                    compose.Show();
                    CheckedListBox to = Field<CheckedListBox>(compose, "TeamsCheckedListBox");
                    to.SetItemChecked(to.Items.IndexOf(other.Mascot), true);
                    Field<TextBox>(compose, "SubjectTextBox").Text = "Trade?";
                    Field<TextBox>(compose, "BodyTextBox").Text = "Your quarterback for our picks.";
                    Call(compose, "SendButton_Click", compose, EventArgs.Empty);
                }
                PFS.Message mail = other.Messages.Single(m => m.Type == MessageType.EMail);
                Assert.Equal(team.TeamID, mail.FromTeamID);
                Assert.Equal("Trade?", mail.Subject);

                PFS.Message second = new PFS.Message { Type = MessageType.EMail, FromTeamID = team.TeamID, Subject = "Again?" };
                other.Messages.Add(second);
                using (MessagesForm inbox = new MessagesForm(other))
                {
                    inbox.Show();
                    DataGridView rows = Field<DataGridView>(inbox, "dataGridViewMessages");
                    Assert.Equal(2, rows.Rows.Count);
                    Field<Button>(inbox, "buttonMarkAsRead").PerformClick();
                    Assert.True(mail.Read);
                    Field<Button>(inbox, "buttonMarkUnread").PerformClick();
                    Assert.False(mail.Read);
                    // Open then Mark As Read both act on the message picked.
                    rows.CurrentCell = rows.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Assert.Equal(new[] { "MessageForm" }, Answering(() => Field<Button>(inbox, "buttonOpen").PerformClick()));
                    Field<Button>(inbox, "buttonMarkAsRead").PerformClick();
                    Assert.Equal(new[] { false, true }, new[] { mail.Read, second.Read });
                    Assert.Equal(new[] { "MessageComposeForm" }, Answering(() => Field<Button>(inbox, "buttonWriteMessage").PerformClick()));
                }

                using (AddNewsDialog news = new AddNewsDialog(team.TeamID))
                {
                    news.Show();
                    Field<TextBox>(news, "txtType").Text = "Signing";
                    Field<TextBox>(news, "txtMessage").Text = "We signed a quarterback.";
                    Answering(() => Call(news, "btnSend_Click", news, EventArgs.Empty));
                }
                Assert.Contains(team.NewsArticles, n => n.ArticleText == "We signed a quarterback." && n.TeamID == team.TeamID);
            }
        }

        // Team page > FA Week in a salary-engine league (free agency follows its creation draft): a bid
        // is recorded; Season > Advance Day / Free Agency then runs the bidding through to training camps.
        [Fact]
        public void ContractBidIsPlacedAndFreeAgencySignsThePlayer()
        {
            League league = Drafted(out Pro_Football_Simulator main, salaryEngine: true);
            Team team = league.GetTeams()[0];
            team.CPURun = false;
            using (main)
            {
                Assert.Equal(LeagueState.FreeAgencyDay1, league.GetState());
                Player target;
                using (ContractBidForm form = new ContractBidForm(team))
                {
                    form.Show();
                    DataGridView agents = Field<DataGridView>(form, "freeagentsGridView");
                    agents.ClearSelection();
                    agents.Rows[0].Selected = true;
                    target = league.FindPlayer((int)agents.Rows[0].Cells[0].Value);
                    // The minimum salary buys one year only.
                    Field<ComboBox>(form, "freeagentyearsCombo").SelectedIndex = 1;
                    Field<TextBox>(form, "freeagentofferTextbox").Text = league.GetMinSalaryForPlayer(target).ToString();
                    Assert.Single(Answering(() => Call(form, "cbAccept_Click", form, EventArgs.Empty)));
                    Assert.Empty(team.ContractBids);
                    Field<ComboBox>(form, "freeagentyearsCombo").SelectedIndex = 0;
                    Field<TextBox>(form, "freeagentofferTextbox").Text = league.GetMinSalaryForPlayer(target).ToString();
                    Call(form, "cbAccept_Click", form, EventArgs.Empty);
                    Assert.Equal(1, Field<ListBox>(form, "myBids").Items.Count);
                }
                ContractBid bid = team.ContractBids.Single();
                Assert.Equal(target.PlayerID, bid.PlayerID);
                Assert.Equal(1, bid.Years);

                main.UpdateMenu();
                Answering(() => Command(main, "Season").DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.StartsWith("&Advance Day")).PerformClick(),
                    picker => Field<Button>(picker, "buttonFreeAgency").PerformClick());

                Assert.Equal(LeagueState.TrainingCamps, league.GetState());
                Assert.NotEqual(0, target.TeamID);
                Assert.Contains(target, league.GetTeamById(target.TeamID).AllPlayers);
            }
        }

        // Trades > Trade: one player each way; both rosters and both teams' messages show the trade.
        [Fact]
        public void TradeSwapsThePlayersAndTellsBothTeams()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            using (main)
            {
                Command(main, "Trades/Trade...").PerformClick();
                TradeControl trade = All<TradeControl>(main).Single();
                Team left = (Team)Field<ComboBox>(trade, "cboTeamLeft").SelectedItem;
                Team right = (Team)Field<ComboBox>(trade, "cboTeamRight").SelectedItem;
                CheckedListBox leftPlayers = Field<CheckedListBox>(trade, "lboTeam1"), rightPlayers = Field<CheckedListBox>(trade, "lboTeam2");
                Player sent = (Player)leftPlayers.Items[0], received = (Player)rightPlayers.Items[0];
                leftPlayers.SetItemChecked(0, true);
                rightPlayers.SetItemChecked(0, true);

                Answering(() => Field<Button>(trade, "btnBreakdown").PerformClick());

                Assert.Equal(right.TeamID, sent.TeamID);
                Assert.Equal(left.TeamID, received.TeamID);
                Assert.Contains(sent, right.Players);
                Assert.Contains(received, left.Players);
                Assert.DoesNotContain(sent, left.Players);
                Assert.Contains(left.Messages, m => m.Type == MessageType.Transaction && m.Subject == "Trade Completed");
                Assert.Contains(right.Messages, m => m.Type == MessageType.Transaction && m.Subject == "Trade Completed");
                Assert.Contains(sent.Messages, m => m.Type == MessageType.PlayerHistory);
            }
        }

        // Team page > Trade Block, Login (team password), Edit Team and Export (a test may
        // switch the licence on; without it the command stays off).
        [Fact]
        public void TeamPageDialogsTradeBlockLoginEditAndExport()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            Team team = league.GetTeams()[0];
            team.CPURun = false;
            using (main)
            {
                TeamOverviewControl page = OpenTeamPage(main, team);
                Player blocked = null;
                Answering(() => Field<ToolStripMenuItem>(page, "menu_Main_TradeBlock").PerformClick(), block =>
                {
                    CheckedListBox list = Field<CheckedListBox>(block, "playerList");
                    list.SetItemChecked(0, true);
                    blocked = (Player)list.Items[0];
                });
                Assert.True(blocked.TradeBlock);
                Assert.Equal(1, team.AllPlayers.Count(p => p.TradeBlock));

                // Login on the page opened anew, as from another page (the page it replaces is disposed
                // with its browsers): the dialog disables the main window, and OK gives it back with
                // the team logged in and Chat offered.
                page = OpenTeamPage(main, team);
                Assert.False(Command(main, "File/Online/Chat...").Enabled);
                Assert.Equal(new[] { "TeamPasswordDialog", StringTable.efe(805510787) }, Answering(() => Field<ToolStripMenuItem>(page, "menu_Main_Login").PerformClick(), login =>
                {
                    login.Controls.OfType<TextBox>().Single().Text = team.TeamPassword;
                    login.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                }));
                Assert.True(team.LoggedIn);
                Assert.True(main.Enabled);
                Command(main, "File").ShowDropDown();
                Assert.True(Command(main, "File/Online/Chat...").Enabled);
                Command(main, "File").HideDropDown();

                Assert.Equal(new[] { "TeamEditorForm2" }, Answering(() => Field<ToolStripMenuItem>(page, "menu_Main_EditTeam").PerformClick()));

                Assert.False(Field<ToolStripMenuItem>(page, "menu_Main_Export").Enabled);
                SessionState.AutoPick = true;
                try
                {
                    Answering(() => Call(page, "ExportTeam", page, EventArgs.Empty));
                }
                finally
                {
                    SessionState.AutoPick = false;
                }
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.efe(805541085), team.TeamID + ".pfsexport")));
            }
        }

        // Team page > Depth Chart before any game: the charts are filled as a game fills them, and locked
        // (the league's unlock setting is off). Unlocked, Set puts a player into the selected slot and row
        // of the formation's DepthChart, each auto-set command refills its own side only, and the chart
        // comes back from File > Save League and File > Open League.
        [Fact]
        public void DepthChartIsEditedWhenUnlockedAndKept()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            Team team = league.GetTeams()[0];
            Player kicker = team.Players.First(p => p.Position == Position.K);
            PFS.Formation offense = team.GetFormation(Enums.Formation.ProSet), starting = team.GetFormation(Enums.Formation.IFormation), defense = team.GetFormation(Enums.Formation.D43);
            using (main)
            {
                TeamOverviewControl page = OpenTeamPage(main, team);
                Modal.Run(() => Field<ToolStripMenuItem>(page, "menu_Main_DepthChart").PerformClick(), chart =>
                {
                    Assert.All(Field<DataGridView>(chart, "chartGrid").Rows.Cast<DataGridViewRow>(), r => Assert.NotEqual(string.Empty, r.Cells[1].Value));
                    Assert.False(Field<FlowLayoutPanel>(chart, "editPanel").Enabled);
                });

                league.SetUnlockDepthChart(true);
                Modal.Run(() => Field<ToolStripMenuItem>(page, "menu_Main_DepthChart").PerformClick(), chart =>
                {
                    System.Action<PFS.Formation, int> set = (formation, depth) =>
                    {
                        Field<ComboBox>(chart, "formationComboBox").SelectedIndex = Field<List<PFS.Formation>>(chart, "formations").IndexOf(formation);
                        DataGridView grid = Field<DataGridView>(chart, "chartGrid");
                        grid.CurrentCell = grid.Rows[0].Cells[depth + 1];
                        Field<ComboBox>(chart, "playerComboBox").SelectedItem = kicker;
                        Field<Button>(chart, "setButton").PerformClick();
                        Assert.Equal(kicker.FullNameWithPosition, grid.Rows[0].Cells[depth + 1].Value);
                    };
                    set(offense, 0);
                    Assert.Equal(kicker.PlayerID, offense.DepthChart.Slot_1[0].PlayerID);
                    Field<Button>(chart, "offenseButton").PerformClick();
                    Assert.Equal(Position.QB, team.GetPlayerByID(offense.DepthChart.Slot_1[0].PlayerID).Position);

                    set(starting, 2);
                    set(defense, 0);
                    Field<Button>(chart, "defenseButton").PerformClick();
                    Assert.NotEqual(kicker.PlayerID, defense.DepthChart.Slot_1[0].PlayerID);
                    Assert.Equal(kicker.PlayerID, starting.DepthChart.Slot_1[2].PlayerID);
                });

                Click(main, "File/Save League");
                Modal.Run(() => Click(main, "File/Open League..."), open => ((Button)open.AcceptButton).PerformClick());
                Assert.NotSame(league, SessionState.CurrentLeague);
                Assert.Equal(kicker.PlayerID, SessionState.CurrentLeague.GetTeams()[0].GetFormation(Enums.Formation.IFormation).DepthChart.Slot_1[2].PlayerID);
            }
        }

        // Players menu: each list shows players by id and name (the Free Agent Pool also years pro, run
        // blocking and run defense), and a name opens the player's page.
        [Fact]
        public void PlayerListsOpenThePlayerPage()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            using (main)
            {
                foreach (string command in new[] { "Free Agents", "Rostered Players", "All Players", "Free Agent Pool", "All Players by Draft Value" })
                {
                    Command(main, "Players/" + command).PerformClick();
                    Application.DoEvents();
                    DataGridView grid = All<DataGridView>(main).First();
                    Assert.True(grid.Rows.Count > 0, command);
                    int link = grid.Columns.Cast<DataGridViewColumn>().First(c => c is DataGridViewLinkColumn && c.Visible).Index;
                    Player first = league.FindPlayer((int)grid.Rows[0].Cells[0].Value);
                    Assert.Equal(first.PlayerName, grid.Rows[0].Cells[link].Value);
                    if (command == "Free Agent Pool")
                        Assert.Equal(new object[] { first.Experience, first.RunBlocking, first.RunDefenseMultiplier }, new[] { "YearsPro", "RunBlock", "run" }.Select(c => grid.Rows[0].Cells[c].Value));
                    Control view = grid.Parent;
                    while (view.Parent != null && !(view is UserControl))
                        view = view.Parent;
                    MethodInfo click = view.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                        .First(m => m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType == typeof(DataGridViewCellEventArgs) && !m.Name.Contains("Double"));
                    string title = null;
                    Answering(() => click.Invoke(view, new object[] { grid, new DataGridViewCellEventArgs(link, 0) }), detail => title = detail.Text);
                    Assert.EndsWith(first.FullName, title);
                }
                foreach (string command in new[] { "Watch List", "Hall of Fame" })
                    Command(main, "Players/" + command).PerformClick();
            }
        }

        // The player page: Next steps through the list it was opened from, Edit saves a new name, and
        // Change Team opens the comparison with the player chosen.
        [Fact]
        public void PlayerPageStepsEditsAndCompares()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            Team team = league.GetTeams()[0];
            Player player = team.Players[0];
            using (main)
            using (PlayerDetailForm detail = new PlayerDetailForm(player.PlayerID, team.Players.Select(p => p.PlayerID).ToList()))
            {
                detail.Show();
                Assert.EndsWith(player.FullName, detail.Text);
                Call(detail, "NextButton_Click", detail, EventArgs.Empty);
                Assert.EndsWith(team.Players[1].FullName, detail.Text);

                Answering(() => Call(detail, "EditButton_Click", detail, EventArgs.Empty), edit =>
                {
                    Field<TextBox>(edit, "firstNameTextBox").Text = "Renamed";
                    Call(edit, "OkButton_Click", edit, EventArgs.Empty);
                });
                Assert.Equal("Renamed", team.Players[1].FirstName);

                object compared = null;
                Answering(() => Call(detail, "ChangeTeamButton_Click", detail, EventArgs.Empty), compare =>
                    compared = Field<ComboBox>(All<PlayerComparisonPanel>(compare).Single(), "cbPlayer1").SelectedValue);
                Assert.Equal(team.Players[1].PlayerID, compared);
            }
        }

        // League settings' switch to a career league asks for the human team (TeamSelectionForm): teams
        // are listed by name, and OK leaves only the chosen one to the user.
        [Fact]
        public void TeamSelectionLeavesOnlyTheChosenTeamToTheUser()
        {
            League league = Drafted(out Pro_Football_Simulator main);
            using (main)
            using (TeamSelectionForm form = new TeamSelectionForm())
            {
                form.Show();
                ComboBox teams = Field<ComboBox>(form, "TeamComboBox");
                Assert.Equal(league.GetTeams().Select(t => t.TeamName).OrderBy(n => n), teams.Items.Cast<Team>().Select(t => t.TeamName));
                teams.SelectedIndex = 2;
                Team chosen = (Team)teams.SelectedItem;
                Assert.Equal(chosen.TeamName, teams.Text);
                Call(form, "OKButton_Click", form, EventArgs.Empty);
                Assert.All(league.GetTeams(), t => Assert.Equal(t != chosen, t.CPURun));
            }
        }
    }
}
