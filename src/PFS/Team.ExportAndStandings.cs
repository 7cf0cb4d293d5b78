/*
 * Builds HTML for a team's roster tables and dashboard menu, moves a whole Team object between
 * league files and an FTP folder, and orders teams for standings. Export stamps the team with the
 * league's export key and the program's version, serializes it with protobuf-net, compresses it
 * with TextCodec and uploads it. Import extracts a local archive, accepts the object only if those
 * stamps and the team ID match, and puts it in place of the team in its division's list.
 * GetOrderedTeamListByStandings groups teams by win percentage and breaks ties with head-to-head
 * and other keys, using the nested StandingsState and StandingsFilter objects whose methods act as
 * LINQ delegates. The small helpers further down are predicate and key-selector delegates over
 * games, players and teams. Shared state comes through SessionState: the current league supplies
 * settings and team lists, and LastError collects one HTML line per imported team.
 */
namespace PFS
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using EnterpriseDT.Net.Ftp;
    using ProtoBuf;

    public partial class Team
    {
        /// <summary>
        /// Returns three centered 16-column tables, for Players, PracticeSquad and InjuredReserve
        /// in that order, each with its own header row and one row per player; an empty list yields
        /// a table with only the header.
        /// </summary>
        public string TeamRosterDetailedHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink)
        {
            // The stripe flag flips before every row and is never reset between the three tables,
            // so striping runs on across them: with two active players the rows go white, grey,
            // and the first practice-squad row is white again.
            bool flag = false;
            // Each table sits in a centered div at 91% width with a collapsed one-pixel black
            // border; the second and third tables repeat this exact markup.
            StringBuilder builder = new StringBuilder("<div style=\"text-align: center;\">");
            builder.Append("<table style=\"width:91%; margin: 0px auto; border: 1px #000 solid; border-collapse: collapse\">");
            builder.Append("<tr>");
            builder.Append("<th>Player</th>");
            builder.Append("<th>Pos</th>");
            builder.Append("<th>OVR</th>");
            builder.Append("<th>STR</th>");
            builder.Append("<th>AGI</th>");
            builder.Append("<th>ARM</th>");
            builder.Append("<th>INT</th>");
            builder.Append("<th>ACC</th>");
            builder.Append("<th>TCK</th>");
            builder.Append("<th>SPD</th>");
            builder.Append("<th>HND</th>");
            builder.Append("<th>BPS</th>");
            builder.Append("<th>BRN</th>");
            builder.Append("<th>KOF</th><th>KFA</th><th>END</th>");
            builder.Append("</tr>");
            // Players come from GetPlayersSortedList with the "Overall" key, so the row order is
            // whatever that method gives for that key.
            foreach (Player player in Team.GetPlayersSortedList("Overall", this.Players))
            {
                flag = !flag;
                builder.Append(flag ? "<tr style=\"background-color: #ffffff;\">" : "<tr style=\"background-color: #cccccc;\">");
                builder.Append("<th style=\"width:22%\">");
                // The player cell is a th rather than a td, and whether the name carries a link is
                // left to ShortNameWithLink with the caller's flag.
                builder.Append(player.ShortNameWithLink(UsePlayerLink));
                builder.Append("</th><td style=\"text-align: center\">");
                builder.Append(player.Position);
                builder.Append("</td>");
                // The fourteen numeric cells follow the header order OVR through END; AppendFormat
                // writes each value with its default string form.
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.PlayerRating);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Strength);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Agility);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Arm);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Intelligence);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Accuracy);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Tackling);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Speed);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Hands);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.PassBlocking);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.RunBlocking);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.KickDistance);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.KickAccuracy);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player.Endurance);
                builder.Append("</tr>");
            }
            // The active roster table closes here; the practice squad table that follows repeats
            // the header and the row layout exactly.
            builder.Append("</table></div>");
            builder.Append("<div style=\"text-align: center;\">");
            builder.Append("<table style=\"width:91%; margin: 0px auto; border: 1px #000 solid; border-collapse: collapse\">");
            builder.Append("<tr>");
            builder.Append("<th>Player</th>");
            builder.Append("<th>Pos</th>");
            builder.Append("<th>OVR</th>");
            builder.Append("<th>STR</th>");
            builder.Append("<th>AGI</th>");
            builder.Append("<th>ARM</th>");
            builder.Append("<th>INT</th>");
            builder.Append("<th>ACC</th>");
            builder.Append("<th>TCK</th>");
            builder.Append("<th>SPD</th>");
            builder.Append("<th>HND</th>");
            builder.Append("<th>BPS</th>");
            builder.Append("<th>BRN</th>");
            builder.Append("<th>KOF</th><th>KFA</th><th>END</th>");
            builder.Append("</tr>");
            // Same row markup as the roster loop, and the shared flag carries the stripe on from
            // the last roster row.
            foreach (Player player2 in Team.GetPlayersSortedList("Overall", this.PracticeSquad))
            {
                flag = !flag;
                builder.Append(flag ? "<tr style=\"background-color: #ffffff;\">" : "<tr style=\"background-color: #cccccc;\">");
                builder.Append("<th style=\"width:22%\">");
                builder.Append(player2.ShortNameWithLink(UsePlayerLink));
                builder.Append("</th><td style=\"text-align: center\">");
                builder.Append(player2.Position);
                builder.Append("</td>");
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.PlayerRating);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Strength);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Agility);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Arm);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Intelligence);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Accuracy);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Tackling);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Speed);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Hands);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.PassBlocking);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.RunBlocking);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.KickDistance);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.KickAccuracy);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player2.Endurance);
                builder.Append("</tr>");
            }
            builder.Append("</table></div>");
            builder.Append("<div style=\"text-align: center;\">");
            builder.Append("<table style=\"width:91%; margin: 0px auto; border: 1px #000 solid; border-collapse: collapse\">");
            builder.Append("<tr>");
            builder.Append("<th>Player</th>");
            builder.Append("<th>Pos</th>");
            builder.Append("<th>OVR</th>");
            builder.Append("<th>STR</th>");
            builder.Append("<th>AGI</th>");
            builder.Append("<th>ARM</th>");
            builder.Append("<th>INT</th>");
            builder.Append("<th>ACC</th>");
            builder.Append("<th>TCK</th>");
            builder.Append("<th>SPD</th>");
            builder.Append("<th>HND</th>");
            builder.Append("<th>BPS</th>");
            builder.Append("<th>BRN</th>");
            builder.Append("<th>KOF</th><th>KFA</th><th>END</th>");
            builder.Append("</tr>");
            // Injured reserve rows are built the same way and continue the same stripe sequence.
            foreach (Player player3 in Team.GetPlayersSortedList("Overall", this.InjuredReserve))
            {
                flag = !flag;
                builder.Append(flag ? "<tr style=\"background-color: #ffffff;\">" : "<tr style=\"background-color: #cccccc;\">");
                builder.Append("<th style=\"width:22%\">");
                builder.Append(player3.ShortNameWithLink(UsePlayerLink));
                builder.Append("</th><td style=\"text-align: center\">");
                builder.Append(player3.Position);
                builder.Append("</td>");
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.PlayerRating);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Strength);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Agility);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Arm);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Intelligence);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Accuracy);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Tackling);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Speed);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Hands);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.PassBlocking);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.RunBlocking);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.KickDistance);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.KickAccuracy);
                builder.AppendFormat("<td style=\"text-align: center\">{0}</td>", player3.Endurance);
                builder.Append("</tr>");
            }
            builder.Append("</table></div>");
            return builder.ToString();
        }

        /// <summary>
        /// Only the Dashboard format produces markup; for any other value the builder stays empty
        /// and an empty string is returned.
        /// </summary>
        public string TeamMenuHTML(Enums.HtmlFormat htmltype)
        {
            StringBuilder builder = new StringBuilder();
            if (htmltype == Enums.HtmlFormat.Dashboard)
            {
                builder.Append("<div style=\"float: left;width:180px\">");
                builder.Append("<div style=\"text-align: center;\">");
                // The test reads the backing field _TeamColor; if it is null or empty the panel
                // gets a plain black background, otherwise the TeamColor and TeamAlternateColor
                // properties are turned into HTML colour strings for background and border.
                if (string.IsNullOrEmpty(this._TeamColor))
                {
                    builder.Append("<div style=\"width:180px; display: inline-block; margin: 0px auto;color: #ffffff; background-color: #000;\">");
                }
                else
                {
                    builder.AppendFormat("<div style=\"width:180px; display: inline-block; margin: 0px auto;color: #ffffff; background-color: {0};border-color: {1}; border-width: 1pt 1pt 1pt 1pt; border-style: solid; \">", ColorTranslator.ToHtml(this.TeamColor), ColorTranslator.ToHtml(this.TeamAlternateColor));
                }
                builder.Append("<div style=\"font-size: 10pt;font-weight: bold; width: 178px; border: 1px #000 solid; border-collapse: collapse\">");
                // The logo source is TeamLogo_HTML_External inserted as is into the src attribute.
                builder.AppendFormat("<img style=\"height: 70px\" src=\"{0}\">", this.TeamLogo_HTML_External);
                builder.Append("</td>");
                // Concat builds "TeamName<br/>W-L-T</span>" and that whole string fills the {0},
                // so a 10-5-1 team shows its name over "10-5-1" and the span is closed by the
                // concatenated text.
                builder.AppendFormat("<span style=\"font-size: 9pt\">{0}", string.Concat(new object[] { this.TeamName, "<br/>", this.Wins, "-", this.Losses, "-", this.Ties, "</span>" }));
                // The salary line, and further down the Payroll link, appear only when the league
                // uses the salary engine; the figure goes through GameDataUtilities.FormatNumber.
                if (SessionState.CurrentLeague.GetUseSalaryEngine())
                {
                    builder.AppendFormat("<br/><span style=\"font-size: 9pt\">{0}</span>", GameDataUtilities.FormatNumber(this.TeamSalary));
                }
                builder.Append("</div></div>");
                // Each menu link calls the script function pfs.main.viewstream with the league
                // key, this team's ID and a page name, all joined into the onclick text by plain
                // string concatenation.
                builder.Append("<a style=\"display: block;\" onclick=\"pfs.main.viewstream('" + SessionState.CurrentLeague.GetLeagueKey() + "', '" + this.TeamID + "', 'dashboard.aspx', false);\">Dashboard</a>");
                builder.Append("<a style=\"display: block;\" onclick=\"pfs.main.viewstream('" + SessionState.CurrentLeague.GetLeagueKey() + "', '" + this.TeamID + "', 'schedule.aspx', false);\">Schedule</a>");
                if (SessionState.CurrentLeague.GetUseSalaryEngine())
                {
                    builder.Append("<a style=\"display: block;\" onclick=\"pfs.main.viewstream('" + SessionState.CurrentLeague.GetLeagueKey() + "', '" + this.TeamID + "', 'payroll.aspx', false);\">Payroll</a>");
                }
                builder.Append("<a style=\"display: block;\" onclick=\"pfs.main.viewstream('" + SessionState.CurrentLeague.GetLeagueKey() + "', '" + this.TeamID + "', 'roster.aspx', false);\">Roster</a>");
                builder.Append("<a style=\"display: block;\" onclick=\"pfs.main.viewstream('" + SessionState.CurrentLeague.GetLeagueKey() + "', '" + this.TeamID + "', 'playerfinder.aspx', false);\">Player Finder</a>");
                builder.Append("<a style=\"display: block;\" onclick=\"pfs.main.viewstream('" + SessionState.CurrentLeague.GetLeagueKey() + "', '" + this.TeamID + "', 'teamfinances.aspx', false);\">Team Finances</a>");
                builder.Append("</div>");
                builder.Append("</table></div>");
                builder.Append("<div style=\"clear: both\"></div>");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Any exception anywhere in the method, from file deletion, serialization, compression or
        /// the FTP connect, lands in the outer catch and shows the same message box; nothing is
        /// rethrown to the caller.
        /// </summary>
        public static void Export(Team t)
        {
            try
            {
                // Working folder under the league data folder, named from the string table; Import
                // uses the same folder, so both sides agree on where TeamID.export and
                // TeamID.pfsexport live.
                string path = Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.efe(805541085));
                // Old archive and intermediate files are removed first, and a failed delete is
                // ignored so it does not stop the export.
                try
                {
                    string str2 = Path.Combine(path, t.TeamID + ".pfsexport");
                    if (File.Exists(str2))
                    {
                        File.Delete(str2);
                    }
                }
                catch
                {
                }
                try
                {
                    if (File.Exists(Path.Combine(path, t.TeamID + ".export")))
                    {
                        File.Delete(Path.Combine(path, t.TeamID + ".export"));
                    }
                }
                catch
                {
                }
                // The stamps are written onto the live team before serializing so that they travel
                // inside the file; Import compares them against its own league key and assembly
                // version.
                t.ExportKey = SessionState.CurrentLeague.GetExportKey();
                t.ExportVersion = GameDataUtilities.GetAssemblyVersion();
                // FileMode.Create truncates any existing intermediate file and FileShare.None
                // keeps other readers out while protobuf-net writes.
                FileStream destination = new FileStream(Path.Combine(path, t.TeamID + ".export"), FileMode.Create, FileAccess.Write, FileShare.None);
                Serializer.Serialize<Team>(destination, t);
                // The stream must be closed before compression so the intermediate file is
                // complete on disk when TextCodec reads it.
                destination.Close();
                TextCodec codec = new TextCodec();
                // CompressFile reads TeamID.export from the folder and writes the archive
                // TeamID.pfsexport next to it.
                codec.CompressFile(path, t.TeamID + ".export", Path.Combine(path, t.TeamID + ".pfsexport"));
                try
                {
                    // The uncompressed intermediate is removed, leaving only the archive locally;
                    // a failed delete is ignored.
                    File.Delete(Path.Combine(path, t.TeamID + ".export"));
                }
                catch
                {
                }
                // Upload is attempted only if compression actually produced the archive; otherwise
                // the method ends silently.
                if (File.Exists(Path.Combine(path, t.TeamID + ".pfsexport")))
                {
                    string remotePath = SessionState.CurrentLeague.GetFtpRemoteDirectory();
                    FTPConnection conn = new FTPConnection
                    {
                        ServerAddress = SessionState.CurrentLeague.GetFtpServer(),
                        UserName = SessionState.CurrentLeague.GetFtpUsername()
                    };
                    // Both branches set the same password and differ only in passive or active
                    // connect mode.
                    if (SessionState.CurrentLeague.GetFtpPassiveMode())
                    {
                        conn.Password = SessionState.CurrentLeague.GetFtpPassword();
                        conn.ConnectMode = FTPConnectMode.PASV;
                    }
                    else
                    {
                        conn.Password = SessionState.CurrentLeague.GetFtpPassword();
                        conn.ConnectMode = FTPConnectMode.ACTIVE;
                    }
                    conn.Connect();
                    // Binary transfer keeps the compressed bytes unaltered by line-ending
                    // conversion.
                    conn.TransferType = FTPTransferType.BINARY;
                    try
                    {
                        // The remote folder is the league's remote directory joined to a
                        // string-table suffix with no separator added; if entering it fails it is
                        // created and entered, and a failure there goes to the outer catch.
                        conn.ChangeWorkingDirectory(remotePath + StringTable.efe(805568054));
                    }
                    catch
                    {
                        conn.CreateDirectory(remotePath + StringTable.efe(805568054));
                        conn.ChangeWorkingDirectory(remotePath + StringTable.efe(805568054));
                    }
                    try
                    {
                        try
                        {
                            // The archive keeps its local name on the server; an upload failure
                            // shows the message box, and the finally block closes the connection
                            // either way.
                            conn.UploadFile(Path.Combine(path, t.TeamID + ".pfsexport"), t.TeamID + ".pfsexport");
                        }
                        catch
                        {
                            MessageBox.Show("This import/export function is only available to registered users.");
                        }
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
            catch
            {
                MessageBox.Show("This import/export function is only available to registered users.");
            }
        }

        /// <summary>
        /// Reads TeamID.pfsexport from the working folder, extracts and deserializes it, and on
        /// success puts the result in place of the league's team with that ID; every outcome is
        /// reported through LastError and the team's LastImportStatus.
        /// </summary>
        public static void Import(int TeamID)
        {
            // Same working folder that Export writes to.
            string pathToArchive = Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.efe(805541085));
            if (!File.Exists(Path.Combine(pathToArchive, TeamID + ".pfsexport")))
            {
                // DoEvents calls throughout let the Windows Forms message loop run during a
                // possibly long batch of imports.
                Application.DoEvents();
                // LastError accumulates, one "Mascot - message<br>" line per team, so a batch of
                // imports builds an HTML list of results.
                SessionState.LastError = SessionState.LastError + string.Format("{0} - {1}<br>", SessionState.CurrentLeague.GetTeamById(TeamID).Mascot, "Failure - No Roster File");
                SessionState.CurrentLeague.GetTeamById(TeamID).LastImportStatus = "Failure - No Roster File";
            }
            else
            {
                TextCodec codec = new TextCodec();
                try
                {
                    // ExtractFile is expected to leave TeamID.export in the same folder, which is
                    // opened right after.
                    codec.ExtractFile(pathToArchive, TeamID + ".pfsexport");
                }
                catch
                {
                    SessionState.LastError = SessionState.LastError + string.Format("{0} - {1}<br>", SessionState.CurrentLeague.GetTeamById(TeamID).Mascot, "Failed to import because file extractions failed");
                    SessionState.CurrentLeague.GetTeamById(TeamID).LastImportStatus = "Failure - An error occurred in extracting the export file";
                    // Returning here skips the clean-up at the end, so the archive stays on disk
                    // after a failed extraction.
                    return;
                }
                Application.DoEvents();
                // FileShare.Read lets others read the file while it is deserialized; the using
                // block closes it even if an exception escapes.
                using (FileStream serializationStream = new FileStream(Path.Combine(pathToArchive, TeamID + ".export"), FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    try
                    {
                        // Any failure to deserialize jumps to the catch below and is reported as a
                        // corrupt export file.
                        Team team = Serializer.Deserialize<Team>(serializationStream);
                        bool flag = false;
                        Guid exportKey = team.ExportKey;
                        // Accepted only if the file carries a version, its export key equals the
                        // current league's, its version equals this program's assembly version,
                        // and its TeamID equals the requested ID.
                        if (((((exportKey.ToString().Length > 0) && (team.ExportVersion.Length > 0)) && (team.ExportKey == SessionState.CurrentLeague.GetExportKey())) && (team.ExportVersion == GameDataUtilities.GetAssemblyVersion())) && (team.TeamID == TeamID) && (SessionState.CurrentLeague.GetExportKey().ToString().Length > 0))
                        {
                            // All divisions of all conferences are searched; the flag stops the
                            // outer loop once the first matching slot has been replaced.
                            foreach (Division division in SessionState.CurrentLeague.GetConferences().SelectMany<Conference, Division>(ConferenceDivisions))
                            {
                                Application.DoEvents();
                                if (flag)
                                {
                                    break;
                                }
                                for (int j = 0; j < division.Teams().Count; j++)
                                {
                                    Application.DoEvents();
                                    if (division.Teams()[j].TeamID == TeamID)
                                    {
                                        // The deserialized object takes the slot in the division's
                                        // list, and the league's team caches are dropped so that
                                        // its lookups find the new one.
                                        division.Teams()[j] = team;
                                        SessionState.CurrentLeague.ClearTeamCache();
                                        flag = true;
                                        break;
                                    }
                                }
                            }
                            // If no division holds the ID, the flag stays false and neither a
                            // status nor a LastError line is written for this team.
                            if (flag)
                            {
                                foreach (Player player in team.ReleasedPlayers)
                                {
                                    // Each released player is detached and then checked against
                                    // the other teams; e.g. a player released by team 7 whom team
                                    // 3 lists in Players gets TeamID 3, while one no other team
                                    // lists joins the free agents with PreviousTeamID 7.
                                    player.TeamID = 0;
                                    int num3 = FindTeamIdForPlayer(player.PlayerID, team.TeamID);
                                    if (num3 == 0)
                                    {
                                        player.PreviousTeamID = team.TeamID;
                                        SessionState.CurrentLeague.GetFreeAgents().Add(player);
                                    }
                                    else
                                    {
                                        player.TeamID = num3;
                                    }
                                }
                                // The released list is emptied so these players are not handled
                                // again.
                                team.ReleasedPlayers.Clear();
                                SessionState.LastError = SessionState.LastError + string.Format("{0} - {1}<br>", team.Mascot, "Success");
                                // The success status is set on the imported object now sitting in
                                // the division list, whereas failures below are recorded on the
                                // team GetTeamById returns.
                                team.LastImportStatus = "Success";
                            }
                        }
                        else if (!string.IsNullOrEmpty(team.ExportVersion) && !string.IsNullOrEmpty(GameDataUtilities.GetAssemblyVersion()) && (team.ExportVersion != GameDataUtilities.GetAssemblyVersion()))
                        {
                            // Reached only when the checks fail and both version strings are
                            // non-empty and differ; any other failed check, such as a wrong export
                            // key or team ID with matching versions, falls to the unknown error
                            // branch.
                            SessionState.LastError = SessionState.LastError + string.Format("{0} - {1}<br>", SessionState.CurrentLeague.GetTeamById(TeamID).Mascot, "Failure - Version Mismatch");
                            SessionState.CurrentLeague.GetTeamById(TeamID).LastImportStatus = "Failure - Version Mismatch";
                        }
                        else
                        {
                            SessionState.LastError = SessionState.LastError + string.Format("{0} - {1}<br>", SessionState.CurrentLeague.GetTeamById(TeamID).Mascot, "An Unknown Error Occurred.");
                            SessionState.CurrentLeague.GetTeamById(TeamID).LastImportStatus = "Failure - Unknown Error";
                        }
                    }
                    catch
                    {
                        // Any exception inside the try, mainly from Deserialize, is reported as a
                        // corrupt export file.
                        SessionState.LastError = SessionState.LastError + SessionState.CurrentLeague.GetTeamById(TeamID).Mascot + " - Failed to import because the export file was invalid.<br>";
                        SessionState.CurrentLeague.GetTeamById(TeamID).LastImportStatus = "Failure - Corrupt Export File";
                    }
                    serializationStream.Close();
                }
                Application.DoEvents();
                // Both working files are deleted on every path that got past extraction, whatever
                // the outcome, with delete errors ignored.
                try
                {
                    File.Delete(Path.Combine(pathToArchive, TeamID + ".export"));
                }
                catch
                {
                }
                try
                {
                    File.Delete(Path.Combine(pathToArchive, TeamID + ".pfsexport"));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the ID of the first team in league order, other than teamId, whose active
        /// Players list holds playerId, or 0 when none does.
        /// </summary>
        private static int FindTeamIdForPlayer(int playerId, int teamId)
        {
            PlayerTeamFilterClosure filter = new PlayerTeamFilterClosure();
            filter.PlayerId = playerId;
            filter.TeamId = teamId;
            // FirstOrDefault over ints yields 0 for no match, which Import reads as "no other team
            // holds this player".
            return SessionState.CurrentLeague.GetTeams().Where<Team>(filter.IsNotTeam).Where<Team>(filter.HasPlayerNotOnTeam).Select<Team, int>(TeamIdKey).FirstOrDefault<int>();
        }

        /// <summary>
        /// Full league standings: every team, nothing excluded, non-wildcard tiebreaks.
        /// </summary>
        public static List<Team> GetOrderedTeamList()
        {
            return GetOrderedTeamListByStandings(SessionState.CurrentLeague.GetTeams());
        }

        public static List<Team> GetOrderedTeamListByStandings(List<Team> Teams)
        {
            return GetOrderedTeamListByStandings(Teams, null, null, false);
        }

        /// <summary>
        /// Returns the non-excluded teams best first, built in passes that each append one group of
        /// teams with the same win percentage, ordered by tiebreaks.
        /// </summary>
        public static List<Team> GetOrderedTeamListByStandings(List<Team> Teams, List<int> ExcludeTeams, List<string> ExcludeDivisions, bool isWildcard)
        {
            // Null exclusion lists become empty lists so IsNotExcluded can call Contains on both.
            StandingsFilter filter = new StandingsFilter();
            filter.ExcludedIds = ExcludeTeams;
            filter.ExcludedNames = ExcludeDivisions;
            if (filter.ExcludedIds == null)
            {
                filter.ExcludedIds = new List<int>();
            }
            if (filter.ExcludedNames == null)
            {
                filter.ExcludedNames = new List<string>();
            }
            // Teams whose ID is in ExcludeTeams or whose Division string is in ExcludeDivisions
            // are dropped before ranking; empty input skips the loop and returns an empty list.
            List<Team> source = Teams.Where<Team>(filter.IsNotExcluded).ToList<Team>();
            List<Team> list2 = new List<Team>();
            // Win percentage descending is the primary order; the passes below walk it group by
            // group.
            IOrderedEnumerable<Team> enumerable = source.OrderByDescending<Team, double>(TeamWinPctKey);
            // The loop ends when every remaining team has been placed once.
            while (list2.Count != source.Count)
            {
                StandingsState state = new StandingsState();
                state.ExclusionHolder = filter;
                // TeamIds is a lazy query over the placed list, so it reflects the teams placed
                // before this pass when First reads it.
                state.TeamIds = list2.Select<Team, int>(TeamIdKey);
                // The threshold is the best win percentage among teams not yet placed; e.g. with A
                // at .750 and B, C at .500, the first pass takes .750 and the second .500.
                state.Threshold = enumerable.First<Team>(state.IsNotInTeamIds).WinPct;
                state.Teams = new List<Team>();
                // The group is every team whose win percentage is approximately equal to the
                // threshold, as IsApproximately decides.
                state.Teams.AddRange(enumerable.Where<Team>(state.IsWithinWinPctThreshold));
                // A lone team needs no tiebreak.
                if (state.Teams.Count == 1)
                {
                    list2.AddRange(state.Teams);
                }
                else if (state.Teams.Count == 2)
                {
                    // Two tied teams: head-to-head wins against the pair, then division wins,
                    // conference wins, points scored, and finally a random key.
                    list2.AddRange(state.Teams
                        .OrderByDescending<Team, int>(state.WinsAgainstAllTeams)
                        .ThenByDescending<Team, int>(TeamWinsAgainstDivisionKey)
                        .ThenByDescending<Team, int>(TeamWinsAgainstConferenceKey)
                        .ThenByDescending<Team, int>(TeamPointsForKey)
                        .ThenByDescending<Team, string>(GenerateTeamGuidKey));
                }
                else if (!isWildcard)
                {
                    // Three or more outside a wildcard race: first head-to-head wins against tied
                    // teams of the team's own division, then the two-team sequence.
                    list2.AddRange(state.Teams
                        .OrderByDescending<Team, int>(state.WinsAgainstFilteredTeams)
                        .ThenByDescending<Team, int>(state.WinsAgainstAllTeams)
                        .ThenByDescending<Team, int>(TeamWinsAgainstDivisionKey)
                        .ThenByDescending<Team, int>(TeamWinsAgainstConferenceKey)
                        .ThenByDescending<Team, int>(TeamPointsForKey)
                        .ThenByDescending<Team, string>(GenerateTeamGuidKey));
                }
                else
                {
                    // Three or more in a wildcard race skip the division step and use the two-team
                    // sequence.
                    list2.AddRange(state.Teams
                        .OrderByDescending<Team, int>(state.WinsAgainstAllTeams)
                        .ThenByDescending<Team, int>(TeamWinsAgainstDivisionKey)
                        .ThenByDescending<Team, int>(TeamWinsAgainstConferenceKey)
                        .ThenByDescending<Team, int>(TeamPointsForKey)
                        .ThenByDescending<Team, string>(GenerateTeamGuidKey));
                }
            }
            return list2;
        }

        /// <summary>
        /// True when the file name contains both "Team_" and "-" anywhere, in any order;
        /// IsExportFileCopy applies the same test.
        /// </summary>
        private static bool IsExportFileInList(FileInfo a)
        {
            return (a.Name.Contains("Team_") && a.Name.Contains("-"));
        }

        private static string ExportFileNameOf(FileInfo a)
        {
            return a.Name;
        }

        private static bool IsExportFileCopy(FileInfo a)
        {
            return (a.Name.Contains("Team_") && a.Name.Contains("-"));
        }

        private static string ExportFileNameCopy(FileInfo a)
        {
            return a.Name;
        }

        private static bool IsSimulated(Game a)
        {
            return a.Simmed;
        }

        /// <summary>
        /// Instance helpers like this compare against this team's ID, so they work only as
        /// delegates bound to a particular Team.
        /// </summary>
        private bool IsHomeGame(Game a)
        {
            return a.HomeTeamID == this.TeamID;
        }

        /// <summary>
        /// Only scores decide: a tied game is neither a home win nor a home loss, and the away-side
        /// helpers below follow the same rule.
        /// </summary>
        private static bool HomeWon(Game a)
        {
            return a.HomeScore > a.AwayScore;
        }

        private static bool IsSimulatedFilter(Game a)
        {
            return a.Simmed;
        }

        private bool IsHomeGameOfTeam(Game a)
        {
            return a.HomeTeamID == this.TeamID;
        }

        private static bool HomeLost(Game a)
        {
            return a.HomeScore < a.AwayScore;
        }

        private static bool IsSimulatedCheck(Game a)
        {
            return a.Simmed;
        }

        private bool IsHomeGameCheck(Game a)
        {
            return a.HomeTeamID == this.TeamID;
        }

        private static bool HomeTied(Game a)
        {
            return a.HomeScore == a.AwayScore;
        }

        private static bool IsSimulatedForStandings(Game a)
        {
            return a.Simmed;
        }

        private bool IsAwayGame(Game a)
        {
            return a.AwayTeamID == this.TeamID;
        }

        private static bool AwayWon(Game a)
        {
            return a.AwayScore > a.HomeScore;
        }

        private static bool IsSimulatedForRecord(Game a)
        {
            return a.Simmed;
        }

        private bool IsAwayGameOfTeam(Game a)
        {
            return a.AwayTeamID == this.TeamID;
        }

        private static bool AwayLost(Game a)
        {
            return a.AwayScore < a.HomeScore;
        }

        private static bool IsSimulatedForAway(Game a)
        {
            return a.Simmed;
        }

        private bool IsAwayGameCheck(Game a)
        {
            return a.AwayTeamID == this.TeamID;
        }

        private static bool AwayTied(Game a)
        {
            return a.AwayScore == a.HomeScore;
        }

        /// <summary>
        /// In a Where chain these null checks must run before the conference and division
        /// predicates, which dereference HomeTeam and AwayTeam.
        /// </summary>
        private static bool HasBothTeams(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool SameConferenceSimulated(Game a)
        {
            // A conference game needs equal conference values on both sides and a game that has
            // been simulated.
            return (a.HomeTeam.Conference == a.AwayTeam.Conference) && a.Simmed;
        }

        private bool PlayedByTeam(Game a)
        {
            // True for a game where this team is either home or away.
            return (a.HomeTeamID == this.TeamID) || (a.AwayTeamID == this.TeamID);
        }

        private static bool HasBothTeamsCheck(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool SameConferenceSimulatedCheck(Game a)
        {
            return (a.HomeTeam.Conference == a.AwayTeam.Conference) && a.Simmed;
        }

        private bool PlayedByTeamCheck(Game a)
        {
            return (a.HomeTeamID == this.TeamID) || (a.AwayTeamID == this.TeamID);
        }

        private static bool HasBothTeamsFilter(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool SameConferenceSimulatedFilter(Game a)
        {
            return (a.HomeTeam.Conference == a.AwayTeam.Conference) && a.Simmed;
        }

        private bool PlayedByTeamFilter(Game a)
        {
            return (a.HomeTeamID == this.TeamID) || (a.AwayTeamID == this.TeamID);
        }

        private static bool Tied(Game a)
        {
            return a.HomeScore == a.AwayScore;
        }

        private static bool HasBothTeamsForDivision(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool SameDivisionSimulated(Game a)
        {
            // A division game needs both the conference and the division values to be equal, so
            // equal division values in different conferences do not count.
            return ((a.HomeTeam.Conference == a.AwayTeam.Conference) && (a.HomeTeam.Division == a.AwayTeam.Division)) && a.Simmed;
        }

        private bool PlayedByTeamForDivision(Game a)
        {
            return (a.HomeTeamID == this.TeamID) || (a.AwayTeamID == this.TeamID);
        }

        private static bool HasBothTeamsForDivisionCheck(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool SameDivisionSimulatedCheck(Game a)
        {
            return ((a.HomeTeam.Conference == a.AwayTeam.Conference) && (a.HomeTeam.Division == a.AwayTeam.Division)) && a.Simmed;
        }

        private bool PlayedByTeamForDivisionCheck(Game a)
        {
            return (a.HomeTeamID == this.TeamID) || (a.AwayTeamID == this.TeamID);
        }

        private static bool HasBothTeamsForDivisionFilter(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool SameDivisionSimulatedFilter(Game a)
        {
            return ((a.HomeTeam.Conference == a.AwayTeam.Conference) && (a.HomeTeam.Division == a.AwayTeam.Division)) && a.Simmed;
        }

        private bool PlayedByTeamForDivisionFilter(Game a)
        {
            return (a.HomeTeamID == this.TeamID) || (a.AwayTeamID == this.TeamID);
        }

        private static bool TiedFilter(Game a)
        {
            return a.HomeScore == a.AwayScore;
        }

        private static bool IsSimulatedDraw(Game a)
        {
            return a.Simmed;
        }

        private static bool HasBothTeamsDraw(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool IsSimulatedAlt(Game a)
        {
            return a.Simmed;
        }

        private static bool HasBothTeamsAlt(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool IsSimulatedFinal(Game a)
        {
            return a.Simmed;
        }

        private static bool HasBothTeamsFinal(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool IsSimulatedLast(Game a)
        {
            return a.Simmed;
        }

        private static bool HasBothTeamsLast(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool IsSimulatedTail(Game a)
        {
            return a.Simmed;
        }

        private static bool HasBothTeamsTail(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private static bool IsSimulatedWeek(Game a)
        {
            return a.Simmed;
        }

        private static bool HasBothTeamsWeek(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        /// <summary>
        /// Key selector for grouping or ordering games by week.
        /// </summary>
        private static int WeekOf(Game a)
        {
            return a.WeekNumber;
        }

        private static bool IsSimulatedRound(Game a)
        {
            return a.Simmed;
        }

        private static bool HasBothTeamsRound(Game a)
        {
            return (a.HomeTeam != null) && (a.AwayTeam != null);
        }

        private bool PlayedByTeamOrOpponent(Game a)
        {
            // Reads the AwayTeam object but the HomeTeamID value, so AwayTeam must be non-null;
            // the HasBothTeams checks give that when applied first.
            return (a.AwayTeam.TeamID == this.TeamID) || (a.HomeTeamID == this.TeamID);
        }

        /// <summary>
        /// Key selectors for ordering and filtering players by rating, value, position, full name,
        /// last and first name.
        /// </summary>
        private static int PlayerRatingOf(Player a)
        {
            return a.PlayerRating;
        }

        private static int PlayerRatingValue(Player a)
        {
            return a.PlayerRating;
        }

        private static double PlayerValueOf(Player a)
        {
            return a.PlayerValue;
        }

        private static double PlayerValueSort(Player a)
        {
            return a.PlayerValue;
        }

        private static Enums.Position PositionOf(Player a)
        {
            return a.Position;
        }

        private static string PlayerNameOf(Player a)
        {
            return a.PlayerName;
        }

        private static Enums.Position PositionSort(Player a)
        {
            return a.Position;
        }

        private static string PlayerNameSort(Player a)
        {
            return a.PlayerName;
        }

        private static string PlayerNameFilter(Player a)
        {
            return a.PlayerName;
        }

        private static Enums.Position PositionKey(Player a)
        {
            return a.Position;
        }

        private static string LastNameOf(Player a)
        {
            return a.LastName;
        }

        private static string FirstNameOf(Player a)
        {
            return a.FirstName;
        }

        private static double PlayerValueKey(Player a)
        {
            return a.PlayerValue;
        }

        private static string LastNameSort(Player a)
        {
            return a.LastName;
        }

        private static string FirstNameSort(Player a)
        {
            return a.FirstName;
        }

        /// <summary>
        /// Draft value is computed for the player's own current team ID.
        /// </summary>
        private static double DraftValueOf(Player a)
        {
            return a.DraftPlayerValue(a.TeamID);
        }

        private static string LastNameKey(Player a)
        {
            return a.LastName;
        }

        private static string FirstNameKey(Player a)
        {
            return a.FirstName;
        }

        private static double SalaryOf(Player a)
        {
            return a.Salary;
        }

        private static string LastNameFilter(Player a)
        {
            return a.LastName;
        }

        private static string FirstNameFilter(Player a)
        {
            return a.FirstName;
        }

        /// <summary>
        /// Flattens conferences into their divisions for Import's search of every division.
        /// </summary>
        private static IEnumerable<Division> ConferenceDivisions(Conference a)
        {
            return a.GetDivisions();
        }

        /// <summary>
        /// Shared ID key used by FindTeamIdForPlayer and by the standings passes.
        /// </summary>
        private static int TeamIdKey(Team a)
        {
            return a.TeamID;
        }

        /// <summary>
        /// Primary standings key, used in descending order.
        /// </summary>
        private static double TeamWinPctKey(Team a)
        {
            return a.WinPct;
        }

        /// <summary>
        /// Tiebreak keys applied after head-to-head, in this order: division wins, conference wins,
        /// points scored.
        /// </summary>
        private static int TeamWinsAgainstDivisionKey(Team a) { return a.WinsAgainstDivision; }
        private static int TeamWinsAgainstConferenceKey(Team a) { return a.WinsAgainstConference; }
        private static int TeamPointsForKey(Team a) { return a.PointsFor; }

        /// <summary>
        /// The last tiebreak is a coin toss: a new Guid per team and per sort.
        /// </summary>
        private static string GenerateTeamGuidKey(Team a) { return Guid.NewGuid().ToString(); }

        /// <summary>
        /// State of FindTeamIdForPlayer: the player looked for and the team to skip.
        /// </summary>
        private sealed class PlayerTeamFilterClosure
        {
            /// <summary>
            /// The player whose team is looked for.
            /// </summary>
            public int PlayerId;
            /// <summary>
            /// The team to skip, normally the one that released the player.
            /// </summary>
            public int TeamId;

            public bool IsNotTeam(Team a)
            {
                return a.TeamID != TeamId;
            }

            /// <summary>
            /// True when this team's active Players list holds the player; PracticeSquad and
            /// InjuredReserve are not searched.
            /// </summary>
            public bool HasPlayerNotOnTeam(Team a)
            {
                return a.Players.Exists(p => p.PlayerID == PlayerId);
            }
        }

        /// <summary>
        /// The exclusions of GetOrderedTeamListByStandings: team IDs already placed and divisions
        /// already won.
        /// </summary>
        private sealed class StandingsFilter
        {
            /// <summary>
            /// Team IDs to leave out of the ranking; never null once GetOrderedTeamListByStandings
            /// has set it up.
            /// </summary>
            public List<int> ExcludedIds;
            /// <summary>
            /// Division values to leave out; a team is dropped if its Division string equals any
            /// entry.
            /// </summary>
            public List<string> ExcludedNames;

            /// <summary>
            /// Keeps a team only if neither its ID nor its division is listed.
            /// </summary>
            public bool IsNotExcluded(Team a)
            {
                return !ExcludedIds.Contains(a.TeamID) && !ExcludedNames.Contains(a.Division);
            }
        }

        /// <summary>
        /// One pass of GetOrderedTeamListByStandings: the teams placed so far, the win percentage
        /// of this group and the group itself, which the head-to-head keys read.
        /// </summary>
        private sealed class StandingsState
        {
            public StandingsFilter ExclusionHolder;
            /// <summary>
            /// IDs of teams already placed, read lazily from the growing result list.
            /// </summary>
            public IEnumerable<int> TeamIds;
            /// <summary>
            /// Win percentage of the best unplaced team, which defines the current group.
            /// </summary>
            public double Threshold;
            /// <summary>
            /// The tied group of this pass; both head-to-head keys count wins against teams in it.
            /// </summary>
            public List<Team> Teams;

            /// <summary>
            /// True for teams not yet placed; used to pick the threshold team.
            /// </summary>
            public bool IsNotInTeamIds(Team a)
            {
                return !TeamIds.Contains(a.TeamID);
            }

            /// <summary>
            /// Groups teams by approximate equality so small floating-point differences in WinPct
            /// do not split a tie.
            /// </summary>
            public bool IsWithinWinPctThreshold(Team a)
            {
                return a.WinPct.IsApproximately(Threshold);
            }

            /// <summary>
            /// Head-to-head wins against the whole tied group.
            /// </summary>
            public int WinsAgainstAllTeams(Team a)
            {
                // Counting is left to Team.WinsAgainst over the whole group, which includes the
                // team itself.
                return a.WinsAgainst(Teams);
            }

            /// <summary>
            /// Head-to-head wins against the tied teams of the team's own division.
            /// </summary>
            public int WinsAgainstFilteredTeams(Team a)
            {
                // Only group members sharing the team's Division value are counted, the team
                // itself among them; e.g. in a three-way tie with one team from another division,
                // that team is scored only against itself.
                return a.WinsAgainst(Teams.Where(t => t.Division == a.Division).ToList());
            }
        }
    }
}
