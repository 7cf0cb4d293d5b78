/*
 * Gathers the program's named constants as enums nested in one sealed class, so they are written
 * Enums.Position, Enums.LeagueState and so on. DraftSelection stores an Enums.Position, and each
 * formation class stamps its own Enums.Formation member as its Name. Most of these enums are
 * backed by short and the rest by int. Unless a value is given explicitly, members are numbered
 * from 0 in declaration order, so inserting a member renumbers every member after it. Several
 * enums carry System.ComponentModel Description attributes that hold display text and leave names
 * and numbers untouched.
 */
#region

using System.ComponentModel;

#endregion

namespace PFS
{
    /// <summary>
    /// Has no members of its own and only scopes the nested enums.
    /// </summary>
    public sealed class Enums
    {
        #region Nested type: GameType

        /// <summary>
        /// Members count up from 0: Preseason 0, RegularSeason 1, Playoffs 2, ProBowl 3, Exhibition
        /// 4.
        /// </summary>
        public enum GameType : short
        {
            Preseason,
            RegularSeason,
            Playoffs,
            ProBowl,
            Exhibition
        }

        #endregion

        #region Nested type: HistoryType

        /// <summary>
        /// Playoffs and ProBowl here are distinct from the same names in GameType and have other
        /// numbers: 1 and 2 here, 2 and 3 there. Casting one enum to the other by number therefore
        /// mixes them up.
        /// </summary>
        public enum HistoryType : short
        {
            Standings,
            Playoffs,
            ProBowl,
            Draft,
            Awards,
            Leaders,
            HistoricalStandings
        }

        #endregion

        #region Nested type: LeagueFormat

        /// <summary>
        /// Forty-six members are numbered 0 to 45. Casts and protobuf-net both carry these numbers,
        /// so a new format belongs at the end, after Custom72Team16Game at 45.
        /// </summary>
        public enum LeagueFormat : short
        {
            NFL,
            USFL14,
            USFL18,
            Custom10Team13Game,
            Custom12Team16Game,
            AFLNFL,
            Custom12Team13Game,
            Custom66Team30Game,
            Custom24Team26Game,
            Custom24Team16Game,
            Custom28Team16Game,
            Custom30Team16Game,
            Custom26Team14Game,
            Custom14Team13Game,
            Custom16Team14Game,
            Custom14Team14Game,
            Custom36Team18Game,
            Custom24Team12Game,
            UFL,
            AFLNFL1966,
            AFLNFL1967,
            AFLNFL1968,
            Custom40Team18Game,
            WLAF,
            CFL,
            Custom16Team18Game,
            Custom20Team18Game,
            Custom14Team16Game,
            Custom18Team14Game,
            Custom16Team16Game,
            Custom18Team16Game,
            Custom10Team18Game,
            /// <summary>
            /// NFL1950 is 32 and NFL1970 is 33; a cast or a stored value carries these numbers, not
            /// the names.
            /// </summary>
            NFL1950,
            NFL1970,
            Custom12Team16Game3Divisions,
            Custom72Team14Game,
            Custom24Team14Game,
            USFL8,
            Custom50Team16Game,
            Custom20Team16Game,
            Custom56Team16Game,
            Custom6Team14Game,
            Custom32Team16Game,
            Custom28Team14Game,
            Custom31Team16Game,
            /// <summary>
            /// The trailing comma after the last member is legal C# and adds no member.
            /// </summary>
            Custom72Team16Game,
        }

        #endregion

        #region Nested type: LeagueState

