/*
 * Stores football statistics for one season and team, optionally tied to a week and a player id,
 * and turns them into derived figures and text summaries. Raw counts sit in private fields with
 * fixed protobuf-net member numbers and are exposed through plain get/set properties. Computed
 * properties build totals, percentages, rounded per-game averages and a passer rating from those
 * counts on every read, and most of them return 0 when the count they divide by is zero.
 * PerformanceValue folds many counts into one integer score. The display methods pick a sentence
 * by the Player's position and then rewrite it using SessionState.CurrentLeague.ProcessWeek(), so
 * a current league must be set before they are called.
 */
using System;

using ProtoBuf;

namespace PFS
{
	#region PlayerStats

	/// <summary>
	/// Marked for .NET serialization and as a protobuf-net contract. protobuf-net reads and writes
	/// only the fields that carry a ProtoMember number, and it matches them by that number, not by
	/// field name.
	/// </summary>
	[Serializable]
	[ProtoContract()]
	public class PlayerStats 
	{
		/// <summary>
		/// Each ProtoMember number names its field in stored data. Renumbering a field or reusing a
		/// number sends older saved data into the wrong field. New fields therefore take the next
		/// unused number, as the later block from 85 to 110 does.
		/// </summary>
		[ProtoMember(1)] private int id;
		[ProtoMember(2)] private int season;
		[ProtoMember(3)] private int team;
		/// <summary>
		/// Games is a short and is the divisor for every per-game figure below. Those properties
		/// check for zero before dividing.
		/// </summary>
		[ProtoMember(4)] private short games;
		[ProtoMember(5)] private short gamesstarted;
		[ProtoMember(6)] private int plays;
		[ProtoMember(7)] private int rushingattempts;
		[ProtoMember(8)] private int catches;
		[ProtoMember(9)] private int passingattempts;
		[ProtoMember(10)] private int passingcompletions;
		[ProtoMember(11)] private int passinginterceptions;
		[ProtoMember(12)] private int passingtouchdowns;
		[ProtoMember(13)] private int passingyards;
		[ProtoMember(14)] private int rushingyards;
		[ProtoMember(15)] private int receivingyards;
		[ProtoMember(16)] private int rushingtouchdowns;
		[ProtoMember(17)] private int receivingtouchdowns;
		[ProtoMember(18)] private int longestrun;
		[ProtoMember(19)] private int longestpass;
		[ProtoMember(20)] private int longestcatch;
		[ProtoMember(21)] private int longestpunt;
		[ProtoMember(22)] private int longestkickoffreturn;
		[ProtoMember(23)] private int longestpuntreturn;
		[ProtoMember(24)] private int longestfg;
		[ProtoMember(25)] private int fumbles;
		[ProtoMember(26)] private int fumbleslost;
		[ProtoMember(27)] private int interceptions;
		[ProtoMember(28)] private int tackles;
		[ProtoMember(29)] private int sacks;
		[ProtoMember(30)] private int forcedfumbles;
		[ProtoMember(31)] private int recoveredfumbles;
		[ProtoMember(32)] private int defensivetouchdowns;
		[ProtoMember(33)] private int interceptionreturnyards;
		[ProtoMember(34)] private int fumblereturnyards;
		[ProtoMember(35)] private int penalties;
		[ProtoMember(36)] private int penaltyyards;
		[ProtoMember(37)] private int punts;
		[ProtoMember(38)] private int puntyards;
		[ProtoMember(39)] private int puntinside20;
		/// <summary>
		/// Nullable so that a record with no week (a season or career total) can be told apart from
		/// week 0. The display methods print a null week as 0.
		/// </summary>
		[ProtoMember(40)] private int puntreturns;
		[ProtoMember(41)] private int puntreturnyards;
		[ProtoMember(42)] private int puntreturntouchdowns;
		[ProtoMember(43)] private int kickoffreturns;
		[ProtoMember(44)] private int kickoffreturnyards;
		[ProtoMember(45)] private int kickoffreturntouchdowns;
		[ProtoMember(46)] private int xpattempted;
		[ProtoMember(47)] private int xpmade;
		[ProtoMember(48)] private int pancakes;
		[ProtoMember(49)] private int missedtackles;
		[ProtoMember(50)] private int droppedpasses;
		/// <summary>
		/// Award counts are shorts. The matching *_years strings further down hold free text for
		/// the same awards and are set separately, so the counts and the text are not kept in step
		/// by this class.
		/// </summary>
		[ProtoMember(51)] private int passesdefensed;
		[ProtoMember(52)] private int sacksallowed;
		[ProtoMember(53)] private int? weeknumber;
		/// <summary>
		/// Field goal counts are split into five attempt/made pairs. No single FG total is stored:
		/// FGAttempted and FGMade add the five buckets on each read.
		/// </summary>
		[ProtoMember(54)] private int fga_u20;
		[ProtoMember(55)] private int fgm_u20;
		[ProtoMember(56)] private int fga_2029;
		[ProtoMember(57)] private int fgm_2029;
		/// <summary>
		/// The win, loss and tie counts feed TotalGames and WinPct, not Games. The paired round
		/// counts that follow feed the per-round win percentages.
		/// </summary>
		[ProtoMember(58)] private int fga_3039;
		[ProtoMember(59)] private int fgm_3039;
		[ProtoMember(60)] private int fga_4049;
		[ProtoMember(61)] private int fgm_4049;
		[ProtoMember(62)] private int fga_50;
		[ProtoMember(63)] private int fgm_50;
		[ProtoMember(64)] private short rookieofyear;
		[ProtoMember(65)] private short playerofgame;
		[ProtoMember(66)] private short playerofweek;
		[ProtoMember(67)] private short playerofyear;
		[ProtoMember(68)] private short mvp;		
		[ProtoMember(69)] private short playoffmvp;
		[ProtoMember(70)] private short probowl;
		[ProtoMember(71)] private short wins;
		/// <summary>
		/// The years strings start as string.Empty, so a newly constructed instance returns empty
		/// text rather than null until a setter assigns something else.
		/// </summary>
		[ProtoMember(72)] private short losses;
		[ProtoMember(73)] private short ties;
		[ProtoMember(74)] private short wcwins;
		[ProtoMember(75)] private short wclosses;
		[ProtoMember(76)] private short dcwins;
		[ProtoMember(77)] private short dclosses;
		[ProtoMember(78)] private short ccwins;
		[ProtoMember(79)] private short cclosses;
		[ProtoMember(80)] private short sbwins;
		[ProtoMember(81)] private short sblosses;
		[ProtoMember(82)] private short championships;
		[ProtoMember(83)] private short madeplayoffs;
		[ProtoMember(84)] private int tacklesforloss;

	    [ProtoMember(85)] private string rookieofyear_years = string.Empty;
	    [ProtoMember(86)] private string championships_years = string.Empty;
	    [ProtoMember(87)] private string playerofyear_years = string.Empty;
	    [ProtoMember(88)] private string mvp_years = string.Empty;
	    [ProtoMember(89)] private string playoffmvp_years = string.Empty;
	    [ProtoMember(90)] private string probowl_years = string.Empty;

	    /// <summary>
	    /// Nullable player id. The two-argument and three-argument constructor only assigns it when
	    /// a value is passed.
	    /// </summary>
	    [ProtoMember(91)] private int? playerid;

	    /// <summary>
	    /// The m_ fields back Safeties, PointsFor, PointsAgainst and the yards-against properties.
	    /// TotalYardsAgainst reads the two yards-against fields directly.
	    /// </summary>
	    [ProtoMember(92)] private int m_Safety;
	    [ProtoMember(93)] private int m_PointsFor;
	    [ProtoMember(94)] private int m_PointsAgainst;
	    [ProtoMember(95)] private int m_PassingYardsAgainst;
	    [ProtoMember(96)] private int m_RushingYardsAgainst;
	    /// <summary>
	    /// The underscore fields back the 20/40 play counts, first-down counts, WasSacked,
	    /// NumberOfSeasons and the blocked-kick counts. RushFD and RecFD feed RushFDPct and
	    /// RecFDPct, WasSacked feeds SackPct, and NumberOfSeasons feeds the qualification checks.
	    /// </summary>
	    [ProtoMember(97)] private int _Rush20;
	    [ProtoMember(98)] private int _Pass20;
	    [ProtoMember(99)] private int _Rec20;
	    [ProtoMember(100)] private int _Rush40;
	    [ProtoMember(101)] private int _Pass40;
	    [ProtoMember(102)] private int _Rec40;
	    [ProtoMember(103)] private int _RushFD;
	    [ProtoMember(104)] private int _PassFD;
	    [ProtoMember(105)] private int _RecFD;
	    [ProtoMember(106)] private int _WasSacked;
	    /// <summary>
	    /// Zero is treated as a single season by Qualified and PlayoffQualified. A record that sums
	    /// several seasons sets this so that the attempt thresholds scale with it.
	    /// </summary>
	    [ProtoMember(107)] private int _NumberOfSeasons;
	    [ProtoMember(108)] private int _BlockedPAT;
	    [ProtoMember(109)] private int _BlockedFG;
	    [ProtoMember(110)] private int _BlockedPunt;



		/// <summary>
		/// Parameterless constructor, used when the object is filled in afterwards (for example by
		/// a serializer). All counters start at zero, the nullable ids at null, and the years
		/// strings at empty.
		/// </summary>
		public PlayerStats()
		{
		}

