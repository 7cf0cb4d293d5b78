/*
 * Holds one football game between two teams known only by ID, with quarter scores, down
 * conversions, time of possession, a scoring summary, compressed play-by-play and per-play
 * records, and renders it into HTML reports. Teams are resolved through SessionState.CurrentLeague
 * on every access, so a loaded league is needed first. ClearStats gives each roster player a fresh
 * PlayerStats, the simulation fills it, and RecordStats files it under GameID and adds GameID to
 * the player's home or away game list. The reports later find players through those lists, repoint
 * each player's GameStats at this game's record, and print or sum them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using PFS;

namespace PFS
{
/// <summary>
/// The type is marked for both .NET binary serialization and protobuf-net. Fields tagged
/// NonSerialized carry no ProtoMember either, so neither format persists the two team references or
/// the two StringBuilder buffers, and they come back null after a load. The ProtoMember numbers are
/// the keys in saved protobuf data, so changing or reusing a number stops older saves from reading
/// back into the right field.
/// </summary>
[global::System.Serializable()]
[ProtoBuf.ProtoContract()]
	public class Game
	{
		#region Properties
		/// <summary>
		/// Links this game to the rest of the data: PlayerStats.ID, the players' GameListHome and
		/// GameListAway entries, and the gameid query string in report links. The constructors take
		/// it from the league's NextGameId.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		private int m_GameID;
		/// <summary>
		/// The team IDs are the only persisted link to the teams. HomeTeam and AwayTeam look them
		/// up each time, and Valid treats 0 as unset.
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		private int m_HomeTeamID;
		[ProtoBuf.ProtoMember(3)]
		private int m_AwayTeamID;
		/// <summary>
		/// Live team references that FieldLocation and BallOn use to label yard lines. They are not
		/// persisted, so after a load they stay null until something sets them, and those methods
		/// then return their fallback text.
		/// </summary>
		[NonSerialized()]
		private Team m_DefensiveTeam;
		//Defending team
		[NonSerialized()]
		private Team m_OffensiveTeam;
		//Offensive Team
		[ProtoBuf.ProtoMember(4)]
		private int weeknumber;
		/// <summary>
		/// The five home period fields are the only stored home score. HomeScore adds them up, and
		/// AwayScore does the same with the away fields, so a total changes only when a period
		/// field is set.
		/// </summary>
		[ProtoBuf.ProtoMember(5)]
		private int homescore1q;
		[ProtoBuf.ProtoMember(6)]
		private int homescore2q;
		[ProtoBuf.ProtoMember(7)]
		private int homescore3q;
		[ProtoBuf.ProtoMember(8)]
		private int homescore4q;
		[ProtoBuf.ProtoMember(9)]
		private int homescoreot;
		[ProtoBuf.ProtoMember(10)]
		private int awayscore1q;
		[ProtoBuf.ProtoMember(11)]
		private int awayscore2q;
		[ProtoBuf.ProtoMember(12)]
		private int awayscore3q;
		[ProtoBuf.ProtoMember(13)]
		private int awayscore4q;
		[ProtoBuf.ProtoMember(14)]
		private int awayscoreot;
		[ProtoBuf.ProtoMember(15)]
		private int homefirstdowns;
		[ProtoBuf.ProtoMember(16)]
		private int awayfirstdowns;
		[ProtoBuf.ProtoMember(17)]
		private int homethirddownsatt;
		[ProtoBuf.ProtoMember(18)]
		private int homethirddownscomp;
		[ProtoBuf.ProtoMember(19)]
		private int awaythirddownsatt;
		[ProtoBuf.ProtoMember(20)]
		private int awaythirddownscomp;
		[ProtoBuf.ProtoMember(21)]
		private int homefourthdownsatt;
		[ProtoBuf.ProtoMember(22)]
		private int homefourthdownscomp;
		[ProtoBuf.ProtoMember(23)]
		private int awayfourthdownsatt;
		[ProtoBuf.ProtoMember(24)]
		private int awayfourthdownscomp;
		[ProtoBuf.ProtoMember(25)]
		private List<ScoringSummaryItem> m_ScoringSummaryItems = new List<ScoringSummaryItem>();
		/// <summary>
		/// Gates the score text in ScheduleDataRow and the recaps, the player-of-the-game block,
		/// the game leader lines and the report links.
		/// </summary>
		[ProtoBuf.ProtoMember(26)]
		private bool simmed;
		//Has this game been simmed yet?
		[ProtoBuf.ProtoMember(27)]
		private Enums.GameType gametype;
		/// <summary>
		/// Stores a player ID that BoxScoreHTML resolves with FindPlayer. An ID that finds no
		/// player prints "N/A".
		/// </summary>
		[ProtoBuf.ProtoMember(28)]
		private int opog;
		//Offensive Player of the Game
		[ProtoBuf.ProtoMember(29)]
		private int dpog;
		/// <summary>
		/// Scratch buffer for building play-by-play during a run. It is not persisted, so its text
		/// survives only after it is written to PlayByPlay.
		/// </summary>
		[NonSerialized()]
		private StringBuilder m_TmpPlayByPlay;
		/// <summary>
		/// Holds the TextCodec-compressed form of the play-by-play. The PlayByPlay property
		/// compresses on set and decompresses on get.
		/// </summary>
		[ProtoBuf.ProtoMember(30)]
		private string playbyplay;
		/// <summary>
		/// Time of possession in seconds, shown through Time as mm:ss, so 1830 prints as 30:30.
		/// </summary>
		[ProtoBuf.ProtoMember(31)]
		private int m_HomeTimeOfPossession;
		[ProtoBuf.ProtoMember(32)]
		private int m_AwayTimeOfPossession;
		/// <summary>
		/// Decides whether the OT columns and the overtime scoring section appear. It is set
		/// independently of the OT score fields, and SimpleBoxscoreHTML reads those fields instead
		/// of this flag.
		/// </summary>
		[ProtoBuf.ProtoMember(33)]
		private bool m_Overtime;
		/// <summary>
		/// Compressed store behind PlayByPlayData, handled the same way as playbyplay.
		/// </summary>
		[ProtoBuf.ProtoMember(34)]
		private string playbyplaydata;
		[NonSerialized()]
		private StringBuilder m_TmpPlayByPlayData;
		/// <summary>
		/// Per-game flag read through ShowScore, where a league setting can override it.
		/// </summary>
		[ProtoBuf.ProtoMember(35)]
		private bool m_ShowScore;
		/// <summary>
		/// Per-play records that GameAnalysisHTML groups and that PlayByPlay falls back to when no
		/// long compressed text is stored. The GamePlayData getter recreates the list if it is
		/// null.
		/// </summary>
		[ProtoBuf.ProtoMember(36)]
		private List<PlayData> m_GamePlayData = new List<PlayData>();
		[ProtoBuf.ProtoMember(37)]
		private Enums.PlayoffGameType _playoffGameType;
		#endregion
		#region Constructors
		/// <summary>
		/// Even the parameterless constructor draws a GameID from SessionState.CurrentLeague, so a
		/// current league must exist. The teams stay at ID 0, and Valid reports false until they
		/// are set.
		/// </summary>
		public Game()
		{
			this.GameID = SessionState.CurrentLeague.NextGameId();
			Simmed = false;
			Overtime = false;
		}
		
		/// <summary>
		/// In the playoff constructor, the two ID assignments must come before the NumGames
		/// increments. HomeTeam and AwayTeam resolve the team from those IDs, so the increments go
		/// to whatever team the league returns for them.
		/// </summary>
		public Game(Team home, Team away, Enums.GameType gametype, Enums.PlayoffGameType playoffgametype)
		{
			this.GameID = SessionState.CurrentLeague.NextGameId();
			this.HomeTeamID = home.TeamID;
			this.AwayTeamID = away.TeamID;
			Simmed = false;
			// The week is fixed at 0 here, which ScheduleDataRow labels "Final" unless the caller
			// changes WeekNumber afterwards.
			this.WeekNumber = 0;
			this.GameType = gametype;
			// Counting the game toward NumGames matters for GetAgainstLeagueRank, whose "Rank"
			// mode leaves out teams with NumGames of 0. The week-based constructor below does not
			// increment these counts.
			HomeTeam.NumGames += 1;
			AwayTeam.NumGames += 1;
			this.Overtime = false;
			this.PlayoffGameType = playoffgametype;
		}

		/// <summary>
		/// The scheduled-game constructor sets the teams, week and type. It leaves PlayoffGameType
		/// at its default and does not touch either team's NumGames.
		/// </summary>
		public Game(Team home, Team away, Enums.GameType gametype, int week)
		{
			this.GameID = SessionState.CurrentLeague.NextGameId();
			this.HomeTeamID = home.TeamID;
			this.AwayTeamID = away.TeamID;
			Simmed = false;
			this.WeekNumber = week;
			this.GameType = gametype;
			this.Overtime = false;
		}
		
		#endregion
		#region DataTableRecord Methods
		/// <summary>
		/// Fills a row supplied by the caller and returns that same row. The row must already have
		/// every column named here, including those whose names come from StringTable. Team details
		/// are read through HomeTeam and AwayTeam, so both IDs must resolve to teams in the current
		/// league.
		/// </summary>
		public System.Data.DataRow ScheduleDataRow(DataRow dr)
		{
            // The game ID goes in a column named from the string table, while Week and the team
            // columns below use literal names.
            dr[StringTable.Get(805541668)] = GameID;
            dr["Week"] = WeekNumber;
            // The two weeks after the regular season are checked first. With 17 regular weeks,
            // week 18 is labelled "Championship" and week 19 "Superbowl". The switch below runs
            // only when neither matches.
            int playoffweeknumber = SessionState.CurrentLeague.GetRegularSeasonWeeks() + 1;
            int superbowlweeknumber = SessionState.CurrentLeague.GetRegularSeasonWeeks() + 2;
			if (WeekNumber == playoffweeknumber) {
                dr[StringTable.Get(805541644)] = "Championship";
            } else if (WeekNumber == superbowlweeknumber) {
                dr[StringTable.Get(805541644)] = "Superbowl";
            } else {
                // Weeks -4 to 0 name earlier playoff rounds. Any other value falls to default and
                // prints "Week" with no space, so week 5 becomes "Week5".
                switch (WeekNumber) {
                    case -4:
                        dr[StringTable.Get(805541644)] = "Wildcard";
                        break;
                    case -3:
                        dr[StringTable.Get(805541644)] = "Divisional";
                        break;
                    case -2:
                        dr[StringTable.Get(805541644)] = "Conference";
                        break;
                    case -1:
                        dr[StringTable.Get(805541644)] = "Semifinal";
                        break;
                    case 0:
                        dr[StringTable.Get(805541644)] = "Final";
                        break;
                    default:
                        dr[StringTable.Get(805541644)] = "Week" + WeekNumber;
                        break;
                }
            }

			// Each HomeTeam or AwayTeam read is a fresh league lookup, so this block resolves each
			// team several times.
			dr["HomeTeamID"] = HomeTeam.TeamID;
			dr["AwayTeamID"] = AwayTeam.TeamID;
			dr["HomeTeamNickname"] = HomeTeam.Mascot;
			dr["AwayTeamNickname"] = AwayTeam.Mascot;
			dr[StringTable.Get(805541511)] = HomeTeam.TeamNameWithRecord;
			dr[StringTable.Get(805541620)] = AwayTeam.TeamNameWithRecord;
			dr["HomeTeamAbbreviation"] = HomeTeam.Abbreviation;
			dr["AwayTeamAbbreviation"] = AwayTeam.Abbreviation;
			
			// Score text appears only once the game is simmed, with the home team first: a home 24
			// and away 17 gives "HomeMascot 24 to AwayMascot 17". An unplayed game gets an empty
			// string rather than DBNull.
			if (Simmed)
            {
                dr[StringTable.Get(805541427)] = HomeTeam.Mascot + " " + HomeScore + " to " + AwayTeam.Mascot + " " + AwayScore;
			} else {
                dr[StringTable.Get(805541427)] = string.Empty;
            }
			
			return dr;
		}
		
		/// <summary>
		/// Fills the score columns of a caller-supplied row. HomeScore and AwayScore are recomputed
		/// from the quarter fields at this moment, so the totals match the quarter values written
		/// beside them.
		/// </summary>
		public System.Data.DataRow GameDataRow(DataRow dr)
		{
            dr["GameID"] = GameID;
            dr["Week"] = WeekNumber;
            dr["HomeTeamName"] = HomeTeam.Mascot;
			dr["AwayTeamName"] = AwayTeam.Mascot;
			dr["HomeScore"] = HomeScore;
			dr["AwayScore"] = AwayScore;
			dr["HomeScore1Q"] = HomeScore1Q;
			dr["AwayScore1Q"] = AwayScore1Q;
            dr["HomeScore2Q"] = HomeScore2Q;
			dr["AwayScore2Q"] = AwayScore2Q;
			dr["HomeScore3Q"] = HomeScore3Q;
			dr["AwayScore3Q"] = AwayScore3Q;
			dr["HomeScore4Q"] = HomeScore4Q;
			dr["AwayScore4Q"] = AwayScore4Q;
			dr["HomeScoreOT"] = HomeScoreOT;
			dr["AwayScoreOT"] = AwayScoreOT;

			return dr;
		}
		#endregion
		#region Report Methods
		/// <summary>
		/// Builds a down-and-distance caption from positions in thirds of a yard, where 300 is the
		/// goal line being attacked. The goal check comes before the short check, so with the ball
		/// at 298 and 2 units to go the text is "GOAL", not "SHORT". Otherwise a ToGo under 3 units
		/// (under one yard) prints "SHORT", and larger values are truncated to whole yards.
		/// </summary>
		public string DownAndDistance(int Down, int BallPosition, decimal ToGo)
		{
			// A negative distance returns a message string instead of throwing, while an
			// out-of-range down throws below.
			if (ToGo < 0){ return "ToGo is less than 0.";}
			string togotext;
			if (BallPosition + ToGo >= 300)
            {
                togotext = "GOAL";
            } else if (ToGo < 3) {
                togotext = "SHORT";
            } else {
                // The cast applies to ToGo before the division, so both operands are int and the
                // quotient truncates. ToGo 22.5 becomes 22, and 22 / 3 gives 7, so down 3 prints
                // "3rd and 7".
                int togo100 = (int) ToGo / 3;
                togotext = togo100.ToString();
            }

			// Only downs 1 to 4 produce text; 0, 5 or any other value throws.
			switch (Down) {
				case 1:
					return "1st and " + togotext;
				case 2:
					return "2nd and " + togotext;
				case 3:
					return "3rd and " + togotext;
				case 4:
					return "4th and " + togotext;
				default:
					throw new Exception("Down must be 1, 2, 3 or 4.");
			}
		}
		
		/// <summary>
		/// Turns a ball position from 0 to 300 into a yard line labelled with the side of the
		/// field. Above 150 the ball is in the defense's half and the distance counts back from
		/// 300: position 240 gives (300 - 240) / 3 = 20, so the text is the defensive abbreviation
		/// followed by "-20". At 150 or below it counts from 0, and 100 / 3 truncates to 33.
		/// Math.Max lifts 0 to 1, so position 299 or 2 reads as the 1.
		/// </summary>
		public string FieldLocation(int BallPosition)
		{
			if (DefensiveTeam == null || OffensiveTeam == null) {
                return "Cannot determine field location!";
            }

			if (BallPosition > 150) {
                return DefensiveTeam.Abbreviation + "-" + Math.Max(1, (300 - BallPosition) / 3);
            }

			return OffensiveTeam.Abbreviation + "-" + Math.Max(1, BallPosition / 3);
		}

        /// <summary>
        /// Uses the same arithmetic as the overload above with the two team labels swapped.
        /// Position 240 is labelled with the offensive team's abbreviation, and 100 with the
        /// defensive team's.
        /// </summary>
        public string FieldLocation(int BallPosition,bool flipteams)
        {
            if (DefensiveTeam == null || OffensiveTeam == null)
            {
                return "Cannot determine field location!";
            }

            if (BallPosition > 150)
            {
                return OffensiveTeam.Abbreviation + "-" + Math.Max(1, (300 - BallPosition) / 3);
            }

            return DefensiveTeam.Abbreviation + "-" + Math.Max(1, BallPosition / 3);
        }

        /// <summary>
        /// Returns just the yard number, using the same halves and the same floor of 1. It still
        /// requires both team references to be set, and otherwise returns the fallback message
        /// instead of a number.
        /// </summary>
        public string BallOn(int BallPosition)
        {
			if (DefensiveTeam == null || OffensiveTeam == null)
            {
                return "Cannot determine field location!";
            }

			if (BallPosition > 150) {
                int ballon = Math.Max(1, (300 - BallPosition) / 3);
                return ballon.ToString();
            }

			return Math.Max(1, BallPosition / 3).ToString();
		}
		
		/// <summary>
		/// Formats seconds as mm:ss. Negative input is clamped to 0 and prints 00:00, and 754
		/// seconds gives 12 minutes and 34 seconds, "12:34". Minutes above 99 print with more
		/// digits, because the format only pads to two.
		/// </summary>
		public static string Time(int clock)
		{
            clock = Math.Max(0,clock);
            int mins = clock / 60;
			int secs = clock % 60;
			return string.Format("{0:00}:{1:00}",mins,secs);
		}
		#endregion
		#region PlayByPlay
		
		/// <summary>
		/// Exposes the scratch buffer. Callers that build play-by-play here must still assign the
		/// finished text to PlayByPlay for it to be stored.
		/// </summary>
		public StringBuilder TmpPlayByPlay {
			get { return m_TmpPlayByPlay; }
			set { m_TmpPlayByPlay = value; }
		}

		/// <summary>
		/// The length test is made on the compressed text. A stored value of 50 characters or
		/// fewer, or none at all, is ignored, and the text is rebuilt from GamePlayData. The
		/// rebuild puts "||" after each entry, the last included, so PlayByPlayHTML sees a trailing
		/// empty piece when it splits.
		/// </summary>
		public string PlayByPlay {
			get {
				if (playbyplay != null && playbyplay.Length > 50) {
                    return TextCodec.Decompress(playbyplay);
                }
				StringBuilder sb = new StringBuilder();
				foreach (PlayData pd in GamePlayData) {
					sb.Append(pd.PlayByPlay);
					sb.Append("||");
				}
				return sb.ToString();
			}
			
			// Each set compresses the whole string, so appending a line means reading,
			// decompressing, joining and recompressing.
			set { playbyplay = TextCodec.Compress(value); }
		}

		public StringBuilder TmpPlayByPlayData {
			get { return m_TmpPlayByPlayData; }
			set { m_TmpPlayByPlayData = value; }
		}

		/// <summary>
		/// Decompressed on each read and compressed on each write. Unlike PlayByPlay, there is no
		/// fallback to GamePlayData.
		/// </summary>
		public string PlayByPlayData {
			get { return TextCodec.Decompress(playbyplaydata); }

			set { playbyplaydata = TextCodec.Compress(value); }
		}

        
        #endregion
        #region Data Connection Database Methods

        /// <summary>
        /// Finds the season by scanning the league's schedules for a games list that contains this
        /// instance. Game does not override Equals, so Contains matches by reference, and a Game
        /// object held in no schedule's list yields 0 from FirstOrDefault. Each read repeats the
        /// scan and calls GetGames twice per schedule.
        /// </summary>
        [Tag("Season")]
        public int Season {
            get {
                return (from Schedule s in SessionState.CurrentLeague.GetSchedules()
                        where s.GetGames() != null && s.GetGames().Contains(this)
                        select s.GetSeason()).FirstOrDefault();
            }
        }

        [Tag("GameID")]
        public int GameID {
            get { return m_GameID; }
            set { m_GameID = value; }
        }


        [Tag("OPOGPlayerID")]
        public int OffensivePlayerOfTheGame {
            get { return opog; }
            set { opog = value; }
        }


        [Tag("DPOGPlayerID")]
        public int DefensivePlayerOfTheGame {
            get { return dpog; }
            set { dpog = value; }
        }



        [Tag("Simmed")]
        public bool Simmed {
            get { return simmed; }
            set { simmed = value; }
        }


        /// <summary>
        /// True when both team IDs are non-zero. It does not check that the IDs resolve to existing
        /// teams.
        /// </summary>
        public bool Valid {
            get {
                return (HomeTeamID != 0 && AwayTeamID != 0);
            }
        }

        /// <summary>
        /// The league setting wins: when hidden scores are disabled, the getter returns true
        /// whatever m_ShowScore holds. The setter still records the per-game value, which is
        /// returned again if that setting is off.
        /// </summary>
        public bool ShowScore {
            get {
                if (SessionState.CurrentLeague.GetDisableHiddenScores()) return true;
                return m_ShowScore;
            }
            set { m_ShowScore = value; }
        }

        /// <summary>
        /// Lazily recreates the list, so callers can add items without a null check even on an
        /// instance whose field came back null from a load.
        /// </summary>
        public List<ScoringSummaryItem> ScoringSummaryItems {
            get { return m_ScoringSummaryItems ?? (m_ScoringSummaryItems = new List<ScoringSummaryItem>()); }
            set { m_ScoringSummaryItems = value; }
        }

        /// <summary>
        /// Files the current GameStats of each roster player under this game. Each player's stats
        /// are stamped with GameID, added to Games unless a record with that ID is already there,
        /// and GameID is added once to GameListHome or GameListAway. Calling it twice adds nothing
        /// new, but it also does not swap in a newer stats object. Run it after ClearStats and the
        /// simulation, since it files whatever GameStats holds at that moment, using the rosters as
        /// they stand then.
        /// </summary>
        public void RecordStats()
        {
            foreach (Player p in HomeTeam.Players)
            {
                p.GameStats.ID = GameID;
                // The existence test is by ID, so a stats record already filed for this game
                // blocks a second one even if it is a different instance.
                if (!p.Games.Exists(s => s.ID == GameID))
                {
                    p.Games.Add(p.GameStats);
                }
                if (!p.GameListHome.Contains(GameID))
                {
                    p.GameListHome.Add(GameID);
                }
            }

            foreach (Player p in AwayTeam.Players)
            {
                p.GameStats.ID = GameID;
                if (!p.Games.Exists(s => s.ID == GameID))
                {
                    p.Games.Add(p.GameStats);
                }
                if (!p.GameListAway.Contains(GameID))
                {
                    p.GameListAway.Add(GameID);
                }
            }
        }

        /// <summary>
        /// Replaces each roster player's GameStats rather than zeroing it, so stats objects that
        /// RecordStats already filed in a player's Games list keep their numbers. The new stats
        /// carry the league's current season, this game's WeekNumber, the player's ID and the team
        /// ID of the side being processed.
        /// </summary>
        public void ClearStats()
        {
            foreach (Player p in HomeTeam.Players)
            {
                PlayerStats stats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), WeekNumber, p.PlayerID);
                stats.Team = HomeTeamID;
                p.GameStats = stats;
            }

            foreach (Player p in AwayTeam.Players)
            {
                PlayerStats stats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), WeekNumber, p.PlayerID);
                stats.Team = AwayTeamID;
                p.GameStats = stats;
            }

            // Resets the scores and down counters. Time of possession, the scoring summary, the
            // Overtime flag, the player-of-the-game IDs and the play data are not touched here.
            HomeScore1Q = 0;
            HomeScore2Q = 0;
            HomeScore3Q = 0;
            HomeScore4Q = 0;
            HomeScoreOT = 0;
            AwayScore1Q = 0;
            AwayScore2Q = 0;
            AwayScore3Q = 0;
            AwayScore4Q = 0;
            AwayScoreOT = 0;
            HomeFirstDowns = 0;
            AwayFirstDowns = 0;
            HomeThirdDownsAtt = 0;
            HomeThirdDownsComp = 0;
            AwayThirdDownsAtt = 0;
            AwayThirdDownsComp = 0;
            HomeFourthDownsAtt = 0;
            HomeFourthDownsComp = 0;
            AwayFourthDownsAtt = 0;
            AwayFourthDownsComp = 0;
        }
		#endregion
		#region Methods
		
        /// <summary>
        /// The current offense and defense, read by the FieldLocation overloads and BallOn. Setting
        /// these is how those methods get their side labels.
        /// </summary>
        public Team OffensiveTeam
        {
            get
            {
                return m_OffensiveTeam;
            }
            set
            {
                m_OffensiveTeam = value;
            }
        }

        public Team DefensiveTeam
        {
            get
            {
                return m_DefensiveTeam;
            }
            set
            {
                m_DefensiveTeam = value;
            }
        }

        [Tag("HomeTeamID")]
        public int HomeTeamID
        {
            get
            {
                return m_HomeTeamID;
            }

            set
            {
                m_HomeTeamID = value;
            }
        }

        [Tag("AwayTeamID")]
        public int AwayTeamID
        {
            get
            {
                return m_AwayTeamID;
            }

            set
            {
                m_AwayTeamID = value;
            }
        }

		/// <summary>
		/// Resolved from the league on each access and never cached, so report methods that read
		/// HomeTeam dozens of times do that many lookups.
		/// </summary>
		public Team HomeTeam {
			get { return SessionState.CurrentLeague.GetTeamById(m_HomeTeamID); }
		}

		public Team AwayTeam {
			get { return SessionState.CurrentLeague.GetTeamById(m_AwayTeamID); }
		}
		
		/// <summary>
		/// The week value drives the stage label in ScheduleDataRow and the week in the box-score
		/// link of the play-by-play and breakdown pages. ClearStats also stamps it into each
		/// player's new PlayerStats.
		/// </summary>
		[Tag("Week"),
		DisplayColumn(true, "Week")]
		public int WeekNumber {
			get { return weeknumber; }
			set { weeknumber = value; }
		}
        #endregion
		#region Player Sorting
		
		/// <summary>
		/// Normalizes the key before matching. A key ending in "Best" gets "Player" appended, and
		/// any "PlayerPlayer" is then collapsed to "Player". The game-stat sorts read p.GameStats,
		/// so they reflect this game only after callers point each player's GameStats at it, as
		/// BoxScoreHTML does. Unmatched keys throw.
		/// </summary>
		public List<Player> GetPlayersSortedList(string SortBy, List<Player> ListToSearch)
		{
			if (SortBy.EndsWith("Best")) { SortBy += "Player";}
			if (SortBy.EndsWith("PlayerPlayer")) { SortBy = SortBy.Replace("PlayerPlayer","Player");}
			
			switch (SortBy) {
				case "SortByPlayerName":
					// Name order is descending, Z to A, with no tiebreaker.
					return ListToSearch.OrderByDescending(p => p.PlayerName).ToList();

				case "SortByPosition":
					// From here on, each case sorts by its stat descending and breaks ties by last
					// name, then first name, ascending.
					return ListToSearch.OrderByDescending(p => p.Position).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

				case "SortByPlayerValue":

					return ListToSearch.OrderByDescending(p => p.PlayerValue).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

				case "SortByInjurySeverity":

					return ListToSearch.OrderByDescending(p => p.InjurySeverity).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

                case "SortByPassingAttempts":

                    return ListToSearch.OrderByDescending(p => p.GameStats.PassingAttempts).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

                case "SortByRushingAttempts":

				    return ListToSearch.OrderByDescending(p => p.GameStats.RushingAttempts).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

                case "SortByCatches":

                    // Ties on catches go to the player with more receiving yards before names are
                    // compared.
                    return ListToSearch.OrderByDescending(p => p.GameStats.Catches).
                        ThenByDescending(p => p.GameStats.ReceivingYards).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

                case "SortByKickerAttempts":

                    return ListToSearch.OrderByDescending(p => p.GameStats.FGAttempted).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

                case "SortByTackles":

                    return ListToSearch.OrderByDescending(p => p.GameStats.Tackles).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

                case "SortByPenalties":

                    // Penalties come first, then pancakes, then sacks allowed, all descending,
                    // which matches the three stat columns of the penalties table.
                    return ListToSearch.OrderByDescending(p => p.GameStats.Penalties).
                        ThenByDescending(p => p.GameStats.Pancakes).
                        ThenByDescending(p => p.GameStats.SacksAllowed).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

				// The season cases sort on SeasonStats instead of GameStats, and BoxScoreHTML does
				// not use them.
				case "SortBySeasonPassingYds":

                    return ListToSearch.OrderByDescending(p => p.SeasonStats.PassingYards).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

				case "SortBySeasonRushingYds":

                    return ListToSearch.OrderByDescending(p => p.SeasonStats.RushingYards).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

				case "SortBySeasonReceivingYds":

                    return ListToSearch.OrderByDescending(p => p.SeasonStats.ReceivingYards).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

				case "SortBySeasonTackles":

                    return ListToSearch.OrderByDescending(p => p.SeasonStats.Tackles).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

				case "SortBySeasonSacks":

                    return ListToSearch.OrderByDescending(p => p.SeasonStats.Sacks).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

				case "SortBySeasonInts":

                    return ListToSearch.OrderByDescending(p => p.SeasonStats.Interceptions).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();

                case "SortBySeasonSafeties":

                    return ListToSearch.OrderByDescending(p => p.SeasonStats.Safeties).
                        ThenBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
			}

			throw new Exception("SortBy Paramater not recognized: " + SortBy);
		}
		#endregion
		#region Boxscore HTML Methods
		
		/// <summary>
		/// Builds the full box score. Players are found by scanning GetEveryPlayer for this GameID
		/// in their game lists, so players who have since changed teams still appear on the side
		/// they played for. Each found player's GameStats is then pointed at this game's record,
		/// and that stays visible to later readers of GameStats. Sections follow in order: line
		/// score, players of the game, scoring summary, team box, then per-category tables with the
		/// away team first.
		/// </summary>
		public string BoxScoreHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink)
		{
			List<Player> m_HomePlayers = new List<Player>();
			List<Player> m_AwayPlayers = new List<Player>();

			foreach (Player p in SessionState.CurrentLeague.GetEveryPlayer()) {
				if (p.GameListHome.Contains(this.GameID)) {
					m_HomePlayers.Add(p);
				}
				if (p.GameListAway.Contains(this.GameID)) {
					m_AwayPlayers.Add(p);
				}
			}

			// A player whose GameStats already carries this GameID is left alone; otherwise the
			// first stats record with this ID in Games is used. If none matches, GameStats keeps
			// whatever it held.
			foreach (Player p in m_HomePlayers) {
				if (this.GameID != p.GameStats.ID) {
					foreach (PlayerStats C in p.Games) {
						if (C.ID == this.GameID) {
						    p.GameStats = C;
                            break;
						}
					}
				}
			}

            foreach (Player p in m_AwayPlayers)
            {
                if (this.GameID != p.GameStats.ID)
                {
                    foreach (PlayerStats C in p.Games)
                    {
                        if (C.ID == this.GameID)
                        {
                            p.GameStats = C;
                            break;
                        }
                    }
                }
            }
			
			StringBuilder sb = new StringBuilder();
            sb.Append(SessionState.CurrentLeague.BuildReportText(true,htmltype));
			sb.Append("<b>Game Box Score</b>");
			sb.Append("<br /><table class=\"gamebox\">");

            // The top row shows a logo for the two formats tested, then the away mascot and total,
            // e.g. "Lions-17".
            sb.Append("<tr><td></td><td>");
            if (htmltype == Enums.HtmlFormat.External) {
                sb.AppendFormat("{0} ",AwayTeam.TeamLogo_HTML_External);
			}
            if (htmltype == Enums.HtmlFormat.Internal) {
                sb.AppendFormat("{0} ", AwayTeam.TeamLogo_HTML_Internal);
            }
			sb.Append(AwayTeam.Mascot);
			sb.Append("-");
			sb.Append(AwayScore);
			sb.Append("</td>");
			
			sb.Append("<td width=\"25\"></td>");
			sb.Append("<td class=\"boxscore_header_legend\">Q1</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Q2</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Q3</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Q4</td>");
			// The OT header cell and the OT cells in both score rows use the same Overtime test,
			// which keeps the columns aligned.
			if (Overtime) {
                sb.Append("<td class=\"boxscore_header_legend\">OT</td>");
			}
			sb.Append("<td class=\"boxscore_header_legend\">FINAL</td>");
            sb.Append("</tr>");
			
			//Away team scores
			sb.Append("<tr class=\"alternaterow1\"><td align=\"right\">");
			// The team label carries the current season record, e.g. "Lions (5-3-1)", read at
			// render time rather than stored with the game.
			sb.AppendFormat("{0} ({1}-{2}-{3})",AwayTeam.Mascot,AwayTeam.Wins,AwayTeam.Losses,AwayTeam.Ties);
			sb.Append("</td>");
			sb.Append("<td>");
			sb.Append(AwayScore1Q);
			sb.Append("</td>");
			sb.Append("<td>");
			sb.Append(AwayScore2Q);
			sb.Append("</td>");
			sb.Append("<td>");
			sb.Append(AwayScore3Q);
			sb.Append("</td>");
			sb.Append("<td>");
			sb.Append(AwayScore4Q);
			sb.Append("</td>");
			if (Overtime) {
                sb.Append("<td>");
			    sb.Append(AwayScoreOT);
			    sb.Append("</td>");
			}
			sb.Append("<td>");
			sb.Append(AwayScore);
			sb.Append("</td></tr>");

            //Home team scores
            sb.Append("<tr class=\"alternaterow1\"><td align=\"right\">");
            sb.AppendFormat("{0} ({1}-{2}-{3})", HomeTeam.Mascot, HomeTeam.Wins, HomeTeam.Losses, HomeTeam.Ties);
			sb.Append("</td>");
			sb.Append("<td>");
			sb.Append(HomeScore1Q);
			sb.Append("</td>");
			sb.Append("<td>");
			sb.Append(HomeScore2Q);
			sb.Append("</td>");
			sb.Append("<td>");
			sb.Append(HomeScore3Q);
			sb.Append("</td>");
			sb.Append("<td>");
			sb.Append(HomeScore4Q);
			sb.Append("</td>");
			if (Overtime) {
                sb.Append("<td>");
			    sb.Append(HomeScoreOT);
			    sb.Append("</td>");
			}
			sb.Append("<td>");
			sb.Append(HomeScore);
			sb.Append("</td></tr>");
            
			// The play-by-play link needs a simmed game, the league's publish setting and external
			// output. Its colspan is 7 with overtime and 6 without, the width of the score rows:
			// label, four quarters, the optional OT and the final.
			if (Simmed && SessionState.CurrentLeague.GetPublishPbp() && htmltype == Enums.HtmlFormat.External) {
                if (Overtime) {
                    sb.Append("<tr><td align=\"center\" colspan=\"7\"><br /><font size=\"1\"><a HREF=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "/playbyplay.aspx?gameid=" + GameID + "\">Play By Play</a></font><br /></td></tr>");
			    } else {
                    sb.Append("<tr><td align=\"center\" colspan=\"6\"><br /><font size=\"1\"><a HREF=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "/playbyplay.aspx?gameid=" + GameID + "\">Play By Play</a></font><br /></td></tr>");
                }
			}
			
			sb.Append("</table>");

            // The player-of-the-game lines appear only for simmed games. An ID that FindPlayer
            // cannot resolve prints "N/A" in its place.
            if (Simmed)
            {
                sb.Append("<br /><b>Player of the Game</b>");
                sb.Append("<br />");

                Player opog = SessionState.CurrentLeague.FindPlayer(OffensivePlayerOfTheGame);
                Player dpog = SessionState.CurrentLeague.FindPlayer(DefensivePlayerOfTheGame);

                sb.AppendFormat("<table cellspacing=\"0\" cellpadding=\"2\"><tr><td>{0}</td></tr><tr><td>{1}</td></tr></table>",
                    opog == null ? "N/A" : opog.GameStats.PerformanceDisplay(opog, false, UsePlayerLink),
                    dpog == null ? "N/A" : dpog.GameStats.PerformanceDisplay(dpog, false, UsePlayerLink));

                sb.Append("<br />");
            }

            //Home team header
            sb.Append("<table><tr><td></td><td>");
            // A second small table repeats the home team's logo, mascot and total ahead of the
            // scoring summary.
            if (htmltype == Enums.HtmlFormat.External) {
                sb.AppendFormat("{0} ", HomeTeam.TeamLogo_HTML_External);
            }
            if (htmltype == Enums.HtmlFormat.Internal) {
                sb.AppendFormat("{0} ", HomeTeam.TeamLogo_HTML_Internal);
            }
            sb.Append(HomeTeam.Mascot);
            sb.Append("-");
            sb.Append(HomeScore);
            sb.Append("</td></tr></table>");

            //Scoring summary
            sb.Append("<br /><b>Scoring Summary</b>");
            sb.Append("<table cellspacing=\"0\" cellpadding=\"2\">");
            // Each quarter heading is followed by a full pass over ScoringSummaryItems that keeps
            // items with that quarter number, so items keep list order within a quarter. Score
            // columns run away then home, matching the abbreviations in the heading.
            sb.AppendFormat("<tr><td colspan=\"4\" class=\"statheader\">1st Quarter</td><td class=\"boxscore_header_legend\">{0}</td><td class=\"boxscore_header_legend\">{1}</td></tr>", AwayTeam.Abbreviation, HomeTeam.Abbreviation);
            foreach (ScoringSummaryItem item in ScoringSummaryItems) {
                if (item.Quarter == 1) {
                    // The logo comes from the scoring item's own TeamID, in the small internal or
                    // external variant chosen by format.
                    sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", htmltype == Enums.HtmlFormat.External ? SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_External : SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_Internal, item.ScoringType, item.Time, item.Summary, item.AwayTeamScore, item.HomeTeamScore);
                }
            }
            sb.AppendFormat("<tr><td colspan=\"4\" class=\"statheader\">2nd Quarter</td><td class=\"boxscore_header_legend\">{0}</td><td class=\"boxscore_header_legend\">{1}</td></tr>", AwayTeam.Abbreviation, HomeTeam.Abbreviation);
            foreach (ScoringSummaryItem item in ScoringSummaryItems) {
                if (item.Quarter == 2) {
                    sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", htmltype == Enums.HtmlFormat.External ? SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_External : SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_Internal, item.ScoringType, item.Time, item.Summary, item.AwayTeamScore, item.HomeTeamScore);
                }
            }
            sb.AppendFormat("<tr><td colspan=\"4\" class=\"statheader\">3rd Quarter</td><td class=\"boxscore_header_legend\">{0}</td><td class=\"boxscore_header_legend\">{1}</td></tr>", AwayTeam.Abbreviation, HomeTeam.Abbreviation);
            foreach (ScoringSummaryItem item in ScoringSummaryItems) {
                if (item.Quarter == 3) {
                    sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", htmltype == Enums.HtmlFormat.External ? SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_External : SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_Internal, item.ScoringType, item.Time, item.Summary, item.AwayTeamScore, item.HomeTeamScore);
                }
            }
            sb.AppendFormat("<tr><td colspan=\"4\" class=\"statheader\">4th Quarter</td><td class=\"boxscore_header_legend\">{0}</td><td class=\"boxscore_header_legend\">{1}</td></tr>", AwayTeam.Abbreviation, HomeTeam.Abbreviation);
            foreach (ScoringSummaryItem item in ScoringSummaryItems) {
                if (item.Quarter == 4) {
                    sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", htmltype == Enums.HtmlFormat.External ? SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_External : SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_Internal, item.ScoringType, item.Time, item.Summary, item.AwayTeamScore, item.HomeTeamScore);
                }
            }
            // Items with a quarter above 4 are shown only when Overtime is set, and all overtime
            // periods share one section.
            if (Overtime) {
                sb.AppendFormat("<tr><td colspan=\"4\" class=\"statheader\">Overtime</td><td class=\"boxscore_header_legend\">{0}</td><td class=\"boxscore_header_legend\">{1}</td></tr>", AwayTeam.Abbreviation, HomeTeam.Abbreviation);
                foreach (ScoringSummaryItem item in ScoringSummaryItems) {
                    if (item.Quarter > 4) {
                        sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", htmltype == Enums.HtmlFormat.External ? SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_External : SessionState.CurrentLeague.GetTeamById(item.TeamID).TeamLogo_Small_HTML_Internal, item.ScoringType, item.Time, item.Summary, item.AwayTeamScore, item.HomeTeamScore);
                    }
                }
            }
            sb.Append("</table>");
			
			//team summary
            sb.Append("<br />");
            // The team box columns run home then away, the reverse of the line score and the
            // player tables.
            sb.Append("<table cellspacing=\"0\" cellpadding=\"2\"><tr><td align='center' colspan='3'><b>Team Box</b></td></tr>");
            sb.AppendFormat("<tr><td align='right'>Stat</td><td class=\"boxscore_header_legend\">{0}</td><td class=\"boxscore_header_legend\">{1}</td></tr>", HomeTeam.Abbreviation, AwayTeam.Abbreviation);
            // First downs and the third- and fourth-down counts come from the stored counters. The
            // yard, attempt, penalty and turnover figures below are summed from players on each
            // property read.
            sb.AppendFormat("<tr class=\"alternaterow1\"><td align='right'>First Downs</td><td>{0}</td><td>{1}</td></tr>", HomeFirstDowns, AwayFirstDowns);
			sb.AppendFormat("<tr><td align='right'>Third Downs</td><td>{0} of {1}</td><td>{2} of {3}</td></tr>", HomeThirdDownsComp, HomeThirdDownsAtt, AwayThirdDownsComp, AwayThirdDownsAtt);
			sb.AppendFormat("<tr class=\"alternaterow1\"><td align='right'>Fourth Downs</td><td>{0} of {1}</td><td>{2} of {3}</td></tr>", HomeFourthDownsComp, HomeFourthDownsAtt, AwayFourthDownsComp, AwayFourthDownsAtt);
            // Total yards here is rushing plus receiving yards summed over the team's players, as
            // HomeTeamTotalYards and AwayTeamTotalYards compute it. Passing yards are not added on
            // top.
            sb.AppendFormat("<tr><td align='right'>Total Yds</td><td>{0}</td><td>{1}</td></tr>", HomeTeamTotalYards, AwayTeamTotalYards);
			sb.AppendFormat("<tr class=\"alternaterow1\"><td align='right'>Pass Yds</td><td>{0}</td><td>{1}</td></tr>", HomeTeamPassingYards, AwayTeamPassingYards); 
			sb.AppendFormat("<tr><td align='right'>Comp-Att</td><td>{0} of {1}</td><td>{2} of {3}</td></tr>", HomeTeamPassingCompletions, HomeTeamPassingAtt, AwayTeamPassingCompletions, AwayTeamPassingAtt);
			// The averages are computed in double and printed with default formatting, so 215
			// yards on 31 attempts prints as 6.935483870967742. With zero attempts, the double
			// division gives NaN or Infinity text instead of throwing.
			sb.AppendFormat("<tr class=\"alternaterow1\"><td align='right'>Pass Avg</td><td>{0}</td><td>{1}</td></tr>", HomeTeamPassingYards * 1d / HomeTeamPassingAtt * 1d, AwayTeamPassingYards * 1d / AwayTeamPassingAtt * 1d);
            sb.AppendFormat("<tr><td align='right'>Rush Yds</td><td>{0}</td><td>{1}</td></tr>", HomeTeamRushingYards, AwayTeamRushingYards);
			sb.AppendFormat("<tr class=\"alternaterow1\"><td align='right'>Rush Att</td><td>{0}</td><td>{1}</td></tr>", HomeTeamRushingAttempts, AwayTeamRushingAttempts);
			sb.AppendFormat("<tr><td align='right'>Rush Avg</td><td>{0}</td><td>{1}</td></tr>", HomeTeamRushingYards * 1d / HomeTeamRushingAttempts * 1d, AwayTeamRushingYards * 1d / AwayTeamRushingAttempts * 1d);
			sb.AppendFormat("<tr class=\"alternaterow1\"><td align='right'>Penalties</td><td>{0}-{1}</td><td>{2}-{3}</td></tr>", HomeTeamPenalties, HomeTeamPenaltyYards, AwayTeamPenalties, AwayTeamPenaltyYards);
            // Turnovers are the interceptions the team's passers threw plus the team's fumbles
            // lost.
            sb.AppendFormat("<tr><td align='right'>Turnovers</td><td>{0}</td><td>{1}</td></tr>", HomeTeamInterceptions + HomeTeamFumblesLost, AwayTeamInterceptions + AwayTeamFumblesLost);
            sb.AppendFormat("<tr class=\"alternaterow1\"><td align='right'><ul>Fumbles</ul></td><td>{0}-{1}</td><td>{2}-{3}</td></tr>", HomeTeamFumbles, HomeTeamFumblesLost, AwayTeamFumbles, AwayTeamFumblesLost);
            sb.AppendFormat("<tr><td align='right'><ul>Interceptions</ul></td><td>{0}</td><td>{1}</td></tr>", HomeTeamInterceptions, AwayTeamInterceptions);
            // Time of possession goes through Time, so 1830 seconds shows as 30:30.
            sb.AppendFormat("<tr class=\"alternaterow1\"><td align='right'>Top. Of Possession</td><td>{0}</td><td>{1}</td></tr>", Time(HomeTimeOfPossession), Time(AwayTimeOfPossession));
			sb.Append("</table><br />");

            // Each category table lists the away team first, then repeats the header row for the
            // home team inside the same table.
            sb.Append("<table cellspacing=\"0\" cellpadding=\"2\">");
			//we'll go with away team first
            sb.Append("<tr><td align=\"center\" class=\"statheader\">Passing</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Comp-Att</td>");
			sb.Append("<td class=\"boxscore_header_legend\">YDS</td>");
			sb.Append("<td class=\"boxscore_header_legend\">AVG</td>");
			sb.Append("<td class=\"boxscore_header_legend\">TD</td>");
			sb.Append("<td class=\"boxscore_header_legend\">INT</td>");
			sb.Append("<td class=\"boxscore_header_legend\">RATING</td></tr>");

			// The shading flag flips only on rows that are printed and is reset before each team,
			// so each team's list starts with a shaded row.
			bool isAlternateRow = false;
			// Sorted by this game's passing attempts; only players with at least one attempt get a
			// row.
			foreach (Player p in this.GetPlayersSortedList("SortByPassingAttempts", m_AwayPlayers)) {
				if (p.GameStats.PassingAttempts > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingCompletions + "-" + p.GameStats.PassingAttempts);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingAverage);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingTouchdowns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingInterceptions);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingRating);
					sb.Append("</td></tr>");
				}
			}

			// The home half reuses the same table and repeats the header row rather than opening a
			// new table; the later categories do the same.
			sb.Append("<tr><td align=\"center\" class=\"statheader\">Passing</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Comp-Att</td>");
			sb.Append("<td class=\"boxscore_header_legend\">YDS</td>");
			sb.Append("<td class=\"boxscore_header_legend\">AVG</td>");
			sb.Append("<td class=\"boxscore_header_legend\">TD</td>");
			sb.Append("<td class=\"boxscore_header_legend\">INT</td>");
			sb.Append("<td class=\"boxscore_header_legend\">RATING</td></tr>");
            
			isAlternateRow = false;
			foreach (Player p in this.GetPlayersSortedList("SortByPassingAttempts", m_HomePlayers)) {
				if (p.GameStats.PassingAttempts > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingCompletions + "-" + p.GameStats.PassingAttempts);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingAverage);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingTouchdowns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingInterceptions);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassingRating);
					sb.Append("</td></tr>");
				}
			}


			sb.Append("</table><br />");
            sb.Append("<table cellspacing='0' cellpadding='2'>");
			//away team first
            sb.Append("<tr><td align='center' class=\"statheader\">Rushing</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Attempts</td>");
            sb.Append("<td class=\"boxscore_header_legend\">Yds</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Avg</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Long</td>");
			sb.Append("<td class=\"boxscore_header_legend\">TD</td></tr>");
            
			isAlternateRow = false;
			// Rushers need at least one attempt and are ordered by attempts, not yards.
			foreach (Player p in this.GetPlayersSortedList("SortByRushingAttempts", m_AwayPlayers)) {

				if (p.GameStats.RushingAttempts > 0){
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.RushingAttempts);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.RushingYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.RushingAverage);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestRun);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.RushingTouchdowns);
					sb.Append("</td></tr>");
				}
			}

			sb.Append("<tr><td align='center' class=\"statheader\">Rushing</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Attempts</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Yds</td>");
            sb.Append("<td class=\"boxscore_header_legend\">Avg</td>");
            sb.Append("<td class=\"boxscore_header_legend\">Long</td>");
			sb.Append("<td class=\"boxscore_header_legend\">TD</td></tr>");
            
			isAlternateRow = false;
			foreach (Player p in this.GetPlayersSortedList("SortByRushingAttempts", m_HomePlayers)) {

				if (p.GameStats.RushingAttempts > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.RushingAttempts);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.RushingYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.RushingAverage);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestRun);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.RushingTouchdowns);
					sb.Append("</td></tr>");
				}
			}


			sb.Append("</table><br />");
            sb.Append("<table cellspacing='0' cellpadding='2'>");
			//away team first
            sb.Append("<tr><td align='center' class=\"statheader\">Receiving</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Catches</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Yds</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Avg</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Long</td>");
			sb.Append("<td class=\"boxscore_header_legend\">TD</td></tr>");
            
			isAlternateRow = false;
			// Receivers need at least one catch, and ties on catches go to more receiving yards.
			foreach (Player p in this.GetPlayersSortedList("SortByCatches", m_AwayPlayers)) {

				if (p.GameStats.Catches > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Catches);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.ReceivingYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.ReceivingAverage);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestCatch);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.ReceivingTouchdowns);
					sb.Append("</td></tr>");
				}
			}

			sb.Append("<tr><td align='center' class=\"statheader\">Receiving</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Catches</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Yds</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Avg</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Long</td>");
			sb.Append("<td class=\"boxscore_header_legend\">TD</td></tr>");
            
			isAlternateRow = false;
			foreach (Player p in this.GetPlayersSortedList("SortByCatches", m_HomePlayers)) {

				if (p.GameStats.Catches > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Catches);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.ReceivingYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.ReceivingAverage);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestCatch);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.ReceivingTouchdowns);
					sb.Append("</td></tr>");
				}
			}


			sb.Append("</table><br />");
            sb.Append("<table cellspacing='0' cellpadding='2'>");
			//away team first
            sb.Append("<tr><td></td><td align='center' class='statheader'>Kickers</td>");
			sb.Append("<td class=\"boxscore_header_legend\">XP</td>");
			sb.Append("<td class=\"boxscore_header_legend\">FG</td>");
			// The entity keeps the "< 20" heading from being read as the start of a tag.
			sb.Append("<td class=\"boxscore_header_legend\">&lt; 20</td>");
			sb.Append("<td class=\"boxscore_header_legend\">20-29</td>");
			sb.Append("<td class=\"boxscore_header_legend\">30-39</td>");
			sb.Append("<td class=\"boxscore_header_legend\">40-49</td>");
			sb.Append("<td class=\"boxscore_header_legend\">50+</td>");
			sb.Append("</tr>");
			
			isAlternateRow = false;
			// Ordered by field-goal attempts only, so a kicker with extra points but no field
			// goals sorts among the zero-attempt players, by name.
			foreach (Player p in this.GetPlayersSortedList("SortByKickerAttempts", m_AwayPlayers)) {
				// Kickers qualify by attempts on extra points or field goals. The XP, FG and
				// distance columns show made-attempted pairs.
				if (p.GameStats.XPAttempted + p.GameStats.FGAttempted > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td></td><td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.XPMade + "-" + p.GameStats.XPAttempted);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGMade + "-" + p.GameStats.FGAttempted);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_u20 + "-" + p.GameStats.FGA_u20);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_2029 + "-" + p.GameStats.FGA_2029);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_3039 + "-" + p.GameStats.FGA_3039);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_4049 + "-" + p.GameStats.FGA_4049);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_50 + "-" + p.GameStats.FGA_50);
					sb.Append("</td></tr>");
				}
			}

			sb.Append("<tr><td></td><td align=\"center\" class=\"statheader\">Kickers</td>");
			sb.Append("<td class=\"boxscore_header_legend\">XP</td>");
			sb.Append("<td class=\"boxscore_header_legend\">FG</td>");
			sb.Append("<td class=\"boxscore_header_legend\">&lt; 20</td>");
			sb.Append("<td class=\"boxscore_header_legend\">20-29</td>");
			sb.Append("<td class=\"boxscore_header_legend\">30-39</td>");
			sb.Append("<td class=\"boxscore_header_legend\">40-49</td>");
			sb.Append("<td class=\"boxscore_header_legend\">50+</td>");
			sb.Append("</tr>");
            
			isAlternateRow = false;
			foreach (Player p in this.GetPlayersSortedList("SortByKickerAttempts", m_HomePlayers)) {
				if (p.GameStats.XPAttempted + p.GameStats.FGAttempted > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td></td><td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.XPMade + "-" + p.GameStats.XPAttempted);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGMade + "-" + p.GameStats.FGAttempted);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_u20 + "-" + p.GameStats.FGA_u20);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_2029 + "-" + p.GameStats.FGA_2029);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_3039 + "-" + p.GameStats.FGA_3039);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_4049 + "-" + p.GameStats.FGA_4049);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.FGM_50 + "-" + p.GameStats.FGA_50);
					sb.Append("</td></tr>");
				}
			}

			sb.Append("</table><br />");
            sb.Append("<table cellspacing='0' cellpadding='2'>");
			//away team first
            sb.Append("<tr><td align='center' class=\"statheader\">Punting</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Punts</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Yds</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Avg</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Avg Net</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Long</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Inside 20</td></tr>");
            
			isAlternateRow = false;
			// Punters are not sorted. They print in the order they were found in the league's
			// player list, and the returners below do the same.
			foreach (Player p in m_AwayPlayers) {

				if (p.GameStats.Punts > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Punts);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntAverage);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestPunt);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntsInside20);
					sb.Append("</td></tr>");
				}
			}

			sb.Append("<tr><td align=\"center\" class=\"statheader\">Punting</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Punts</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Yds</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Avg</td>");
			sb.Append("<td class=\"boxscore_header_legend\">Avg Net</td>");
            sb.Append("<td class=\"boxscore_header_legend\">Long</td>");
            sb.Append("<td class=\"boxscore_header_legend\">Inside 20</td></tr>");
            
			isAlternateRow = false;
			foreach (Player p in m_HomePlayers) {

				if (p.GameStats.Punts > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Punts);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntAverage);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestPunt);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntsInside20);
					sb.Append("</td></tr>");
				}
			}


			sb.Append("</table><br />");
            sb.Append("<table cellspacing='0' cellpadding='2'>");
			//away team first
            sb.Append("<tr><td align='center' class=\"statheader\">Returns</td>");
			sb.Append("<td align=\"center\">KR</td>");
			sb.Append("<td align=\"center\">Yds</td>");
			sb.Append("<td align=\"center\">Long</td>");
			sb.Append("<td align=\"center\">TD</td>");
			sb.Append("<td align=\"center\">PR</td>");
			sb.Append("<td align=\"center\">Yds</td>");
			sb.Append("<td align=\"center\">Long</td>");
			sb.Append("<td align=\"center\">TD</td>");
			sb.Append("</tr>");
            
			isAlternateRow = false;
			foreach (Player p in m_AwayPlayers) {

				// A returner qualifies with either kickoff or punt returns. Both halves of the row
				// print, with zeros for the kind of return not made.
				if (p.GameStats.KickoffReturns + p.GameStats.PuntReturns > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.KickoffReturns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.KickoffReturnYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestKickoffReturn);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.KickoffReturnTouchdowns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntReturns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntReturnYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestPuntReturn);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntReturnTouchdowns);
					sb.Append("</td></tr>");
				}
			}

			// The home header marks each cell with the statheader class, unlike the away header
			// row above it.
			sb.Append("<tr><td align=\"center\" class=\"statheader\">Returns</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">KR</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Yds</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Long</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">TD</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">PR</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Yds</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Long</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">TD</td>");
			sb.Append("</tr>");
            
			isAlternateRow = false;
			foreach (Player p in m_HomePlayers) {

				if (p.GameStats.KickoffReturns + p.GameStats.PuntReturns > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.KickoffReturns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.KickoffReturnYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestKickoffReturn);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.KickoffReturnTouchdowns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntReturns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntReturnYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.LongestPuntReturn);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PuntReturnTouchdowns);
					sb.Append("</td></tr>");
				}
			}


			sb.Append("</table><br />");
            sb.Append("<table cellspacing='0' cellpadding='2'>");
			//away team first
            sb.Append("<tr><td align='center' class=\"statheader\">Defense</td>");
			sb.Append("<td align=\"center\">Tot</td>");
			sb.Append("<td align=\"center\">TFL</td>");
			sb.Append("<td align=\"center\">Sack</td>");
			sb.Append("<td align=\"center\">FF-FR</td>");
			sb.Append("<td align=\"center\">PD</td>");
			sb.Append("<td align=\"center\">Int</td>");
			sb.Append("<td align=\"center\">Safe</td>");
			sb.Append("<td align=\"center\">TD</td>");
			sb.Append("<td align=\"center\">Blk P-PAT-FG</td>");
			sb.Append("</tr>");

			isAlternateRow = false;
			// Ordered by tackles. The row test adds up the listed defensive counts and prints
			// anyone whose sum is above zero.
			foreach (Player p in this.GetPlayersSortedList("SortByTackles", m_AwayPlayers)) {

				if ((p.GameStats.Tackles + p.GameStats.Sacks + p.GameStats.Safeties + p.GameStats.Interceptions + p.GameStats.ForcedFumbles + p.GameStats.RecoveredFumbles + p.GameStats.PassesDefensed + p.GameStats.BlockedFG + p.GameStats.BlockedPAT + p.GameStats.BlockedPunt + p.GameStats.TacklesForLoss) > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Tackles);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.TacklesForLoss);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Sacks);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.ForcedFumbles + "-" + p.GameStats.RecoveredFumbles);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassesDefensed);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Interceptions);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Safeties);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.DefensiveTouchdowns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					// Blocked kicks print as punts, extra points and field goals, in that order,
					// so a single blocked punt shows "1-0-0".
					sb.Append(p.GameStats.BlockedPunt + "-" + p.GameStats.BlockedPAT + "-" + p.GameStats.BlockedFG);
					sb.Append("</td></tr>");

				}
			}

			sb.Append("<tr><td align=\"center\" class=\"statheader\">Defense</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Tot</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">TFL</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Sack</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">FF-FR</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">PD</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Int</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Safe</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">TD</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Blk P-PAT-FG</td>");
			sb.Append("</tr>");
            
			isAlternateRow = false;
			foreach (Player p in this.GetPlayersSortedList("SortByTackles", m_HomePlayers)) {

				if ((p.GameStats.Tackles + p.GameStats.Sacks + p.GameStats.Safeties + p.GameStats.Interceptions + p.GameStats.ForcedFumbles + p.GameStats.RecoveredFumbles + p.GameStats.PassesDefensed + p.GameStats.BlockedPAT + p.GameStats.BlockedFG + p.GameStats.BlockedPunt + p.GameStats.TacklesForLoss) > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Tackles);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.TacklesForLoss);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Sacks);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.ForcedFumbles + "-" + p.GameStats.RecoveredFumbles);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PassesDefensed);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Interceptions);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Safeties);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.DefensiveTouchdowns);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.BlockedPunt + "-" + p.GameStats.BlockedPAT + "-" + p.GameStats.BlockedFG);
					sb.Append("</td></tr>");

				}
			}


			sb.Append("</table><br />");
            sb.Append("<table cellspacing='0' cellpadding='2'>");
			//away team first
            sb.Append("<tr><td align='center' class=\"statheader\">Penalties</td>");
			sb.Append("<td align=\"center\">Pens</td>");
			sb.Append("<td align=\"center\">Yds</td>");
			sb.Append("<td align=\"center\">Pancakes</td>");
			sb.Append("<td align=\"center\">Sacks Allowed</td>");
			sb.Append("</tr>");
            
			isAlternateRow = false;
			// Penalty rows also carry pancakes and sacks allowed, so a player with no penalties
			// still appears if either of those is non-zero.
			foreach (Player p in this.GetPlayersSortedList("SortByPenalties", m_AwayPlayers)) {

				if ((p.GameStats.Penalties + p.GameStats.Pancakes + p.GameStats.SacksAllowed) > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Penalties);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PenaltyYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Pancakes);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.SacksAllowed);
					sb.Append("</td></tr>");
				}
			}

			sb.Append("<tr><td align=\"center\" class=\"statheader\">Penalties</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Pens</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Yds</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Pancakes</td>");
			sb.Append("<td align=\"center\" class=\"statheader\">Sacks Allowed</td>");
			sb.Append("</tr>");

			isAlternateRow = false;
			foreach (Player p in this.GetPlayersSortedList("SortByPenalties", m_HomePlayers)) {

				if ((p.GameStats.Penalties + p.GameStats.Pancakes + p.GameStats.SacksAllowed) > 0) {
					isAlternateRow = !isAlternateRow;
					sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
					sb.Append("<td>");
					sb.Append(p.ShortNameWithLink(UsePlayerLink));
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Penalties);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.PenaltyYards);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.Pancakes);
					sb.Append("</td>");
					sb.Append("<td align=\"center\">");
					sb.Append(p.GameStats.SacksAllowed);
					sb.Append("</td></tr>");
				}
			}

			sb.Append("</table>");
            sb.Append("</table>");
			
			// The report finishes with the output of League.BuildReportHeader for the same format.
			sb.Append(League.BuildReportHeader(htmltype));

			return sb.ToString();
		}
    
		#endregion
		
		#region Match Up HTML
		
		/// <summary>
		/// Builds a pre-game preview from season data, so it works whether or not the game is
		/// simmed. It shows the head-to-head record, per-game team stats with ranks, team leaders
		/// and injuries, home team first, then away. Nothing here reads GameStats.
		/// </summary>
		public string MatchupHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink)
		{
			StringBuilder sb = new StringBuilder();
            // The report opens with the league's report text for the chosen format, as the box
            // score does.
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, htmltype));
			sb.Append("<b>Match Up</b>");
			sb.Append("<br /><table align=\"center\" width=\"100%\">");

            sb.Append("<tr class=\"settings-header\"><td align=\"center\">");
            if (htmltype == Enums.HtmlFormat.External) {
                sb.AppendFormat(" {0}", HomeTeam.TeamLogo_HTML_External);
            }
            if (htmltype == Enums.HtmlFormat.Internal) {
                sb.AppendFormat(" {0}", HomeTeam.TeamLogo_HTML_Internal);
            }
            sb.Append(HomeTeam.Mascot);
            sb.Append("</td>");
            sb.Append("<td align=\"center\">");
            if (htmltype == Enums.HtmlFormat.External) {
                sb.AppendFormat(" {0}", AwayTeam.TeamLogo_HTML_External);
            }
            if (htmltype == Enums.HtmlFormat.Internal) {
                sb.AppendFormat(" {0}", AwayTeam.TeamLogo_HTML_Internal);
            }
            sb.Append(AwayTeam.Mascot);
            sb.Append("</td></tr>");
            sb.Append("<tr><td colspan=\"2\"><b>Head to Head History</b></td></tr>");
            sb.Append("<tr><td><table align=\"center\" cellspacing=\"0\" cellpadding=\"2\">");

            // The head-to-head row is fetched with the home team's ID and the away team's name.
            // The three cells printed come from columns whose names are StringTable entries,
            // joined with dashes ahead of "Record vs".
            DataRow h2hmatchup = SessionState.CurrentLeague.SelectStatsRow(HomeTeam.TeamID, AwayTeam.TeamName);
            sb.Append("<tr><td></td></tr>");
            sb.Append("<tr class=\"settings-header\"><td colspan=\"2\">");
			sb.AppendFormat("{1}-{2}-{3} Record vs {0}", AwayTeam.Mascot, h2hmatchup[StringTable.Get(805547386)], h2hmatchup[StringTable.Get(805547383)], h2hmatchup[StringTable.Get(805547362)]);
			sb.Append("</td></tr>");

            sb.Append("<tr><td></td></tr>");
            sb.Append("<tr class=\"settings-header\"><td colspan=\"2\">");
            sb.Append("<tr><td align='right' class=\"statheader\">Team Stats</td><td>");
            sb.Append("<table cellspacing='0' cellpadding='2'><tr><td class='boxscore_header_legend'>PPG</td><td class='boxscore_header_legend'>YPG</td><td class='boxscore_header_legend'>RYPG</td><td class='boxscore_header_legend'>PYPG</td></tr><tr class='alternaterow1'><td align='center'>");
            // Each stat shows two numbers from GetAgainstLeagueRank. The first is the team's place
            // among teams with NumGames above 0; the second is its place in the same ordering over
            // all teams. If all 32 teams have games, both numbers are equal, because the filter
            // keeps the stable sort order. {0:n2} prints two decimals with group separators.
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", HomeTeam.SeasonStats.PointsForPerGame, GetAgainstLeagueRank(HomeTeam, "SortByPointsFor", "Rank"), GetAgainstLeagueRank(HomeTeam, "SortByPointsFor", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", HomeTeam.SeasonStats.YardsForPerGame, GetAgainstLeagueRank(HomeTeam, "SortByYardsFor", "Rank"), GetAgainstLeagueRank(HomeTeam, "SortByYardsFor", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", HomeTeam.SeasonStats.TotalRushingYardsForPerGame, GetAgainstLeagueRank(HomeTeam, "SortByTotalRushingYardsFor", "Rank"), GetAgainstLeagueRank(HomeTeam, "SortByTotalRushingYardsFor", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", HomeTeam.SeasonStats.TotalPassingYardsForPerGame, GetAgainstLeagueRank(HomeTeam, "SortByTotalPassingYardsFor", "Rank"), GetAgainstLeagueRank(HomeTeam, "SortByTotalPassingYardsFor", string.Empty));
            sb.Append("</td></tr>");
            sb.Append("<tr><td class='boxscore_header_legend'>PPG Allowed</td><td class='boxscore_header_legend'>YPG Allowed</td><td class='boxscore_header_legend'>RYPG Allowed</td><td class='boxscore_header_legend'>PYPG Allowed</td></tr><tr class='alternaterow1'><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", HomeTeam.SeasonStats.PointsAgainstPerGame, GetAgainstLeagueRank(HomeTeam, "SortByPointsAgainst", "Rank"), GetAgainstLeagueRank(HomeTeam, "SortByPointsAgainst", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", HomeTeam.SeasonStats.YardsAgainstPerGame, GetAgainstLeagueRank(HomeTeam, "SortByYardsAgainst", "Rank"), GetAgainstLeagueRank(HomeTeam, "SortByYardsAgainst", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", HomeTeam.SeasonStats.TotalRushingYardsAgainstPerGame, GetAgainstLeagueRank(HomeTeam, "SortByTotalRushingYardsAgainst", "Rank"), GetAgainstLeagueRank(HomeTeam, "SortByTotalRushingYardsAgainst", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", HomeTeam.SeasonStats.TotalPassingYardsAgainstPerGame, GetAgainstLeagueRank(HomeTeam, "SortByTotalPassingYardsAgainst", "Rank"), GetAgainstLeagueRank(HomeTeam, "SortByTotalPassingYardsAgainst", string.Empty));
            sb.Append("</td></tr></table>");
            sb.Append("</td></tr>");
			// Leaders print only for a team with players on its roster, and each cell calls
			// GetLeader again with the same key.
			if (HomeTeam.Players.Count > 0) {
                sb.Append("<tr><td></td></tr>");
                sb.Append("<tr class=\"settings-header\"><td colspan=\"2\">");
                sb.Append("<tr><td align='right' class=\"settings-header\">Team Leaders</td><td><table cellspacing='0' cellpadding='2'>");
                sb.Append("<tr><td align='center' class='statheader'>QBR</td><td align='center' class='boxscore_header_legend'>Attempts</td><td align='center' class='boxscore_header_legend'>Completions</td><td align='center' class='boxscore_header_legend'>Yards</td><td align='center' class='boxscore_header_legend'>Touchdowns</td></tr>");
                sb.Append("<tr class=\"alternaterow1\"><td>");
                // The passing, rushing and receiving leaders are picked by season keys with the
                // same names as the season cases in GetPlayersSortedList, and the cells print
                // SeasonStats.
                sb.Append(HomeTeam.GetLeader("SortBySeasonPassingYds").ShortNameWithLink(UsePlayerLink));
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonPassingYds").SeasonStats.PassingAttempts);
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonPassingYds").SeasonStats.PassingCompletions);
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonPassingYds").SeasonStats.PassingYards);
                sb.Append("</td><td align='center'>");
				sb.Append(HomeTeam.GetLeader("SortBySeasonPassingYds").SeasonStats.PassingTouchdowns);
				sb.Append("</td></tr>");
				sb.Append("<tr><td align='right' class='statheader'>RB</td><td align='center' class='boxscore_header_legend'>Attempts</td><td align='center' class='boxscore_header_legend'>Yards</td><td align='center' class='boxscore_header_legend'>Per Attempt</td><td align='center' class='boxscore_header_legend'>TD</td></tr>");
                sb.Append("<tr class=\"alternaterow1\"><td>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonRushingYds").ShortNameWithLink(UsePlayerLink));
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonRushingYds").SeasonStats.RushingAttempts);
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonRushingYds").SeasonStats.RushingYards);
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonRushingYds").SeasonStats.RushingAverage);
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonRushingYds").SeasonStats.RushingTouchdowns);
                sb.Append("</td></tr>");
				sb.Append("<tr><td align='right' class='statheader'>WR</td><td align='center' class='boxscore_header_legend'>Catches</td><td align='center' class='boxscore_header_legend'>Yards</td><td align='center' class='boxscore_header_legend'>Per Catch</td><td align='center' class='boxscore_header_legend'>TD</td></tr>");
                sb.Append("<tr class=\"alternaterow1\"><td>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonReceivingYds").ShortNameWithLink(UsePlayerLink));
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonReceivingYds").SeasonStats.Catches);
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonReceivingYds").SeasonStats.ReceivingYards);
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonReceivingYds").SeasonStats.ReceivingAverage);
                sb.Append("</td><td align='center'>");
                sb.Append(HomeTeam.GetLeader("SortBySeasonReceivingYds").SeasonStats.ReceivingTouchdowns);
				sb.Append("</td></tr>");
				sb.Append("</table>");
                sb.Append("</td></tr>");
			}
            sb.Append("<tr><td></td><td>");
            // The injury markup comes from the team itself.
            sb.Append(HomeTeam.TeamInjuriesHTML(true));
			sb.Append("</td></tr>");
			sb.Append("<tr></tr>");
            
            // The away block mirrors the home one, with the lookup reversed: the away team's ID
            // and the home team's name.
            DataRow awaymatchup = SessionState.CurrentLeague.SelectStatsRow(AwayTeam.TeamID, HomeTeam.TeamName);
            sb.Append("<tr><td></td></tr>");
            sb.Append("<tr class=\"settings-header\" ><td colspan='2'>");
			sb.AppendFormat("{1}-{2}-{3} Record vs {0}", HomeTeam.Mascot, awaymatchup[StringTable.Get(805547386)], awaymatchup[StringTable.Get(805547383)], awaymatchup[StringTable.Get(805547362)]);
			sb.Append("</td></tr>");

            sb.Append("<tr><td></td></tr>");
            sb.Append("<tr class=\"settings-header\"><td colspan=\"2\">");
            sb.Append("<tr><td align='right' class=\"statheader\">Team Stats</td><td>");
            sb.Append("<table cellspacing='0' cellpadding='2'><tr><td class='boxscore_header_legend'>PPG</td><td class='boxscore_header_legend'>YPG</td><td class='boxscore_header_legend'>RYPG</td><td class='boxscore_header_legend'>PYPG</td></tr><tr class='alternaterow1'><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", AwayTeam.SeasonStats.PointsForPerGame, GetAgainstLeagueRank(AwayTeam, "SortByPointsFor", "Rank"), GetAgainstLeagueRank(AwayTeam, "SortByPointsFor", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", AwayTeam.SeasonStats.YardsForPerGame, GetAgainstLeagueRank(AwayTeam, "SortByYardsFor", "Rank"), GetAgainstLeagueRank(AwayTeam, "SortByYardsFor", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", AwayTeam.SeasonStats.TotalRushingYardsForPerGame, GetAgainstLeagueRank(AwayTeam, "SortByTotalRushingYardsFor", "Rank"), GetAgainstLeagueRank(AwayTeam, "SortByTotalRushingYardsFor", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", AwayTeam.SeasonStats.TotalPassingYardsForPerGame, GetAgainstLeagueRank(AwayTeam, "SortByTotalPassingYardsFor", "Rank"), GetAgainstLeagueRank(AwayTeam, "SortByTotalPassingYardsFor", string.Empty));
            sb.Append("</td></tr>");
            sb.Append("<tr><td class='boxscore_header_legend'>PPG Allowed</td><td class='boxscore_header_legend'>YPG Allowed</td><td class='boxscore_header_legend'>RYPG Allowed</td><td class='boxscore_header_legend'>PYPG Allowed</td></tr><tr class='alternaterow1'><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", AwayTeam.SeasonStats.PointsAgainstPerGame, GetAgainstLeagueRank(AwayTeam, "SortByPointsAgainst", "Rank"), GetAgainstLeagueRank(AwayTeam, "SortByPointsAgainst", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", AwayTeam.SeasonStats.YardsAgainstPerGame, GetAgainstLeagueRank(AwayTeam, "SortByYardsAgainst", "Rank"), GetAgainstLeagueRank(AwayTeam, "SortByYardsAgainst", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", AwayTeam.SeasonStats.TotalRushingYardsAgainstPerGame, GetAgainstLeagueRank(AwayTeam, "SortByTotalRushingYardsAgainst", "Rank"), GetAgainstLeagueRank(AwayTeam, "SortByTotalRushingYardsAgainst", string.Empty));
            sb.Append("</td><td align='center'>");
            sb.AppendFormat("{0:n2} (Rank {1}/{2})", AwayTeam.SeasonStats.TotalPassingYardsAgainstPerGame, GetAgainstLeagueRank(AwayTeam, "SortByTotalPassingYardsAgainst", "Rank"), GetAgainstLeagueRank(AwayTeam, "SortByTotalPassingYardsAgainst", string.Empty));
            sb.Append("</td></tr></table>");
            sb.Append("</td></tr>");
			if (AwayTeam.Players.Count > 0) {
                sb.Append("<tr><td></td></tr>");
                sb.Append("<tr class=\"settings-header\"><td colspan=\"2\">");
                sb.Append("<tr><td align='right' class=\"settings-header\">Team Leaders</td><td><table cellspacing='0' cellpadding='2'>");
                sb.Append("<tr><td align='center' class='statheader'>QBR</td><td align='center' class='boxscore_header_legend'>Attempts</td><td align='center' class='boxscore_header_legend'>Completions</td><td align='center' class='boxscore_header_legend'>Yards</td><td align='center' class='boxscore_header_legend'>Touchdowns</td></tr>");
                sb.Append("<tr class=\"alternaterow1\"><td>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonPassingYds").ShortNameWithLink(UsePlayerLink));
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonPassingYds").SeasonStats.PassingAttempts);
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonPassingYds").SeasonStats.PassingCompletions);
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonPassingYds").SeasonStats.PassingYards);
                sb.Append("</td><td align='center'>");
				sb.Append(AwayTeam.GetLeader("SortBySeasonPassingYds").SeasonStats.PassingTouchdowns);
				sb.Append("</td></tr>");
				sb.Append("<tr><td align='right' class='statheader'>RB</td><td align='center' class='boxscore_header_legend'>Attempts</td><td align='center' class='boxscore_header_legend'>Yards</td><td align='center' class='boxscore_header_legend'>Per Attempt</td><td align='center' class='boxscore_header_legend'>TD</td></tr>");
                sb.Append("<tr class=\"alternaterow1\"><td>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonRushingYds").ShortNameWithLink(UsePlayerLink));
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonRushingYds").SeasonStats.RushingAttempts);
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonRushingYds").SeasonStats.RushingYards);
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonRushingYds").SeasonStats.RushingAverage);
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonRushingYds").SeasonStats.RushingTouchdowns);
                sb.Append("</td></tr>");
				sb.Append("<tr><td align='right' class='statheader'>WR</td><td align='center' class='boxscore_header_legend'>Catches</td><td align='center' class='boxscore_header_legend'>Yards</td><td align='center' class='boxscore_header_legend'>Per Catch</td><td align='center' class='boxscore_header_legend'>TD</td></tr>");
                sb.Append("<tr class=\"alternaterow1\"><td>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonReceivingYds").ShortNameWithLink(UsePlayerLink));
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonReceivingYds").SeasonStats.Catches);
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonReceivingYds").SeasonStats.ReceivingYards);
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonReceivingYds").SeasonStats.ReceivingAverage);
                sb.Append("</td><td align='center'>");
                sb.Append(AwayTeam.GetLeader("SortBySeasonReceivingYds").SeasonStats.ReceivingTouchdowns);
				sb.Append("</td></tr>");
				sb.Append("</table>");
                sb.Append("</td></tr>");
			}
            sb.Append("<tr><td></td><td>");
            sb.Append(AwayTeam.TeamInjuriesHTML(true));
			sb.Append("</td></tr>");
			sb.Append("</table></td></tr></table>");
			
			sb.Append(League.BuildReportHeader(htmltype));
			
			return sb.ToString();
		}
		
		/// <summary>
		/// Returns a team's 1-based place in a league ordering. Offensive stats sort descending, so
		/// the most points per game ranks first; "Against" stats sort ascending, so the fewest
		/// allowed ranks first. With stype "Rank", only teams with NumGames above 0 are ranked;
		/// with "" or null, all teams are. Any other stype returns 0.
		/// </summary>
		private static int GetAgainstLeagueRank(Team team, string sortby, string stype)
		{
			List<Team> m_AgainstTeams;
			int rank;
			switch (stype) {
				case "Rank":
					try {
						m_AgainstTeams = new List<Team>();
						switch (sortby) {
							case "SortByPointsFor":
								// For example, points per game of 30, 27 and 24, with the team at
								// 27, gives index 1 and rank 2. OrderBy is stable, so tied teams
								// keep the order GetTeams returns them in.
								m_AgainstTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    where t.NumGames > 0
                                    orderby t.SeasonStats.PointsForPerGame descending
                                    select t).ToList();
								break;
							case "SortByYardsFor":
								m_AgainstTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    where t.NumGames > 0
                                    orderby t.SeasonStats.YardsForPerGame descending
                                    select t).ToList();
								break;
							case "SortByTotalRushingYardsFor":
								m_AgainstTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    where t.NumGames > 0
                                    orderby t.SeasonStats.TotalRushingYardsForPerGame descending
                                    select t).ToList();
								break;
							case "SortByTotalPassingYardsFor":
								m_AgainstTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    where t.NumGames > 0
                                    orderby t.SeasonStats.TotalPassingYardsForPerGame descending
                                    select t).ToList();
								break;
							case "SortByPointsAgainst":
								m_AgainstTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    where t.NumGames > 0
                                    orderby t.SeasonStats.PointsAgainstPerGame
                                    select t).ToList();
								break;
							case "SortByYardsAgainst":
								m_AgainstTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    where t.NumGames > 0
                                    orderby t.SeasonStats.YardsAgainstPerGame
                                    select t).ToList();
								break;
							case "SortByTotalRushingYardsAgainst":
								m_AgainstTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    where t.NumGames > 0
                                    orderby t.SeasonStats.TotalRushingYardsAgainstPerGame
                                    select t).ToList();
								break;
							case "SortByTotalPassingYardsAgainst":
								m_AgainstTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    where t.NumGames > 0
                                    orderby t.SeasonStats.TotalPassingYardsAgainstPerGame
                                    select t).ToList();
								break;
						}
						// A team absent from the list, such as one with NumGames 0 in this mode,
						// gives FindIndex -1 and rank 0. An unknown sortby leaves the list empty,
						// with the same result.
						rank = m_AgainstTeams.FindIndex(t => t.TeamID == team.TeamID) + 1;
					} catch {
						// Any exception while building or searching the list also yields 0, so the
						// report prints 0 rather than failing.
						rank = 0;
					}
					break;
					
				// Same orderings without the NumGames filter. MatchupHTML passes string.Empty to
				// get this mode.
				case "":
				case null:
					try {
						List<Team> m_VSTeams = new List<Team>();
						switch (sortby) {
							case "SortByPointsFor":
								m_VSTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    orderby t.SeasonStats.PointsForPerGame descending
                                    select t).ToList();
								break;
							case "SortByYardsFor":
								m_VSTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    orderby t.SeasonStats.YardsForPerGame descending
                                    select t).ToList();
								break;
							case "SortByTotalRushingYardsFor":
								m_VSTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    orderby t.SeasonStats.TotalRushingYardsForPerGame descending
                                    select t).ToList();
								break;
							case "SortByTotalPassingYardsFor":
								m_VSTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    orderby t.SeasonStats.TotalPassingYardsForPerGame descending
                                    select t).ToList();
								break;
							case "SortByPointsAgainst":
								m_VSTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    orderby t.SeasonStats.PointsAgainstPerGame
                                    select t).ToList();
								break;
							case "SortByYardsAgainst":
								m_VSTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    orderby t.SeasonStats.YardsAgainstPerGame
                                    select t).ToList();
								break;
							case "SortByTotalRushingYardsAgainst":
								m_VSTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    orderby t.SeasonStats.TotalRushingYardsAgainstPerGame
                                    select t).ToList();
								break;
							case "SortByTotalPassingYardsAgainst":
								m_VSTeams = (from Team t in SessionState.CurrentLeague.GetTeams()
                                    orderby t.SeasonStats.TotalPassingYardsAgainstPerGame
                                    select t).ToList();
								break;
						}
						rank = m_VSTeams.FindIndex(t => t.TeamID == team.TeamID) + 1;
					} catch {
						rank = 0;
					}
					break;
				default:
					return 0;
			}
			return rank;
		}
        #endregion
        #region Play By Play

        /// <summary>
        /// Splits the stored play-by-play on "||" and writes one table row per piece. Coin-toss
        /// kick lines and lines not in the five-field form print as a single raw cell. Five-field
        /// lines become a logo cell, three centred cells and a text cell whose CSS class depends on
        /// keywords. External output also gets links to the breakdown and to the week's box scores.
        /// </summary>
        public string PlayByPlayHTML(Enums.HtmlFormat htmltype)
		{
			StringBuilder sb = new StringBuilder();

            // The page body comes from BuildReportBody with a "Play By Play" title, and the first
            // argument is true only for external output.
            sb.Append(SessionState.CurrentLeague.BuildReportBody(htmltype == Enums.HtmlFormat.External, htmltype,false, "Play By Play"));
            sb.Append("<br />");
			
			if (htmltype == Enums.HtmlFormat.External) {
                // External links use the league's web root alias. The breakdown link carries this
                // GameID, the box-score link only the WeekNumber.
                sb.Append(@"<div><a href='" + SessionState.CurrentLeague.GetWebRootAlias() + @"/game_analysis.aspx?gameid=" + GameID + @"' /><font size='1'>Game Breakdown</font></a>&nbsp;</div>" + @"<div>&nbsp;<a href='" + SessionState.CurrentLeague.GetWebRootAlias() + @"/boxscore.aspx?week=" + WeekNumber + @"' /><font size='1'>Boxscores</font></a></div>");
			}

            //Start a table
            sb.Append(@"<table class=""gamebox"">");

            // LogoDict caches logo markup per team ID for this call only, so each team is looked
            // up once per report.
            bool isAlternateRow = false;
            Dictionary<int, string> LogoDict = new Dictionary<int, string>();
            // The pattern escapes the pipes, so this splits on the literal "||", the separator the
            // PlayByPlay getter puts after each entry. The empty last piece falls through both
            // checks below and leaves an empty row.
            foreach (string s in Regex.Split(PlayByPlay, @"\|\|")) {
                string logo;
                isAlternateRow = !isAlternateRow;
                // A row is opened before the content checks, and each path closes it, including
                // the coin-toss and raw-line paths that continue early.
                sb.Append(isAlternateRow ? @"<tr class=""alternaterow1"">" : "<tr>");
                // "Coin Toss" is matched case-sensitively, while the kick words are checked in
                // lower case. Coin-toss lines without those words go on to the field checks below.
                if (s.Contains("Coin Toss"))
                {
                    if (s.ToLower().Contains("kickoff") || s.ToLower().Contains("kicks"))
                    {
                        sb.AppendFormat("<td align=\"left\">{0}</td>", s.Replace(Environment.NewLine,string.Empty));
                        sb.Append("</tr>");
                        continue;
                    }
                }
                // A line without the five fields and a leading team ID (the text of a hidden format
                // string, the compact run-play line) is printed as one raw cell, as above.
                int lineTeamId;
                // Splitting "12|a|b|c|text" on '|' gives five pieces, with 12 as the team ID, so
                // it passes. "12|a|b" gives three pieces and goes to the raw cell.
                if (s.Length > 0 && (s.Split('|').Length < 5 || !int.TryParse(s.Replace(Environment.NewLine, string.Empty).Split('|')[0], out lineTeamId)))
                {
                    sb.AppendFormat("<td align=\"left\" colspan=\"5\">{0}</td>", s.Replace(Environment.NewLine, string.Empty));
                    sb.Append("</tr>");
                    continue;
                }
                if(s.Length > 0)
                {
                    // Field 0 must parse as an int; the lines that don't are printed raw above.
                    if (LogoDict.ContainsKey(int.Parse(s.Replace(Environment.NewLine,string.Empty).Split('|')[0]))) {
                        // A team seen earlier in this call is taken from the cache. Otherwise the
                        // small logo variant for the format is fetched and stored.
                        logo = LogoDict[int.Parse(s.Replace(Environment.NewLine, string.Empty).Split('|')[0])];
                    } else if (htmltype == Enums.HtmlFormat.Internal) {
                        int teamid = int.Parse(s.Replace(Environment.NewLine, string.Empty).Split('|')[0]);
                        logo = SessionState.CurrentLeague.GetTeamById(teamid).TeamLogo_Small_HTML_Internal;
                        LogoDict[teamid] = logo;
                    } else {
                        int teamid = int.Parse(s.Replace(Environment.NewLine, string.Empty).Split('|')[0]);
                        logo = SessionState.CurrentLeague.GetTeamById(teamid).TeamLogo_Small_HTML_External;
                        LogoDict[teamid] = logo;
                    }

                    sb.AppendFormat("<td align=\"left\">{0}</td>", logo);
                    // Fields 1 to 3 are printed as they are. Only piece 4 becomes the text cell,
                    // so anything after a fifth pipe is not printed.
                    sb.AppendFormat("<td align=\"center\">{0}</td>", s.Replace(Environment.NewLine,string.Empty).Split('|')[1]);
                    sb.AppendFormat("<td align=\"center\">{0}</td>", s.Replace(Environment.NewLine,string.Empty).Split('|')[2]);
                    sb.AppendFormat("<td align=\"center\">{0}</td>", s.Replace(Environment.NewLine,string.Empty).Split('|')[3]);
                    string text1 = s.Replace(Environment.NewLine,string.Empty).Split('|')[4];
                    // The first match wins, so order decides the colour. Text containing "scores!"
                    // is green even if it also mentions an interception or fumble. "field goal is
                    // good" does not match "field goal is no good", which falls to the red branch
                    // further down. Matching is on lower-cased text, but the printed text keeps
                    // its case.
                    if (text1.ToLower().Contains("scores!"))
                    {
                        sb.AppendFormat("<td align=\"left\" class=\"prefixgreen\">{0}</td>", text1);
                    } else if (text1.ToLower().Contains("interception")) {
                        sb.AppendFormat("<td align=\"left\" class=\"prefixred\">{0}</td>", text1);
                    } else if (text1.ToLower().Contains("fumble")) {
                        sb.AppendFormat("<td align=\"left\" class=\"prefixred\">{0}</td>", text1);
                    } else if (text1.ToLower().Contains("safety")) {
                        sb.AppendFormat("<td align=\"left\" class=\"prefixgreen\">{0}</td>", text1);
                    } else if (text1.ToLower().Contains("field goal is good")) {
                        sb.AppendFormat("<td align=\"left\" class=\"prefixgreen\">{0}</td>", text1);
                    } else if (text1.ToLower().Contains("incomplete") || text1.ToLower().Contains("missed") || text1.ToLower().Contains("interception") || text1.ToLower().Contains("field goal is no good") || text1.ToLower().Contains("qb is sacked") || text1.ToLower().Contains("fumble")) {
                        sb.AppendFormat("<td align=\"left\" class=\"prefixred\">{0}</td>", text1);
                    } else if (text1.ToLower().Contains("extra point is good") || text1.ToLower().Contains("two point") || text1.ToLower().Contains("successfully converts")) {
                        // Conversions ("extra point is good", "two point", "successfully
                        // converts") are blue, and text matching nothing prints without a class.
                        sb.AppendFormat("<td align=\"left\" class=\"prefixblue\">{0}</td>", text1);
                    } else {
                        sb.AppendFormat("<td align=\"left\">{0}</td>", text1);
                    }
                }
                sb.Append("</tr>");
            }

			sb.Append("</table>");
			
			sb.Append(League.BuildReportHeader(htmltype));
			return sb.ToString();
		}

        #endregion
        #region GameBreakdown

        /// <summary>
        /// Summarizes GamePlayData for each offense in three tables: counts and average Gain by
        /// play type, by down and play type, and by offensive formation, play and defensive
        /// formation. Kicks, kickoffs and punts are left out, as are plays missing a formation, a
        /// play name or an OffensivePlay object. The away team's table comes first in each pair,
        /// and both tables carry the same heading.
        /// </summary>
        public string GameAnalysisHTML(Enums.HtmlFormat htmltype)
		{
			StringBuilder sb = new StringBuilder();
            
            // Same framing as PlayByPlayHTML, with a "Game Breakdown" title and links back to
            // play-by-play and to the week's box scores.
            sb.Append(SessionState.CurrentLeague.BuildReportBody(htmltype == Enums.HtmlFormat.External, htmltype, false, "Game Breakdown"));
			sb.Append("<br />");
			if (htmltype == Enums.HtmlFormat.External) {
                sb.Append(@"<div><a href='" + SessionState.CurrentLeague.GetWebRootAlias() + @"/playbyplay.aspx?gameid=" + GameID + @"' /><font size='1'>Play By Play</font></a>&nbsp;</div>" + @"<div>&nbsp;<a href='" + SessionState.CurrentLeague.GetWebRootAlias() + @"/boxscore.aspx?week=" + WeekNumber + @"' /><font size='1'>Boxscores</font></a></div>");
			}
            sb.Append("<table ><tr><td width='25'></td><td>");
			if (htmltype == Enums.HtmlFormat.External) {
                sb.AppendFormat("{0} ", AwayTeam.TeamLogo_HTML_External);
			}
            if (htmltype == Enums.HtmlFormat.Internal) {
                sb.AppendFormat("{0} ", AwayTeam.TeamLogo_HTML_Internal);
			}
			sb.Append(AwayTeam.Mascot);
			sb.Append("</td><td>@</td><td width=\"25\"></td><td>");
			if (htmltype == Enums.HtmlFormat.External) {
                sb.AppendFormat("{0} ", HomeTeam.TeamLogo_HTML_External);
			}
            if (htmltype == Enums.HtmlFormat.Internal) {
                sb.AppendFormat("{0} ", HomeTeam.TeamLogo_HTML_Internal);
            }
			sb.Append(HomeTeam.Mascot);
            sb.Append("</td></tr>");
            sb.Append("</table><br /><table cellspacing=\"0\" cellpadding=\"2\">");

			//Offensive formations
            var HomeOffFormations = (from PlayData p in GamePlayData
                                     where (
                                     p.OffensiveTeamID == HomeTeamID &&
                                     !string.IsNullOrEmpty(p.OffensiveFormation) &&
                                     !string.IsNullOrEmpty(p.OffensivePlayName) &&
                                     p.OffensiveFormation != "Kick" &&
                                     p.OffensiveFormation != "Kickoff" &&
                                     p.OffensiveFormation != "Punt" &&
                                     p.OffensivePlay != null)
                                     group p by new { p.OffensivePlay.Type } into g
                                     orderby g.Key.Type ascending
                                     select new { Formation = g.Key.Type, Count = g.Count(), Avg = g.Average(p => p.Gain) }).ToList();

            // Groups by play Type and orders the groups by Type ascending. The OffensivePlay null
            // test in the filter runs before grouping reads its Type, which would otherwise throw
            // on a null play.
            var AwayOffFormations = (from PlayData p in GamePlayData
                                     where (
                                     p.OffensiveTeamID == AwayTeamID &&
                                     !string.IsNullOrEmpty(p.OffensiveFormation) &&
                                     !string.IsNullOrEmpty(p.OffensivePlayName) &&
                                     p.OffensiveFormation != "Kick" &&
                                     p.OffensiveFormation != "Kickoff" &&
                                     p.OffensiveFormation != "Punt" &&
                                     p.OffensivePlay != null)
                                     group p by new { p.OffensivePlay.Type } into g
                                     orderby g.Key.Type ascending
                                     select new { Formation = g.Key.Type, Count = g.Count(), Avg = g.Average(p => p.Gain) }).ToList();

            bool isAlternateRow = false;
            sb.Append("<tr><td align='center' class='statheader'>");
            sb.Append("Opposing Offensive Formations</td></tr>");
            foreach (var po in AwayOffFormations) {
                isAlternateRow = !isAlternateRow;
                sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
                // {2:n2} rounds the average to two decimals, so 27 yards over 6 plays prints 4.50.
                sb.AppendFormat("<td>{0} was run {1} times for an average gain of {2:n2} yards.</td></tr>", po.Formation, po.Count, po.Avg);
            }
            sb.Append("</table><br /><table cellpadding='2' cellspacing='0'><tr><td align='center' class='statheader'>");
            sb.Append("Opposing Offensive Formations</td></tr>");
            isAlternateRow = false;
            foreach (var po in HomeOffFormations) {
                isAlternateRow = !isAlternateRow;
                sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
                sb.AppendFormat("<td>{0} was run {1} times for an average gain of {2:n2} yards.</td></tr>", po.Formation, po.Count, po.Avg);
            }
            sb.Append("</table><br />");
            sb.Append("<table cellpadding='2' cellspacing='0'>");

			//Offensive plays by down
            var HomeOffPlay = (from PlayData p in GamePlayData
                               where (
                               p.OffensiveTeamID == HomeTeamID &&
                               !string.IsNullOrEmpty(p.OffensiveFormation) &&
                               !string.IsNullOrEmpty(p.OffensivePlayName) &&
                               p.OffensiveFormation != "Kick" &&
                               p.OffensiveFormation != "Kickoff" &&
                               p.OffensiveFormation != "Punt" &&
                               p.OffensivePlay != null)
                               group p by new { p.Down, p.OffensivePlay.Type } into g
                               orderby g.Key.Down ascending, g.Key.Type ascending
                               select new { DownNumber = g.Key.Down, Formation = g.Key.Type, Count = g.Count(), Avg = g.Average(p => p.Gain) }).ToList();

            // The down-and-type groups sort by down first, so all first-down rows come before the
            // second-down rows.
            var AwayOffPlay = (from PlayData p in GamePlayData
                               where (
                               p.OffensiveTeamID == AwayTeamID &&
                               !string.IsNullOrEmpty(p.OffensiveFormation) &&
                               !string.IsNullOrEmpty(p.OffensivePlayName) &&
                               p.OffensiveFormation != "Kick" &&
                               p.OffensiveFormation != "Kickoff" &&
                               p.OffensiveFormation != "Punt" &&
                               p.OffensivePlay != null)
                               group p by new { p.Down, p.OffensivePlay.Type } into g
                               orderby g.Key.Down ascending, g.Key.Type ascending
                               select new { DownNumber = g.Key.Down, Formation = g.Key.Type, Count = g.Count(), Avg = g.Average(p => p.Gain) }).ToList();

            isAlternateRow = false;
            sb.Append("<tr><td align='center' class='statheader'>");
            sb.Append("Opposing Offensive Plays</td></tr>");
            foreach (var po in AwayOffPlay) {
                isAlternateRow = !isAlternateRow;
                sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
                // The format indexes are reordered so the sentence reads play, count, average,
                // then down.
                sb.AppendFormat("<td>{1} was run {2} times for an average gain of {3:n2} yards on down {0}.</td></tr>", po.DownNumber, po.Formation, po.Count, po.Avg);
            }
            sb.Append("</table><br /><table cellpadding='2' cellspacing='0'><tr><td align='center' class='statheader'>");
            sb.Append("Opposing Offensive Plays</td></tr>");
            isAlternateRow = false;
            foreach (var po in HomeOffPlay) {
                isAlternateRow = !isAlternateRow;
                sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
                sb.AppendFormat("<td>{1} was run {2} times for an average gain of {3:n2} yards on down {0}.</td></tr>", po.DownNumber, po.Formation, po.Count, po.Avg);
            }
            sb.Append("</table><br />");
            sb.Append("<table cellpadding='2' cellspacing='0'>");

			//Play Style and Def
            var HomeOffPlayStyle = (from PlayData p in GamePlayData
                                    where (
                                    p.OffensiveTeamID == HomeTeamID &&
                                    !string.IsNullOrEmpty(p.OffensiveFormation) &&
                                    !string.IsNullOrEmpty(p.OffensivePlayName) &&
                                    p.OffensiveFormation != "Kick" &&
                                    p.OffensiveFormation != "Kickoff" &&
                                    p.OffensiveFormation != "Punt" &&
                                    p.OffensivePlay != null)
                                    orderby p.OffensiveFormation, p.OffensivePlayName, p.DefensiveFormation
                                    group p by new { p.OffensiveFormation, p.OffensivePlayName, p.DefensiveFormation } into g
                                    select new { OffForm = g.Key.OffensiveFormation, OffPlay = g.Key.OffensivePlayName, DefForm = g.Key.DefensiveFormation, Count = g.Count(), Avg = g.Average(p => p.Gain) }).ToList();

            // Sorting before grouping matters here. GroupBy emits groups in the order their keys
            // first appear, so the orderby yields groups sorted by formation, play and defense,
            // and the blanking of repeated formations below relies on that.
            var AwayOffPlayStyle = (from PlayData p in GamePlayData
                                    where (
                                    p.OffensiveTeamID == AwayTeamID &&
                                    !string.IsNullOrEmpty(p.OffensiveFormation) &&
                                    !string.IsNullOrEmpty(p.OffensivePlayName) &&
                                    p.OffensiveFormation != "Kick" &&
                                    p.OffensiveFormation != "Kickoff" &&
                                    p.OffensiveFormation != "Punt" &&
                                    p.OffensivePlay != null)
                                    orderby p.OffensiveFormation, p.OffensivePlayName, p.DefensiveFormation
                                    group p by new { p.OffensiveFormation, p.OffensivePlayName, p.DefensiveFormation } into g
                                    select new { OffForm = g.Key.OffensiveFormation, OffPlay = g.Key.OffensivePlayName, DefForm = g.Key.DefensiveFormation, Count = g.Count(), Avg = g.Average(p => p.Gain) }).ToList();

            isAlternateRow = false;
            // lastFormation blanks a formation name repeated on consecutive rows, so rows Shotgun,
            // Shotgun, Singleback print as "Shotgun", "", "Singleback". It is reset before the
            // home table, so that table's first row shows its formation.
            string lastFormation = string.Empty;
            sb.Append("<tr><td align='center' class='statheader'>");
            sb.Append("Opposing Offensive Play Styles</td></tr>");
            sb.Append("<tr><td class=\"boxscore_header_legend\">Formation</td><td class=\"boxscore_header_legend\">Play</td><td class=\"boxscore_header_legend\">Defense</td><td class=\"boxscore_header_legend\">Count</td><td class=\"boxscore_header_legend\">Avg</td></tr>");
            foreach (var po in AwayOffPlayStyle) {
                isAlternateRow = !isAlternateRow;
                sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
                sb.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4:n2}</td></tr>", po.OffForm == lastFormation ? string.Empty : po.OffForm, po.OffPlay, po.DefForm, po.Count, po.Avg);
                lastFormation = po.OffForm;
            }
            sb.Append("</table><br /><table cellpadding='2' cellspacing='0'><tr><td align='center' class='statheader'>");
            sb.Append("Opposing Offensive Play Styles</td></tr>");
            sb.Append("<tr><td class=\"boxscore_header_legend\">Formation</td><td class=\"boxscore_header_legend\">Play</td><td class=\"boxscore_header_legend\">Defense</td><td class=\"boxscore_header_legend\">Count</td><td class=\"boxscore_header_legend\">Avg</td></tr>");
            isAlternateRow = false;
            lastFormation = string.Empty;
            foreach (var po in HomeOffPlayStyle) {
                isAlternateRow = !isAlternateRow;
                sb.Append(isAlternateRow ? "<tr class=\"alternaterow1\">" : "<tr>");
                sb.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4:n2}</td></tr>", po.OffForm == lastFormation ? string.Empty : po.OffForm, po.OffPlay, po.DefForm, po.Count, po.Avg);
                lastFormation = po.OffForm;
            }

            sb.Append("</table><br />");
            sb.Append("</table>");

			sb.Append(League.BuildReportHeader(htmltype));

			return sb.ToString();
		}

        #endregion
        #region Recap HTML

        /// <summary>
        /// Builds a compact score card. The header reads "Final (OT)" when any overtime points were
        /// scored, followed by away and home rows with logo, mascot and record. Scores stay blank
        /// until the game is simmed, and a team that does not resolve prints "TBD". The box-score
        /// link, and the play-by-play link when the league publishes it, appear only for simmed
        /// external output.
        /// </summary>
        public string SimpleBoxscoreHTML(Enums.HtmlFormat htmltype)
        {
            StringBuilder sb = new StringBuilder("<table class=\"gamebox\">");
            sb.Append("<tr>");
            sb.Append("<td></td><td></td>");
            // The OT label follows the OT scores, not the Overtime flag, so an overtime with no
            // points scored still reads "Final".
            sb.Append(HomeScoreOT + AwayScoreOT > 0 ? "<td class=\"boxscore_header_legend\">Final (OT)</td>" : "<td class=\"boxscore_header_legend\">Final</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            // The null checks let a game with an unresolved team render as "TBD" instead of
            // failing.
            if (AwayTeam != null) {
                if (htmltype == Enums.HtmlFormat.Internal) {
                    sb.AppendFormat("<td>{0}</td>", AwayTeam.TeamLogo_Small_HTML_Internal);
                }
                if (htmltype == Enums.HtmlFormat.External) {
                    sb.AppendFormat("<td>{0}</td>", AwayTeam.TeamLogo_Small_HTML_External);
                }
                sb.Append("<td align=\"right\">");
                sb.AppendFormat("{0} ({1}-{2}-{3})", AwayTeam.Mascot, AwayTeam.Wins, AwayTeam.Losses, AwayTeam.Ties);
                sb.Append("</td>");
                sb.Append("<td>");
                if (Simmed) {
                    sb.Append(AwayScore);
                } else {
                    sb.Append("&nbsp;");
                }
                sb.Append("</td>");
            } else {
                sb.AppendFormat("<td></td>");
                sb.Append("<td align=\"right\">TBD</td>");
                sb.Append("<td></td>");
            }
            sb.Append("</tr>");
            sb.Append("<tr>");
            if (HomeTeam != null) {
                if (htmltype == Enums.HtmlFormat.Internal) {
                    sb.AppendFormat("<td>{0}</td>", HomeTeam.TeamLogo_Small_HTML_Internal);
                }
                if (htmltype == Enums.HtmlFormat.External) {
                    sb.AppendFormat("<td>{0}</td>", HomeTeam.TeamLogo_Small_HTML_External);
                }
                sb.Append("<td align=\"right\">");
                sb.AppendFormat("{0} ({1}-{2}-{3})", HomeTeam.Mascot, HomeTeam.Wins, HomeTeam.Losses, HomeTeam.Ties);
                sb.Append("</td>");
                sb.Append("<td>");
                if (Simmed) {
                    sb.Append(HomeScore);
                } else {
                    sb.Append("&nbsp;");
                }
                sb.Append("</td>");
            } else {
                sb.AppendFormat("<td></td>");
                sb.Append("<td align=\"right\">TBD</td>");
                sb.Append("<td></td>");
            }
            sb.Append("</tr>");
            // Links are added only for simmed games in external output. The box-score link carries
            // the GameID here, while the recap card's links add recap=1.
            if (Simmed && htmltype == Enums.HtmlFormat.External) {
                sb.Append("<tr><td colspan=\"3\" align=\"center\"><font size=\"1\">");
                sb.Append("<a href='" + SessionState.CurrentLeague.GetWebRootAlias() + "/boxscore.aspx?gameid=" + GameID + "'>Box Score</a>");
                if (SessionState.CurrentLeague.GetPublishPbp()) {
                    sb.Append("&nbsp;<a href='" + SessionState.CurrentLeague.GetWebRootAlias() + "/playbyplay.aspx?gameid=" + GameID + "'>Play By Play</a>");
                }
                sb.Append("</font></td></tr>");
            }
            sb.Append("</table>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds a recap card with quarter scores, the winner's row in bold, three game leader
        /// lines and, for simmed games, links. A tie bolds neither row, because each test is
        /// strict.
        /// </summary>
        public string WeeklyRecapBoxscoreHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink)
        {
            StringBuilder sb = new StringBuilder("<table class=\"gamebox\" cellspacing=\"0\" cellpadding=\"2\">");
            sb.Append("<tr><td></td><td></td>");
            sb.Append("<td class=\"boxscore_header_legend\">Q1</td><td class=\"boxscore_header_legend\">Q2</td>");
            sb.Append("<td class=\"boxscore_header_legend\">Q3</td><td class=\"boxscore_header_legend\">Q4</td>");
            if (Overtime) {
                sb.Append("<td class=\"boxscore_header_legend\">OT</td>");
            }
            sb.Append("<td class=\"boxscore_header_legend\">FINAL</td></tr>");
            sb.Append("<tr><td>");
            // Both rows use the small external logo, whatever htmltype is.
            sb.AppendFormat("{0}</td><td align=\"right\">", AwayTeam.TeamLogo_Small_HTML_External);
            // The away row is bold only when AwayScore is strictly higher.
            sb.AppendFormat(HomeScore < AwayScore ? "<b>{0} ({1}-{2}-{3})</b>" : "{0} ({1}-{2}-{3})", AwayTeam.Mascot, AwayTeam.Wins, AwayTeam.Losses, AwayTeam.Ties);
            sb.Append("</td>");
            sb.AppendFormat("<td align=\"center\">{0}</td>", AwayScore1Q);
            sb.AppendFormat("<td align=\"center\">{0}</td>", AwayScore2Q);
            sb.AppendFormat("<td align=\"center\">{0}</td>", AwayScore3Q);
            sb.AppendFormat("<td align=\"center\">{0}</td>", AwayScore4Q);
            if (Overtime) {
                sb.AppendFormat("<td align=\"center\">{0}</td>", AwayScoreOT);
            }
            sb.AppendFormat("<td align=\"center\">{0}</td>", AwayScore);
            sb.Append("</tr>");
            sb.Append("<tr><td>");
            sb.AppendFormat("{0}</td><td align=\"right\">", HomeTeam.TeamLogo_Small_HTML_External);
            sb.AppendFormat(HomeScore > AwayScore ? "<b>{0} ({1}-{2}-{3})</b>" : "{0} ({1}-{2}-{3})", HomeTeam.Mascot, HomeTeam.Wins, HomeTeam.Losses, HomeTeam.Ties);
            sb.Append("</td>");
            sb.AppendFormat("<td align=\"center\">{0}</td>", HomeScore1Q);
            sb.AppendFormat("<td align=\"center\">{0}</td>", HomeScore2Q);
            sb.AppendFormat("<td align=\"center\">{0}</td>", HomeScore3Q);
            sb.AppendFormat("<td align=\"center\">{0}</td>", HomeScore4Q);
            if (Overtime) {
                sb.AppendFormat("<td align=\"center\">{0}</td>", HomeScoreOT);
            }
            sb.AppendFormat("<td align=\"center\">{0}</td>", HomeScore);
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("<br />");
            sb.Append("<table cellspacing=\"0\" cellpadding=\"2\">");
            sb.Append("<tr><td class=\"statheader\">Game Leaders</td></tr>");
            // Each leader line is a separate call, and each call rescans the league's players and
            // recomputes all three leaders.
            sb.AppendFormat("<tr><td>{0}</td></tr>", GetGameLeaderLine("Passing"));
            sb.AppendFormat("<tr><td>{0}</td></tr>", GetGameLeaderLine("Rushing"));
            sb.AppendFormat("<tr><td>{0}</td></tr>", GetGameLeaderLine("Receiving"));
            sb.Append("</table>");
            if (Simmed) {
                sb.Append("<table cellspacing=\"0\" cellpadding=\"2\">");
                sb.Append("<tr>");
                // Links carry recap=1, encoded as &amp; so the markup stays valid inside the
                // attribute.
                sb.AppendFormat("<td><font size=\"1\"><a href='{0}'>Box Score</a></font></td>", SessionState.CurrentLeague.GetWebRootAlias() + "/boxscore.aspx?gameid=" + GameID + "&amp;recap=1");
                if (SessionState.CurrentLeague.GetPublishPbp()) {
                    sb.AppendFormat("<td><font size=\"1\"><a href='{0}'>Play By Play</a></font></td>", SessionState.CurrentLeague.GetWebRootAlias() + "/playbyplay.aspx?gameid=" + GameID + "&amp;recap=1");
                }
                sb.Append("</tr>");
                sb.Append("</table>");
            }
            sb.Append("<br />");
            return sb.ToString();
        }

        /// <summary>
        /// Builds one leader line for passing, rushing or receiving. Players come from
        /// GetTeamAndDraftPlayers, filtered by this game's lists, and GameStats is repointed as in
        /// BoxScoreHTML. One pass over home then away players keeps the highest yards per stat; the
        /// strict comparison keeps the earlier player on ties. Unsimmed games and unknown stat
        /// types return "N/A".
        /// </summary>
        private string GetGameLeaderLine(string statType)
        {
            if (!Simmed) {
                return "N/A";
            }

            // Because the bests start at -1, the first player seen becomes the leader even with 0
            // yards. A game with no passing therefore still prints a passing line such as
            // "LastName (ABR) 0-0, 0 yds".
            int bestRushing = -1;
            int bestPassing = -1;
            int bestReceiving = -1;
            Player rusher = null;
            Player receiver = null;
            Player passer = null;
            // The team ID is taken from the list the player came from, not from the player record,
            // so the abbreviation reflects the side played for in this game.
            int rusherTeamId = 0;
            int receiverTeamId = 0;
            int passerTeamId = 0;
            List<Player> homePlayers = new List<Player>();
            List<Player> awayPlayers = new List<Player>();

            foreach (Player p in SessionState.CurrentLeague.GetTeamAndDraftPlayers()) {
                if (p.GameListHome.Contains(GameID)) {
                    homePlayers.Add(p);
                }
                if (p.GameListAway.Contains(GameID)) {
                    awayPlayers.Add(p);
                }
            }

            foreach (Player p in homePlayers) {
                if (GameID != p.GameStats.ID) {
                    foreach (PlayerStats stats in p.Games) {
                        if (stats.ID == GameID) {
                            p.GameStats = stats;
                            break;
                        }
                    }
                }
            }

            foreach (Player p in awayPlayers) {
                if (GameID != p.GameStats.ID) {
                    foreach (PlayerStats stats in p.Games) {
                        if (stats.ID == GameID) {
                            p.GameStats = stats;
                            break;
                        }
                    }
                }
            }

            // Home players are scanned before away players, so on equal yards the home player
            // keeps the lead.
            foreach (Player p in homePlayers) {
                if (p.GameStats.RushingYards > bestRushing) {
                    bestRushing = p.GameStats.RushingYards;
                    rusher = p;
                    rusherTeamId = HomeTeam.TeamID;
                }
                if (p.GameStats.PassingYards > bestPassing) {
                    bestPassing = p.GameStats.PassingYards;
                    passer = p;
                    passerTeamId = HomeTeam.TeamID;
                }
                if (p.GameStats.ReceivingYards > bestReceiving) {
                    bestReceiving = p.GameStats.ReceivingYards;
                    receiver = p;
                    receiverTeamId = HomeTeam.TeamID;
                }
            }

            foreach (Player p in awayPlayers) {
                if (p.GameStats.RushingYards > bestRushing) {
                    bestRushing = p.GameStats.RushingYards;
                    rusher = p;
                    rusherTeamId = AwayTeam.TeamID;
                }
                if (p.GameStats.PassingYards > bestPassing) {
                    bestPassing = p.GameStats.PassingYards;
                    passer = p;
                    passerTeamId = AwayTeam.TeamID;
                }
                if (p.GameStats.ReceivingYards > bestReceiving) {
                    bestReceiving = p.GameStats.ReceivingYards;
                    receiver = p;
                    receiverTeamId = AwayTeam.TeamID;
                }
            }

            // The lines are built in order passing, rushing, receiving, and each returns as soon
            // as it matches statType. A later line overwrites line, but only the requested one is
            // returned.
            string line;
            if (passer != null) {
                // For example, 18 of 27 for 243 yards with 2 touchdowns and no interceptions gives
                // "LastName (ABR) 18-27, 243 yds, 2 TD". Zero counts leave out their part.
                line = passer.LastName + " (" + SessionState.CurrentLeague.GetTeamById(passerTeamId).Abbreviation + ") " + passer.GameStats.PassingCompletions + "-" + passer.GameStats.PassingAttempts + ", " + passer.GameStats.PassingYards + " yds";
                if (passer.GameStats.PassingTouchdowns > 0) {
                    line = line + ", " + passer.GameStats.PassingTouchdowns + " TD";
                }
                if (passer.GameStats.PassingInterceptions > 0) {
                    line = line + ", " + passer.GameStats.PassingInterceptions + " INT";
                }
                if (statType == "Passing") {
                    return line;
                }
            }
            if (rusher != null) {
                line = rusher.LastName + " (" + SessionState.CurrentLeague.GetTeamById(rusherTeamId).Abbreviation + ") " + rusher.GameStats.RushingAttempts + " carries, " + rusher.GameStats.RushingYards + " yds";
                if (rusher.GameStats.RushingTouchdowns > 0) {
                    line = line + ", " + rusher.GameStats.RushingTouchdowns + " TD";
                }
                if (statType == "Rushing") {
                    return line;
                }
            }
            if (receiver != null) {
                line = receiver.LastName + " (" + SessionState.CurrentLeague.GetTeamById(receiverTeamId).Abbreviation + ") " + receiver.GameStats.Catches + " catches, " + receiver.GameStats.ReceivingYards + " yds";
                if (receiver.GameStats.ReceivingTouchdowns > 0) {
                    line = line + ", " + receiver.GameStats.ReceivingTouchdowns + " TD";
                }
                if (statType == "Receiving") {
                    return line;
                }
            }
            return "N/A";
        }

        #endregion

        #region Utility

        /// <summary>
        /// Filters GetEveryPlayer to players with this GameID in GameListHome and calls
        /// SetGameStats(this) on each before returning them. Each team-total property below calls
        /// this afresh, so one box score render repeats the league scan many times.
        /// </summary>
        private IEnumerable<Player> GetHomePlayers()
        {
            List<Player> p_Home = new List<Player>();

            foreach (Player p in SessionState.CurrentLeague.GetEveryPlayer().Where(pl => pl.GameListHome.Contains(GameID)))
            {
                p.SetGameStats(this);
                p_Home.Add(p);
            }

            return p_Home;
        }

        /// <summary>
        /// Away counterpart, filtering on GameListAway.
        /// </summary>
        private IEnumerable<Player> GetAwayPlayers()
        {
            List<Player> p_Away = new List<Player>();

            foreach (Player p in SessionState.CurrentLeague.GetEveryPlayer().Where(pl => pl.GameListAway.Contains(GameID)))
            {
                p.SetGameStats(this);
                p_Away.Add(p);
            }

            return p_Away;
        }

        [DisplayColumn(true, "HomeScore1Q"),
        Tag("HomeScore1Q")]
        public int HomeScore1Q {
            get { return homescore1q; }
            set { homescore1q = value; }
        }

        [Tag("HomeScore2Q"),
        DisplayColumn(true, "HomeScore2Q")]
        public int HomeScore2Q {
            get { return homescore2q; }
            set { homescore2q = value; }
        }

        [DisplayColumn(true, "HomeScore3Q"),
        Tag("HomeScore3Q")]
        public int HomeScore3Q {
            get { return homescore3q; }
            set { homescore3q = value; }
        }

        [DisplayColumn(true, "HomeScore4Q"),
        Tag("HomeScore4Q")]
        public int HomeScore4Q {
            get { return homescore4q; }
            set { homescore4q = value; }
        }

        [Tag("HomeScoreOT"),
        DisplayColumn(true, "HomeScoreOT")]
        public int HomeScoreOT {
            get { return homescoreot; }
            set { homescoreot = value; }
        }

        [Tag("AwayScore1Q"),
        DisplayColumn(true, "AwayScore1Q")]
        public int AwayScore1Q {
            get { return awayscore1q; }
            set { awayscore1q = value; }
        }

        [Tag("AwayScore2Q"),
        DisplayColumn(true, "AwayScore2Q")]
        public int AwayScore2Q {
            get { return awayscore2q; }
            set { awayscore2q = value; }
        }

        [Tag("AwayScore3Q"),
        DisplayColumn(true, "AwayScore3Q")]
        public int AwayScore3Q {
            get { return awayscore3q; }
            set { awayscore3q = value; }
        }

        [Tag("AwayScore4Q"),
        DisplayColumn(true, "AwayScore4Q")]
        public int AwayScore4Q {
            get { return awayscore4q; }
            set { awayscore4q = value; }
        }

        [DisplayColumn(true, "AwayScoreOT"),
        Tag("AwayScoreOT")]
        public int AwayScoreOT {
            get { return awayscoreot; }
            set { awayscoreot = value; }
        }

        [Tag("AwayScore"),
        DisplayColumn(true, "AwayScore")]
        public int AwayScore {
            // Totals are derived, never stored: 7 + 3 + 0 + 14 + 0 = 24.
            get { return AwayScore1Q + AwayScore2Q + AwayScore3Q + AwayScore4Q + AwayScoreOT; }
        }

        [Tag("HomeScore"),
        DisplayColumn(true, "HomeScore")]
        public int HomeScore {
            get { return HomeScore1Q + HomeScore2Q + HomeScore3Q + HomeScore4Q + HomeScoreOT; }
        }

        [DisplayColumn(true, "HomePlaysRun"),
        Tag("HomePlaysRun")]
        public int HomePlaysRun
		{
			// Counts only the rushing and passing attempts of the players found through
			// GetHomePlayers.
			get
			{
				int ret = 0;
				foreach(Player p in GetHomePlayers())
				{
					ret += p.GameStats.RushingAttempts;
					ret += p.GameStats.PassingAttempts;
				}
				return ret;
			}
		}

        [DisplayColumn(true, "AwayPlaysRun"),
        Tag("AwayPlaysRun")]
        public int AwayPlaysRun
		{
			get
			{
                int ret = 0;
                foreach(Player p in GetAwayPlayers())
				{
					ret += p.GameStats.RushingAttempts;
					ret += p.GameStats.PassingAttempts;
				}
				return ret;
			}
		}

        [DisplayColumn(true, "PlaysRun"),
        Tag("PlaysRun")]
        public int PlaysRun
		{
			// Each read runs both player scans.
			get { return HomePlaysRun + AwayPlaysRun; }
		}

		[Tag("Overtime"),
		DisplayColumn(true, "Overtime")]
		public bool Overtime {
			get { return m_Overtime; }
			set { m_Overtime = value; }
		}

        [Tag("HomeTOP")]
        public int HomeTimeOfPossession {
            get { return m_HomeTimeOfPossession; }
            set { m_HomeTimeOfPossession = value; }
        }

		[Tag("AwayTOP")]
        public int AwayTimeOfPossession {
            get { return m_AwayTimeOfPossession; }
            set { m_AwayTimeOfPossession = value; }
        }

		[Tag("Home1stDowns"),
		DisplayColumn(true, "Home1stDown")]
		public int HomeFirstDowns {
			get { return homefirstdowns; }
			set { homefirstdowns = value; }
		}

		[Tag("Away1stDowns"),
		DisplayColumn(true, "Away1stDown")]
		public int AwayFirstDowns {
			get { return awayfirstdowns; }
			set { awayfirstdowns = value; }
		}

		[Tag("Home3rdDownAtt"),
		DisplayColumn(true, "Home3rdDownAtt")]
		public int HomeThirdDownsAtt {
			get { return homethirddownsatt; }
			set { homethirddownsatt = value; }
		}

		[Tag("Away3rdDownAtt"),
		DisplayColumn(true, "Away3rdDownAtt")]
		public int AwayThirdDownsAtt {
			get { return awaythirddownsatt; }
			set { awaythirddownsatt = value; }
		}

		[Tag("Home3rdDownComp"),
		DisplayColumn(true, "Home3rdDownComp")]
		public int HomeThirdDownsComp {
			get { return homethirddownscomp; }
			set { homethirddownscomp = value; }
		}

		[Tag("Away3rdDownComp"),
		DisplayColumn(true, "Away3rdDownComp")]
		public int AwayThirdDownsComp {
			get { return awaythirddownscomp; }
			set { awaythirddownscomp = value; }
		}

		[Tag("Home4thDownAtt"),
		DisplayColumn(true, "Home4thDownAtt")]
		public int HomeFourthDownsAtt {
			get { return homefourthdownsatt; }
			set { homefourthdownsatt = value; }
		}

		[Tag("Away4thDownAtt"),
		DisplayColumn(true, "Away4thDownAtt")]
		public int AwayFourthDownsAtt {
			get { return awayfourthdownsatt; }
			set { awayfourthdownsatt = value; }
		}

		[Tag("Home4thDownComp"),
		DisplayColumn(true, "Home4thDownComp")]
		public int HomeFourthDownsComp {
			get { return homefourthdownscomp; }
			set { homefourthdownscomp = value; }
		}

		[Tag("Away4thDownComp"),
		DisplayColumn(true, "Away4thDownComp")]
		public int AwayFourthDownsComp {
			get { return awayfourthdownscomp; }
			set { awayfourthdownscomp = value; }
		}

		[Tag("HomeTotalYds"),
		DisplayColumn(true, "HomeTotalYds")]
		public int HomeTeamTotalYards {
            // Adds each player's rushing and receiving yards. A back with 80 rushing and 20
            // receiving and a receiver with 95 receiving give 195.
            get { return (from Player p in GetHomePlayers() select p.GameStats.RushingYards + p.GameStats.ReceivingYards).Sum(); }
		}

		[Tag("AwayTotalYds"),
		DisplayColumn(true, "AwayTotalYds")]
		public int AwayTeamTotalYards {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.RushingYards + p.GameStats.ReceivingYards).Sum(); }
		}

		[Tag("HomePassYds"),
		DisplayColumn(true, "HomePassYds")]
		public int HomeTeamPassingYards {
            // Each team sum runs GetHomePlayers again, which calls SetGameStats on each player
            // before the stat is read.
            get { return (from Player p in GetHomePlayers() select p.GameStats.PassingYards).Sum(); }
		}
		
		[Tag("HomePassAtt"),
		DisplayColumn(true, "HomePassAtt")]
		public int HomeTeamPassingAtt {
            get { return (from Player p in GetHomePlayers() select p.GameStats.PassingAttempts).Sum(); }
		}
		
		[Tag("HomePassCmp"),
		DisplayColumn(true, "HomePassCmp")]
		public int HomeTeamPassingCompletions {
            get { return (from Player p in GetHomePlayers() select p.GameStats.PassingCompletions).Sum(); }
		}
		
		[Tag("HomeRushYds"),
		DisplayColumn(true, "HomeRushYds")]
		public int HomeTeamRushingYards {
            get { return (from Player p in GetHomePlayers() select p.GameStats.RushingYards).Sum(); }
		}
		
		[Tag("HomeRushAtt"),
		DisplayColumn(true, "HomeRushAtt")]
		public int HomeTeamRushingAttempts {
            get { return (from Player p in GetHomePlayers() select p.GameStats.RushingAttempts).Sum(); }
		}

		[Tag("AwayPassYds"),
		DisplayColumn(true, "AwayPassYds")]
		public int AwayTeamPassingYards {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.PassingYards).Sum(); }
		}
		
		[Tag("AwayPassAtt"),
		DisplayColumn(true, "AwayPassAtt")]
		public int AwayTeamPassingAtt {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.PassingAttempts).Sum(); }
		}
		
		[Tag("AwayPassCmp"),
		DisplayColumn(true, "AwayPassCmp")]
		public int AwayTeamPassingCompletions {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.PassingCompletions).Sum(); }
		}
		
		[Tag("AwayRushYds"),
		DisplayColumn(true, "AwayRushYds")]
		public int AwayTeamRushingYards {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.RushingYards).Sum(); }
		}
		
		[Tag("AwayRushAtt"),
		DisplayColumn(true, "AwayRushAtt")]
		public int AwayTeamRushingAttempts {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.RushingAttempts).Sum(); }
		}

		[Tag("HomePenalties"),
		DisplayColumn(true, "HomePenalties")]
		public int HomeTeamPenalties {
            get { return (from Player p in GetHomePlayers() select p.GameStats.Penalties).Sum(); }
		}
		
		[Tag("HomePenaltyYds"),
		DisplayColumn(true, "HomePenaltyYds")]
		public int HomeTeamPenaltyYards {
            get { return (from Player p in GetHomePlayers() select p.GameStats.PenaltyYards).Sum(); }
		}
		
		[Tag("AwayPenalties"),
		DisplayColumn(true, "AwayPenalties")]
		public int AwayTeamPenalties {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.Penalties).Sum(); }
		}
		
		[Tag("AwayPenaltyYds"),
		DisplayColumn(true, "AwayPenaltyYds")]
		public int AwayTeamPenaltyYards {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.PenaltyYards).Sum(); }
		}

		[Tag("HomeFumbles"),
		DisplayColumn(true, "HomeFum")]
		public int HomeTeamFumbles {
            get { return (from Player p in GetHomePlayers() select p.GameStats.Fumbles).Sum(); }
        }

		[Tag("HomeFumblesLost"),
		DisplayColumn(true, "HomeFumLost")]
		public int HomeTeamFumblesLost {
            get { return (from Player p in GetHomePlayers() select p.GameStats.FumblesLost).Sum(); }
		}
		
		[Tag("HomeInt"),
		DisplayColumn(true, "HomeInt")]
		public int HomeTeamInterceptions {
            // Team interceptions are the interceptions the team's passers threw, which is why the
            // box score counts them as that team's turnovers.
            get { return (from Player p in GetHomePlayers() select p.GameStats.PassingInterceptions).Sum(); }
		}

		[Tag("AwayFumbles"),
		DisplayColumn(true, "AwayFum")]
		public int AwayTeamFumbles {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.Fumbles).Sum(); }
		}

		[Tag("AwayFumblesLost"),
		DisplayColumn(true, "AwayFumLost")]
		public int AwayTeamFumblesLost {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.FumblesLost).Sum(); }
		}
		
		[Tag("AwayInt"),
		DisplayColumn(true, "AwayInt")]
		public int AwayTeamInterceptions {
            get { return (from Player p in GetAwayPlayers() select p.GameStats.PassingInterceptions).Sum(); }
		}

		/// <summary>
		/// Each read draws a new value from GameDataUtilities.NextIntBetween(1, 1000). Nothing is
		/// stored, so two reads generally differ.
		/// </summary>
		public int RandomSeed {
			
			get {
                return GameDataUtilities.NextIntBetween(1, 1000);
			}
		}

        [Tag("GameType")]
		public Enums.GameType GameType {
			get { return gametype; }
			set { gametype = value; }
		}

        [Tag("PlayoffGameType")]
        public Enums.PlayoffGameType PlayoffGameType {
			get { return _playoffGameType; }
			set { _playoffGameType = value; }
		}

        /// <summary>
        /// Lazily recreated like ScoringSummaryItems, so the queries in GameAnalysisHTML and the
        /// PlayByPlay fallback get an empty list rather than null.
        /// </summary>
        public List<PlayData> GamePlayData {
            get { return m_GamePlayData ?? (m_GamePlayData = new List<PlayData>()); }
            set { m_GamePlayData = value; }
        }
        #endregion
    }
}