        /// <summary>
        /// Numbers follow declaration order: CreationDraft 0, PreSeason 1, Draft 2, FreeAgencyDay1
        /// to FreeAgencyDay5 are 3 to 7, TrainingCamps 8, RegularSeason 9, Playoffs 10, EndOfSeason
        /// 11, BeginningOfSeason 12, ProBowl 13 and EndOfYearAwards 14.
        /// </summary>
        public enum LeagueState : short
        {
            /// <summary>
            /// Description text is for display only; a member's number comes solely from its place
            /// in the list.
            /// </summary>
            [Description("Creation Draft")]
            CreationDraft,
            [Description("Preseason")]
            PreSeason,
            [Description("Draft")]
            Draft,
            [Description("Post-Draft Free Agency - Round 1")]
            FreeAgencyDay1,
            [Description("Post-Draft Free Agency - Round 2")]
            FreeAgencyDay2,
            [Description("Post-Draft Free Agency - Round 3")]
            FreeAgencyDay3,
            [Description("Post-Draft Free Agency - Round 4")]
            FreeAgencyDay4,
            [Description("Post-Draft Free Agency - Round 5")]
            FreeAgencyDay5,
            [Description("Training Camps")]
            TrainingCamps,
            [Description("Regular Season")]
            RegularSeason,
            [Description("Playoffs")]
            Playoffs,
            [Description("End of Season")]
            EndOfSeason,
            [Description("Beginning of Season")]
            BeginningOfSeason,
            [Description("Pro Bowl")]
            ProBowl,
            [Description("Season Awards")]
            EndOfYearAwards,
            /// <summary>
            /// The pre-draft rounds are numbered 15 to 19, above EndOfYearAwards at 14 and far from
            /// the post-draft rounds at 3 to 7. Comparing LeagueState values with &lt; or &gt;
            /// therefore does not keep the two sets of free agency rounds together.
            /// </summary>
            [Description("Pre-Draft Free Agency - Round 1")]
            PreDraftFreeAgencyDay1,
            [Description("Pre-Draft Free Agency - Round 2")]
            PreDraftFreeAgencyDay2,
            [Description("Pre-Draft Free Agency - Round 3")]
            PreDraftFreeAgencyDay3,
            [Description("Pre-Draft Free Agency - Round 4")]
            PreDraftFreeAgencyDay4,
            [Description("Pre-Draft Free Agency - Round 5")]
            PreDraftFreeAgencyDay5
        }

        #endregion

        #region Nested type: LeagueType

        /// <summary>
        /// Sandbox is 0, so an unset LeagueType reads as Sandbox.
        /// </summary>
        public enum LeagueType : short
        {
            Sandbox,
            Online,
            Career
        }

        #endregion

        #region Nested type: MessageType

        public enum MessageType : short
        {
            Transaction,
            EMail,
            Injury,
            News,
            /// <summary>
            /// Transaction is 0 and so is the default for an unset MessageType; PlayerHistory, the
            /// last member, is 5.
            /// </summary>
            FreeAgentSigning,
            PlayerHistory
        }

        #endregion

        #region Nested type: NewsMessagePlaceholder

