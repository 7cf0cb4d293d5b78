using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using static PFS.Enums;

namespace PFS.Tests
{
    public class DraftTests
    {
        private readonly ITestOutputHelper output;
        public DraftTests(ITestOutputHelper output) { this.output = output; }
        static void Log(string s) { System.IO.File.AppendAllText("/work/scratch/h6/diag.txt", s + "\n"); }

        static void CopyDir(string from, string to)
        {
            foreach (string d in new[] { "Leagues", "S805510312" })
            {
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(from, d))) continue;
                foreach (string f in System.IO.Directory.GetFiles(System.IO.Path.Combine(from, d), "*", System.IO.SearchOption.AllDirectories))
                {
                    string target = System.IO.Path.Combine(to, f.Substring(from.Length).TrimStart('/'));
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
                    System.IO.File.Copy(f, target, true);
                }
            }
        }

        [Fact]
        public void Diag()
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is Pro_Football_Simulator || f.GetType().Name == "SplashForm") continue;
                    seen.Add(f.GetType().Name + ": " + f.Text + " | " + string.Join(" / ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    f.Close();
                }
            };
            CopyDir(AppDomain.CurrentDomain.BaseDirectory, Application.LocalUserAppDataPath);
            Log("startup " + Application.StartupPath + " local " + Application.LocalUserAppDataPath + " res " + GameDataUtilities.GetResourceFolder());
            timer.Start();
            DateTime t0 = DateTime.Now;
            League league = null;
            try { league = TestLeague.Create(salaryEngine: true); }
            catch (Exception ex) { seen.Add("EX " + ex.Message); league = SessionState.CurrentLeague; }
            timer.Stop();
            Log("create " + (DateTime.Now - t0));
            foreach (string s in seen) Log(s);
            if (league != null)
            {
                Draft d = league.GetCurrentDraft();
                Log("state " + league.GetState() + " rounds " + d.DraftRounds() + " picks " + d.DraftPickList().Count + " pool " + d.DraftPlayers().Count + " teams " + league.GetTeams().Count);
                var doc = new System.Xml.XmlDocument(); doc.LoadXml("<S805541007 S805535368=\"Injury\" S805449401=\"\">x</S805541007>");
                SessionState.ContractList.Clear(); SessionState.ContractList.Add(new NewsTemplate(doc.DocumentElement));
                t0 = DateTime.Now;
                int n = 0;
                while (d.CurrentRound() <= d.DraftRounds())
                {
                    d.SelectPlayerForPick(d.GetCurrentPickTeam(), false);
                    n++;
                    if (n % 200 == 0) Log(n + " picks " + (DateTime.Now - t0));
                }
                Log("draft " + n + " picks " + (DateTime.Now - t0));
                Log("rosters " + string.Join(",", league.GetTeams().Select(t => t.Players.Count)));
                Log("pool left " + d.DraftPlayers().Count + " selections " + league.GetDraftSelections().Count);
                var main = new Pro_Football_Simulator();
                typeof(Pro_Football_Simulator).GetField("licenceChecked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(main, true);
                main.Show();
                var room = new RosterDraftControl();
                main.ShowView(room);
                Application.DoEvents();
                Log("room loaded; state " + league.GetState());
                Log("ages before " + string.Join(",", league.GetTeams()[0].Players.Take(5).Select(x => x.Age)) + " FA " + league.GetFreeAgents().Count + " sal " + string.Join(",", league.GetTeams()[0].Players.Take(5).Select(x => x.Salary + "/" + x.ContractYears)));
                Log("after ensure: state " + league.GetState() + " pool " + (d.DraftPlayers() == null ? -1 : d.DraftPlayers().Count) + " FA " + league.GetFreeAgents().Count);
                foreach (string x in seen) Log(x);
                seen.Clear();
                try {
                league.AdvanceSeason(main);
                Log("after AdvanceSeason state " + league.GetState() + " ages " + string.Join(",", league.GetTeams()[0].Players.Take(5).Select(x => x.Age)));
                var worst = league.GetTeams().OrderByDescending(t => t.LastYearOverallStandings).First();
                Log("worst " + worst.TeamID + " standings " + string.Join(",", league.GetTeams().Select(t => t.LastYearOverallStandings)));
                t0 = DateTime.Now;
                league.AdvanceToNextSeason();
                Log("after AdvanceToNextSeason " + (DateTime.Now - t0) + " state " + league.GetState() + " season " + league.GetCurrentSeason());
                Draft nd = league.GetCurrentDraft();
                Log("new draft rounds " + nd.DraftRounds() + " picks " + nd.DraftPickList().Count + " distinct " + nd.DraftPickList().Distinct().Count() + " pool " + nd.DraftPlayers().Count);
                Log("round1 " + string.Join(",", nd.DraftPickList().Where(p => p.Round == 1).Select(p => p.Pick + ":" + p.OriginalTeamID)));
                Log("ages after " + string.Join(",", league.GetTeams()[0].Players.Take(5).Select(x => x.Age)) + " sal " + string.Join(",", league.GetTeams()[0].Players.Take(5).Select(x => x.Salary + "/" + x.ContractYears)));
                Log("roster sizes " + string.Join(",", league.GetTeams().Select(t => t.Players.Count)) + " FA " + league.GetFreeAgents().Count);
                t0 = DateTime.Now;
                while (league.GetState().ToString().StartsWith("PreDraftFreeAgencyDay")) league.RunFreeAgencyBidding();
                Log("FA days " + (DateTime.Now - t0) + " state " + league.GetState() + " upcoming " + league.GetUpcomingDraftPlayers().Count);
                var room2 = new RosterDraftControl();
                main.ShowView(room2);
                Application.DoEvents();
                Log("room2 round1 " + string.Join(",", nd.DraftPickList().Where(p => p.Round == 1).OrderBy(p => p.Pick).Select(p => p.Pick + ":" + p.OriginalTeamID)));
                t0 = DateTime.Now;
                room2.EnsurePlayerPool();
                Log("draft2 " + (DateTime.Now - t0) + " state " + league.GetState() + " selections " + league.GetDraftSelections().Count);
                var rookies = league.GetDraftSelections().OrderBy(x => x.Round).ThenBy(x => x.Pick).Select(x => league.FindPlayer(x.PlayerID)).ToList();
                Log("rookie sal " + string.Join(",", rookies.Take(40).Select(x => (int)(x.Salary/1000) + "/" + x.ContractYears + "/" + x.DraftRound + "." + x.DraftPick + "/" + x.Age)));
                Log("roster sizes " + string.Join(",", league.GetTeams().Select(t => t.Players.Count)) + " FA " + league.GetFreeAgents().Count);
                } catch (Exception ex) { Log("EX2 " + ex); }
                foreach (string x in seen) Log(x);
                main.Close();
            }
        }
    }
}
