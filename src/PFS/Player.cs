using System;
using System.Linq;

namespace PFS
{
	/// <summary>
	/// The class is serialized by protobuf-net through the numbered ProtoMember fields further down
	/// and is also marked [Serializable]. The TypeDescriptionProvider attribute makes
	/// TypeDescriptor obtain this type's property descriptors from BindingNameProvider, which
	/// affects data binding of Player objects.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[System.Serializable]
	[System.ComponentModel.TypeDescriptionProvider(typeof(BindingNameProvider))]
    public class Player
    {
        #region constructors
        /// <summary>
        /// Performs no setup at all. Unlike the other two constructors it reads nothing from
        /// SessionState and takes no new player id. The list fields keep their field initializers,
        /// while Attributes, Records, Streaks and GameStats stay null until something assigns them.
        /// </summary>
        public Player()
        {
        }

        /// <summary>
        /// Builds a fully random player of the given type for the given season. The three
        /// SessionState name lists must be filled before CreatePlayer indexes into them, so each
        /// list is loaded here first when it is empty.
        /// </summary>
        public Player(string type, int season)
        {
            // Each list is filled by its paired GameDataUtilities loader only when the list is
            // empty, so later constructions do not reload it. CreatePlayer then draws first names
            // from CoachNames, last names from PlayerNames and colleges from SchoolNames, and an
            // empty list at that point would make its index calls fail.
            if (SessionState.PlayerNames.Count == 0)
            {
                GameDataUtilities.LoadCollegeList();
            }
            if (SessionState.CoachNames.Count == 0)
            {
                GameDataUtilities.LoadNicknameList();
            }
            if (SessionState.SchoolNames.Count == 0)
            {
                GameDataUtilities.LoadTeamNameList();
            }
            // blank=false: CreatePlayer assigns the id and rolls name, college, position, flags,
            // number, size, age and attributes. It has to run before the Records and Streaks
            // objects below are built, because they take the PlayerID and Position it produces.
            this.CreatePlayer(season, type, false);
            // Runs after CreatePlayer, so the age-dependent preference bands in SetPersonality see
            // the Age that InitPlayer generated rather than the default 0.
            if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
            {
                this.SetPersonality();
            }
            
            // Records is created only now, so when CreatePlayer assigned Position the setter found
            // Records still null and skipped its PopulateRecords calls; the Records constructor
            // receives the final position instead.
            this.Records = new Records(this.PlayerID, this.Position);
            this.RegularSeasonStreaks = new Streaks(this.PlayerID, this.Position);
            this.GameListHome = new System.Collections.Generic.List<int>();
            this.GameListAway = new System.Collections.Generic.List<int>();
            this.Actions = new System.Collections.Generic.List<PFS.Action>();
            // CreatePlayer has just replaced AttributeProgression with an empty list, so this
            // lookup finds nothing and a clone of the starting attributes becomes the first
            // progression snapshot. TrainingCampGains later compares snapshots by their Sequence
            // value.
            if (this.AttributeProgression.FirstOrDefault(thePlayerAttributes => thePlayerAttributes.Sequence == SessionState.CurrentLeague.GetCurrentSeason()) == null)
            {
                this.AttributeProgression.Add(this.Attributes.Clone());
            }
        }

        /// <summary>
        /// Builds a player from explicit values. CreatePlayer runs in blank mode, so only the id,
        /// empty stats containers and status defaults are created, and every visible field is then
        /// copied from the arguments. Team may be a team name or a numeric team id, and zero height
        /// or weight means the value is rolled instead.
        /// </summary>
        public Player(string type, int season, string Team, int number, string firstName, string lastName, PFS.Enums.Position Pos, int age, int weight, int height, int Exp, string college, int Str, int Agi, int Arm, int Spe, int Han, int Acc, int RunBlo, int PassBlo, int Intelligence, int Tck, int End, int KickDis, int KickAcc, int PuntDis, int PuntAcc, Enums.PlayerFlags PlayerFlags = Enums.PlayerFlags.None)
        {
            // Same list loading as the generated-player constructor; blank mode does not draw from
            // these lists, but they are still filled when empty.
            if (SessionState.PlayerNames.Count == 0)
            {
                GameDataUtilities.LoadCollegeList();
            }
            if (SessionState.CoachNames.Count == 0)
            {
                GameDataUtilities.LoadNicknameList();
            }
            if (SessionState.SchoolNames.Count == 0)
            {
                GameDataUtilities.LoadTeamNameList();
            }

            // Flags are stored before CreatePlayer runs. Blank mode returns before the
            // running-quarterback roll, so the caller's flags are kept exactly as given and are
            // never added to here.
            this.PlayerFlags = PlayerFlags;
            // blank=true: no name, position, size or attribute rolls happen; Attributes is a new
            // empty PlayerAttributes that the assignments below fill field by field.
            this.CreatePlayer(season, type, true);
            if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
            {
                this.SetPersonality();
            }

            // A number of 0 is not kept as such: the Number getter treats 0 as unassigned and
            // picks one from the range for the player's Position on its first read.
            this.Number = number;
            this.FirstName = firstName;
            this.LastName = lastName;
            // This is the first Position assignment in blank mode, so the setter stores Pos as
            // OriginalPosition as well. Records does not exist yet, so no record lists are
            // repopulated here.
            this.Position = Pos;
            this.Experience = Exp;
            this.Age = age;
            this.College = college;
            // Resolves Team in three steps: team id by name, then the team object by name, then,
            // if Team parses as an integer, a lookup by that id. Example: "12" with no name match
            // parses to 12 and stays 12 only when GetTeamById(12) finds a team, otherwise it
            // becomes 0. A non-numeric name that matches nothing also ends at 0 because TryParse
            // writes 0 when it fails, leaving the player without a team.
            int teamid = SessionState.CurrentLeague.FindTeamIdByName(Team);
            if (teamid == 0)
            {
                if (SessionState.CurrentLeague.FindTeamByName(Team) != null)
                {
                    teamid = SessionState.CurrentLeague.FindTeamByName(Team).TeamID;
                }
                else if (int.TryParse(Team, out teamid))
                {
                    if (SessionState.CurrentLeague.GetTeamById(int.Parse(Team)) != null)
                    {
                        teamid = SessionState.CurrentLeague.GetTeamById(int.Parse(Team)).TeamID;
                    }
                    else
                    {
                        teamid = 0;
                    }
                }
            }

            this.TeamID = teamid;
            // Zero height or weight means the value was not supplied: height is drawn with
            // NextGaussianInt between 70 and 78 (inches, as HeightDisplay reads it) and weight
            // between 180 and 250, with the same bounds for every position.
            this.Height = height == 0 ? GameDataUtilities.NextGaussianInt(70, 78) : height;
            this.Weight = weight == 0 ? GameDataUtilities.NextGaussianInt(180, 250) : weight;
            // Attribute arguments are copied as given; unlike InitPlayer there is no clamping to
            // 1..100 here.
            this.Attributes.Strength = Str;
            this.Attributes.Agility = Agi;
            this.Attributes.Arm = Arm;
            this.Attributes.Speed = Spe;
            this.Attributes.Hands = Han;
            this.Attributes.Intelligence = Intelligence;
            this.Attributes.Accuracy = Acc;
            this.Attributes.RunBlocking = RunBlo;
            this.Attributes.PassBlocking = PassBlo;
            this.Attributes.Tackling = Tck;
            this.Attributes.Endurance = End;
            // Kickers keep the kick arguments; every other position, punters included, stores the
            // punt arguments in the same KickDistance and KickAccuracy slots, which the
            // PuntDistance and PuntAccuracy properties also read back.
            if (Pos == PFS.Enums.Position.K)
            {
                this.Attributes.KickDistance = KickDis;
                this.Attributes.KickAccuracy = KickAcc;
            }
            else
            {
                this.Attributes.KickDistance = PuntDis;
                this.Attributes.KickAccuracy = PuntAcc;
            }
            // Potential is not an argument. It is rolled between 25 and 100, and free agents
            // re-roll it from an age band: under 24 gives 50-100, under 32 gives 25-100, under 36
            // gives 25-75, and older gives 5-50.
            this.Attributes.Potential = GameDataUtilities.NextIntBetween(25, 100);
            // The comparison succeeds only when the upper-cased type equals the constant exactly,
            // so any other spelling of the type keeps the first potential roll.
            if (type.ToUpper() == Constant.PlayerTypes.FreeAgent)
            {
                if (Age < 24)
                {
                    this.Attributes.Potential = GameDataUtilities.NextIntBetween(50, 100);
                }
                else if (Age < 32)
                {
                    this.Attributes.Potential = GameDataUtilities.NextIntBetween(25, 100);
                }
                else if (Age < 36)
                {
                    this.Attributes.Potential = GameDataUtilities.NextIntBetween(25, 75);
                }
                else
                {
                    this.Attributes.Potential = GameDataUtilities.NextIntBetween(5, 50);
                }
            }

            // Records and Streaks are built only after PlayerID and Position are final, so they
            // start with this player's id and listed position.
            this.Records = new Records(this.PlayerID, this.Position);
            this.RegularSeasonStreaks = new Streaks(this.PlayerID, this.Position);
            this.GameListHome = new System.Collections.Generic.List<int>();
            this.GameListAway = new System.Collections.Generic.List<int>();
            this.Actions = new System.Collections.Generic.List<PFS.Action>();
            // Same first progression snapshot as in the generated-player constructor: the list was
            // just reset by CreatePlayer, so the attributes copied in above are cloned as the
            // starting entry.
            if (this.AttributeProgression.FirstOrDefault(thePlayerAttributes => thePlayerAttributes.Sequence == SessionState.CurrentLeague.GetCurrentSeason()) == null)
            {
                this.AttributeProgression.Add(this.Attributes.Clone());
            }
        }
        #endregion