        /// <summary>
        /// Numbered 0 to 136 in declaration order. The general fields run from WeekNumber 0 to
        /// PlayerExtensionContractYears 31, followed by a Game block, a Season block and an
        /// uppercase group.
        /// </summary>
        public enum NewsMessagePlaceholder : short
        {
            WeekNumber,
            Season,
            GameWinningTeam,
            GameLosingTeam,
            GameWinningMascot,
            GameLosingMascot,
            GameWinningScore,
            GameLosingScore,
            PlayerFullName,
            PlayerFirstName,
            PlayerLastName,
            PlayerNumber,
            PlayerDraftSeason,
            PlayerDraftRound,
            PlayerDraftPick,
            PlayerCollege,
            PlayerAge,
            PlayerExperience,
            PlayerHeight,
            PlayerWeight,
            PlayerPosition,
            PlayerInjury,
            PlayerSalary,
            PlayerContractYears,
            PlayerTeam,
            PlayerTeamMascot,
            PlayerPerformance,
            PlayerSeasonPerformance,
            PlayerCareerPerformance,
            PlayerPlayoffPerformance,
            PlayerExtensionSalary,
            PlayerExtensionContractYears,
            /// <summary>
            /// The Game block runs from GameCatches at 32 to GamePassingAttempts at 76 and is
            /// mostly alphabetical by stat.
            /// </summary>
            GameCatches,
            GameDefensiveTouchdowns,
            GameFGAttempted,
            GameFGMade,
            GameFGPct,
            GameForcedFumbles,
            GameFumbleReturnYards,
            GameFumbles,
            GameFumblesLost,
            GameInterceptionReturnYards,
            GameInterceptions,
            GameKickoffReturnTouchdowns,
            GameKickoffReturnYards,
            GameLongestCatch,
            GameLongestFG,
            GameLongestKickoffReturn,
            GameLongestPass,
            GameLongestPunt,
            GameLongestPuntReturn,
            GameLongestRun,
            GamePancakes,
            GamePassCompletionPct,
            GamePassingCompletions,
            GamePassingInterceptions,
            GamePassingRating,
            GamePassingTouchdowns,
            GamePassingYards,
            GamePuntAverage,
            GamePuntReturnTouchdowns,
            GamePuntReturnYards,
            GamePuntYards,
            GameReceivingTouchdowns,
            GameReceivingYards,
            GameRecoveredFumbles,
            GameRushingAttempts,
            GameRushingTouchdowns,
            GameRushingYards,
            GameSacks,
            GameSacksAllowed,
            GameTackles,
            GameTacklesForLoss,
            GameXPAttempted,
            GameXPMade,
            GameXPPct,
            /// <summary>
            /// PassingAttempts closes each block instead of taking its alphabetical place. Adding
            /// at the end like this leaves every earlier number unchanged.
            /// </summary>
            GamePassingAttempts,
            /// <summary>
            /// The Season block repeats the Game block's 45 stats in the same order, so each Season
            /// member is exactly 45 above its Game counterpart: GameCatches 32 and SeasonCatches
            /// 77, GamePassingAttempts 76 and SeasonPassingAttempts 121. A stat added to only one
            /// block breaks that spacing.
            /// </summary>
            SeasonCatches,
            SeasonDefensiveTouchdowns,
            SeasonFGAttempted,
            SeasonFGMade,
            SeasonFGPct,
            SeasonForcedFumbles,
            SeasonFumbleReturnYards,
            SeasonFumbles,
            SeasonFumblesLost,
            SeasonInterceptionReturnYards,
            SeasonInterceptions,
            SeasonKickoffReturnTouchdowns,
            SeasonKickoffReturnYards,
            SeasonLongestCatch,
            SeasonLongestFG,
            SeasonLongestKickoffReturn,
            SeasonLongestPass,
            SeasonLongestPunt,
            SeasonLongestPuntReturn,
            SeasonLongestRun,
            SeasonPancakes,
            SeasonPassCompletionPct,
            SeasonPassingCompletions,
            SeasonPassingInterceptions,
            SeasonPassingRating,
            SeasonPassingTouchdowns,
            SeasonPassingYards,
            SeasonPuntAverage,
            SeasonPuntReturnTouchdowns,
            SeasonPuntReturnYards,
            SeasonPuntYards,
            SeasonReceivingTouchdowns,
            SeasonReceivingYards,
            SeasonRecoveredFumbles,
            SeasonRushingAttempts,
            SeasonRushingTouchdowns,
            SeasonRushingYards,
            SeasonSacks,
            SeasonSacksAllowed,
            SeasonTackles,
            SeasonTacklesForLoss,
            SeasonXPAttempted,
            SeasonXPMade,
            SeasonXPPct,
            SeasonPassingAttempts,
            /// <summary>
            /// The uppercase members follow, from 122 up to ARTICLEOPINION at 136.
            /// </summary>
            GAMINGNUMBER,
            INDUSTRYNAMES,
            INDUSTRYNUMBER,
            PLAYERNAMES,
            PLAYERNUMBER,
            TEAMNAMES,
            TEAMNUMBER,
            ARTICLEOPINIONMEDIA,
            ARTICLEOPINIONMEDIAORG,
            ARTICLEOPINIONMEDIAPERSON,
            ARTICLEOPINIONMEDIAPERSONNAME,
            ARTICLEOPINIONFAN,
            ARTICLEOPINIONFANTYPE,
            ARTICLEOPINIONFANTEAM,
            ARTICLEOPINION
        }

        #endregion

        #region Nested type: NewsMessageType

        /// <summary>
        /// OffensivePlayerOfTheWeek is 0 and GameRecap, the last member, is 17.
        /// </summary>
        public enum NewsMessageType : short
        {
            OffensivePlayerOfTheWeek,
            DefensivePlayerOfTheWeek,
            OffensivePlayerOfTheYear,
            DefensivePlayerOfTheYear,
            HallOfFame,
            PlayoffMVP,
            MVP,
            OffensiveRookieOfTheYear,
            DefensiveRookieOfTheYear,
            BigExtension,
            BigContract,
            ProBowl,
            TeamNews,
            /// <summary>
            /// This member is 13 and is unrelated to the DraftPick class. Inside namespace PFS an
            /// unqualified DraftPick means the class, so this member is written
            /// Enums.NewsMessageType.DraftPick.
            /// </summary>
            DraftPick,
            Injury,
            Retirement,
            Record,
            GameRecap
        }

