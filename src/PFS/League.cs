/*
 * Holds the league-wide state that protobuf-net saves and loads through the numbered ProtoMember
 * fields: player pools, draft selections, conferences, schedules, salary limits, publishing and
 * FTP settings, and playbook limits. The full constructor registers the new league as
 * SessionState.CurrentLeague, fills in its settings, loads the league structure through
 * LoadLeagueFromXml, and only then adds the first schedule and the record tables. Most getters are
 * plain accessors, but several turn a zero, null or NotSet value into a default and store it, so a
 * league loaded without that value still reads sensibly. A few members read
 * SessionState.CurrentLeague instead of this instance. Static helpers turn ratings and draft
 * values into adjustments and map integer codes to positions or label strings, partly at random.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using ProtoBuf;

namespace PFS
{

    public sealed partial class League
    {


        /// <summary>
        /// ProtoMember numbers are the keys of the fields in saved league data. Renumbering or
        /// reusing one makes saved leagues load values into the wrong field or lose them, so a new
        /// member needs a number not used anywhere else in the class.
        /// </summary>
        [ProtoMember(1)]
        private List<Player> freeagents = new List<Player>();

        [ProtoMember(2)]
        private List<Player> retiredplayers = new List<Player>();

        [ProtoMember(3)]
        private List<DraftSelection> m_DraftSelections = new List<DraftSelection>();

        [ProtoMember(4)]
        private List<Conference> m_Conferences = new List<Conference>();

        /// <summary>
        /// Has no ProtoMember number, so it is never part of the saved data. A loaded league starts
        /// with the initializer's empty list, and the full constructor replaces it with a fresh
        /// empty list.
        /// </summary>
        [NonSerialized]
        private List<Team> cachedTeams = new List<Team>();

        /// <summary>
        /// The full constructor adds one Schedule for the starting season to this list, after the
        /// league structure has been loaded.
        /// </summary>
        [ProtoMember(5)]
        private List<Schedule> m_Schedules = new List<Schedule>();

        [ProtoMember(15)]
        private long m_FileSize = 8000000L;

        /// <summary>
        /// FTP publishing settings start with an empty server, username, password and proxy, the
        /// standard FTP port 21, and fixed remote and web-root directories; they are read back
        /// unchanged by their getters.
        /// </summary>
        [ProtoMember(21)]
        private string m_FTPServer = string.Empty;

        [ProtoMember(22)]
        private int m_FTPPort = 21;

        [ProtoMember(23)]
        private string m_FTPRemoteDirectory = "/public_html/pfs/";

        [ProtoMember(24)]
        private string m_WebRoot = "/public_html/";

        [ProtoMember(25)]
        private string m_FTPUsername = string.Empty;

        [ProtoMember(26)]
        private string m_FTPPassword = string.Empty;

        [ProtoMember(27)]
        private string m_FTPProxy = string.Empty;

        [ProtoMember(28, IsRequired = true)] // written even when false: a default false would load back as the initializer's true
        private bool m_FTPPassiveMode = true;

        [ProtoMember(32)]
        private string m_PlayerPicturePath = string.Empty;

        /// <summary>
        /// Default cap, floor and ceiling are 100,000,000, 300,000 and 10,000,000. Among the
        /// methods shown, m_MinSalary is read only as the fallback for the tiered minimums below
        /// when one of them is zero.
        /// </summary>
        [ProtoMember(33)]
        private double m_SalaryCap = 100000000;

        [ProtoMember(34)]
        private double m_MinSalary = 300000;

        [ProtoMember(35)]
        private double m_MaxSalary = 10000000;

        [ProtoMember(42)]
        private List<LeagueHistory> m_History = new List<LeagueHistory>();

        [ProtoMember(47)]
        private int m_RosterSize = 53;

        [ProtoMember(60)]
        private List<Player> m_RedraftPlayers = new List<Player>();

        [ProtoMember(61)]
        private int m_PracticeSquadSize = 12;

        [ProtoMember(62)]
        private List<Player> m_UpcomingDraftPlayers = new List<Player>();

        /// <summary>
        /// The default comes from the string table; GetPlayerPhotoAssignmentMethod restores this
        /// same entry whenever the field is null or empty.
        /// </summary>
        [ProtoMember(73)]
        private string m_PlayerPhotoAssignmentMethod = StringTable.efe(805514834);

        /// <summary>
        /// SetNewsMessages can store null here; GetNewsMessages recreates an empty list in that
        /// case.
        /// </summary>
        [ProtoMember(80)]
        private List<NewsMessage> _NewsMessages = new List<NewsMessage>();

        [ProtoMember(83)]
        private List<PlayData> m_GameHighlights = new List<PlayData>();        

        /// <summary>
        /// Tiered minimum salaries chosen by rating band in GetMinSalaryForPlayer, plus a separate
        /// draft minimum. Each getter treats an exact zero as not set and returns m_MinSalary
        /// instead.
        /// </summary>
        [ProtoMember(99)]
        private double m_MinSalary95 = 300000;

        [ProtoMember(100)]
        private double m_MinSalary90 = 300000;

        [ProtoMember(101)]
        private double m_MinSalary80 = 300000;

        [ProtoMember(102)]
        private double m_MinSalary70 = 300000;

        [ProtoMember(103)]
        private double m_MinSalary60 = 300000;

        [ProtoMember(104)]
        private double m_MinSalaryDraft = 300000;

        [ProtoMember(105)]
        private int m_RunPassRatioBase = 34;

        [ProtoMember(106)]
        private int m_RunPassRatioModifier = 26;

        [ProtoMember(109)]
        private int m_PlaybookWeightMaximum = 10;

        [ProtoMember(110)]
        private int m_PlaybookRunMinimum = 3;

        [ProtoMember(111)]
        private int m_PlaybookPassMinimum = 3;

        /// <summary>
        /// Leaves the field initializers as the only setup: a league built this way is not
        /// registered with SessionState and gets no schedule, records or key from this constructor.
        /// </summary>
        public League()
        {
            
        }                

        /// <summary>
        /// Builds a new league in creation-draft state. The order of the steps matters, because
        /// later calls read values set by earlier ones.
        /// </summary>
        public League(string Name, int Season, Enums.LeagueFormat Format, int RosterSize, int PracticeSquadSize, int PreseasonGames)
        {

            // Registered first because methods here such as GetDataDirectory, GetPublishPbp and
            // BuildReportBody read SessionState.CurrentLeague instead of this, so from here on
            // they see the new league.
            SessionState.CurrentLeague = this;
            this.cachedTeams = new List<Team>();
            this.SetCurrentSeason(Season);
            this.SetLeagueName(Name);
            this.SetSchedules(new List<Schedule>());
            this.SetRetiredPlayers(new List<Player>());
            this.SetFreeAgents(new List<Player>());
            this.SetDraftSelections(new List<DraftSelection>());
            this.SetConferences(new List<Conference>());
            this.SetStyle("/public_html/pfs/");
            // Draft rounds must be set before LoadLeagueFromXml, which is handed GetDraftRounds()
            // as an argument.
            this.SetDraftRounds(7);
            // Starting in CreationDraft makes GetAddDraftRounds return roster plus practice squad
            // minus draft rounds until the state changes; roster and practice squad sizes are set
            // just below, before anything loads teams.
            this.SetState(Enums.LeagueState.CreationDraft);
            this.SetLeagueFormat(Format);
            this.SetRosterSize(RosterSize);
            this.SetPracticeSquadSize(PracticeSquadSize);
            this.SetPreseasonGames(PreseasonGames);
            this.SetPersonalitiesEnabled(true);
            this.SetLastPlayerId(1);
            this.SetLastGameId(1);
            // The format is passed by its ToString name, so renaming an Enums.LeagueFormat member
            // changes the text this call receives.
            this.LoadLeagueFromXml(this.GetCurrentSeason(), this.GetDraftRounds(), this.GetLeagueFormat().ToString());
            // The first schedule is built for the starting season only after the structure from
            // the XML is in place, and it is given this league.
            this.GetSchedules().Add(new Schedule(Season, this));
            // Each record object is stored first and then initialised or seeded through its
            // getter, so a set call must come before its matching init call.
            this.SetRecords(new Records());
            this.GetRecords().InitRecords();
            this.SetTop10Records(new Top10Records());
            this.GetTop10Records().SeedAllRecords();
            // The chat address is the first address DNS gives for this machine's host name, paired
            // with port 8000. A DNS lookup failure is not caught here and ends the constructor
            // with an exception.
            this.SetChatIpAddress(GetHostIpAddress());
            this.SetChatPortNumber(8000);
            // Each new league gets a fresh random GUID as its key.
            this.SetLeagueKey(System.Guid.NewGuid());
            this.SetUnlocked(true);
            this.SetHistory(new List<LeagueHistory>());
            this.SetNewsMessages(new List<NewsMessage>());                                    

        }

        /// <summary>
        /// Resolves the local host name and returns the first entry of its address list as text,
        /// which may be IPv4 or IPv6 in whatever order the resolver returns them. An empty address
        /// list yields an empty string.
        /// </summary>
        private static string GetHostIpAddress()
        {
            string hostName = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(hostName);
            
            string iP = string.Empty;

            IPAddress[] addressList = hostEntry.AddressList;
            int num = 0;
            // The body returns on its first pass, so at most one address is examined; the second
            // return only runs when the list is empty.
            while (num < addressList.Length)
            {
                IPAddress pAddress = addressList[num];
                iP = pAddress.ToString();
                return iP;
            }
            return iP;
        }

        public List<LeagueHistory> GetHistory()
        {
            return this.m_History;
        }

        public void SetHistory(List<LeagueHistory> value)
        {
            this.m_History = value;
        }
        
        public List<Message> GetMessages()
        {
            // Flattens every team's messages, taken through GetTeamMessages, into one new list in
            // the order GetTeams returns the teams; changing the returned list does not change any
            // team.
            return this.GetTeams().SelectMany<Team, Message>(GetTeamMessages).ToList<Message>();
        }        

        public List<NewsMessage> GetNewsMessages()
        {
            // Null is replaced by a new empty list that is stored, so a caller can always add to
            // the result and the additions stay with the league.
            return this._NewsMessages ?? (this._NewsMessages = new List<NewsMessage>());
        }

        public void SetNewsMessages(List<NewsMessage> value)
        {
            this._NewsMessages = value;
        }

        public string GetNewspaperName()
        {
            // Derived once from the current league name and stored. Renaming the league later does
            // not change it: name "Metro" gives "Metro Gazette" until SetNewspaperName is called.
            if (string.IsNullOrEmpty(this._LeagueNewspaperName))
            {
                this._LeagueNewspaperName = this.GetLeagueName() + " Gazette";
            }
            return this._LeagueNewspaperName;
        }

        public void SetNewspaperName(string value)
        {
            this._LeagueNewspaperName = value;
        }

        public string GetChampionshipGameName()
        {
            // A null or empty name is replaced by a fixed default and stored, so setting an empty
            // string brings that default back on the next read.
            if (string.IsNullOrEmpty(this._ChampionshipGameName))
            {
                this._ChampionshipGameName = "Super Bowl";
            }
            return this._ChampionshipGameName;
        }

        public void SetChampionshipGameName(string value)
        {
            this._ChampionshipGameName = value;
        }


        public int GetTradeDeadlineWeek()
        {
            // Zero means not set: it becomes week 6 and is stored, so setting 0 does not remove
            // the deadline, and the next read returns 6.
            if (this._TradeDeadlineWeek == 0)
            {
                this._TradeDeadlineWeek = 6;
            }
            return this._TradeDeadlineWeek;
        }

        public void SetTradeDeadlineWeek(int value)
        {
            this._TradeDeadlineWeek = value;
        }

        public void SetFtpServer(string value)
        {
            this.m_FTPServer = value;
        }

        public string GetFtpServer()
        {
            return this.m_FTPServer;
        }

        public int GetFtpPort()
        {
            return this.m_FTPPort;
        }

        public void SetFtpPort(int value)
        {
            this.m_FTPPort = value;
        }

        public double GetSalaryCap()
        {
            return this.m_SalaryCap;
        }

        public void SetSalaryCap(double value)
        {
            this.m_SalaryCap = value;
        }

        /// <summary>
        /// Tiers are tested from the highest threshold down and the first match wins: rating 97
        /// uses the 95 tier, 92 the 90 tier, 80 the 80 tier, 79 the 70 tier, and anything below 70,
        /// ratings under 60 included, uses the 60 tier. A null player throws when its rating is
        /// read.
        /// </summary>
        public double GetMinSalaryForPlayer(Player player)
        {
            int playerRating = player.PlayerRating;
            if (playerRating >= 95)
            {
                return this.GetMinSalary95();
            }
            if (playerRating >= 90)
            {
                return this.GetMinSalary90();
            }
            if (playerRating >= 80)
            {
                return this.GetMinSalary80();
            }
            if (playerRating >= 70)
            {
                return this.GetMinSalary70();
            }
            return this.GetMinSalary60();
        }

        public double GetMinSalary95()
        {
            // Only an exact 0.0 falls back to m_MinSalary; any other value, negative included, is
            // returned as stored. Example: tier 0 with m_MinSalary 300,000 returns 300,000. The
            // other tiers below follow this same rule.
            if (!this.m_MinSalary95.Equals(0))
            {
                return this.m_MinSalary95;
            }
            return this.m_MinSalary;
        }

        public void SetMinSalary95(double value)
        {
            this.m_MinSalary95 = value;
        }

        public double GetMinSalary90()
        {
            if (!this.m_MinSalary90.Equals(0))
            {
                return this.m_MinSalary90;
            }
            return this.m_MinSalary;
        }

        public void SetMinSalary90(double value)
        {
            this.m_MinSalary90 = value;
        }

        public double GetMinSalary80()
        {
            if (!this.m_MinSalary80.Equals(0))
            {
                return this.m_MinSalary80;
            }
            return this.m_MinSalary;
        }

        public void SetMinSalary80(double value)
        {
            this.m_MinSalary80 = value;
        }

        public double GetMinSalary70()
        {
            if (!this.m_MinSalary70.Equals(0))
            {
                return this.m_MinSalary70;
            }
            return this.m_MinSalary;
        }

        public void SetMinSalary70(double value)
        {
            this.m_MinSalary70 = value;
        }

        public double GetMinSalary60()
        {
            if (!this.m_MinSalary60.Equals(0))
            {
                return this.m_MinSalary60;
            }
            return this.m_MinSalary;
        }

        public void SetMinSalary60(double value)
        {
            this.m_MinSalary60 = value;
        }

        public double GetMinSalaryDraft()
        {
            // The draft minimum uses the same zero fallback but is not among the tiers that
            // GetMinSalaryForPlayer chooses from.
            if (!this.m_MinSalaryDraft.Equals(0))
            {
                return this.m_MinSalaryDraft;
            }
            return this.m_MinSalary;
        }

        public void SetMinSalaryDraft(double value)
        {
            this.m_MinSalaryDraft = value;
        }

        public double GetMaxSalary()
        {
            return this.m_MaxSalary;
        }

        public void SetMaxSalary(double value)
        {
            this.m_MaxSalary = value;
        }

        public double GetMaxSalaryDraft()
        {
            // Unlike the minimum tiers, a zero here is overwritten with the current m_MaxSalary
            // and stored, so the value is fixed at first read: with a max of 10,000,000 it becomes
            // 10,000,000 and stays there even if SetMaxSalary later raises the max.
            if (this.m_MaxSalaryDraft.Equals(0))
            {
                this.m_MaxSalaryDraft = this.m_MaxSalary;
            }
            return this.m_MaxSalaryDraft;
        }

        public void SetMaxSalaryDraft(double value)
        {
            this.m_MaxSalaryDraft = value;
        }

        public bool GetExportPlayers()
        {
            return this.m_ExportPlayers;
        }

        public void SetExportPlayers(bool value)
        {
            this.m_ExportPlayers = value;
        }

        public bool GetExportPlayerPictures()
        {
            return this.m_ExportPlayerPictures;
        }

        public void SetExportPlayerPictures(bool value)
        {
            this.m_ExportPlayerPictures = value;
        }

        public bool GetPublishHtml()
        {
            return this.m_PublishHTML;
        }

        public void SetPublishHtml(bool value)
        {
            this.m_PublishHTML = value;
        }

        public bool GetPublishDb()
        {
            return this.m_PublishDB;
        }

        public void SetPublishDb(bool value)
        {
            this.m_PublishDB = value;
        }

        public bool GetPublishPbp()
        {
            // Reads the type of SessionState.CurrentLeague, not of this instance: whenever the
            // current league is a Sandbox, play-by-play publishing reports true whatever
            // m_PublishPBP holds.
            if (SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Sandbox)
            {
                return true;
            }
            return this.m_PublishPBP;
        }

        public void SetPublishPbp(bool value)
        {
            this.m_PublishPBP = value;
        }

        public bool GetPublishZip()
        {
            return this.m_PublishZip;
        }

        public void SetPublishZip(bool value)
        {
            this.m_PublishZip = value;
        }

        public bool GetArchiveHtml()
        {
            return this.m_ArchiveHTML;
        }

        public void SetArchiveHtml(bool value)
        {
            this.m_ArchiveHTML = value;
        }

        public Enums.LeagueType GetLeagueType()
        {
            return this.m_LeagueType;
        }

        public void SetLeagueType(Enums.LeagueType value)
        {
            this.m_LeagueType = value;
        }

        public Enums.LeagueFormat GetLeagueFormat()
        {
            return this.m_LeagueFormat;
        }

        public void SetLeagueFormat(Enums.LeagueFormat value)
        {
            this.m_LeagueFormat = value;
        }

        public Enums.OvertimeFormat GetOvertimeFormat()
        {
            // NotSet is replaced by OneExtraQuarter and stored. The regular-season and playoff
            // overtime settings are kept apart; the playoff one falls back to SuddenDeath below.
            if (this._LeagueOvertimeFormat == Enums.OvertimeFormat.NotSet)
            {
                this._LeagueOvertimeFormat = Enums.OvertimeFormat.OneExtraQuarter;
            }
            return this._LeagueOvertimeFormat;
        }

        public void SetOvertimeFormat(Enums.OvertimeFormat value)
        {
            this._LeagueOvertimeFormat = value;
        }

        public Enums.OvertimeFormat GetPlayoffOvertimeFormat()
        {
            if (this._LeaguePlayoffOvertimeFormat == Enums.OvertimeFormat.NotSet)
            {
                this._LeaguePlayoffOvertimeFormat = Enums.OvertimeFormat.SuddenDeath;
            }
            return this._LeaguePlayoffOvertimeFormat;
        }

        public void SetPlayoffOvertimeFormat(Enums.OvertimeFormat value)
        {
            this._LeaguePlayoffOvertimeFormat = value;
        }

        public int GetPenaltyForDroppingPlayer()
        {
            return this._PenaltyForDroppingPlayer;
        }

        public void SetPenaltyForDroppingPlayer(int value)
        {
            this._PenaltyForDroppingPlayer = value;
        }

        public bool GetChangedFormat()
        {
            return this.m_ChangedFormat;
        }

        public void SetChangedFormat(bool value)
        {
            this.m_ChangedFormat = value;
        }

        public bool GetRedraft()
        {
            return this.m_Redraft;
        }

        public void SetRedraft(bool value)
        {
            this.m_Redraft = value;
        }

        public List<Player> GetRedraftPlayers()
        {
            return this.m_RedraftPlayers;
        }

        public void SetRedraftPlayers(List<Player> value)
        {
            this.m_RedraftPlayers = value;
        }

        public List<Player> GetUpcomingDraftPlayers()
        {
            return this.m_UpcomingDraftPlayers;
        }

        public void SetUpcomingDraftPlayers(List<Player> value)
        {
            this.m_UpcomingDraftPlayers = value;
        }

        public string GetPlayerPhotoAssignmentMethod()
        {
            // Null or empty falls back to the same string-table entry as the field initializer,
            // and the result is stored.
            if (string.IsNullOrEmpty(this.m_PlayerPhotoAssignmentMethod))
            {
                this.m_PlayerPhotoAssignmentMethod = StringTable.efe(805514834);
            }
            return this.m_PlayerPhotoAssignmentMethod;
        }

        public void SetPlayerPhotoAssignmentMethod(string value)
        {
            this.m_PlayerPhotoAssignmentMethod = value;
        }

        public int GetRosterSize()
        {
            // Zero reads as 53 and is stored, matching the field initializer, so a roster size of
            // 0 cannot be kept.
            if (this.m_RosterSize == 0)
            {
                this.m_RosterSize = 53;
            }
            return this.m_RosterSize;
        }

        public void SetRosterSize(int value)
        {
            this.m_RosterSize = value;
        }

        public int GetRunPassRatioBase()
        {
            return this.m_RunPassRatioBase;
        }

        public void SetRunPassRatioBase(int value)
        {
            this.m_RunPassRatioBase = value;
        }

        public int GetRunPassRatioModifier()
        {
            return this.m_RunPassRatioModifier;
        }

        public void SetRunPassRatioModifier(int value)
        {
            this.m_RunPassRatioModifier = value;
        }

        public int GetRushingModifier()
        {
            return this.m_RushingModifier;
        }

        public void SetRushingModifier(int value)
        {
            this.m_RushingModifier = value;
        }

        public int GetPassingModifier()
        {
            return this.m_PassingModifier;
        }

        public void SetPassingModifier(int value)
        {
            this.m_PassingModifier = value;
        }

        public int GetPlaybookWeightMaximum()
        {
            return this.m_PlaybookWeightMaximum;
        }

        public void SetPlaybookWeightMaximum(int value)
        {
            this.m_PlaybookWeightMaximum = value;
        }

        public int GetPlaybookRunMinimum()
        {
            return this.m_PlaybookRunMinimum;
        }

        public void SetPlaybookRunMinimum(int value)
        {
            this.m_PlaybookRunMinimum = value;
        }

        public int GetPlaybookPassMinimum()
        {
            return this.m_PlaybookPassMinimum;
        }

        public void SetPlaybookPassMinimum(int value)
        {
            this.m_PlaybookPassMinimum = value;
        }

        public bool GetUnlockDepthChart()
        {
            return this.m_UnlockDepthChart;
        }

        public void SetUnlockDepthChart(bool value)
        {
            this.m_UnlockDepthChart = value;
        }

        public int GetPracticeSquadSize()
        {
            // Zero reads as 12 and is stored, matching the field initializer; the creation-draft
            // round count in GetAddDraftRounds depends on this value.
            if (this.m_PracticeSquadSize == 0)
            {
                this.m_PracticeSquadSize = 12;
            }
            return this.m_PracticeSquadSize;
        }

        public void SetPracticeSquadSize(int value)
        {
            this.m_PracticeSquadSize = value;
        }

        public string GetFtpRemoteDirectory()
        {
            return this.m_FTPRemoteDirectory;
        }

        public void SetFtpRemoteDirectory(string value)
        {
            this.m_FTPRemoteDirectory = value;
        }

        public Bitmap GetLeagueBackground()
        {
            // An image still held in _LeagueBackground is converted into _LeagueBackgroundBytes
            // once and then dropped, so from then on the bytes are the only store; the returned
            // image is rebuilt from those bytes on each call.
            if (this._LeagueBackground != null)
            {
                this._LeagueBackgroundBytes = GameDataUtilities.ToByteArray(this._LeagueBackground);
                this._LeagueBackground = null;
            }
            return GameDataUtilities.ToBitmap(this._LeagueBackgroundBytes);
        }

        public void SetLeagueBackground(Bitmap value)
        {
            // Only the byte form is written; callers read it back through GetLeagueBackground.
            this._LeagueBackgroundBytes = GameDataUtilities.ToByteArray(value);
        }

        public string GetWebRoot()
        {
            return this.m_WebRoot;
        }

        public void SetWebRoot(string value)
        {
            this.m_WebRoot = value;
        }

        public string GetFtpUsername()
        {
            return this.m_FTPUsername;
        }

        public void SetFtpUsername(string value)
        {
            this.m_FTPUsername = value;
        }

        public string GetFtpPassword()
        {
            return this.m_FTPPassword;
        }

        public void SetFtpPassword(string value)
        {
            this.m_FTPPassword = value;
        }

        public string GetFtpProxy()
        {
            return this.m_FTPProxy;
        }

        public void SetFtpProxy(string value)
        {
            this.m_FTPProxy = value;
        }

        public bool GetFtpPassiveMode()
        {
            return this.m_FTPPassiveMode;
        }

        public void SetFtpPassiveMode(bool value)
        {
            this.m_FTPPassiveMode = value;
        }

        public string GetChatIpAddress()
        {
            return this.m_ChatIPAddress;
        }

        public void SetChatIpAddress(string value)
        {
            this.m_ChatIPAddress = value;
        }

        /// <summary>
        /// The port is held as a short, so only values up to 32767 can be stored; the constructor's
        /// 8000 fits.
        /// </summary>
        public short GetChatPortNumber()
        {
            return this.m_ChatPortNumber;
        }

        public void SetChatPortNumber(short value)
        {
            this.m_ChatPortNumber = value;
        }

        public int GetDraftRounds()
        {
            return this.m_DraftRounds;
        }

        public void SetDraftRounds(int value)
        {
            this.m_DraftRounds = value;
        }

        /// <summary>
        /// Current-season rounds a team gets on top of GetDraftRounds when it is created. While the
        /// league is being created its creation draft (AddRegularDraft and the like) runs roster
        /// plus practice squad rounds, so the teams need a pick in each of them; later, none.
        /// </summary>
        public int GetAddDraftRounds()
        {
            if (this.GetState() == Enums.LeagueState.CreationDraft)
            {
                // Example: with a roster of 53, a practice squad of 12 and the constructor's 7
                // draft rounds this is 53 + 12 - 7 = 58, giving each team 65 current-season picks
                // in all, one per roster and practice-squad place.
                return this.GetRosterSize() + this.GetPracticeSquadSize() - this.GetDraftRounds();
            }
            return 0;
        }

        public Draft GetCurrentDraft()
        {
            return this.m_CurrentDraft;
        }

        public void SetCurrentDraft(Draft value)
        {
            this.m_CurrentDraft = value;
        }

        /// <summary>
        /// Returns exactly what GetWebRoot returns; there is no separate alias setting.
        /// </summary>
        public string GetWebRootAlias()
        {
            return this.GetWebRoot();
        }

        public string GetDataDirectory()
        {
            // Reads the type of SessionState.CurrentLeague: Sandbox and Career leagues keep their
            // data under the Leagues subfolder of the local league data folder, and any other type
            // uses the web root.
            if (SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Sandbox || SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Career)
            {
                return Path.Combine(GameDataUtilities.GetLeagueDataFolder(), "Leagues");
            }
            return this.GetWebRoot();
        }

        public bool GetDisableInjuries()
        {
            return this._DisableInjuries;
        }

        public void SetDisableInjuries(bool value)
        {
            this._DisableInjuries = value;
        }

        public bool GetDisablePlayDisplay()
        {
            return this._DisablePlayDisplay;
        }

        public void SetDisablePlayDisplay(bool value)
        {
            this._DisablePlayDisplay = value;
        }

        public bool GetDisableHtmlMenu()
        {
            return this._DisableHTMLMenu;
        }

        public void SetDisableHtmlMenu(bool value)
        {
            this._DisableHTMLMenu = value;
        }

        public bool GetDisableHiddenScores()
        {
            return this._DisableHiddenScores;
        }

        public void SetDisableHiddenScores(bool value)
        {
            this._DisableHiddenScores = value;
        }

        public bool GetDisableCustomPlaybooks()
        {
            return this._DisableCustomPlaybooks;
        }

        public void SetDisableCustomPlaybooks(bool value)
        {
            this._DisableCustomPlaybooks = value;
        }

        public bool GetDisallowTeamsExceedCapForExtensions()
        {
            return this._DisallowTeamsExceedCapForExtensions;
        }

        public void SetDisallowTeamsExceedCapForExtensions(bool value)
        {
            this._DisallowTeamsExceedCapForExtensions = value;
        }

        public string GetDefaultPicturesFolder()
        {
            // News pictures always live under Leagues/Pictures/News inside the league data folder;
            // no setting here changes that path.
            return Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), "Leagues"), "Pictures"), "News");
        }

        public string GetPlayerPicturePath()
        {
            // Null is normalised to empty and stored; an empty path then means the default
            // Leagues/Pictures/Players folder, so clearing the setting restores the default.
            if (this.m_PlayerPicturePath == null)
            {
                this.m_PlayerPicturePath = string.Empty;
            }
            if (this.m_PlayerPicturePath.Length > 0)
            {
                return this.m_PlayerPicturePath;
            }
            return Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), "Leagues"), "Pictures"), "Players");
        }

        public void SetPlayerPicturePath(string value)
        {
            this.m_PlayerPicturePath = value;
        }

        public bool GetUseSalaryEngine()
        {
            return this.m_UseSalaryEngine;
        }

        public void SetUseSalaryEngine(bool value)
        {
            this.m_UseSalaryEngine = value;
        }

        public bool GetSerpentineDraft()
        {
            return this.m_SerpentineDraft;
        }

        public void SetSerpentineDraft(bool value)
        {
            this.m_SerpentineDraft = value;
        }

        public string BuildReportText(bool includeMenu, Enums.HtmlFormat format)
        {
            // Same as BuildReportBody with no forced summary and no extra text, so the summary
            // then depends only on format and menu settings.
            return this.BuildReportBody(includeMenu, format, false, string.Empty);
        }

        /// <summary>
        /// Builds PHP source text in a fixed order: a comment line, a timezone call, the storage
        /// paths, an optional storage summary, extraText, a blank line, then three flag assignments
        /// chosen by format. extraText must not be null, because its Length is read.
        /// </summary>
        public string BuildReportBody(bool includeMenu, Enums.HtmlFormat format, bool includeSummary, string extraText)
        {
            string str = string.Empty;
            str += "//Default Variables for All Leagues";
            str += Environment.NewLine;
            str += "date_default_timezone_set('America/New_York');";
            str = str + Environment.NewLine + Environment.NewLine;
            str += this.GetStoragePaths(format);
            // && binds tighter than ||, so the summary is added when includeSummary is true, or
            // when the format is FantasyFootball, the menu is requested and the menu is not
            // disabled on SessionState.CurrentLeague.
            if (includeSummary || format == Enums.HtmlFormat.FantasyFootball && includeMenu && !SessionState.CurrentLeague.GetDisableHtmlMenu())
            {
                str += this.GetStorageSummary(format);
            }
            if (extraText.Length > 0)
            {
                str += extraText;
            }
            str += Environment.NewLine;
            // This is the same three-part test as above. Both FantasyFootball branches write the
            // same three FALSE flags and only this one appends BuildSummaryReport; every other
            // format sets $ShowDraftpicks to TRUE.
            if (format == Enums.HtmlFormat.FantasyFootball && includeMenu && !SessionState.CurrentLeague.GetDisableHtmlMenu())
            {
                str += "$Draftpicks = FALSE;";
                str += Environment.NewLine;
                str += "$ShowDraftpicks = FALSE;";
                str += Environment.NewLine;
                str += "$Conferences = FALSE;";
                str += Environment.NewLine;
                str += this.BuildSummaryReport();
            }
            else if (format == Enums.HtmlFormat.FantasyFootball)
            {
                str += "$Draftpicks = FALSE;";
                str += Environment.NewLine;
                str += "$ShowDraftpicks = FALSE;";
                str += Environment.NewLine;
                str += "$Conferences = FALSE;";
                str += Environment.NewLine;
            }
            else
            {
                str += "$Draftpicks = FALSE;";
                str += Environment.NewLine;
                str += "$ShowDraftpicks = TRUE;";
                str += Environment.NewLine;
                str += "$Conferences = FALSE;";
                str += Environment.NewLine;
            }
            return str;
        }

        /// <summary>
        /// For any format except FantasyFootball the result is the text &lt;option
        /// value=1&gt;Fantasy Football - Individual Stats with no closing tag. For FantasyFootball
        /// the selected attribute and a line break come first, followed by a second "&lt;option "
        /// before the value.
        /// </summary>
        public static string BuildReportHeader(Enums.HtmlFormat format)
        {
            string str = string.Empty;
            str += "<option ";
            if (format == Enums.HtmlFormat.FantasyFootball)
            {
                str += "selected=\"selected\"";
                str += Environment.NewLine;
                str += "<option ";
            }
            str += "value=1>";
            str += "Fantasy Football - Individual Stats";
            return str;
        }

        /// <summary>
        /// Maps a rating to a negative adjustment through five-point bands that never overlap, so
        /// at most one assignment runs: up to 40 gives -35, 41 to 60 gives -30, 61 to 80 gives -25,
        /// 81 to 90 gives -20, 91 to 95 gives -15 and above 95 gives -10. Negative ratings match no
        /// band and stay at 0.
        /// </summary>
        public static int GetRatingAdjustmentLow(int rating, bool starter)
        {
            int num = 0;
            if (rating >= 0 && rating <= 10)
            {
                num = -35;
            }
            if (rating > 10 && rating <= 15)
            {
                num = -35;
            }
            if (rating > 15 && rating <= 20)
            {
                num = -35;
            }
            if (rating > 20 && rating <= 25)
            {
                num = -35;
            }
            if (rating > 25 && rating <= 30)
            {
                num = -35;
            }
            if (rating > 30 && rating <= 35)
            {
                num = -35;
            }
            if (rating > 35 && rating <= 40)
            {
                num = -35;
            }
            if (rating > 40 && rating <= 45)
            {
                num = -30;
            }
            if (rating > 45 && rating <= 50)
            {
                num = -30;
            }
            if (rating > 50 && rating <= 55)
            {
                num = -30;
            }
            if (rating > 55 && rating <= 60)
            {
                num = -30;
            }
            if (rating > 60 && rating <= 65)
            {
                num = -25;
            }
            if (rating > 65 && rating <= 70)
            {
                num = -25;
            }
            if (rating > 70 && rating <= 75)
            {
                num = -25;
            }
            if (rating > 75 && rating <= 80)
            {
                num = -25;
            }
            if (rating > 80 && rating <= 85)
            {
                num = -20;
            }
            if (rating > 85 && rating <= 90)
            {
                num = -20;
            }
            if (rating > 90 && rating <= 95)
            {
                num = -15;
            }
            if (rating > 95)
            {
                num = -10;
            }
            // Non-starters get 3 added after the band is chosen: rating 72 gives -25 for a starter
            // and -22 otherwise.
            if (!starter)
            {
                num += 3;
            }
            return num;
        }

        /// <summary>
        /// Upper counterpart of GetRatingAdjustmentLow with the same non-overlapping bands: up to
        /// 25 gives -25, 26 to 45 gives -20, 46 to 60 gives -15, 61 to 70 gives -10, 71 to 80 gives
        /// -5, 81 to 90 gives 0 and above 90 gives 5; negative ratings stay at 0. For every rating
        /// and starter flag, this value is at least the low one.
        /// </summary>
        public static int GetRatingAdjustmentHigh(int rating, bool starter)
        {
            int num = 0;
            if (rating >= 0 && rating <= 10)
            {
                num = -25;
            }
            if (rating > 10 && rating <= 15)
            {
                num = -25;
            }
            if (rating > 15 && rating <= 20)
            {
                num = -25;
            }
            if (rating > 20 && rating <= 25)
            {
                num = -25;
            }
            if (rating > 25 && rating <= 30)
            {
                num = -20;
            }
            if (rating > 30 && rating <= 35)
            {
                num = -20;
            }
            if (rating > 35 && rating <= 40)
            {
                num = -20;
            }
            if (rating > 40 && rating <= 45)
            {
                num = -20;
            }
            if (rating > 45 && rating <= 50)
            {
                num = -15;
            }
            if (rating > 50 && rating <= 55)
            {
                num = -15;
            }
            if (rating > 55 && rating <= 60)
            {
                num = -15;
            }
            if (rating > 60 && rating <= 65)
            {
                num = -10;
            }
            if (rating > 65 && rating <= 70)
            {
                num = -10;
            }
            if (rating > 70 && rating <= 75)
            {
                num = -5;
            }
            if (rating > 75 && rating <= 80)
            {
                num = -5;
            }
            if (rating > 80 && rating <= 85)
            {
                num = 0;
            }
            if (rating > 85 && rating <= 90)
            {
                num = 0;
            }
            if (rating > 90 && rating <= 95)
            {
                num = 5;
            }
            if (rating > 95)
            {
                num = 5;
            }
            // Non-starters gain 5 here against 3 in the low table, so their range is wider: rating
            // 92 as a non-starter gives -12 from the low table and 10 from this one.
            if (!starter)
            {
                num += 5;
            }
            return num;
        }

        /// <summary>
        /// Values below 375 get 0. From 375 the bands are 25 wide: 375 to 399 gives -10, 400 to 424
        /// gives -5, 425 to 449 gives 0, then 2 more per band up to 12 for 575 to 599, and 600 or
        /// more gives 15. Example: 510 falls in 500 to 524 and returns 6.
        /// </summary>
        public static int GetDraftValueAdjustment(int val)
        {
            int num = 0;
            if (val >= 375 && val < 400)
            {
                num = -10;
            }
            if (val >= 400 && val < 425)
            {
                num = -5;
            }
            if (val >= 425 && val < 450)
            {
                num = 0;
            }
            if (val >= 450 && val < 475)
            {
                num = 2;
            }
            if (val >= 475 && val < 500)
            {
                num = 4;
            }
            if (val >= 500 && val < 525)
            {
                num = 6;
            }
            if (val >= 525 && val < 550)
            {
                num = 8;
            }
            if (val >= 550 && val < 575)
            {
                num = 10;
            }
            if (val >= 575 && val < 600)
            {
                num = 12;
            }
            if (val >= 600)
            {
                num = 15;
            }
            return num;
        }

        /// <summary>
        /// Codes 1 to 16 map to fixed positions, with 13 and 14 both giving LB and 16 choosing
        /// between FS and SS at random on each call, so that code can return different results. Any
        /// other code draws a random position weighted by MaxPositionCountPerTeam.
        /// </summary>
        public static Enums.Position GetPositionForCode(int code)
        {
            List<Enums.Position> positions;
            int index;
            Enums.Position positions1;
            int num = code;
            switch (num)
            {
                case 1:
                    {
                        return Enums.Position.QB;
                    }
                case 2:
                    {
                        return Enums.Position.RB;
                    }
                case 3:
                    {
                        return Enums.Position.FB;
                    }
                case 4:
                    {
                        return Enums.Position.TE;
                    }
                case 5:
                    {
                        return Enums.Position.WR;
                    }
                case 6:
                    {
                        return Enums.Position.C;
                    }
                case 7:
                    {
                        return Enums.Position.G;
                    }
                case 8:
                    {
                        return Enums.Position.T;
                    }
                case 9:
                    {
                        return Enums.Position.P;
                    }
                case 10:
                    {
                        return Enums.Position.K;
                    }
                case 11:
                    {
                        return Enums.Position.DE;
                    }
                case 12:
                    {
                        return Enums.Position.DT;
                    }
                case 13:
                case 14:
                    {
                        return Enums.Position.LB;
                    }
                case 15:
                    {
                        return Enums.Position.CB;
                    }
                case 16:
                    {
                        if (GameDataUtilities.NextIntBetween(1, 100) > 50)
                        {
                            return Enums.Position.FS;
                        }
                        return Enums.Position.SS;
                    }
                default:
                    {
                        positions = new List<Enums.Position>();
                        // Each position is added MaxPositionCountPerTeam + 1 times, since the loop
                        // runs from 0 to index inclusive, and K and P get one more copy each: a
                        // position with a maximum of 2 appears 3 times, and K with a maximum of 1
                        // also appears 3 times.
                        foreach (Enums.Position position in GameDataUtilities.AllPositions)
                        {
                            index = Draft.MaxPositionCountPerTeam(position);
                            if (position == Enums.Position.K)
                            {
                                index++;
                            }
                            if (position == Enums.Position.P)
                            {
                                index++;
                            }
                            for (int i = 0; i <= index; i++)
                            {
                                positions.Add(position);
                            }
                        }
                        // The 1-based random draw is shifted down by one to index the list, so
                        // positions with more copies are picked more often.
                        positions1 = positions[GameDataUtilities.NextIntBetween(1, positions.Count) - 1];
                        return positions1;
                    }
            }
        }

        /// <summary>
        /// Fixed lookup from a code to a label string: codes 1 to 114 plus 132, 148, 203 and 221
        /// have entries, and any other code yields an empty string. Several codes share a label (1
        /// and 49 both give "88", 8 and 42 both "99", 68 and 72 both "78"), so a label cannot be
        /// mapped back to a single code.
        /// </summary>
        public static string GetLabelForCode(int code)
        {
            int num = code;
            switch (num)
            {
                case 1:
                    {
                        return "88";
                    }
                case 2:
                    {
                        return "81";
                    }
                case 3:
                    {
                        return "80";
                    }
                case 4:
                    {
                        return "95";
                    }
                case 5:
                    {
                        return "94";
                    }
                case 6:
                    {
                        return "93";
                    }
                case 7:
                    {
                        return "92";
                    }
                case 8:
                    {
                        return "99";
                    }
                case 9:
                    {
                        return "98";
                    }
                case 10:
                    {
                        return "97";
                    }
                case 11:
                    {
                        return "96";
                    }
                case 12:
                    {
                        return "47";
                    }
                case 13:
                    {
                        return "46";
                    }
                case 14:
                    {
                        return "45";
                    }
                case 15:
                    {
                        return "42";
                    }
                case 16:
                    {
                        return "91";
                    }
                case 17:
                    {
                        return "90";
                    }
                case 18:
                    {
                        return "101";
                    }
                case 19:
                    {
                        return "40";
                    }
                case 20:
                    {
                        return "31";
                    }
                case 21:
                    {
                        return "30";
                    }
                case 22:
                    {
                        return "29";
                    }
                case 23:
                    {
                        return "28";
                    }
                case 24:
                    {
                        return "20";
                    }
                case 25:
                    {
                        return "23";
                    }
                case 26:
                    {
                        return "26";
                    }
                case 27:
                    {
                        return "34";
                    }
                case 28:
                    {
                        return "13";
                    }
                case 29:
                    {
                        return "8";
                    }
                case 30:
                    {
                        return "5";
                    }
                case 31:
                    {
                        return "2";
                    }
                case 32:
                    {
                        return "10";
                    }
                case 33:
                    {
                        return "9";
                    }
                case 34:
                    {
                        return "7";
                    }
                case 35:
                    {
                        return "3";
                    }
                case 36:
                    {
                        return "97";
                    }
                case 37:
                    {
                        return "96";
                    }
                case 38:
                    {
                        return "95";
                    }
                case 39:
                    {
                        return "94";
                    }
                case 40:
                    {
                        return "91";
                    }
                case 41:
                    {
                        return "90";
                    }
                case 42:
                    {
                        return "99";
                    }
                case 43:
                    {
                        return "98";
                    }
                case 44:
                    {
                        return "59";
                    }
                case 45:
                    {
                        return "58";
                    }
                case 46:
                    {
                        return "57";
                    }
                case 47:
                    {
                        return "55";
                    }
                case 48:
                    {
                        return "89";
                    }
                case 49:
                    {
                        return "88";
                    }
                case 50:
                    {
                        return "50";
                    }
                case 51:
                    {
                        return "51";
                    }
                case 52:
                    {
                        return "54";
                    }
                case 53:
                    {
                        return "52";
                    }
                case 54:
                    {
                        return "53";
                    }
                case 55:
                    {
                        return "15";
                    }
                case 56:
                    {
                        return "14";
                    }
                case 57:
                    {
                        return "33";
                    }
                case 58:
                    {
                        return "32";
                    }
                case 59:
                    {
                        return "35";
                    }
                case 60:
                    {
                        return "38";
                    }
                case 61:
                    {
                        return "36";
                    }
                case 62:
                    {
                        return "16";
                    }
                case 63:
                    {
                        return "19";
                    }
                case 64:
                    {
                        return "18";
                    }
                case 65:
                    {
                        return "22";
                    }
                case 66:
                    {
                        return "85";
                    }
                case 67:
                    {
                        return "84";
                    }
                case 68:
                    {
                        return "78";
                    }
                case 69:
                    {
                        return "74";
                    }
                case 70:
                    {
                        return "25";
                    }
                case 71:
                    {
                        return "27";
                    }
                case 72:
                    {
                        return "78";
                    }
                case 73:
                    {
                        return "7";
                    }
                case 74:
                    {
                        return "1";
                    }
                case 75:
                    {
                        return "87";
                    }
                case 76:
                    {
                        return "83";
                    }
                case 77:
                    {
                        return "82";
                    }
                case 78:
                    {
                        return "76";
                    }
                case 79:
                    {
                        return "72";
                    }
                case 80:
                    {
                        return "70";
                    }
                case 81:
                    {
                        return "69";
                    }
                case 82:
                    {
                        return "68";
                    }
                case 83:
                    {
                        return "86";
                    }
                case 84:
                    {
                        return "79";
                    }
                case 85:
                    {
                        return "67";
                    }
                case 86:
                    {
                        return "66";
                    }
                case 87:
                    {
                        return "61";
                    }
                case 88:
                    {
                        return "77";
                    }
                case 89:
                    {
                        return "75";
                    }
                case 90:
                    {
                        return "73";
                    }
                case 91:
                    {
                        return "71";
                    }
                case 92:
                    {
                        return "62";
                    }
                case 93:
                    {
                        return "56";
                    }
                case 94:
                    {
                        return "9O";
                    }
                case 95:
                    {
                        return "65";
                    }
                case 96:
                    {
                        return "64";
                    }
                case 97:
                    {
                        return "63";
                    }
                case 98:
                    {
                        return "60";
                    }
                case 99:
                    {
                        return "121";
                    }
                case 100:
                    {
                        return "120";
                    }
                case 101:
                    {
                        return "117";
                    }
                case 102:
                    {
                        return "125";
                    }
                case 103:
                    {
                        return "124";
                    }
                case 104:
                    {
                        return "118";
                    }
                case 105:
                    {
                        return "116";
                    }
                case 106:
                    {
                        return "115";
                    }
                case 107:
                    {
                        return "103";
                    }
                case 108:
                    {
                        return "18";
                    }
                case 109:
                    {
                        return "19";
                    }
                case 110:
                    {
                        return "123";
                    }
                case 111:
                    {
                        return "122";
                    }
                case 112:
                    {
                        return "12";
                    }
                case 113:
                    {
                        return "108";
                    }
                case 114:
                    {
                        return "105";
                    }
                case 132:
                    {
                        return "130";
                    }
                case 203:
                    {
                        return "128";
                    }
                case 221:
                    {
                        return "126";
                    }
                case 148:
                    {
                        return "139";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
    }

}
