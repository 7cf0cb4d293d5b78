/*
 * Runs the long league jobs that are handed a BackgroundWorker: creating, saving and loading a
 * league, FTP upload and download, simulating games, writing HTML pages and exporting CSV tables.
 * Each job reads or replaces the shared SessionState.CurrentLeague and reports through the
 * worker's ReportProgress. Saving writes the league with protobuf to an intermediate file and
 * passes it to TextCodec.ProcessArchive. Loading runs TextCodec first, then reads that protobuf
 * file or, when it is absent, a BinaryFormatter file checked by LeagueFileBinder. UploadLeague
 * saves before sending, and UploadLeagueExports regenerates pages and uploads the changed ones.
 * FTP byte progress reaches the worker through SessionState.ImportWorker and
 * SessionState.ElapsedTicks.
 */
#pragma warning disable 109
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using HtmlFormat = PFS.Enums.HtmlFormat;


/// <summary>
/// Holds only static methods and keeps no fields of its own. Every job works through SessionState,
/// so two jobs running at the same time would share and overwrite the same league, caches and
/// progress fields.
/// </summary>
public sealed class LeagueTasks
{
    /// <summary>
    /// Builds a new league from the values the setup screens left in SessionState, prepares its
    /// first draft pool, creates the league folders and saves the file. Progress runs 0, 10, 75, 90
    /// and 100, and the 90 step is skipped for Career leagues. Exceptions, such as a failed number
    /// parse, are not caught here and leave the method to its caller.
    /// </summary>
    public static void BuildNewLeague(BackgroundWorker worker)
    {
        // Cancellation is checked once, before anything is built. A cancelled worker gets a
        // message box and leaves SessionState untouched, and after this point the method runs to
        // the end.
        if (worker.CancellationPending)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(805493933));
            return;
        }

        worker.ReportProgress(0, StringTable.Get(805493917));

        // The constructed object is not stored here. Every call that follows configures whatever
        // SessionState.CurrentLeague holds, so this method depends on that property pointing at
        // the league to configure once the constructor returns.
        new PFS.League(SessionState.LeagueName, SessionState.MaxRosterSize, SessionState.LeagueFormatSetting,
            SessionState.WeekCount, SessionState.SeasonCount, SessionState.PickTimeLimit);

        // Each league setting is copied from the SessionState field named on the same line, in
        // exactly this pairing. A change to one side must keep the other in step, because the
        // setup screens fill these fields and the league reads the values back through the
        // matching getters.
        SessionState.CurrentLeague.SetLeagueType(SessionState.LeagueKind);
        SessionState.CurrentLeague.SetLeagueFormat(SessionState.LeagueFormatSetting);
        SessionState.CurrentLeague.SetLeaguePassword(SessionState.OwnerName);
        SessionState.CurrentLeague.SetSerpentineDraft(SessionState.UseSalaryCap);
        SessionState.CurrentLeague.SetUseSalaryEngine(SessionState.UseWaivers);
        SessionState.CurrentLeague.SetRosterSize(SessionState.WeekCount);
        SessionState.CurrentLeague.SetPracticeSquadSize(SessionState.SeasonCount);
        SessionState.CurrentLeague.SetDisableInjuries(SessionState.ShowHints);
        SessionState.CurrentLeague.SetDisablePlayDisplay(SessionState.AllowTrades);

        // The salary values are parsed only when UseWaivers is true, the same flag just passed to
        // SetUseSalaryEngine. double.Parse uses the current culture and throws on empty or
        // non-numeric text. Nothing catches that here, so the league is left half-configured and
        // the rest of this method does not run.
        if (SessionState.UseWaivers)
        {
            SessionState.CurrentLeague.SetSalaryCap(double.Parse(SessionState.ManagerName));
            SessionState.CurrentLeague.SetMinSalary95(double.Parse(SessionState.CityName));
            SessionState.CurrentLeague.SetMinSalary90(double.Parse(SessionState.TeamName));
            SessionState.CurrentLeague.SetMinSalary80(double.Parse(SessionState.ConferenceName));
            SessionState.CurrentLeague.SetMinSalary70(double.Parse(SessionState.DivisionName));
            SessionState.CurrentLeague.SetMinSalary60(double.Parse(SessionState.StadiumName));
            SessionState.CurrentLeague.SetMinSalaryDraft(double.Parse(SessionState.CoachName));
            SessionState.CurrentLeague.SetMaxSalary(double.Parse(SessionState.SponsorName));
            SessionState.CurrentLeague.SetMaxSalaryDraft(double.Parse(SessionState.MascotName));
        }

        SessionState.CurrentLeague.SetOvertimeFormat(SessionState.RegularOvertimeRule);
        SessionState.CurrentLeague.SetPlayoffOvertimeFormat(SessionState.PlayoffOvertimeRule);
        SessionState.CurrentLeague.SetPlayerImportType(SessionState.PlayerImportMode);

        
        // The three lookup caches are replaced with empty dictionaries before the draft is added
        // and players are generated, so nothing cached from a previously open league is read while
        // the new one is built.
        SessionState.SalaryByRank = new Dictionary<short, double>();
        SessionState.BonusByRank = new Dictionary<short, double>();
        SessionState.TeamsById = new Dictionary<int, PFS.Team>();

        
        // The player import type decides which draft is created, and each of the three branches
        // first puts the league into CreationDraft. For example, Custom adds a supplemental draft
        // sized by MaxRosterSize. Any other import type adds no draft here and leaves the state as
        // the league had it.
        if (SessionState.CurrentLeague.GetPlayerImportType() == PFS.Enums.PlayerImportType.None)
        {
            SessionState.CurrentLeague.SetState(PFS.Enums.LeagueState.CreationDraft);
            worker.ReportProgress(10, StringTable.Get(805493895));
            SessionState.CurrentLeague.AddRegularDraft(SessionState.MaxRosterSize);
        }
        else if (SessionState.CurrentLeague.GetPlayerImportType() == PFS.Enums.PlayerImportType.Custom)
        {
            SessionState.CurrentLeague.SetState(PFS.Enums.LeagueState.CreationDraft);
            worker.ReportProgress(10, StringTable.Get(805493995));
            SessionState.CurrentLeague.AddSupplementalDraft(SessionState.MaxRosterSize);
        }
        else if (SessionState.CurrentLeague.GetPlayerImportType() == PFS.Enums.PlayerImportType.Historical)
        {
            SessionState.CurrentLeague.SetState(PFS.Enums.LeagueState.CreationDraft);
            worker.ReportProgress(10, StringTable.Get(805493971));
            SessionState.CurrentLeague.AddDispersalDraft(SessionState.MaxRosterSize);
        }

        
        // This check runs after the draft branch and overrides the state it set. With a
        // PlayoffRule of Roster or DownloadFromWeb, a league whose salary engine is on (set from
        // UseWaivers above) starts at FreeAgencyDay1, and any other league starts at
        // TrainingCamps.
        if (SessionState.PlayoffRule == PFS.Enums.LeagueMode.Roster ||
            SessionState.PlayoffRule == PFS.Enums.LeagueMode.DownloadFromWeb)
        {
            SessionState.CurrentLeague.SetState(SessionState.CurrentLeague.GetUseSalaryEngine()
                ? PFS.Enums.LeagueState.FreeAgencyDay1
                : PFS.Enums.LeagueState.TrainingCamps);
        }

        
        // The existing pool list is emptied before a fresh list replaces it. Any other holder of
        // the old list reference therefore sees it empty rather than keeping the stale players.
        if (SessionState.CurrentLeague.GetUpcomingDraftPlayers() != null)
        {
            SessionState.CurrentLeague.GetUpcomingDraftPlayers().Clear();
        }

        SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<PFS.Player>());

        
        // Historical leagues load real players for the season after the current one. Every other
        // import type fills the pool with generated placeholder players instead.
        if (SessionState.CurrentLeague.GetPlayerImportType() == PFS.Enums.PlayerImportType.Historical)
        {
            PFS.Draft.LoadPlayersForSeason(SessionState.CurrentLeague.GetCurrentSeason() + 1, true, true);
        }
        else
        {
            // The pool size is one player per team for every draft round plus five more per team.
            // For example, 32 teams and 7 rounds give 32 × 12 = 384 players. Each player is
            // created for the next season with TeamID 0 and added to the upcoming draft list.
            int playersNeeded = SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetDraftRounds() + 5);
            
            for (int count = 1; count <= playersNeeded; count++)
            {
                PFS.Player newPlayer = new PFS.Player(StringTable.Get(805529417), SessionState.CurrentLeague.GetCurrentSeason() + 1);
                newPlayer.TeamID = 0;
                SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(newPlayer);
            }
        }

        // The caches are emptied a second time, so anything the draft setup or player generation
        // stored in them during this method is dropped before the league is saved.
        SessionState.SalaryByRank = new Dictionary<short, double>();
        SessionState.BonusByRank = new Dictionary<short, double>();
        SessionState.TeamsById = new Dictionary<int, PFS.Team>();

        
        worker.ReportProgress(75, StringTable.Get(805493812));

        // The league folders and default files are put in place before saving, because
        // SaveLeagueFile writes its intermediate file and archive into the league data folder.
        GameDataUtilities.CreateCurrentLeagueFolders();
        GameDataUtilities.CopyDefaultFilesToUserFolder();

        
        // Career leagues are not written to disk here. Progress still ends at 100, so the caller
        // cannot tell from the progress value whether a save happened.
        if (SessionState.CurrentLeague.GetLeagueType() != PFS.Enums.LeagueType.Career)
        {
            worker.ReportProgress(90, StringTable.Get(805493787));
            SaveLeagueFile(worker);
        }

        worker.ReportProgress(100, StringTable.Get(805493775));
    }
    
    
    /// <summary>
    /// Writes the current league to disk in three stages. It moves any existing archive aside,
    /// serializes the league with protobuf to an intermediate file, and then hands that file to
    /// TextCodec.ProcessArchive with the archive path. Afterwards the intermediate files are
    /// deleted. Any exception outside the inner serialize block is caught at the end and shown in a
    /// message box, so callers such as UploadLeague carry on even after a failed save.
    /// </summary>
    public static void SaveLeagueFile(BackgroundWorker worker)
    {
        if (worker.CancellationPending)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(805493933));
            return;
        }

        try
        {
            worker.ReportProgress(0, StringTable.Get(805493884) + SessionState.LeagueName);
            // The file names come from the league object's own name, while the progress text uses
            // SessionState.LeagueName. Both must match for LoadLeague, which builds its paths from
            // SessionState.LeagueName, to find this file.
            string leagueName = SessionState.CurrentLeague.GetLeagueName();

            
            // An existing archive is copied, with overwrite, to a second name and then deleted.
            // The previous archive therefore survives under that name while the new one is
            // produced, and each save replaces the last copy.
            if (System.IO.File.Exists(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805566930))))
            {
                System.IO.File.Copy(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805566930)),
                    System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805493858)), true);
                System.IO.File.Delete(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805566930)));
            }

            worker.ReportProgress(0, StringTable.Get(805493884) + SessionState.LeagueName);
            System.IO.Stream leagueStream;

            // FileMode.Create truncates any leftover intermediate file. A serialization failure is
            // only shown in a message box and does not stop the method, so the archive step below
            // still runs on whatever was written.
            try
            {
                leagueStream = new System.IO.FileStream(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805493855)),
                    System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                ProtoBuf.Serializer.Serialize(leagueStream, SessionState.CurrentLeague);
                leagueStream.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            // The codec receives the worker for its own progress reports. Its arguments are the
            // folder path with a trailing separator, the bare intermediate file name, and the
            // archive path cleared above.
            TextCodec codec = new TextCodec(worker);
            codec.ProcessArchive(GameDataUtilities.GetLeagueDataFolder() + System.IO.Path.DirectorySeparatorChar, leagueName + StringTable.Get(805493855),
                System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805566930)));

            
            // Both intermediate names are removed once the archive is produced: the one LoadLeague
            // reads with BinaryFormatter and the protobuf one written above. Only the archive, and
            // the copy made earlier, stay in the folder.
            if (System.IO.File.Exists(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805483113))))
            {
                System.IO.File.Delete(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805483113)));
            }

            if (System.IO.File.Exists(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805493855))))
            {
                System.IO.File.Delete(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), leagueName + StringTable.Get(805493855)));
            }

            worker.ReportProgress(100);
        }
        catch (Exception ex)
        {
            // The message box shows only the exception message, and the method returns normally,
            // so a caller cannot detect the failure from the return.
            System.Windows.Forms.MessageBox.Show(StringTable.Get(805493832) + ex.Message);
        }
    }
    
    
    
    
    /// <summary>
    /// Loads SessionState.LeagueName into SessionState.CurrentLeague and then rebuilds everything
    /// derived from it. The steps are: unpack the archive, read the intermediate file, delete it,
    /// reset session caches, restore folders and logo files, tidy the data, and fill in missing
    /// personalities. A failure in the outer block shows a message and may leave CurrentLeague
    /// partly loaded.
    /// </summary>
    public static void LoadLeague(BackgroundWorker worker)
    {
        if (worker.CancellationPending)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(805493933));
            return;
        }

        try
        {
            worker.ReportProgress(0, StringTable.Get(805494708) + SessionState.LeagueName);

            
            // The archive is read from the league's own subfolder of the library folder under the
            // data folder. ProcessArchive is called here with two arguments, where SaveLeagueFile
            // passes three, and must leave an intermediate file for the checks below.
            TextCodec codec = new TextCodec(worker);
            string libraryFolder = System.IO.Path.Combine(GameDataUtilities.GetDataFolder(), StringTable.Get(805525384));
            codec.ProcessArchive(System.IO.Path.Combine(libraryFolder, SessionState.LeagueName) + System.IO.Path.DirectorySeparatorChar,
                SessionState.LeagueName + StringTable.Get(805566930));

            
            // A protobuf intermediate file takes precedence. Only when it is absent is the
            // BinaryFormatter file read, so a folder holding both always loads the protobuf data.
            if (System.IO.File.Exists(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFilePath(), SessionState.LeagueName + StringTable.Get(805493855))))
            {
                try
                {
                    worker.ReportProgress(75, StringTable.Get(805494677) + SessionState.LeagueName);
                    System.Windows.Forms.Application.DoEvents();

                    System.IO.Stream leagueStream =
                        new System.IO.FileStream(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFilePath(), SessionState.LeagueName + StringTable.Get(805493855)),
                            System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    SessionState.CurrentLeague = new PFS.League();
                    // If deserialization throws, the error is shown and CurrentLeague keeps the
                    // empty league assigned on the line above, and the rest of the load then runs
                    // against that empty object.
                    SessionState.CurrentLeague = ProtoBuf.Serializer.Deserialize<PFS.League>(leagueStream);
                    // The recorded size is the length of the intermediate file, not of the archive
                    // it came from.
                    SessionState.CurrentLeague.SetFileSize(leagueStream.Length);
                    leagueStream.Close();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.Get(805494769) + ex);
                }
            }
            
            else
            {
                // The BinaryFormatter path sets LeagueFileBinder before deserializing, so every
                // type named in the file must pass that binder's checks or the load stops with a
                // SerializationException. That exception is caught by the outer handler.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Binder = new LeagueFileBinder();
                System.IO.Stream fileStream = new System.IO.FileStream(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFilePath(), SessionState.LeagueName + StringTable.Get(805483113)),
                    System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

                // Wrapping the file in ProgressStream with OnLoadProgress attached turns bytes
                // consumed by the formatter into worker progress while the graph is read.
                ProgressStream progressStream = new ProgressStream(fileStream, worker);
                progressStream.AddProgressHandler(new ProgressEventHandler(OnLoadProgress));
                
                SessionState.CurrentLeague = (PFS.League)formatter.Deserialize(progressStream);
                SessionState.CurrentLeague.SetFileSize(progressStream.Length);

                progressStream.Close();
                fileStream.Close();
            }

            // Deletion uses GetLeagueDataFolder while the reads above use GetLeagueDataFilePath.
            // The intermediate files are removed only where those two paths lead to the same
            // folder.
            if (System.IO.File.Exists(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), SessionState.LeagueName + StringTable.Get(805483113))))
            {
                System.IO.File.Delete(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), SessionState.LeagueName + StringTable.Get(805483113)));
            }

            if (System.IO.File.Exists(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), SessionState.LeagueName + StringTable.Get(805493855))))
            {
                System.IO.File.Delete(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), SessionState.LeagueName + StringTable.Get(805493855)));
            }

            
            // Name lists and lookup caches from any earlier league are replaced with empty ones,
            // and the static evaluation position on Player is cleared. Nothing computed for the
            // previously open league then carries over into the new one.
            SessionState.CityNames = new List<string>();
            SessionState.NicknameList = new List<string>();


            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();
            SessionState.TeamsById = new Dictionary<int, PFS.Team>();
            PFS.Player.EvaluationPosition = null;



            // The team cache is cleared after the new league is in place, so later lookups are
            // built from the loaded teams.
            SessionState.CurrentLeague.ClearTeamCache();

            SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().Count();

            foreach (PFS.Team team in SessionState.CurrentLeague.GetTeams())
            {
                object logo = team.TeamLogo;
                logo = team.TeamLogo_Small;
                logo = team.OverrideTeamLogoEndzone;
            }

            // Folder creation and file syncing are best effort. Any failure is swallowed, and
            // loading goes on with whatever folders exist.
            try
            {
                GameDataUtilities.CreateCurrentLeagueFolders();
                GameDataUtilities.CreateLeagueFolders(SessionState.LeagueName);
                GameDataUtilities.SyncDefaultFilesIntoFolder(SessionState.LeagueName);
                GameDataUtilities.CopyFilesToFolder(SessionState.LeagueName);
            }
            catch
            {
            }

            // Each team with an override logo has it written to the pictures folder. The large and
            // small logos sit in separate try blocks, so a failure on one does not skip the other
            // or stop the remaining teams.
            foreach (PFS.Team item in SessionState.CurrentLeague.GetTeams())
            {
                try
                {
                    if (item.OverrideTeamLogo != null)
                    {
                        string teamImageBig = System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), item.TeamID + StringTable.Get(805522718));
                        // A new Bitmap is made from the override image and saved as PNG under the
                        // team id plus a string-table suffix.
                        System.Drawing.Bitmap imageBig = new System.Drawing.Bitmap(item.OverrideTeamLogo);
                        imageBig.Save(teamImageBig, System.Drawing.Imaging.ImageFormat.Png);

                        // After the PNG is written, two other files for the same team id, named
                        // with different string-table suffixes, are deleted if present. This
                        // leaves one large-logo file per team.
                        if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(),
                            item.TeamID + StringTable.Get(805522692))))
                            System.IO.File.Delete(
                                System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), item.TeamID + StringTable.Get(805522692)));
                        if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(),
                            item.TeamID + StringTable.Get(805522699))))
                            System.IO.File.Delete(
                                System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), item.TeamID + StringTable.Get(805522699)));
                    }
                }
                catch
                {
                }

                try
                {
                    if (item.OverrideTeamLogoSmall != null)
                    {
                        // The small logo follows the same pattern as the large one, with its own
                        // set of suffixes for the PNG and the two files it removes.
                        string teamImageSmall =
                            System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), item.TeamID + StringTable.Get(805482339));
                        System.Drawing.Bitmap imageSmall = new System.Drawing.Bitmap(item.OverrideTeamLogoSmall);
                        imageSmall.Save(teamImageSmall, System.Drawing.Imaging.ImageFormat.Png);

                        if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(),
                            item.TeamID + StringTable.Get(805482334))))
                            System.IO.File.Delete(
                                System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), item.TeamID + StringTable.Get(805482334)));
                        if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(),
                            item.TeamID + StringTable.Get(805482317))))
                            System.IO.File.Delete(
                                System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), item.TeamID + StringTable.Get(805482317)));
                    }
                }
                catch
                {
                }
            }

            // The clean-up calls run in this order after every team and logo step, so they work on
            // the fully loaded league and its current teams.
            SessionState.CurrentLeague.RemoveDuplicatePlayers();

            SessionState.CurrentLeague.CleanupAllRecords();
            SessionState.CurrentLeague.ResetSeasonState();
            SessionState.CurrentLeague.RollbackStatsToSeason();
            SessionState.CurrentLeague.RemoveDuplicatePlayoffStats();


            // With personalities enabled, both rostered players and the upcoming draft pool are
            // checked. Players created before personalities were on get one generated at load
            // time.
            if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
            {
                foreach (var player in SessionState.CurrentLeague.GetEveryPlayer())
                {
                    // A Morale of 0 is treated the same as a missing personality. For example, a
                    // player whose stored personality has Morale 0 gets a new Personality object
                    // and has SetPersonality run on it, replacing all of its values.
                    if (player.Personality == null || player.Personality.Morale == 0)
                    {
                        player.Personality = new PFS.Personality();
                        player.SetPersonality();
                    }
                }

                foreach (var player in SessionState.CurrentLeague.GetUpcomingDraftPlayers())
                {
                    if (player.Personality == null || player.Personality.Morale == 0)
                    {
                        player.Personality = new PFS.Personality();
                        player.SetPersonality();
                    }
                }
            }

            // Old play data is cleared, then draft order and games played are rebuilt from the
            // loaded league before the final progress report.
            PlaySimulator.ClearOldPlayData();
            SessionState.CurrentLeague.BuildDraftOrder();
            SessionState.CurrentLeague.UpdateGamesPlayed();

            worker.ReportProgress(100);
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(805494742) + ex.Message);
        }
    }

    /// <summary>
    /// Progress callback for the BinaryFormatter load. The ProgressStream keeps the running byte
    /// total, and each event adds its GetSequence() value to it.
    /// </summary>
    private static void OnLoadProgress(object sender, RecordEventArgs e)
    {
        ProgressStream bfs = (ProgressStream) sender;
        bfs.SetBytesProcessed(bfs.GetBytesProcessed() + e.GetSequence());

        // The percentage is bytes processed times 100 over the stream length, clamped to 0–100.
        // Multiplying by 100L makes the product a long, so large byte counts do not wrap. For
        // example, 500,000 of 2,000,000 bytes reports 25.
        int percent_done = System.Math.Max(0, System.Math.Min(100, (int) (bfs.GetBytesProcessed() * 100L / bfs.Length)));
        bfs.GetWorker().ReportProgress(percent_done, StringTable.Get(805494581));
    }

    /// <summary>
    /// Saves the league and sends its archive to the league's FTP server, then publishes the HTML
    /// exports when that option is on. Connection and upload failures turn off
    /// SessionState.IsAutoSaveEnabled instead of throwing. Errors while creating remote directories
    /// are not caught here.
    /// </summary>
    public static void UploadLeague(BackgroundWorker worker)
    {
        // An unlocked league gets a new Guid export key before SaveLeagueFile, so the uploaded
        // archive carries the new key.
        if (SessionState.CurrentLeague.IsUnlocked())
        {
            SessionState.CurrentLeague.SetExportKey(System.Guid.NewGuid());
        }

        SaveLeagueFile(worker);

        string strRemDir = SessionState.CurrentLeague.GetFtpRemoteDirectory();


        worker.ReportProgress(0, StringTable.Get(805494542));

        // OnBytesTransferred is static and reaches the worker only through
        // SessionState.ImportWorker, so this must be set before any transfer starts.
        SessionState.ImportWorker = worker;

        // Server, credentials and passive mode all come from the league settings. Passive mode
        // maps to PASV and anything else to ACTIVE.
        EnterpriseDT.Net.Ftp.FTPConnection ftpConnection = new EnterpriseDT.Net.Ftp.FTPConnection
        {
            ServerAddress = SessionState.CurrentLeague.GetFtpServer(), UserName = SessionState.CurrentLeague.GetFtpUsername(), Password = SessionState.CurrentLeague.GetFtpPassword(),
            ConnectMode = SessionState.CurrentLeague.GetFtpPassiveMode()
                ? EnterpriseDT.Net.Ftp.FTPConnectMode.PASV
                : EnterpriseDT.Net.Ftp.FTPConnectMode.ACTIVE
        };

        ftpConnection.BytesTransferred += new EnterpriseDT.Net.Ftp.BytesTransferredHandler(OnBytesTransferred);

        // A failed connect returns right away, with autosave disabled and nothing reported to the
        // worker beyond the 0 progress already sent.
        try
        {
            ftpConnection.Connect();
        }
        catch
        {
            SessionState.IsAutoSaveEnabled = false;
            return;
        }

        string fullPath = string.Empty;

        // The remote directory is split on '/' and each step changes into it, creating it on
        // failure. For three segments a, b and c, the loop tries prefix+a, then prefix+a+sep+b,
        // then prefix+a+sep+b+sep+c, where prefix and sep are the same string-table entry. Every
        // level therefore exists before the next is created.
        foreach (string dirSegment in strRemDir.Split('/'))
        {
            if (fullPath.Length > 0)
                fullPath += StringTable.Get(805520890);

            fullPath += dirSegment;

            try
            {
                ftpConnection.ChangeWorkingDirectory(StringTable.Get(805520890) + fullPath);
            }
            catch
            {
                ftpConnection.CreateDirectory(StringTable.Get(805520890) + fullPath);
                ftpConnection.ChangeWorkingDirectory(StringTable.Get(805520890) + fullPath);
            }
        }

        // The suffixed subdirectory of the remote directory is created if missing. It is the same
        // path DownloadLeague lists and downloads from.
        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805568054));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805568054));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805568054));
        }

        // After that, the working directory returns to the remote directory, so the relative file
        // name used by UploadFile lands there.
        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir);
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir);
            ftpConnection.ChangeWorkingDirectory(strRemDir);
        }

        // The file sent is the archive SaveLeagueFile produced. Its length is stored in
        // ElapsedTicks as the total that OnBytesTransferred divides by.
        System.IO.FileInfo fFile =
            new System.IO.FileInfo(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), SessionState.LeagueName + StringTable.Get(805566930)));
        SessionState.ElapsedTicks = fFile.Length;

        ftpConnection.TransferType = EnterpriseDT.Net.Ftp.FTPTransferType.BINARY;

        try
        {
            // Exports are only uploaded after the archive upload succeeds. UploadLeagueExports
            // opens its own FTP connection, so this one stays open but idle while the pages are
            // generated and sent.
            ftpConnection.UploadFile(fFile.FullName, fFile.Name);

            if (SessionState.CurrentLeague.GetPublishHtml())
                UploadLeagueExports(worker);
        }
        catch (Exception e)
        {
            GameDataUtilities.LogException(e);
            SessionState.IsAutoSaveEnabled = false;
        }
        finally
        {
            // ElapsedTicks is reset to 0 whatever happened, which stops any later transfer event
            // from reporting against this file's size.
            SessionState.ElapsedTicks = 0L;

            try
            {
                ftpConnection.Close();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Runs one SQL statement against the database file to load a CSV written by WriteCsvFile into
    /// a table. Nothing happens when the database file does not exist, and every error is
    /// swallowed, so a failed import leaves the table as it was and the export goes on.
    /// </summary>
    private static void ImportCsvIntoDatabase(string databasePath, string tableName, string csvFileName)
    {
        if (System.IO.File.Exists(databasePath))
        {
            // The connection string is assembled from two string-table fragments around the
            // database path.
            string connectionString = StringTable.Get(805494631) + databasePath + StringTable.Get(805494442);

            using (System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection(connectionString))
            {
                try
                {
                    cn.Open();
                    // The statement names the target table and points at the same CSV subfolder of
                    // the league data folder that WriteCsvFile writes into, followed by the CSV
                    // file name, so both must keep using that string-table entry.
                    string sqlLogString = StringTable.Get(805494414) + tableName + StringTable.Get(805494516)
                                                        + System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805494483)) +
                                                        System.IO.Path.DirectorySeparatorChar +
                                                        StringTable.Get(805494478) + csvFileName + StringTable.Get(805494331);

                    System.Data.OleDb.OleDbCommand s2 = new System.Data.OleDb.OleDbCommand(sqlLogString, cn);

                    using (s2)
                    {
                        s2.CommandType = System.Data.CommandType.Text;
                        s2.ExecuteNonQuery();
                    }
                }
                catch
                {
                }
                finally
                {
                    // Close is called here as well as by the enclosing using block. Closing an
                    // already closed OleDbConnection has no effect.
                    cn.Close();
                }
            }
        }
    }

    /// <summary>
    /// Per-transfer FTP progress. A total of 0 in ElapsedTicks means no size is known, and the
    /// method then reports nothing, which also avoids dividing by zero.
    /// </summary>
    private static void OnBytesTransferred(object sender, EnterpriseDT.Net.Ftp.BytesTransferredEventArgs e)
    {
        if (SessionState.ElapsedTicks > 0L)
        {
            // The percentage is the bytes moved so far times 100 over the stored file length,
            // clamped to 0–100. For example, 750,000 bytes of a 3,000,000-byte archive reports 25.
            // 100L keeps the product in long arithmetic.
            int pd = System.Math.Max(0, System.Math.Min(100, (int) (e.ByteCount * 100L / SessionState.ElapsedTicks)));
            SessionState.ImportWorker.ReportProgress(pd);
        }
    }

    
    
    
    
    /// <summary>
    /// Fetches every file from the league's remote subdirectory into a local folder, then imports
    /// each team, saves override logos and routes outbound messages to their recipients. Unlike the
    /// upload methods, connection and transfer errors are not caught here and leave the method to
    /// its caller.
    /// </summary>
    public static void DownloadLeague(BackgroundWorker worker)
    {
        worker.ReportProgress(0, StringTable.Get(805494323));

        string remDir = SessionState.CurrentLeague.GetFtpRemoteDirectory();

        EnterpriseDT.Net.Ftp.FTPConnection ftpConnection = new EnterpriseDT.Net.Ftp.FTPConnection
        {
            ServerAddress = SessionState.CurrentLeague.GetFtpServer(), UserName = SessionState.CurrentLeague.GetFtpUsername(), Password = SessionState.CurrentLeague.GetFtpPassword(),
            ConnectMode = SessionState.CurrentLeague.GetFtpPassiveMode()
                ? EnterpriseDT.Net.Ftp.FTPConnectMode.PASV
                : EnterpriseDT.Net.Ftp.FTPConnectMode.ACTIVE
        };

        ftpConnection.Connect();

        // The remote subdirectory is created when missing, so the listing below works on a new
        // server even if it returns no files.
        try
        {
            ftpConnection.ChangeWorkingDirectory(remDir + StringTable.Get(805568054));
        }
        catch
        {
            ftpConnection.CreateDirectory(remDir + StringTable.Get(805568054));
            ftpConnection.ChangeWorkingDirectory(remDir + StringTable.Get(805568054));
        }

        EnterpriseDT.Net.Ftp.FTPFile[] remoteFiles = ftpConnection.GetFileInfos(remDir + StringTable.Get(805568054));
        int steps = remoteFiles.Length;
        int curCount = 0;

        // Only plain files are downloaded, and directory entries are skipped without counting.
        // Each file goes into a fixed subfolder of the league data folder under its remote name,
        // replacing a local file of the same name.
        foreach (EnterpriseDT.Net.Ftp.FTPFile file in remoteFiles)
        {
            if (!file.Dir)
            {
                string localFile = System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805541085)),
                    file.Name);
                ftpConnection.DownloadFile(localFile, file.Name);

                curCount++;
                worker.ReportProgress((100 * (curCount + 1)) / steps, StringTable.Get(805494289) + file.Name);
            }
        }

        ftpConnection.Close();

        SessionState.LastError = string.Empty;

        // Team.Import is called with every id from 1 to the team count. For example, 32 teams
        // means ids 1 through 32, so this relies on team ids being numbered that way.
        int teamCount = SessionState.CurrentLeague.GetTeams().Count;
        for (int teamId = 1; teamId <= teamCount; teamId++)
        {
            worker.ReportProgress((100 * teamId) / teamCount, StringTable.Get(805494278));
            PFS.Team.Import(teamId);
        }

        // After import, any override logos are saved back to the pictures folder with the same
        // names LoadLeague uses. Each save is wrapped separately, and failures are ignored.
        foreach (PFS.Team team in SessionState.CurrentLeague.GetTeams())
        {
            try
            {
                if (team.OverrideTeamLogo != null)
                {
                    string teamImageBig = System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + StringTable.Get(805522718));
                    team.OverrideTeamLogo.Save(teamImageBig);
                }
            }
            catch
            {
            }

            try
            {
                if (team.OverrideTeamLogoSmall != null)
                {
                    string teamImageSmall = System.IO.Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + StringTable.Get(805482339));
                    team.OverrideTeamLogoSmall.Save(teamImageSmall);
                }
            }
            catch
            {
            }
        }

        // Each team's outbound messages are moved one at a time. The message at index 0 is
        // appended to the recipient found by its TeamID and then removed, until the outbound list
        // is empty. A team with three outbound messages therefore loops three times.
        for (int i = 0; i < SessionState.CurrentLeague.GetTeams().Count; i++)
        {
            PFS.Team curTeam = SessionState.CurrentLeague.GetTeams()[i];

            worker.ReportProgress((100 * (i + 1)) / SessionState.CurrentLeague.GetTeams().Count,
                StringTable.Get(805494369) + SessionState.CurrentLeague.GetTeams()[i].TeamName);

            while (curTeam.OutboundMessages.Count > 0)
            {
                PFS.Message m = curTeam.OutboundMessages[0];
                SessionState.CurrentLeague.GetTeamById(m.TeamID).Messages.Add(m);
                curTeam.OutboundMessages.Remove(m);
            }
        }

        // Duplicate players are removed last, after every team import has added its players.
        SessionState.CurrentLeague.RemoveDuplicatePlayers();
    }

    /// <summary>
    /// Simulates the unplayed games of the week ProcessWeek returns. When that week is then fully
    /// played, it runs the between-week upkeep and lets the schedule move on to the playoffs. Only
    /// games from the first schedule are considered.
    /// </summary>
    public static void SimulatePendingGames(BackgroundWorker worker)
    {
        int week = SessionState.CurrentLeague.ProcessWeek();
        List<PFS.Game> games =
            SessionState.CurrentLeague.FindFirstSchedule().GetGames().Where(t => t.WeekNumber == week).ToList();

        string startMessage = StringTable.Get(805494337);
        worker.ReportProgress(0, startMessage);

        int total = games.Count;
        int count = 0;

        foreach (PFS.Game game in games)
        {
            // The counter goes up before the Simmed check, so already-played games still move the
            // progress bar. For example, the 4th of 16 games reports 25 even if the first three
            // were skipped.
            count++;

            if (game.Simmed)
            {
                continue;
            }

            // Cancellation is checked between games, never during one. Games already simulated
            // this call stay played, and the week upkeep below is skipped.
            if (worker.CancellationPending)
            {
                return;
            }

            string status = string.Format(StringTable.Get(805550087), StringTable.Get(805493173),
                StringTable.Get(805493156) + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot);
            worker.ReportProgress((100 * count) / total, status);

            PlaySimulator.SimulateGame(game);
        }

        // If any game of the week is still unplayed, the method stops before injuries, variance or
        // playoff advancement.
        if (!SessionState.CurrentLeague.FindFirstSchedule().AllGamesPlayedInWeek(week))
        {
            return;
        }

        
        // Injuries, training-camp variance and play-data clearing happen only while the season is
        // still running. The playoff check then runs in either case.
        if (!SessionState.CurrentLeague.FindFirstSchedule().IsSeasonComplete())
        {
            PlaySimulator.UpdateInjuries();
            SessionState.CurrentLeague.ApplyTrainingCampVariance();
            PlaySimulator.ClearOldPlayData();
        }

        SessionState.CurrentLeague.FindFirstSchedule().AdvanceToPlayoffsIfComplete();
    }

    /// <summary>
    /// Simulates week after week, from the current ProcessWeek up to the last regular-season week.
    /// It stops early on cancellation or on any week left incomplete, so a later week is never
    /// played while an earlier one has unplayed games.
    /// </summary>
    public static void SimulateSeasonGames(BackgroundWorker worker)
    {
        string startMessage = StringTable.Get(805494337);

        worker.ReportProgress(0, startMessage);

        for (int wkNum = SessionState.CurrentLeague.ProcessWeek(); wkNum <= SessionState.CurrentLeague.GetRegularSeasonWeeks(); wkNum++)
        {
            // The week is copied into its own variable for the filter. ToList runs the filter at
            // once, so the list holds exactly this week's games.
            int currentWeek = wkNum;
            List<PFS.Game> games =
                SessionState.CurrentLeague.FindFirstSchedule().GetGames().Where(t => t.WeekNumber == currentWeek).ToList();
            int total = games.Count;
            int count = 0;

            foreach (PFS.Game game in games)
            {
                count++;

                if (game.Simmed)
                {
                    continue;
                }

                if (worker.CancellationPending)
                {
                    return;
                }

                string status;

                // Weeks -4 to -1 each get their own string-table label with the percentage through
                // that week. Any other week uses a label that includes the week number. The second
                // argument is the same away/home matchup text in all cases.
                switch (wkNum)
                {
                    case -4:
                        status = string.Format(StringTable.Get(805550087), StringTable.Get(805493139)
                                                                  + (100 * count) / total + StringTable.Get(805493236),
                            StringTable.Get(805493156) + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot);
                        break;
                    case -3:
                        status = string.Format(StringTable.Get(805550087), StringTable.Get(805493231)
                                                                  + (100 * count) / total + StringTable.Get(805493236),
                            StringTable.Get(805493156) + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot);
                        break;
                    case -2:
                        status = string.Format(StringTable.Get(805550087), StringTable.Get(805493184)
                                                                  + (100 * count) / total + StringTable.Get(805493236),
                            StringTable.Get(805493156) + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot);
                        break;
                    case -1:
                        status = string.Format(StringTable.Get(805550087), StringTable.Get(805493029)
                                                                  + (100 * count) / total + StringTable.Get(805493236),
                            StringTable.Get(805493156) + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot);
                        break;
                    default:
                        status = string.Format(StringTable.Get(805550087), StringTable.Get(805492998)
                                                                  + wkNum + StringTable.Get(805493098) + (100 * count) / total +
                                                                  StringTable.Get(805493236),
                            StringTable.Get(805493156) + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot);
                        break;
                }

                int weekNum;

                // Game weeks are mapped onto one scale for the overall bar: -4 to 0, -3 to 1, -2
                // to 2, -1 to 3, and week n to n + 3. That value is divided by regular-season
                // weeks + 4. With 17 weeks, a week 1 game reports 4 × 100 / 21 = 19 and a week 17
                // game reports 20 × 100 / 21 = 95.
                switch (game.WeekNumber)
                {
                    case -4:
                        weekNum = 0;
                        break;
                    case -3:
                        weekNum = 1;
                        break;
                    case -2:
                        weekNum = 2;
                        break;
                    case -1:
                        weekNum = 3;
                        break;
                    default:
                        weekNum = game.WeekNumber + 3;
                        break;
                }

                worker.ReportProgress((100 * weekNum) / (SessionState.CurrentLeague.GetRegularSeasonWeeks() + 4), status);

                PlaySimulator.SimulateGame(game);
            }

            // The check and upkeep below match SimulatePendingGames but run once per week inside
            // the loop, so every completed week gets its own upkeep before the next is simulated.
            if (!SessionState.CurrentLeague.FindFirstSchedule().AllGamesPlayedInWeek(wkNum))
            {
                return;
            }

            
            if (!SessionState.CurrentLeague.FindFirstSchedule().IsSeasonComplete())
            {
                PlaySimulator.UpdateInjuries();
                SessionState.CurrentLeague.ApplyTrainingCampVariance();
                PlaySimulator.ClearOldPlayData();
            }

            SessionState.CurrentLeague.FindFirstSchedule().AdvanceToPlayoffsIfComplete();
        }
    }

    
    
    
    /// <summary>
    /// Writes every HTML page of the league into the export folder and returns the paths of the
    /// per-game, play-by-play and per-player pages whose content changed. Those paths are what
    /// UploadLeagueExports uploads from those three folders. Fixed league pages and team pages are
    /// rewritten every time and are not listed. On cancellation the list built so far is returned.
    /// </summary>
    public static List<string> WriteLeagueHtmlExports(BackgroundWorker worker)
    {
        List<string> files = new List<string>();
        worker.ReportProgress(0, StringTable.Get(805493095));

        // The export folder is created if missing, because every StreamWriter below opens a file
        // directly inside it or its subfolders.
        if (!System.IO.Directory.Exists(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706))))
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706)));
        }

        worker.ReportProgress(0, StringTable.Get(805493060));
        System.Windows.Forms.Application.DoEvents();

        // Each fixed page is written with append false and Encoding.Default, so it is overwritten
        // whole every call. The first two files receive the same BuildReport(External) output
        // under two different names.
        System.IO.StreamWriter
            textWriter = new System.IO.StreamWriter(
                System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492911)), false,
                System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildReport(HtmlFormat.External));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492880)), false,
            System.Text.Encoding.Default);

        textWriter.Write(SessionState.CurrentLeague.BuildReport(HtmlFormat.External));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492867)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildSummaryReport());
        textWriter.Close();

        worker.ReportProgress(5, StringTable.Get(805492979));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492936)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildNewsHtml(HtmlFormat.External, 0));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492799)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.FormatStandingsTable(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492762)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.ApplySeasonAwards(HtmlFormat.External, false));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492738)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildTopPlayersReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers(), 0));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492835)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.PassingLeadersPlayers(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805492801)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.RushingLeadersPlayers(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493679)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.ReceivingLeadersPlayers(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493647)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildDefensivePlayersReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493743)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildKickingPlayersReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493709)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildPuntingPlayersReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493547)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildBlockingPlayersReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493519)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildReturnPlayersReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493600)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.PassingLeadersTeams(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493570)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.RushingLeadersTeams(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493412)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.ReceivingLeadersTeams(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493496)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildDefensiveTeamsReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493468)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildKickingTeamsReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493310)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildPuntingTeamsReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493264)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildBlockingTeamsReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493352)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildReturnTeamsReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805493313)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.RenderMessagesHtml(HtmlFormat.External, null));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496233)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildLineupsHtml(HtmlFormat.External));
        textWriter.Close();

        worker.ReportProgress(5, StringTable.Get(805496211));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496310)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.WeeklyRecapPage(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        // The extra box-score page from the schedule is written only in Playoffs, ProBowl,
        // EndOfYearAwards or EndOfSeason. In other states any copy from earlier stays as it was.
        if (SessionState.CurrentLeague.GetState() == PFS.Enums.LeagueState.Playoffs || SessionState.CurrentLeague.GetState() == PFS.Enums.LeagueState.ProBowl ||
            SessionState.CurrentLeague.GetState() == PFS.Enums.LeagueState.EndOfYearAwards ||
            SessionState.CurrentLeague.GetState() == PFS.Enums.LeagueState.EndOfSeason)
        {
            worker.ReportProgress(10, StringTable.Get(805496287));
            System.Windows.Forms.Application.DoEvents();

            textWriter =
                new System.IO.StreamWriter(
                    System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496119)), false,
                    System.Text.Encoding.Default);
            textWriter.Write(SessionState.CurrentLeague.FindFirstSchedule().BuildBoxscoreHtml(HtmlFormat.External));
            textWriter.Close();
        }

        worker.ReportProgress(15, StringTable.Get(805496081));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496181)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.PlayerRatingsPageUnsigned(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        worker.ReportProgress(20, StringTable.Get(805496155));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805495987)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.PlayerRatingsPage(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        worker.ReportProgress(22, StringTable.Get(805495965));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496062)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.PlayerRatingsPageDraft(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        worker.ReportProgress(24, StringTable.Get(805496037));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805495857)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.PlayerRatingsPageRoster(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        worker.ReportProgress(30, StringTable.Get(805495836));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805495925)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildLeadersReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        worker.ReportProgress(40, StringTable.Get(805495900));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496759)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildStandingsReport(HtmlFormat.External));
        textWriter.Close();

        worker.ReportProgress(50, StringTable.Get(805496730));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496819)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.GetRecords().ToHTML(HtmlFormat.External, PFS.Enums.RecordType.Game, true, 0));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496798)), false,
            System.Text.Encoding.Default);
        textWriter.Write(
            SessionState.CurrentLeague.GetTop10Records().BuildTop10Text(HtmlFormat.External, PFS.Enums.RecordType.Career));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496775)), false,
            System.Text.Encoding.Default);
        textWriter.Write(
            SessionState.CurrentLeague.GetTop10Records().BuildTop10Text(HtmlFormat.External, PFS.Enums.RecordType.Season));
        textWriter.Close();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496620)), false,
            System.Text.Encoding.Default);
        textWriter.Write(
            SessionState.CurrentLeague.GetTop10Records().BuildTop10Text(HtmlFormat.External, PFS.Enums.RecordType.CareerPlayoff));
        textWriter.Close();

        worker.ReportProgress(55, StringTable.Get(805496730));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496596)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.GetRecords().ToHTML(HtmlFormat.External, PFS.Enums.RecordType.Season, true, 0));
        textWriter.Close();

        worker.ReportProgress(60, StringTable.Get(805496730));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496693)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.GetRecords().ToHTML(HtmlFormat.External, PFS.Enums.RecordType.Playoff, true, 0));
        textWriter.Close();

        worker.ReportProgress(60, StringTable.Get(805496730));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496661)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.GetRecords().ToHTML(HtmlFormat.External, PFS.Enums.RecordType.Career, true, 0));
        textWriter.Close();

        worker.ReportProgress(65, StringTable.Get(805496498));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496461)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildPlayerRankings(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
        textWriter.Close();

        worker.ReportProgress(70, StringTable.Get(805496566));
        System.Windows.Forms.Application.DoEvents();

        textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496522)), false,
            System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildTeamRoster(HtmlFormat.External));
        textWriter.Close();

        worker.ReportProgress(80, StringTable.Get(805496370));
        System.Windows.Forms.Application.DoEvents();

        textWriter =
            new System.IO.StreamWriter(
                System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496340)), false,
                System.Text.Encoding.Default);
        textWriter.Write(SessionState.CurrentLeague.BuildTeamSalaryReport(HtmlFormat.External));
        textWriter.Close();

        // The salary-engine page is written only when the salary engine is on.
        if (SessionState.CurrentLeague.GetUseSalaryEngine())
        {
            worker.ReportProgress(90, StringTable.Get(805496440));
            System.Windows.Forms.Application.DoEvents();

            textWriter = new System.IO.StreamWriter(
                System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805496414)), false,
                System.Text.Encoding.Default);
            textWriter.Write(SessionState.CurrentLeague.BuildFullReport(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers(), 0, true));
            textWriter.Close();
        }


        // These counters size the progress bars for the loops below. steps counts every game
        // visited in the box-score and play-by-play passes, gameSteps is the number of scheduled
        // games, and the player count is zeroed when players are not exported.
        int steps = 0;
        int boxScoreSteps = SessionState.CurrentLeague.CountRosteredPlayers();
        int teamSteps = SessionState.CurrentLeague.GetTeams().Count;
        int gameSteps = SessionState.CurrentLeague.FindFirstSchedule().GetGames().Count;

        if (!SessionState.CurrentLeague.GetExportPlayers())
        {
            boxScoreSteps = 0;
        }

        // With play-by-play publishing on, gameSteps is doubled so both passes share one 0–100
        // scale. For example, with 100 scheduled games gameSteps is 200, so the 50th game of the
        // box-score pass reports 25.
        if (SessionState.CurrentLeague.GetPublishPbp())
        {
            gameSteps *= 2;
        }

        string dir = System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805541063));

        if (!System.IO.Directory.Exists(dir))
        {
            System.IO.Directory.CreateDirectory(dir);
        }

        // steps is incremented before the Simmed check, so unplayed games move the bar without
        // producing a page.
        foreach (PFS.Game game in SessionState.CurrentLeague.FindFirstSchedule().GetGames())
        {
            if (worker.CancellationPending)
            {
                return files;
            }

            steps++;

            if (!game.Simmed)
            {
                continue;
            }

            worker.ReportProgress((100 * steps) / gameSteps,
                StringTable.Get(805496390)
                + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot + StringTable.Get(805529836));

            // The existing page is read and compared with freshly generated HTML, ignoring case.
            // Only when they differ is the file rewritten and its path added to the returned list,
            // which keeps unchanged pages off the upload.
            string fileContent = GameDataUtilities.ReadFileText(System.IO.Path.Combine(dir, game.GameID + StringTable.Get(805525866)));
            string newContent = game.BoxScoreHTML(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers());

            if (!fileContent.Equals(newContent, System.StringComparison.InvariantCultureIgnoreCase))
            {
                files.Add(System.IO.Path.Combine(dir, game.GameID + StringTable.Get(805525866)));

                textWriter = new System.IO.StreamWriter(
                    System.IO.Path.Combine(dir, game.GameID + StringTable.Get(805525866)), false,
                    System.Text.Encoding.Default);
                textWriter.Write(game.BoxScoreHTML(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
                textWriter.Close();
            }
        }

        // Playoff games write into the same box-score folder with the same naming as regular
        // games, so a playoff game's page is keyed only by its GameID.
        foreach (PFS.Game game in SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames())
        {
            if (worker.CancellationPending)
            {
                return files;
            }

            steps++;

            if (!game.Simmed)
            {
                continue;
            }

            worker.ReportProgress((100 * steps) / gameSteps,
                StringTable.Get(805495202)
                + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot + StringTable.Get(805529836));

            string fileContent = GameDataUtilities.ReadFileText(System.IO.Path.Combine(dir, game.GameID + StringTable.Get(805525866)));
            string newContent = game.BoxScoreHTML(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers());

            if (!fileContent.Equals(newContent, System.StringComparison.InvariantCultureIgnoreCase))
            {
                files.Add(System.IO.Path.Combine(dir, game.GameID + StringTable.Get(805525866)));

                textWriter = new System.IO.StreamWriter(
                    System.IO.Path.Combine(dir, game.GameID + StringTable.Get(805525866)), false,
                    System.Text.Encoding.Default);
                textWriter.Write(game.BoxScoreHTML(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
                textWriter.Close();
            }
        }


        // Play-by-play pages exist only with that option on. They follow the same
        // compare-then-write rule, with pages in their own folder, so their paths can be told
        // apart in the returned list.
        if (SessionState.CurrentLeague.GetPublishPbp())
        {
            string bpDir = System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805540919));

            if (!System.IO.Directory.Exists(bpDir))
            {
                System.IO.Directory.CreateDirectory(bpDir);
            }

            foreach (PFS.Game game in SessionState.CurrentLeague.FindFirstSchedule().GetGames())
            {
                if (worker.CancellationPending)
                {
                    return files;
                }

                steps++;

                if (!game.Simmed)
                {
                    continue;
                }

                worker.ReportProgress((100 * steps) / gameSteps,
                    StringTable.Get(805495171)
                    + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot + StringTable.Get(805529836));

                string fileContent = GameDataUtilities.ReadFileText(System.IO.Path.Combine(bpDir, game.GameID + StringTable.Get(805525866)));
                string newContent = game.PlayByPlayHTML(HtmlFormat.External);

                if (!fileContent.Equals(newContent, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    files.Add(System.IO.Path.Combine(bpDir, game.GameID + StringTable.Get(805525866)));

                    textWriter = new System.IO.StreamWriter(
                        System.IO.Path.Combine(bpDir, game.GameID + StringTable.Get(805525866)), false,
                        System.Text.Encoding.Default);
                    textWriter.Write(game.PlayByPlayHTML(HtmlFormat.External));
                    textWriter.Close();
                }
            }

            foreach (PFS.Game game in SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames())
            {
                if (worker.CancellationPending)
                {
                    return files;
                }

                steps++;

                if (!game.Simmed)
                {
                    continue;
                }

                worker.ReportProgress((100 * steps) / gameSteps,
                    StringTable.Get(805495171)
                    + game.AwayTeam.Mascot + StringTable.Get(805506873) + game.HomeTeam.Mascot + StringTable.Get(805529836));

                string fileContent = GameDataUtilities.ReadFileText(System.IO.Path.Combine(bpDir, game.GameID + StringTable.Get(805525866)));
                string newContent = game.PlayByPlayHTML(HtmlFormat.External);

                if (!fileContent.Equals(newContent, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    files.Add(System.IO.Path.Combine(bpDir, game.GameID + StringTable.Get(805525866)));

                    textWriter = new System.IO.StreamWriter(
                        System.IO.Path.Combine(bpDir, game.GameID + StringTable.Get(805525866)), false,
                        System.Text.Encoding.Default);
                    textWriter.Write(game.PlayByPlayHTML(HtmlFormat.External));
                    textWriter.Close();
                }
            }
        }

        // Team pages are always rewritten and never added to the returned list.
        // UploadLeagueExports uploads that folder in full instead of filtering it.
        List<PFS.Team> allTeams = SessionState.CurrentLeague.GetTeams().ToList();

        for (int i = 0; i < allTeams.Count; i++)
        {
            if (worker.CancellationPending)
            {
                return files;
            }

            PFS.Team team = allTeams[i];

            worker.ReportProgress((100 * (i + 1)) / teamSteps,
                StringTable.Get(805495275)
                + team.TeamName + StringTable.Get(805529836));

            string dirString = System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805541067));
            if (!System.IO.Directory.Exists(dirString))
            {
                System.IO.Directory.CreateDirectory(dirString);
            }

            textWriter = new System.IO.StreamWriter(
                System.IO.Path.Combine(dirString, team.TeamID + StringTable.Get(805525866)), false,
                System.Text.Encoding.Default);
            textWriter.Write(team.ExternalHTML(HtmlFormat.External, SessionState.CurrentLeague.GetExportPlayers()));
            textWriter.Close();
        }


        // The player list gathers, for each team, the roster, practice squad and injured reserve,
        // then adds free agents and retired players. A player appearing in more than one of these
        // lists produces the same page twice, and the second pass finds no change.
        if (SessionState.CurrentLeague.GetExportPlayers())
        {
            List<PFS.Player> lstPlayers = new List<PFS.Player>();

            foreach (PFS.Team team in SessionState.CurrentLeague.GetTeams())
            {
                lstPlayers.AddRange(team.Players);
                lstPlayers.AddRange(team.PracticeSquad);
                lstPlayers.AddRange(team.InjuredReserve);
            }

            lstPlayers.AddRange(SessionState.CurrentLeague.GetFreeAgents());
            lstPlayers.AddRange(SessionState.CurrentLeague.GetRetiredPlayers());

            string playerDir = System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706), StringTable.Get(805539025));

            if (!System.IO.Directory.Exists(playerDir))
            {
                System.IO.Directory.CreateDirectory(playerDir);
            }

            for (int i = 0; i < lstPlayers.Count; i++)
            {
                if (worker.CancellationPending)
                {
                    return files;
                }

                PFS.Player player = lstPlayers[i];

                // The divisor is the count from CountRosteredPlayers taken earlier, while the loop
                // covers every player collected above. For example, 53 rostered players out of 106
                // collected give 50 at the 53rd player.
                worker.ReportProgress((100 * (i + 1)) / boxScoreSteps,
                    StringTable.Get(805495241)
                    + player.FullName + StringTable.Get(805529836));

                string fileContent = GameDataUtilities.ReadFileText(System.IO.Path.Combine(playerDir, player.PlayerID + StringTable.Get(805525866)));
                string newContent = player.ToHTML(HtmlFormat.External);

                if (!fileContent.Equals(newContent, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    files.Add(System.IO.Path.Combine(playerDir, player.PlayerID + StringTable.Get(805525866)));

                    textWriter = new System.IO.StreamWriter(
                        System.IO.Path.Combine(playerDir, player.PlayerID + StringTable.Get(805525866)), false,
                        System.Text.Encoding.Default);
                    textWriter.Write(newContent);
                    textWriter.Close();
                }
            }
        }


        // A final pass rewrites links in the generated pages. The file count matching the
        // string-table pattern across all subfolders sets the progress divisor.
        System.IO.DirectoryInfo src = new System.IO.DirectoryInfo(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
            StringTable.Get(805521706)));

        int k = 0;
        int all = System.IO.Directory.GetFiles(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                StringTable.Get(805521706)),
            StringTable.Get(805495081),
            System.IO.SearchOption.AllDirectories).Length;
        // The token pattern can match no file; the progress divisor stays at least 1.
        all = System.Math.Max(all, 1);

        worker.ReportProgress((100 * (k + 1)) / all, StringTable.Get(805495076));
        System.Windows.Forms.Application.DoEvents();


        // Pages directly in the export folder have the web-root alias plus the separator removed.
        // Only files whose extension equals that string-table suffix are touched.
        foreach (System.IO.FileInfo file in src.GetFiles())
        {
            if (file.Extension == StringTable.Get(805525866))
            {
                GameDataUtilities.ReplaceTextInFile(file.FullName, SessionState.CurrentLeague.GetWebRootAlias() + StringTable.Get(805520890), string.Empty);
                k++;
                worker.ReportProgress((100 * (k + 1)) / all, StringTable.Get(805495076));
                System.Windows.Forms.Application.DoEvents();
            }
        }

        // Pages one folder down have the same alias text replaced with a different string-table
        // value, not removed. Deeper folders are not visited.
        foreach (System.IO.DirectoryInfo df in src.GetDirectories())
        {
            foreach (System.IO.FileInfo file in df.GetFiles())
            {
                if (file.Extension == StringTable.Get(805525866))
                {
                    GameDataUtilities.ReplaceTextInFile(file.FullName, SessionState.CurrentLeague.GetWebRootAlias() + StringTable.Get(805520890), StringTable.Get(805495043));
                    k++;
                    worker.ReportProgress((100 * (k + 1)) / all, StringTable.Get(805495076));
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        // The list holds only pages whose content differed from what was on disk, in the order the
        // passes found them.
        return files;
    }

    /// <summary>
    /// Regenerates the exports, opens a second FTP connection and sends the exports folder by
    /// folder. The order is top-level pages, box scores, play-by-play, players, teams, then the
    /// image folders. Each folder either goes file by file to the server or, with zip publishing
    /// on, into one local archive that is sent once at the end. Any failed upload turns off
    /// autosave, closes the connection and returns, which skips the remaining folders and the
    /// archive upload.
    /// </summary>
    public static void UploadLeagueExports(BackgroundWorker worker)
    {
        string strRemDir = SessionState.CurrentLeague.GetFtpRemoteDirectory();

        // WriteLeagueHtmlExports runs before connecting. Its list of changed paths filters the
        // box-score, play-by-play and player folders below.
        List<string> files = WriteLeagueHtmlExports(worker);

        // ElapsedTicks is set to 0 while OnBytesTransferred is still attached below, so the
        // per-byte handler reports nothing for these uploads. Progress comes from the per-file
        // counts instead.
        SessionState.ElapsedTicks = 0L;

        worker.ReportProgress(0, StringTable.Get(805495165));

        SessionState.ImportWorker = worker;

        EnterpriseDT.Net.Ftp.FTPConnection ftpConnection = new EnterpriseDT.Net.Ftp.FTPConnection
        {
            ServerAddress = SessionState.CurrentLeague.GetFtpServer(), UserName = SessionState.CurrentLeague.GetFtpUsername(), Password = SessionState.CurrentLeague.GetFtpPassword(),
            ConnectMode = SessionState.CurrentLeague.GetFtpPassiveMode()
                ? EnterpriseDT.Net.Ftp.FTPConnectMode.PASV
                : EnterpriseDT.Net.Ftp.FTPConnectMode.ACTIVE
        };

        ftpConnection.BytesTransferred += new EnterpriseDT.Net.Ftp.BytesTransferredHandler(OnBytesTransferred);
        ftpConnection.FileNotFoundMessages.Add(StringTable.Get(805495123));

        // As in UploadLeague, a failed connect just disables autosave and returns. The exports
        // stay written on disk.
        try
        {
            ftpConnection.Connect();
        }
        catch
        {
            SessionState.IsAutoSaveEnabled = false;
            return;
        }

        ftpConnection.TransferType = EnterpriseDT.Net.Ftp.FTPTransferType.BINARY;

        worker.ReportProgress(0, StringTable.Get(805495109));


        System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
            StringTable.Get(805521706)));
        int progSteps = 0;
        // Each folder's count comes from the same pattern used to enumerate it. The division in
        // each loop only runs once a file exists, so an empty folder never divides by zero.
        int allProgSteps = di.GetFiles(StringTable.Get(805539048)).Length;


        // The local archive path is the league name plus a string-table suffix in the league data
        // folder. Any archive left from an earlier run is deleted first, so the uploaded archive
        // holds only files added in this call.
        string lastFile = SessionState.CurrentLeague.GetLeagueName() + StringTable.Get(805494952);
        string tmpLastFile = System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), lastFile);

        if (System.IO.File.Exists(tmpLastFile))
        {
            System.IO.File.Delete(tmpLastFile);
        }

        // One codec instance collects every file for the zip mode. Each AddFileToArchive call
        // passes the archive path and the folder name the file is filed under inside the archive.
        TextCodec archiveCodec = new TextCodec();

        // Top-level pages are all sent, without consulting the changed-files list.
        foreach (System.IO.FileInfo file in di.GetFiles(StringTable.Get(805539048)))
        {
            // On cancellation the connection is closed, with any close error ignored. Then the
            // method returns without uploading the archive.
            if (worker.CancellationPending)
            {
                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            System.Windows.Forms.Application.DoEvents();
            worker.ReportProgress((100 * (progSteps + 1)) / allProgSteps, StringTable.Get(805494936) + file.Name);

            // The working directory is reset to the remote root before every top-level file, so
            // each relative upload lands there.
            ftpConnection.ChangeWorkingDirectory(strRemDir);

            try
            {
                if (SessionState.CurrentLeague.GetPublishZip())
                {
                    archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, string.Empty);
                }
                else
                {
                    ftpConnection.UploadFile(file.FullName, file.Name);
                }
            }
            catch
            {
                SessionState.IsAutoSaveEnabled = false;
                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            progSteps++;
        }

        // The box-score folder on the server is entered, or created, under the remote root.
        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805546152));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805546152));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805546152));
        }

        // At ProcessWeek -4 in PreSeason, every plain file in the remote box-score folder is
        // deleted one by one, with errors ignored. A new season therefore starts with no box
        // scores left from the last one.
        if (SessionState.CurrentLeague.ProcessWeek() == -4 && SessionState.CurrentLeague.GetState() == PFS.Enums.LeagueState.PreSeason)
        {
            worker.ReportProgress(0, StringTable.Get(805494913));

            foreach (var temp in ftpConnection.GetFileInfos(strRemDir + StringTable.Get(805546152)))
            {
                if (!temp.Dir)
                {
                    try
                    {
                        ftpConnection.DeleteFile(strRemDir + StringTable.Get(805546152) + temp.Name);
                    }
                    catch
                    {
                    }
                }
            }
        }

        System.IO.DirectoryInfo di2 =
            new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                    StringTable.Get(805521706)),
                StringTable.Get(805541063)));
        progSteps = 0;
        allProgSteps = di2.GetFiles(StringTable.Get(805539048)).Length;

        foreach (System.IO.FileInfo file in di2.GetFiles(StringTable.Get(805539048)))
        {
            if (worker.CancellationPending)
            {
                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            System.Windows.Forms.Application.DoEvents();
            worker.ReportProgress((100 * (progSteps + 1)) / allProgSteps, StringTable.Get(805495000) + file.Name);

            try
            {
                // Only box-score pages in the changed list are sent, or zipped. Unchanged pages
                // stay as they already are on the server.
                if (files.Contains(file.FullName))
                {
                    if (SessionState.CurrentLeague.GetPublishZip())
                        archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805541063));
                    else
                        ftpConnection.UploadFile(file.FullName, file.Name);
                }
            }
            catch
            {
                SessionState.IsAutoSaveEnabled = false;

                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            progSteps++;
        }

        // Play-by-play follows the same steps as box scores: enter or create the folder, clear it
        // at preseason week -4, and send only changed pages.
        if (SessionState.CurrentLeague.GetPublishPbp())
        {
            try
            {
                ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805543373));
            }
            catch
            {
                ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805543373));
                ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805543373));
            }

            if (SessionState.CurrentLeague.ProcessWeek() == -4 && SessionState.CurrentLeague.GetState() == PFS.Enums.LeagueState.PreSeason)
            {
                worker.ReportProgress(0, StringTable.Get(805494913));

                foreach (var temp in ftpConnection.GetFileInfos(strRemDir + StringTable.Get(805543373)))
                {
                    if (!temp.Dir)
                    {
                        try
                        {
                            ftpConnection.DeleteFile(strRemDir + StringTable.Get(805543373) + temp.Name);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            System.IO.DirectoryInfo di3 =
                new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                        StringTable.Get(805521706)),
                    StringTable.Get(805540919)));
            progSteps = 0;
            allProgSteps = di3.GetFiles(StringTable.Get(805539048)).Length;

            foreach (System.IO.FileInfo file in di3.GetFiles(StringTable.Get(805539048)))
            {
                if (worker.CancellationPending)
                {
                    try
                    {
                        ftpConnection.Close();
                    }
                    catch
                    {
                    }

                    return;
                }

                System.Windows.Forms.Application.DoEvents();
                worker.ReportProgress((100 * (progSteps + 1)) / allProgSteps,
                    StringTable.Get(805494980) + file.Name);

                try
                {
                    if (files.Contains(file.FullName))
                    {
                        if (SessionState.CurrentLeague.GetPublishZip())
                            archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805540919));
                        else
                            ftpConnection.UploadFile(file.FullName, file.Name);
                    }
                }
                catch
                {
                    SessionState.IsAutoSaveEnabled = false;

                    try
                    {
                        ftpConnection.Close();
                    }
                    catch
                    {
                    }

                    return;
                }

                progSteps++;
            }
        }

        // Player pages go up only when players are exported, and only those in the changed list.
        // There is no preseason clearing for this folder.
        if (SessionState.CurrentLeague.GetExportPlayers())
        {
            try
            {
                ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805525775));
            }
            catch
            {
                ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805525775));
                ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805525775));
            }

            System.IO.DirectoryInfo di4 =
                new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                        StringTable.Get(805521706)),
                    StringTable.Get(805539025)));
            progSteps = 0;
            allProgSteps = di4.GetFiles(StringTable.Get(805539048)).Length;

            foreach (System.IO.FileInfo file in di4.GetFiles(StringTable.Get(805539048)))
            {
                if (worker.CancellationPending)
                {
                    try
                    {
                        ftpConnection.Close();
                    }
                    catch
                    {
                    }

                    return;
                }

                System.Windows.Forms.Application.DoEvents();
                worker.ReportProgress((100 * (progSteps + 1)) / allProgSteps,
                    StringTable.Get(805494829) + file.Name);

                try
                {
                    if (files.Contains(file.FullName))
                    {
                        if (SessionState.CurrentLeague.GetPublishZip())
                            archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805539025));
                        else
                            ftpConnection.UploadFile(file.FullName, file.Name);
                    }
                }
                catch
                {
                    SessionState.IsAutoSaveEnabled = false;

                    try
                    {
                        ftpConnection.Close();
                    }
                    catch
                    {
                    }

                    return;
                }

                progSteps++;
            }
        }

        // Team pages are sent in full, since WriteLeagueHtmlExports rewrites them all and never
        // lists them.
        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805525846));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805525846));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805525846));
        }

        System.IO.DirectoryInfo di6 =
            new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                    StringTable.Get(805521706)),
                StringTable.Get(805541067)));
        progSteps = 0;
        allProgSteps = di6.GetFiles(StringTable.Get(805539048)).Length;

        foreach (System.IO.FileInfo file in di6.GetFiles(StringTable.Get(805539048)))
        {
            if (worker.CancellationPending)
            {
                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            System.Windows.Forms.Application.DoEvents();

            worker.ReportProgress((100 * (progSteps + 1)) / allProgSteps, StringTable.Get(805494807) + file.Name);

            try
            {
                if (SessionState.CurrentLeague.GetPublishZip())
                    archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805541067));
                else
                    ftpConnection.UploadFile(file.FullName, file.Name);
            }
            catch
            {
                SessionState.IsAutoSaveEnabled = false;

                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            progSteps++;
        }


        worker.ReportProgress(0, StringTable.Get(805494911));


        // The first image folder is entered or created under the remote root. Its files are
        // matched with a different pattern from the page folders and sent without progress reports
        // or cancellation checks.
        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805494884));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805494884));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805494884));
        }

        System.IO.DirectoryInfo di8 =
            new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                    StringTable.Get(805521706)),
                StringTable.Get(805521703)));

        foreach (System.IO.FileInfo file in di8.GetFiles(StringTable.Get(805538958)))
        {
            try
            {
                if (SessionState.CurrentLeague.GetPublishZip())
                    archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805521703));
                else
                    ftpConnection.UploadFile(file.FullName, file.Name);
            }
            catch
            {
                SessionState.IsAutoSaveEnabled = false;

                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }
        }

        worker.ReportProgress(0, StringTable.Get(805494869));


        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495741));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805495741));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495741));
        }

        System.IO.DirectoryInfo di9 =
            new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                    StringTable.Get(805521706)),
                StringTable.Get(805539066)));

        foreach (System.IO.FileInfo file in di9.GetFiles(StringTable.Get(805539048)))
        {
            try
            {
                if (SessionState.CurrentLeague.GetPublishZip())
                    archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805539066));
                else
                    ftpConnection.UploadFile(file.FullName, file.Name);
            }
            catch
            {
                SessionState.IsAutoSaveEnabled = false;

                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }
        }

        worker.ReportProgress(0, StringTable.Get(805495725));


        // Nested remote folders are made one level at a time. The parent is entered or created
        // first, so creating the child path does not depend on the server making missing parents.
        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495699));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805495699));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495699));
        }

        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495680));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805495680));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495680));
        }

        System.IO.DirectoryInfo di11 =
            new System.IO.DirectoryInfo(System.IO.Path.Combine(
                System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                        StringTable.Get(805521706)),
                    StringTable.Get(805539042)),
                StringTable.Get(805540896)));
        progSteps = 0;
        allProgSteps = di11.GetFiles(StringTable.Get(805539048)).Length;

        // Binary transfer is set again before each image folder. This repeats the setting made
        // after connecting and keeps it for these uploads.
        ftpConnection.TransferType = EnterpriseDT.Net.Ftp.FTPTransferType.BINARY;

        foreach (System.IO.FileInfo file in di11.GetFiles(StringTable.Get(805539048)))
        {
            if (worker.CancellationPending)
            {
                ftpConnection.Close();
                return;
            }

            System.Windows.Forms.Application.DoEvents();
            worker.ReportProgress((100 * (progSteps + 1)) / allProgSteps,
                StringTable.Get(805495799) + file.Name);

            try
            {
                if (SessionState.CurrentLeague.GetPublishZip())
                    archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805495772));
                else
                    ftpConnection.UploadFile(file.FullName, file.Name);
            }
            catch
            {
                SessionState.IsAutoSaveEnabled = false;

                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            progSteps++;
        }

        worker.ReportProgress(0, StringTable.Get(805494911));

        // The second nested image folder reuses the same remote parent as the one above, entering
        // or creating it again before its own child.
        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495699));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805495699));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495699));
        }

        try
        {
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495745));
        }
        catch
        {
            ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805495745));
            ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495745));
        }

        System.IO.DirectoryInfo di12 =
            new System.IO.DirectoryInfo(System.IO.Path.Combine(
                System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                        StringTable.Get(805521706)),
                    StringTable.Get(805539042)),
                StringTable.Get(805521703)));
        progSteps = 0;
        allProgSteps = di12.GetFiles(StringTable.Get(805539048)).Length;

        ftpConnection.TransferType = EnterpriseDT.Net.Ftp.FTPTransferType.BINARY;

        foreach (System.IO.FileInfo file in di12.GetFiles(StringTable.Get(805539048)))
        {
            if (worker.CancellationPending)
            {
                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            System.Windows.Forms.Application.DoEvents();

            worker.ReportProgress((100 * (progSteps + 1)) / allProgSteps,
                StringTable.Get(805495607) + file.Name);

            try
            {
                if (SessionState.CurrentLeague.GetPublishZip())
                    archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805495573));
                else
                    ftpConnection.UploadFile(file.FullName, file.Name);
            }
            catch
            {
                SessionState.IsAutoSaveEnabled = false;

                try
                {
                    ftpConnection.Close();
                }
                catch
                {
                }

                return;
            }

            progSteps++;
        }

        // Player pictures are published only when both player export and picture export are on.
        if (SessionState.CurrentLeague.GetExportPlayers() && SessionState.CurrentLeague.GetExportPlayerPictures())
        {
            worker.ReportProgress(0, StringTable.Get(805495673));

            try
            {
                ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495699));
            }
            catch
            {
                ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805495699));
                ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495699));
            }

            try
            {
                ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495655));
            }
            catch
            {
                ftpConnection.CreateDirectory(strRemDir + StringTable.Get(805495655));
                ftpConnection.ChangeWorkingDirectory(strRemDir + StringTable.Get(805495655));
            }

            System.IO.DirectoryInfo di13 =
                new System.IO.DirectoryInfo(System.IO.Path.Combine(
                    System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(),
                            StringTable.Get(805521706)),
                        StringTable.Get(805539042)),
                    StringTable.Get(805539025)));
            progSteps = 0;
            allProgSteps = di13.GetFiles(StringTable.Get(805539048)).Length;

            ftpConnection.TransferType = EnterpriseDT.Net.Ftp.FTPTransferType.BINARY;
            foreach (System.IO.FileInfo file in di13.GetFiles(StringTable.Get(805539048)))
            {
                if (worker.CancellationPending)
                {
                    try
                    {
                        ftpConnection.Close();
                    }
                    catch
                    {
                    }

                    return;
                }

                System.Windows.Forms.Application.DoEvents();

                worker.ReportProgress((100 * (progSteps + 1)) / allProgSteps,
                    StringTable.Get(805495628) + file.Name);

                try
                {
                    if (SessionState.CurrentLeague.GetPublishZip())
                        archiveCodec.AddFileToArchive(file.FullName, tmpLastFile, StringTable.Get(805495469));
                    else
                    {
                        // Outside zip mode, a picture is uploaded only if the server does not
                        // already report a file of that name in the current directory. A failing
                        // Exists check counts as not present, so the file is sent. Pictures
                        // already on the server are never replaced.
                        bool exists = false;
                        try
                        {
                            if (ftpConnection.Exists(ftpConnection.ServerDirectory + StringTable.Get(805520890) + file.Name))
                                exists = true;
                        }
                        catch
                        {
                        }

                        if (!exists)
                            ftpConnection.UploadFile(file.FullName, file.Name);
                    }
                }
                catch
                {
                    SessionState.IsAutoSaveEnabled = false;

                    try
                    {
                        ftpConnection.Close();
                    }
                    catch
                    {
                    }

                    return;
                }

                progSteps++;
            }
        }

        // In zip mode, everything collected above goes up as a single file named from the league
        // name plus a suffix. An exception from this upload is not caught here.
        if (SessionState.CurrentLeague.GetPublishZip())
        {
            ftpConnection.UploadFile(tmpLastFile, SessionState.CurrentLeague.GetLeagueName() + StringTable.Get(805495440));
        }

        try
        {
            ftpConnection.Close();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Exports the league as CSV files and loads each into a database file. The database is copied
    /// from an embedded resource over any earlier copy, then each data set is written by
    /// WriteCsvFile and imported by ImportCsvIntoDatabase. If the resource is missing, no database
    /// file exists, every import is skipped, and the CSVs are still written.
    /// </summary>
    public static void ExportCsvTables(BackgroundWorker worker)
    {
        string dirString = System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805494483));
        if (!System.IO.Directory.Exists(dirString))
        {
            System.IO.Directory.CreateDirectory(dirString);
        }

        worker.ReportProgress(0, StringTable.Get(805495437));

        System.IO.FileStream writer = null;
        string newFileName = System.IO.Path.Combine(dirString, SessionState.LeagueName + StringTable.Get(805495523));

        try
        {
            // The old database is deleted first, so the imports below fill a fresh copy of the
            // embedded template rather than adding rows to a previous export.
            if (System.IO.File.Exists(newFileName))
                System.IO.File.Delete(newFileName);

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            System.IO.Stream s = assembly.GetManifestResourceStream(StringTable.Get(805495509));

            // The whole resource is read into one buffer sized from the stream length and written
            // to the new file. Errors here are swallowed, and the writer is closed on both paths.
            if (s != null)
            {
                byte[] buffer = new byte[s.Length];
                s.Read(buffer, 0, (int) s.Length);
                writer = new System.IO.FileStream(newFileName, System.IO.FileMode.Create);
                writer.Write(buffer, 0, (int) s.Length);
            }

            if (writer != null)
                writer.Close();
        }
        catch
        {
        }
        finally
        {
            if (writer != null)
                writer.Close();
        }

        worker.ReportProgress(5, StringTable.Get(805495351));


        // Players are exported ordered by PlayerID, and each CSV is imported right after it is
        // written, so a table is filled from exactly the file written just before.
        WriteCsvFile(typeof(PFS.Player), SessionState.LeagueName + StringTable.Get(805495326),
            SessionState.CurrentLeague.GetEveryPlayer().OrderBy(p => p.PlayerID));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805539025), SessionState.LeagueName + StringTable.Get(805495326));

        worker.ReportProgress(10, StringTable.Get(805495299));

        // Each attribute entry is stamped with its owner's PlayerID before export so rows can be
        // joined back to players. Assigning through the loop variable writes the id onto the
        // league's own objects. Rows are then sorted by player and then by Sequence.
        List<PFS.PlayerAttributes> lstPlayerAttributes = new List<PFS.PlayerAttributes>();
        foreach (PFS.Player player in SessionState.CurrentLeague.GetEveryPlayer())
        {
            foreach (PFS.PlayerAttributes atts in player.AttributeProgression)
            {
                atts.PlayerID = player.PlayerID;
                lstPlayerAttributes.Add(atts);
            }
        }

        WriteCsvFile(typeof(PFS.PlayerAttributes), SessionState.LeagueName + StringTable.Get(805495396),
            lstPlayerAttributes.OrderBy(atts => atts.PlayerID)
                .ThenBy(atts => atts.Sequence));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805495360), SessionState.LeagueName + StringTable.Get(805495396));

        worker.ReportProgress(15, StringTable.Get(805498281));

        // Players without a personality produce no row. The rest get their PlayerID written onto
        // the stored Personality object, just as the attributes were.
        List<PFS.Personality> lstPlayerPers = new List<PFS.Personality>();
        foreach (PFS.Player player in SessionState.CurrentLeague.GetEveryPlayer())
        {
            if (player.Personality == null)
                continue;
            player.Personality.PlayerID = player.PlayerID;
            lstPlayerPers.Add(player.Personality);
        }

        WriteCsvFile(typeof(PFS.Personality), SessionState.LeagueName + StringTable.Get(805498255),
            lstPlayerPers.OrderBy(pers => pers.PlayerID));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805498348), SessionState.LeagueName + StringTable.Get(805498255));

        worker.ReportProgress(20, StringTable.Get(805498326));

        // Per-game stat lines of every player are collected and ordered by PlayerID. Season stat
        // lines follow in the same way from StatsCollection.
        List<PFS.PlayerStats> lstPlayerGameStatsNum = new List<PFS.PlayerStats>();
        foreach (PFS.Player pfsPlayer in SessionState.CurrentLeague.GetEveryPlayer())
        {
            lstPlayerGameStatsNum.AddRange(pfsPlayer.Games);
        }

        WriteCsvFile(typeof(PFS.PlayerStats), SessionState.LeagueName + StringTable.Get(805498155),
            lstPlayerGameStatsNum.OrderBy(stats => stats.PlayerID));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805498132), SessionState.LeagueName + StringTable.Get(805498155));

        worker.ReportProgress(30, StringTable.Get(805498234));

        List<PFS.PlayerStats> lstPlayerCP = new List<PFS.PlayerStats>();
        foreach (PFS.Player pfsPlayer in SessionState.CurrentLeague.GetEveryPlayer())
        {
            lstPlayerCP.AddRange(pfsPlayer.StatsCollection);
        }

        WriteCsvFile(typeof(PFS.PlayerStats), SessionState.LeagueName + StringTable.Get(805498193),
            lstPlayerCP.OrderBy(stats => stats.PlayerID));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805498044), SessionState.LeagueName + StringTable.Get(805498193));

        worker.ReportProgress(40, StringTable.Get(805498020));

        // Career stats give exactly one row per player, taken from each player's CareerStats.
        List<PFS.PlayerStats> lstPlayerCareerStats = SessionState.CurrentLeague.GetEveryPlayer()
            .Select(p => p.CareerStats).ToList();
        WriteCsvFile(typeof(PFS.PlayerStats), SessionState.LeagueName + StringTable.Get(805498107),
            lstPlayerCareerStats.OrderBy(stats => stats.PlayerID));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805498086), SessionState.LeagueName + StringTable.Get(805498107));

        worker.ReportProgress(50, StringTable.Get(805498062));

        WriteCsvFile(typeof(PFS.Team), SessionState.LeagueName + StringTable.Get(805497911),
            SessionState.CurrentLeague.GetTeams().OrderBy(t => t.TeamID));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805541067), SessionState.LeagueName + StringTable.Get(805497911));

        worker.ReportProgress(60, StringTable.Get(805497894));

        // Team stat lines use the same PlayerStats type and columns as player stats but are
        // ordered by their Team value. Team career stats follow with one row per team.
        List<PFS.PlayerStats> lstTeamStatsNum = new List<PFS.PlayerStats>();

        foreach (PFS.Team pfsTeam in SessionState.CurrentLeague.GetTeams())
        {
            lstTeamStatsNum.AddRange(pfsTeam.StatsCollection);
        }

        WriteCsvFile(typeof(PFS.PlayerStats), SessionState.LeagueName + StringTable.Get(805497979),
            lstTeamStatsNum.OrderBy(stats => stats.Team));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805497956), SessionState.LeagueName + StringTable.Get(805497979));

        worker.ReportProgress(70, StringTable.Get(805497930));

        List<PFS.PlayerStats> teamStatsComb = new List<PFS.PlayerStats>();
        teamStatsComb.AddRange(SessionState.CurrentLeague.GetTeams().Select(t => t.CareerStats));

        WriteCsvFile(typeof(PFS.PlayerStats), SessionState.LeagueName + StringTable.Get(805498799),
            teamStatsComb.OrderBy(stats => stats.Team));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805498760), SessionState.LeagueName + StringTable.Get(805498799));

        worker.ReportProgress(80, StringTable.Get(805498878));

        // Records are written in three separate exports: players (game, season and playoff lists),
        // teams and the league (each adding career records too). A new list is made for each
        // export so the rows do not mix. Records keep their list order, with no sort.
        List<PFS.RecordDetail> lstRecords = new List<PFS.RecordDetail>();

        foreach (PFS.Player player in SessionState.CurrentLeague.GetEveryPlayer())
        {
            lstRecords.AddRange(player.Records.GameRecords);
            lstRecords.AddRange(player.Records.SeasonRecords);
            lstRecords.AddRange(player.Records.PlayoffRecords);
        }

        WriteCsvFile(typeof(PFS.RecordDetail), SessionState.LeagueName + StringTable.Get(805498841), lstRecords);
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805498816), SessionState.LeagueName + StringTable.Get(805498841));

        lstRecords = new List<PFS.RecordDetail>();

        foreach (PFS.Team team in SessionState.CurrentLeague.GetTeams())
        {
            lstRecords.AddRange(team.Records.GameRecords);
            lstRecords.AddRange(team.Records.SeasonRecords);
            lstRecords.AddRange(team.Records.PlayoffRecords);
            lstRecords.AddRange(team.Records.CareerRecords);
        }

        WriteCsvFile(typeof(PFS.RecordDetail), SessionState.LeagueName + StringTable.Get(805498676), lstRecords);
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805498653), SessionState.LeagueName + StringTable.Get(805498676));

        lstRecords = new List<PFS.RecordDetail>();

        lstRecords.AddRange(SessionState.CurrentLeague.GetRecords().GameRecords);
        lstRecords.AddRange(SessionState.CurrentLeague.GetRecords().SeasonRecords);
        lstRecords.AddRange(SessionState.CurrentLeague.GetRecords().PlayoffRecords);
        lstRecords.AddRange(SessionState.CurrentLeague.GetRecords().CareerRecords);

        WriteCsvFile(typeof(PFS.RecordDetail), SessionState.LeagueName + StringTable.Get(805498639), lstRecords);
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805498742), SessionState.LeagueName + StringTable.Get(805498639));

        worker.ReportProgress(90, StringTable.Get(805498714));

        // Games from every schedule are collected, skipping schedules whose game list is null,
        // then ordered by season and then by week.
        List<PFS.Game> lstGames = new List<PFS.Game>();

        foreach (PFS.Schedule schedule in SessionState.CurrentLeague.GetSchedules())
        {
            if (schedule.GetGames() != null)
                lstGames.AddRange(schedule.GetGames());
        }

        WriteCsvFile(typeof(PFS.Game), SessionState.LeagueName + StringTable.Get(805498557),
            lstGames.OrderBy(game => game.Season)
                .ThenBy(game => game.WeekNumber));
        ImportCsvIntoDatabase(newFileName, StringTable.Get(805479657), SessionState.LeagueName + StringTable.Get(805498557));
    }

    /// <summary>
    /// Writes one CSV file into the league's CSV folder, overwriting any earlier file. Columns are
    /// the properties of itemType that carry a TagAttribute, with the attribute's label as header.
    /// Each item becomes one line, values are joined with the string-table separator, and a null
    /// value leaves an empty field. The file is flushed and closed even if a property read throws.
    /// </summary>
    private static void WriteCsvFile(Type itemType, string fileName, IEnumerable<object> items)
    {
        Dictionary<string, string> mapping = new Dictionary<string, string>();
        System.Reflection.PropertyInfo[] props = itemType.GetProperties();

        // Only tagged properties become columns, and the header and every row walk the same
        // mapping keys. Adding or removing a TagAttribute therefore adds or drops that column
        // everywhere at once.
        foreach (System.Reflection.PropertyInfo item in props)
        {
            var attr2 = item.GetCustomAttributes(typeof(TagAttribute), true);

            if (attr2.Length > 0)
            {
                TagAttribute attributes = (TagAttribute) attr2[0];
                mapping.Add(item.Name, attributes.GetLabel());
            }
        }

        System.IO.StreamWriter textWriter = new System.IO.StreamWriter(
            System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805494483)), fileName), false,
            System.Text.Encoding.Default);

        try
        {
            string str = string.Empty;

            // The header is built by placing the separator before every label except the first.
            // For labels A, B and C this gives A, sep, B, sep, C.
            foreach (string key in mapping.Keys)
            {
                if (str.Length > 0)
                {
                    str += StringTable.Get(805527853);
                }

                str += mapping[key];
            }

            textWriter.WriteLine(str);

            foreach (object item in items)
            {
                string output = string.Empty;
                bool first = true;

                foreach (string key in mapping.Keys)
                {
                    // Each value is looked up by property name on the item's runtime type and
                    // turned into text by string concatenation, which calls ToString in the
                    // current culture. Values are written as they are, with no quoting.
                    object obj2 = item.GetType().GetProperty(key).GetValue(item, null);

                    if (!first)
                    {
                        output += StringTable.Get(805527853);
                    }

                    if (obj2 != null)
                        output += obj2;

                    first = false;
                }

                textWriter.WriteLine(output);
            }
        }
        finally
        {
            // Flush and Close run in finally, so a partly written file is still released before
            // the exception leaves WriteCsvFile.
            textWriter.Flush();
            textWriter.Close();
        }
    }

    /// <summary>
    /// Lets the legacy league file name only the league's own types, the primitives and the
    /// generic collections that hold them; any other type in the file stops the load.
    /// </summary>
    private sealed class LeagueFileBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Resolves the type named in the stream, restricted to the two known assemblies. It throws
        /// SerializationException carrying the type name when the name cannot be resolved or the
        /// type fails IsLeagueDataType, and that ends the Deserialize call in LoadLeague.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // The name is rebuilt as an assembly-qualified name, and KnownAssembly resolves its
            // assembly. Because the resolver returns null for any other assembly, such types come
            // back null and are rejected on the next line.
            Type type = Type.GetType(typeName + ", " + assemblyName, KnownAssembly, null);
            if (type == null || !IsLeagueDataType(type))
            {
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
            return type;
        }

        /// <summary>
        /// Assemblies are matched on simple name only, so version, culture and key in the stored
        /// name are ignored. Only the core library and the assembly defining PFS.League can be
        /// returned.
        /// </summary>
        private static System.Reflection.Assembly KnownAssembly(System.Reflection.AssemblyName name)
        {
            return new[] { typeof(object).Assembly, typeof(PFS.League).Assembly }.FirstOrDefault(a => a.GetName().Name == name.Name);
        }

        private static bool IsLeagueDataType(Type type)
        {
            // Arrays are judged by their element type. For example, PFS.Player[] passes because
            // PFS.Player does, and an array of arrays is unwrapped one level per call.
            if (type.IsArray)
            {
                return IsLeagueDataType(type.GetElementType());
            }
            // Generic types pass only when they live in the same namespace as List<> and every
            // type argument passes too. For example, Dictionary<int, PFS.Team> is accepted, while
            // Nullable<int>, whose namespace is System, is rejected.
            if (type.IsGenericType)
            {
                return type.Namespace == typeof(List<>).Namespace && type.GetGenericArguments().All(IsLeagueDataType);
            }
            // Non-generic types pass when they come from the league's assembly, or are a
            // primitive, string, decimal, DateTime, TimeSpan or Guid. Any other core-library type
            // is rejected.
            return type.Assembly == typeof(PFS.League).Assembly || type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid);
        }
    }
}
