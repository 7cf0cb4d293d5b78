/*
 * Holds one season's schedule together with its playoff slots and award winners, all marked as
 * protobuf members so the whole object can be saved and loaded. The two-argument constructor asks
 * the league for its format, runs the single builder method that matches that format to create the
 * regular season, and then appends preseason games. The builder methods and AddPreseasonGames live
 * in other parts of this partial class and share the fields declared here. The parameterless
 * constructor leaves every field at its initial value, so such an object holds no games until
 * fields are filled in some other way.
 */
namespace PFS
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    public sealed partial class Schedule
    {
        /// <summary>
        /// The ProtoMember numbers 1 through 26 (0x10 is 16, 0x1a is 26) are the field tags in the
        /// serialized data. Changing or reusing a tag would stop earlier saved schedules from
        /// loading into the right fields, so new fields need new unused numbers.
        /// </summary>
        [ProtoMember(1)]
        private List<Game> games = new List<Game>();
        /// <summary>
        /// Unlike the lists, this array has no initializer, so it stays null until something
        /// assigns it.
        /// </summary>
        [ProtoMember(2)]
        private Game[] playoffgames;
        /// <summary>
        /// Stored season number; it defaults to 0 when no builder sets it.
        /// </summary>
        [ProtoMember(3)]
        private int m_season;
        /// <summary>
        /// The four division slots and two wildcard slots per conference are plain ints that
        /// default to 0. A 0 here cannot be told apart from a stored value of 0.
        /// </summary>
        [ProtoMember(4)]
        private int nfcdivision1;
        [ProtoMember(5)]
        private int nfcdivision2;
        [ProtoMember(6)]
        private int nfcdivision3;
        [ProtoMember(7)]
        private int nfcdivision4;
        [ProtoMember(8)]
        private int nfcwildcard1;
        [ProtoMember(9)]
        private int nfcwildcard2;
        [ProtoMember(10)]
        private int afcdivision1;
        [ProtoMember(11)]
        private int afcdivision2;
        [ProtoMember(12)]
        private int afcdivision3;
        [ProtoMember(13)]
        private int afcdivision4;
        [ProtoMember(14)]
        private int afcwildcard1;
        [ProtoMember(15)]
        private int afcwildcard2;
        /// <summary>
        /// The four award lists start empty in both constructors, so code can append to them
        /// without a null check.
        /// </summary>
        [ProtoMember(0x10)]
        private List<int> offensiveplayerofweek = new List<int>();
        [ProtoMember(0x11)]
        private List<int> defensiveplayerofweek = new List<int>();
        [ProtoMember(0x12)]
        private List<int> nfcprobowl = new List<int>();
        [ProtoMember(0x13)]
        private List<int> afcprobowl = new List<int>();
        /// <summary>
        /// The single-winner fields from here to the end of the list default to 0 until they are
        /// set.
        /// </summary>
        [ProtoMember(20)]
        private int superbowlwinner;
        [ProtoMember(0x15)]
        private int _MVP;
        [ProtoMember(0x16)]
        private int _PlayoffMVP;
        [ProtoMember(0x17)]
        private int _OffensiveMVP;
        [ProtoMember(0x18)]
        private int _DefensiveMVP;
        [ProtoMember(0x19)]
        private int _OffensiveROY;
        [ProtoMember(0x1a)]
        private int _DefensiveROY;


        /// <summary>
        /// Needed for creating an instance without a league, such as during deserialization. Field
        /// initializers still run here, so the lists are empty rather than null.
        /// </summary>
        public Schedule() { }

        /// <summary>
        /// Builds a full schedule for the given season. The league's format decides which builder
        /// runs, and every path ends with the preseason step.
        /// </summary>
        public Schedule(int season, League league)
        {
            // There is no default branch. A format not listed here adds no regular-season games,
            // and the constructor still goes on to add preseason games.
            switch (league.GetLeagueFormat())
            {
                case Enums.LeagueFormat.NFL:
                    // NFL format dispatch; each case passes the same season and league through
                    // unchanged.
                    this.BuildSameConferenceSchedule(season, league);
                    break;

                case Enums.LeagueFormat.USFL14:
                    this.BuildRoundRobinSchedule(season, league);
                    break;

                case Enums.LeagueFormat.USFL18:
                    this.BuildDivisionSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom10Team13Game:
                    this.BuildAlternatingSchedule(season, league);
                    break;

                case Enums.LeagueFormat.UFL:
                    this.BuildUflSchedule(season, league);
                    break;

                case Enums.LeagueFormat.CFL:
                    this.BuildEighteenWeekSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom6Team14Game:
                    this.BuildCustom6Team14GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.USFL8:
                    // USFL8 is built from a template method rather than one named after its team
                    // count, unlike most custom formats.
                    this.BuildSeasonFromTemplate(season, league);
                    break;

                case Enums.LeagueFormat.Custom12Team16Game:
                    this.BuildCustom12Team16GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom12Team13Game:
                    this.BuildDivisionRotation(season, league);
                    break;

                case Enums.LeagueFormat.Custom14Team13Game:
                    this.BuildFullRoundRobin(season, league);
                    break;

                case Enums.LeagueFormat.Custom66Team30Game:
                    this.BuildCrossDivisionSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom72Team14Game:
                    this.BuildCustom72Team14GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom72Team16Game:
                    this.BuildRandomizedSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom50Team16Game:
                    this.BuildCustom50Team16GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom56Team16Game:
                    this.BuildCustom56Team16GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.AFLNFL:
                    // The AFL-NFL formats from here on each have their own builder, one for each
                    // format value.
                    this.GenerateWeeklySchedule(season, league);
                    break;

                case Enums.LeagueFormat.AFLNFL1966:
                    this.ScheduleFixedGames(season, league);
                    break;

                case Enums.LeagueFormat.AFLNFL1967:
                    this.BuildAflNfl1967Schedule(season, league);
                    break;

                case Enums.LeagueFormat.AFLNFL1968:
                    this.BuildAflNfl1968Schedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom24Team12Game:
                    this.BuildCustom24Team12GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom24Team16Game:
                    this.BuildRegularSeason(season, league);
                    break;

                case Enums.LeagueFormat.Custom24Team14Game:
                    this.BuildRotationSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom28Team14Game:
                    this.BuildCustom28Team14GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom24Team26Game:
                    this.BuildConferenceSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom28Team16Game:
                    this.BuildFixedSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom30Team16Game:
                    this.BuildCustom30Team16GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom36Team18Game:
                    this.BuildCustom36Team18GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom40Team18Game:
                    this.BuildInterDivisionSchedule(season, league);
                    break;

                case Enums.LeagueFormat.WLAF:
                    this.BuildTenWeekSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom12Team16Game3Divisions:
                    this.BuildSixteenWeekSchedule(season, league);
                    break;

                // Custom26Team14Game and NFL1970 fall through to the same builder, so both formats
                // produce a schedule in the same way.
                case Enums.LeagueFormat.Custom26Team14Game:
                case Enums.LeagueFormat.NFL1970:
                    this.BuildPreseasonSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom16Team14Game:
                    this.BuildDivisionAndConferenceRotation(season, league);
                    break;

                case Enums.LeagueFormat.Custom16Team18Game:
                    this.BuildInterConferenceRotation(season, league);
                    break;

                case Enums.LeagueFormat.Custom20Team18Game:
                    this.BuildConferenceRoundRobin(season, league);
                    break;

                case Enums.LeagueFormat.Custom10Team18Game:
                    // The 10-team 18-game format uses a generator distinct from the CFL branch's
                    // BuildEighteenWeekSchedule, even though both cover eighteen weeks.
                    this.GenerateEighteenWeekSchedule(season, league);
                    break;

                case Enums.LeagueFormat.NFL1950:
                    this.BuildStandingsSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom14Team14Game:
                    this.BuildStandardSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom14Team16Game:
                    this.BuildStandingsOffsetSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom18Team14Game:
                    this.BuildCustom18Team14GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom16Team16Game:
                    this.BuildRotatingSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom18Team16Game:
                    this.BuildCustom18Team16GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom20Team16Game:
                    this.BuildCustom20Team16GameSchedule(season, league);
                    break;

                case Enums.LeagueFormat.Custom32Team16Game:
                    this.BuildCustom32Team16GameSchedule(season, league);
                    break;

                // Last branch; the 31-team format has its own builder separate from the 32-team
                // one above.
                case Enums.LeagueFormat.Custom31Team16Game:
                    this.BuildCustom31Team16GameSchedule(season, league);
                    break;
            }
            // This runs after the switch on every path, including a format with no matching case.
            // It runs last, so the preseason builder sees whatever regular-season state the chosen
            // builder left in the fields.
            this.AddPreseasonGames(league);
        }
    }
}