        /// <summary>
        /// Sets the season, and sets week and player id only when they are supplied. Passing null
        /// for either leaves that field null, the same as the parameterless constructor.
        /// </summary>
        public PlayerStats(int season, int? Week = null, int? pid = null)
        {
            this.Season = season;
            if (Week.HasValue) this.WeekNumber = Week;
            if (pid.HasValue) this.PlayerID = pid;
        }

	    /// <summary>
	    /// Number of seasons summed into this record. It only affects the passing-attempt
	    /// thresholds in Qualified and PlayoffQualified.
	    /// </summary>
	    public int NumberOfSeasons
	    {
	        get { return this._NumberOfSeasons; }
	        set { this._NumberOfSeasons = value; }
	    }

		[Tag("WeekNumber")]
		public int? WeekNumber
		{
			get { return this.weeknumber; }
			set { this.weeknumber = value; }
		}

	    /// <summary>
	    /// The backing field is id, but the tag label reads "GameID".
	    /// </summary>
	    [Tag("GameID")]
	    public int ID
		{
			get { return this.id; }
			set { this.id = value; }
		}
		[Tag("Season")]
		public int Season
		{
			get { return this.season; }
			set { this.season = value; }
		}

		[Tag("TeamID")]
		public int Team
		{
			get { return this.team; }
			set { this.team = value; }
		}

		[Tag("PlayerID")]
		public int? PlayerID
		{
			get { return this.playerid; }
			set { this.playerid = value; }
		}


		/// <summary>
		/// Games played, as stored. This is separate from TotalGames, which is worked out from the
		/// win, loss and tie record.
		/// </summary>
		[Tag("G")]
		public short Games
		{
			get { return this.games; }
			set { this.games = value; }
		}

        /// <summary>
        /// Adds wins, losses and ties. The shorts are promoted to int, so the sum cannot wrap at
        /// the short limit. For 10-5-2 the result is 17, whatever the Games field holds.
        /// </summary>
        public int TotalGames
        {
            get
            {
                return this.Wins + this.Losses + this.Ties;
            }
        }

		[Tag("GS")]
		public short GamesStarted
		{
			get { return this.gamesstarted; }
			set { this.gamesstarted = value; }
		}

		[Tag("Championships")]
		public short Championships
		{
			get { return this.championships; }
			set { this.championships = value; }
		}

	    [Tag("ChampionshipYears")]
	    public string Championships_Years
	    {
	        get { return this.championships_years; }
	        set { this.championships_years = value; }
	    }

		[Tag("MadePlayoffs")]
		public short MadePlayoffs
		{
			get { return this.madeplayoffs; }
			set { this.madeplayoffs = value; }
		}

	    [Tag("Wins")]
	    public short Wins
		{
			get { return this.wins; }
			set { this.wins = value; }
		}

	    [Tag("Losses")]
	    public short Losses
		{
			get { return this.losses; }
			set { this.losses = value; }
		}

	    [Tag("Ties")]
	    public short Ties
		{
			get { return this.ties; }
			set { this.ties = value; }
		}

		/// <summary>
		/// Win percentage with a tie counted as half a win, rounded to three places. For 10 wins, 5
		/// losses and 2 ties: (10 + 2 × 0.5) / 17 = 11 / 17 = 0.647.
		/// </summary>
		[Tag("WinPct")]
		public Double WinPct
		{
			get 
			{
                // With no decided or tied games the method returns 0 instead of dividing by zero.
                if (this.Wins + this.Losses + this.Ties <= 0) return 0;
                return Math.Round((Convert.ToDouble(this.Wins) + (Convert.ToDouble(this.Ties) * .5)) / (Convert.ToDouble(this.Wins) + Convert.ToDouble(this.Losses) + Convert.ToDouble(this.Ties)), 3);
			}
		}


		[Tag("Round1Wins")]
		public short WCWins
		{
			get { return this.wcwins; }
			set { this.wcwins = value; }
		}

		[Tag("Round1Losses")]
		public short WCLosses
		{
			get { return this.wclosses; }
			set { this.wclosses = value; }
		}

		/// <summary>
		/// Ties play no part in the round-one percentage: it is wins over wins plus losses, rounded
		/// to three places. For 2 wins and 1 loss: 2 / 3 = 0.667. It returns 0 when both counts are
		/// zero.
		/// </summary>
		[Tag("Rounds1WinPct")]
		public Double WCWinPct
		{
			get 
			{
                if (this.WCWins + this.WCLosses <= 0) return 0;
                return Math.Round((Convert.ToDouble(this.WCWins)) / (Convert.ToDouble(this.WCWins) + Convert.ToDouble(this.WCLosses)), 3);
			}
		}


		[Tag("Round2Wins")]
		public short DCWins
		{
			get { return this.dcwins; }
			set { this.dcwins = value; }
		}

		[Tag("Round2Losses")]
		public short DCLosses
		{
			get { return this.dclosses; }
			set { this.dclosses = value; }
		}

		/// <summary>
		/// Same calculation as WCWinPct, applied to the round-two counts.
		/// </summary>
		[Tag("Round2WinPct")]
		public Double DCWinPct
		{
			get 
			{
				if (this.DCWins + this.DCLosses <= 0) return 0;
				return  Math.Round((Convert.ToDouble(this.DCWins)) / (Convert.ToDouble(this.DCWins) + Convert.ToDouble(this.DCLosses)), 3);
			}
		}


		[Tag("Round3Wins")]
		public short CCWins
		{
			get { return this.ccwins; }
			set { this.ccwins = value; }
		}

		[Tag("Round3Losses")]
		public short CCLosses
		{
			get { return this.cclosses; }
			set { this.cclosses = value; }
		}

		/// <summary>
		/// Same calculation as WCWinPct, applied to the round-three counts.
		/// </summary>
		[Tag("Round3WinPct")]
		public Double CCWinPct
		{
			get 
			{
                if (this.CCWins + this.CCLosses <= 0) return 0;
				return  Math.Round((Convert.ToDouble(this.CCWins)) / (Convert.ToDouble(this.CCWins) + Convert.ToDouble(this.CCLosses)), 3);
			}
		}


		[Tag("ChampionshipWins")]
		public short SBWins
		{
			get { return this.sbwins; }
			set { this.sbwins = value; }
		}

		[Tag("ChampionshipLosses")]
		public short SBLosses
		{
			get { return this.sblosses; }
			set { this.sblosses = value; }
		}

		/// <summary>
		/// Same calculation as WCWinPct, applied to the championship-game counts.
		/// </summary>
		[Tag("ChampionshipWinPct")]
		public Double SBWinPct
		{
			get 
			{
                if (this.SBWins + this.SBLosses <= 0) return 0;
                return Math.Round((Convert.ToDouble(this.SBWins)) / (Convert.ToDouble(this.SBWins) + Convert.ToDouble(this.SBLosses)), 3);
			}
		}


		[Tag("Plays")]
		public int Plays
		{
			get { return this.plays; }
			set { this.plays = value; }
		}