        #region static
        /// <summary>
        /// Process-wide setting read by PlayerValue to weight a player for a target slot; null
        /// means no slot bonus. PlayerRating overwrites it with its own player's position on every
        /// read, and PlayerTradeValue and DraftPlayerValue set it to null first, so its value at
        /// any moment depends on whichever of those ran last.
        /// </summary>
        public static PFS.Enums.Position? EvaluationPosition
        {
            get
            {
                return evaluationPosition;
            }

            set
            {
                evaluationPosition = value;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Prepares the containers for a new season. If a regular-season entry for Season already
        /// exists the method returns at once, so calling it twice creates no duplicate entries and
        /// does not reset the shared caches again.
        /// </summary>
        public void InitializeNewSeason(int Season, int teamID)
        {
            if (this.StatsCollection.Any(theStats => theStats.Season == Season))
            {
                return;
            }

            // Both new entries carry teamID, so the season tables, GetCareerStats and LastTeamID
            // can later tell which team the season belonged to.
            PlayerStats seasonStat = new PlayerStats(Season, null, this.PlayerID) {Team = teamID};
			PlayerStats playoffStat = new PlayerStats(Season, null, this.PlayerID) {Team = teamID};

            // Games is replaced rather than cleared, so the previous season's per-game list is
            // detached from this player while any other holder of the old list keeps its contents.
            this.Games = new System.Collections.Generic.List<PlayerStats>();

			this.StatsCollection.Add(seasonStat);
			this.PlayoffStatsCollection.Add(playoffStat);
            // These shared dictionaries hold the cached per-position maximum and minimum
            // PlayerValue used by RelativePlayerRating. Replacing them forces the next relative
            // rating to recompute its range from the current players; each player that starts a
            // new season resets them again.
            SessionState.SalaryByRank = new System.Collections.Generic.Dictionary<short, double>();
            SessionState.BonusByRank = new System.Collections.Generic.Dictionary<short, double>();
        }

        /// <summary>
        /// Drops per-game data for a retiring player. GameStats is null afterward, so CurrentSpeed,
        /// SetGameStats and Block, which all read GameStats, must not be called on this player
        /// again unless a new entry is assigned.
        /// </summary>
        public void ClearPlayerForRetirement()
        {
            this.Games.Clear();
            this.GameStats = null;
        }

        /// <summary>
        /// A player with zero career games always returns false. Otherwise any award, any league or
        /// team record held by this PlayerID, or HallOfFameEligible returns true, in that order.
        /// CareerStats is rebuilt from every season entry on each access, so this method sums the
        /// collection more than once.
        /// </summary>
        public bool RetirementEligible()
        {
            if (this.CareerStats.Games == 0)
            {
                return false;
            }

            PlayerStats careerstats = this.CareerStats;
            // Any positive award count is enough: for example one Pro Bowl selection and nothing
            // else gives a sum of 1 and returns true.
            if (((((careerstats.RookieOfYear + careerstats.MVP) + careerstats.PlayoffMVP) + careerstats.ProBowl) + careerstats.PlayerOfWeek) + careerstats.PlayerOfYear > 0)
            {
                return true;
            }

            // Scans every league record for this PlayerID, then the records of every team,
            // returning on the first match found.
            if (SessionState.CurrentLeague.GetRecords().AllRecords.Any(theRecord => theRecord.PlayerID == this.PlayerID))
            {
                return true;
            }

            if (
                SessionState.CurrentLeague.GetTeams().SelectMany(theTeam => theTeam.Records.AllRecords).Any(
                    theRecord => theRecord.PlayerID == this.PlayerID))
            {
                return true;
            }

            return this.HallOfFameEligible;
        }

        /// <summary>
        /// Resets this object to a new identity: the next league player id, empty Attributes, a
        /// GameStats entry, one regular-season and one playoff entry for season, and fresh lists.
        /// With blank=true it stops after the status defaults; otherwise it rolls name, college,
        /// position, the running-quarterback flag and jersey number, then InitPlayer rolls age,
        /// size and attributes.
        /// </summary>
        public void CreatePlayer(int season, string type, bool blank)
        {
            // Each call consumes a new id from the league, so calling CreatePlayer on an existing
            // player gives it a different identity and detaches it from stats stored under the old
            // id.
            this.PlayerID = SessionState.CurrentLeague.NextPlayerId();
            this.Attributes = new PlayerAttributes();
            this.GameStats = new PlayerStats(season, null, this.PlayerID);
			PlayerStats seasonStats = new PlayerStats(season, null, this.PlayerID);
			PlayerStats playoffStats = new PlayerStats(season, null, this.PlayerID);

            this.StatsCollection = new System.Collections.Generic.List<PlayerStats>();
            this.PlayoffStatsCollection = new System.Collections.Generic.List<PlayerStats>();
            this.Games = new System.Collections.Generic.List<PlayerStats>();
            this.AttributeProgression = new System.Collections.Generic.List<PlayerAttributes>();

			this.StatsCollection.Add(seasonStats);
			this.PlayoffStatsCollection.Add(playoffStats);
            this.GameListHome = new System.Collections.Generic.List<int>();
            this.GameListAway = new System.Collections.Generic.List<int>();
            // Personality is only allocated when the league has personalities enabled;
            // SetPersonality creates one itself if it is later called while this is still null.
            if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
            {
                this.Personality = new Personality();
            }

            // Every new player starts fully rested at Energy 100, with no injury, an empty encoded
            // injury description and not on the field.
            this.Energy = 100;
            this.InjuryDesc = string.Empty;
            this.InjurySeverity = 0;
            this.InGame = false;

            // Blank mode stops here: name, college, TeamID, position, number and attributes are
            // left for the caller to assign.
            if (blank)
            {
                return;
            }

            // These draws index into the name lists, so the lists must be non-empty; the
            // constructors load them beforehand.
            this.FirstName = SessionState.CoachNames[GameDataUtilities.NextIntBetween(0, SessionState.CoachNames.Count - 1)];
            this.LastName = SessionState.PlayerNames[GameDataUtilities.NextIntBetween(0, SessionState.PlayerNames.Count - 1)];
            // The SchoolNames check repeats here, so direct calls to this public method also get a
            // filled school list before it is indexed.
            if (SessionState.SchoolNames.Count == 0)
            {
                GameDataUtilities.LoadTeamNameList();
            }

            this.College = SessionState.SchoolNames[GameDataUtilities.NextIntBetween(0, SessionState.SchoolNames.Count - 1)];
            // A generated player starts without a team; TeamID 0 is what the team-name properties
            // display as "Free Agent", and the setter also takes the player off the trade block.
            this.TeamID = 0;
            // availablePositions is static and is built only once per process, or again after
            // being emptied. Each position gets TargetPositionCount + 1 entries because the loop
            // runs from 0 to j inclusive, and K and P get one more: a target of 3 gives 4 QB
            // entries and 5 K entries. A uniform pick from this list favors positions with larger
            // targets, and picks never remove entries.
            if (availablePositions == null || availablePositions.Count == 0)
            {
                availablePositions = new System.Collections.Generic.List<PFS.Enums.Position>();
                foreach (PFS.Enums.Position thePosition in GameDataUtilities.AllPositions)
                {
                    int i = 0;
                    int j = Draft.TargetPositionCount(thePosition);
                    if (thePosition == PFS.Enums.Position.K)
                    {
                        j++;
                    }

                    if (thePosition == PFS.Enums.Position.P)
                    {
                        j++;
                    }

                    for (i = 0; i <= j; i++) // Create an appropriate number of players at each position based on how many teams can have that player.
                    {
                        availablePositions.Add(thePosition);
                    }
                }
            }

            // NextIntBetween(1, Count) - 1 turns the draw into a zero-based index into the
            // weighted position list.
            PFS.Enums.Position ChosenPosition = availablePositions[GameDataUtilities.NextIntBetween(1, availablePositions.Count) - 1];
            this.Position = ChosenPosition;
            // Roughly 14% of generated quarterbacks (a 1-100 roll under 15) are flagged RunningQB;
            // InitPlayer then sets a speed floor, and CurrentSpeed gives them a separate
            // multiplier when they carry on a rush.
            if (ChosenPosition == PFS.Enums.Position.QB && GameDataUtilities.NextIntBetween(1, 100) < 15)
            {
                this.PlayerFlags |= Enums.PlayerFlags.RunningQB;
            }

            // Position must already be set, because the jersey range is chosen from it.
            this.Number = this.AssignJerseyNumber();
            // InitPlayer reads Position and PlayerFlags for the base ratings and size bands, so it
            // runs last.
            this.InitPlayer(type);
            return;
        }

        /// <summary>
        /// Picks a random number from the range for the current Position: 1-19 for QB, K and P,
        /// 20-49 for backs and defensive backs, 50-59 for C and LB, 60-79 for linemen, 80-89 for TE
        /// and WR. A position outside these cases returns 0, which the Number getter treats as
        /// unassigned and tries again on every read.
        /// </summary>
        public int AssignJerseyNumber()
        {
            int JerseyNumber = 0;

            // Make sure the player numbers somewhat resemble the position they play.
            switch (Position)
            {
                // 1 - 19
                case Enums.Position.QB:
                case Enums.Position.K:
                case Enums.Position.P:
                    JerseyNumber = GameDataUtilities.NextIntBetween(1, 19);
                    break;
                case Enums.Position.RB:
                case Enums.Position.FB:
                case Enums.Position.CB:
                case Enums.Position.FS:
                case Enums.Position.SS:
                    JerseyNumber = GameDataUtilities.NextIntBetween(20, 49);
                    break;
                case Enums.Position.C:
                case Enums.Position.LB:
                    JerseyNumber = GameDataUtilities.NextIntBetween(50, 59);
                    break;
                case Enums.Position.G:
                case Enums.Position.T:
                case Enums.Position.DT:
                case Enums.Position.DE:
                    JerseyNumber = GameDataUtilities.NextIntBetween(60, 79);
                    break;
                case Enums.Position.TE:
                case Enums.Position.WR:
                    JerseyNumber = GameDataUtilities.NextIntBetween(80, 89);
                    break;
            }
            return JerseyNumber;
        }

        /// <summary>
        /// Sets age, experience, potential, size and attributes of a new player based on the player type.
        /// </summary>
        private void InitPlayer(string type)
        {
            // offset and maxOffset set the window around each base rating: an attribute is drawn
            // between base+offset and base+maxOffset and then clamped to 1..100. With a base of 70
            // the windows are 40-75 for free agents, 30-70 for college players and 25-60 for
            // high-school and generated players. An unrecognised type leaves both at 0, so
            // attributes equal their base ratings and Age keeps its current value.
            int offset = 0;
            int maxOffset = 0;

            // Set FA players to have an early age and a worse overall rating.
            if (type.ToUpper() == Constant.PlayerTypes.FreeAgent)
            {
                // Two separate rolls decide the age: above 98 (about 2% of draws) gives 34-40;
                // otherwise a fresh roll above 95 gives 28-34; otherwise the age is 24-28.
                if (GameDataUtilities.NextIntBetween(1, 100) > 98)
                {
                    this.Age = GameDataUtilities.NextIntBetween(34, 40);
                }
                else if (GameDataUtilities.NextIntBetween(1, 100) > 95)
                {
                    this.Age = GameDataUtilities.NextIntBetween(28, 34);
                }
                else
                {
                    this.Age = GameDataUtilities.NextIntBetween(24, 28);
                }

                // Experience is the age minus a 21-24 roll: Age 26 with a roll of 23 gives 3, and
                // Age 24 with a roll of 24 gives 0.
                this.Experience = this.Age - GameDataUtilities.NextIntBetween(21, 24);
                offset = -30;
                maxOffset = 5;
                // Free-agent potential comes from the same age bands that the explicit-values
                // constructor uses for its free agents.
                if (Age < 24)
                {
                    this.Attributes.Potential = GameDataUtilities.NextIntBetween(50, 100);
                }
                else if (Age < 32)
                {
                    this.Attributes.Potential = GameDataUtilities.NextIntBetween(25, 100);
                }
                else if (Age < 36)
                {
                    this.Attributes.Potential = GameDataUtilities.NextIntBetween(25, 75);
                }
                else
                {
                    this.Attributes.Potential = GameDataUtilities.NextIntBetween(5, 50);
                }
            }
            // College guys are younger.
            else if (type.ToUpper() == Constant.PlayerTypes.College)
            {
                // College prospects are 20-24 with no experience, get attributes from 40 below to
                // exactly their base, and potential 25-100.
                this.Age = GameDataUtilities.NextIntBetween(20, 24);
                this.Experience = 0;
                offset = -40;
                maxOffset = 0;
                this.Attributes.Potential = GameDataUtilities.NextIntBetween(25, 100);
            }
            else if (type.ToUpper() == Constant.PlayerTypes.Highschool)
            {
                // High-school players share the college age range and zero experience but get a
                // lower window, base-45 to base-10, and potential of at most 50.
                this.Age = GameDataUtilities.NextIntBetween(20, 24);
                this.Experience = 0;
                offset = -45;
                maxOffset = -10;
                this.Attributes.Potential = GameDataUtilities.NextIntBetween(25, 50);

            }
            else if (type.ToUpper() == Constant.PlayerTypes.Generated)
            {
                // Generated players may be up to 32 years old yet still get zero experience, with
                // the same attribute window and potential band as high-school players.
                this.Age = GameDataUtilities.NextIntBetween(20, 32);
                this.Experience = 0;
                offset = -45;
                maxOffset = -10;
                this.Attributes.Potential = GameDataUtilities.NextIntBetween(25, 50);

            }
            // Base ratings depend on both Position and PlayerFlags, so the flags can change the
            // base profile before the random window and the running-quarterback speed floor are
            // applied.
            int str = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Strength, this.PlayerFlags);
            int agi = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Agility, this.PlayerFlags);
            int arm = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Arm, this.PlayerFlags);
            int spe = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Speed, this.PlayerFlags);
            int han = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Hands, this.PlayerFlags);
            int inte = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Intelligence, this.PlayerFlags);
            int acc = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Accuracy, this.PlayerFlags);
            int pass = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.PassBlocking, this.PlayerFlags);
            int run = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.RunBlocking, this.PlayerFlags);
            int tack = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Tackling, this.PlayerFlags);
            int kdis = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.KickDistance, this.PlayerFlags);
            int kacc = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.KickAccuracy, this.PlayerFlags);
            int end = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Endurance, this.PlayerFlags);
            // Height is drawn with NextGaussianInt between per-position bounds, and weight then
            // comes from the heavier or lighter band depending on a height cutoff. Example: a QB
            // of 75 is above 73 and gets 225-260, while one of 72 gets 180-225.
            switch (this.Position)
            {
                case PFS.Enums.Position.QB:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 79);
                    this.Weight = this.Height > 73 ? GameDataUtilities.NextIntBetween(225, 260) : GameDataUtilities.NextIntBetween(180, 225);
                    break;
                case PFS.Enums.Position.RB:
                    this.Height = GameDataUtilities.NextGaussianInt(66, 76);
                    this.Weight = this.Height > 72 ? GameDataUtilities.NextIntBetween(225, 260) : GameDataUtilities.NextIntBetween(175, 225);
                    break;
                case PFS.Enums.Position.FB:
                    this.Height = GameDataUtilities.NextGaussianInt(68, 74);
                    this.Weight = this.Height > 72 ? GameDataUtilities.NextIntBetween(225, 260) : GameDataUtilities.NextIntBetween(190, 225);
                    break;
                case PFS.Enums.Position.WR:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 78);
                    this.Weight = this.Height > 73 ? GameDataUtilities.NextIntBetween(200, 235) : GameDataUtilities.NextIntBetween(175, 210);
                    break;
                case PFS.Enums.Position.TE:
                    this.Height = GameDataUtilities.NextGaussianInt(72, 82);
                    this.Weight = this.Height > 73 ? GameDataUtilities.NextIntBetween(225, 260) : GameDataUtilities.NextIntBetween(190, 225);
                    break;
                // The three interior offensive line positions share one size profile: above 76
                // they draw 290-350, otherwise 270-330.
                case PFS.Enums.Position.G:
                case PFS.Enums.Position.T:
                case PFS.Enums.Position.C:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 80);
                    this.Weight = this.Height > 76 ? GameDataUtilities.NextIntBetween(290, 350) : GameDataUtilities.NextIntBetween(270, 330);
                    break;
                case PFS.Enums.Position.DT:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 80);
                    this.Weight = this.Height > 76 ? GameDataUtilities.NextIntBetween(290, 340) : GameDataUtilities.NextIntBetween(270, 320);
                    break;
                case PFS.Enums.Position.DE:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 80);
                    this.Weight = this.Height > 75 ? GameDataUtilities.NextIntBetween(280, 325) : GameDataUtilities.NextIntBetween(250, 300);
                    break;
                case PFS.Enums.Position.LB:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 78);
                    this.Weight = this.Height > 73 ? GameDataUtilities.NextIntBetween(220, 280) : GameDataUtilities.NextIntBetween(190, 250);
                    break;
                case PFS.Enums.Position.CB:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 78);
                    this.Weight = this.Height > 73 ? GameDataUtilities.NextIntBetween(200, 230) : GameDataUtilities.NextIntBetween(175, 220);
                    break;
                case PFS.Enums.Position.FS:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 76);
                    this.Weight = this.Height > 73 ? GameDataUtilities.NextIntBetween(200, 230) : GameDataUtilities.NextIntBetween(175, 220);
                    break;
                case PFS.Enums.Position.SS:
                    this.Height = GameDataUtilities.NextGaussianInt(70, 76);
                    this.Weight = this.Height > 73 ? GameDataUtilities.NextIntBetween(200, 230) : GameDataUtilities.NextIntBetween(185, 220);
                    break;
                // Kickers and punters share one size profile.
                case PFS.Enums.Position.K:
                    this.Height = GameDataUtilities.NextGaussianInt(66, 76);
                    this.Weight = this.Height > 72 ? GameDataUtilities.NextIntBetween(180, 230) : GameDataUtilities.NextIntBetween(165, 220);
                    break;
                case PFS.Enums.Position.P:
                    this.Height = GameDataUtilities.NextGaussianInt(66, 76);
                    this.Weight = this.Height > 72 ? GameDataUtilities.NextIntBetween(180, 230) : GameDataUtilities.NextIntBetween(165, 220);
                    break;
            }
            // Min is applied before Max, so every attribute ends in 1..100 even when base+offset
            // is negative: a base of 20 with the college offset of -40 draws between -20 and 20,
            // and any result below 1 is stored as 1.
            this.Attributes.Strength = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(str + offset, str + maxOffset)));
            this.Attributes.Agility = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(agi + offset, agi + maxOffset)));
            this.Attributes.Arm = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(arm + offset, arm + maxOffset)));
            this.Attributes.Speed = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(spe + offset, spe + maxOffset)));
            this.Attributes.Hands = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(han + offset, han + maxOffset)));
            this.Attributes.Intelligence = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(inte + offset, inte + maxOffset)));
            this.Attributes.Accuracy = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(acc + offset, acc + maxOffset)));
            this.Attributes.PassBlocking = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(pass + offset, pass + maxOffset)));
            this.Attributes.RunBlocking = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(run + offset, run + maxOffset)));
            this.Attributes.Tackling = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(tack + offset, tack + maxOffset)));
            this.Attributes.KickDistance = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(kdis + offset, kdis + maxOffset)));
            this.Attributes.KickAccuracy = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(kacc + offset, kacc + maxOffset)));
            this.Attributes.Endurance = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(end + offset, end + maxOffset)));
            // A running quarterback's Speed is raised to at least a fresh 70-80 roll; a higher
            // speed already rolled is kept.
            if ((this.PlayerFlags & Enums.PlayerFlags.RunningQB) == Enums.PlayerFlags.RunningQB)
            {
                this.Attributes.Speed = Math.Max(GameDataUtilities.NextIntBetween(70, 80), this.Attributes.Speed);
            }
        }

        /// <summary>
        /// Assigns a personality: an archetype label picked from a weighted list sets the six
        /// character traits, the current Age sets the seven preference traits, and Morale is rolled
        /// 70-100. Creates the Personality object when it is missing and ties it to this PlayerID.
        /// </summary>
        public void SetPersonality()
        {
            if (this.Personality == null)
            {
                this.Personality = new Personality();
            }

            this.Personality.PlayerID = this.PlayerID;
            // Labels repeat to weight the draw: Leader and TeamPlayer appear three times each and
            // the other four labels twice, giving 14 entries that match the 0..13 index range.
            string[] List  = {"Loser", "Loser" , "Leader", "Leader", "Leader", "Selfish", "Selfish", "Judgemental", "Judgemental", "TeamPlayer", "TeamPlayer", "TeamPlayer", "NotSocial", "NotSocial"};
            switch (List[GameDataUtilities.NextIntBetween(0, 13)])
            {
                // Each archetype draws the six traits from bands of 1-40, 30-70 or 60-100. The
                // label only selects the branch; it is not stored on the Personality.
                case "Loser":
                    this.Personality.Leadership = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.WorkEthic = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.Competitiveness = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.TeamPlayer = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.Sportsmanship = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.SocialDisposition = GameDataUtilities.NextIntBetween(60, 100);
                    break;
                case "Leader":
                    this.Personality.Leadership = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.WorkEthic = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.Competitiveness = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.TeamPlayer = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.Sportsmanship = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.SocialDisposition = GameDataUtilities.NextIntBetween(60, 100);
                    break;
                case "Selfish":
                    this.Personality.Leadership = GameDataUtilities.NextIntBetween(1, 40);
                    this.Personality.WorkEthic = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.Competitiveness = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.TeamPlayer = GameDataUtilities.NextIntBetween(1, 40);
                    this.Personality.Sportsmanship = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.SocialDisposition = GameDataUtilities.NextIntBetween(60, 100);
                    break;
                case "Judgemental":
                    this.Personality.Leadership = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.WorkEthic = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.Competitiveness = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.TeamPlayer = GameDataUtilities.NextIntBetween(60, 100);
                    this.Personality.Sportsmanship = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.SocialDisposition = GameDataUtilities.NextIntBetween(30, 70);
                    break;
                case "TeamPlayer":
                    this.Personality.Leadership = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.WorkEthic = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.Competitiveness = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.TeamPlayer = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.Sportsmanship = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.SocialDisposition = GameDataUtilities.NextIntBetween(30, 70);
                    break;
                case "NotSocial":
                    this.Personality.Leadership = GameDataUtilities.NextIntBetween(1, 40);
                    this.Personality.WorkEthic = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.Competitiveness = GameDataUtilities.NextIntBetween(30, 70);
                    this.Personality.TeamPlayer = GameDataUtilities.NextIntBetween(1, 40);
                    this.Personality.Sportsmanship = GameDataUtilities.NextIntBetween(1, 40);
                    this.Personality.SocialDisposition = GameDataUtilities.NextIntBetween(1, 40);
                    break;

            }

            // Preference bands by age at call time (under 24, under 28, under 32, then 32 and
            // over): Money and PlayingTime weight fall with age while Security, Loyalty and
            // Winning rise.
            if (this.Age < 24)
            {
                this.Personality.Money = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.Security = GameDataUtilities.NextIntBetween(30, 50);
                this.Personality.Loyalty = GameDataUtilities.NextIntBetween(30, 50);
                this.Personality.Winning = GameDataUtilities.NextIntBetween(30, 70);
                this.Personality.PlayingTime = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.CloseToHome = GameDataUtilities.NextIntBetween(30, 50);
                this.Personality.MarketSize = GameDataUtilities.NextIntBetween(30, 70);
            }
            else if (this.Age < 28)
            {
                this.Personality.Money = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.Security = GameDataUtilities.NextIntBetween(50, 70);
                this.Personality.Loyalty = GameDataUtilities.NextIntBetween(30, 70);
                this.Personality.Winning = GameDataUtilities.NextIntBetween(50, 70);
                this.Personality.PlayingTime = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.CloseToHome = GameDataUtilities.NextIntBetween(30, 70);
                this.Personality.MarketSize = GameDataUtilities.NextIntBetween(30, 70);
            }
            else if (this.Age < 32)
            {
                this.Personality.Money = GameDataUtilities.NextIntBetween(30, 70);
                this.Personality.Security = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.Loyalty = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.Winning = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.PlayingTime = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.CloseToHome = GameDataUtilities.NextIntBetween(50, 100);
                this.Personality.MarketSize = GameDataUtilities.NextIntBetween(70, 100);
            }
            else
            {
                this.Personality.Money = GameDataUtilities.NextIntBetween(1, 30);
                this.Personality.Security = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.Loyalty = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.Winning = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.PlayingTime = GameDataUtilities.NextIntBetween(30, 50);
                this.Personality.CloseToHome = GameDataUtilities.NextIntBetween(70, 100);
                this.Personality.MarketSize = GameDataUtilities.NextIntBetween(1, 50);
            }
            // Morale is rolled the same way for every age and archetype.
            this.Personality.Morale = GameDataUtilities.NextIntBetween(70, 100);
        }

        /// <summary>
        /// Yearly drift: each trait moves by a random step, mostly -2..+5 so those traits tend to
        /// rise, while Money and Security move -3..+2 and tend to fall; Morale is re-rolled 70-100.
        /// Does nothing when personalities are disabled, and otherwise expects Personality to exist
        /// already.
        /// </summary>
        public void UpdatePersonality()
        {
            if (!SessionState.CurrentLeague.GetPersonalitiesEnabled())
            {
                return;
            }

            this.Personality.Leadership += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.WorkEthic += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.Competitiveness += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.TeamPlayer += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.Sportsmanship += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.SocialDisposition += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.Money += GameDataUtilities.NextIntBetween(-3, 2);
            this.Personality.Security += GameDataUtilities.NextIntBetween(-3, 2);
            this.Personality.Loyalty += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.Winning += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.PlayingTime += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.CloseToHome += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.MarketSize += GameDataUtilities.NextIntBetween(-2, 5);
            this.Personality.Morale = GameDataUtilities.NextIntBetween(70, 100);
            // Clamping comes after all additions, so a trait may pass 100 or fall below 1 before
            // this point; for example Leadership 98 + 5 = 103 is stored as 100.
            this.Personality.Leadership = GameDataUtilities.Clamp(this.Personality.Leadership, 1, 100);
            this.Personality.WorkEthic = GameDataUtilities.Clamp(this.Personality.WorkEthic, 1, 100);
            this.Personality.Competitiveness = GameDataUtilities.Clamp(this.Personality.Competitiveness, 1, 100);
            this.Personality.TeamPlayer = GameDataUtilities.Clamp(this.Personality.TeamPlayer, 1, 100);
            this.Personality.Sportsmanship = GameDataUtilities.Clamp(this.Personality.Sportsmanship, 1, 100);
            this.Personality.SocialDisposition = GameDataUtilities.Clamp(this.Personality.SocialDisposition, 1, 100);
            this.Personality.Money = GameDataUtilities.Clamp(this.Personality.Money, 1, 100);
            this.Personality.Security = GameDataUtilities.Clamp(this.Personality.Security, 1, 100);
            this.Personality.Loyalty = GameDataUtilities.Clamp(this.Personality.Loyalty, 1, 100);
            this.Personality.Winning = GameDataUtilities.Clamp(this.Personality.Winning, 1, 100);
            this.Personality.PlayingTime = GameDataUtilities.Clamp(this.Personality.PlayingTime, 1, 100);
            this.Personality.CloseToHome = GameDataUtilities.Clamp(this.Personality.CloseToHome, 1, 100);
            this.Personality.MarketSize = GameDataUtilities.Clamp(this.Personality.MarketSize, 1, 100);
        }
        #endregion

        /// <summary>
        /// The ProtoMember numbers identify each value in serialized data; changing or reusing a
        /// number breaks reading data already saved with it, and a new field needs a number not
        /// used elsewhere in the class.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1)]
        private int m_PlayerID;

		[ProtoBuf.ProtoMemberAttribute(2)]
		private string m_FirstName;

		[ProtoBuf.ProtoMemberAttribute(3)]
		private string m_LastName;

		[ProtoBuf.ProtoMemberAttribute(4)]
		private int m_TeamID;

		[ProtoBuf.ProtoMemberAttribute(5)]
		private int m_DraftedByTeamID;

		[ProtoBuf.ProtoMemberAttribute(6)]
		private int m_DraftRound;

		[ProtoBuf.ProtoMemberAttribute(7)]
		private int m_DraftPick;

		[ProtoBuf.ProtoMemberAttribute(8)]
		private int m_DraftSeason;

		[ProtoBuf.ProtoMemberAttribute(9)]
		private string m_College;

		[ProtoBuf.ProtoMemberAttribute(10)]
		private int m_Number;

		[ProtoBuf.ProtoMemberAttribute(11)]
		private int m_Age;

		[ProtoBuf.ProtoMemberAttribute(12)]
		private int m_Experience;

		[ProtoBuf.ProtoMemberAttribute(13)]
		private int m_Height;

		[ProtoBuf.ProtoMemberAttribute(14)]
		private int m_Weight;

		[ProtoBuf.ProtoMemberAttribute(15)]
		private int m_Energy;

		[ProtoBuf.ProtoMemberAttribute(16)]
		private PFS.Enums.Position m_Position;

		[ProtoBuf.ProtoMemberAttribute(17)]
		private PlayerAttributes m_Attributes;

		[ProtoBuf.ProtoMemberAttribute(21)]
		private PlayerStats m_GameStats;

		[ProtoBuf.ProtoMemberAttribute(24)]
		private Records m_Records;

		[ProtoBuf.ProtoMemberAttribute(25)]
		private Streaks m_RegularSeasonStreaks;

		[ProtoBuf.ProtoMemberAttribute(29)]
		private int m_InjurySeverity;

		[ProtoBuf.ProtoMemberAttribute(30)]
		private string m_InjuryDescription;

		[ProtoBuf.ProtoMemberAttribute(31)]
		private double m_Salary;

		[ProtoBuf.ProtoMemberAttribute(32)]
		private int m_ContractYears;

		[ProtoBuf.ProtoMemberAttribute(33)]
		private double m_ResignSalary;

		[ProtoBuf.ProtoMemberAttribute(34)]
		private int m_ResignContractYears;

		/// <summary>
		/// Nullable, so data saved without this value loads as null; the OriginalPosition getter
		/// then fills it from the current Position.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(35, IsRequired = false)]
		private PFS.Enums.Position? m_OriginalPosition;

		[ProtoBuf.ProtoMemberAttribute(36)]
		private int m_PreviousDraftRank;

		[ProtoBuf.ProtoMemberAttribute(37)]
		private int m_CurrentDraftRank;

		[ProtoBuf.ProtoMemberAttribute(38)]
		private bool m_Resigned;

		[ProtoBuf.ProtoMemberAttribute(39)]
		private bool m_Tradeblock;

		[ProtoBuf.ProtoMemberAttribute(40)]
		private bool m_HallOfFameMember;

		/// <summary>
		/// Initialized for new objects; the Messages getter also replaces a null list left by
		/// deserialization or the setter.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(41)]
		private System.Collections.Generic.List<Message> m_Messages = new System.Collections.Generic.List<Message>();

		[ProtoBuf.ProtoMemberAttribute(42)]
		private string m_AssignedPlayerPhoto;

		[ProtoBuf.ProtoMemberAttribute(43)]
		private bool m_SetRecord;

		[ProtoBuf.ProtoMemberAttribute(44)]
		private bool m_AlternatePositionSet;

		[ProtoBuf.ProtoMemberAttribute(45)]
		private PFS.Enums.Position m_AlternatePosition;

		[ProtoBuf.ProtoMemberAttribute(46)]
		private Personality m_Personality;

		[ProtoBuf.ProtoMemberAttribute(47)]
		private int m_LastTeamID;

		[ProtoBuf.ProtoMemberAttribute(48)]
		private Enums.PlayerFlags m_PlayerFlags;

        /// <summary>
        /// These list fields have initializers for new objects, but CreatePlayer and the
        /// constructors replace several of them with fresh lists.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(18)]
        private System.Collections.Generic.List<PlayerAttributes> m_AttributeProgression = new System.Collections.Generic.List<PlayerAttributes>();

        [ProtoBuf.ProtoMemberAttribute(19)]
        private System.Collections.Generic.List<int> m_GameListHome = new System.Collections.Generic.List<int>();

        [ProtoBuf.ProtoMemberAttribute(20)]
        private System.Collections.Generic.List<int> m_GameListAway = new System.Collections.Generic.List<int>();

        [ProtoBuf.ProtoMemberAttribute(26)]
        private System.Collections.Generic.List<PlayerStats> m_Games = new System.Collections.Generic.List<PlayerStats>();

        [ProtoBuf.ProtoMemberAttribute(27)]
        private System.Collections.Generic.List<PlayerStats> m_StatsCollection = new System.Collections.Generic.List<PlayerStats>();

        [ProtoBuf.ProtoMemberAttribute(28)]
        private System.Collections.Generic.List<PlayerStats> m_PlayoffStatsCollection = new System.Collections.Generic.List<PlayerStats>();

        /// <summary>
        /// Runtime state for the play simulator and valuations. These fields carry no ProtoMember
        /// number, so they are not written with the player and start at defaults after loading.
        /// </summary>
        [System.NonSerialized]
		private bool inGame;

        [System.NonSerialized]
        private Vector2F velocity;

        [System.NonSerialized]
        private float x;

        [System.NonSerialized]
        private float y;

        [System.NonSerialized]
        private string currentaction;

        [System.NonSerialized]
        private bool hasball;

        [System.NonSerialized]
        private bool engagedInBlock;

        [System.NonSerialized]
        private bool missedTackle;

        /// <summary>
        /// The player this one pursues in Chase; while null, Chase only stops the player.
        /// </summary>
        [System.NonSerialized]
        private Player targetPlayer;

        /// <summary>
        /// Scratch storage for the PlayerValue getter, overwritten on every read of that property.
        /// </summary>
        [System.NonSerialized]
        private double playerValue;

        /// <summary>
        /// Set by Block on a defender when a block attempt against it fails; nothing in this class
        /// clears it.
        /// </summary>
        [System.NonSerialized]
        private Player blockedBy;

        /// <summary>
        /// Shared by all players: CreatePlayer fills it once with weighted position entries and
        /// draws from it without removing entries.
        /// </summary>
        [System.NonSerialized]
        private static System.Collections.Generic.List<PFS.Enums.Position> availablePositions;

        /// <summary>
        /// Scripted steps for the current play; ResetForGame replaces the list and the Actions
        /// getter recreates it when it is null.
        /// </summary>
        [System.NonSerialized]
        private System.Collections.Generic.List<PFS.Action> actions = new System.Collections.Generic.List<PFS.Action>();

		/// <summary>
		/// Used for determining the proper attributes to gauge for a particular player position
		/// </summary>
		[System.NonSerialized]
		private static PFS.Enums.Position? evaluationPosition;

        [Label("PlayerID", 28)]
        [Tag("PlayerID")]
        [BindingName(805503904)]
        public int PlayerID
        {
            get
            {
                return this.m_PlayerID;
            }

            set
            {
                this.m_PlayerID = value;
            }
        }

        /// <summary>
        /// A PlayerID of 0 or below yields "Open " plus the position name, for example "Open QB";
        /// any positive id yields "Last, First".
        /// </summary>
        [BindingName(805503872)]
        public string PlayerName
        {
            get
            {
                if (this.PlayerID <= 0)
                {
                    return "Open " + this.Position;
                }

                return this.LastName + ", " + this.FirstName;
            }
        }

        /// <summary>
        /// 0 means unassigned: the first read picks a number for the current Position and stores
        /// it, so reading Number can change state.
        /// </summary>
        [Label("Jersey", 2)]
        [Tag("Jersey")]
        [BindingName(805487166)]
        public int Number
        {
            get
            {
                if (this.m_Number == 0)
                {
                    this.m_Number = this.AssignJerseyNumber();
                }

                return this.m_Number;
            }

            set
            {
                this.m_Number = value;
            }
        }

        [Tag("FirstName")]
        [Label("First Name", 0)]
        public string FirstName
        {
            get
            {
                return this.m_FirstName;
            }

            set
            {
                this.m_FirstName = value;
            }
        }

        [Tag("LastName")]
        [Label("Last Name", 1)]
        public string LastName
        {
            get
            {
                return this.m_LastName;
            }

            set
            {
                this.m_LastName = value;
            }
        }

        [Tag("College")]
        [Label("College", 8)]
        public string College
        {
            get
            {
                return this.m_College;
            }

            set
            {
                this.m_College = value;
            }
        }

        [Label("Age", 6)]
        [Tag("Age")]
        [BindingName(805503748)]
        public int Age
        {
            get
            {
                return this.m_Age;
            }

            set
            {
                this.m_Age = value;
            }
        }

        [Label("Experience", 7)]
        [Tag("Experience")]
        [BindingName(805512436)]
        public int Experience
        {
            get
            {
                return this.m_Experience;
            }

            set
            {
                this.m_Experience = value;
            }
        }

        [Tag("Height")]
        [Label("Height", 4)]
        public int Height
        {
            get
            {
                return this.m_Height;
            }

            set
            {
                this.m_Height = value;
            }
        }

        /// <summary>
        /// Height is stored in inches: 74 gives 6' 2" through integer division by 12 and the
        /// remainder.
        /// </summary>
        public string HeightDisplay
        {
            get
            {
                return this.Height / 12 + "' " + this.Height % 12 + "\"";
            }
        }

        [Tag("Weight")]
        [Label("Weight", 5)]
        public int Weight
        {
            get
            {
                return this.m_Weight;
            }

            set
            {
                this.m_Weight = value;
            }
        }

        public int Energy
        {
            get
            {
                return this.m_Energy;
            }

            set
            {
                this.m_Energy = value;
            }
        }

        /// <summary>
        /// Setting any team id, even the current one, also takes the player off the trade block.
        /// </summary>
        [Tag("TeamID")]
        [Label("PFS TeamID", 9)]
        public int TeamID
        {
            get
            {
                return this.m_TeamID;
            }

            set
            {
                this.m_Tradeblock = false;
                this.m_TeamID = value;
            }
        }

        /// <summary>
        /// Backed by the serialized m_LastTeamID field; the LastTeamID property below is a separate
        /// value computed from the stats list.
        /// </summary>
        public int PreviousTeamID
        {
            get
            {
                return this.m_LastTeamID;
            }

            set
            {
                this.m_LastTeamID = value;
            }
        }

        /// <summary>
        /// Looked up by TeamID on every read; no team object is cached on the player.
        /// </summary>
        public Team Team
        {
            get
            {
                return SessionState.CurrentLeague.GetTeamById(this.TeamID);
            }
        }

        /// <summary>
        /// The Team value of the last entry in StatsCollection, or 0 when there are no entries; it
        /// follows list order, not the highest Season number.
        /// </summary>
        public int LastTeamID
        {
            get
            {
                PlayerStats lastStats = this.StatsCollection.LastOrDefault();
                if (lastStats == null)
                {
                    return 0;
                }

                return lastStats.Team;
            }
        }

        [Tag("DraftedBy")]
        public int DraftedByTeamID
        {
            get
            {
                return this.m_DraftedByTeamID;
            }

            set
            {
                this.m_DraftedByTeamID = value;
            }
        }

        [Tag("DraftRound")]
        public int DraftRound
        {
            get
            {
                return this.m_DraftRound;
            }

            set
            {
                this.m_DraftRound = value;
            }
        }

        [Tag("DraftPick")]
        public int DraftPick
        {
            get
            {
                return this.m_DraftPick;
            }

            set
            {
                this.m_DraftPick = value;
            }
        }

        [Tag("DraftSeason")]
        public int DraftSeason
        {
            get
            {
                return this.m_DraftSeason;
            }

            set
            {
                this.m_DraftSeason = value;
            }
        }

        public PlayerAttributes Attributes
        {
            get
            {
                return this.m_Attributes;
            }

            set
            {
                this.m_Attributes = value;
            }
        }

        public Personality Personality
        {
            get
            {
                return this.m_Personality;
            }

            set
            {
                this.m_Personality = value;
            }
        }

        public PlayerStats GameStats
        {
            get
            {
                return this.m_GameStats;
            }

            set
            {
                this.m_GameStats = value;
            }
        }

        /// <summary>
        /// Returns the entry for the league's current season, creating and appending one tagged
        /// with the current TeamID when none exists, so reading this property can grow
        /// StatsCollection.
        /// </summary>
        public PlayerStats SeasonStats
        {
            get
            {
                PlayerStats stats = this.StatsCollection.FirstOrDefault(theStats => SessionState.CurrentLeague.GetCurrentSeason() == theStats.Season);
                if (stats != null)
                {
                    return stats;
                }

                // Example: with current season 5 and entries only for 3 and 4, the first read
                // appends a season-5 entry carrying the current TeamID, and the lookup below
                // returns that same object; later reads find it directly.
                stats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), null, this.PlayerID) {Team = this.TeamID};
                this.StatsCollection.Add(stats);
                return this.StatsCollection.FirstOrDefault(theStats => SessionState.CurrentLeague.GetCurrentSeason() == theStats.Season);
            }
        }

        /// <summary>
        /// Playoff counterpart of SeasonStats: reading it can append a current-season entry to
        /// PlayoffStatsCollection.
        /// </summary>
        public PlayerStats PlayoffStats
        {
            get
            {
                PlayerStats stats = this.PlayoffStatsCollection.FirstOrDefault(theStats => SessionState.CurrentLeague.GetCurrentSeason() == theStats.Season);
                if (stats != null)
                {
                    return stats;
                }

                stats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), null, this.PlayerID) {Team = this.TeamID};
                this.PlayoffStatsCollection.Add(stats);
                return this.PlayoffStatsCollection.FirstOrDefault(theStats => SessionState.CurrentLeague.GetCurrentSeason() == theStats.Season);
            }
        }

        public bool HasBall
        {
            get
            {
                return this.hasball;
            }

            set
            {
                this.hasball = value;
            }
        }

        /// <summary>
        /// Attribute snapshots tagged by Sequence; the constructors add the first one and
        /// TrainingCampGains compares the latest snapshot of this season with the previous one.
        /// </summary>
        public System.Collections.Generic.List<PlayerAttributes> AttributeProgression
        {
            get
            {
                return this.m_AttributeProgression;
            }

            set
            {
                this.m_AttributeProgression = value;
            }
        }
  
        /// <summary>
        /// Per-tick movement speed: a base of 1.25 + Speed × 0.015 (Speed 80 gives 2.45),
        /// multiplied by factors for this game's workload, pass rush, the carrier's role and the
        /// play's elapsed iterations, and finally by the league passing or rushing modifier. It
        /// reads GameStats, so a current game entry must be assigned.
        /// </summary>
        public float CurrentSpeed(int iteration, Play play)
        {
            float speed = 1.25f + (this.Attributes.Speed * 0.015f);
            // Eleven or more tackles in this game cut speed by 10%.
            if (this.GameStats.Tackles >= 11)
            {
                speed *= 0.9f;
            }

            // The play type is compared case-insensitively; a play that is neither pass nor rush
            // leaves both flags false, so neither play-specific branch nor league modifier
            // applies.
            bool Passing = play.Type.Equals(Constant.PlayTypes.Pass, StringComparison.InvariantCultureIgnoreCase);
            bool Running = !Passing && play.Type.Equals(Constant.PlayTypes.Rush, StringComparison.InvariantCultureIgnoreCase);

            // Only the first matching branch applies. For a player without the ball on a pass
            // play: two or more sacks give ×0.8, one sack ×0.85, a DE with Speed under 75 ×1.07, a
            // DE under 85 ×1.04, a DT ×1.1. A DT without the ball on any other play gets ×0.95.
            if (!this.HasBall && Passing != false && this.GameStats.Sacks >= 2)
            {
                speed *= 0.8f;
            }
            else if (!this.HasBall && Passing != false && this.GameStats.Sacks >= 1)
            {
                speed *= 0.85f;
            }
            else if (!this.HasBall && Passing != false && this.Position == PFS.Enums.Position.DE && this.Speed < 75)
            {
                speed *= 1.07f;
            }
            else if (!this.HasBall && Passing != false && this.Position == PFS.Enums.Position.DE && this.Speed < 85)
            {
                speed *= 1.04f;
            }
            else if (!this.HasBall && Passing != false && this.Position == PFS.Enums.Position.DT)
            {
                speed *= 1.1f;
            }
            else if (!this.HasBall && this.Position == PFS.Enums.Position.DT)
            {
                speed *= 0.95f;
            }

            // A non-QB carrying the ball on a pass play. The iteration factors stack: at iteration
            // 55 all three apply, 0.97 × 0.93 × 0.9 ≈ 0.81.
            if (this.HasBall && Passing != false && this.Position != PFS.Enums.Position.QB)
            {
                // The first entry of PlaySimulator.OffensivePlayers is read as the passer; when
                // its Arm and Accuracy are both 90 or more the carrier gets ×1.06.
                PFS.Player QB = PlaySimulator.OffensivePlayers[0];
                if (iteration > 30)
                {
                    speed *= 0.97f;
                }

                if (iteration > 40)
                {
                    speed *= 0.93f;
                }

                if (iteration > 50)
                {
                    speed *= 0.9f;
                }

                // More than 8 catches or more than 85 receiving yards in this game cut the
                // carrier's speed by 15%.
                if (this.GameStats.Catches > 8 || this.GameStats.ReceivingYards > 85)
                {
                    speed *= 0.85f;
                }

                if (this.HasBall && this.Agility < 75)
                {
                    speed *= 0.96f;
                }

                // Tight ends lose a further 4% and running backs 5% when carrying on a pass play.
                if (this.Position == PFS.Enums.Position.TE)
                {
                    speed *= 0.96f;
                }

                if (this.Position == PFS.Enums.Position.RB)
                {
                    speed *= 0.95f;
                }

                if (QB.Arm >= 90 && QB.Accuracy >= 90)
                {
                    speed *= 1.06f;
                }
            }
            else
            {
                // An RB or FB carrying on a rush. Heavy use this game (over 100 or over 80 rushing
                // yards) slows the back and skips the speed ladder; otherwise slower backs get the
                // larger boost: Speed 75 ×1.12, 92 ×1.03, 98 ×0.98, and 59 or less no change.
                if (this.HasBall && Running && (this.Position == PFS.Enums.Position.RB || this.Position == PFS.Enums.Position.FB))
                {
                    if (this.GameStats.RushingYards > 100)
                    {
                        speed *= 0.9f;
                    }
                    else if (this.GameStats.RushingYards > 80)
                    {
                        speed *= 0.95f;
                    }
                    else if (this.Speed > 96)
                    {
                        speed *= 0.98f;
                    }
                    else if (this.Speed > 94)
                    {
                        speed *= 1.01f;
                    }
                    else if (this.Speed > 89)
                    {
                        speed *= 1.03f;
                    }
                    else if (this.Speed > 79)
                    {
                        speed *= 1.06f;
                    }
                    else if (this.Speed > 69)
                    {
                        speed *= 1.12f;
                    }
                    else if (this.Speed > 59)
                    {
                        speed *= 1.14f;
                    }

                    // A strong, heavy but slower back (Strength over 90, Weight over 225, Speed
                    // under 80) gets a further ×1.06.
                    if (this.Strength > 90 && this.Weight > 225 && this.Speed < 80)
                    {
                        speed *= 1.06f;
                    }

                    // Time factors stack: under 16 iterations ×1.13, past 25 ×0.95, and past 45 an
                    // extra ×0.92, so at iteration 50 the two late cuts combine to 0.874.
                    if (iteration < 16)
                    {
                        speed *= 1.13f;
                    }

                    if (iteration > 45)
                    {
                        speed *= 0.92f;
                    }

                    if (iteration > 25)
                    {
                        speed *= 0.95f;
                    }
                }
                else if (this.HasBall && Running != false && this.Position == PFS.Enums.Position.QB)
                {
                    // A quarterback carrying on a rush: flagged runners ×1.25, unflagged
                    // quarterbacks with Speed under 80 ×1.35, all others ×1.15. The later time
                    // cuts stack, so iteration 50 multiplies by 0.85 × 0.9 × 0.97 ≈ 0.74.
                    if ((this.PlayerFlags & Enums.PlayerFlags.RunningQB) == Enums.PlayerFlags.RunningQB)
                    {
                        speed *= 1.25f;
                    }
                    else if (this.Speed < 80)
                    {
                        speed *= 1.35f;
                    }
                    else
                    {
                        speed *= 1.15f;
                    }

                    if (iteration > 45)
                    {
                         speed *= 0.85f;
                    }

                    if (iteration > 25)
                    {
                        speed *= 0.9f;
                    }

                    if (iteration > 15)
                    {
                        speed *= 0.97f;
                    }
                }
                else if (this.HasBall && Running != false && this.Position == PFS.Enums.Position.WR && play.Name == PFS.Constant.Play_Names.WRScreen)
                {
                    // A WR carrying on a rush-type play whose Name is the WR screen constant gets
                    // ×1.03, then ×0.95 past 30 iterations and also ×0.85 past 45.
                    speed *= 1.03f;
                    if (iteration > 45)
                    {
                        speed *= 0.85f;
                    }

                    if (iteration > 30)
                    {
                        speed *= 0.95f;
                    }
                }
                else if (this.HasBall)
                {
                    // Any other ball carrier on a rush play is slowed to ×0.88; on other play
                    // types no role factor applies.
                    if (Running)
                    {
                        speed *= 0.88f;
                    }
                }
            }

            // This 15% cut for ball carriers applies whenever the offense has called the same play
            // twice running (PlaySimulator keeps the last two calls in these two fields).
            if (this.HasBall && SessionState.ImportFolder == SessionState.ExportFolder)
            {
                speed *= 0.85f;
            }

            // League modifiers are percentages added to 100: a rushing modifier of -10 gives ×0.90
            // and +5 gives ×1.05. Only ball carriers are affected, and a modifier of 0 skips the
            // step.
            if (Passing && this.HasBall && SessionState.CurrentLeague.GetPassingModifier() != 0)
            {
                int naboost = 100 + SessionState.CurrentLeague.GetPassingModifier();
                speed *= naboost / 100f;
            }
            else if (Running && this.HasBall && SessionState.CurrentLeague.GetRushingModifier() != 0)
            {
                int naboost = 100 + SessionState.CurrentLeague.GetRushingModifier();
                speed *= naboost / 100f;
            }

            return speed;
        }
		
        /// <summary>
        /// Get the career stats profile of a player
        /// </summary>
        public PlayerStats CareerStats
        {
            // Rebuilt on every read by summing every regular-season entry into a new season-0
            // PlayerStats through League.AccumulateStats. NumberOfSeasons counts entries,
            // including a current-season entry with no games yet; expressions that read this
            // property several times repeat the whole sum each time.
            get
            {
                int i = 0;
				PlayerStats careerStats = new PlayerStats(0, null, this.PlayerID);

                foreach (PlayerStats seasonStats in this.StatsCollection)
                {
                    i++;
                    League.AccumulateStats(careerStats, seasonStats, true);
                }

                careerStats.NumberOfSeasons = i;
                return careerStats;
            }
        }
        /// <summary>
        /// The same sum restricted to entries whose Team equals teamID, giving this player's totals
        /// with one team; an id with no entries returns an empty total with NumberOfSeasons 0.
        /// </summary>
        public PlayerStats GetCareerStats(int teamID)
        {
            int i = 0;
			PlayerStats careerStats = new PlayerStats(0, null, this.PlayerID);

            foreach (PlayerStats seasonStats in this.StatsCollection.Where(theStat => theStat.Team == teamID))
            {
                i++;
                League.AccumulateStats(careerStats, seasonStats, true);
            }

            careerStats.NumberOfSeasons = i;
            return careerStats;
        }
        /// <summary>
        /// Return the performance display without a link for the regular season career statistics
        /// </summary>
        public string CareerPerformanceWithoutLink
        {
            get
            {
                return this.CareerStats.PerformanceDisplay(this, false, false);
            }
        }

        /// <summary>
        /// Playoff counterpart of CareerStats, summed from PlayoffStatsCollection on every read.
        /// </summary>
        public PlayerStats CareerPlayoffStats
        {
            get
            {
                int i = 0;
				PlayerStats careerStats = new PlayerStats(0, null, this.PlayerID);

                foreach (PlayerStats seasonStats in this.PlayoffStatsCollection)
                {
                    i++;
                    League.AccumulateStats(careerStats, seasonStats, true);
                }

                careerStats.NumberOfSeasons = i;
                return careerStats;
            }
        }
		
        public Records Records
        {
            get
            {
                return this.m_Records;
            }

            set
            {
                this.m_Records = value;
            }
        }

        public Streaks RegularSeasonStreaks
        {
            get
            {
                return this.m_RegularSeasonStreaks;
            }

            set
            {
                this.m_RegularSeasonStreaks = value;
            }
        }
        /// <summary>
        /// One entry per season, in insertion order; SeasonStats finds an entry by Season, while
        /// LastTeamID and HallOfFame read the last element.
        /// </summary>
        public System.Collections.Generic.List<PlayerStats> StatsCollection
        {
            get
            {
                return this.m_StatsCollection;
            }

            set
            {
                this.m_StatsCollection = value;
            }
        }

        public System.Collections.Generic.List<PlayerStats> PlayoffStatsCollection
        {
            get
            {
                return this.m_PlayoffStatsCollection;
            }

            set
            {
                this.m_PlayoffStatsCollection = value;
            }
        }

        public System.Collections.Generic.List<int> GameListHome
        {
            get
            {
                return this.m_GameListHome;
            }

            set
            {
                this.m_GameListHome = value;
            }
        }

        public System.Collections.Generic.List<int> GameListAway
        {
            get
            {
                return this.m_GameListAway;
            }

            set
            {
                this.m_GameListAway = value;
            }
        }

        /// <summary>
        /// Per-game stats entries; InitializeNewSeason replaces the list, SetGameStats searches it
        /// by game ID, and GameLogHTML renders it.
        /// </summary>
        public System.Collections.Generic.List<PlayerStats> Games
        {
            get
            {
                return this.m_Games;
            }

            set
            {
                this.m_Games = value;
            }
        }

        /// <summary>
        /// Copies Games into a new PlayerList; adding to or removing from the result leaves Games
        /// unchanged, although the PlayerStats objects themselves are shared.
        /// </summary>
        public PlayerList<PlayerStats> GetGameList()
        {
            PlayerList<PlayerStats> thelist = new PlayerList<PlayerStats>();
            foreach (PlayerStats stats in this.Games)
            {
                thelist.Add(stats);
            }
            return thelist;
        }

        /// <summary>
        /// Prices a contract from PlayerRating tiers as fractions of the league maximum salary,
        /// then scales by position, by experience in random mode, and by playing time, and finally
        /// clamps to the player's minimum and the league maximum. randomize=false gives a
        /// repeatable value, which ExpectedSalaryLow and ExpectedSalaryHigh use.
        /// </summary>
        public static double GetNegotiatedSalary(PFS.Player p, bool randomize)
        {
            double MAXSALARY;
            double BESTMINSALARY;
            // Tier width is 10 rating points, or 7 when the league uses absolute ratings, so the
            // top tier starts above 90 or above 93 respectively.
            int num = 10;
            if (SessionState.CurrentLeague.GetPlayerRatingMethod() == Enums.RatingMethod.Absolute)
            {
                num = 7;
            }

            // Each tier sets a low and a high fraction of the maximum salary, neither below the
            // player's minimum: with a maximum of 100 the top tier gives 65 and 85, the next 40
            // and 65, and the bottom tier 1 and 10.
            if (p.PlayerRating > 100 - num)
            {
                MAXSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.65, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
                BESTMINSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.85, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
            }
            else if (p.PlayerRating > 100 - (num * 2))
            {
                MAXSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.4, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
                BESTMINSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.65, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
            }
            else if (p.PlayerRating > 100 - (num * 3))
            {
                MAXSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.2, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
                BESTMINSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.45, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
            }
            else if (p.PlayerRating > 100 - (num * 4))
            {
                MAXSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.15, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
                BESTMINSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.25, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
            }
            else if (p.PlayerRating > 100 - (num * 5))
            {
                MAXSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.1, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
                BESTMINSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.15, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
            }
            else if (p.PlayerRating > 100 - (num * 6))
            {
                MAXSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.05, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
                BESTMINSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.1, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
            }
            else
            {
                MAXSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.01, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
                BESTMINSALARY = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalary() * 0.1, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
            }

            // Random mode draws from NextGaussianBetween over the two bounds; fixed mode takes the
            // larger of the low bound and 80% of the high bound, e.g. top tier max(65, 68) = 68.
            double salary = GameDataUtilities.NextGaussianBetween(MAXSALARY, BESTMINSALARY);
            if (!randomize)
            {
                salary = Math.Max(MAXSALARY, BESTMINSALARY * 0.8);
            }

            // Scaled by the position factor from Draft, then in random mode raised by 1% up to
            // (Experience + 3)%, so Experience 2 adds 1-5%.
            salary *= Draft.GetPositionSalaryScale(p.Position);
            if (randomize)
            {
                salary *= 1 + (GameDataUtilities.NextIntBetween(1, p.Experience + 3) * 0.01);
            }

            // Playing time is judged from the current-season entry, which reading SeasonStats
            // creates if missing. GamesPlayed / 2 is integer division, so 17 team games give a
            // cutoff of 8; a player below it in both starts and games is cut twice, to 0.36 of the
            // price.
            if (p.Team != null && p.Team.GamesPlayed > 0)
            {
                if (p.SeasonStats.GamesStarted < (p.Team.GamesPlayed / 2))
                {
                    salary *= 0.6;
                }

                if (p.SeasonStats.Games < (p.Team.GamesPlayed / 2))
                {
                    salary *= 0.6;
                }
            }
            // Minimum first, maximum last, so the league maximum wins if the player's minimum is
            // above it.
            salary = Math.Max(salary, SessionState.CurrentLeague.GetMinSalaryForPlayer(p));
            salary = Math.Min(salary, SessionState.CurrentLeague.GetMaxSalary());
            return salary;
        }

        [BindingName(805555723)]
        public string FullName
        {
            get
            {
                return this.m_FirstName + " " + this.m_LastName;
            }
        }
        public string FullNameWithPosition
        {
            get
            {
                return this.FullName + ", " + this.Position;
            }
        }
        /// <summary>
        /// With UsePlayerLink the text is wrapped in an anchor to Default.aspx?playerid=&lt;id&gt;
        /// under the league's web root alias; the name is inserted as stored. The other link
        /// helpers below follow the same pattern with other name forms.
        /// </summary>
        public string FullNameWithLink(bool UsePlayerLink)
        {
            if (UsePlayerLink)
            {
                return "<a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "Default.aspx?playerid=" + this.PlayerID + "\">" + this.FullNameWithPosition + "</a>";
            }
            else
            {
                return this.FullNameWithPosition;
            }
        }
        public string FullNameWithoutPositionWithLink(bool UsePlayerLink)
        {
            if (UsePlayerLink)
            {
                return "<a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "Default.aspx?playerid=" + this.PlayerID + "\">" + this.FullName + "</a>";
            }
            else
            {
                return this.FullName;
            }
        }
        public string FirstNameWithLink(bool UsePlayerLink)
        {
            if (UsePlayerLink)
            {
                return "<a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "Default.aspx?playerid=" + this.PlayerID + "\">" + this.FirstName + "</a>";
            }
            else
            {
                return this.FirstName;
            }
        }
        public string LastNameWithLink(bool UsePlayerLink)
        {
            if (UsePlayerLink)
            {
                return "<a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "Default.aspx?playerid=" + this.PlayerID + "\">" + this.LastName + "</a>";
            }
            else
            {
                return this.LastName;
            }
        }
        /// <summary>
        /// Last name, a comma, then the first letter of the first name: "Doe" and "Jan" give "Doe,
        /// J.". A null or empty FirstName makes Substring throw.
        /// </summary>
        public string ShortName
        {
            get
            {
                return this.m_LastName + ", " + this.m_FirstName.Substring(0, 1) + ".";
            }
        }

        public string ShortNameWithLink(bool UsePlayerLink)
        {
            if (UsePlayerLink)
            {
                return "<a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "Default.aspx?playerid=" + this.PlayerID + "\">" + this.ShortName + "</a>";
            }
            else
            {
                return this.ShortName;
            }
        }
        /// <summary>
        /// Same link as ShortNameWithLink, preceded by an opening red font tag.
        /// </summary>
        public string ShortNameWithLinkRed(bool UsePlayerLink)
        {
            if (UsePlayerLink)
            {
                return "<font color=\"red\"><a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "Default.aspx?playerid=" + this.PlayerID + "\">" + this.ShortName + "</a>";
            }
            else
            {
                return this.ShortName;
            }
        }
        public string ShortNameWithPosition
        {
            get
            {
                return this.ShortName + ", " + this.Position;
            }
        }
        /// <summary>
        /// Name and position followed by a status: the team abbreviation when TeamID is set;
        /// otherwise the tag of the first league list containing this PlayerID, checked in the
        /// order free agents, retired players, upcoming draft players, current draft pool; empty
        /// when none contains it.
        /// </summary>
        [BindingName(805510738)]
        public string ComparePlayersDisplay
        {
            get
            {
                string status = string.Empty;

                if (this.TeamID != 0) 
					status = this.TeamAbbreviation;
                else if (SessionState.CurrentLeague.GetFreeAgents().Exists(thePlayer => thePlayer.PlayerID == this.PlayerID)) 
					status = "~FA~";
                else if (SessionState.CurrentLeague.GetRetiredPlayers().Exists(thePlayer => thePlayer.PlayerID == this.PlayerID))
                    status = "~Int~";
                else if (SessionState.CurrentLeague.GetUpcomingDraftPlayers().Exists(thePlayer => thePlayer.PlayerID == this.PlayerID)) 
					status = "~College~";
                else if (SessionState.CurrentLeague.GetCurrentDraft() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Exists(thePlayer => thePlayer.PlayerID == this.PlayerID)) 
					status = "~RET~";

                return string.Format("{0}, {1} {2}", this.ShortName, this.Position, status);
            }
        }
        /// <summary>
        /// PlayerRating is recomputed on each read and, like every PlayerRating read, sets the
        /// shared EvaluationPosition.
        /// </summary>
        public string ShortNameWithPositionAndOverall
        {
            get
            {
                return string.Format("{0}, {1} {2}", this.ShortName, this.Position, this.PlayerRating);
            }
        }
        /// <summary>
        /// Any positive InjurySeverity appends " (Injured)" to the full name.
        /// </summary>
        public string NameAndInjured
        {
            get
            {
                if (this.InjurySeverity > 0)
                {
                    return this.m_FirstName + " " + this.m_LastName + " (Injured)";
                }
                else
                {
                    return this.m_FirstName + " " + this.m_LastName;
                }
            }
        }
        public string NameAndInjuredWithPosition
        {
            get
            {
                return this.NameAndInjured + ", " + this.Position;
            }
        }
        public string NameAndInjuredWithPositionAndOverall
        {
            get
            {
                return this.NameAndInjuredWithPosition + " " + this.PlayerRating;
            }
        }

        public string NameAndInjuredWithPositionAndOverallAndSalary
        {
            get
            {
                return this.NameAndInjuredWithPosition + " " + this.PlayerRating + " OVR [" + this.SalaryDisplay + "]";
            }
        }

        public string DraftRankingDisplay
        {
            get
            {
                return this.FullNameWithPosition + ", " + this.College + " " + this.PlayerRating;
            }
        }

        public bool SetRecord
        {
            get
            {
                return this.m_SetRecord;
            }

            set
            {
                this.m_SetRecord = value;
            }
        }
        /// <summary>
        /// True when the player has started a game, the last StatsCollection entry is at least five
        /// seasons before the current one (last entry season 10 qualifies from season 15), and
        /// HallOfFameEligible holds. The &amp;&amp; short-circuits, so the last element is read
        /// only after GamesStarted &gt; 0.
        /// </summary>
        public bool HallOfFame
        {
            get 
            {
                return this.CareerStats.GamesStarted > 0 && this.StatsCollection[this.StatsCollection.Count - 1].Season + 5 <= SessionState.CurrentLeague.GetCurrentSeason() && this.HallOfFameEligible;
            }
        }

        [Tag("HallOfFame")]
        public bool HallOfFameMember
        {
            get
            {
                return this.m_HallOfFameMember;
            }

            set
            {
                this.m_HallOfFameMember = value;
            }
        }

        /// <summary>
        /// Needs a career start, then any one threshold: more than 2 player-of-year, playoff-MVP or
        /// championship awards, more than 3 Pro Bowls, or a career total above the league's
        /// configured threshold. Because &amp;&amp; binds tighter than ||, the Points test counts
        /// only for kickers and punters, while every other threshold applies to all positions.
        /// CareerStats is rebuilt for each comparison.
        /// </summary>
        public bool HallOfFameEligible
        {
            get
            {
                if (this.CareerStats.GamesStarted > 0)
                {
                    if (this.CareerStats.PlayerOfYear > 2 || 
						this.CareerStats.PlayoffMVP > 2 || 
						this.CareerStats.ProBowl > 3 || 
						this.CareerStats.Championships > 2 || 
						this.CareerStats.PassingYards > SessionState.CurrentLeague.GetHofPassingYards() ||
						this.CareerStats.RushingYards > SessionState.CurrentLeague.GetHofRushingYards() ||
						this.CareerStats.ReceivingYards > SessionState.CurrentLeague.GetHofReceivingYards() ||
						this.CareerStats.Catches > SessionState.CurrentLeague.GetHofCatches() ||
						this.CareerStats.Tackles > SessionState.CurrentLeague.GetHofTackles() ||
						this.CareerStats.Sacks > SessionState.CurrentLeague.GetHofSacks() ||
						this.CareerStats.Interceptions > SessionState.CurrentLeague.GetHofInterceptions() ||
						((this.Position == Enums.Position.P || this.Position == Enums.Position.K) && this.CareerStats.Points > SessionState.CurrentLeague.GetHofPoints() ||
						this.CareerStats.Pancakes > SessionState.CurrentLeague.GetHofPancakes() || 
						this.CareerStats.PassingTouchdowns > SessionState.CurrentLeague.GetHofPassTDs() || 
						this.CareerStats.RushingTouchdowns > SessionState.CurrentLeague.GetHofRushTDs() || 
						this.CareerStats.ReceivingTouchdowns > SessionState.CurrentLeague.GetHofRecTDs() || 
						this.CareerStats.FGMade > SessionState.CurrentLeague.GetHofFieldGoalsMade() || 
						this.CareerStats.XPMade > SessionState.CurrentLeague.GetHofExtraPointsMade() || 
						this.CareerStats.PuntsInside20 > SessionState.CurrentLeague.GetHofPuntsInside20()))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public int InjurySeverity
        {
            get
            {
                return m_InjurySeverity;
            }

            set
            {
                this.m_InjurySeverity = value;
            }
        }

        /// <summary>
        /// The stored field holds TextCodec.Encode output and reads decode it, so
        /// m_InjuryDescription must only be written through this setter for reads to return the
        /// original text.
        /// </summary>
        [Tag("Injury")]
        public string InjuryDesc
        {
            get
            {
                return TextCodec.Decode(this.m_InjuryDescription);
            }

            set
            {
                this.m_InjuryDescription = TextCodec.Encode(value);
            }
        }

        /// <summary>
        /// Checked from the top: exactly 100 is season-ending, 81-99 over four weeks, 61-80 three
        /// to four, 51-60 two to three, 41-50 one to two, 31-40 one week, 21-30 unavailable, 16-20
        /// possible, 11-15 probable, and 1-10 the final label. A value above 100 lands in the
        /// over-four-weeks band; 0 or less gives an empty string.
        /// </summary>
        [Tag("InjuryLength")]
        public string InjuryStatus
        {
            get
            {
                if (this.InjurySeverity > 0)
                {
                    if (this.InjurySeverity == 100)
                    {
                        return "Season Ending";
                    }
                    else if (this.InjurySeverity > 80)
                    {
                        return "More than 4 wks";
                    }
                    else if (this.InjurySeverity > 60)
                    {
                        return "3 to 4 wks";
                    }
                    else if (this.InjurySeverity > 50)
                    {
                        return "2 to 3 wks";
                    }
                    else if (this.InjurySeverity > 40)
                    {
                        return "1 to 2 wks";
                    }
                    else if (this.InjurySeverity > 30)
                    {
                        return "1 wk";
                    }
                    else if (this.InjurySeverity > 20)
                    {
                        return "Unavailable";
                    }
                    else if (this.InjurySeverity > 15)
                    {
                        return "Possible";
                    }
                    else if (this.InjurySeverity > 10)
                    {
                        return "Probable";
                    }
                    else
                    {
                        return "Health";
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

		[Label("Salary", 26)]
		[Tag("Salary")]
        [BindingName(805561128)]
        public double Salary
        {
            get
            {
                return this.m_Salary;
            }

            set
            {
                this.m_Salary = value;
            }
        }
        /// <summary>
        /// Fixed-mode negotiated salary less 10% (ExpectedSalaryHigh: plus 10%), rounded by
        /// RoundToPowerOfTen with 5, then clamped between the player's minimum and the league
        /// maximum.
        /// </summary>
        public double ExpectedSalaryLow
        {
            get
            {
                double salary = Player.GetNegotiatedSalary(this, false) * 0.9;
                return Math.Min(SessionState.CurrentLeague.GetMaxSalary(), Math.Max(SessionState.CurrentLeague.GetMinSalaryForPlayer(this), GameDataUtilities.RoundToPowerOfTen(salary, 5)));
            }
        }

        public double ExpectedSalaryHigh
        {
            get
            {
                double salary = Player.GetNegotiatedSalary(this, false) * 1.1;
                return Math.Min(SessionState.CurrentLeague.GetMaxSalary(), Math.Max(SessionState.CurrentLeague.GetMinSalaryForPlayer(this), GameDataUtilities.RoundToPowerOfTen(salary, 5)));
            }
        }
		
        public double ResignSalary
        {
            get
            {
                return this.m_ResignSalary;
            }

            set
            {
                this.m_ResignSalary = value;
            }
        }

        public bool Resigned
        {
            get
            {
                return this.m_Resigned;
            }

            set
            {
                this.m_Resigned = value;
            }
        }
        public bool TradeBlock
        {
            get
            {
                return this.m_Tradeblock;
            }

            set
            {
                this.m_Tradeblock = value;
            }
        }

        public string SalaryDisplay
        {
            get
            {
                return string.Format("${0:0.00}", GameDataUtilities.FormatNumber(this.Salary));
            }
        }

        public string ResignSalaryDisplay
        {
            get
            {
                return string.Format("${0:0.00}", GameDataUtilities.FormatNumber(this.ResignSalary));
            }
        }

        [Label("ContractYears", 25)]
        [Tag("ContractYears")]
        [BindingName(805490590)]
        public int ContractYears
        {
            get
            {
                return this.m_ContractYears;
            }

            set
            {
                this.m_ContractYears = value;
            }
        }

        public int ResignContractYears
        {
            get
            {
                return this.m_ResignContractYears;
            }

            set
            {
                this.m_ResignContractYears = value;
            }
        }

        /// <summary>
        /// An integer weighted average: attribute weights 4+2+4+2+2 plus Energy once sum to 15.
        /// With all five attributes at 80 and Energy 100 the result is (1120 + 100) / 15 = 81 after
        /// integer division.
        /// </summary>
        public int RunDefenseMultiplier
        {
            get
            {
                return ((this.Attributes.Agility * 4) + (this.Attributes.Speed * 2) + (this.Attributes.Strength * 4) + (this.Attributes.Tackling * 2) + (this.Attributes.Hands * 2) + this.Energy) / 15;
            }
        }

        /// <summary>
        /// Same weights and divisor as RunDefenseMultiplier, with Speed weighted 4 and Strength 2
        /// instead of the reverse.
        /// </summary>
        public int PassDefenseMultiplier
        {
            get
            {
                return ((this.Attributes.Agility * 4) + (this.Attributes.Speed * 4) + (this.Attributes.Strength * 2) + (this.Attributes.Hands * 2) + (this.Attributes.Tackling * 2) + this.Energy) / 15;
            }
        }

        public bool InGame
        {
            get
            {
                return this.inGame;
            }

            set
            {
                inGame = value;
            }
        }

        /// <summary>
        /// True when this PlayerID is first in any of slots 1-11 of the ProSet offense, slot 1 of
        /// the FG, Kickoff or Punt unit, or slots 1-11 of the D34 or D43 defense. TeamID 0 returns
        /// false without a lookup; any other TeamID must refer to an existing team.
        /// </summary>
        public bool IsStarter
        {
            get
            {
                if (this.TeamID == 0)
                {
                    return false;
                }

                Team team = SessionState.CurrentLeague.GetTeamById(this.TeamID);
                // Offensive and special-teams formations are scanned together; only the formation
                // names tested below count, so a first-string player in any other formation is not
                // reported as a starter.
                foreach (Formation offForm in team.OffensiveFormations.Concat(team.SpecialTeamsFormations))
                {
                    if (offForm.Name == Enums.Formation.ProSet)
                    {
                        for (int i = 1; i <= 11; i++)
                        {
                            // A slot that is absent or empty throws from GetSlot or the [0] index;
                            // the empty catch counts it as no match and the loop moves on to the
                            // next slot.
                            try
                            {
                                if (offForm.DepthChart.GetSlot(i)[0].PlayerID == PlayerID)
                                {
                                    return true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (offForm.Name == Enums.Formation.FG || offForm.Name == Enums.Formation.Kickoff || offForm.Name == Enums.Formation.Punt)
                    {
                        try
                        {
                            if (offForm.DepthChart.GetSlot(1)[0].PlayerID == PlayerID)
                            {
                                return true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                foreach (Formation defForm in team.DefensiveFormations)
                {
                    if (defForm.Name == Enums.Formation.D34 || defForm.Name == Enums.Formation.D43)
                    {
                        for (int i = 1; i <= 11; i++)
                        {
                            try
                            {
                                if (defForm.DepthChart.GetSlot(i)[0].PlayerID == PlayerID)
                                {
                                    return true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                return false;
            }
        }

        public Player BlockedBy
        {
            get
            {
                return this.blockedBy;
            }

            set
            {
                this.blockedBy = value;
            }
        }

        /// <summary>
        /// Spelled-out position name; a position outside these cases gives an empty string.
        /// </summary>
        public string FullPosition
        {
            get
            {
                string pos = string.Empty;
                switch (this.Position)
                {
                    case PFS.Enums.Position.QB:
                        pos = "Quarterback";
                        break;
                    case PFS.Enums.Position.RB:
                        pos = "Running Back";
                        break;
                    case PFS.Enums.Position.FB:
                        pos = "Fullback";
                        break;
                    case PFS.Enums.Position.TE:
                        pos = "Tight End";
                        break;
                    case PFS.Enums.Position.G:
                        pos = "Guard";
                        break;
                    case PFS.Enums.Position.T:
                        pos = "Tackle";
                        break;
                    case PFS.Enums.Position.C:
                        pos = "Center";
                        break;
                    case PFS.Enums.Position.WR:
                        pos = "Wide Receiver";
                        break;
                    case PFS.Enums.Position.DE:
                        pos = "Defensive End";
                        break;
                    case PFS.Enums.Position.DT:
                        pos = "Defensive Tackle";
                        break;
                    case PFS.Enums.Position.LB:
                        pos = "Linebacker";
                        break;
                    case PFS.Enums.Position.SS:
                        pos = "Strong Safety";
                        break;
                    case PFS.Enums.Position.CB:
                        pos = "Cornerback";
                        break;
                    case PFS.Enums.Position.FS:
                        pos = "Free Safety";
                        break;
                    case PFS.Enums.Position.K:
                        pos = "Kicker";
                        break;
                    case PFS.Enums.Position.P:
                        pos = "Punter";
                        break;
                }
                return pos;
            }
        }

		[Tag("Position")]
		[Label("PFS Position", 3)]
        [BindingName(805503941)]
        public PFS.Enums.Position Position
        {
            get
            {
                return this.m_Position;
            }

            // The first value ever assigned is kept as OriginalPosition, which PlayerValue and
            // SubtractEnergy compare against. When Records exists, its game, season and playoff
            // record lists are repopulated for the new position; while the constructors run,
            // Records is still null and this step is skipped.
            set
            {
                if (!this.m_OriginalPosition.HasValue)
                {
                    this.m_OriginalPosition = value;
                }

                this.m_Position = value;
                if (this.Records != null && this.Records.GameRecords != null)
                {
                    PFS.Records.PopulateRecords(this.m_Position, Enums.RecordType.Game, this.PlayerID, this.Records.GameRecords);
                }

                if (this.Records != null && this.Records.SeasonRecords != null)
                {
                    PFS.Records.PopulateRecords(this.m_Position, Enums.RecordType.Season, this.PlayerID, this.Records.SeasonRecords);
                }

                if (this.Records != null && this.Records.PlayoffRecords != null)
                {
                    PFS.Records.PopulateRecords(this.m_Position, Enums.RecordType.Playoff, this.PlayerID, this.Records.PlayoffRecords);
                }
            }
        }

        public bool AlternatePositionSet
        {
            get
            {
                return this.m_AlternatePositionSet;
            }

            set
            {
                this.m_AlternatePositionSet = value;
            }
        }

        public Enums.PlayerFlags PlayerFlags
        {
            get
            {
                return this.m_PlayerFlags;
            }

            set
            {
                this.m_PlayerFlags = value;
            }
        }

        [Tag("Alt Position")]
        public PFS.Enums.Position AlternatePosition
        {
            // Falls back to Position until a value has been assigned, so reading it never returns
            // the unset default.
            get
            {
                if (!this.AlternatePositionSet)
                {
                    return this.m_Position;
                }
                else
                {
                    return this.m_AlternatePosition;
                }
            }

            // Assigning marks AlternatePositionSet and repopulates the existing record lists using
            // the alternate position.
            set
            {
                this.m_AlternatePositionSet = true;
                this.m_AlternatePosition = value;
                if (this.Records != null && this.Records.GameRecords != null)
                {
                    PFS.Records.PopulateRecords(this.m_AlternatePosition, Enums.RecordType.Game, this.PlayerID, this.Records.GameRecords);
                }

                if (this.Records != null && this.Records.SeasonRecords != null)
                {
                    PFS.Records.PopulateRecords(this.m_AlternatePosition, Enums.RecordType.Season, this.PlayerID, this.Records.SeasonRecords);
                }

                if (this.Records != null && this.Records.PlayoffRecords != null)
                {
                    PFS.Records.PopulateRecords(this.m_AlternatePosition, Enums.RecordType.Playoff, this.PlayerID, this.Records.PlayoffRecords);
                }
            }
        }

        /// <summary>
        /// Fills a missing value from the current Position and stores it, so data loaded without
        /// the value adopts whatever position is current at the first read.
        /// </summary>
        public PFS.Enums.Position? OriginalPosition
        {
            get
            {
                return this.m_OriginalPosition ?? (this.m_OriginalPosition = this.Position);
            }

            set
            {
                this.m_OriginalPosition = value;
            }
        }

        /// <summary>
        /// Never returns null: a missing list is created and stored on read.
        /// </summary>
        public System.Collections.Generic.List<Message> Messages
        {
            get
            {
                return this.m_Messages ?? (this.m_Messages = new System.Collections.Generic.List<Message>());
            }

            set
            {
                this.m_Messages = value;
            }
        }

        public int PreviousDraftRank
        {
            get
            {
                return this.m_PreviousDraftRank;
            }

            set
            {
                this.m_PreviousDraftRank = value;
            }
        }

        public int CurrentDraftRank
        {
            get
            {
                return this.m_CurrentDraftRank;
            }

            set
            {
                this.m_CurrentDraftRank = value;
            }
        }

        /// <summary>
        /// Set on both players by a successful Block; while true, Move keeps the player stopped and
        /// Run and Chase ignore or halt for it.
        /// </summary>
        public bool EngagedInBlock
        {
            get
            {
                return this.engagedInBlock;
            }

            set
            {
                this.engagedInBlock = value;
            }
        }

        public bool MissedTackle
        {
            get
            {
                return this.missedTackle;
            }

            set
            {
                this.missedTackle = value;
            }
        }

        public string CurrentAction
        {
            get
            {
                return this.currentaction;
            }
            set
            {
                this.currentaction = value;
            }
        }

        public Player TargetPlayer
        {
            get
            {
                return this.targetPlayer;
            }

            set
            {
                this.targetPlayer = value;
            }
        }

        /// <summary>
        /// TeamID 0 reads as "Free Agent"; any other id must refer to an existing team, because its
        /// Mascot is read from the lookup result. TeamName and TeamAbbreviation follow the same
        /// rule.
        /// </summary>
        [BindingName(805503889)]
        public string TeamMascot
        {
            get
            {
                if (this.TeamID == 0)
                {
                    return "Free Agent";
                }
				
                return SessionState.CurrentLeague.GetTeamById(this.TeamID).Mascot;
            }
        }

        public string TeamName
        {
            get
            {
                if (this.TeamID == 0)
                {
                    return "Free Agent";
                }
				
                return SessionState.CurrentLeague.GetTeamById(this.TeamID).TeamName;
            }
        }

        /// <summary>
        /// Empty for free agents; otherwise read through the Team property.
        /// </summary>
        public string Conference
        {
            get
            {
                if (this.TeamID == 0)
                {
                    return string.Empty;
                }
                return this.Team.Conference;
            }
        }

        [Tag("Team")]
        public string TeamAbbreviation
        {
            get
            {
                if (this.TeamID == 0)
                {
                    return "Free Agent";
                }
				
                return SessionState.CurrentLeague.GetTeamById(this.TeamID).Abbreviation;
            }
        }

        /// <summary>
        /// Each Season* shortcut reads SeasonStats, so any of them may create the current-season
        /// entry on first read.
        /// </summary>
        public int SeasonPassingYards
        {
            get
            {
                return this.SeasonStats.PassingYards;
            }
        }

        public int SeasonRushingYards
        {
            get
            {
                return this.SeasonStats.RushingYards;
            }
        }

        public int SeasonReceivingYards
        {
            get
            {
                return this.SeasonStats.ReceivingYards;
            }
        }

        public int SeasonTackles
        {
            get
            {
                return this.SeasonStats.Tackles;
            }
        }

        public int SeasonSacks
        {
            get
            {
                return this.SeasonStats.Sacks;
            }
        }

        public int SeasonSafeties
        {
            get
            {
                return this.SeasonStats.Safeties;
            }
        }

        public int SeasonInterceptions
        {
            get
            {
                return this.SeasonStats.Interceptions;
            }
        }

        public string SeasonPerformance
        {
            get
            {
                return this.SeasonStats.NewsMessagePerformanceDisplay(this, false, true);
            }
        }

        public string PlayoffPerformance
        {
            get
            {
                return this.PlayoffStats.NewsMessagePerformanceDisplay(this, false, true);
            }
        }

        public string CareerPerformance
        {
            get
            {
                return this.CareerStats.NewsMessagePerformanceDisplay(this, false, true);
            }
        }

        public string NamePositionSeasonPerformance
        {
            get
            {
                return this.ShortNameWithPosition + ": " + this.SeasonPerformance;
            }
        }

        public string NamePositionPlayoffPerformance
        {
            get
            {
                return this.ShortNameWithPosition + ": " + this.PlayoffPerformance;
            }
        }

        /// <summary>
        /// Field goals count 3 points and extra points 1: 20 field goals and 30 extra points give
        /// 90.
        /// </summary>
        public int SeasonKickingPoints
        {
            get
            {
                return this.SeasonStats.FGMade * 3 + this.SeasonStats.XPMade;
            }
        }

        public double SeasonKickReturnAverage
        {
            get
            {
                return this.SeasonStats.KickoffReturnAverage;
            }
        }

        public double SeasonPuntReturnAverage
        {
            get
            {
                return this.SeasonStats.PuntReturnAverage;
            }
        }

		[Label("Strength", 10)]
        [BindingName(805503653)]
        public int Strength
        {
            get
            {
                return this.Attributes.Strength;
            }
        }

		[Label("Agility", 11)]
        [BindingName(805503629)]
        public int Agility
        {
            get
            {
                return this.Attributes.Agility;
            }
        }

		[Label("Arm", 12)]
        [BindingName(805503730)]
        public int Arm
        {
            get
            {
                return this.Attributes.Arm;
            }
        }

		[Label("Speed", 13)]
        [BindingName(805503695)]
        public int Speed
        {
            get
            {
                return this.Attributes.Speed;
            }
        }

		[Label("Hands", 14)]
        [BindingName(805503518)]
        public int Hands
        {
            get
            {
                return this.Attributes.Hands;
            }
        }

        [Label("Intelligence", 18)]
        [BindingName(805503538)]
        public int Intelligence
        {
            get
            {
                return this.Attributes.Intelligence;
            }
        }

		[Label("Accuracy", 15)]
        [BindingName(805503719)]
        public int Accuracy
        {
            get
            {
                return this.Attributes.Accuracy;
            }
        }

		[Label("Run Blocking", 16)]
        [BindingName(805503493)]
        public int RunBlocking
        {
            get
            {
                return this.Attributes.RunBlocking;
            }
        }

		[Label("Pass Blocking", 17)]
        [BindingName(805503555)]
        public int PassBlocking
        {
            get
            {
                return this.Attributes.PassBlocking;
            }
        }

		[Label("Tackling", 20)]
        [BindingName(805506450)]
        public int Tackling
        {
            get
            {
                return this.Attributes.Tackling;
            }
        }

		[Label("Endurance", 19)]
        [BindingName(805506554)]
        public int Endurance
        {
            get
            {
                return this.Attributes.Endurance;
            }
        }

		[Label("Kick Distance", 21)]
        [BindingName(805506533)]
        public int KickDistance
        {
            get
            {
                return this.Attributes.KickDistance;
            }
        }

		[Label("Kick Accuracy", 22)]
        [BindingName(805506357)]
        public int KickAccuracy
        {
            get
            {
                return this.Attributes.KickAccuracy;
            }
        }

		/// <summary>
		/// Punt Distance and Punt Accuracy are the stored KickDistance and KickAccuracy values
		/// shown under other labels.
		/// </summary>
		[Label("Punt Distance", 23)]
        public int PuntDistance
        {
            get
            {
                return this.Attributes.KickDistance;
            }
        }

		[Label("Punt Accuracy", 24)]
        public int PuntAccuracy
        {
            get
            {
                return this.Attributes.KickAccuracy;
            }
        }

        /// <summary>
        /// Get the difference between the most recent two attribute progressions
        /// 
        /// -999 indicates there was an error
        /// </summary>
        public int TrainingCampGains
        {
            // Sums all thirteen attributes in the latest snapshot for the current season and
            // subtracts the same sum from the latest snapshot of the previous season, falling back
            // to one with Sequence -1. Every attribute up by 1 gives 13.
            get
            {
                int gain = 0;
                PlayerAttributes prog1 = this.AttributeProgression.LastOrDefault(attribute => attribute.Sequence == SessionState.CurrentLeague.GetCurrentSeason());
                PlayerAttributes prog2 = this.AttributeProgression.LastOrDefault(attribute => attribute.Sequence == SessionState.CurrentLeague.GetCurrentSeason() - 1);
                if (prog2 == null)
                {
                    prog2 = this.AttributeProgression.LastOrDefault(attribute => attribute.Sequence == -1);
                }

                if (prog1 != null && prog2 != null)
                {
                    gain += prog1.Accuracy;
                    gain += prog1.Agility;
                    gain += prog1.Arm;
                    gain += prog1.Endurance;
                    gain += prog1.Hands;
                    gain += prog1.Intelligence;
                    gain += prog1.KickAccuracy;
                    gain += prog1.KickDistance;
                    gain += prog1.PassBlocking;
                    gain += prog1.RunBlocking;
                    gain += prog1.Speed;
                    gain += prog1.Strength;
                    gain += prog1.Tackling;
                    gain -= prog2.Accuracy;
                    gain -= prog2.Agility;
                    gain -= prog2.Arm;
                    gain -= prog2.Endurance;
                    gain -= prog2.Hands;
                    gain -= prog2.Intelligence;
                    gain -= prog2.KickAccuracy;
                    gain -= prog2.KickDistance;
                    gain -= prog2.PassBlocking;
                    gain -= prog2.RunBlocking;
                    gain -= prog2.Speed;
                    gain -= prog2.Strength;
                    gain -= prog2.Tackling;
                }
                else
                {
                    gain = -999;
                }

                return gain;
            }
        }

        /// <summary>
        /// InternalPlayerValue adjusted for the slot in EvaluationPosition: ×1.35 for the same
        /// position, ×1.25 among G/T/C, ×1.2 within the DT/DE, K/P, RB/FB or LB/SS pairs, and no
        /// bonus otherwise. For example an InternalPlayerValue of 80 for a T evaluated at G gives
        /// 100. With EvaluationPosition null only the moved-position rule below applies.
        /// </summary>
        public double PlayerValue
        {
            get
            {
                playerValue = InternalPlayerValue;
                if (EvaluationPosition != null)
                {
                    if (EvaluationPosition == this.Position)
                    {
                        playerValue *= 1.35;
                    }
                    else
                    {
                        switch (EvaluationPosition.Value)
                        {
                            case PFS.Enums.Position.G:
                            case PFS.Enums.Position.T:
                            case PFS.Enums.Position.C:
                                if (this.Position == PFS.Enums.Position.C || this.Position == PFS.Enums.Position.G || this.Position == PFS.Enums.Position.T)
                                {
                                    playerValue *= 1.25;
                                }
                                break;
                            case PFS.Enums.Position.DT:
                            case PFS.Enums.Position.DE:
                                if (this.Position == PFS.Enums.Position.DE || this.Position == PFS.Enums.Position.DT)
                                {
                                    playerValue *= 1.2;
                                }
                                break;
                            case PFS.Enums.Position.K:
                            case PFS.Enums.Position.P:
                                if (this.Position == PFS.Enums.Position.P || this.Position == PFS.Enums.Position.K)
                                {
                                    playerValue *= 1.2;
                                }
                                break;
                            case PFS.Enums.Position.RB:
                            case PFS.Enums.Position.FB:
                                if (this.Position == PFS.Enums.Position.RB || this.Position == PFS.Enums.Position.FB)
                                {
                                    playerValue *= 1.2;
                                }
                                break;
                            case PFS.Enums.Position.LB:
                            case PFS.Enums.Position.SS:
                                if (this.Position == PFS.Enums.Position.SS || this.Position == PFS.Enums.Position.LB)
                                {
                                    playerValue *= 1.2;
                                }
                                break;
                        }
                    }

                    // Any K or P slot scales every candidate by 0.8 after the bonus, so a kicker
                    // evaluated as a kicker gets 1.35 × 0.8 = 1.08.
                    switch (EvaluationPosition)
                    {
                        case PFS.Enums.Position.K:
                        case PFS.Enums.Position.P:
                            playerValue *= 0.8;
                            break;
                    }
                }

                // OriginalPosition is filled from Position when missing, so a player who has never
                // been moved does not lose the 5%.
                if (this.Position != this.OriginalPosition)
                {
                    playerValue *= 0.95;
                }

                return playerValue;
            }
        }

        /// <summary>
        /// Position-weighted attribute sum plus Experience, divided by 25. Each position's weights
        /// add up to 25, so the result is close to a weighted average of attributes: a WR with all
        /// 80s and 3 years gives (2000 + 3) / 25 ≈ 80.1. Weight outside the position's range costs
        /// 5%, and kickers and punters have no size check.
        /// </summary>
        public double InternalPlayerValue
        {
            get
            {
                double Value = 0;
                bool smallsize = false;
                bool largesize = false;

                switch (this.Position)
                {
                    case PFS.Enums.Position.QB:
                        Value = (this.Attributes.Arm * 6) +
                        (this.Attributes.Accuracy * 6) +
                        (this.Attributes.Agility * 3) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Intelligence * 5) +
                        (this.Attributes.Speed * 2) +
                        (this.Attributes.Strength * 2);
                        if (Weight > 275)
                        {
                            largesize = true;
                        }

                        if (Weight < 185)
                        {
                            smallsize = true;
                        }

                        break;
                    case PFS.Enums.Position.RB:
                        Value = (this.Attributes.Agility * 6) +
                        (this.Attributes.RunBlocking * 0.5) +
                        (this.Attributes.PassBlocking * 0.5) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 3) +
                        (this.Attributes.Intelligence) +
                        (this.Attributes.Speed * 8) +
                        (this.Attributes.Strength * 5);
                        if (Weight > 275)
                        {
                            largesize = true;
                        }

                        if (Weight < 185)
                        {
                            smallsize = true;
                        }

                        break;
                    case PFS.Enums.Position.FB:
                        Value = (this.Attributes.Agility * 3) +
                        (this.Attributes.PassBlocking * 5) +
                        (this.Attributes.RunBlocking * 5) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 2) +
                        (this.Attributes.Intelligence) +
                        (this.Attributes.Speed * 3) +
                        (this.Attributes.Strength * 5);
                        if (Weight > 300)
                        {
                            largesize = true;
                        }

                        if (Weight < 185)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.TE:
                        Value = (this.Attributes.Agility * 3) +
                        (this.Attributes.RunBlocking * 3) +
                        (this.Attributes.PassBlocking * 3) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 5) +
                        (this.Attributes.Intelligence) +
                        (this.Attributes.Speed * 4) +
                        (this.Attributes.Strength * 5);
                        if (Weight > 275)
                        {
                            largesize = true;
                        }

                        if (Weight < 185)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.WR:
                        Value = (this.Attributes.Agility * 6) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 7) +
                        (this.Attributes.Intelligence * 2) +
                        (this.Attributes.Speed * 7) +
                        (this.Attributes.Strength * 2);
                        if (Weight > 225)
                        {
                            largesize = true;
                        }

                        if (Weight < 155)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.G:
                    case PFS.Enums.Position.T:
                    case PFS.Enums.Position.C:
                        Value = (this.Attributes.Agility) +
                        (this.Attributes.PassBlocking * 5) +
                        (this.Attributes.RunBlocking * 5) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 3) +
                        (this.Attributes.Intelligence) +
                        (this.Attributes.Speed * 2) +
                        (this.Attributes.Strength * 7);
                        if (Weight > 375)
                        {
                            largesize = true;
                        }

                        if (Weight < 225)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.DT:
                        Value = (this.Attributes.Agility) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 3) +
                        (this.Attributes.Intelligence) +
                        (this.Attributes.Speed * 3) +
                        (this.Attributes.Strength * 8) +
                        (this.Attributes.Tackling * 8);
                        if (Weight > 375)
                        {
                            largesize = true;
                        }

                        if (Weight < 250)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.DE:
                        Value = (this.Attributes.Agility * 2) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 3) +
                        (this.Attributes.Intelligence) +
                        (this.Attributes.Speed * 4) +
                        (this.Attributes.Strength * 6) +
                        (this.Attributes.Tackling * 8);
                        if (Weight > 275)
                        {
                            largesize = true;
                        }

                        if (Weight < 225)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.SS:
                        Value = (this.Attributes.Agility * 3) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 3) +
                        (this.Attributes.Intelligence * 2) +
                        (this.Attributes.Speed * 4) +
                        (this.Attributes.Strength * 6) +
                        (this.Attributes.Tackling * 6);
                        if (Weight > 250)
                        {
                            largesize = true;
                        }

                        if (Weight < 185)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.LB:
                        Value = (this.Attributes.Agility * 5) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 3) +
                        (this.Attributes.Intelligence * 2) +
                        (this.Attributes.Speed * 4) +
                        (this.Attributes.Strength * 5) +
                        (this.Attributes.Tackling * 5);
                        if (Weight > 275)
                        {
                            largesize = true;
                        }

                        if (Weight < 185)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.FS:
                        Value = (this.Attributes.Agility * 5) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 5) +
                        (this.Attributes.Intelligence * 2) +
                        (this.Attributes.Speed * 5) +
                        (this.Attributes.Strength * 2) +
                        (this.Attributes.Tackling * 5);
                        if (Weight > 225)
                        {
                            largesize = true;
                        }

                        if (Weight < 185)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.CB:
                        Value = (this.Attributes.Agility * 5) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands * 5) +
                        (this.Attributes.Intelligence * 2) +
                        (this.Attributes.Speed * 5) +
                        (this.Attributes.Strength * 2) +
                        (this.Attributes.Tackling * 5);
                        if (Weight > 225)
                        {
                            largesize = true;
                        }

                        if (Weight < 185)
                        {
                            smallsize = true;
                        }
                        break;
                    case PFS.Enums.Position.P:
                        Value = (this.Attributes.Agility) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands) +
                        (this.Attributes.Intelligence * 4) +
                        (this.Attributes.KickAccuracy * 9) +
                        (this.Attributes.KickDistance * 9);
                        break;
                    case PFS.Enums.Position.K:
                        Value = (this.Attributes.Agility) +
                        (this.Attributes.Endurance) +
                        (this.Attributes.Hands) +
                        (this.Attributes.Intelligence * 4) +
                        (this.Attributes.KickAccuracy * 9) +
                        (this.Attributes.KickDistance * 9);
                        break;
                }

                // Experience is added before the division, so each year adds 0.04 to the value.
                Value += this.Experience;
                if (smallsize == true)
                {
                    Value *= 0.95;
                }

                if (largesize == true)
                {
                    Value *= 0.95;
                }

                return Value / 25;
            }
        }

        /// <summary>
        /// Trade worth: PlayerRating × the position retention factor × a tier multiplier from 2.5
        /// at the top down to 0.05, or 0.01 at rating 0 or below, then adjusted for the receiving
        /// team's depth. Reading PlayerRating sets EvaluationPosition to this position again, so
        /// the null assignment holds only until the first rating read.
        /// </summary>
        public double PlayerTradeValue(int teamID)
        {
            Player.EvaluationPosition = null;
            double multiplier = Draft.GetPositionRetentionFactor(this.Position);
            double value = this.PlayerRating * multiplier;
            int num = 10;
            if (SessionState.CurrentLeague.GetPlayerRatingMethod() == Enums.RatingMethod.Absolute)
            {
                num = 7;
            }

            // With tier width 10, rating 85 is above 80 but not 90 and gets ×1.75; with absolute
            // ratings (width 7) the same 85 is above 79 but not 86 and gets ×1.25.
            if (this.PlayerRating > 100 - (num * 1))
            {
                value *= 2.5;
            }
            else if (this.PlayerRating > 100 - (num * 2))
            {
                value *= 1.75;
            }
            else if (this.PlayerRating > 100 - (num * 3))
            {
                value *= 1.25;
            }
            else if (this.PlayerRating > 100 - (num * 4))
            {
                value *= 0.75;
            }
            else if (this.PlayerRating > 100 - (num * 5))
            {
                value *= 0.5;
            }
            else if (this.PlayerRating > 100 - (num * 6))
            {
                value *= 0.35;
            }
            else if (this.PlayerRating > 100 - (num * 7))
            {
                value *= 0.15;
            }
            else if (this.PlayerRating > 100 - (num * 8))
            {
                value *= 0.1;
            }
            else if (this.PlayerRating > 0)
            {
                value *= .05;
            }
            else
            {
                value *= .01;
            }

            // For a team with players: fewer than the target count at this position ×1.10, more
            // than the maximum ×0.95, and a best incumbent rated above 90 ×0.9 or above 80 ×0.95.
            if (teamID != 0)
            {
                Team team = SessionState.CurrentLeague.GetTeamById(teamID);
                if (team.Players.Count > 0)
                {
                    System.Collections.Generic.List<Player> players = team.GetPlayersByPosition(this.Position);
                    if (players.Count() < Draft.TargetPositionCountPerTeam(this.Position))
                    {
                        value *= 1.10;
                    }

                    if (players.Count() > Draft.MaxPositionCountPerTeam(this.Position))
                    {
                        value *= 0.95;
                    }

                    if (players.Count > 0)
                    {
                        // PlayerRating is computed for each teammate at this position, and each
                        // read sets EvaluationPosition.
                        int maxRating = players.Max(thePlayer => thePlayer.PlayerRating);
                        if (maxRating > 90)
                        {
                            value *= 0.9;
                        }
                        else if (maxRating > 80)
                        {
                            value *= 0.95;
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Relative weight by position: WR 100, TE 90, RB 75, any other position 1.
        /// </summary>
        public static int ReceiverWeight(Enums.Position pos)
        {
            switch (pos)
            {
                case Enums.Position.WR:
                    return 100;
                case Enums.Position.TE:
                    return 90;
                case Enums.Position.RB:
                    return 75;
            }
            return 1;
        }

        /// <summary>
        /// Roster value discounted by injury. The checks are not exclusive, so their factors stack:
        /// severity 85 gives 0.7 × 0.8 × 0.9 × 0.95 ≈ 0.48, and severity 50 gives 0.9 × 0.95 =
        /// 0.855.
        /// </summary>
        public double PlayerForceIRRosterValue
        {
            get
            {
                double value = this.PlayerRosterValue(null);
                if (this.InjurySeverity > 80)
                {
                    value *= 0.7;
                }

                if (this.InjurySeverity > 60)
                {
                    value *= 0.8;
                }

                if (this.InjurySeverity > 40)
                {
                    value *= 0.9;
                }

                if (this.InjurySeverity > 20)
                {
                    value *= 0.95;
                }
                return value;
            }
        }
        /// <summary>
        /// Keep-worth: 2 × rating + 175 × position retention factor + 100 × ranking modifier for
        /// the contract length + 100 × age multiplier; a player with no contract years is priced as
        /// on a one-year deal. With a TargetTeam the position count includes this player (one is
        /// added when he is on another team), and exceeding the maximum costs 20%.
        /// </summary>
        public double PlayerRosterValue(Team TargetTeam)
        {
            double ContractBonus = this.ContractYears > 0 ? (this.PlayerRating * 2) + (Draft.GetPositionRetentionFactor(this.Position) * 175) + (Draft.GetRankingModifier(this.ContractYears) * 100) + (Draft.GetAgeMultiplier(this.Age) * 100) :(this.PlayerRating * 2) + (Draft.GetPositionRetentionFactor(this.Position) * 175) + (Draft.GetRankingModifier(1) * 100) + (Draft.GetAgeMultiplier(this.Age) * 100);

            if (TargetTeam != null)
            {
                int positionCount = TargetTeam.PositionCount(this.Position);
                if (this.TeamID != TargetTeam.TeamID)
                {
                    positionCount++;
                }

                if (positionCount > Draft.MaxPositionCountPerTeam(this.Position))
                {
                    ContractBonus *= 0.8;
                }
            }

            return ContractBonus;
        }
        /// <summary>
        /// Rating per salary: rating × 10000 / Salary, then position and age factors, ×1.25 for a
        /// player with no experience and DraftRound under 4 (round 0 included), ×1.1 for each of
        /// rating above 80, 90 and 94 (up to ×1.331), ×0.95 on a one-year contract, and the same
        /// 20% crowding cut as PlayerRosterValue. A Salary of 0 gives infinity under double
        /// division, or NaN when the rating is also 0.
        /// </summary>
        public double PlayerCapValue(Team TargetTeam)
        {
            double CapBonus = ((this.PlayerRating * 10000) / this.Salary);
            CapBonus *= Draft.GetPositionRetentionFactor(this.Position);
            CapBonus *= Draft.GetAgeMultiplier(this.Age);
            if (this.Experience == 0 && this.DraftRound < 4)
            {
                CapBonus *= 1.25;
            }

            if (this.PlayerRating > 80)
            {
                CapBonus *= 1.1;
            }

            if (this.PlayerRating > 90)
            {
                CapBonus *= 1.1;
            }

            if (this.PlayerRating > 94)
            {
                CapBonus *= 1.1;
            }

            if (ContractYears == 1)
            {
                CapBonus *= 0.95;
            }
            if (TargetTeam != null)
            {
                int positionCount = TargetTeam.PositionCount(this.Position);
                if (this.TeamID != TargetTeam.TeamID)
                {
                    positionCount++;
                }

                if (positionCount > Draft.MaxPositionCountPerTeam(this.Position))
                {
                    CapBonus *= 0.8;
                }
            }
            return CapBonus;
        }
        /// <summary>
        /// Twice the rating plus 100 × the position retention factor; no team, contract or age
        /// terms.
        /// </summary>
        public double PlayerActiveValue
        {
            get
            {
                double Value = (this.PlayerRating * 2) + (Draft.GetPositionRetentionFactor(this.Position) * 100);
                return Value;
            }
        }

        public override string ToString()
        {
            return this.NameAndInjuredWithPosition;
        }

        /// <summary>
        /// Draft worth: PlayerValue × the position trade factor, then need and incumbent-quality
        /// adjustments for the team. EvaluationPosition is cleared first, so PlayerValue applies no
        /// slot bonus, only the moved-position cut; the PlayerRating reads in the Max below set it
        /// again.
        /// </summary>
        public double DraftPlayerValue(int ValueAsTeamID)
        {
            Player.EvaluationPosition = null;
            double PosMultiplier = Draft.GetPositionTradeFactor(this.Position);
            double playerValue = PlayerValue * PosMultiplier;

            if (ValueAsTeamID != 0)
            {
                Team team = SessionState.CurrentLeague.GetTeamById(ValueAsTeamID);
                if (team.Players.Count > 0)
                {
                    System.Collections.Generic.List<Player> players = team.GetPlayersByPosition(this.Position);
                    int count = players.Count;

                    // No player at the position gives ×1.2; otherwise below target ×1.15, above
                    // maximum ×0.85, and the best incumbent's rating sets a factor from ×0.8
                    // (above 90) through ×1 (71-75) up to ×1.15 (50 or below).
                    if (count == 0)
                    {
                        playerValue *= 1.2;
                    }
                    else
                    {
                        if (count < Draft.TargetPositionCountPerTeam(this.Position))
                        {
                            playerValue *= 1.15;
                        }

                        if (count > Draft.MaxPositionCountPerTeam(this.Position))
                        {
                            playerValue *= 0.85;
                        }

                        if (count > 0)
                        {
                            int maxRating = players.Max(thePlayer => thePlayer.PlayerRating);
                            if (maxRating > 90)
                            {
                                playerValue *= 0.8;
                            }
                            else if (maxRating > 85)
                            {
                                playerValue *= 0.85;
                            }
                            else if (maxRating > 80)
                            {
                                playerValue *= 0.9;
                            }
                            else if (maxRating > 75)
                            {
                                playerValue *= 0.95;
                            }
                            else if (maxRating > 70)
                            {
                                playerValue *= 1;
                            }
                            else if (maxRating > 50)
                            {
                                playerValue *= 1.05;
                            }
                            else
                            {
                                playerValue *= 1.15;
                            }
                        }
                    }
                }
            }
            return playerValue;
        }

        /// <summary>
        /// (8 × PlayerValue + Energy + 100 − InjurySeverity) / 10: a PlayerValue of 80 at full
        /// energy with no injury gives 84.
        /// </summary>
        public double GamePlayerValue
        {
            get
            {
                double TopPlayer = (PlayerValue * 8) + (Energy) + (100 - InjurySeverity);
                return TopPlayer * 0.1;
            }
        }

        /// <summary>
        /// DraftPlayerValue for the team plus 40 − Age, so a 25-year-old gains 15 and a 42-year-old
        /// loses 2.
        /// </summary>
        public double FreeAgentPlayerValue(PFS.Team t)
        {
            double playerValue = DraftPlayerValue(t.TeamID) + (40 - this.Age);

            return playerValue;
        }

        /// <summary>
        /// Scales PlayerValue to 1..100 within this position's range across league players, plus
        /// the current draft pool when it has players. The range is cached per position in
        /// SessionState.SalaryByRank (maximum) and BonusByRank (minimum) until InitializeNewSeason
        /// replaces those dictionaries.
        /// </summary>
        public int RelativePlayerRating
        {
            get
            {
                double maxValue;
                double minValue;

                // A missing entry in either cache for this position rebuilds both values together.
                if (!SessionState.SalaryByRank.ContainsKey((short)this.Position) ||
                    !SessionState.BonusByRank.ContainsKey((short)this.Position))
                {
                    if (SessionState.CurrentLeague.GetCurrentDraft() != null &&
                        SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() != null &&
                        SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count > 0)
                    {
                        // The draft pool is included only when a current draft exists with at
                        // least one player; the cached range keeps whichever pool was present when
                        // it was first computed.
                        var Values =
                            SessionState.CurrentLeague.GetTeamAndDraftPlayers()
                                .Concat(SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers())
                                .Where(thePlayer => thePlayer.Position == this.Position);
                        System.Collections.Generic.List<double> PlayerValues =
                            Values.Select(thePlayer => thePlayer.PlayerValue).ToList();
                        // With no players at the position the range defaults to 0 through 100.
                        maxValue = PlayerValues.DefaultIfEmpty(100).Max();
                        minValue = PlayerValues.DefaultIfEmpty(00).Min();
                    }
                    else
                    {
                        System.Collections.Generic.List<double> PlayerValues =
                            SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(
                                thePlayer => thePlayer.Position == this.Position).Select(
                                    thePlayer => thePlayer.PlayerValue).ToList();
                        maxValue = PlayerValues.DefaultIfEmpty(100).Max();
                        minValue = PlayerValues.DefaultIfEmpty(00).Min();
                    }
                    
                    SessionState.SalaryByRank[(short)this.Position] = maxValue;
                    SessionState.BonusByRank[(short)this.Position] = minValue;
                }

                minValue = SessionState.BonusByRank[(short)this.Position];
                maxValue = SessionState.SalaryByRank[(short)this.Position];
                // Equal bounds would make the step zero; widening the maximum by 1 keeps the
                // division finite.
                if (minValue.Equals(maxValue))
                {
                    maxValue += 1;
                }

                // Example: minimum 20 and maximum 60 give a step of 0.4, and a PlayerValue of 40
                // maps to 20 / 0.4 = 50. Results are clamped to 1..100, and a failing conversion
                // (NaN or overflow in Convert.ToInt32) returns 0. Reached through PlayerRating,
                // both this value and a freshly built range are computed with EvaluationPosition
                // equal to this position, so all carry the same slot bonus.
                double pv = this.PlayerValue;
                double diff = ((maxValue - minValue) / 100);
                try
                {
                    return Math.Max(1, Math.Min(100, Convert.ToInt32(0 + ((pv - minValue) / diff))));
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Position-weighted sum of attributes minus a position constant, rounded by
        /// Convert.ToInt32 and clamped to 0..100. A QB with every attribute at 80 scores 80 × 1.275
        /// − 14.4 = 87.6, stored as 88. A position not listed rates 0.
        /// </summary>
        public int AbsolutePlayerRating
        {
            get
            {
                double AverageValue = 0;
                int ST = this.Strength;
                int AG = this.Agility;
                int AR = this.Arm;
                int IN = this.Intelligence;
                int AC = this.Accuracy;
                int TK = this.Tackling;
                int SP = this.Speed;
                int HA = this.Hands;
                int PB = this.PassBlocking;
                int RB = this.RunBlocking;
                int KD = this.KickDistance;
                int KA = this.KickAccuracy;
                int EN = this.Endurance;
                switch (this.Position)
                {
                    case PFS.Enums.Position.QB:
                        AverageValue = (.4 * AC) + (.3 * AR) + (.3 * IN) + (.1 * SP) + (.1 * AG) + (.05 * EN) + (.025 * ST) - 14.4;
                        break;
                    case PFS.Enums.Position.RB:
                        AverageValue = (.4 * SP) + (.3 * AG) + (.2 * ST) + (.2 * HA) + (.1 * IN) + (.05 * EN) + (.025 * PB) + (.025 * RB) - 14.38;
                        break;
                    case PFS.Enums.Position.FB:
                        AverageValue = (.5 * PB) + (.4 * RB) + (.2 * HA) + (.15 * ST) + (.1 * IN) + (.1 * SP) + (.05 * EN) + (.025 * AG) - 14.15;
                        break;
                    case PFS.Enums.Position.G:
                        AverageValue = (.45 * RB) + (.25 * PB) + (.2 * ST) + (.15 * IN) + (.125 * SP) + (.05 * EN) + (.05 * AG) - 14.4;
                        break;
                    case PFS.Enums.Position.C:
                        AverageValue = (.45 * RB) + (.25 * PB) + (.2 * ST) + (.15 * IN) + (.125 * SP) + (.05 * EN) + (.05 * AG) - 14.4;
                        break;
                    case PFS.Enums.Position.T:
                        AverageValue = (.45 * PB) + (.25 * RB) + (.2 * ST) + (.15 * IN) + (.125 * SP) + (.05 * EN) + (.05 * AG) - 14.4;
                        break;
                    case PFS.Enums.Position.WR:
                        AverageValue = (.4 * SP) + (.25 * HA) + (.25 * AG) + (.15 * ST) + (.1 * IN) + (.075 * EN) + (.025 * RB) + (.025 * PB) - 14.4;
                        break;
                    case PFS.Enums.Position.TE:
                        AverageValue = (.4 * HA) + (.3 * ST) + (.25 * SP) + (.2 * AG) + (.1 * IN) + (.05 * EN) + (.025 * RB) + (.025 * PB) - 14.33;
                        break;
                    case PFS.Enums.Position.LB:
                        AverageValue = (.4 * TK) + (.3 * ST) + (.25 * SP) + (.15 * AG) + (.1 * IN) + (.05 * EN) + (.025 * HA) - 14.4;
                        break;
                    case PFS.Enums.Position.SS:
                        AverageValue = (.4 * SP) + (.3 * AG) + (.25 * ST) + (.15 * TK) + (.1 * HA) + (.05 * IN) + (.025 * EN) - 14.4;
                        break;
                    case PFS.Enums.Position.FS:
                        AverageValue = (.4 * SP) + (.3 * AG) + (.25 * HA) + (.15 * TK) + (.1 * ST) + (.05 * IN) + (.025 * EN) - 14.4;
                        break;
                    case PFS.Enums.Position.CB:
                        AverageValue = (.4 * SP) + (.3 * AG) + (.25 * HA) + (.2 * TK) + (.1 * ST) + (.05 * IN) + (.025 * EN) - 14.35;
                        break;
                    case PFS.Enums.Position.DE:
                        AverageValue = (.45 * SP) + (.3 * TK) + (.25 * ST) + (.15 * AG) + (.1 * EN) + (.05 * IN) + (.025 * HA) - 14.35;
                        break;
                    case PFS.Enums.Position.DT:
                        AverageValue = (.55 * ST) + (.45 * TK) + (.1 * SP) + (.075 * EN) + (.05 * IN) + (.025 * AG) + (.025 * HA) - 14.4;
                        break;
                    case PFS.Enums.Position.K:
                        AverageValue = (.4 * KA) + (.3 * KD) + (.25 * IN) + (.15 * EN) + (.1 * SP) + (.05 * AG) + (.025 * ST) - 14.4;
                        break;
                    case PFS.Enums.Position.P:
                        AverageValue = (.4 * KD) + (.3 * KA) + (.25 * IN) + (.15 * EN) + (.1 * SP) + (.05 * AG) + (.025 * ST) - 14.4;
                        break;
                }
                return Math.Min(100, Math.Max(0, Convert.ToInt32(AverageValue)));
            }
        }

        [Label("Overall", 27)]
        [BindingName(805503827)]
        public int PlayerRating
        {
            // Dispatches on the league rating method and returns 0 for any other method. It first
            // sets the shared EvaluationPosition to this position, which every later PlayerValue
            // read, by any player, will see.
            get
            {
                Player.EvaluationPosition = this.Position;
                if (SessionState.CurrentLeague.GetPlayerRatingMethod() == Enums.RatingMethod.Absolute)
                {
                    return this.AbsolutePlayerRating;
                }
                else if (SessionState.CurrentLeague.GetPlayerRatingMethod() == Enums.RatingMethod.Relative)
                {
                    return this.RelativePlayerRating;
                }
                return 0;
            }
        }

        /// <summary>
        /// Clears per-play script state: a fresh empty action list and no current action.
        /// </summary>
        public void ResetForGame()
        {
            this.actions = new System.Collections.Generic.List<PFS.Action>();
            this.CurrentAction = string.Empty;
        }

        /// <summary>
        /// Fatigue per call: quarterbacks lose nothing. Others lose 2-6, away players 0-3 more, an
        /// RB originally listed as WR 1-4 more, and Endurance under 60 adds a 0-3 loss with a
        /// second one under 40. On the road with Endurance 35 the loss can reach 6 + 3 + 3 + 3 =
        /// 15. The result is clamped to 0..100.
        /// </summary>
        public void SubtractEnergy(bool awayTeam)
        {
            if (this.Position == PFS.Enums.Position.QB)
            {
                return;
            }

            this.Energy -= GameDataUtilities.NextIntBetween(2, 6);

            if (awayTeam)
            {
                this.Energy -= GameDataUtilities.NextIntBetween(0, 3);
            }

            if (this.Position == PFS.Enums.Position.RB)
            {
                if (this.OriginalPosition == PFS.Enums.Position.WR && this.OriginalPosition.HasValue)
                {
                    this.Energy -= GameDataUtilities.NextIntBetween(1, 4);
                }
            }
            if (this.Endurance < 40)
            {
                this.Energy -= GameDataUtilities.NextIntBetween(0, 3);
            }
            if (this.Endurance < 60)
            {
                this.Energy -= GameDataUtilities.NextIntBetween(0, 3);
            }
            this.Energy = Math.Max(0, Math.Min(100, this.Energy));
        }

        /// <summary>
        /// Recovery per call: 1-5, plus 0-3 above Endurance 40 and another 0-3 above 70, clamped to
        /// 0..100.
        /// </summary>
        public void AddEnergy()
        {
            this.Energy += GameDataUtilities.NextIntBetween(1, 5);
            if (this.Endurance > 40)
            {
                this.Energy += GameDataUtilities.NextIntBetween(0, 3);
            }
            if (this.Endurance > 70)
            {
                this.Energy += GameDataUtilities.NextIntBetween(0, 3);
            }
            this.Energy = Math.Max(0, Math.Min(100, this.Energy));
        }

        /// <summary>
        /// Lists the .jpg, .jpeg and .png files in the league picture folder and returns a random
        /// one whose name matches a case-insensitive pattern, or an empty string. In position mode
        /// a WR matches names such as "WR12.png" or "labeled-WR.jpg"; in name mode the pattern is
        /// the escaped full name with spaces as underscores, such as "First_Last2.jpg".
        /// </summary>
        public string GetRandomPhoto()
        {
            System.IO.DirectoryInfo players = new System.IO.DirectoryInfo(SessionState.CurrentLeague.GetPlayerPicturePath());
            string positionString = "(Labeled[_-])?{0}.*";
            string patternValue = this.Position.ToString();
			
            if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.Name)
            {
                positionString = "{0}.*";
                patternValue = System.Text.RegularExpressions.Regex.Escape(this.FullName.Replace(' ', '_'));
            }

            positionString = "^" + string.Format(positionString, patternValue) + "\\.(jpg|jpeg|png)$";
			
            System.Collections.Generic.List<string> thePhotos =
                players.GetFiles("*.jpg").Select(pic => pic.Name).ToList();
            thePhotos.AddRange(players.GetFiles("*.jpeg").Select(pic => pic.Name));
            thePhotos.AddRange(players.GetFiles("*.png").Select(pic => pic.Name));
            thePhotos = thePhotos.Where(name => System.Text.RegularExpressions.Regex.IsMatch(name, positionString, System.Text.RegularExpressions.RegexOptions.IgnoreCase)).ToList();
            if (thePhotos.Count > 0)
            {
                return thePhotos[GameDataUtilities.NextIntBetween(0, thePhotos.Count - 1)];
            }
            return string.Empty;
        }

        /// <summary>
        /// The first read with no stored name picks a random photo and stores it in the serialized
        /// field, so the same picture is kept afterward; an empty pick means the folder is searched
        /// again on every read.
        /// </summary>
        public string AssignedPhoto
        {
            get
            {
                if (string.IsNullOrEmpty(this.m_AssignedPlayerPhoto))
                {
                    this.m_AssignedPlayerPhoto = this.GetRandomPhoto();
                }

                return this.m_AssignedPlayerPhoto;
            }

            set
            {
                this.m_AssignedPlayerPhoto = value;
            }
        }

        /// <summary>
        /// Returns the player's picture, or null when no picture is found.
        /// </summary>
        public System.Drawing.Bitmap PlayerPicture
        {
            // Name mode tries First_Last with .jpg, .jpeg and .png, then the assigned photo; id
            // mode tries only <PlayerID>.png; DB mode tries the assigned photo. Each hit returns a
            // new Bitmap that the caller owns and should dispose. Reading AssignedPhoto can store
            // a random pick as a side effect.
            get
            {
                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.Name)
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".jpg")))
                    {
                        return new System.Drawing.Bitmap(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".jpg"));
                    }
                    else if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".jpeg")))
                    {
                        return new System.Drawing.Bitmap(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".jpeg"));
                    }
                    else if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".png")))
                    {
                        return new System.Drawing.Bitmap(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".png"));
                    }
                    else if (!string.IsNullOrEmpty(this.AssignedPhoto) && System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.AssignedPhoto)))
                    {
                        return new System.Drawing.Bitmap(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.AssignedPhoto));
                    }
                }

                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.Id && System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.PlayerID + ".png")))
                {
                    return new System.Drawing.Bitmap(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.PlayerID + ".png"));
                }
				
                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.DB && !string.IsNullOrEmpty(this.AssignedPhoto) && System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.AssignedPhoto)))
                {
                    return new System.Drawing.Bitmap(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.AssignedPhoto));
                }

                return null;
            }
        }

        /// <summary>
        /// Same search order as PlayerPicture, returning the full path instead of an image, or an
        /// empty string when nothing is found.
        /// </summary>
        public string PlayerPictureFile
        {
            get
            {
                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.Name)
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".jpg")))
                    {
                        return System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".jpg");
                    }
                    else if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".jpeg")))
                    {
                        return System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".jpeg");
                    }
                    else if (System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".png")))
                    {
                        return System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.FullName.Replace(' ', '_') + ".png");
                    }
                    else if (!string.IsNullOrEmpty(this.AssignedPhoto) && System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.AssignedPhoto)))
                    {
                        return System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.AssignedPhoto);
                    }
                }

                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.Id && System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.PlayerID + ".png")))
                {
                    return System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.PlayerID + ".png");
                }
				
                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.DB && !string.IsNullOrEmpty(this.AssignedPhoto) && System.IO.File.Exists(System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.AssignedPhoto)))
                {
                    return System.IO.Path.Combine(SessionState.CurrentLeague.GetPlayerPicturePath(), this.AssignedPhoto);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Same order of checks, but files are tested in the default players folder under the
        /// league data folder instead of the league picture path, and the img src points to
        /// PPhotos/ under the web root alias. Falls back to NoImage.gif from that folder, then to
        /// an empty string.
        /// </summary>
        public string PlayerPictureHTML
        {
            get
            {
                string PhotoDirectory = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), "Pro_Football_Simulator"), "default"), "players");
                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.Name)
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(PhotoDirectory, this.FullName.Replace(' ', '_') + ".jpg")))
                    {
                        return string.Format("<img src=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "PPhotos/{0}{1}\" border=\"0\">", this.FullName.Replace(' ', '_'), ".jpg");
                    }
                    else if (System.IO.File.Exists(System.IO.Path.Combine(PhotoDirectory, this.FullName.Replace(' ', '_') + ".jpeg")))
                    {
                        return string.Format("<img src=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "PPhotos/{0}{1}\" border=\"0\">", this.FullName.Replace(' ', '_'), ".jpeg");
                    }
                    else if (System.IO.File.Exists(System.IO.Path.Combine(PhotoDirectory, this.FullName.Replace(' ', '_') + ".png")))
                    {
                        return string.Format("<img src=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "PPhotos/{0}{1}\" border=\"0\">", this.FullName.Replace(' ', '_'), ".png");
                    }
                    else if (!string.IsNullOrEmpty(this.AssignedPhoto) && System.IO.File.Exists(System.IO.Path.Combine(PhotoDirectory, this.AssignedPhoto)))
                    {
                        return string.Format("<img src=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "PPhotos/{0}\" border=\"0\">", this.AssignedPhoto);
                    }
                }

                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.Id && System.IO.File.Exists(System.IO.Path.Combine(PhotoDirectory, this.PlayerID + ".png")))
                {
                    return string.Format("<img src=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "PPhotos/{0}{1}\" border=\"0\">", this.PlayerID, ".png");
                }
				
                if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() == Constant.PhotoTypes.DB && !string.IsNullOrEmpty(this.AssignedPhoto) && System.IO.File.Exists(System.IO.Path.Combine(PhotoDirectory, this.AssignedPhoto)))
                {
                    return string.Format("<img src=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "PPhotos/{0}\" border=\"0\">", this.AssignedPhoto);
                }

                if (System.IO.File.Exists(System.IO.Path.Combine(PhotoDirectory, "NoImage.gif")))
                {
                    return string.Format("<img src=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "PPhotos/{0}\" border=\"0\">", "NoImage.gif");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Fills the caller's row by column name; its table must define every column assigned here,
        /// or the assignment throws.
        /// </summary>
        public System.Data.DataRow PlayerAttributeDataRow(System.Data.DataRow dr)
        {
            dr["PlayerID"] = this.PlayerID;
            dr["Player"] = this.ShortName;
            dr["Age"] = this.Age;
            dr["Position"] = this.Position;
            dr["Strength"] = this.Attributes.Strength;
            dr["Agility"] = this.Attributes.Agility;
            dr["Arm"] = this.Attributes.Arm;
            dr["Speed"] = this.Attributes.Speed;
            dr["Hands"] = this.Attributes.Hands;
            dr["Intelligence"] = this.Attributes.Intelligence;
            dr["Accuracy"] = this.Attributes.Accuracy;
            dr["RunBlocking"] = this.Attributes.RunBlocking;
            dr["PassBlocking"] = this.Attributes.PassBlocking;
            dr["Tackling"] = this.Attributes.Tackling;
            dr["Endurance"] = this.Attributes.Endurance;
            dr["KickDistance"] = this.Attributes.KickDistance;
            dr["KickAccuracy"] = this.Attributes.KickAccuracy;
            return dr;
        }

        /// <summary>
        /// Free agents show as "FA" and other players as their team's mascot; unlike
        /// PlayerAttributeDataRow, no PlayerID column is written.
        /// </summary>
        public System.Data.DataRow PlayerAttributeAndTeamDataRow(System.Data.DataRow dr)
        {
            if (this.TeamID == 0)
            {
                dr["Team"] = "FA";
            }
            else
            {
                dr["Team"] = SessionState.CurrentLeague.GetTeamById(this.TeamID).Mascot;
            }

            dr["Player"] = this.ShortName;
            dr["Age"] = this.Age;
            dr["Position"] = this.Position;
            dr["Strength"] = this.Attributes.Strength;
            dr["Agility"] = this.Attributes.Agility;
            dr["Arm"] = this.Attributes.Arm;
            dr["Speed"] = this.Attributes.Speed;
            dr["Hands"] = this.Attributes.Hands;
            dr["Intelligence"] = this.Attributes.Intelligence;
            dr["Accuracy"] = this.Attributes.Accuracy;
            dr["RunBlocking"] = this.Attributes.RunBlocking;
            dr["PassBlocking"] = this.Attributes.PassBlocking;
            dr["Tackling"] = this.Attributes.Tackling;
            dr["Endurance"] = this.Attributes.Endurance;
            dr["KickDistance"] = this.Attributes.KickDistance;
            dr["KickAccuracy"] = this.Attributes.KickAccuracy;
            return dr;
        }

        /// <summary>
        /// InjuryDesc is decoded and InjuryStatus derived from severity at call time, so the row
        /// reflects the current injury.
        /// </summary>
        public System.Data.DataRow PlayerInjuryRow(System.Data.DataRow dr)
        {
            dr["PlayerID"] = this.PlayerID;
            if (this.TeamID == 0)
            {
                dr["Team"] = "FA";
            }
            else
            {
                dr["Team"] = SessionState.CurrentLeague.GetTeamById(this.TeamID).Mascot;
            }

            dr["Player"] = this.ShortName;
            dr["Position"] = this.Position;
            dr["Injury"] = this.InjuryDesc;
            dr["Length"] = this.InjuryStatus;
            return dr;
        }

        /// <summary>
        /// Playoffs picks the playoff or regular-season data and Historical picks career totals
        /// over the current-season entry. type selects which stat columns to fill by matching
        /// token-prefixed keys; several categories write into shared columns such as PassingYards,
        /// TD and Lng, and an unmatched type fills only the common columns.
        /// </summary>
        public System.Data.DataRow PlayerStatDataRow(System.Data.DataRow dr, string type, bool Historical, bool Playoffs)
        {
            dr["PlayerID"] = this.PlayerID;
            dr["Player"] = this.ShortName;
            if (this.TeamID != 0)
            {
                dr["Team"] = SessionState.CurrentLeague.GetTeamById(this.TeamID).Abbreviation;
            }
            else
            {
                dr["Team"] = "Free Agent";
            }

            PlayerStats stats;
            // The non-historical branches read PlayoffStats or SeasonStats, which create the
            // current-season entry if it is missing.
            if (Playoffs)
            {
                stats = Historical ? this.CareerPlayoffStats : this.PlayoffStats;
            }
            else
            {
                stats = Historical ? this.CareerStats : this.SeasonStats;
            }

            dr["Games"] = stats.Games;
            dr["GS"] = stats.GamesStarted;
            dr["Position"] = this.Position;
            switch (type)
            {
                case StringTable.TokenPrefix + "805551554":
                    dr["PassingAttempts"] = stats.PassingAttempts;
                    dr["PassingCompletions"] = stats.PassingCompletions;
                    dr["Intelligence"] = stats.PassingInterceptions;
                    dr["TD"] = stats.PassingTouchdowns;
                    dr["PassingYards"] = stats.PassingYards;
                    dr["PassingRating"] = stats.PassingRating;
                    dr["Pct"] = stats.PassCompletionPct;
                    dr["Lng"] = stats.LongestPass;
                    dr["Y/A"] = stats.PassingYardsPerAttempt;
                    dr["Y/C"] = stats.PassingYardsPerCompletion;
                    dr["TD%"] = stats.TDPct;
                    dr["INT%"] = stats.IntPct;
                    dr["SckPct"] = stats.SackPct;
                    break;
                case StringTable.TokenPrefix + "805551408":
                    dr["PassingAttempts"] = stats.RushingAttempts;
                    dr["PassingYards"] = stats.RushingYards;
                    dr["TD"] = stats.RushingTouchdowns;
                    dr["Avg"] = stats.RushingAverage;
                    dr["Fmb"] = stats.Fumbles;
                    dr["Fml"] = stats.FumblesLost;
                    dr["Lng"] = stats.LongestRun;
                    dr["Drp"] = stats.DroppedPasses;
                    break;
                case StringTable.TokenPrefix + "805551406":
                    dr["Catches"] = stats.Catches;
                    dr["PassingYards"] = stats.ReceivingYards;
                    dr["Avg"] = stats.ReceivingAverage;
                    dr["TD"] = stats.ReceivingTouchdowns;
                    dr["Lng"] = stats.LongestCatch;
                    dr["Drp"] = stats.DroppedPasses;
                    dr["Fmb"] = stats.Fumbles;
                    dr["Fml"] = stats.FumblesLost;
                    break;
                case StringTable.TokenPrefix + "805521609":
                    dr["Intelligence"] = stats.Interceptions;
                    dr["Tackling"] = stats.Tackles;
                    dr["Sacks"] = stats.Sacks;
                    dr["FFum"] = stats.ForcedFumbles;
                    dr["DefTD"] = stats.DefensiveTouchdowns;
                    dr["PDef"] = stats.PassesDefensed;
                    dr["MTkl"] = stats.MissedTackles;
                    dr["TkFL"] = stats.TacklesForLoss;
                    dr["S"] = stats.Safeties;
                    dr["BFG"] = stats.BlockedFG;
                    dr["BPAT"] = stats.BlockedPAT;
                    dr["BPu"] = stats.BlockedPunt;
                    break;
                case StringTable.TokenPrefix + "805565241":
                    dr["Punts"] = stats.Punts;
                    dr["PuntYards"] = stats.PuntYards;
                    dr["PI20"] = stats.PuntAverage;
                    dr["FGAtt"] = stats.FGAttempted;
                    dr["FGM"] = stats.FGMade;
                    dr["FG%"] = stats.FGPct;
                    dr["XPAtt"] = stats.XPAttempted;
                    dr["XPM"] = stats.XPMade;
                    dr["XP%"] = stats.XPPct;
                    break;
                case StringTable.TokenPrefix + "805565396":
                    dr["PuntRets"] = stats.PuntReturns;
                    dr["PuntYards"] = stats.PuntReturnYards;
                    dr["PuntRetTD"] = stats.PuntReturnTouchdowns;
                    dr["PuntRAvg"] = stats.PuntReturnAverage;
                    dr["KRets"] = stats.KickoffReturns;
                    dr["KRetYards"] = stats.KickoffReturnYards;
                    dr["KRetTD"] = stats.KickoffReturnTouchdowns;
                    dr["KRAvg"] = stats.KickoffReturnAverage;
                    break;
                case StringTable.TokenPrefix + "805565239":
                    dr["Plays"] = stats.Plays;
                    dr["Pen"] = stats.Penalties;
                    dr["PenYds"] = stats.PenaltyYards;

                    break;
                case StringTable.TokenPrefix + "805526682":
                    dr["Pancakes"] = stats.Pancakes;
                    dr["SckA"] = stats.SacksAllowed;
                    break;


            }
            return dr;
        }

        /// <summary>
        /// One table row: a relative link to Default.aspx?playerid=&lt;id&gt; without the web root
        /// alias, then nine attribute cells in a fixed order; kicking attributes, Tackling and
        /// Endurance are not shown.
        /// </summary>
        public string PlayerAttributeHTML()
        {
            System.Text.StringBuilder strXML = new System.Text.StringBuilder("<tr>");
            strXML.Append("<td align=\"center\"><font size=\"1\"><a href=\"Default.aspx?playerid=");
            strXML.Append(this.PlayerID);
            strXML.Append("\">");
            strXML.Append(this.ShortName + "</a>");
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.Strength);
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.Agility);
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.Arm);
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.Speed);
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.Hands);
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.Intelligence);
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.Accuracy);
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.PassBlocking);
            strXML.Append("</font></td>");
            strXML.Append("<td align=\"center\" bgcolor=\"#FFFFFF\"><font size=\"1\">");
            strXML.Append(this.Attributes.RunBlocking);
            strXML.Append("</font></td>");
            strXML.Append("</tr>");
            return strXML.ToString();
        }

        /// <summary>
        /// Adds one game's stats into the current-season entry, creating it if missing; the
        /// overload below accumulates into an entry the caller supplies instead.
        /// </summary>
        public void AddGameToSeason(PlayerStats gamestats)
        {
            League.AccumulateStats(this.SeasonStats, gamestats, true);
        }

		public void AddGameToSeason(PlayerStats gamestats, PlayerStats seasonstats)
		{
            League.AccumulateStats(seasonstats, gamestats, true);
		}

        public void AddGameToPlayoffs(PlayerStats gamestats)
        {
            League.AccumulateStats(this.PlayoffStats, gamestats, true);
        }

		public void AddGameToPlayoffs(PlayerStats gamestats, PlayerStats playoffstats)
		{
            League.AccumulateStats(playoffstats, gamestats, true);
		}

        /// <summary>
        /// Switches GameStats to the first Games entry whose ID matches the game; if none matches,
        /// GameStats stays as it was. GameStats must be non-null for the ID comparison.
        /// </summary>
        public void SetGameStats(PFS.Game g)
        {
            if (g.GameID != this.GameStats.ID)
            {
                foreach (PlayerStats gamestats in Games.Where(thestats => thestats.ID == g.GameID))
                {
                    this.GameStats = gamestats;
                    break;
                }
            }
        }
		
        /// <summary>
        /// Builds the player page: report body, a bio table with photo, size, college and draft
        /// line, the overall rating and attribute table, a personality table when enabled, then
        /// regular-season and playoff stats and game and season records.
        /// </summary>
        public string ToHTML(Enums.HtmlFormat htmltype)
        {
            System.Text.StringBuilder strXML = new System.Text.StringBuilder();
            strXML.Append(SessionState.CurrentLeague.BuildReportBody(true, htmltype, true, string.Empty));
            strXML.Append("<TABLE style=\"background-color: transparent\" BORDER=\"0\" WIDTH=\"900\">"); 
			strXML.Append("<TH COLSPAN=\"2\">");
            string photo = this.PlayerPictureHTML;
            if (photo.Length > 0)
            {
                strXML.AppendFormat("<tr><td COLSPAN=\"2\" align=\"center\">{0}</td></tr>", this.PlayerPictureHTML);
            }

            strXML.AppendFormat("<tr><td COLSPAN=\"2\" align=\"center\">{0}</td></tr>", this.FullNameWithPosition);
            strXML.AppendFormat("<tr><td align=left> Age: {0}</td></tr>", this.Age);
            strXML.AppendFormat("<tr><td align=left> Experience: {0}</td></tr>", this.Experience);
            strXML.AppendFormat("<tr><td align=left> Height: {0}</td></tr>", this.HeightDisplay);
            strXML.AppendFormat("<tr><td align=left> Weight: {0}</td></tr>", this.Weight);
            strXML.AppendFormat("<tr><td align=left> College: {0}</td></tr>", this.College);
            string DraftedBy;
            // DraftedByTeamID 0 or below is shown as undrafted; a positive value must refer to an
            // existing team.
            if (this.DraftedByTeamID > 0)
            {
                DraftedBy = string.Format("<tr><td align=left>Drafted: Round #{0}; Pick #{1} by the {2} in {3}</td></tr>", 
                    this.DraftRound, this.DraftPick, 
                    SessionState.CurrentLeague.GetTeamById(this.DraftedByTeamID).Mascot, this.DraftSeason);
            }
            else
            {
                DraftedBy = "<tr><td>Undrafted Free Agent</td></tr>";
            }

            strXML.AppendFormat("<tr><td align=left>{0}</td></tr>", DraftedBy);
            strXML.Append("</TABLE>");
            strXML.Append("</TH>");
            strXML.Append("</TR>");
            strXML.Append("<TR>");
            // With personalities enabled, Personality must be non-null, because the personality
            // table below reads every trait from it.
            if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
            {
                strXML.Append("<TD VALIGN=\"TOP\" WIDTH=\"5\"></TD>");
            }
            strXML.Append("<TD VALIGN=\"TOP\" WIDTH=\"310\">");
            strXML.Append("<TABLE style=\"background-color: transparent\" BORDER=\"0\" WIDTH=\"300\">");
            strXML.Append("<TH COLSPAN=\"2\">OVERALL RATING</th>");
            strXML.Append("<tr><td align=\"center\" bgcolor=#FFFF00>");
            strXML.Append("</td></tr></TABLE><br>");
            strXML.Append("<TABLE style=\"background-color: transparent\" BORDER=\"0\" WIDTH=\"900\">");
            strXML.Append("<TH COLSPAN=\"2\">Style Characteristics</th>");
            strXML.AppendFormat("<tr><td align=left width=\"200\">Overall</td><td align=left><b>{0}</b></td></tr>", this.PlayerRating);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Endurance</td><td align=left>{0}</td></tr>", this.Attributes.Endurance);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Strength</td><td align=left>{0}</td></tr>", this.Attributes.Strength);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Agility</td><td align=left>{0}</td></tr>", this.Attributes.Agility);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Arm</td><td align=left>{0}</td></tr>", this.Attributes.Arm);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Speed</td><td align=left>{0}</td></tr>", this.Attributes.Speed);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Hands</td><td align=left>{0}</td></tr>", this.Attributes.Hands);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Intelligence</td><td align=left>{0}</td></tr>", this.Attributes.Intelligence);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Accuracy</td><td align=left>{0}</td></tr>", this.Attributes.Accuracy);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Run Blocking</td><td align=left>{0}</td></tr>", this.Attributes.RunBlocking);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Tackling</td><td align=left>{0}</td></tr>", this.Attributes.Tackling);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Pass Blocking</td><td align=left>{0}</td></tr>", this.Attributes.PassBlocking);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Kick Distance</td><td align=left>{0}</td></tr>", this.Attributes.KickDistance);
            strXML.AppendFormat("<tr><td align=left width=\"200\">Kick Accuracy</td><td align=left>{0}</td></tr> ", this.Attributes.KickAccuracy);
            strXML.Append("</TABLE>");
            strXML.Append("<br>");
            if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
            {
                strXML.Append("<hr>");
                strXML.Append("<TABLE style=\"background-color: transparent\" BORDER=\"0\" WIDTH=\"900\">");
                strXML.Append("<TH COLSPAN=\"2\">Personality</th>");
                strXML.AppendFormat("<tr><td align=left width=\"200\">Leadership</td><td align=left>{0}</td></tr>", this.Personality.Leadership);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Money</td><td align=left>{0}</td></tr>", this.Personality.Money);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Workethic</td><td align=left>{0}</td></tr>", this.Personality.WorkEthic);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Security</td><td align=left>{0}</td></tr>", this.Personality.Security);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Competitiveness</td><td align=left>{0}</td></tr>", this.Personality.Competitiveness);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Loyalty</td><td align=left>{0}</td></tr>", this.Personality.Loyalty);
                strXML.AppendFormat("<tr><td align=left width=\"200\">TeamPlayer</td><td align=left>{0}</td></tr>", this.Personality.TeamPlayer);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Winning</td><td align=left>{0}</td></tr>", this.Personality.Winning);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Sportsmanship</td><td align=left>{0}</td></tr>", this.Personality.Sportsmanship);
                strXML.AppendFormat("<tr><td align=left width=\"200\">PlayingTime</td><td align=left>{0}</td></tr>", this.Personality.PlayingTime);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Social</td><td align=left>{0}</td></tr>", this.Personality.SocialDisposition);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Close to Home</td><td align=left>{0}</td></tr>", this.Personality.CloseToHome);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Morale</td><td align=left>{0}</td></tr>", this.Personality.Morale);
                strXML.AppendFormat("<tr><td align=left width=\"200\">Market Size</td><td align=left>{0}</td></tr> ", this.Personality.MarketSize);
                strXML.Append("</TABLE>");
                strXML.Append("<br>");
            }
            strXML.Append("</TD><TD VALIGN=\"TOP\">");
            // Regular-season tables come first, then playoff tables, both rendered with the
            // caller's html type.
            strXML.Append(this.StatsToHTML(htmltype, false));
            strXML.Append("<br>");
            strXML.Append(this.StatsToHTML(htmltype, true));
            strXML.Append("<br>");
            strXML.Append("<TABLE style=\"background-color: transparent\" BORDER=\"0\" WIDTH=\"500\"><TH>SINGLE GAME RECORD(S)</TH>");
            // The record tables always use the External format, whatever htmltype was passed in.
            strXML.Append(this.Records.PlayerToExternalHTML(Enums.HtmlFormat.External, Enums.RecordType.Game, false));
            strXML.Append("</TABLE>");
            strXML.Append("<TABLE style=\"background-color: transparent\" BORDER=\"0\" WIDTH=\"500\"><TH>SEASON RECORD(S)</TH>");
            strXML.Append(this.Records.PlayerToExternalHTML(Enums.HtmlFormat.External, Enums.RecordType.Season, false));
            strXML.Append("</TABLE>");
            strXML.Append("<br>");
            strXML.Append(League.BuildReportHeader(htmltype));
            return strXML.ToString();
        }

        /// <summary>
        /// Chooses the stats collection and career totals, then calls CategoryDisplay in a
        /// position-specific order so the position's main category comes first. CategoryDisplay
        /// writes into sb itself and returns an empty string, so each surrounding sb.Append adds
        /// nothing further.
        /// </summary>
        public string StatsToHTML(Enums.HtmlFormat htmltype, bool Playoffs)
        {
            System.Collections.Generic.List<PFS.PlayerStats> stats;
            PlayerStats careerstats;
            if (Playoffs)
            {
                stats = this.PlayoffStatsCollection;
                careerstats = this.CareerPlayoffStats;
            }
            else
            {
                stats = this.StatsCollection;
                careerstats = this.CareerStats;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Standalone output is wrapped with the report text before the tables and the report
            // header after them.
            if (htmltype == Enums.HtmlFormat.Standalone)
            {
                sb.Append(SessionState.CurrentLeague.BuildReportText(true, htmltype));
            }
            switch (this.Position)
            {
                case PFS.Enums.Position.QB:
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Passing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Rushing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Receiving, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Returning, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Defensiveback, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Kicking, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Offensive_Line, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Snaps, Playoffs, careerstats, stats));
                    break;
                case PFS.Enums.Position.RB:
                case PFS.Enums.Position.FB:
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Rushing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Receiving, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Returning, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Passing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Defensiveback, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Kicking, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Snaps, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Offensive_Line, Playoffs, careerstats, stats));
                    break;
                case PFS.Enums.Position.WR:
                case PFS.Enums.Position.TE:
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Receiving, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Rushing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Returning, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Passing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Defensiveback, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Kicking, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Snaps, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Offensive_Line, Playoffs, careerstats, stats));
                    break;
                case PFS.Enums.Position.G:
                case PFS.Enums.Position.T:
                case PFS.Enums.Position.C:
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Offensive_Line, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Receiving, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Rushing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Returning, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Passing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Defensiveback, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Kicking, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Snaps, Playoffs, careerstats, stats));
                    break;
                case PFS.Enums.Position.K:
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Kicking, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Snaps, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Offensive_Line, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Receiving, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Rushing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Returning, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Passing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Defensiveback, Playoffs, careerstats, stats));
                    break;
                case PFS.Enums.Position.P:
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Snaps, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Kicking, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Offensive_Line, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Receiving, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Rushing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Returning, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Passing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Defensiveback, Playoffs, careerstats, stats));
                    break;
                case PFS.Enums.Position.CB:
                case PFS.Enums.Position.LB:
                case PFS.Enums.Position.DT:
                case PFS.Enums.Position.DE:
                case PFS.Enums.Position.FS:
                case PFS.Enums.Position.SS:
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Defensiveback, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Returning, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Receiving, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Rushing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Passing, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Offensive_Line, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Kicking, Playoffs, careerstats, stats));
                    sb.Append(CategoryDisplay(sb, Constant.Categories.Snaps, Playoffs, careerstats, stats));
                    break;
            }
            if (htmltype == Enums.HtmlFormat.Standalone)
            {
                sb.Append(League.BuildReportHeader(htmltype));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes one category table into sb when the career total for that category is positive,
        /// with a row for every entry in stats (including seasons with no activity in that
        /// category) and a closing career row. Rows alternate, starting with the highlighted class.
        /// The Snaps category writes the punting table.
        /// </summary>
        private string CategoryDisplay(System.Text.StringBuilder sb, string Category, bool Playoffs, PlayerStats careerstats, System.Collections.Generic.List<PlayerStats> stats)
        {
            bool highlight;
            if (Category == Constant.Categories.Passing && careerstats.PassingAttempts > 0)
            {
                sb.Append(Constant.HTMLConstants.Begin_Table);
                sb.Append(Playoffs ? "<caption>Playoff Passing</caption>" : "<caption>Passing</caption>");
                sb.Append(Constant.HTMLConstants.Begin_Table_Row);
                sb.Append("<th>Year</th>");
                sb.Append("<th>Team</th>");
                sb.Append("<th>G</th>");
                sb.Append("<th>GS</th>");
                sb.Append("<th>Comp</th>");
                sb.Append("<th>Att</th>");
                sb.Append("<th>Yds</th>");
                sb.Append("<th>Pct</th>");
                sb.Append("<th>Lng</th>");
                sb.Append("<th>TD</th>");
                sb.Append("<th>Int</th>");
                sb.Append("<th>Att/G</th>");
                sb.Append("<th>Yds/G</th>");
                sb.Append("<th>TD%</th>");
                sb.Append("<th>Int%</th>");
                sb.Append("<th>Y/A</th>");
                sb.Append("<th>Y/C</th>");
                sb.Append("<th>1st</th>");
                sb.Append("<th>20+</th>");
                sb.Append("<th>40+</th>");
                sb.Append("<th>Sck</th>");
                sb.Append("<th>Sck%</th>");
                sb.Append("<th>Rate</th>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
                highlight = false;
                foreach (PlayerStats seasonstats in stats)
                {
                    highlight = !highlight;
                    sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                    sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                    sb.Append(seasonstats.Season);
                    sb.Append("</td><td>");
                    // A Team of 0 or below prints "Free Agent"; any other id must resolve to a
                    // team, whose abbreviation is shown upper-cased.
                    sb.Append(seasonstats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(seasonstats.Team).Abbreviation.ToUpper() : "Free Agent");
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Games);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.GamesStarted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingCompletions);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingAttempts);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingYards);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassCompletionPct);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.LongestPass);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingTouchdowns);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingInterceptions);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingAttemptsPerGame);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingYardsPerGame);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.TDPct);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.IntPct);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingYardsPerAttempt);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingYardsPerCompletion);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassFD);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Pass20);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Pass40);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.WasSacked);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.SackPct);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassingRating);
                    sb.Append("</td></tr>");
                }
                // The career row leaves the Team cell blank and uses the totals passed in, which
                // may differ from the sum of the rows if stats and careerstats come from different
                // sources.
                sb.Append("<tr class=\"career\">");
                sb.Append("<td>Career</td><td></td><td>");
                sb.Append(careerstats.Games);
                sb.Append("</td><td>");
                sb.Append(careerstats.GamesStarted);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingCompletions);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingAttempts);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingYards);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassCompletionPct);
                sb.Append("</td><td>");
                sb.Append(careerstats.LongestPass);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingTouchdowns);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingInterceptions);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingAttemptsPerGame);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingYardsPerGame);
                sb.Append("</td><td>");
                sb.Append(careerstats.TDPct);
                sb.Append("</td><td>");
                sb.Append(careerstats.IntPct);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingYardsPerAttempt);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingYardsPerCompletion);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassFD);
                sb.Append("</td><td>");
                sb.Append(careerstats.Pass20);
                sb.Append("</td><td>");
                sb.Append(careerstats.Pass40);
                sb.Append("</td><td>");
                sb.Append(careerstats.WasSacked);
                sb.Append("</td><td>");
                sb.Append(careerstats.SackPct);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassingRating);
                sb.Append("</td></tr>");
                sb.Append(Constant.HTMLConstants.End_Table);
            }
            if (Category == Constant.Categories.Rushing && careerstats.RushingAttempts > 0)
            {
                sb.Append(Constant.HTMLConstants.Begin_Table);
                sb.Append(Playoffs ? "<caption>Playoff Rushing</caption>" : "<caption>Rushing</caption>");
                sb.Append(Constant.HTMLConstants.Begin_Table_Row);
                sb.Append("<th>Year</th>");
                sb.Append("<th>Team</th>");
                sb.Append("<th>G</th>");
                sb.Append("<th>GS</th>");
                sb.Append("<th>Att</th>");
                sb.Append("<th>Yds</th>");
                sb.Append("<th>Avg</th>");
                sb.Append("<th>Lng</th>");
                sb.Append("<th>TD</th>");
                sb.Append("<th>Att/G</th>");
                sb.Append("<th>Yds/G</th>");
                sb.Append("<th>1st</th>");
                sb.Append("<th>1st%</th>");
                sb.Append("<th>20+</th>");
                sb.Append("<th>40+</th>");
                sb.Append("<th>FumL</th>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
                highlight = false;
                foreach (PlayerStats seasonstats in stats)
                {
                    highlight = !highlight;
                    sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                    sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                    sb.Append(seasonstats.Season);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(seasonstats.Team).Abbreviation.ToUpper() : "Free Agent");
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Games);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.GamesStarted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RushingAttempts);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RushingYards);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RushingAverage);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.LongestRun);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RushingTouchdowns);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RushingAttemptsPerGame);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RushingYardsPerGame);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RushFD);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RushFDPct);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Rush20);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Rush40);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FumblesLost);
                    sb.Append("</td></tr>");
                }
                sb.Append("<tr class=\"career\">");
                sb.Append("<td>Career</td><td></td><td>");
                sb.Append(careerstats.Games);
                sb.Append("</td><td>");
                sb.Append(careerstats.GamesStarted);
                sb.Append("</td><td>");
                sb.Append(careerstats.RushingAttempts);
                sb.Append("</td><td>");
                sb.Append(careerstats.RushingYards);
                sb.Append("</td><td>");
                sb.Append(careerstats.RushingAverage);
                sb.Append("</td><td>");
                sb.Append(careerstats.LongestRun);
                sb.Append("</td><td>");
                sb.Append(careerstats.RushingTouchdowns);
                sb.Append("</td><td>");
                sb.Append(careerstats.RushingAttemptsPerGame);
                sb.Append("</td><td>");
                sb.Append(careerstats.RushingYardsPerGame);
                sb.Append("</td><td>");
                sb.Append(careerstats.RushFD);
                sb.Append("</td><td>");
                sb.Append(careerstats.RushFDPct);
                sb.Append("</td><td>");
                sb.Append(careerstats.Rush20);
                sb.Append("</td><td>");
                sb.Append(careerstats.Rush40);
                sb.Append("</td><td>");
                sb.Append(careerstats.FumblesLost);
                sb.Append("</td></tr>");
                sb.Append(Constant.HTMLConstants.End_Table);
            }
            // Only completed catches open the receiving table; a player with receiving yards but
            // no catches gets no table.
            if (Category == Constant.Categories.Receiving && careerstats.Catches > 0)
            {
                sb.Append(Constant.HTMLConstants.Begin_Table);
                sb.Append(Playoffs ? "<caption>Playoff Receiving</caption>" : "<caption>Receiving</caption>");
                sb.Append(Constant.HTMLConstants.Begin_Table_Row);
                sb.Append("<th>Year</th>");
                sb.Append("<th>Team</th>");
                sb.Append("<th>G</th>");
                sb.Append("<th>GS</th>");
                sb.Append("<th>Rec</th>");
                sb.Append("<th>Yds</th>");
                sb.Append("<th>Avg</th>");
                sb.Append("<th>Lng</th>");
                sb.Append("<th>TD</th>");
                sb.Append("<th>Drp</th>");
                sb.Append("<th>Rec/G</th>");
                sb.Append("<th>Yds/G</th>");
                sb.Append("<th>1st</th>");
                sb.Append("<th>1st%</th>");
                sb.Append("<th>20+</th>");
                sb.Append("<th>40+</th>");
                sb.Append("<th>FumL</th>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
                highlight = false;
                foreach (PlayerStats seasonstats in stats)
                {
                    highlight = !highlight;
                    sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                    sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                    sb.Append(seasonstats.Season);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(seasonstats.Team).Abbreviation.ToUpper() : "Free Agent");
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Games);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.GamesStarted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Catches);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.ReceivingYards);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.ReceivingAverage);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.LongestCatch);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.ReceivingTouchdowns);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.DroppedPasses);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.CatchesPerGame);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.ReceivingYardsPerGame);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RecFD);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.RecFDPct);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Rec20);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Rec40);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FumblesLost);
                    sb.Append("</td></tr>");
                }
                sb.Append("<tr class=\"career\">");
                sb.Append("<td>Career</td><td></td><td>");
                sb.Append(careerstats.Games);
                sb.Append("</td><td>");
                sb.Append(careerstats.GamesStarted);
                sb.Append("</td><td>");
                sb.Append(careerstats.Catches);
                sb.Append("</td><td>");
                sb.Append(careerstats.ReceivingYards);
                sb.Append("</td><td>");
                sb.Append(careerstats.ReceivingAverage);
                sb.Append("</td><td>");
                sb.Append(careerstats.LongestCatch);
                sb.Append("</td><td>");
                sb.Append(careerstats.ReceivingTouchdowns);
                sb.Append("</td><td>");
                sb.Append(careerstats.DroppedPasses);
                sb.Append("</td><td>");
                sb.Append(careerstats.CatchesPerGame);
                sb.Append("</td><td>");
                sb.Append(careerstats.ReceivingYardsPerGame);
                sb.Append("</td><td>");
                sb.Append(careerstats.RecFD);
                sb.Append("</td><td>");
                sb.Append(careerstats.RecFDPct);
                sb.Append("</td><td>");
                sb.Append(careerstats.Rec20);
                sb.Append("</td><td>");
                sb.Append(careerstats.Rec40);
                sb.Append("</td><td>");
                sb.Append(careerstats.FumblesLost);
                sb.Append("</td></tr>");
                sb.Append(Constant.HTMLConstants.End_Table);
            }
            // Shown when kickoff or punt returns exist; both kinds of columns are printed either
            // way.
            if (Category == Constant.Categories.Returning && (careerstats.KickoffReturns + careerstats.PuntReturns > 0))
            {
                sb.Append(Constant.HTMLConstants.Begin_Table);
                sb.Append(Playoffs ? "<caption>Playoff Returns</caption>" : "<caption>Returns</caption>");
                sb.Append(Constant.HTMLConstants.Begin_Table_Row);
                sb.Append("<th>Year</th>");
                sb.Append("<th>Team</th>");
                sb.Append("<th>G</th>");
                sb.Append("<th>GS</th>");
                sb.Append("<th>KR</th>");
                sb.Append("<th>KR Yds</th>");
                sb.Append("<th>KR Avg</th>");
                sb.Append("<th>KR Lng</th>");
                sb.Append("<th>KR TD</th>");
                sb.Append("<th>PR</th>");
                sb.Append("<th>PR Yds</th>");
                sb.Append("<th>PR Avg</th>");
                sb.Append("<th>PR Lng</th>");
                sb.Append("<th>PR TD</th>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
                highlight = false;
                foreach (PlayerStats seasonstats in stats)
                {
                    highlight = !highlight;
                    sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                    sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                    sb.Append(seasonstats.Season);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(seasonstats.Team).Abbreviation.ToUpper() : "Free Agent");
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Games);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.GamesStarted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.KickoffReturns);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.KickoffReturnYards);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.KickoffReturnAverage);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.LongestKickoffReturn);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.KickoffReturnTouchdowns);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PuntReturns);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PuntReturnYards);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PuntReturnAverage);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.LongestPuntReturn);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PuntReturnTouchdowns);
                    sb.Append("</td></tr>");
                }
                sb.Append("<tr class=\"career\">");
                sb.Append("<td>Career</td><td></td><td>");
                sb.Append(careerstats.Games);
                sb.Append("</td><td>");
                sb.Append(careerstats.GamesStarted);
                sb.Append("</td><td>");
                sb.Append(careerstats.KickoffReturns);
                sb.Append("</td><td>");
                sb.Append(careerstats.KickoffReturnYards);
                sb.Append("</td><td>");
                sb.Append(careerstats.KickoffReturnAverage);
                sb.Append("</td><td>");
                sb.Append(careerstats.LongestKickoffReturn);
                sb.Append("</td><td>");
                sb.Append(careerstats.KickoffReturnTouchdowns);
                sb.Append("</td><td>");
                sb.Append(careerstats.PuntReturns);
                sb.Append("</td><td>");
                sb.Append(careerstats.PuntReturnYards);
                sb.Append("</td><td>");
                sb.Append(careerstats.PuntReturnAverage);
                sb.Append("</td><td>");
                sb.Append(careerstats.LongestPuntReturn);
                sb.Append("</td><td>");
                sb.Append(careerstats.PuntReturnTouchdowns);
                sb.Append("</td></tr>");
                sb.Append(Constant.HTMLConstants.End_Table);
            }
            // Any defensive activity at all, including a single recovered fumble, shows the
            // defense table.
            if (Category == Constant.Categories.Defensiveback && (careerstats.Tackles + careerstats.Sacks + careerstats.Safeties + careerstats.Interceptions + careerstats.PassesDefensed + careerstats.ForcedFumbles + careerstats.RecoveredFumbles > 0))
            {
                sb.Append(Constant.HTMLConstants.Begin_Table);
                sb.Append(Playoffs ? "<caption>Playoff Defense</caption>" : "<caption>Defense</caption>");
                sb.Append(Constant.HTMLConstants.Begin_Table_Row);
                sb.Append("<th>Year</th>");
                sb.Append("<th>Team</th>");
                sb.Append("<th>G</th>");
                sb.Append("<th>GS</th>");
                sb.Append("<th>Tkl</th>");
                sb.Append("<th>TFL</th>");
                sb.Append("<th>MTkl</th>");
                sb.Append("<th>FF/FR</th>");
                sb.Append("<th>Sck</th>");
                sb.Append("<th>Int</th>");
                sb.Append("<th>PD</th>");
                sb.Append("<th>Sfty</th>");
                sb.Append("<th>DefTD</th>");
                sb.Append("<th>Blk</th>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
                highlight = false;
                foreach (PlayerStats seasonstats in stats)
                {
                    highlight = !highlight;
                    sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                    sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                    sb.Append(seasonstats.Season);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(seasonstats.Team).Abbreviation.ToUpper() : "Free Agent");
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Games);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.GamesStarted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Tackles);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.TacklesForLoss);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.MissedTackles);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.ForcedFumbles + "/" + seasonstats.RecoveredFumbles);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Sacks);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Interceptions);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PassesDefensed);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Safeties);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.DefensiveTouchdowns);
                    sb.Append("</td><td>");
                    // Blocked kicks print as punt/PAT/FG counts, for example 1/0/2.
                    sb.Append(seasonstats.BlockedPunt + "/" + seasonstats.BlockedPAT + "/" + seasonstats.BlockedFG);
                    sb.Append("</td></tr>");
                }
                sb.Append("<tr class=\"career\">");
                sb.Append("<td>Career</td><td></td><td>");
                sb.Append(careerstats.Games);
                sb.Append("</td><td>");
                sb.Append(careerstats.GamesStarted);
                sb.Append("</td><td>");
                sb.Append(careerstats.Tackles);
                sb.Append("</td><td>");
                sb.Append(careerstats.TacklesForLoss);
                sb.Append("</td><td>");
                sb.Append(careerstats.MissedTackles);
                sb.Append("</td><td>");
                sb.Append(careerstats.ForcedFumbles + "/" + careerstats.RecoveredFumbles);
                sb.Append("</td><td>");
                sb.Append(careerstats.Sacks);
                sb.Append("</td><td>");
                sb.Append(careerstats.Interceptions);
                sb.Append("</td><td>");
                sb.Append(careerstats.PassesDefensed);
                sb.Append("</td><td>");
                sb.Append(careerstats.Safeties);
                sb.Append("</td><td>");
                sb.Append(careerstats.DefensiveTouchdowns);
                sb.Append("</td><td>");
                sb.Append(careerstats.BlockedPunt + "/" + careerstats.BlockedPAT + "/" + careerstats.BlockedFG);
                sb.Append("</td></tr>");
                sb.Append(Constant.HTMLConstants.End_Table);
            }
            if (Category == Constant.Categories.Kicking && (careerstats.FGAttempted + careerstats.XPAttempted > 0))
            {
                sb.Append(Constant.HTMLConstants.Begin_Table);
                sb.Append(Playoffs ? "<caption>Playoff Kicking</caption>" : "<caption>Kicking</caption>");
                sb.Append(Constant.HTMLConstants.Begin_Table_Row);
                sb.Append("<th>Year</th>");
                sb.Append("<th>Team</th>");
                sb.Append("<th>G</th>");
                sb.Append("<th>GS</th>");
                sb.Append("<th>XPM</th>");
                sb.Append("<th>XPA</th>");
                sb.Append("<th>XP%</th>");
                sb.Append("<th>FGM</th>");
                sb.Append("<th>FGA</th>");
                sb.Append("<th>FG%</th>");
                sb.Append("<th>0-19</th>");
                sb.Append("<th>20-29</th>");
                sb.Append("<th>30-39</th>");
                sb.Append("<th>40-49</th>");
                sb.Append("<th>50+</th>");
                sb.Append("<th>Lng</th>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
                highlight = false;
                foreach (PlayerStats seasonstats in stats)
                {
                    highlight = !highlight;
                    sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                    sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                    sb.Append(seasonstats.Season);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(seasonstats.Team).Abbreviation.ToUpper() : "Free Agent");
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Games);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.GamesStarted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.XPMade);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.XPAttempted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.XPPct);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FGMade);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FGAttempted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FGPct);
                    sb.Append("</td><td>");
                    // Field goal distance bands print as made/attempted, for example 3/4.
                    sb.Append(seasonstats.FGM_u20 + "/" + seasonstats.FGA_u20);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FGM_2029 + "/" + seasonstats.FGA_2029);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FGM_3039 + "/" + seasonstats.FGA_3039);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FGM_4049 + "/" + seasonstats.FGA_4049);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.FGM_50 + "/" + seasonstats.FGA_50);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.LongestFG);
                    sb.Append("</td></tr>");
                }
                sb.Append("<tr class=\"career\">");
                sb.Append("<td>Career</td><td></td><td>");
                sb.Append(careerstats.Games);
                sb.Append("</td><td>");
                sb.Append(careerstats.GamesStarted);
                sb.Append("</td><td>");
                sb.Append(careerstats.XPMade);
                sb.Append("</td><td>");
                sb.Append(careerstats.XPAttempted);
                sb.Append("</td><td>");
                sb.Append(careerstats.XPPct);
                sb.Append("</td><td>");
                sb.Append(careerstats.FGMade);
                sb.Append("</td><td>");
                sb.Append(careerstats.FGAttempted);
                sb.Append("</td><td>");
                sb.Append(careerstats.FGPct);
                sb.Append("</td><td>");
                sb.Append(careerstats.FGM_u20 + "/" + careerstats.FGA_u20);
                sb.Append("</td><td>");
                sb.Append(careerstats.FGM_2029 + "/" + careerstats.FGA_2029);
                sb.Append("</td><td>");
                sb.Append(careerstats.FGM_3039 + "/" + careerstats.FGA_3039);
                sb.Append("</td><td>");
                sb.Append(careerstats.FGM_4049 + "/" + careerstats.FGA_4049);
                sb.Append("</td><td>");
                sb.Append(careerstats.FGM_50 + "/" + careerstats.FGA_50);
                sb.Append("</td><td>");
                sb.Append(careerstats.LongestFG);
                sb.Append("</td></tr>");
                sb.Append(Constant.HTMLConstants.End_Table);
            }
            // Career punts above 0 open the punting table.
            if (Category == Constant.Categories.Snaps && careerstats.Punts > 0)
            {
                sb.Append(Constant.HTMLConstants.Begin_Table);
                sb.Append(Playoffs ? "<caption>Playoff Punting</caption>" : "<caption>Punting</caption>");
                sb.Append(Constant.HTMLConstants.Begin_Table_Row);
                sb.Append("<th>Year</th>");
                sb.Append("<th>Team</th>");
                sb.Append("<th>G</th>");
                sb.Append("<th>GS</th>");
                sb.Append("<th>Punts</th>");
                sb.Append("<th>Punt Yds</th>");
                sb.Append("<th>Avg</th>");
                sb.Append("<th>In20</th>");
                sb.Append("<th>Punt Lng</th>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
                highlight = false;
                foreach (PlayerStats seasonstats in stats)
                {
                    highlight = !highlight;
                    sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                    sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                    sb.Append(seasonstats.Season);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(seasonstats.Team).Abbreviation.ToUpper() : "Free Agent");
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Games);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.GamesStarted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Punts);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PuntYards);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PuntAverage);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.PuntsInside20);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.LongestPunt);
                    sb.Append("</td></tr>");
                }
                sb.Append("<tr class=\"career\">");
                sb.Append("<td>Career</td><td></td><td>");
                sb.Append(careerstats.Games);
                sb.Append("</td><td>");
                sb.Append(careerstats.GamesStarted);
                sb.Append("</td><td>");
                sb.Append(careerstats.Punts);
                sb.Append("</td><td>");
                sb.Append(careerstats.PuntYards);
                sb.Append("</td><td>");
                sb.Append(careerstats.PuntAverage);
                sb.Append("</td><td>");
                sb.Append(careerstats.PuntsInside20);
                sb.Append("</td><td>");
                sb.Append(careerstats.LongestPunt);
                sb.Append("</td></tr>");
                sb.Append(Constant.HTMLConstants.End_Table);
            }
            if (Category == Constant.Categories.Offensive_Line && (careerstats.Pancakes + careerstats.SacksAllowed > 0))
            {
                sb.Append(Constant.HTMLConstants.Begin_Table);
                sb.Append(Playoffs ? "<caption>Playoff Blocking</caption>" : "<caption>Blocking</caption>");
                sb.Append(Constant.HTMLConstants.Begin_Table_Row);
                sb.Append("<th>Year</th>");
                sb.Append("<th>Team</th>");
                sb.Append("<th>G</th>");
                sb.Append("<th>GS</th>");
                sb.Append("<th>Pancakes</th>");
                sb.Append("<th>SckA</th>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
                highlight = false;
                foreach (PlayerStats seasonstats in stats)
                {
                    highlight = !highlight;
                    sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                    sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                    sb.Append(seasonstats.Season);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(seasonstats.Team).Abbreviation.ToUpper() : "Free Agent");
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Games);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.GamesStarted);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.Pancakes);
                    sb.Append("</td><td>");
                    sb.Append(seasonstats.SacksAllowed);
                    sb.Append("</td></tr>");
                }
                sb.Append("<tr class=\"career\">");
                sb.Append("<td>Career</td><td></td><td>");
                sb.Append(careerstats.Games);
                sb.Append("</td><td>");
                sb.Append(careerstats.GamesStarted);
                sb.Append("</td><td>");
                sb.Append(careerstats.Pancakes);
                sb.Append("</td><td>");
                sb.Append(careerstats.SacksAllowed);
                sb.Append("</td></tr>");
                sb.Append(Constant.HTMLConstants.End_Table);
            }
            // Always empty; all output was already written into sb.
            return string.Empty;
        }

        /// <summary>
        /// Lists each game with a positive ID and SBWins of 0, with a link to
        /// Default.aspx?gameid=&lt;id&gt;. Each such game ID must appear only once in Games,
        /// because a repeated key makes Dictionary.Add throw.
        /// </summary>
        public string GameLogHTML(Enums.HtmlFormat htmltype)
        {
            System.Collections.Generic.Dictionary<int, string> gamedata = new System.Collections.Generic.Dictionary<int, string>();
            foreach (PlayerStats gamestats in this.Games.Where(theGame => theGame.ID > 0 && theGame.SBWins == 0))
            {
                gamedata.Add(gamestats.ID, gamestats.PerformanceDisplay(this, true, false));
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, htmltype));
            sb.Append(Constant.HTMLConstants.Begin_Table);
            sb.Append("<tr><th>Game</th><th></th></tr>");
            bool highlight = false;
            foreach (int key in gamedata.Keys)
            {
                highlight = !highlight;
                sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                sb.Append(gamedata[key]);
                sb.Append("</td>");
                sb.Append("<td align=\"center\">");
                sb.Append("<a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "Default.aspx?gameid=" + key + "\">-VIEW-</a>");
                sb.Append("</td>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
            }
            sb.Append(Constant.HTMLConstants.End_Table);
            sb.Append(League.BuildReportHeader(htmltype));
            return sb.ToString();
        }

        /// <summary>
        /// One row per message text, in list order; the text is inserted as stored.
        /// </summary>
        public string PlayerHistoryHTML(Enums.HtmlFormat htmltype)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, htmltype));
            sb.Append(Constant.HTMLConstants.Begin_Table);
            sb.Append("<tr><th>History</th></tr>");
            bool highlight = false;
            foreach (string s in this.Messages.Select(m => m.Text))
            {
                highlight = !highlight;
                sb.Append(highlight ? "<tr class=\"highlight\">" : Constant.HTMLConstants.Begin_Table_Row);
                sb.Append(Constant.HTMLConstants.Begin_Table_Cell);
                sb.Append(s);
                sb.Append("</td>");
                sb.Append(Constant.HTMLConstants.End_Table_Row);
            }
            sb.Append(Constant.HTMLConstants.End_Table);
            sb.Append(League.BuildReportHeader(htmltype));
            return sb.ToString();
        }
		
        /// <summary>
        /// Advances the position by one tick of Velocity; Move, Run, Chase and Stop set Velocity
        /// before this is applied.
        /// </summary>
        public void InternalUpdate()
        {
            this.X = this.X + this.velocity.X;
            this.Y = this.Y + this.velocity.Y;
        }

        /// <summary>
        /// Distance thresholds in field units: collision 1.25, evasive range 4.85 and grab range
        /// 3.39; ReachedWP uses 1.75.
        /// </summary>
        public bool CollidesWith(Player p)
        {
            Vector2F v = new Vector2F(p.X - this.X, p.Y - this.Y);
            return v.GetLength() <= 1.25f;
        }

        public bool EvasiveMoves(Player p)
        {
            Vector2F v = new Vector2F(p.X - this.X, p.Y - this.Y);
            return v.GetLength() <= 4.85f;
        }

        public bool CloseEnoughToGrab(Player p)
        {
            Vector2F v = new Vector2F(p.X - this.X, p.Y - this.Y);
            return v.GetLength() <= 3.39f;
        }

        /// <summary>
        /// The fumbler always reaches his own ball; anyone else must be within 5.39, or 7.59 when
        /// the fumbler is a QB.
        /// </summary>
        public bool CloseEnoughToRecoverFumble(PFS.Player fumbler)
        {
            if (fumbler.PlayerID == this.PlayerID)
            {
                return true;
            }

            Vector2F v = new Vector2F(fumbler.X - this.X, fumbler.Y - this.Y);
            float distance = 5.39f;
            if (fumbler.Position == Enums.Position.QB)
            {
                distance = 7.59f;
            }

            return v.GetLength() <= distance;
        }

        /// <summary>
        /// Defenders within 12 of the receiver can intercept; free safeties reach 30.
        /// </summary>
        public bool CloseEnoughToIntercept(PFS.Player receiver)
        {
            Vector2F v = new Vector2F(receiver.X - this.X, receiver.Y - this.Y);
            float distance = 12f;
            if (this.Position == PFS.Enums.Position.FS)
            {
                distance = 30f;
            }

            return v.GetLength() <= distance;
        }

        public bool ReachedWP(PFS.Action a)
        {
            Vector2F v = new Vector2F(a.X - this.X, a.Y - this.Y);
            return v.GetLength() <= 1.75f;
        }

        /// <summary>
        /// Runs one tick of an action and marks it complete when done. Warp and Teleport both jump
        /// to the target at once.
        /// </summary>
        public void ExecuteAction(PFS.Action a, int iteration, Play play)
        {
            switch (a.Type)
            {
                case Constant.ActionTypes.Warp:
                    this.X = a.X;
                    this.Y = a.Y;
                    a.Complete = true;
                    break;
                case Constant.ActionTypes.Teleport:
                    this.X = a.X;
                    this.Y = a.Y;
                    a.Complete = true;
                    break;
                // Delay keeps the player still while counting CurrentDelay up: with Delay 3 and a
                // start of 0, three calls stop the player and the fourth marks the action complete
                // without stopping.
                case Constant.ActionTypes.Delay:
                    if (a.CurrentDelay < a.Delay)
                    {
                        this.Stop();
                        a.Complete = false;
                        a.CurrentDelay++;
                    }
                    else
                    {
                        a.Complete = true;
                    }
                    break;
                case Constant.ActionTypes.Move:
                    // Move completes on coming within 1.75 of the waypoint or after iteration
                    // 1000, leaving Velocity unchanged; otherwise it points Velocity at the
                    // waypoint at CurrentSpeed.
                    if (!this.EngagedInBlock)
                    {
                        if (this.ReachedWP(a) || iteration > 1000)
                        {
                            a.Complete = true;
                        }
                        else
                        {
                            a.Complete = false;
                            Vector2F v = new Vector2F(a.X - this.X, a.Y - this.Y);
                            v.Normalize();
                            v *= this.CurrentSpeed(iteration, play);
                            this.Velocity = v;
                        }
                    }
                    else
                    {
                        // An engaged player stays stopped and breaks free when a 1-110 roll falls
                        // under Strength, roughly Strength/110 per tick (about 72% at Strength
                        // 80).
                        this.Stop();
                        if (GameDataUtilities.NextIntBetween(1, 110) < this.Attributes.Strength)
                        {
                            this.EngagedInBlock = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The initializer overwrites the constructor arguments, so the new velocity is always
        /// zero.
        /// </summary>
        public void Stop()
        {
            Vector2F velocity = new Vector2F(X, Y) { X = 0, Y = 0 };
            this.Velocity = velocity;
        }

        /// <summary>
        /// Steers the ball carrier toward Y = 300. When a 1-100 roll exceeds Intelligence (about
        /// 30% of the time at 70), a lateral drift of -4..4 is added to the heading.
        /// </summary>
        public void Run(System.Collections.Generic.List<PFS.Player> defense, int iteration, Play play)
        {
            float IDO = 0.0f;
            if (GameDataUtilities.NextIntBetween(1, 100) > this.Intelligence)
            {
                IDO += GameDataUtilities.NextIntBetween(-4, 4);
            }

            Vector2F v = new Vector2F(IDO, 300 - this.Y);
            v.Normalize();
            // Each unblocked defender ahead (greater Y) within 4.85 adds its own unit heading, and
            // the sum is renormalized after each addition before scaling by CurrentSpeed.
            foreach (Vector2F d in defense.Where(thePlayer => !thePlayer.EngagedInBlock).Where(thePlayer => thePlayer.Y > this.Y).Where(thePlayer => this.EvasiveMoves(thePlayer)).Select(thePlayer => thePlayer.Velocity))
            {
                d.Normalize();
                v = v + d;
                v.Normalize();
            }
            v *= this.CurrentSpeed(iteration, play);
            this.Velocity = v;
        }

        /// <summary>
        /// Tries to block the first defender that is unengaged and within grab range; the method
        /// returns after that single attempt, successful or not. Ball carriers never block.
        /// </summary>
        public void Block(System.Collections.Generic.List<PFS.Player> defense, PFS.Play play)
        {
            if (this.HasBall)
            {
                return;
            }

            foreach (PFS.Player d in defense)
            {
                if (!d.EngagedInBlock && this.CloseEnoughToGrab(d))
                {
                    int Rank;
                    // Pass blocks start at 60 and run blocks at 20, plus a tenth of the attribute
                    // difference truncated toward zero. Example pass block: 80 + 75 + 75 + 60 + 4
                    // = 294 against 2 + 85 + 70 + 70 + 70 = 297 gives -0.3, truncated to 0, so
                    // Rank stays 60.
                    if (play.Type == Constant.PlayTypes.Pass)
                    {
                        Rank = 60;
                        Rank += (int)(((this.Attributes.Strength + this.Attributes.PassBlocking + this.Attributes.PassBlocking + this.Attributes.Agility + this.Experience) - (d.Experience + d.Attributes.Strength + d.Attributes.Tackling + d.Attributes.Tackling + d.Attributes.Agility)) * 0.1);
                    }
                    else
                    {
                        Rank = 20;
                        Rank += (int)(((this.Attributes.Strength + this.Attributes.RunBlocking + this.Attributes.RunBlocking + this.Experience) - (d.Experience + d.Attributes.Strength + d.Attributes.Tackling + d.Attributes.Tackling)) * 0.1);
                    }

                    // A weight edge over 20 or over 10 moves Rank by 10 or 5 either way: 310
                    // against 280 adds 10, giving 70.
                    if (this.Weight - d.Weight > 20)
                    {
                        Rank += 10;
                    }
                    else if (this.Weight - d.Weight > 10)
                    {
                        Rank += 5;
                    }
                    else if (d.Weight - this.Weight > 20)
                    {
                        Rank -= 10;
                    }
                    else if (d.Weight - this.Weight > 10)
                    {
                        Rank -= 5;
                    }

                    int Roll = GameDataUtilities.NextIntBetween(1, 100);

                    // A roll under Rank locks both players in the block and stops them. A roll of
                    // 1 or 2 also gives G, T, C, TE, FB or RB blockers a pancake when a 10-150
                    // roll falls under the average of Strength, Hands and both blocking ratings.
                    if (Roll < Rank)
                    {
                        if (Roll < 3 && GameDataUtilities.NextIntBetween(10, 150) < (this.Attributes.Strength + this.Attributes.Hands + this.Attributes.PassBlocking + this.Attributes.RunBlocking) / 4)
                        {
                            if (this.Position == PFS.Enums.Position.G || this.Position == Enums.Position.T || this.Position == Enums.Position.C || this.Position == Enums.Position.TE || this.Position == Enums.Position.FB || this.Position == Enums.Position.RB)
                            {
                                this.GameStats.Pancakes += 1;
                            }
                        }
                        d.EngagedInBlock = true;
                        this.EngagedInBlock = true;
                        this.Stop();
                        d.Stop();
                        return;
                    }
                    else
                    {
                        // A failed attempt only records this blocker on the defender; neither
                        // player is engaged or stopped.
                        d.BlockedBy = this;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Pursues TargetPlayer unless engaged or without a target, in which case it stops.
        /// Normally it leads the target: time to reach is distance / speed, and the target's
        /// velocity times that time is added, so 20 units at speed 2.5 aims 8 ticks ahead.
        /// </summary>
        public void Chase(int iteration, Play play)
        {
            if (!this.EngagedInBlock && this.TargetPlayer != null)
            {
                Vector2F v = new Vector2F(this.TargetPlayer.X - this.X, this.TargetPlayer.Y - this.Y);
                // When the target is within 3 laterally and more than 6 lower in Y, the pursuer
                // aims straight at it without leading.
                bool right = (Math.Abs(this.TargetPlayer.X - this.X) < 3 && (this.TargetPlayer.Y + 6) < this.Y);
                if (!right)
                {
                    float t = v.GetLength() / this.CurrentSpeed(iteration, play);
                    v += this.TargetPlayer.Velocity * t;
                }

                v.Normalize();
                v *= this.CurrentSpeed(iteration, play);
                this.Velocity = v;
                return;
            }
            this.Stop();
        }

        public float X
        {
            get
            {
                return this.x;
            }

            set
            {
                this.x = value;
            }
        }

        public float Y
        {
            get
            {
                return this.y;
            }

            set
            {
                this.y = value;
            }
        }

        public Vector2F Velocity
        {
            get
            {
                return this.velocity;
            }

            set
            {
                this.velocity = value;
            }
        }

        /// <summary>
        /// Never returns null: a missing list, as after loading, is created and stored on read.
        /// </summary>
        public System.Collections.Generic.List<PFS.Action> Actions
        {
            get
            {
                return this.actions ?? (this.actions = new System.Collections.Generic.List<PFS.Action>());
            }

            set
            {
                this.actions = value;
            }
        }
    }
}