        #endregion

        #region Nested type: OvertimeFormat

        /// <summary>
        /// Backed by int. NotSet is given 0 explicitly, so default(OvertimeFormat), and any such
        /// field never assigned, is NotSet. The other members run from NoOvertime 1 to
        /// UnlimitedExtraQuarters 5.
        /// </summary>
        public enum OvertimeFormat
        {
            NotSet = 0,
            NoOvertime,
            SuddenDeath,
            ModifiedSuddenDeath,
            OneExtraQuarter,
            UnlimitedExtraQuarters
        }

        #endregion

        #region Nested type: PlayerFlags

        /// <summary>
        /// [Flags] marks the values as bits to be combined with |. None is 0 and RunningQB is 1, so
        /// the next flag needs the next power of two, 2, and then 4; a value such as 3 would
        /// overlap RunningQB.
        /// </summary>
        [System.Flags]
        public enum PlayerFlags
        {
            [Description("None")]
            None = 0,
            [Description("Running QB")]
            RunningQB = 1,
        }

        #endregion

        #region Nested type: PlayerImportType

        /// <summary>
        /// None 0, Custom 1, Historical 2.
        /// </summary>
        public enum PlayerImportType : short
        {
            None,
            Custom,
            Historical
        }

        #endregion

        #region Nested type: PlayoffGameType

        /// <summary>
        /// Ordered from WildCard 0 up to LeagueChampionship 3.
        /// </summary>
        public enum PlayoffGameType : short
        {
            WildCard,
            DivisionChampionship,
            ConferenceChampionship,
            LeagueChampionship
        }

        #endregion

        #region Nested type: RatingMethod

        /// <summary>
        /// Relative is 0 and so is the default.
        /// </summary>
        public enum RatingMethod : short
        {
            Relative,
            Absolute
        }

        #endregion

        #region Nested type: RecordType

        /// <summary>
        /// Game 0 through CareerPlayoff 4. Season and Playoff here are separate from the similarly
        /// named members of GameType and LeagueState.
        /// </summary>
        public enum RecordType : short
        {
            Game,
            Season,
            Playoff,
            Career,
            CareerPlayoff
        }

        #endregion

        #region Nested type: Records

        /// <summary>
        /// Forty-five members are numbered 0 to 44. The blank lines only group them visually and
        /// numbering runs straight through, so RushingAttempts, the first member after the first
        /// gap, is 8, right after LongestPass at 7.
        /// </summary>
        public enum Records : short
        {
            [Description("Passing Attempts")]
            PassingAttempts,
            [Description("Passing Completions")]
            PassingCompletions,
            [Description("Pass Completion Pct")]
            PassCompletionPct,
            [Description("Passing Interceptions")]
            PassingInterceptions,
            [Description("Passing Yards")]
            PassingYards,
            [Description("Passing TDs")]
            PassingTouchdowns,
            [Description("Passing Rating")]
            PassingRating,
            [Description("Longest Pass")]
            LongestPass,

            [Description("Rush Attempts")]
            RushingAttempts,
            [Description("Rushing Yards")]
            RushingYards,
            [Description("Rushing TDs")]
            RushingTouchdowns,
            [Description("Longest Run")]
            LongestRun,

            [Description("Catches")]
            Catches,
            [Description("Receiving Yards")]
            ReceivingYards,
            [Description("Receiving TDs")]
            ReceivingTouchdowns,
            [Description("Longest Catch")]
            LongestCatch,

            [Description("Fumbles")]
            Fumbles,
            [Description("Fumbles Lost")]
            FumblesLost,

            [Description("Interceptions")]
            Interceptions,
            [Description("Interception Return Yards")]
            InterceptionReturnYards,
            [Description("Tackles")]
            Tackles,
            [Description("Sacks")]
            Sacks,
            [Description("Forced Fumbles")]
            ForcedFumbles,
            [Description("Fumbles Recovered")]
            RecoveredFumbles,
            [Description("Fumble Return Yards")]
            FumbleReturnYards,
            [Description("Defensive TDs")]
            DefensiveTouchdowns,