        /// <summary>
        /// Plays divided by Games with no rounding. The properties tagged "...PerGame" further down
        /// round to one decimal, but this one does not.
        /// </summary>
        public Double PlaysPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.Plays) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }


		[Tag("RushAtt")]
		public int RushingAttempts
		{
			get { return this.rushingattempts; }
			set { this.rushingattempts = value; }
		}

		[Tag("Catches")]
		public int Catches
		{
			get { return this.catches; }
			set { this.catches = value; }
		}

		[Tag("PassAtt")]
		public int PassingAttempts
		{
			get { return this.passingattempts; }
			set { this.passingattempts = value; }
		}

		[Tag("PassCmp")]
		public int PassingCompletions
		{
			get { return this.passingcompletions; }
			set { this.passingcompletions = value; }
		}

		[Tag("PassInt")]
		public int PassingInterceptions
		{
			get { return this.passinginterceptions; }
			set { this.passinginterceptions = value; }
		}

		[Tag("PassYds")]
		public int PassingYards
		{
			get { return this.passingyards; }
			set { this.passingyards = value; }
		}

        [Tag("PassYdsAgainst")]
        public int PassingYardsAgainst
        {
            get { return this.m_PassingYardsAgainst; }
            set { this.m_PassingYardsAgainst = value; }
        }

        /// <summary>
        /// Unrounded passing yards allowed per game. It returns 0 when Games is zero.
        /// </summary>
        public Double PassingYardsAgainstPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.PassingYardsAgainst) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }

        /// <summary>
        /// Computed only, with no setter. It adds the two stored yards-against fields, so setting
        /// PassingYardsAgainst or RushingYardsAgainst changes it.
        /// </summary>
        [Tag("TotalYdsAgainst")]
        public int TotalYardsAgainst
        {
            get
            {
                return this.m_PassingYardsAgainst + this.m_RushingYardsAgainst;
            }
        }

        /// <summary>
        /// Total yards allowed divided by Games, unrounded, and 0 when Games is zero.
        /// </summary>
        public Double YardsAgainstPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.TotalYardsAgainst) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }

        /// <summary>
        /// Adds passing and rushing yards only; receiving yards are not counted. For a player with
        /// 0 passing, 40 rushing and 120 receiving yards the result is 40.
        /// </summary>
        [Tag("TotalYds")]
        public int TotalYards
        {
            get
            {
                return this.passingyards + this.rushingyards;               
            }
        }

        /// <summary>
        /// TotalYards divided by Games, unrounded, and 0 when Games is zero.
        /// </summary>
        public Double YardsForPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.TotalYards) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }

        [Tag("RushYdsAgainst")]
        public int RushingYardsAgainst
        {
            get { return this.m_RushingYardsAgainst; }
            set { this.m_RushingYardsAgainst = value; }
        }

        public Double RushingYardsAgainstPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.RushingYardsAgainst) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }


		[Tag("PassTD")]
		public int PassingTouchdowns
		{
			get { return this.passingtouchdowns; }
			set { this.passingtouchdowns = value; }
		}

		/// <summary>
		/// Each of four per-attempt parts is scaled and capped at 2.375. The parts are completion
		/// rate, yards per attempt, touchdown rate and interception rate. Their sum is divided by
		/// 6, multiplied by 100 and rounded to one decimal, so the result runs from 0 up to 158.3
		/// (4 × 2.375 / 6 × 100). It returns 0 when there are no attempts.
		/// </summary>
		[Tag("PassRating")]
		public Double PassingRating
		{			
			get	
			{
				Double rating = 0;
				if (this.PassingAttempts > 0)
				{
					
					// Completion part. At 20 of 30 it is (66.67 − 30) × 0.05 = 1.833. It is
					// clamped to 0 at 30% or less and to 2.375 at 77.5% or more.
					Double c = Math.Max(Math.Min((((Double)this.PassingCompletions / (Double)this.PassingAttempts) * 100 - 30) * .05,2.375),0);
					// Yards-per-attempt part. At 250 yards on 30 attempts it is (8.33 − 3) × 0.25
					// = 1.333. It is clamped to 0 at 3 yards or less and to 2.375 at 12.5 yards or
					// more.
					Double yy = Math.Max(Math.Min((((Double)this.PassingYards / (Double)this.PassingAttempts) - 3) * .25,2.375),0);
					// Touchdown part, capped above at 2.375 with no lower clamp. At 2 TD on 30
					// attempts it is 6.67 × 0.2 = 1.333.
					Double td = Math.Min((Double)this.PassingTouchdowns / (Double)this.PassingAttempts * 100 * .2, 2.375);
					// Interception part. It starts at 2.375 and loses 0.25 per percentage point of
					// interceptions, stopping at 0. At 1 INT on 30 attempts it is 2.375 − 0.833 =
					// 1.542.
					Double i = Math.Max(2.375 - ((Double)this.PassingInterceptions / (Double)this.PassingAttempts * 100 * .25),0);
					
					// Continuing the example: (1.833 + 1.333 + 1.333 + 1.542) / 6 × 100 = 100.69,
					// which rounds to 100.7.
					rating = Math.Round(((c + yy + td + i)/6)* 100, 1);
				}
				
				return rating;
			}			
            }

        /// <summary>
        /// Attempts per game, rounded to one decimal. It returns 0 when either attempts or Games is
        /// zero.
        /// </summary>
        [Tag("PassingAttemptsPerGame")]
        public Double PassingAttemptsPerGame
        {
            get
            {
                Double v = 0;
                if ((this.PassingAttempts > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.PassingAttempts) / Convert.ToDouble(this.Games);
                }
	            return Math.Round(v,1);
            }
        }

        /// <summary>
        /// Yards per attempt, rounded to one decimal. The Games check means this returns 0 when
        /// Games is zero even if attempts exist. For 250 yards on 30 attempts it returns 8.3.
        /// </summary>
        [Tag("PassingYardsPerAttempt")]
        public Double PassingYardsPerAttempt
        {
            get
            {
                Double v = 0;
                if ((this.PassingAttempts > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.PassingYards) / Convert.ToDouble(this.PassingAttempts);
                }
                return Math.Round(v,1);
            }
        }

        /// <summary>
        /// Yards per completion, rounded to one decimal. It carries the same Games check as
        /// PassingYardsPerAttempt. PassingAverage computes the same ratio without that check.
        /// </summary>
        [Tag("PassingYardsPerCompletion")]
        public Double PassingYardsPerCompletion
        {
            get
            {
                Double v = 0;
                if ((this.PassingCompletions > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.PassingYards) / Convert.ToDouble(this.PassingCompletions);
                }
                return Math.Round(v,1);
            }
        }

        /// <summary>
        /// Sacks taken as a percentage of dropbacks, where dropbacks are attempts plus sacks. For 9
        /// sacks and 291 attempts: 9 / 300 × 100 = 3.0. It returns 0 if attempts, sacks or Games is
        /// zero.
        /// </summary>
        [Tag("SackPct")]
        public Double SackPct
        {
            get
            {
                Double v = 0;
                if ((this.PassingAttempts > 0) && (this.WasSacked > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.WasSacked) / (Convert.ToDouble(this.PassingAttempts) + Convert.ToDouble(this.WasSacked)) * 100;
                }
                return Math.Round(v,1);
            }
        }


        /// <summary>
        /// Passing yards per game, rounded to one decimal. It returns 0 when there are no attempts
        /// or Games is zero.
        /// </summary>
        [Tag("PassingYdsPerGame")]
        public Double PassingYardsPerGame
        {
            get
            {
                Double v = 0;
                if ((this.PassingAttempts > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.PassingYards) / Convert.ToDouble(this.Games);
                }
	            return Math.Round(v,1);
            }
        }


        /// <summary>
        /// Passing-attempt threshold for listing a passer. It needs more than 100 attempts per
        /// season, so with NumberOfSeasons 3 the passer needs 301 or more. A value of 0 is treated
        /// as one season.
        /// </summary>
        public bool Qualified
        {
            get
            {
                var qual = this.NumberOfSeasons == 0
                    ? this.PassingAttempts > 100
                    : this.PassingAttempts > 100 * this.NumberOfSeasons;
                return qual;
            }
        }

        /// <summary>
        /// Same rule as Qualified with a threshold of 10 attempts per season. With NumberOfSeasons
        /// 2, 21 attempts qualifies and 20 does not.
        /// </summary>
        public bool PlayoffQualified
        {
            get
            {
                var qual = this.NumberOfSeasons == 0
                    ? this.PassingAttempts > 10
                    : this.PassingAttempts > 10 * this.NumberOfSeasons;
                return qual;
            }
        }



        /// <summary>
        /// Touchdowns per attempt as a percentage, rounded to one decimal. For 2 TD on 30 attempts
        /// it returns 6.7. With no touchdowns or no attempts it returns 0.
        /// </summary>
        public Double TDPct
        {
            get
            {
                Double v = 0;							 
                if ((this.PassingAttempts > 0) && (this.PassingTouchdowns > 0))
                {
                    v = Convert.ToDouble(this.PassingTouchdowns)/Convert.ToDouble(this.PassingAttempts);
                }
                return Math.Round( v * 100,1);
            }
        }
        /// <summary>
        /// Interceptions per attempt as a percentage, rounded to one decimal. For 1 INT on 30
        /// attempts it returns 3.3.
        /// </summary>
        public Double IntPct
        {
            get
            {
                Double v = 0;
                if ((this.PassingAttempts > 0) && (this.PassingInterceptions > 0))
                {
                    v = Convert.ToDouble(this.PassingInterceptions)/Convert.ToDouble(this.PassingAttempts);
                }
                return Math.Round( v * 100,1);
            }
        }

		[Tag("RushYds")]
		public int RushingYards
		{
			get { return this.rushingyards; }
			set { this.rushingyards = value; }
		}

		[Tag("RecYds")]
		public int ReceivingYards
		{
			get { return this.receivingyards; }
			set { this.receivingyards = value; }
		}

		[Tag("RushTD")]
		public int RushingTouchdowns
		{
			get { return this.rushingtouchdowns; }
			set { this.rushingtouchdowns = value; }
		}

		[Tag("RecTD")]
		public int ReceivingTouchdowns
		{
			get { return this.receivingtouchdowns; }
			set { this.receivingtouchdowns = value; }
		}

		[Tag("RunLong")]
		public int LongestRun
		{
			get { return this.longestrun; }
			set { this.longestrun = value; }
		}

		[Tag("PassLong")]
		public int LongestPass
		{
			get { return this.longestpass; }
			set { this.longestpass = value; }
		}

		[Tag("RecLong")]
		public int LongestCatch
		{
			get { return this.longestcatch; }
			set { this.longestcatch = value; }
		}

		[Tag("PuntLong")]
		public int LongestPunt
		{
			get { return this.longestpunt; }
			set { this.longestpunt = value; }
		}

		[Tag("KRLong")]
		public int LongestKickoffReturn
		{
			get { return this.longestkickoffreturn; }
			set { this.longestkickoffreturn = value; }
		}

		[Tag("PRLong")]
		public int LongestPuntReturn
		{
			get { return this.longestpuntreturn; }
			set { this.longestpuntreturn = value; }
		}

		[Tag("FGLong")]
		public int LongestFG
		{
			get { return this.longestfg; }
			set { this.longestfg = value; }
		}

		[Tag("Int")]
		public int Interceptions
		{
			get { return this.interceptions; }
			set { this.interceptions = value; }
		}

		[Tag("IntReturnYds")]
		public int InterceptionReturnYards
		{
			get { return this.interceptionreturnyards; }
			set { this.interceptionreturnyards = value; }
		}

		[Tag("Fumbles")]
		public int Fumbles
		{
			get { return this.fumbles; }
			set { this.fumbles = value; }
		}

		[Tag("FumblesLost")]
		public int FumblesLost
		{
			get { return this.fumbleslost; }
			set { this.fumbleslost = value; }
		}

		[Tag("FumReturnYds")]
		public int FumbleReturnYards
		{
			get { return this.fumblereturnyards; }
			set { this.fumblereturnyards = value; }
		}

		[Tag("Pancakes")]
		public int Pancakes
		{
			get { return this.pancakes; }
			set { this.pancakes = value; }
		}

		[Tag("MissedTackles")]
		public int MissedTackles
		{
			get { return this.missedtackles; }
			set { this.missedtackles = value; }
		}

		[Tag("DroppedPasses")]
		public int DroppedPasses
		{
			get { return this.droppedpasses; }
			set { this.droppedpasses = value; }
		}

		[Tag("PassesDefensed")]
		public int PassesDefensed
		{
			get { return this.passesdefensed; }
			set { this.passesdefensed = value; }
		}

		[Tag("SacksAllowed")]
		public int SacksAllowed
		{
			get { return this.sacksallowed; }
			set { this.sacksallowed = value; }
		}

		/// <summary>
		/// Times sacked while passing, kept apart from Sacks (made on defence) and SacksAllowed.
		/// SackPct uses this count.
		/// </summary>
		[Tag("WasSacked")]
		public int WasSacked
		{
			get { return this._WasSacked; }
			set { this._WasSacked = value; }
		}

		[Tag("Tackles")]
		public int Tackles
		{
			get { return this.tackles; }
			set { this.tackles = value; }
		}

		[Tag("TFL")]
		public int TacklesForLoss
		{
			get { return this.tacklesforloss; }
			set { this.tacklesforloss = value; }
		}

		[Tag("Sacks")]
		public int Sacks
		{
			get { return this.sacks; }
			set { this.sacks = value; }
		}
        [Tag("Safeties")]
        public int Safeties
        {
            get { return this.m_Safety; }
            set { this.m_Safety = value; }
        }

		[Tag("ForcedFumbles")]
		public int ForcedFumbles
		{
			get { return this.forcedfumbles; }
			set { this.forcedfumbles = value; }
		}

		[Tag("FumblesRecovered")]
		public int RecoveredFumbles
		{
			get { return this.recoveredfumbles; }
			set { this.recoveredfumbles = value; }
		}

		[Tag("DefensiveTD")]
        public int DefensiveTouchdowns
		{
			get { return this.defensivetouchdowns; }
			set { this.defensivetouchdowns = value; }
		}
		[Tag("BlockedFG")]
        public int BlockedFG
		{
			get { return this._BlockedFG; }
			set { this._BlockedFG = value; }
		}
		[Tag("BlockedPAT")]
        public int BlockedPAT
		{
			get { return this._BlockedPAT; }
			set { this._BlockedPAT = value; }
		}
		[Tag("BlockedPunt")]
        public int BlockedPunt
		{
			get { return this._BlockedPunt; }
			set { this._BlockedPunt = value; }
		}

		[Tag("Penalties")]
		public int Penalties
		{
			get { return this.penalties; }
			set { this.penalties = value; }
		}

		[Tag("PenaltyYds")]
		public int PenaltyYards
		{
			get { return this.penaltyyards; }
			set { this.penaltyyards = value; }
		}

		[Tag("Punts")]
		public int Punts
		{
			get { return this.punts; }
			set { this.punts = value; }
		}

		[Tag("PuntYds")]
		public int PuntYards
		{
			get { return this.puntyards; }
			set { this.puntyards = value; }
		}

		[Tag("PuntsInside20")]
		public int PuntsInside20
		{
			get { return this.puntinside20; }
			set { this.puntinside20 = value; }
		}

		[Tag("PuntReturns")]
		public int PuntReturns
		{
			get { return this.puntreturns; }
			set { this.puntreturns = value; }
		}

		[Tag("PuntReturnYds")]
		public int PuntReturnYards
		{
			get { return this.puntreturnyards; }
			set { this.puntreturnyards = value; }
		}

		[Tag("PuntReturnTD")]
		public int PuntReturnTouchdowns
		{
			get { return this.puntreturntouchdowns; }
			set { this.puntreturntouchdowns = value; }
		}

		[Tag("KickoffReturns")]
		public int KickoffReturns
		{
			get { return this.kickoffreturns; }
			set { this.kickoffreturns = value; }
		}

		[Tag("KickoffReturnYds")]
		public int KickoffReturnYards
		{
			get { return this.kickoffreturnyards; }
			set { this.kickoffreturnyards = value; }
		}

		[Tag("KickoffReturnTD")]
		public int KickoffReturnTouchdowns
		{
			get { return this.kickoffreturntouchdowns; }
			set { this.kickoffreturntouchdowns = value; }
		}

        [Tag("FGA_U20")]
        public int FGA_u20
		{
			get { return this.fga_u20; }
			set { this.fga_u20 = value; }
		}

		[Tag("FGA_2029")]
		public int FGA_2029
		{
			get { return this.fga_2029; }
			set { this.fga_2029 = value; }
		}

		[Tag("FGA_3039")]
		public int FGA_3039
		{
			get { return this.fga_3039; }
			set { this.fga_3039 = value; }
		}

		[Tag("FGA_4049")]
		public int FGA_4049
		{
			get { return this.fga_4049; }
			set { this.fga_4049 = value; }
		}

		[Tag("FGA_50")]
		public int FGA_50
		{
			get { return this.fga_50; }
			set { this.fga_50 = value; }
		}

        [Tag("FGM_U20")]
        public int FGM_u20
		{
			get { return this.fgm_u20; }
			set { this.fgm_u20 = value; }
		}

		[Tag("FGM_2029")]
		public int FGM_2029
		{
			get { return this.fgm_2029; }
			set { this.fgm_2029 = value; }
		}

		[Tag("FGM_3039")]
		public int FGM_3039
		{
			get { return this.fgm_3039; }
			set { this.fgm_3039 = value; }
		}

		[Tag("FGM_4049")]
		public int FGM_4049
		{
			get { return this.fgm_4049; }
			set { this.fgm_4049 = value; }
		}

		[Tag("FGM_50")]
		public int FGM_50
		{
			get { return this.fgm_50; }
			set { this.fgm_50 = value; }
		}


		/// <summary>
		/// Computed only, with no setter: the sum of the five attempt buckets. Callers record
		/// attempts in the buckets, not in a total.
		/// </summary>
		[Tag("FGA")]
		public int FGAttempted
		{
			get { return this.FGA_u20 + this.FGA_2029 + this.FGA_3039 + this.FGA_4049 + this.FGA_50; }
		}

		/// <summary>
		/// Computed only: the sum of the five made buckets. FGPct, KickingPoints, Points and
		/// PerformanceValue all read it.
		/// </summary>
		[Tag("FGM")]
		public int FGMade
		{
			get { return this.FGM_u20 + this.FGM_2029 + this.FGM_3039 + this.FGM_4049 + this.FGM_50; }
		}

		[Tag("XPA")]
		public int XPAttempted
		{
			get { return this.xpattempted; }
			set { this.xpattempted = value; }
		}

		[Tag("XPM")]
		public int XPMade
		{
			get { return this.xpmade; }
			set { this.xpmade = value; }
		}

		[Tag("POG")]
		public short PlayerOfGame
		{
			get { return this.playerofgame; }
			set { this.playerofgame = value; }
		}

		[Tag("POW")]
		public short PlayerOfWeek
		{
			get { return this.playerofweek; }
			set { this.playerofweek = value; }
		}

		[Tag("POY")]
		public short PlayerOfYear
		{
			get { return this.playerofyear; }
			set { this.playerofyear = value; }
		}

        [Tag("POYYears")]
        public string PlayerOfYear_Years
        {
            get { return this.playerofyear_years; }
            set { this.playerofyear_years = value; }
        }


		[Tag("ProBowl")]
		public short ProBowl
		{
			get { return this.probowl; }
			set { this.probowl = value; }
		}

        [Tag("ProBowlYears")]
        public string ProBowl_Years
        {
            get { return this.probowl_years; }
            set { this.probowl_years = value; }
        }

		[Tag("MVP")]
		public short MVP
		{
			get { return this.mvp; }
			set { this.mvp = value; }
		}

        [Tag("MVPYears")]
        public string MVP_Years
        {
            get { return this.mvp_years; }
            set { this.mvp_years = value; }
        }

		[Tag("PlayoffMVP")]
		public short PlayoffMVP
		{
			get { return this.playoffmvp; }
			set { this.playoffmvp = value; }
		}

        [Tag("PlayoffMVPYears")]
        public string PlayoffMVP_Years
        {
            get { return this.playoffmvp_years; }
            set { this.playoffmvp_years = value; }
        }


		[Tag("ROY")]
		public short RookieOfYear
		{
			get { return this.rookieofyear; }
			set { this.rookieofyear = value; }
		}

        [Tag("ROYYears")]
        public string RookieOfYear_Years
        {
            get { return this.rookieofyear_years; }
            set { this.rookieofyear_years = value; }
        }

		/// <summary>
		/// Yards per carry, rounded to one decimal. For 87 yards on 20 carries it returns 4.4. It
		/// returns 0 with no carries.
		/// </summary>
		[Tag("RushAvg")]
		public Double RushingAverage
		{
			get
			{
				Double rushingAve = 0;
				if (this.RushingAttempts > 0)
				{
					rushingAve = Math.Round((Double)this.RushingYards / (Double)this.RushingAttempts, 1);
				}

				return rushingAve;
			}
		}

		/// <summary>
		/// Yards per completion, rounded to one decimal. Unlike PassingYardsPerCompletion it only
		/// checks completions, not Games.
		/// </summary>
		[Tag("PassAvg")]
		public Double PassingAverage
		{
			get
			{
				Double passingAve = 0;
				if (this.PassingCompletions > 0)
				{
					passingAve = Math.Round((Double)this.PassingYards / (Double)this.PassingCompletions, 1);
				}

				return passingAve;
			}
		}

		/// <summary>
		/// Completions over attempts as a percentage, rounded to one decimal. For 20 of 30 it
		/// returns 66.7. The guard tests completions, so a passer with attempts but no completions
		/// gets 0.
		/// </summary>
		[Tag("PassPct")]
		public Double PassCompletionPct
		{
			get
			{
				Double passingPct = 0;
				if (this.PassingCompletions > 0)
				{
					passingPct = Math.Round((Double)this.PassingCompletions / (Double)this.PassingAttempts * 100, 1);
				}

				return passingPct;
			}
		}

		/// <summary>
		/// Receiving yards per catch, rounded to one decimal. For 95 yards on 6 catches it returns
		/// 15.8.
		/// </summary>
		[Tag("RecAvg")]
		public Double ReceivingAverage
		{
			get
			{
				Double receivingAve = 0;
				if (this.Catches > 0)
				{
					receivingAve = Math.Round((Double)this.ReceivingYards / (Double)this.Catches, 1);
				}

				return receivingAve;
			}
		}
		/// <summary>
		/// Made over attempted as a percentage, rounded to one decimal, under an empty tag label.
		/// For 8 of 10 it returns 80.0. The guard tests the sum of attempted and made, not
		/// attempted alone.
		/// </summary>
		[Tag("")]
		public Double FGPct
		{
			get
			{
				Double Pct = 0;
				if ((this.FGAttempted + this.FGMade) > 0)
				{
					Pct = Math.Round((Double)this.FGMade / (Double)this.FGAttempted * 100, 1);
				}

				return Pct;
			}
		}
		/// <summary>
		/// Extra points made over attempted, built the same way as FGPct. For 29 of 30 it returns
		/// 96.7.
		/// </summary>
		[Tag("")]
		public Double XPPct
		{
			get
			{
				Double Pct = 0;
				if ((this.XPAttempted + this.XPMade) > 0)
				{
					Pct = Math.Round((Double)this.XPMade / (Double)this.XPAttempted * 100, 1);
				}

				return Pct;
			}
		}

		/// <summary>
		/// Punt yards per punt, rounded to one decimal. For 220 yards on 5 punts it returns 44.0.
		/// PerformanceValue truncates this value to an int.
		/// </summary>
		[Tag("PuntAvg")]
		public Double PuntAverage
		{
			get
			{
				Double punts = 0;
				if (this.Punts > 0)
				{
					punts = Math.Round((Double)this.PuntYards / (Double)this.Punts, 1);
				}

				return punts;
			}
		}

		/// <summary>
		/// Punt return yards per return, rounded to one decimal. It returns 0 with no returns.
		/// </summary>
		[Tag("PuntReturnAvg")]
		public Double PuntReturnAverage
		{
			get
			{
				Double punts = 0;
				if (this.PuntReturns > 0)
				{
					punts = Math.Round((Double)this.PuntReturnYards / (Double)this.PuntReturns, 1);
				}

				return punts;
			}
		}

		/// <summary>
		/// Kickoff return yards per return, rounded to one decimal. It returns 0 with no returns.
		/// </summary>
		[Tag("KickReturnAvg")]
		public Double KickoffReturnAverage
		{
			get
			{
				Double kickoff = 0;
				if (this.KickoffReturns > 0)
				{
					kickoff = Math.Round((Double)this.KickoffReturnYards / (Double)this.KickoffReturns, 1);
				}

				return kickoff;
			}
		}

        /// <summary>
        /// Carries per game, rounded to one decimal. It returns 0 when carries or Games is zero.
        /// </summary>
        [Tag("RushingAttPerGame")]
        public Double RushingAttemptsPerGame
        {
            get
            {
                Double v = 0;
                if ((this.RushingAttempts > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.RushingAttempts) / Convert.ToDouble(this.Games);
                }
                return Math.Round(v,1);
            }
        }

        /// <summary>
        /// The guard requires positive rushing yards, so a negative yardage total reports 0 here.
        /// TotalRushingYardsForPerGame reports it as a negative figure.
        /// </summary>
        [Tag("RushingYdsPerGame")]
        public Double RushingYardsPerGame
        {
            get
            {
                Double v = 0;
                if ((this.RushingYards > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.RushingYards) / Convert.ToDouble(this.Games);
                }
                return Math.Round(v,1);
            }
        }


        /// <summary>
        /// Rushing yards per game, unrounded. Only Games is checked, so negative yardage passes
        /// through.
        /// </summary>
        public Double TotalRushingYardsForPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.RushingYards) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }

        /// <summary>
        /// Rushing yards allowed per game, unrounded. It computes the same value as
        /// RushingYardsAgainstPerGame.
        /// </summary>
        public Double TotalRushingYardsAgainstPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.RushingYardsAgainst) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }


        /// <summary>
        /// Passing yards per game, unrounded. Unlike PassingYardsPerGame it does not require any
        /// attempts.
        /// </summary>
        public Double TotalPassingYardsForPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.PassingYards) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }

        /// <summary>
        /// Passing yards allowed per game, unrounded. It computes the same value as
        /// PassingYardsAgainstPerGame.
        /// </summary>
        public Double TotalPassingYardsAgainstPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.PassingYardsAgainst) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }

        /// <summary>
        /// Share of carries that gained a first down, as a percentage rounded to one decimal. For 6
        /// first downs on 20 carries it returns 30.0.
        /// </summary>
        [Tag("RushFDPct")]
        public Double RushFDPct
        {
            get
            {
                Double v = 0;
                if ((this.RushFD > 0) && (this.RushingAttempts > 0))
                {
                    v = Convert.ToDouble(this.RushFD) / Convert.ToDouble(this.RushingAttempts);
                }
	            return Math.Round(v * 100,1);
            }
        }



        /// <summary>
        /// Catches per game, rounded to one decimal. It returns 0 when catches or Games is zero.
        /// </summary>
        [Tag("CatchesPerGame")]
        public Double CatchesPerGame
        {
            get
            {
                Double v = 0;
                if ((this.Catches > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.Catches) / Convert.ToDouble(this.Games);
                }
	            return Math.Round(v,1);
            }
        }

        [Tag("ReceivingYdsPerGame")]
        public Double ReceivingYardsPerGame
        {
            get
            {
                Double v = 0;
                if ((this.ReceivingYards > 0) && (this.Games > 0))
                {
                    v = Convert.ToDouble(this.ReceivingYards) / Convert.ToDouble(this.Games);
                }
	            return Math.Round(v,1);
            }
        }


        /// <summary>
        /// Share of catches that gained a first down, as a percentage rounded to one decimal. For 4
        /// of 6 it returns 66.7.
        /// </summary>
        [Tag("RecFDPct")]
        public Double RecFDPct
        {
            get
            {
                Double v = 0;
                if ((this.RecFD > 0) && (this.Catches > 0))
                {
                    v = Convert.ToDouble(this.RecFD) / Convert.ToDouble(this.Catches);
                }
	            return Math.Round(v * 100,1);
            }
        }


        /// <summary>
        /// One point per extra point made plus three per field goal made. For 3 extra points and 2
        /// field goals: 3 + 6 = 9.
        /// </summary>
        [Tag("KickingPoints")]
        public int KickingPoints
        {
            get
            {
                return this.XPMade + (this.FGMade * 3);				
            }
        }

        /// <summary>
        /// Kicking points plus six for every passing, rushing and receiving touchdown. A passing
        /// touchdown is credited here as well as to the receiver's record. For 0 kicks and 2
        /// passing TD plus 1 rushing TD the result is 18.
        /// </summary>
        [Tag("Points")]
        public int Points
        {
            get
            {
                return this.XPMade + (this.FGMade * 3) + ((this.ReceivingTouchdowns + this.RushingTouchdowns + this.PassingTouchdowns) * 6);				
            }
        }

        [Tag("PointsFor")]
        public int PointsFor
        {
            get { return this.m_PointsFor; }
            set { this.m_PointsFor = value; }
        }

        /// <summary>
        /// Points scored per game, unrounded, and 0 when Games is zero.
        /// </summary>
        public Double PointsForPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.PointsFor) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }


        [Tag("PointsAgainst")]
        public int PointsAgainst
        {
            get { return this.m_PointsAgainst; }
            set { this.m_PointsAgainst = value; }
        }

        /// <summary>
        /// Points allowed per game, unrounded, and 0 when Games is zero.
        /// </summary>
        public Double PointsAgainstPerGame
        {
            get
            {
                if (this.Games != (short)0)
                {
                    return Convert.ToDouble(this.PointsAgainst) / Convert.ToDouble(this.Games);
                }
                return 0;
            }
        }

        [Tag("Rush20")]
        public int Rush20
        {
            get { return this._Rush20; }
            set { this._Rush20 = value; }
        }


        [Tag("Rush40")]
        public int Rush40
        {
            get { return this._Rush40; }
            set { this._Rush40 = value; }
        }

        [Tag("RushFD")]
        public int RushFD
        {
            get { return this._RushFD; }
            set { this._RushFD = value; }
        }


        [Tag("Pass20")]
        public int Pass20
        {
            get { return this._Pass20; }
            set { this._Pass20 = value; }
        }
        [Tag("Pass40")]
        public int Pass40
        {
            get { return this._Pass40; }
            set { this._Pass40 = value; }
        }

        [Tag("PassFD")]
        public int PassFD
        {
            get { return this._PassFD; }
            set { this._PassFD = value; }
        }

        [Tag("Rec20")]
        public int Rec20
        {
            get { return this._Rec20; }
            set { this._Rec20 = value; }
        }
        [Tag("Rec40")]
        public int Rec40
        {
            get { return this._Rec40; }
            set { this._Rec40 = value; }
        }

        [Tag("RecFD")]
        public int RecFD
        {
            get { return this._RecFD; }
            set { this._RecFD = value; }
        }

        /// <summary>
        /// Integer score built from weighted counts. Yardage adds in directly, positive plays add
        /// fixed multiples, and bonuses apply at yardage thresholds. Turnovers, missed kicks and
        /// similar plays subtract, and wins and championships add. Example passer with 320 yards, 2
        /// TD, 1 INT and 1 win: 106 + 50 + 25 − 10 + 25 = 196.
        /// </summary>
        public int PerformanceValue
        {
            get
            {
                int v = 0;
                
                // Passing yards count a third each, cut down to a whole number. 320 yards gives
                // 106, not 107.
                v += (int) (Convert.ToDouble(this.PassingYards) / 3);

                v += this.RushingYards;
                v += this.ReceivingYards;
                // Pancakes score 10 each only when the record has no carries, attempts, catches,
                // punts or kicks. A lineman's blocks count, but an offensive skill player's
                // pancakes add nothing.
                if ((this.RushingAttempts + this.PassingAttempts + this.Catches + this.Punts + this.FGAttempted + this.XPAttempted) == 0)
                {
                    v += (this.Pancakes * 10);
                }
                v += this.Interceptions * 30;
                v += this.Tackles * 5;
                v += this.Sacks * 35;
                v += this.RecoveredFumbles * 15;
                v += this.ForcedFumbles * 5;
                v += this.Safeties * 50;

                v += this.PassingTouchdowns * 25;
                v += this.RushingTouchdowns * 30;
                v += this.ReceivingTouchdowns * 15;
                v += this.DefensiveTouchdowns * 45;
                v += this.BlockedFG * 30;
                v += this.FGMade * 25;
                // The punt average is truncated rather than rounded: 44.8 adds 44.
                v += (int)this.PuntAverage;
                v += this.PuntsInside20 * 5;

                // The two passing bonuses stack. 350 yards adds 25 and 410 yards adds 50. The
                // checks use strictly greater than, so exactly 300 adds nothing.
                if (this.PassingYards > 300)
                {
                    v += 25;
                }
                if (this.PassingYards > 400)
                {
                    v += 25;
                }
                if (this.RushingYards > 100)
                {
                    v += 25;
                }
                if (this.ReceivingYards > 100)
                {
                    v += 25;
                }

                // Interceptions thrown, fumbles lost and sacks allowed cost 10 each. Drops cost 5
                // each and missed tackles cost 1 each.
                v -= this.PassingInterceptions * 10;
                v -= this.FumblesLost * 10;
                v -= this.SacksAllowed * 10;
                v -= this.DroppedPasses * 5;
                v -= this.MissedTackles;
                // Every missed field goal and missed extra point costs 10, worked out as attempted
                // minus made.
                v -= (this.FGAttempted - this.FGMade) * 10;
                v -= (this.XPAttempted - this.XPMade) * 10;

                // A single win adds a flat 25. Two or more wins add 5 per win instead, so 2 wins
                // add 10 and 6 wins add 30.
                if (this.Wins == 1)
                {
                    v += 25;
                }
                if (this.Wins > 1)
                {
                    v += this.Wins * 5;
                }
                // Each championship adds 100.
                if (this.Championships > 0)
                {
                    v += this.Championships * 100;
                }

                return v;
            }
        }

		/// <summary>
		/// Builds a one-line summary with the player's short name. The wording and the stats shown
		/// depend on p.Position, and the result drops the week prefix when ShowWeek is false. This
		/// is the only display method that does not go through SessionState.
		/// </summary>
		public string ShortPerformanceDisplay(Player p, bool ShowWeek, bool UsePlayerLink)
		{
			// A null WeekNumber prints as week 0. The same value is used later to find and strip
			// the "Week N: " prefix.
			int week = this.WeekNumber == null ? 0 : this.WeekNumber.Value;
			string performance;
			// Positions without their own case, such as the defensive ones, fall to the default
			// branch, which lists defensive counts.
			switch (p.Position)
			{
				case Enums.Position.QB:
					performance = string.Format("Week {0}: {1} threw for {2} yards, {3} TD, {4}-{5}", new object[]
					{
						week,
						p.ShortNameWithLink(UsePlayerLink),
						this.PassingYards,
						this.PassingTouchdowns,
						this.PassingCompletions,
						this.PassingAttempts
					});
					break;
				case Enums.Position.RB:
				case Enums.Position.FB:
				{
					// A back is reported with a receiving clause when he has more than 5 catches,
					// more than 50 receiving yards, or any receiving touchdown. Otherwise only the
					// rushing line is shown.
					if (this.Catches > 5 || this.ReceivingYards > 50 || this.ReceivingTouchdowns > 0)
					{
						performance = string.Format("Week {0}: {1} ran for {2} yards, {3} TD, {4} Att.  In addition He caught {5} yards,{6} TD {7} catches.", new object[]
						{
							week,
							p.ShortNameWithLink(UsePlayerLink),
							this.RushingYards,
							this.RushingTouchdowns,
							this.RushingAttempts,
							this.ReceivingYards,
							this.ReceivingTouchdowns,
							this.Catches
						});
					}
					else
					{
						performance = string.Format("Week {0}: {1} ran for {2} yards, {3} TD on {4} carries", new object[]
						{
							week,
							p.ShortNameWithLink(UsePlayerLink),
							this.RushingYards,
							this.RushingTouchdowns,
							this.RushingAttempts
						});
					}
					break;
				}
				case Enums.Position.TE:
				case Enums.Position.WR:
					performance = string.Format("Week {0}: {1} caught for {2} yards, {3} TD,{4} catches.", new object[]
					{
						week,
						p.ShortNameWithLink(UsePlayerLink),
						this.ReceivingYards,
						this.ReceivingTouchdowns,
						this.Catches
					});
					break;
				// Punters are summarised by total punt yards and punts inside the 20, not by
				// average.
				case Enums.Position.P:
					performance = string.Format("Week {0}: {1} punted {2} total yards, {3} inside the 20", week, p.ShortNameWithLink(UsePlayerLink), this.PuntYards, this.PuntsInside20);
					break;
				// Kickers show made-attempted from the summed field goal buckets; for example,
				// "kicked 2-3 FGs".
				case Enums.Position.K:
					performance = string.Format("Week {0}: {1} kicked {2}-{3} FGs", week, p.ShortNameWithLink(UsePlayerLink), this.FGMade, this.FGAttempted);
					break;
				// Guards, tackles and centres are summarised by pancakes alone.
				case Enums.Position.G:
				case Enums.Position.T:
				case Enums.Position.C:
					performance = string.Format("Week {0}: {1} cleared the way for {2} pancakes.", week, p.ShortNameWithLink(UsePlayerLink), this.Pancakes);
					break;
				default:
				{
					// Only non-zero defensive counts are listed, in a fixed order. With no such
					// counts the sentence ends in "had " followed by nothing.
					string interior = string.Empty;
					if (this.Tackles > 0)
					{
						// "and " is added only once something is already listed, so the first
						// entry has no joiner. Each entry except the last kind ends in a space, so
						// 5 tackles and 1 sack gives "5 tackles and 1 sacks ".
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} tackles ", this.Tackles);
					}
					if (this.Sacks > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} sacks ", this.Sacks);
					}
					if (this.Interceptions > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} interceptions ", this.Interceptions);
					}
					if (this.DefensiveTouchdowns > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} defensive touchdowns ", this.DefensiveTouchdowns);
					}
					if (this.BlockedFG > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} blocked FG ", this.BlockedFG);
					}
					if (this.Safeties > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} safeties ", this.Safeties);
					}
					if (this.RecoveredFumbles > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} fumbles recovered", this.RecoveredFumbles);
					}
					// For example, this produces "Week 4: <name> had 5 tackles and 1 sacks " with
					// the trailing space kept.
					performance = string.Format("Week {0}: {1} had {2}", week, p.ShortNameWithLink(UsePlayerLink), interior);
					break;
				}
			}
			// Strips the exact "Week N: " text built from the same week value. For a null week
			// that text is "Week 0: ".
			if (!ShowWeek)
			{
				performance = performance.Replace("Week " + week + ": ", string.Empty);
			}
			return performance;
		}

		/// <summary>
		/// Long-form summary with the player's full name and team abbreviation in parentheses.
		/// After the position branch it rewrites labels and week numbers using the current league,
		/// then wraps the line in HTML bold when the player's team is not CPU-run.
		/// </summary>
		public string PerformanceDisplay(Player p, bool ShowWeek, bool UsePlayerLink)
		{
			int week = this.WeekNumber == null ? 0 : this.WeekNumber.Value;
			string performance;
			switch (p.Position)
			{
				case Enums.Position.QB:
					// Only this method's passer line adds the interception count.
					performance = string.Format("Week {0}: {1}({2}) threw for {3} yards, {4} TD, {5}-{6}, {7} INT", new object[] {week, p.FullNameWithLink(UsePlayerLink), p.TeamAbbreviation, this.PassingYards, this.PassingTouchdowns, this.PassingCompletions, this.PassingAttempts, this.PassingInterceptions});
					break;
				case Enums.Position.RB:
				case Enums.Position.FB:
				{
					if (this.Catches > 5 || this.ReceivingYards > 50 || this.ReceivingTouchdowns > 0)
					{
						// The receiving clause uses "Rec Yds", which the "Yds" replacement below
						// turns into "Rec yards".
						performance = string.Format("Week {0}: {1}({2}) ran for {3} yards, {4} TD, {5} Att. + {6} Rec Yds, {7} Rec TD {8} Rec.", new object[] {week, p.FullNameWithLink(UsePlayerLink), p.TeamAbbreviation, this.RushingYards, this.RushingTouchdowns, this.RushingAttempts, this.ReceivingYards, this.ReceivingTouchdowns, this.Catches});
					}
					else
					{
						performance = string.Format("Week {0}: {1}({2}) ran for {3} yards, {4} TD on {5} carries", new object[] {week, p.FullNameWithLink(UsePlayerLink), p.TeamAbbreviation, this.RushingYards, this.RushingTouchdowns, this.RushingAttempts});
					}
					break;
				}
				case Enums.Position.TE:
				case Enums.Position.WR:
					performance = string.Format("Week {0}: {1}({2}) caught for {3} yards, {4} TD, {5} catches.", new object[] {week, p.FullNameWithLink(UsePlayerLink), p.TeamAbbreviation, this.ReceivingYards, this.ReceivingTouchdowns, this.Catches});
					break;
				case Enums.Position.P:
					performance = string.Format("Week {0}: {1}({2}) punted {3} total yards, {4} inside the 20", new object[] {week, p.FullNameWithLink(UsePlayerLink), p.TeamAbbreviation, this.PuntYards, this.PuntsInside20});
					break;
				case Enums.Position.K:
					performance = string.Format("Week {0}: {1}({2}) kicked {3}-{4} FGs", new object[]
					{
						week,
						p.FullNameWithLink(UsePlayerLink),
						p.TeamAbbreviation,
						this.FGMade,
						this.FGAttempted
					});
					break;
				case Enums.Position.G:
				case Enums.Position.T:
				case Enums.Position.C:
					performance = string.Format("Week {0}: {1}({2}) cleared the way for {3} pancakes.", new object[] {week, p.FullNameWithLink(UsePlayerLink), p.TeamAbbreviation, this.Pancakes});
					break;
				default:
				{
					string interior = string.Empty;
					if (this.Tackles > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} tackles ", this.Tackles);
					}
					if (this.Sacks > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} sacks ", this.Sacks);
					}
					if (this.Interceptions > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} interceptions ", this.Interceptions);
					}
					if (this.DefensiveTouchdowns > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} defensive touchdowns ", this.DefensiveTouchdowns);
					}
					if (this.BlockedFG > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} blocked FG ", this.BlockedFG);
					}
					if (this.Safeties > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} safeties ", this.Safeties);
					}
					if (this.RecoveredFumbles > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} fumbles recovered", this.RecoveredFumbles);
					}
					performance = string.Format("Week {0}: {1}({2}) had {3}", new object[]
					{
						week,
						p.FullNameWithLink(UsePlayerLink),
						p.TeamAbbreviation,
						interior
					});
					break;
				}
			}
			if (!ShowWeek)
			{
				performance = performance.Replace("Week " + week + ": ", string.Empty);
			}
			// The label rewrites run on every line after the week prefix is handled. Each one only
			// changes text that contains its exact source string.
			performance = performance.Replace("Cmp/Att", "Cmp");
			performance = performance.Replace("Rec/Att", "Rec");
			performance = performance.Replace("Rush/Att", "Rush");
			performance = performance.Replace("PancakeBlocks/Att", "Pancakes");
			// Replaces every "Yds" in the finished line. Any name or abbreviation inside the text
			// that contains those letters is changed as well.
			performance = performance.Replace("Yds", "yards");
			// Any "(N)" where N is the league's ProcessWeek() plus one becomes "(next week)", and
			// plus two becomes "(in two weeks)". ProcessWeek is called once for each of the two
			// replacements.
			string week_rank = string.Format("({0})", SessionState.CurrentLeague.ProcessWeek() + 1);
			performance = performance.Replace(week_rank, "(next week)");
			week_rank = string.Format("({0})", SessionState.CurrentLeague.ProcessWeek() + 2);
			performance = performance.Replace(week_rank, "(in two weeks)");
			// A null team skips the bold markup. Only teams not marked CPURun get the HTML <b>
			// wrapper.
			if (p.Team != null && !p.Team.CPURun)
			{
				performance = "<b>" + performance + "</b>";
			}
			return performance;
		}

		/// <summary>
		/// Same build as PerformanceDisplay, with three differences. There is never a bold wrapper.
		/// The passer line reads "threw for ... yards, with ... TD" and leaves out interceptions.
		/// </summary>
		public string InternalPerformanceDisplay(Player p, bool ShowWeek, bool UsePlayerLink)
		{
			int week = this.WeekNumber == null ? 0 : this.WeekNumber.Value;
			string performance;
			switch (p.Position)
			{
				case Enums.Position.QB:
					performance = string.Format("Week {0}: {1}({2}) threw for {3} yards, with {4} TD, {5}-{6}", new object[]
					{
						week,
						p.FullNameWithLink(UsePlayerLink),
						p.TeamAbbreviation,
						this.PassingYards,
						this.PassingTouchdowns,
						this.PassingCompletions,
						this.PassingAttempts
					});
					break;
				case Enums.Position.RB:
				case Enums.Position.FB:
				{
					// Uses the same receiving-clause threshold as the other display methods: more
					// than 5 catches, more than 50 yards, or any receiving touchdown.
					if (this.Catches > 5 || this.ReceivingYards > 50 || this.ReceivingTouchdowns > 0)
					{
						performance = string.Format("Week {0}: {1}({2}) ran for {3} yards, {4} TD, {5} Att. + {6} Rec Yds, {7} Rec TD {8} Rec.", new object[]
						{
							week,
							p.FullNameWithLink(UsePlayerLink),
							p.TeamAbbreviation,
							this.RushingYards,
							this.RushingTouchdowns,
							this.RushingAttempts,
							this.ReceivingYards,
							this.ReceivingTouchdowns,
							this.Catches
						});
					}
					else
					{
						performance = string.Format("Week {0}: {1}({2}) ran for {3} yards, {4} TD on {5} carries", new object[]
						{
							week,
							p.FullNameWithLink(UsePlayerLink),
							p.TeamAbbreviation,
							this.RushingYards,
							this.RushingTouchdowns,
							this.RushingAttempts
						});
					}
					break;
				}
				case Enums.Position.TE:
				case Enums.Position.WR:
					performance = string.Format("Week {0}: {1}({2}) caught for {3} yards, {4} TD, {5} catches.", new object[] {week, p.FullNameWithLink(UsePlayerLink), p.TeamAbbreviation, this.ReceivingYards, this.ReceivingTouchdowns, this.Catches});
					break;
				case Enums.Position.P:
					performance = string.Format("Week {0}: {1}({2}) punted {3} total yards, {4} inside the 20", new object[]
					{
						week,
						p.FullNameWithLink(UsePlayerLink),
						p.TeamAbbreviation,
						this.PuntYards,
						this.PuntsInside20
					});
					break;
				case Enums.Position.K:
					performance = string.Format("Week {0}: {1}({2}) kicked {3}-{4} FGs", new object[]
					{
						week,
						p.FullNameWithLink(UsePlayerLink),
						p.TeamAbbreviation,
						this.FGMade,
						this.FGAttempted
					});
					break;
				case Enums.Position.G:
				case Enums.Position.T:
				case Enums.Position.C:
					performance = string.Format("Week {0}: {1}({2}) cleared the way for {3} pancakes.", new object[] {week, p.FullNameWithLink(UsePlayerLink), p.TeamAbbreviation, this.Pancakes});
					break;
				default:
				{
					string interior = string.Empty;
					if (this.Tackles > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} tackles ", this.Tackles);
					}
					if (this.Sacks > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} sacks ", this.Sacks);
					}
					if (this.Interceptions > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} interceptions ", this.Interceptions);
					}
					if (this.DefensiveTouchdowns > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} defensive touchdowns ", this.DefensiveTouchdowns);
					}
					if (this.BlockedFG > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} blocked FG ", this.BlockedFG);
					}
					if (this.Safeties > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} safeties ", this.Safeties);
					}
					if (this.RecoveredFumbles > 0)
					{
						if (interior.Length > 0)
						{
							interior += "and ";
						}
						interior += string.Format("{0} fumbles recovered", this.RecoveredFumbles);
					}
					performance = string.Format("Week {0}: {1}({2}) had {3}", new object[]
					{
						week,
						p.FullNameWithLink(UsePlayerLink),
						p.TeamAbbreviation,
						interior
					});
					break;
				}
			}
			if (!ShowWeek)
			{
				performance = performance.Replace("Week " + week + ": ", string.Empty);
			}
			performance = performance.Replace("Cmp/Att", "Cmp");
			performance = performance.Replace("Rec/Att", "Rec");
			performance = performance.Replace("Rush/Att", "Rush");
			performance = performance.Replace("PancakeBlocks/Att", "Pancakes");
			performance = performance.Replace("Yds", "yards");
			string week_rank = string.Format("({0})", SessionState.CurrentLeague.ProcessWeek() + 1);
			performance = performance.Replace(week_rank, "(next week)");
			week_rank = string.Format("({0})", SessionState.CurrentLeague.ProcessWeek() + 2);
			performance = performance.Replace(week_rank, "(in two weeks)");
			return performance;
		}

		/// <summary>
		/// Bare stat fragment with no name, team or week text, followed by the same label and week
		/// rewrites. When the player's team is not CPU-run it is wrapped in [b]...[/b] bracket
		/// markup rather than HTML.
		/// </summary>
		public string MessagePerformanceDisplay(Player p, bool ShowWeek, bool UsePlayerLink)
		{
			int week = this.WeekNumber == null ? 0 : this.WeekNumber.Value;
			string performance;
			switch (p.Position)
			{
				case Enums.Position.QB:
					// A passer is reduced to yards, touchdowns and completions-attempts; for
					// example, "285 yards, 2 TD, 22-31".
					performance = string.Format("{0} yards, {1} TD, {2}-{3}", new object[] {this.PassingYards, this.PassingTouchdowns, this.PassingCompletions, this.PassingAttempts});
					break;
				case Enums.Position.RB:
				case Enums.Position.FB:
				{
					if (this.Catches > 5 || this.ReceivingYards > 50 || this.ReceivingTouchdowns > 0)
					{
						performance = string.Format("{0} yards, {1} TD, {2} Att.  In addition He caught {3} yards,{4} TD {5} catches.", new object[]
						{
							this.RushingYards,
							this.RushingTouchdowns,
							this.RushingAttempts,
							this.ReceivingYards,
							this.ReceivingTouchdowns,
							this.Catches
						});
					}
					else
					{
						performance = string.Format("{0} yards, {1} TD on {2} carries", this.RushingYards, this.RushingTouchdowns, this.RushingAttempts);
					}
					break;
				}
				case Enums.Position.TE:
				case Enums.Position.WR:
					performance = string.Format("{0} yards, {1} TD, {2} catches.", this.ReceivingYards, this.ReceivingTouchdowns, this.Catches);
					break;
				case Enums.Position.P:
					performance = string.Format("{0} yards, {1} inside the 20", this.PuntYards, this.PuntsInside20);
					break;
				case Enums.Position.K:
					performance = string.Format("{0}-{1} FGs", this.FGMade, this.FGAttempted);
					break;
				case Enums.Position.G:
				case Enums.Position.T:
				case Enums.Position.C:
					performance = string.Format("{0} pancakes", this.Pancakes);
					break;
				default:
				{
					// Defensive entries are joined with " - " instead of "and ". Because most
					// entries end in a space, 5 tackles and 1 sack gives "5 tackles  - 1 sacks "
					// with a double space.
					string interior = string.Empty;
					if (this.Tackles > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} tackles ", this.Tackles);
					}
					if (this.Sacks > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} sacks ", this.Sacks);
					}
					if (this.Interceptions > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} interceptions ", this.Interceptions);
					}
					if (this.DefensiveTouchdowns > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} defensive touchdowns ", this.DefensiveTouchdowns);
					}
					if (this.BlockedFG > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} blocked FG ", this.BlockedFG);
					}
					if (this.Safeties > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} safeties ", this.Safeties);
					}
					if (this.RecoveredFumbles > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} fumbles recovered", this.RecoveredFumbles);
					}
					performance = string.Format("{0}", interior);
					break;
				}
			}
			if (!ShowWeek)
			{
				performance = performance.Replace("Week " + week + ": ", string.Empty);
			}
			performance = performance.Replace("Cmp/Att", "Cmp");
			performance = performance.Replace("Rec/Att", "Rec");
			performance = performance.Replace("Rush/Att", "Rush");
			performance = performance.Replace("PancakeBlocks/Att", "Pancakes");
			performance = performance.Replace("Yds", "yards");
			string week_rank = string.Format("({0})", SessionState.CurrentLeague.ProcessWeek() + 1);
			performance = performance.Replace(week_rank, "(next week)");
			week_rank = string.Format("({0})", SessionState.CurrentLeague.ProcessWeek() + 2);
			performance = performance.Replace(week_rank, "(in two weeks)");
            // Bracket bold markup is used here. A null team leaves the text plain.
            if (p.Team != null && !p.Team.CPURun)
            {
                performance = "[b]" + performance + "[/b]";
            }

			return performance;
		}

		/// <summary>
		/// Same fragment as MessagePerformanceDisplay, with the same label and week rewrites, but
		/// it never adds bold markup.
		/// </summary>
		public string NewsMessagePerformanceDisplay(Player p, bool ShowWeek, bool UsePlayerLink)
		{
			int week = this.WeekNumber == null ? 0 : this.WeekNumber.Value;
			string performance;
			switch (p.Position)
			{
				case Enums.Position.QB:
					performance = string.Format("{0} yards, {1} TD, {2}-{3}", new object[]
					{
						this.PassingYards, 
						this.PassingTouchdowns, 
						this.PassingCompletions, 
						this.PassingAttempts
					});
					break;
				case Enums.Position.RB:
				case Enums.Position.FB:
				{
					// A back gets the longer rushing-plus-receiving fragment on the same
					// thresholds as the other methods. Otherwise the shorter "on N carries" form
					// is used.
					if (this.Catches > 5 || this.ReceivingYards > 50 || this.ReceivingTouchdowns > 0)
					{
						performance = string.Format("{0} yards, {1} TD, {2} Att.  In addition He caught {3} yards,{4} TD {5} catches.", new object[]
						{
							this.RushingYards,
							this.RushingTouchdowns,
							this.RushingAttempts,
							this.ReceivingYards,
							this.ReceivingTouchdowns,
							this.Catches
						});
					}
					else
					{
						performance = string.Format("{0} yards, {1} TD on {2} carries", this.RushingYards, this.RushingTouchdowns, this.RushingAttempts);
					}
					break;
				}
				case Enums.Position.TE:
				case Enums.Position.WR:
					performance = string.Format("{0} yards, {1} TD, {2} catches.", this.ReceivingYards, this.ReceivingTouchdowns, this.Catches);
					break;
				case Enums.Position.P:
					performance = string.Format("{0} yards, {1} inside the 20", this.PuntYards, this.PuntsInside20);
					break;
				case Enums.Position.K:
					performance = string.Format("{0}-{1} FGs", this.FGMade, this.FGAttempted);
					break;
				case Enums.Position.G:
				case Enums.Position.T:
				case Enums.Position.C:
					performance = string.Format("{0} pancakes", this.Pancakes);
					break;
				default:
				{
					// Non-zero defensive counts are listed in the fixed order tackles, sacks,
					// interceptions, defensive touchdowns, blocked field goals, safeties and
					// recovered fumbles, separated by " - ".
					string interior = string.Empty;
					if (this.Tackles > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} tackles ", this.Tackles);
					}
					if (this.Sacks > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} sacks ", this.Sacks);
					}
					if (this.Interceptions > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} interceptions ", this.Interceptions);
					}
					if (this.DefensiveTouchdowns > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} defensive touchdowns ", this.DefensiveTouchdowns);
					}
					if (this.BlockedFG > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} blocked FG ", this.BlockedFG);
					}
					if (this.Safeties > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} safeties ", this.Safeties);
					}
					if (this.RecoveredFumbles > 0)
					{
						if (interior.Length > 0)
						{
							interior += " - ";
						}
						interior += string.Format("{0} fumbles recovered", this.RecoveredFumbles);
					}
					performance = string.Format("{0}", interior);
					break;
				}
			}
			if (!ShowWeek)
			{
				performance = performance.Replace("Week " + week + ": ", string.Empty);
			}
			performance = performance.Replace("Cmp/Att", "Cmp");
			performance = performance.Replace("Rec/Att", "Rec");
			performance = performance.Replace("Rush/Att", "Rush");
			performance = performance.Replace("PancakeBlocks/Att", "Pancakes");
			performance = performance.Replace("Yds", "yards");
			string week_rank = string.Format("({0})", SessionState.CurrentLeague.ProcessWeek() + 1);
			performance = performance.Replace(week_rank, "(next week)");
			week_rank = string.Format("({0})", SessionState.CurrentLeague.ProcessWeek() + 2);
			performance = performance.Replace(week_rank, "(in two weeks)");
			return performance;
		}
	}

    #endregion
}
