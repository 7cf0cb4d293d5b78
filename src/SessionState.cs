/*
 * Holds settings, counters and lookup lists as public static fields that any code can read or
 * write, with no ownership or locking around them. The draft import form reads CurrentLeague to
 * reach the current draft and reads ImportedItemCount and TotalItemCount to report results after
 * an import call. Fields without an initializer start at the language defaults: zero, false or
 * null.
 */
using System.Collections.Generic;

public static class SessionState
{
    /// <summary>
    /// Must be set before the update form's Begin button is used, since that handler calls
    /// GetCurrentDraft on it directly.
    /// </summary>
    public static PFS.League CurrentLeague;
    public static string LeagueName; public static int MaxRosterSize; public static int WeekCount; public static int SeasonCount; public static PFS.Enums.PlayerImportType PlayerImportMode;
    public static PFS.Enums.ScheduleKind ScheduleRule; public static PFS.Enums.LeagueMode PlayoffRule; public static bool ShowHints; public static bool AllowTrades; public static bool UseSalaryCap;
    public static bool UseWaivers;
    public static int RoundCount;
    public static int PickTimeLimit;
    public static bool AutoPick;
    /// <summary>
    /// Shown by DraftImportForm as the number of inserted records; nothing in this class resets it,
    /// so it holds whatever the last writer left.
    /// </summary>
    public static int ImportedItemCount;
    /// <summary>
    /// Shown by DraftImportForm as the number of updated existing records, next to
    /// ImportedItemCount.
    /// </summary>
    public static int TotalItemCount;
    public static ChatForm ActiveWorkItem;
    public static System.ComponentModel.BackgroundWorker ImportWorker;
    public static long ElapsedTicks;
    /// <summary>
    /// Min and max bounds for player attributes; all start at zero.
    /// </summary>
    public static int MinRating;
    public static int MaxRating;
    public static int MinAge;
    public static int MaxAge;
    public static int MinHeight;
    public static int MaxHeight;
    public static int MinWeight;
    public static int MaxWeight;
    public static int MinSpeed;
    public static int MaxSpeed;
    public static int MinStrength;
    public static int MaxStrength;
    public static int MinAwareness;
    public static bool IsLoadComplete;
    public static bool IsImportRunning;
    /// <summary>
    /// TeamColorMap maps a string key to a second map from string keys to colors; like the other
    /// fields on this line it starts null or zero, except SaveFolder, which starts empty.
    /// </summary>
    public static bool IsDirty; public static System.Windows.Forms.ToolStripMenuItem ImportMenuItem; public static int SelectedMenuIndex; public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Drawing.Color>> TeamColorMap; public static string SaveFolder = string.Empty;
    public static int LastSaveSlot = 0;
    public static string LeagueDescription = string.Empty;
    public static PFS.Enums.LeagueFormat LeagueFormatSetting = PFS.Enums.LeagueFormat.NFL;
    public static PFS.Enums.LeagueType LeagueKind = PFS.Enums.LeagueType.Sandbox;
    public static string OwnerName = string.Empty;
    public static string ManagerName = string.Empty;
    public static string CityName = string.Empty;
    public static string TeamName = string.Empty;
    public static string ConferenceName = string.Empty;
    public static string DivisionName = string.Empty;
    public static string StadiumName = string.Empty;
    public static string CoachName = string.Empty;
    public static string SponsorName = string.Empty;
    public static string MascotName = string.Empty;
    public static PFS.Enums.OvertimeFormat RegularOvertimeRule = PFS.Enums.OvertimeFormat.SuddenDeath;
    public static PFS.Enums.OvertimeFormat PlayoffOvertimeRule = PFS.Enums.OvertimeFormat.SuddenDeath;
    /// <summary>
    /// The list and dictionary fields are created when the type initializes, so callers can add to
    /// them without a null check; they start empty.
    /// </summary>
    public static List<PFS.Playbook> Playbooks = new List<PFS.Playbook>();
    public static List<string> PlayerNames = new List<string>();
    public static List<string> CoachNames = new List<string>();
    public static List<string> SchoolNames = new List<string>();
    public static List<AttributeSettings> ScoutList = new List<AttributeSettings>();
    public static List<DepthChart2> DepthCharts = new List<DepthChart2>();
    public static List<NewsTemplate> ContractList = new List<NewsTemplate>();
    public static List<string> FirstNames = new List<string>();
    public static List<string> LastNames = new List<string>();
    public static List<string> CityNames = new List<string>();
    public static List<string> NicknameList = new List<string>();
    /// <summary>
    /// Both rank tables map a short rank to a double amount and start empty, so reading a missing
    /// rank with the indexer throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<short, double> SalaryByRank = new Dictionary<short, double>();
    public static Dictionary<short, double> BonusByRank = new Dictionary<short, double>();
    /// <summary>
    /// Keyed by an int team id; starts empty.
    /// </summary>
    public static Dictionary<int, PFS.Team> TeamsById = new Dictionary<int, PFS.Team>();
    public static string LastError = string.Empty;
    public static bool IsAutoSaveEnabled = true;
    /// <summary>
    /// As hex literals, 0x10 is 16, 0x30 below is 48 and 0x5f is 95.
    /// </summary>
    public static int DefaultRosterSize = 0x10;
    public static int StartingWeek = 0;
    public static int GamesPerSeason = 0x30;
    public static int DefaultMorale = 60;
    public static int BaseRating = 50;
    public static int MaxPotential = 0x5f;
    /// <summary>
    /// Every weight field starts at 100 and is a plain int, so nothing here bounds it.
    /// </summary>
    public static int PassingWeight = 100;
    public static int RushingWeight = 100;
    public static int ReceivingWeight = 100;
    public static int BlockingWeight = 100;
    public static int PuntingWeight = 100;
    public static int KickingWeight = 100;
    public static int SpecialTeamsWeight = 100;
    public static int CoverageWeight = 100;
    public static int PressureWeight = 100;
    public static int ReturnWeight = 100;
    public static int TackleWeight = 100;
    public static int InterceptWeight = 100;
    public static int FumbleWeight = 100;
    public static string ExportFolder = string.Empty; public static string ImportFolder = string.Empty;
}