            [Description("Punt Return Yards")]
            PuntReturnYards,
            [Description("Punt Return TDs")]
            PuntReturnTouchdowns,
            [Description("Longest Punt Return")]
            LongestPuntReturn,

            [Description("Kickoff Return Yards")]
            KickoffReturnYards,
            [Description("Kickoff Return TDs")]
            KickoffReturnTouchdowns,
            [Description("Longest Kickoff Return")]
            LongestKickoffReturn,

            [Description("FG Attempted")]
            FGAttempted,
            [Description("FG Made")]
            FGMade,
            [Description("Longest FG")]
            LongestFG,

            [Description("XP Attempted")]
            XPAttempted,
            [Description("XP Made")]
            XPMade,

            /// <summary>
            /// FGPct is 37 and XPPct is 38, after XPMade at 36. The FG members are therefore not
            /// consecutive: FGAttempted 32, FGMade 33, LongestFG 34, FGPct 37.
            /// </summary>
            [Description("FG Pct")]
            FGPct,
            [Description("XP Pct")]
            XPPct,

            [Description("Punt Average")]
            PuntAverage,
            [Description("Punt Yards")]
            PuntYards,
            [Description("Longest Punt")]
            LongestPunt,

            [Description("Tackles For Loss")]
            TacklesForLoss,
            [Description("Pancakes")]
            Pancakes,
            [Description("Sacks Allowed")]
            SacksAllowed
        }

        #endregion

        #region Nested type: ScenarioType

        /// <summary>
        /// Twelve situations, numbered from FirstAndTen 0 to EndOfHalfLosing 11.
        /// </summary>
        public enum ScenarioType : short
        {
            [Description("First and 10")]
            FirstAndTen,
            [Description("First and Short")]
            FirstAndShort,
            [Description("First and Long")]
            FirstAndLong,
            [Description("Second and Short")]
            SecondAndShort,
            [Description("Second and Long")]
            SecondAndLong,
            [Description("Third and Short")]
            ThirdAndShort,
            [Description("Third and Long")]
            ThirdAndLong,
            [Description("Fourth and Short")]
            FourthAndShort,
            [Description("Fourth and Long")]
            FourthAndLong,
            [Description("Goalline")]
            GoalLine,
            /// <summary>
            /// These descriptions contain a slash and parentheses, but they are display text only
            /// and have no effect on the values 10 and 11.
            /// </summary>
            [Description("End of Half/Game (Winning)")]
            EndOfHalfWinning,
            [Description("End of Half/Game (Losing)")]
            EndOfHalfLosing
        }

        #endregion

        #region Nested type: Streaks

        /// <summary>
        /// Sixteen streaks are numbered 0 to 15. GamesWith2PassTD (14) and GamesWith200Yards (15)
        /// come after WinningStreak (13) instead of sitting beside the other passing streaks.
        /// </summary>
        public enum Streaks : short
        {
            [Description("Consecutive Games Played")]
            ConsecutiveGamesPlayed,
            [Description("Consecutive FG Made")]
            ConsecutiveFGMade,
            [Description("Consecutive Games with Rec TD")]
            GamesWRecTD,
            [Description("Consecutive Games with Rush TD")]
            GamesWRushTD,
            [Description("Consecutive Games with Pass TD")]
            GamesWPassTD,
            [Description("Consecutive Passes with No Int")]
            ConsecutivePassesNoInt,
            [Description("Consecutive Passing Completions")]
            ConsecutiveCompletions,
            [Description("Consecutive 100 Yard Rushing Games")]
            GamesWith100YardsRushing,
            [Description("Consecutive 100 Yard Receiving Games")]
            GamesWith100YardsReceiving,
            [Description("Consecutive 300 Yard Passing Games")]
            GamesWith300Yards,
            [Description("Consecutive Games with Int")]
            GamesWInt,
            [Description("Consecutive Games with Sack")]
            GamesWSack,
            [Description("Consecutive Games without an Int")]
            GamesWNoInt,
            [Description("Winning Streak")]
            WinningStreak,
            [Description("Consecutive Games with 2 Pass TD")]
            GamesWith2PassTD,
            [Description("Consecutive 200 Yard Passing Games")]
            GamesWith200Yards
        }

        #endregion

        #region Nested type: Tempo

