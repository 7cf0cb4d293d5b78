/*
 * Collects players from the league's team rosters, free-agent, retired and draft pools, builds the
 * conference, division and team tree from an XML list, and repairs draft picks, stats and
 * duplicates after a load or rollback. The player lookups walk GetTeams, which flattens
 * conferences into a cached list; ClearTeamCache empties that list, so LoadLeagueFromXml calls it
 * after adding conferences. The three draft helpers replace the current draft and then have it
 * build its order. BuildDraftOrder reconciles each pick's player between the draft and the holding
 * team before passing round-one order to the draft. The remaining members are accessors over
 * league settings, and a few of them supply defaults when unset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using static PFS.Enums;
using ProtoBuf;
namespace PFS
{
	public sealed partial class League
	{
		/// <summary>
		/// Searches in a fixed order: team AllPlayers, free agents, retired players, the current
		/// draft's pool, then upcoming draft players. The first match wins, so if an ID sits in two
		/// pools the team copy is returned. Returns null when no pool has the ID.
		/// </summary>
		public Player FindPlayer(int PlayerID)
		{
			foreach (Team t in this.GetTeams())
			{
				Player p = t.AllPlayers.FirstOrDefault(ap => ap.PlayerID == PlayerID);
				if (p != null)
				{
					return p;
				}
			}

			Player fap = GetFreeAgents().FirstOrDefault(ap => ap.PlayerID == PlayerID);
			if (fap != null)
			{
				return fap;
			}

			Player rdp = GetRetiredPlayers().FirstOrDefault(ap => ap.PlayerID == PlayerID);
			if (rdp != null)
			{
				return rdp;
			}

			// The current draft and the upcoming-draft list are null-checked before use; the team,
			// free-agent and retired lists are read directly.
			if (GetCurrentDraft() != null)
			{
				Player dp = GetCurrentDraft().DraftPlayers().FirstOrDefault(ap => ap.PlayerID == PlayerID);
				if (dp != null)
				{
					return dp;
				}
			}

			if (GetUpcomingDraftPlayers() != null)
			{
				Player up = GetUpcomingDraftPlayers().FirstOrDefault(ap => ap.PlayerID == PlayerID);
				if (up != null)
				{
					return up;
				}
			}

			return null;
		}

		/// <summary>
		/// Concatenates the pools in order (teams, free agents, retired, upcoming draft, current
		/// draft) without removing repeats, so a player held in two pools appears twice.
		/// </summary>
		public List<Player> GetEveryPlayer()
		{
			List<Player> allPlayers = new List<Player>();
			foreach (Team t in GetTeams())
			{
				allPlayers.AddRange(t.AllPlayers);
			}
			allPlayers.AddRange(GetFreeAgents());
			allPlayers.AddRange(GetRetiredPlayers());
			allPlayers.AddRange(GetUpcomingDraftPlayers());
			if (GetCurrentDraft() != null && GetCurrentDraft().DraftPlayers() != null)
			{
				allPlayers.AddRange(GetCurrentDraft().DraftPlayers());
			}
			return allPlayers;
		}

		/// <summary>
		/// Same walk as GetEveryPlayer but leaves out retired and upcoming-draft players.
		/// </summary>
		public List<Player> GetRosterAndFreeAgents()
		{
			List<Player> AllNFID = new List<Player>();
			foreach (Team t in GetTeams())
			{
				AllNFID.AddRange(t.AllPlayers);
			}
			AllNFID.AddRange(GetFreeAgents());
			if (GetCurrentDraft() != null && GetCurrentDraft().DraftPlayers() != null)
			{
				AllNFID.AddRange(GetCurrentDraft().DraftPlayers());
			}
			return AllNFID;
		}

		/// <summary>
		/// Returns team AllPlayers plus free agents; no draft pool is added to this list.
		/// </summary>
		public List<Player> GetTeamAndDraftPlayers()
		{
			List<Player> allPlayers = new List<Player>();
			foreach (Team t in GetTeams())
			{
				allPlayers.AddRange(t.AllPlayers);
			}
			allPlayers.AddRange(GetFreeAgents());
			return allPlayers;
		}

		/// <summary>
		/// Sums each team's three lists separately instead of using AllPlayers, then adds free
		/// agents and retired players; draft pools are not counted. Example: two teams with 53, 2
		/// and 10 players each, 30 free agents and 100 retired give 130 + 30 + 100 = 260.
		/// </summary>
		public int CountRosteredPlayers()
		{
			int count = 0;
			foreach (Team t in GetTeams())
			{
				count += t.Players.Count;
				count += t.InjuredReserve.Count;
				count += t.PracticeSquad.Count;
			}
			count += GetFreeAgents().Count;
			count += GetRetiredPlayers().Count;
			return count;
		}

		/// <summary>
		/// Created on first read with team ID -1000 when unset; passing null to the setter makes
		/// the next read create a fresh team.
		/// </summary>
		public Team GetNfcProBowlTeam()
		{
			if (_NFCProBowlTeam == null)
			{
				_NFCProBowlTeam = new Team(-1000);
			}
			return _NFCProBowlTeam;
		}


		public void SetNfcProBowlTeam(Team value)
		{
			this._NFCProBowlTeam = value;
		}

		/// <summary>
		/// Same lazy creation as the NFC getter, with team ID -1001.
		/// </summary>
		public Team GetAfcProBowlTeam()
		{
			if (_AFCProBowlTeam == null)
			{
				_AFCProBowlTeam = new Team(-1001);
			}
			return _AFCProBowlTeam;
		}

		public void SetAfcProBowlTeam(Team value)
		{
			this._AFCProBowlTeam = value;
		}

		#region Loaders

		/// <summary>
		/// The folder under the resource folder, and the file in it (or in the data folder), that
		/// list each format's conferences, divisions and teams as Page elements keyed by CSV.
		/// </summary>
		private const string LEAGUES = "Leagues";
		private const string CSVLIST = "CSVList.xml";

		/// <summary>
		/// Resets the session nickname, city and team-by-ID collections, then reads the Page whose
		/// CSV attribute equals filename and builds Conference, Division and Team objects from its
		/// children. Conferences are appended to GetConferences without clearing what is already
		/// there. Any exception is shown in a message box and rethrown to the caller.
		/// </summary>
		public void LoadLeagueFromXml(int defaultplayerbudget, int defaultplayercap, string filename)
		{
			try
			{
				SessionState.NicknameList = new List<string>();
				SessionState.CityNames = new List<string>();
				SessionState.TeamsById = new Dictionary<int, Team>();
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// A null resolver stops XmlDocument from fetching external DTDs or entities while
				// loading.
				doc.XmlResolver = null;
				string assemblyLocation = GameDataUtilities.GetDataFolder();
				// Ensures the data folder exists even when it holds no override list.
				if (!Directory.Exists(assemblyLocation))
				{
					Directory.CreateDirectory(assemblyLocation);
				}
				string tosearchfile = Path.Combine(assemblyLocation, CSVLIST);
				// A CSVList.xml in the data folder takes precedence over the copy under the
				// resource folder's Leagues folder.
				var feed = File.Exists(tosearchfile) ? tosearchfile : Path.Combine(Path.Combine(GameDataUtilities.GetResourceFolder(), LEAGUES), CSVLIST);
				doc.Load(feed);
				XmlNodeList cNodeList = null;
				// filename is placed inside the XPath string, so an XPath error here is swallowed
				// and leaves cNodeList null, letting the fallback below run.
				try
				{
					cNodeList = doc.SelectNodes("//Page[@CSV='" + filename + "']/Conference");
				}
				catch
				{
				}
				// When the chosen file lacks the page, the resource copy is loaded and searched;
				// if the first file already was the resource copy, the same file is read again.
				// This second query is not wrapped, so its errors reach the outer handler.
				if (cNodeList == null || cNodeList.Count == 0)
				{
					feed = Path.Combine(Path.Combine(GameDataUtilities.GetResourceFolder(), LEAGUES), CSVLIST);
					doc.Load(feed);
					cNodeList = doc.SelectNodes("//Page[@CSV='" + filename + "']/Conference");
				}

				// A missing page only shows a message; loading carries on, and an empty list adds
				// no conferences.
				if (cNodeList == null || cNodeList.Count == 0)
				{
					string loadFile = Path.Combine(Path.Combine(GameDataUtilities.GetResourceFolder(), LEAGUES), CSVLIST);
					MessageBox.Show("Error Loading: " + loadFile);
				}

				if (cNodeList != null)
				{
					foreach (XmlNode nConf in cNodeList)
					{
						if (nConf != null && nConf.Attributes != null)
						{
							// The Name attribute is read without a check; if it is absent the
							// resulting exception is reported and rethrown by the outer handler.
							Conference conf = new Conference(nConf.Attributes["Name"].Value);
							XmlNodeList dNodeList = nConf.SelectNodes("Division");
							if (dNodeList != null)
							{
								foreach (XmlNode nDiv in dNodeList)
								{
									if (nDiv.Attributes != null)
									{
										Division div = new Division(nDiv.Attributes["Name"].Value);
										XmlNodeList tNodeList = nDiv.SelectNodes("Team");
										if (tNodeList != null)
										{
											foreach (XmlNode nTeam in tNodeList)
											{
												// Each team receives its XML node, the default
												// budget and cap, and the names of its conference
												// and division.
												Team team = new Team(nTeam, defaultplayerbudget, conf.GetName(), div.Name, defaultplayercap);
												div.Teams.Add(team);
											}
										}
										conf.GetDivisions().Add(div);
									}
								}
							}
							GetConferences().Add(conf);
						}
					}
				}
				// Clears the cache of SessionState.CurrentLeague so its next GetTeams call walks
				// the conference tree again.
				SessionState.CurrentLeague.ClearTeamCache();
			}
			catch (Exception Ex)
			{
				MessageBox.Show("Error Loading Teams: " + Ex.Message);
				// A bare throw rethrows the original exception with its stack trace after the
				// message is shown.
				throw;
			}
		}


		#endregion

		/// <summary>
		/// Replaces the current draft with one sized to roster plus practice-squad slots for the
		/// current season, builds its order, and in Multiplayer mode releases undrafted players.
		/// The budget argument is not read here.
		/// </summary>
		public void AddRegularDraft(int defaultplayerbudget)
		{
			this.SetCurrentDraft(new Draft(SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize(), StringTable.efe(805529368), SessionState.CurrentLeague.GetCurrentSeason()));
			GetCurrentDraft().BuildDraftOrder(true);
			if (SessionState.PlayoffRule == LeagueMode.Multiplayer)
			{
				GetCurrentDraft().ReleaseUndraftedPlayers(StringTable.efe(805529368));
			}
		}

		public void AddSupplementalDraft(int defaultplayerbudget)
		{
			// Differs from AddRegularDraft only in the label string "csv" passed to the Draft
			// constructor.
			this.SetCurrentDraft(new Draft(SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize(), "csv", SessionState.CurrentLeague.GetCurrentSeason()));
			GetCurrentDraft().BuildDraftOrder(true);
			if (SessionState.PlayoffRule == LeagueMode.Multiplayer)
			{
				GetCurrentDraft().ReleaseUndraftedPlayers(StringTable.efe(805529368));
			}
		}

		public void AddDispersalDraft(int defaultplayerbudget)
		{
			// Differs from AddRegularDraft only in the label string "espn" passed to the Draft
			// constructor.
			this.SetCurrentDraft(new Draft(SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize(), "espn", SessionState.CurrentLeague.GetCurrentSeason()));
			GetCurrentDraft().BuildDraftOrder(true);
			if (SessionState.PlayoffRule == LeagueMode.Multiplayer)
			{
				GetCurrentDraft().ReleaseUndraftedPlayers(StringTable.efe(805529368));
			}
		}


		/// <summary>
		/// Cleans records at three levels: league, each team, then each player from GetEveryPlayer.
		/// </summary>
		public void CleanupAllRecords()
		{
			SessionState.CurrentLeague.GetRecords().CleanupRecords();
			foreach (Team t in SessionState.CurrentLeague.GetTeams())
			{
				t.Records.CleanupRecords();
			}
			foreach (Player p in SessionState.CurrentLeague.GetEveryPlayer())
			{
				p.Records.CleanupRecords();
			}
		}

		public void ResetSeasonState()
		{
			// Only trims the league's top-ten records; no other season state is touched here.
			SessionState.CurrentLeague.GetTop10Records().TrimToTopTen();
		}

		/// <summary>
		/// Syncs PlayerID between each draft pick and the matching pick, by Pick number, in the
		/// current holder's DraftPicks. When one side is 0 the other side's ID is copied; when both
		/// are set nothing changes, even if they differ. Example: draft pick 5 holds 0 and the team
		/// copy holds 1234, so the draft pick becomes 1234.
		/// </summary>
		public void BuildDraftOrder()
		{
			if (SessionState.CurrentLeague.GetCurrentDraft() != null)
			{
				foreach (DraftPick ds in SessionState.CurrentLeague.GetCurrentDraft().DraftPickList())
				{

					Team t = SessionState.CurrentLeague.GetTeamById(ds.CurrentTeamID);
					DraftPick dp = t.DraftPicks.FirstOrDefault(difap => difap.Pick == ds.Pick);
					if (dp != null)
					{
						if (dp.PlayerID == 0 && ds.PlayerID != 0)
						{
							dp.PlayerID = ds.PlayerID;
						}
						else if (dp.PlayerID != 0 && ds.PlayerID == 0)
						{
							ds.PlayerID = dp.PlayerID;
						}
						else if (dp.PlayerID == 0 && ds.PlayerID == 0)
						{
							// With both sides empty, the drafted player is found from his own
							// draft season, round, pick and drafting team. DraftedByTeamID is
							// compared with OriginalTeamID because a pick's current holder can
							// differ from its original team. This lookup rebuilds the full player
							// list on each such pick.
							Player p = SessionState.CurrentLeague.GetEveryPlayer().FirstOrDefault(fap => fap.TeamAbbreviation.Length > 0 && fap.DraftSeason == ds.Season && fap.DraftRound == ds.Round && fap.DraftPick == ds.Pick && fap.DraftedByTeamID == ds.OriginalTeamID);
							if (p != null)
							{
								ds.PlayerID = dp.PlayerID = p.PlayerID;
							}
						}
					}

				}
				// Teams are collected once each, in order of their earliest round-one
				// pick, before picks are assigned.
				List<Team> RFAEligibleTeams = new List<Team>();
				// Teams are taken from OriginalTeamID, not the current holder. Example: round-one
				// picks 1 (A), 2 (B), 3 (A) yield [A, B]; a team with no round-one pick is left
				// out.
				IEnumerable<DraftPick> eligibleRFASelections = SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().Where(ds => ds.Round == 1).OrderBy(ds => ds.Pick);
				foreach (DraftPick ds in eligibleRFASelections)
				{
					Team t = SessionState.CurrentLeague.GetTeamById(ds.OriginalTeamID);
					if (!RFAEligibleTeams.Contains(t))
					{
						RFAEligibleTeams.Add(t);
					}
				}
				SessionState.CurrentLeague.GetCurrentDraft().AssignDraftPicks(RFAEligibleTeams);
			}
		}

		public void UpdateGamesPlayed()
		{
			List<Team> allTeams = SessionState.CurrentLeague.GetTeams();
			// Games is rebuilt as wins + losses + ties for each stats entry on every team, e.g. 10
			// + 6 + 1 = 17, cast to short.
			foreach (PlayerStats t in allTeams.SelectMany(at => at.StatsCollection))
			{
				t.Games = (short)(t.Wins + t.Losses + t.Ties);
			}
		}


		public void RollbackStatsToSeason()
		{
			// The current season's schedule is split into non-playoff and playoff games; these
			// sets decide which game lines rebuild each season total below.
			List<Game> regularSeasonGames = SessionState.CurrentLeague.FindScheduleBySeason(SessionState.CurrentLeague.GetCurrentSeason()).GetGames().Where(g => g.GameType != Enums.GameType.Playoffs).ToList();

			List<Game> PlayoffGames = SessionState.CurrentLeague.FindScheduleBySeason(SessionState.CurrentLeague.GetCurrentSeason()).GetGames().Where(g => g.GameType == Enums.GameType.Playoffs).ToList();
			// For retired players, the last four characters of the PlayerHistory message are
			// parsed as a season, and stats from that season onward are dropped. Example: text
			// ending in 2021 removes the 2021 and later entries. If the parse fails nothing is
			// removed.
			foreach (Player rp in SessionState.CurrentLeague.GetRetiredPlayers())
			{
				Message historyMessage = rp.Messages.FirstOrDefault(m => m.Type == MessageType.PlayerHistory);
				if (historyMessage != null)
				{
					int lastSeason = 0;
					if (int.TryParse(GameDataUtilities.TakeLastCharacters(historyMessage.Text, 4), out lastSeason))
					{
						// Iterating backward keeps removals from shifting entries that have not
						// yet been checked.
						for (int i = rp.StatsCollection.Count - 1; i >= 0; i--)
						{
							PlayerStats ps = rp.StatsCollection[i];
							if (ps.Season >= lastSeason)
							{
								rp.StatsCollection.Remove(ps);
							}
						}
						for (int i = rp.PlayoffStatsCollection.Count - 1; i >= 0; i--)
						{
							PlayerStats ps = rp.PlayoffStatsCollection[i];
							if (ps.Season >= lastSeason)
							{
								rp.PlayoffStatsCollection.Remove(ps);
							}
						}
					}
				}
			}
			// Team players and free agents lacking a current-season total get a new one, tagged
			// with their TeamID and rebuilt from game lines whose ID matches a scheduled game.
			// Existing current-season totals are left as they are.
			foreach (Player p in SessionState.CurrentLeague.GetTeamAndDraftPlayers())
			{
				PlayerStats regularSeasonStats = p.StatsCollection.FirstOrDefault(fap => fap.Season == SessionState.CurrentLeague.GetCurrentSeason());
				if (regularSeasonStats == null)
				{
					PlayerStats currentCareerStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), null, p.PlayerID) { Team = p.TeamID };
					p.StatsCollection.Add(currentCareerStats);
					foreach (PlayerStats g in p.Games.Where(ga => regularSeasonGames.Select(rsg => rsg.GameID).Contains(ga.ID)))
					{
						p.AddGameToSeason(g, currentCareerStats);
					}
				}
				//Now check Playoffs
				PlayerStats playoffSeasonStats = p.PlayoffStatsCollection.FirstOrDefault(fap => fap.Season == SessionState.CurrentLeague.GetCurrentSeason());
				if (playoffSeasonStats == null)
				{
					PlayerStats currentCareerStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), null, p.PlayerID) { Team = p.TeamID };
					p.PlayoffStatsCollection.Add(currentCareerStats);
					foreach (PlayerStats g in p.Games.Where(ga => PlayoffGames.Select(pog => pog.GameID).Contains(ga.ID)))
					{
						p.AddGameToSeason(g, currentCareerStats);
					}
				}
			}
		}

		/// <summary>
		/// For each ID, the first entry found with that ID is kept and later ones are removed, pool
		/// by pool. The ID list is a snapshot, so a repeated ID is scanned again and finds nothing
		/// left to remove.
		/// </summary>
		public void RemoveDuplicatePlayers()
		{
			List<int> allPlayerIDList = GetFreeAgents().Select(pid => pid.PlayerID).ToList();
			List<Player> removetheseGuys;

			foreach (int cpid in allPlayerIDList)
			{
				removetheseGuys = GetFreeAgents().Where(dup => dup.PlayerID == cpid).ToList();

				//Cut all but one of them
				if (removetheseGuys.Count > 1)
				{
					for (int y = 1; y < removetheseGuys.Count; y++)
					{
						GetFreeAgents().Remove(removetheseGuys[y]);
					}
				}
			}

			List<int> retiredPlayerIDList = GetRetiredPlayers().Select(pid => pid.PlayerID).ToList();
			foreach (int cpid in retiredPlayerIDList)
			{
				removetheseGuys = GetRetiredPlayers().Where(dup => dup.PlayerID == cpid).ToList();

				//Cut all but one of them
				if (removetheseGuys.Count > 1)
				{
					for (int y = 1; y < removetheseGuys.Count; y++)
					{
						GetRetiredPlayers().Remove(removetheseGuys[y]);
					}
				}
			}

			// Team IDs come from AllPlayers, but Players, PracticeSquad and InjuredReserve are
			// deduplicated separately, so one ID held in two of these lists stays in both.
			foreach (Team t in GetTeams())
			{
				List<int> allTeamPlayerIDList = t.AllPlayers.Select(sel => sel.PlayerID).ToList();

				foreach (int cpid in allTeamPlayerIDList)
				{
					removetheseGuys = t.Players.Where(dup => dup.PlayerID == cpid).ToList();
					if (removetheseGuys.Count > 1)
					{
						for (int z = 1; z < removetheseGuys.Count; z++)
						{
							t.Players.Remove(removetheseGuys[z]);
						}
					}

					//PS
					removetheseGuys = t.PracticeSquad.Where(dup => dup.PlayerID == cpid).ToList();
					if (removetheseGuys.Count > 1)
					{
						for (int z = 1; z < removetheseGuys.Count; z++)
						{
							t.PracticeSquad.Remove(removetheseGuys[z]);
						}
					}

					//IR
					removetheseGuys = t.InjuredReserve.Where(dup => dup.PlayerID == cpid).ToList();
					if (removetheseGuys.Count > 1)
					{
						for (int z = 1; z < removetheseGuys.Count; z++)
						{
							t.InjuredReserve.Remove(removetheseGuys[z]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Leaves one playoff stats entry per season for each player, keeping the later entry.
		/// Example: seasons [2020, 2021, 2020] drop the first 2020 at y = 0 and leave [2021, 2020].
		/// </summary>
		public void RemoveDuplicatePlayoffStats()
		{
			foreach (Player player in SessionState.CurrentLeague.GetEveryPlayer())
			{
				for (int y = 0; y < player.PlayoffStatsCollection.Count; y++)
				{
					PlayerStats cc = player.PlayoffStatsCollection[y];
					int countofduplicates = player.PlayoffStatsCollection.Count(fap => fap.Season == cc.Season);
					if (countofduplicates > 1)
					{
						player.PlayoffStatsCollection.Remove(cc);
						// Removing shifts later entries down, so the scan restarts near the front
						// instead of continuing from the old index.
						y = 0;
					}
				}
			}
		}


		#region Team Record Methods
		/// <summary>
		/// Nulling the list makes the next GetTeams rebuild it from the conferences; the session's
		/// team-by-ID map is replaced with an empty one at the same time.
		/// </summary>
		public void ClearTeamCache()
		{
			cachedTeams = null;
			SessionState.TeamsById = new Dictionary<int, Team>();
		}

		#endregion Team Record Methods

		/// <summary>
		/// The cache is rebuilt when it is null or empty, so a league with no teams walks its
		/// conferences on each call. Callers get the cached list itself, and changes they make to
		/// it change the cache.
		/// </summary>
		public List<Team> GetTeams()
		{
			if (cachedTeams == null)
				cachedTeams = new List<Team>();

			if (cachedTeams.Count == 0)
			{
				// Flattens conference, then division, then team, keeping their stored order.
				IEnumerable<Team> iList = this.GetConferences().SelectMany(a => a.GetDivisions(), (a, b) => new { a, b })
					.SelectMany(@t => @t.b.Teams, (@t, c) => c);
				foreach (Team t in iList)
				{
					cachedTeams.Add(t);
				}
			}
			
			return cachedTeams;
		}

		#region Schedule Code
		/*--------------------------------*/
		/*-----Schedule Manipulation-----*/
		/*--------------------------------*/
		public Schedule FindFirstSchedule()
		{
			// Returns the current season's schedule, the same result as FindScheduleBySeason with
			// the current season, or null when none matches.
			return GetSchedules().FirstOrDefault(s => s.GetSeason() == GetCurrentSeason());
		}

		public Conference FindConference(string conferencename)
		{
			return GetConferences().FirstOrDefault(c => c.GetName() == conferencename);
		}

		/// <summary>
		/// Static, so the caller supplies the conference; returns null when no division has that
		/// name.
		/// </summary>
		public static Division FindDivision(Conference c, string divisionName)
		{
			return c.GetDivisions().FirstOrDefault(d => d.Name == divisionName);
		}

		public Schedule FindScheduleBySeason(int season)
		{
			return GetSchedules().FirstOrDefault(s => s.GetSeason() == season);
		}

		public List<Schedule> GetSchedules() 
		{
			// Hands out the stored list itself, so callers edit the league's schedules in place.
			return m_Schedules;
		}

		public void SetSchedules(List<Schedule> value) 
		{
			this.m_Schedules = value;
		}

		
		#endregion
		#region Draft Code
		/*------------------------------*/
		/*-----Draft Manipulation-----*/
		/*------------------------------*/
		public List<DraftSelection> GetDraftSelections() 
		{
			return m_DraftSelections;
		}

		public void SetDraftSelections(List<DraftSelection> value) 
		{
			this.m_DraftSelections = value;
		}
		#endregion

		public string GetLeagueName()
		{
			return leaguename;
		}

		public void SetLeagueName(string value)
		{
			leaguename = value;
		}

		public RatingMethod GetPlayerRatingMethod()
		{
			return _PlayerRatingMethod;
		}

		public void SetPlayerRatingMethod(RatingMethod value)
		{
			_PlayerRatingMethod = value;
		}

		public PlayerImportType GetPlayerImportType()
		{
			return _PlayerImportType;
		}

		public void SetPlayerImportType(PlayerImportType value)
		{
			_PlayerImportType = value;
		}

		public bool GetReseedPlayoffs() 
		{
			return _ReseedPlayoffs;
		}

		public void SetReseedPlayoffs(bool value) 
		{
			_ReseedPlayoffs = value;
		}
		public int GetCurrentSeason()
		{
			return currentseason;
		}

		public void SetCurrentSeason(int value)
		{
			currentseason = value;
		}

		public int GetMostRecentWeekProcessed() 
		{
			return mostrecentweekprocessed;
		}

		public void SetMostRecentWeekProcessed(int value) 
		{
			mostrecentweekprocessed = value;
		}

		public int GetPreseasonGames() 
		{
			// An unset count defaults to 4; an explicitly set 0 is kept.
			return _NumberOfPreseasonGames ?? 4;
		}

		public void SetPreseasonGames(int value) 
		{
			_NumberOfPreseasonGames = value;
		}

		public bool GetPersonalitiesEnabled()
		{
			return _PersonalitiesEnabled;
		}

		public void SetPersonalitiesEnabled(bool value)
		{
			_PersonalitiesEnabled = value;
		}

		public bool GetEnableStrictCap()
		{
			return _EnableStrictCap;
		}

		public void SetEnableStrictCap(bool value)
		{
			_EnableStrictCap = value;
		}


		public bool GetDisableChampionshipGame() 
		{
			return _DisableChampionshipGame;
		}

		public void SetDisableChampionshipGame(bool value) 
		{
			_DisableChampionshipGame = value;
		}

		public string GetCustomCss() 
		{
			// An empty or null value is replaced with a pair of braces around a newline and
			// stored, so setting "" restores this default on the next read.
			if (string.IsNullOrEmpty(this._CustomCSS))
			{
				_CustomCSS = $"{{ {System.Environment.NewLine} }} ";
			}
			return _CustomCSS;
		}

		public void SetCustomCss(string value) 
		{
			_CustomCSS = value;
		}

		public string GetPlayerBubbleText() 
		{
			// An empty or null value is replaced with a placeholder div and stored, as with the
			// CSS default.
			if (string.IsNullOrEmpty(_PlayerBubbleText))
			{
				_PlayerBubbleText = "<div>Text</div>";
			}
			return _PlayerBubbleText;
		}
		public void SetPlayerBubbleText(string value) 
		{
			_PlayerBubbleText = value;
		}

		public string GetForumLink() 
		{
			return _ForumLink;
		}

		public void SetForumLink(string value) 
		{
			_ForumLink = value;
		}
		#region League File Settings
		public int GetRegularSeasonWeeks()
		{
			// Maps the league format to a count of regular-season weeks. Several formats share a
			// value, and formats not listed fall through to 17, the same as NFL.
			switch (this.GetLeagueFormat())
			{
				case LeagueFormat.NFL:
					return 17;
				case LeagueFormat.USFL14:
					return 19;
				case LeagueFormat.USFL18:
					return 19;
				case LeagueFormat.Custom10Team13Game:
				case LeagueFormat.Custom12Team13Game:
				case LeagueFormat.Custom14Team13Game:
					return 14;
				case LeagueFormat.Custom12Team16Game:
					return 17;
				case LeagueFormat.Custom24Team12Game:
					return 14;
				case LeagueFormat.Custom24Team14Game:
					return 15;
				case LeagueFormat.Custom28Team14Game:
					return 14;
				case LeagueFormat.Custom24Team16Game:
					return 18;
				case LeagueFormat.Custom24Team26Game:
					return 28;
				case LeagueFormat.AFLNFL:
					return 16;
				case LeagueFormat.AFLNFL1966:
					return 16;
				case LeagueFormat.AFLNFL1967:
					return 17;
				case LeagueFormat.AFLNFL1968:
					return 15;
				case LeagueFormat.Custom66Team30Game:
					return 34;
				case LeagueFormat.Custom72Team14Game:
					return 16;
				case LeagueFormat.Custom72Team16Game:
					return 18;
				case LeagueFormat.Custom50Team16Game:
					return 17;
				case LeagueFormat.Custom56Team16Game:
					return 16;
				case LeagueFormat.Custom28Team16Game:
					return 16;
				case LeagueFormat.Custom30Team16Game:
					return 17;
				case LeagueFormat.Custom26Team14Game:
					return 14;
				case LeagueFormat.NFL1970:
					return 14;
				case LeagueFormat.Custom16Team14Game:
					return 15;
				case LeagueFormat.Custom16Team18Game:
					return 20;
				case LeagueFormat.Custom20Team18Game:
					return 20;
				case LeagueFormat.Custom10Team18Game:
					return 20;
				case LeagueFormat.NFL1950:
					return 12;
				case LeagueFormat.Custom14Team14Game:
					return 15;
				case LeagueFormat.Custom14Team16Game:
					return 18;
				case LeagueFormat.Custom18Team14Game:
					return 14;
				case LeagueFormat.Custom18Team16Game:
					return 16;
				case LeagueFormat.Custom20Team16Game:
					return 16;
				case LeagueFormat.Custom16Team16Game:
					return 17;
				case LeagueFormat.Custom36Team18Game:
					return 18;
				case LeagueFormat.Custom40Team18Game:
					return 20;
				case LeagueFormat.UFL:
					return 15;
				case LeagueFormat.CFL:
					return 19;
				case LeagueFormat.Custom6Team14Game:
					return 14;
				case LeagueFormat.USFL8:
					return 18;
				case LeagueFormat.WLAF:
					return 10;
				case LeagueFormat.Custom12Team16Game3Divisions:
					return 16;
				case LeagueFormat.Custom32Team16Game:
					return 16;
				case LeagueFormat.Custom31Team16Game:
					return 17;
				default:
					return 17;
			}


		}
		#endregion

	}
}
