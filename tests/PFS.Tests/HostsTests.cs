using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

using static PFS.Tests.Ui;

namespace PFS.Tests
{
    /// <summary>
    /// The jobs that talk to outside hosts: the licence check at start (the DNA stand-in), league
    /// chat (the stand-in hub in stubs/ChatHub on 127.0.0.1:8000, started here from its build), and
    /// upload, download, publish and team upload against an FTP server on 127.0.0.1 (Debian's
    /// python3-pyftpdlib, started here on a free port with a folder of its own).
    /// </summary>
    public class HostsTests
    {
        // The main window's first showing runs the licence check; the stand-in refuses it.
        [Fact]
        public void LicenceCheckAtStartIsRefusedWithTheLibrarysMessage()
        {
            SessionState.AutoPick = false;
            using (var boxes = new MessageBoxCloser())
            using (var main = new Pro_Football_Simulator())
            {
                main.Show();
                Assert.True(Pump(() => boxes.Texts.Count > 0), "no licence message was shown");
                main.Close();
                Assert.Equal(ProtectionApi.GetErrorMessage(GameDataUtilities.GetLicenseStatusCode()).Trim(), Assert.Single(boxes.Texts));
            }
            Assert.False(SessionState.AutoPick);
        }

        // File > Online > Chat...: two windows, each a team's coach; a line sent in one shows in
        // both, each lists both users, and closing one takes it off the other's list. An empty line
        // is not sent.
        [Fact]
        public void ChatRelaysLinesAndUsersBetweenTwoWindows()
        {
            // Each window is a coach of a user-run team who has logged in (team selection, then the
            // team page's login).
            League league = TestLeague.Create();
            Team first = league.GetTeams()[0], second = league.GetTeams()[1];
            first.CPURun = second.CPURun = false;
            var faults = new List<Exception>();
            ThreadExceptionEventHandler fault = (s, e) => faults.Add(e.Exception);
            Application.ThreadException += fault;
            try
            {
                using (ChatHubServer())
                {
                    first.LoggedIn = true;
                    var a = new ChatForm();
                    a.Show();
                    first.LoggedIn = false;
                    second.LoggedIn = true;
                    var b = new ChatForm();
                    b.Show();
                    Assert.True(Pump(() => Users(a).Count == 2 && Users(b).Count == 2), "user lists: " + string.Join(", ", Users(a)));

                    Send(a, string.Empty);
                    Send(a, "first down");
                    Assert.True(Pump(() => Field<TextBox>(a, "txtChat").Text.Contains("first down") && Field<TextBox>(b, "txtChat").Text.Contains("first down")), "the line did not reach both windows");
                    Assert.Equal(first.Mascot + " (Coach): first down" + Environment.NewLine, Field<TextBox>(a, "txtChat").Text);

                    b.Close();
                    Assert.True(Pump(() => Users(a).SequenceEqual(new[] { first.Mascot + " (Coach)" })), "closed window still listed");
                    a.Close();

                    // With no coach logged in the window cannot load (its one fault); closing it adds none.
                    second.LoggedIn = false;
                    var c = new ChatForm();
                    c.Show();
                    c.Close();
                    Assert.True(c.IsDisposed);
                    Assert.IsType<InvalidOperationException>(Assert.Single(faults));
                    faults.Clear();
                }
            }
            finally
            {
                // A fault in the windows' own handlers (e.g. no hub) is the first thing to report.
                Application.ThreadException -= fault;
                Assert.Empty(faults);
            }
        }

        // File > Online > Upload League: the saved league goes to the remote folder.
        [Fact]
        public void UploadLeaguePutsTheLeagueFileOnTheServer()
        {
            using (var ftp = new FtpServer())
            {
                TestLeague.Create();
                ftp.SetLeagueSettings("league", FtpServer.Password);
                SessionState.IsAutoSaveEnabled = true;
                LeagueTasks.UploadLeague(TestLeague.Worker());
                Assert.True(SessionState.IsAutoSaveEnabled, ErrorLog());
                string uploaded = ftp.Find(SessionState.LeagueName + StringTable.Get(805566930)).Single();
                Assert.Equal(File.ReadAllBytes(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), SessionState.LeagueName + StringTable.Get(805566930))), File.ReadAllBytes(uploaded));