        /// <summary>
        /// Normal is 0 and so is the default, which puts the numbers out of speed order: VerySlow
        /// 1, Slow 2, Fast 3, VeryFast 4. Comparing Tempo values numerically does not rank them by
        /// speed.
        /// </summary>
        public enum Tempo : short
        {
            [Description("Normal")]
            Normal,
            [Description("Very Slow")]
            VerySlow,
            [Description("Slow")]
            Slow,
            [Description("Fast")]
            Fast,
            [Description("Very Fast")]
            VeryFast
        }

        #endregion

        #region Nested type: Position

        /// <summary>
        /// None is set apart at 32767, which is short.MaxValue. A position added after P takes 16
        /// onward without touching None.
        /// </summary>
        public enum Position : short
        {
            QB, // 0
            RB, // 1
            FB, // 2
            G, // 3
            T, // 4
            C, // 5
            TE, // 6
            WR, // 7
            CB, // 8
            LB, // 9
            DT, // 10
            DE, // 11
            FS, // 12
            SS, // 13
            K, // 14
            P, // 15
            /// <summary>
            /// A member declared after None would take 32768, which does not fit in short, so the
            /// code would not compile. New positions therefore go before None.
            /// </summary>
            None = 32767
        }

        #endregion

        #region Nested type: PlayerAttribute

        public enum PlayerAttribute : short
        {
            Strength, // 0
            Agility, // 1
            Arm, // 2
            Speed, // 3
            Hands, // 4
            Intelligence, // 5
            Accuracy, // 6
            PassBlocking, // 7
            RunBlocking, // 8
            Tackling, // 9
            KickDistance, // 10
            KickAccuracy, // 11
            Endurance // 12
        }

        #endregion

        #region Nested type: Formation

        /// <summary>
        /// FG and FGDefense set Name to their own member in PopulateFormation.
        /// </summary>
        public enum Formation : short
        {
            ProSet, // 0
            IFormation, // 1
            Shotgun, // 2
            Spread, // 3
            D43, // 4
            D34, // 5
            Cover2, // 6
            Nickel, // 7
            Dime, // 8
            Punt, // 9
            Kickoff, // 10
            FG, // 11
            FGDefense, // 12
            KickoffReturn, // 13
            PuntReturn, // 14
            TwoTE // 15
        }

        #endregion

        #region Nested type: HtmlFormat

        /// <summary>
        /// Internal pages are shown in the program's own browsers; External pages are the web
        /// export. Internal is 0, so default(HtmlFormat) is an in-program page.
        /// </summary>
        public enum HtmlFormat
        {
            Internal,
            External,
            /// <summary>
            /// FantasyFootball 2, Dashboard 3 and Standalone 4 follow External at 1 in declaration
            /// order.
            /// </summary>
            FantasyFootball,
            Dashboard,
            Standalone
        }

        #endregion

        #region Nested type: LeagueMode

        /// <summary>
        /// How a new league gets its rosters: None holds a creation draft; Roster and
        /// DownloadFromWeb take the rosters as imported and skip it.
        /// </summary>
        public enum LeagueMode
        {
            /// <summary>
            /// Backed by int. None is 0 and so is the default, followed by Multiplayer 1, Roster 2
            /// and DownloadFromWeb 3.
            /// </summary>
            None,
            Multiplayer,
            Roster,
            DownloadFromWeb
        }

        #endregion

        #region Nested type: ScheduleKind

        /// <summary>
        /// Column layout of a draft class csv file.
        /// </summary>
        public enum ScheduleKind
        {
            /// <summary>
            /// Standard is 0 and so is the default layout.
            /// </summary>
            Standard,
            NFL,
            Midseason
        }

        #endregion

        #region Nested type: PlayerStatus

        /// <summary>
        /// None is 0, so a player with no status set counts as available.
        /// </summary>
        public enum PlayerStatus
        {
            None,
            /// <summary>
            /// After None come Cut 1, OtherTeam 2 and RestrictedFA_OtherTeam 3.
            /// </summary>
            Cut,
            OtherTeam,
            RestrictedFA_OtherTeam
        }

        #endregion

        #region Nested type: RestrictedFreeAgentStatus

        /// <summary>
        /// Only None is declared, numbered 0, so the type's one named value is also its default.
        /// </summary>
        public enum RestrictedFreeAgentStatus
        {
            None
        }

        #endregion
    }
}
