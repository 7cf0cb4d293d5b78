using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using static PFS.Enums;

namespace PFS.Tests
{
    /// <summary>The View menu, the game center and playback, and File > Export, on a league simulated through the season.</summary>
    public class ViewTests
    {
        private readonly ITestOutputHelper output;

        public ViewTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        [Fact]
        public void ProbeViews()
        {
            foreach (bool end in new[] { false, true })
            {
                League league = end ? Seasons.RegularSeasonPlayed() : Seasons.MidSeason();
                output.WriteLine("== " + (end ? "end" : "mid") + " state " + league.GetState() + " week " + league.ProcessWeek() + " of " + league.GetRegularSeasonWeeks());
                List<string> paths = new List<string>();
                using (Pro_Football_Simulator m = new Pro_Football_Simulator())
                {
                    ToolStripMenuItem view = m.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&View");
                    foreach (ToolStripMenuItem item in view.DropDownItems.OfType<ToolStripMenuItem>())
                        if (item.DropDownItems.Count > 0)
                            paths.AddRange(item.DropDownItems.OfType<ToolStripMenuItem>().Select(i => "View/" + item.Text.Replace("&", "") + "/" + i.Text.Replace("&", "")));
                        else
                            paths.Add("View/" + item.Text.Replace("&", ""));
                }
                foreach (string path in paths)
                {
                    using (Pro_Football_Simulator main = Ui.ShowMain())
                    {
                        try
                        {
                            List<string> boxes = Modal.Run(() => { Ui.Command(main, path).PerformClick(); Application.DoEvents(); }, f => output.WriteLine("  dialog " + f.GetType().Name + " " + Ui.Pages(f, league)));
                            output.WriteLine("OK " + path + " boxes: " + string.Join(" | ", boxes) + " " + Ui.Pages(main, league));
                        }
                        catch (Exception e)
                        {
                            output.WriteLine("FAIL " + path + ": " + e.GetType().Name + " " + e.Message + " " + e.StackTrace.Split((char)10).FirstOrDefault());
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The league the view tests run on: the smallest format (6 teams, 14 games, a 3-game playoff), made through the
    /// New League path, drafted in the draft room and simulated week by week, saved once at two points and loaded
    /// afresh by each test (File > Open's task), so tests don't see each other's changes.
    /// </summary>
    internal static class Seasons
    {
        private const string Name = "Views";
        private static string folder;

        /// <summary>Every week played but the last one.</summary>
        public static League MidSeason()
        {
            return Load("mid");
        }

        /// <summary>The whole regular season played: the league is in its playoffs.</summary>
        public static League RegularSeasonPlayed()
        {
            return Load("end");
        }

        private static string Archive()
        {
            return Path.Combine(GameDataUtilities.GetLeagueDataFolder(), Name + StringTable.Get(805566930));
        }

        private static void Build()
        {
            League league = TestLeague.Create(LeagueFormat.Custom6Team14Game, Name);
            folder = PFS.Properties.Settings.Default.DataStoragePath;
            DraftTests.RunDraftRoom();
            // Nothing leads on from the draft's TrainingCamps; the season's commands start in the preseason.
            league.SetState(LeagueState.PreSeason);
            while (league.ProcessWeek() < league.GetRegularSeasonWeeks())
                Modal.Run(() => LeagueTasks.SimulatePendingGames(TestLeague.Worker()));
            Modal.Run(() => LeagueTasks.SaveLeagueFile(TestLeague.Worker()));
            File.Copy(Archive(), Path.Combine(folder, "mid"), true);
            Modal.Run(() => LeagueTasks.SimulatePendingGames(TestLeague.Worker()));
            Modal.Run(() => LeagueTasks.SaveLeagueFile(TestLeague.Worker()));
            File.Copy(Archive(), Path.Combine(folder, "end"), true);
        }

        private static League Load(string which)
        {
            if (folder == null)
                Build();
            PFS.Properties.Settings.Default.DataStoragePath = folder;
            SessionState.CurrentLeague = null;
            SessionState.LeagueName = Name;
            File.Copy(Path.Combine(folder, which), Archive(), true);
            Modal.Run(() => LeagueTasks.LoadLeague(TestLeague.Worker()));
            return SessionState.CurrentLeague;
        }
    }

    internal static class Ui
    {
        /// <summary>The main form, shown (its start-up licence message closed).</summary>
        public static Pro_Football_Simulator ShowMain()
        {
            Pro_Football_Simulator main = new Pro_Football_Simulator();
            Modal.Run(() => { main.Show(); Application.DoEvents(); });
            return main;
        }

        public static ToolStripMenuItem Command(Pro_Football_Simulator main, string path)
        {
            ToolStripItemCollection items = main.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string caption in path.Split('/'))
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == caption);
                items = item.DropDownItems;
            }
            return item;
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t)
                    yield return t;
                foreach (T inner in All<T>(c))
                    yield return inner;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        public static string Pages(Control c, League league)
        {
            string r = "";
            foreach (NavigationBrowser b in All<NavigationBrowser>(c))
            {
                string html = b.DocumentText ?? "(null)";
                r += "[len " + html.Length + " teams " + league.GetTeams().Count(t => html.Contains(t.Mascot)) + " players " + league.GetEveryPlayer().Count(p => html.Contains(p.LastName)) + "]";
            }
            return r;
        }
    }

    /// <summary>Runs an action while a timer closes every form that opens over it (message boxes and dialogs), recording what it closed.</summary>
    internal static class Modal
    {
        public static List<string> Run(System.Action action, System.Action<Form> onDialog = null)
        {
            List<string> closed = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer closer = new Timer { Interval = 20 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible && f.Modal).ToList())
                {
                    string text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                    closed.Add(text ?? f.GetType().Name);
                    if (text == null)
                        onDialog?.Invoke(f);
                    if (!f.IsDisposed && f.Visible)
                        f.Close();
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                closer.Dispose();
            }
            return closed;
        }
    }
}