                // From the menu, a folder the server refuses: the progress window shows the server's error.
                SessionState.CurrentLeague.SetFtpRemoteDirectory("/missing/league");
                using (Pro_Football_Simulator main = ShowMain())
                    Assert.Contains("550", Assert.Single(Modal.Run(() => Click(main, "File/Online/Upload League"))));
            }
        }

        // A wrong FTP password: the upload stops at the login, switches autosave off and sends nothing.
        [Fact]
        public void UploadWithAWrongPasswordSendsNothing()
        {
            using (var ftp = new FtpServer())
            {
                TestLeague.Create();
                ftp.SetLeagueSettings("league", "wrong");
                SessionState.IsAutoSaveEnabled = true;
                LeagueTasks.UploadLeague(TestLeague.Worker());
                Assert.False(SessionState.IsAutoSaveEnabled);
                Assert.Empty(Directory.GetFileSystemEntries(ftp.Root, "*", SearchOption.AllDirectories));
            }
        }

        // The team page's Export uploads the team; Download Team Uploads brings it back into the
        // league in place of the team that was there.
        [Fact]
        public void DownloadImportsATeamUpload()
        {
            using (var ftp = new FtpServer())
            {
                League league = TestLeague.Create();
                ftp.SetLeagueSettings("league", FtpServer.Password);
                Team team = league.GetTeams()[0];
                team.CPURun = false;
                team.LoggedIn = true;
                int id = team.TeamID;
                ExportTeam(id);
                Assert.True(ftp.Find(id + ".pfsexport").Length == 1, "on the server: " + string.Join(", ", ftp.Find("*")));

                LeagueTasks.DownloadLeague(TestLeague.Worker());
                Team imported = league.GetTeamById(id);
                Assert.NotSame(team, imported);
                Assert.Equal(team.Mascot, imported.Mascot);
                Assert.Equal(team.Players.Select(p => p.PlayerID), imported.Players.Select(p => p.PlayerID));
            }
        }

        // Upload League with the league's publish setting on also sends the HTML export.
        [Fact]
        public void UploadWithPublishOnSendsTheHtmlExport()
        {
            using (var ftp = new FtpServer())
            {
                League league = TestLeague.Create();
                ftp.SetLeagueSettings("league", FtpServer.Password);
                league.SetPublishHtml(true);
                SessionState.IsAutoSaveEnabled = true;
                LeagueTasks.UploadLeague(TestLeague.Worker());
                Assert.True(SessionState.IsAutoSaveEnabled, ErrorLog());
                // The pages' files as the league keeps them (names from the string table): the style
                // sheet and the default image files go up beside the league.
                string html = Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706));
                string[] published = new[] { StringTable.Get(805538958), StringTable.Get(805539048) }.SelectMany(ftp.Find).Select(File.ReadAllText).ToArray();
                Assert.Contains(File.ReadAllText(Path.Combine(html, StringTable.Get(805521703), StringTable.Get(805538958))), published);
                Assert.Contains(File.ReadAllText(Path.Combine(html, StringTable.Get(805539066), StringTable.Get(805539048))), published);
            }
        }

        // The team page's Export menu command, which the team's logged-in coach has (licensed
        // only: the test sets the flag itself).
        static void ExportTeam(int teamId)
        {
            SessionState.AutoPick = true;
            try
            {
                using (var boxes = new MessageBoxCloser())
                using (var page = new TeamOverviewControl(teamId, false))
                {
                    Field<ToolStripMenuItem>(page, "menu_Main_Export").PerformClick();
                    Assert.Equal(new[] { "Team Has Been Exported" }, boxes.Texts);
                }
            }
            finally
            {
                SessionState.AutoPick = false;
            }
        }

        /// <summary>The program's error log (GameDataUtilities.LogException), where the upload's catch writes.</summary>
        static string ErrorLog()
        {
            string log = Path.Combine(GameDataUtilities.GetDataFolder(), StringTable.efe(805536623));
            return File.Exists(log) ? File.ReadAllText(log) : "no error logged";
        }

        static void Send(ChatForm form, string line)
        {
            Field<TextBox>(form, "txtMessage").Text = line;
            Field<Button>(form, "cmdSend").PerformClick();
        }

        static List<string> Users(ChatForm form)
        {
            return Field<ListBox>(form, "lbxUsers").Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        /// <summary>Runs this thread's messages until the condition holds; false after the time is up.</summary>
        static bool Pump(Func<bool> done, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>The stand-in chat hub, built by `dotnet build stubs/ChatHub`, on the address ChatForm reads.</summary>
        static LocalServer ChatHubServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            string hub = Path.Combine(dir ?? string.Empty, "stubs", "ChatHub", "bin", "Debug", "net48", "ChatHub.exe");
            Assert.True(File.Exists(hub), "the chat hub stand-in is not built: dotnet build stubs/ChatHub");
            var address = new Uri(ApplicationProperties.HubConnectionString);
            return new LocalServer("mono", "\"" + hub + "\" " + address, address.Port);
        }

        /// <summary>An FTP server on 127.0.0.1 serving a new empty folder, for one user.</summary>
        sealed class FtpServer : IDisposable
        {
            public const string User = "pfs", Password = "pfs";
            public readonly string Root = Path.Combine(Path.GetTempPath(), "pfs-ftp", Guid.NewGuid().ToString("N"));
            readonly int port = FreePort();
            readonly LocalServer server;

            public FtpServer()
            {
                Directory.CreateDirectory(Root);
                server = new LocalServer("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d \"" + Root + "\" -u " + User + " -P " + Password, port);
            }

            /// <summary>
            /// Fills the league settings' online group and saves it with its button, as a user does.
            /// The port goes with the address: the program never applies the league's port setting.
            /// </summary>
            public void SetLeagueSettings(string remoteDirectory, string password)
            {
                using (var boxes = new MessageBoxCloser())
                using (var host = new Form())
                {
                    var settings = new LeagueSettingsControl();
                    host.Controls.Add(settings);
                    host.Show();
                    Field<TextBox>(settings, "NameTextBox").Text = remoteDirectory;
                    Field<TextBox>(settings, "CodeTextBox").Text = "127.0.0.1:" + port;
                    Field<TextBox>(settings, "AbbreviationTextBox").Text = User;
                    Field<TextBox>(settings, "ShortNameTextBox").Text = password;
                    Field<CheckBox>(settings, "EnabledCheckBox").Checked = true;
                    settings.GetType().GetMethod("SaveConnectionSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] { null, EventArgs.Empty });
                    Assert.Equal(new[] { StringTable.efe(805520882) }, boxes.Texts);
                }
                // The screen stores the folder behind a look-up (id 805520890) that a token can't
                // stand in for (README): the folder would be relative to wherever the
                // session has gone, so the test gives the server's folder as an absolute path.
                Assert.Equal(StringTable.efe(805520890) + remoteDirectory, SessionState.CurrentLeague.GetFtpRemoteDirectory());
                SessionState.CurrentLeague.SetFtpRemoteDirectory("/" + remoteDirectory);
            }

            /// <summary>Files of this name anywhere on the server.</summary>
            public string[] Find(string name)
            {
                return Directory.GetFiles(Root, name, SearchOption.AllDirectories);
            }

            public void Dispose()
            {
                server.Dispose();
                try { Directory.Delete(Root, true); } catch (IOException) { }
            }

            static int FreePort()
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                return port;
            }
        }

        /// <summary>A server process of the test's own, up once its port answers; a server that does not come up fails the test.</summary>
        sealed class LocalServer : IDisposable
        {
            readonly Process process;

            public LocalServer(string file, string arguments, int port)
            {
                process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                process.OutputDataReceived += (s, e) => { };
                process.ErrorDataReceived += (s, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                Stopwatch watch = Stopwatch.StartNew();
                while (!Answers(port))
                {
                    if (process.HasExited || watch.ElapsedMilliseconds > 15000)
                    {
                        Dispose();
                        throw new InvalidOperationException(file + " " + arguments + " did not come up on port " + port);
                    }
                    Thread.Sleep(100);
                }
            }

            static bool Answers(int port)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return true;
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            }

            public void Dispose()
            {
                try
                {
                    if (!process.HasExited)
                        process.Kill();
                    process.WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                }
                process.Dispose();
            }
        }

        /// <summary>Closes every MessageBox that opens on this thread while it lives, keeping its text.</summary>
        sealed class MessageBoxCloser : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

            public MessageBoxCloser()
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }
    }
}
