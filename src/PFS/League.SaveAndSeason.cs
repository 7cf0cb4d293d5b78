/*
 * This part of League builds storage path and summary text from StringTable entries, and exposes
 * plain get/set accessors for league state. It also lazily creates the highlight and top-10
 * collections, merges one PlayerStats total into another, and rolls the league into a new season.
 * AdvanceSeason ranks teams within each division, each conference and the whole league. If
 * archiving is on, it backs up the league data folder behind a modal progress window. It then
 * always deletes three subfolders, ages every team player and free agent by one year, and sets the
 * state to BeginningOfSeason.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PFS
{
	public sealed partial class League
	{
  #region GetStoragePaths, GetStorageSummary
  /// <summary>
  /// Returns text for the given format: External joins StringTable fragments with the web root
  /// alias and the style, Internal formats two paths under the league data folder, and any other
  /// value gives an empty string.
  /// </summary>
  public string GetStoragePaths(Enums.HtmlFormat type) {
   if (type == Enums.HtmlFormat.External) {
    string str = StringTable.GetString(805559504);
    // The alias is joined to the table text before formatting, so the combined string is the
    // format and GetStyle() is its only argument.
    str += String.Format(GetWebRootAlias() + StringTable.GetString(805559315), GetStyle());
    str += StringTable.GetString(805559504);
    str = str + GetWebRootAlias() + StringTable.GetString(805559419);
    return str;
   }
   if (type == Enums.HtmlFormat.Internal) {
    // Both Internal paths share the same two nested subfolders; the first ends in the style name
    // plus a suffix, the second in a fixed name.
    string strDir = Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805521706)), StringTable.GetString(805521703)), GetStyle() + StringTable.GetString(805539156));
    string strEDI = Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805521706)), StringTable.GetString(805521703)), StringTable.GetString(805521682));
    string str = String.Format(StringTable.GetString(805559396), strDir);
    str += String.Format(StringTable.GetString(805559396), strEDI);
    return str;
   }
   return string.Empty;
  }

  /// <summary>
  /// Both recognised formats append the same two header strings, then two formatted lines; an
  /// unrecognised format returns the empty string it started with.
  /// </summary>
  public string GetStorageSummary(Enums.HtmlFormat type) {
   string str = string.Empty;
   if (type == Enums.HtmlFormat.External) {
    str += StringTable.GetString(805560218);
    str += StringTable.GetString(805560097);
    str += String.Format(StringTable.GetString(805559981), GetWebRootAlias());
    str += String.Format(StringTable.GetString(805560022), GetWebRootAlias());
   }
   else if (type == Enums.HtmlFormat.Internal) {
    // The file path uses the same two nested subfolders as GetStoragePaths, while the folder path
    // sits under a different subfolder.
    string fileName = Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805521706)), StringTable.GetString(805521703)), StringTable.GetString(805559904));
    string folderName = Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805539066)), StringTable.GetString(805559875));
    str += StringTable.GetString(805560218);
    str += StringTable.GetString(805560097);
    str += String.Format(StringTable.GetString(805558691), folderName);
    str += String.Format(StringTable.GetString(805558762), fileName);
   }
   return str;
  }
  #endregion

  public string GetStyle() { return m_Style; }
  public void SetStyle(string value) { m_Style = value; }

  public Guid GetLeagueKey() { return leaguekey; }
  public void SetLeagueKey(Guid leaguekey) { this.leaguekey = leaguekey; }

  /// <summary>
  /// Returns the stored list itself, so adding or removing conferences through the result changes
  /// the league directly.
  /// </summary>
  public List<Conference> GetConferences() { return m_Conferences; }
  public void SetConferences(List<Conference> conferences) { this.m_Conferences = conferences; }


  public long GetFileSize() { return m_FileSize; }
  public void SetFileSize(long value) { this.m_FileSize = value; }
  /// <summary>
  /// Writes the league file now, on the calling thread: the same job as the save task that
  /// ProgressForm runs, without the progress window.
  /// </summary>
  public void Save() { LeagueTasks.SaveLeagueFile(new System.ComponentModel.BackgroundWorker() { WorkerReportsProgress = true }); }

  public Records GetRecords() { return m_Records; }
  public void SetRecords(Records value) { this.m_Records = value; }

  /// <summary>
  /// Never returns null: a null field, including one stored through SetPlayData(null), is replaced
  /// by a new empty list on the next call.
  /// </summary>
  public List<PlayData> GetGameHighlights() {
   if (m_GameHighlights == null) {
    m_GameHighlights = new List<PlayData>();
   }
   return m_GameHighlights;
  }
  public void SetPlayData(List<PlayData> value) { this.m_GameHighlights = value; }
  /// <summary>
  /// Created and seeded through SeedAllRecords on first access only; an instance passed to
  /// SetTop10Records is stored as given and not seeded here.
  /// </summary>
  public Top10Records GetTop10Records() {
   if (_LeagueTop10Records == null)
   {
    _LeagueTop10Records = new Top10Records();
    _LeagueTop10Records.SeedAllRecords();
   }
   return _LeagueTop10Records;
  }
  public void SetTop10Records(Top10Records Records) { this._LeagueTop10Records = Records; }

  #region AccumulateStats() as Player
		/// <summary>
		/// Adds summary into the running total ec. Game-result and playoff counts are merged only
		/// when UseIsPlayoff is true, while all other counting stats are always summed.
		/// Longest-play fields keep the larger value, and award year lists are joined with "/". The
		/// year strings on ec must be non-null because their Length is read.
		/// </summary>
		public static void AccumulateStats(PlayerStats ec, PlayerStats summary, bool UseIsPlayoff) {
   if (UseIsPlayoff) {
    ec.Games += summary.Games;
    // Starts from a summary with zero games are not added, even if GamesStarted is set.
    if (summary.Games > 0) {
     ec.GamesStarted += summary.GamesStarted;
    }
    ec.Plays += summary.Plays;
    ec.Wins += summary.Wins;
    ec.Losses += summary.Losses;
    ec.Ties += summary.Ties;
    ec.WCWins += summary.WCWins;
    ec.WCLosses += summary.WCLosses;
    ec.DCWins += summary.DCWins;
    ec.DCLosses += summary.DCLosses;
    ec.CCWins += summary.CCWins;
    ec.CCLosses += summary.CCLosses;
    ec.SBWins += summary.SBWins;
    ec.SBLosses += summary.SBLosses;
    ec.MadePlayoffs += summary.MadePlayoffs;
    ec.Championships += summary.Championships;
    // Adds the season to the list only when this summary won a championship; with "3" already
    // stored and season 5, the result is "3/5".
    if (summary.Championships > 0) {
     if (ec.Championships_Years.Length > 0) {
      ec.Championships_Years += "/";
     }
     ec.Championships_Years += summary.Season.ToString();
    }
   }

			ec.RushingAttempts += summary.RushingAttempts;
			ec.Catches += summary.Catches;
			ec.PassingAttempts += summary.PassingAttempts;
			ec.PassingCompletions += summary.PassingCompletions;
			ec.PassingInterceptions += summary.PassingInterceptions;
			ec.PassingTouchdowns += summary.PassingTouchdowns;
			ec.PassingYards += summary.PassingYards;
			ec.RushingYards += summary.RushingYards;
			ec.ReceivingYards += summary.ReceivingYards;
			ec.RushingTouchdowns += summary.RushingTouchdowns;
			ec.ReceivingTouchdowns += summary.ReceivingTouchdowns;
			ec.Fumbles += summary.Fumbles;
			ec.FumblesLost += summary.FumblesLost;
			ec.DroppedPasses += summary.DroppedPasses;
			ec.Pancakes += summary.Pancakes;
			ec.SacksAllowed += summary.SacksAllowed;
			ec.Interceptions += summary.Interceptions;
			ec.Tackles += summary.Tackles;
			ec.Sacks += summary.Sacks;
			ec.WasSacked += summary.WasSacked;
			ec.Safeties += summary.Safeties;
			ec.ForcedFumbles += summary.ForcedFumbles;
			ec.DefensiveTouchdowns += summary.DefensiveTouchdowns;
			ec.BlockedPAT += summary.BlockedPAT;
			ec.BlockedFG += summary.BlockedFG;
			ec.BlockedPunt += summary.BlockedPunt;
			ec.TacklesForLoss += summary.TacklesForLoss;
			ec.PassesDefensed += summary.PassesDefensed;
			ec.MissedTackles += summary.MissedTackles;
			ec.RecoveredFumbles += summary.RecoveredFumbles;
			ec.InterceptionReturnYards += summary.InterceptionReturnYards;
			ec.FumbleReturnYards += summary.FumbleReturnYards;
			ec.Penalties += summary.Penalties;
			ec.PenaltyYards += summary.PenaltyYards;
			ec.Rush20 += summary.Rush20;
			ec.Rush40 += summary.Rush40;
			ec.RushFD += summary.RushFD;
			ec.Rec20 += summary.Rec20;
			ec.Rec40 += summary.Rec40;
			ec.RecFD += summary.RecFD;
			ec.Pass20 += summary.Pass20;
			ec.Pass40 += summary.Pass40;
			ec.PassFD += summary.PassFD;

			// Longest-play fields take the maximum, not the sum: ec 45 and summary 60 gives 60,
			// while summary 30 leaves 45.
			if (summary.LongestRun > ec.LongestRun) {
				ec.LongestRun = summary.LongestRun;
			}
			if (summary.LongestPass > ec.LongestPass) {
				ec.LongestPass = summary.LongestPass;
			}
			if (summary.LongestCatch > ec.LongestCatch) {
				ec.LongestCatch = summary.LongestCatch;
			}
			if (summary.LongestPunt > ec.LongestPunt) {
				ec.LongestPunt = summary.LongestPunt;
			}
			if (summary.LongestPuntReturn > ec.LongestPuntReturn) {
				ec.LongestPuntReturn = summary.LongestPuntReturn;
			}
			if (summary.LongestKickoffReturn > ec.LongestKickoffReturn) {
				ec.LongestKickoffReturn = summary.LongestKickoffReturn;
			}
			if (summary.LongestFG > ec.LongestFG) {
				ec.LongestFG = summary.LongestFG;
			}

			ec.XPAttempted += summary.XPAttempted;
			ec.XPMade += summary.XPMade;

			ec.FGA_u20 += summary.FGA_u20;
			ec.FGA_2029 += summary.FGA_2029;
			ec.FGA_3039 += summary.FGA_3039;
			ec.FGA_4049 += summary.FGA_4049;
			ec.FGA_50 += summary.FGA_50;
			ec.FGM_u20 += summary.FGM_u20;
			ec.FGM_2029 += summary.FGM_2029;
			ec.FGM_3039 += summary.FGM_3039;
			ec.FGM_4049 += summary.FGM_4049;
			ec.FGM_50 += summary.FGM_50;

			ec.Punts += summary.Punts;
			ec.PuntYards += summary.PuntYards;
			ec.PuntsInside20 += summary.PuntsInside20;

			ec.PuntReturns += summary.PuntReturns;
			ec.PuntReturnYards += summary.PuntReturnYards;
			ec.PuntReturnTouchdowns += summary.PuntReturnTouchdowns;
			ec.KickoffReturns += summary.KickoffReturns;
			ec.KickoffReturnYards += summary.KickoffReturnYards;
			ec.KickoffReturnTouchdowns += summary.KickoffReturnTouchdowns;

			ec.PlayerOfGame += summary.PlayerOfGame;
			ec.PlayerOfWeek += summary.PlayerOfWeek;
			ec.PlayerOfYear += summary.PlayerOfYear;
			// Each award below follows the same pattern: the count is summed, and the season is
			// appended only when this summary's count is above zero.
			if (summary.PlayerOfYear > 0) {
				if (ec.PlayerOfYear_Years.Length > 0) {
					ec.PlayerOfYear_Years += "/";
				}
				ec.PlayerOfYear_Years += summary.Season.ToString();
			}
			ec.MVP += summary.MVP;
			if (summary.MVP > 0) {
				if (ec.MVP_Years.Length > 0) {
					ec.MVP_Years += "/";
				}
				ec.MVP_Years += summary.Season.ToString();
			}
			ec.PlayoffMVP += summary.PlayoffMVP;
			if (summary.PlayoffMVP > 0) {
				if (ec.PlayoffMVP_Years.Length > 0) {
					ec.PlayoffMVP_Years += "/";
				}
				ec.PlayoffMVP_Years += summary.Season.ToString();
			}
			ec.RookieOfYear += summary.RookieOfYear;
			if (summary.RookieOfYear > 0) {
				if (ec.RookieOfYear_Years.Length > 0) {
					ec.RookieOfYear_Years += "/";
				}
				ec.RookieOfYear_Years += summary.Season.ToString();
			}
			ec.ProBowl += summary.ProBowl;
			if (summary.ProBowl > 0) {
				if (ec.ProBowl_Years.Length > 0) {
					ec.ProBowl_Years += "/";
				}
				ec.ProBowl_Years += summary.Season.ToString();
			}
   // Team is overwritten only by a positive value, so across several summaries the last one with a
   // team wins and zero keeps the earlier team.
   if (summary.Team > 0) {
    ec.Team = summary.Team;
   }
		}
  #endregion

  /// <summary>
  /// Records last-season ranks, optionally archives and clears generated folders, ages players,
  /// then marks the league as at the beginning of the season.
  /// </summary>
  public void AdvanceSeason(System.Windows.Forms.Form form) {
   // Resets the id lookup to an empty dictionary before anything else runs.
   SessionState.TeamsById = new Dictionary<int, Team>();
   foreach (Conference conference in GetConferences()) {
    foreach (Division division in conference.GetDivisions()) {
     int teamNum = 0;
     // Ranks count down: in a 4-team division the first team in the ordered list gets 4 and the
     // last gets 1.
     List<Team> teamsStandings = Team.GetOrderedTeamListByStandings(division.Teams());
     foreach (Team teamStandings in teamsStandings) {
      teamStandings.LastYearStandings = division.Teams().Count - teamNum;
      teamNum++;
     }
    }
   }
   // The conference and overall passes read SessionState.CurrentLeague, while the division pass
   // above uses this instance.
   foreach (Conference conference in SessionState.CurrentLeague.GetConferences()) {
    ConferenceFilter conferenceFilter = new ConferenceFilter();
    conferenceFilter.Conference = conference;
    // Conference membership is taken from every league team through the filter, not from the
    // divisions.
    List<Team> teams = SessionState.CurrentLeague.GetTeams().Where(conferenceFilter.IsInConference).ToList();

    int teamNum = 0;
    List<Team> teamsStandings = Team.GetOrderedTeamListByStandings(teams);
    foreach (Team teamStandings in teamsStandings) {
     teamStandings.LastYearConferenceStandings = teams.Count - teamNum;
     teamNum++;
    }
   }
   // Overall rank counts up instead: the counter increments before assignment, so the first team
   // in the ordered list gets 1 and, in a 32-team league, the last gets 32.
   int teamNum2 = 0;
   List<Team> teamsStandings2 = Team.GetOrderedTeamListByStandings(SessionState.CurrentLeague.GetTeams());
   foreach (Team teamStandings in teamsStandings2) {
    teamNum2++;
    teamStandings.LastYearOverallStandings = teamNum2;
   }

   // Backup happens only when HTML archiving is enabled for the current league.
   if (SessionState.CurrentLeague.GetArchiveHtml()) {
    FormCloseHandler closeHandler = new FormCloseHandler();
    closeHandler.Window = new ProgressForm("Backing up...", true) { Owner = form };
    closeHandler.Window.AddCompleted(new EventHandler(closeHandler.OnClosed));

    // ShowDialog blocks until the progress window closes; the DoEvents and Refresh calls that
    // follow repaint the owner before the file copying starts.
    closeHandler.Window.ShowDialog(form);
    Application.DoEvents();
    form.Refresh();
    Application.DoEvents();

    // Creates the source folder and a per-season target folder named after the current season
    // number before building the DirectoryInfo objects for the copy.
    string backupFolder = Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805521706));
    if (!Directory.Exists(backupFolder)) {
     Directory.CreateDirectory(backupFolder);
    }
    string backupSubFolder = Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805538985));
    if (!Directory.Exists(backupSubFolder)) {
     Directory.CreateDirectory(backupSubFolder);
    }
    string backupSubSubFolder = Path.Combine(backupSubFolder, SessionState.CurrentLeague.GetCurrentSeason().ToString());
    if (!Directory.Exists(backupSubSubFolder)) {
     Directory.CreateDirectory(backupSubSubFolder);
    }

    var dir = new DirectoryInfo(backupFolder);
    var dir2 = new DirectoryInfo(backupSubSubFolder);
    // Copies the tree from the source folder into the season folder, passing the season number
    // along.
    GameDataUtilities.BackupDirectoryTree(dir, dir2, SessionState.CurrentLeague.GetCurrentSeason());
   }
   Application.DoEvents();

   // These three subfolders are deleted recursively whether or not a backup ran; the Exists checks
   // skip folders that are not there.
   DirectoryInfo dirDelete = new DirectoryInfo(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805521706)), StringTable.GetString(805541063)));
   if (dirDelete.Exists) {
    dirDelete.Delete(true);
   }
   dirDelete = new DirectoryInfo(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805521706)), StringTable.GetString(805539025)));
   if (dirDelete.Exists) {
    dirDelete.Delete(true);
   }
   dirDelete = new DirectoryInfo(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.GetString(805521706)), StringTable.GetString(805540919)));
   if (dirDelete.Exists) {
    dirDelete.Delete(true);
   }

   // Every player on a team roster and every free agent gains one year of age and experience,
   // after the standings above were taken.
   foreach (Team t in GetTeams()) {
    foreach (Player p in t.AllPlayers) {
     p.Age += 1;
     p.Experience += 1;
    }
   }
   foreach (Player p in GetFreeAgents()) {
    p.Age += 1;
    p.Experience += 1;
   }

			// The state changes only after ranking, archiving, cleanup and aging have all
			// finished.
			SetState(Enums.LeagueState.BeginningOfSeason);
		}
 }
}
