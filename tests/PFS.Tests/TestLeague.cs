using System;
using System.ComponentModel;
using System.IO;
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
}
