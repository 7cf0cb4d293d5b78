using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PFS.Enums;

// The program keeps its state in statics (SessionState) and drives WinForms controls: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PFS.Tests
{
    /// <summary>Makes leagues the way the main form's New League command does, in a data folder of the test's own.</summary>
    public static class TestLeague
    {
        /// <summary>Points the program's data folder at a new empty folder and returns it.</summary>
        public static string UseNewDataFolder()
        {
            UseProgramResources();
            string folder = Path.Combine(Path.GetTempPath(), "pfs-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            PFS.Properties.Settings.Default.DataStoragePath = folder;
            SessionState.CurrentLeague = null;
            return folder;
        }

        /// <summary>
        /// The program finds its data files beside PFS.exe (Application.StartupPath), which under a test
        /// host is the host's folder; its other place is Application.LocalUserAppDataPath, so the
        /// files the build copied beside the tests go there.
        /// </summary>
        private static void UseProgramResources()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string to = System.Windows.Forms.Application.LocalUserAppDataPath;
            foreach (string folder in Directory.GetDirectories(from))
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(to, file.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }
        }

        /// <summary>A worker like the one ProgressForm hands its tasks.</summary>
        public static BackgroundWorker Worker()
        {
            return new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        }

        /// <summary>Builds a new league through the New League command's path (its dialog's choices, then the task).</summary>
        public static League Create(LeagueFormat format = LeagueFormat.NFL, string name = "Test", bool salaryEngine = false, LeagueType type = LeagueType.Sandbox)
        {
            UseNewDataFolder();
            NewLeagueDialog.Apply(name, format, type, 2026, PlayerImportType.None, string.Empty, ScheduleKind.Standard, salaryEngine);
            LeagueTasks.BuildNewLeague(Worker());
            return SessionState.CurrentLeague;
        }
    }

    internal static class Ui
    {
        /// <summary>Clicks the main form's command at the menu path (captions without '&amp;', joined by '/').</summary>
        public static void Click(Pro_Football_Simulator main, string path)
        {
            Command(main, path).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Clicks the command and returns the view it shows in the content area.</summary>
        public static T Show<T>(Pro_Football_Simulator main, string path) where T : Control
        {
            Click(main, path);
            return All<T>(main).Single();
        }

        /// <summary>The page the form's (or view's) program browser was given.</summary>
        public static string Page(Control c)
        {
            return All<NavigationBrowser>(c).Single().DocumentText;
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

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
    }

    /// <summary>
    /// Runs an action while a timer closes every form that opens over it (message boxes and dialogs), recording what
    /// it closed. A task's progress form is left to close itself when its task is done.
    /// </summary>
    internal static class Modal
    {
        public static List<string> Run(System.Action action, System.Action<Form> onDialog = null)
        {
            List<string> closed = new List<string>();
            Exception failure = null;
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer closer = new Timer { Interval = 20 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible && f.Modal && !(f is ProgressForm)).ToList())
                {
                    string text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                    closed.Add(text ?? f.GetType().Name);
                    try
                    {
                        if (text == null)
                            onDialog?.Invoke(f);
                    }
                    catch (Exception x)
                    {
                        // A failure on a dialog is kept for the test, not let loose in the dialog's message loop.
                        failure = failure ?? x;
                    }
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
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            return closed;
        }
    }
}
