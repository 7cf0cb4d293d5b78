/*
 * Turns a league's schedule into two outputs: an HTML playoff report and a DataSet with one row
 * per game. BuildBoxscoreHtml reads the current session league and starts with that league's
 * report text. It then picks one of four bracket layouts from the league format, fills each layout
 * with boxscores taken from fixed positions in the playoff game list, and ends with the league
 * report header. BuildScheduleTable builds a "tSchedule" table from this instance's games and lets
 * each Game fill its own row; in preseason only preseason-type games are listed. The remaining
 * members are small static selectors, predicates and pair builders shaped for LINQ calls, and
 * several of them cache delegates in static fields the first time they run, so those fields are
 * shared by every Schedule instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace PFS
{
    public sealed partial class Schedule
    {
        #region Methods
        /// <summary>
        /// Output order is fixed: league report text, then an optional bracket, then
        /// League.BuildReportHeader, and bf is passed to every piece. Each bracket reads playoff
        /// games by hard-coded index, so the playoff list must be at least as long as the highest
        /// index its layout reads, and the league must have at least two conferences. Otherwise
        /// List indexing throws ArgumentOutOfRangeException. The playoff list comes from
        /// league.FindFirstSchedule(), not from this instance, so the result depends only on the
        /// current league and not on which Schedule is called.
        /// </summary>
        public string BuildBoxscoreHtml(Enums.HtmlFormat bf)
        {
            // The league is activated before anything is read from it, so the report text, format,
            // conferences and playoff games below all come from a league that has already been
            // through ActivateLeague.
            SessionState.CurrentLeague.ActivateLeague();
            League league = SessionState.CurrentLeague;
            StringBuilder sb = new StringBuilder();
            sb.Append(league.BuildReportText(true, bf));
            IList<Game> playoffGames;
            string firstConference;
            string secondConference;
            // Each case group writes a title block, then one section per playoff round, with the
            // games in round order and the first conference's games before the second's. A format
            // that matches no case writes no bracket, and the result is then only the report text
            // followed by the header.
            switch (league.GetLeagueFormat())
            {
                // This layout reads eleven games. Indices 0-1 are the first conference's
                // first-round games and 2-3 the second's. Indices 4-5 and 6-7 are the next round
                // for each conference, 8 and 9 are one game per conference, and 10 is the
                // championship game. If the championship is disabled, index 10 is never read, so
                // ten games are enough.
                case Enums.LeagueFormat.NFL:
                case Enums.LeagueFormat.Custom24Team26Game:
                case Enums.LeagueFormat.Custom24Team16Game:
                case Enums.LeagueFormat.Custom24Team12Game:
                case Enums.LeagueFormat.Custom40Team18Game:
                case Enums.LeagueFormat.Custom72Team14Game:
                case Enums.LeagueFormat.Custom50Team16Game:
                case Enums.LeagueFormat.Custom56Team16Game:
                case Enums.LeagueFormat.Custom32Team16Game:
                case Enums.LeagueFormat.Custom31Team16Game:
                case Enums.LeagueFormat.Custom72Team16Game:
                    {
                        // The title block names the championship only when it is enabled, which
                        // keeps the title consistent with whether a championship section is
                        // written further down.
                        sb.Append(StringTable.GetString(805476649));
                        sb.Append(StringTable.GetString(805527670));
                        sb.Append(StringTable.GetString(805476714));
                        sb.Append(StringTable.GetString(805476519));
                        sb.Append(StringTable.GetString(805476556));
                        if (!league.GetDisableChampionshipGame())
                            sb.AppendFormat(StringTable.GetString(805476471), league.GetChampionshipGameName());
                        sb.Append(StringTable.GetString(805540423));
                        sb.Append(StringTable.GetString(805527670));
                        sb.Append(StringTable.GetString(805477290));
                        // Conference order here decides which games count as "first" or "second":
                        // index 0 of GetConferences() is always written before index 1 within each
                        // round.
                        firstConference = league.GetConferences()[0].GetName();
                        secondConference = league.GetConferences()[1].GetName();
                        // The games are fetched once per layout and reused for every index below;
                        // calling SimpleBoxscoreHTML on each game in turn keeps the boxscores in
                        // the same order as the list.
                        playoffGames = league.FindFirstSchedule().GetPlayoffGames();
                        // Each conference heading puts a round-specific opening string before the
                        // conference name and the same closing string, 805477375, after it.
                        // Changing that entry therefore changes every heading in every layout.
                        sb.Append(StringTable.GetString(805477256) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[0].SimpleBoxscoreHTML(bf));
                        sb.Append(playoffGames[1].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805477359) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[2].SimpleBoxscoreHTML(bf));
                        sb.Append(playoffGames[3].SimpleBoxscoreHTML(bf));
                        // 805543316 closes each round section, and 805477290 opens the next one in
                        // this layout, so the two must stay paired around each round.
                        sb.Append(StringTable.GetString(805543316));
                        sb.Append(StringTable.GetString(805477290));
                        sb.Append(StringTable.GetString(805477316) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[4].SimpleBoxscoreHTML(bf));
                        sb.Append(playoffGames[5].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805477316) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[6].SimpleBoxscoreHTML(bf));
                        sb.Append(playoffGames[7].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805543316));
                        sb.Append(StringTable.GetString(805477290));
                        sb.Append(StringTable.GetString(805477153) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[8].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805477120) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[9].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805543316));
                        // This check must match the one around the title's championship text;
                        // otherwise index 10 would be read, or left out, when the title says the
                        // opposite.
                        if (!league.GetDisableChampionshipGame())
                        {
                            sb.Append(StringTable.GetString(805477233));
                            sb.Append(playoffGames[10].SimpleBoxscoreHTML(bf));
                            sb.Append(StringTable.GetString(805543316));
                        }
                        // The closing pieces after the bracket are the same in all four layouts.
                        sb.Append(StringTable.GetString(805540423));
                        sb.Append(StringTable.GetString(805527646));
                        break;
                    }
                // This layout reads three games: index 0 for the first conference, index 1 for the
                // second, and index 2 for the championship, which is only read when it is enabled.
                // So two games are enough when it is disabled.
                case Enums.LeagueFormat.UFL:
                case Enums.LeagueFormat.WLAF:
                case Enums.LeagueFormat.CFL:
                case Enums.LeagueFormat.Custom16Team18Game:
                case Enums.LeagueFormat.Custom20Team18Game:
                case Enums.LeagueFormat.Custom10Team18Game:
                case Enums.LeagueFormat.NFL1950:
                case Enums.LeagueFormat.Custom12Team16Game3Divisions:
                case Enums.LeagueFormat.Custom6Team14Game:
                    {
                        sb.Append(StringTable.GetString(805476649));
                        sb.Append(StringTable.GetString(805527670));
                        sb.Append(StringTable.GetString(805477191));
                        if (!league.GetDisableChampionshipGame())
                            sb.AppendFormat(StringTable.GetString(805477107), league.GetChampionshipGameName());
                        sb.Append(StringTable.GetString(805540423));
                        sb.Append(StringTable.GetString(805527670));
                        sb.Append(StringTable.GetString(805476918));
                        firstConference = league.GetConferences()[0].GetName();
                        secondConference = league.GetConferences()[1].GetName();
                        playoffGames = league.FindFirstSchedule().GetPlayoffGames();
                        // With only one round before the final, the conference headings reuse the
                        // same opening strings that the last pre-championship round uses in the
                        // larger layouts.
                        sb.Append(StringTable.GetString(805477153) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[0].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805477120) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[1].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805543316));
                        if (!league.GetDisableChampionshipGame())
                        {
                            sb.Append(StringTable.GetString(805476884));
                            sb.Append(playoffGames[2].SimpleBoxscoreHTML(bf));
                            sb.Append(StringTable.GetString(805543316));
                        }
                        sb.Append(StringTable.GetString(805540423));
                        sb.Append(StringTable.GetString(805527646));
                        break;
                    }
                // This layout reads seven games. Indices 0-1 and 2-3 are two games each for the
                // first and second conference, 4 and 5 are one game per conference, and 6 is the
                // championship. 805479802 opens both pre-championship rounds here instead of
                // 805477290.
                case Enums.LeagueFormat.USFL14:
                case Enums.LeagueFormat.USFL18:
                case Enums.LeagueFormat.Custom10Team13Game:
                case Enums.LeagueFormat.Custom12Team16Game:
                case Enums.LeagueFormat.AFLNFL:
                case Enums.LeagueFormat.Custom12Team13Game:
                case Enums.LeagueFormat.Custom66Team30Game:
                case Enums.LeagueFormat.Custom26Team14Game:
                case Enums.LeagueFormat.Custom14Team13Game:
                case Enums.LeagueFormat.Custom16Team14Game:
                case Enums.LeagueFormat.Custom14Team14Game:
                case Enums.LeagueFormat.AFLNFL1966:
                case Enums.LeagueFormat.AFLNFL1967:
                case Enums.LeagueFormat.AFLNFL1968:
                case Enums.LeagueFormat.Custom14Team16Game:
                case Enums.LeagueFormat.Custom18Team14Game:
                case Enums.LeagueFormat.Custom16Team16Game:
                case Enums.LeagueFormat.Custom18Team16Game:
                case Enums.LeagueFormat.NFL1970:
                case Enums.LeagueFormat.Custom24Team14Game:
                case Enums.LeagueFormat.USFL8:
                case Enums.LeagueFormat.Custom20Team16Game:
                case Enums.LeagueFormat.Custom28Team14Game:
                    {
                        sb.Append(StringTable.GetString(805476649));
                        sb.Append(StringTable.GetString(805527670));
                        sb.Append(StringTable.GetString(805476954));
                        sb.Append(StringTable.GetString(805479819));
                        if (!league.GetDisableChampionshipGame())
                            sb.AppendFormat(StringTable.GetString(805479879), league.GetChampionshipGameName());
                        sb.Append(StringTable.GetString(805540423));
                        sb.Append(StringTable.GetString(805527670));
                        sb.Append(StringTable.GetString(805479802));
                        firstConference = league.GetConferences()[0].GetName();
                        secondConference = league.GetConferences()[1].GetName();
                        playoffGames = league.FindFirstSchedule().GetPlayoffGames();
                        // Both conferences in this first round share the opening string 805477316,
                        // unlike the first layout, which uses different strings for the two
                        // conferences.
                        sb.Append(StringTable.GetString(805477316) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[0].SimpleBoxscoreHTML(bf));
                        sb.Append(playoffGames[1].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805477316) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[2].SimpleBoxscoreHTML(bf));
                        sb.Append(playoffGames[3].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805543316));
                        sb.Append(StringTable.GetString(805479802));
                        sb.Append(StringTable.GetString(805477153) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[4].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805477120) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[5].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805543316));
                        if (!league.GetDisableChampionshipGame())
                        {
                            sb.Append(StringTable.GetString(805479768));
                            sb.Append(playoffGames[6].SimpleBoxscoreHTML(bf));
                            sb.Append(StringTable.GetString(805543316));
                        }
                        sb.Append(StringTable.GetString(805540423));
                        sb.Append(StringTable.GetString(805527646));
                        break;
                    }
                // This layout reads nine games. Indices 0 and 1 are one game per conference, 2-3
                // and 4-5 are two games per conference, 6 and 7 are one each, and 8 is the
                // championship. It uses the same title strings as the first layout and differs
                // only in its first round.
                case Enums.LeagueFormat.Custom28Team16Game:
                case Enums.LeagueFormat.Custom30Team16Game:
                case Enums.LeagueFormat.Custom36Team18Game:
                    {
                        sb.Append(StringTable.GetString(805476649));
                        sb.Append(StringTable.GetString(805527670));
                        sb.Append(StringTable.GetString(805476714));
                        sb.Append(StringTable.GetString(805476519));
                        sb.Append(StringTable.GetString(805476556));
                        if (!league.GetDisableChampionshipGame())
                            sb.AppendFormat(StringTable.GetString(805476471), league.GetChampionshipGameName());
                        sb.Append(StringTable.GetString(805540423));
                        sb.Append(StringTable.GetString(805527670));
                        sb.Append(StringTable.GetString(805477290));
                        firstConference = league.GetConferences()[0].GetName();
                        secondConference = league.GetConferences()[1].GetName();
                        playoffGames = league.FindFirstSchedule().GetPlayoffGames();
                        sb.Append(StringTable.GetString(805477256) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[0].SimpleBoxscoreHTML(bf));
                        // The second conference's first-round heading uses 805479598 here, where
                        // the first layout uses 805477359.
                        sb.Append(StringTable.GetString(805479598) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[1].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805543316));
                        sb.Append(StringTable.GetString(805477290));
                        sb.Append(StringTable.GetString(805477316) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[2].SimpleBoxscoreHTML(bf));
                        sb.Append(playoffGames[3].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805477316) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[4].SimpleBoxscoreHTML(bf));
                        sb.Append(playoffGames[5].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805543316));
                        sb.Append(StringTable.GetString(805477290));
                        sb.Append(StringTable.GetString(805477153) + firstConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[6].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805477120) + secondConference + StringTable.GetString(805477375));
                        sb.Append(playoffGames[7].SimpleBoxscoreHTML(bf));
                        sb.Append(StringTable.GetString(805543316));
                        if (!league.GetDisableChampionshipGame())
                        {
                            sb.Append(StringTable.GetString(805477233));
                            sb.Append(playoffGames[8].SimpleBoxscoreHTML(bf));
                            sb.Append(StringTable.GetString(805543316));
                        }
                        sb.Append(StringTable.GetString(805540423));
                        sb.Append(StringTable.GetString(805527646));
                        break;
                    }
            }
            // The static header builder is called last, after the bracket, for every format,
            // including formats that match no case.
            sb.Append(League.BuildReportHeader(bf));
            return sb.ToString();
        }
        /// <summary>
        /// Builds a new DataSet on each call with a single table, "tSchedule", that has twelve
        /// columns. Columns declared with typeof(int) hold integers; the others default to string.
        /// Each row is a fresh NewRow() passed to Game.ScheduleDataRow, so that method gets a row
        /// with exactly this schema. Renaming a column or changing its type here changes what it
        /// can set. The games come from this instance's GetGames(), unlike BuildBoxscoreHtml.
        /// </summary>
        public DataSet BuildScheduleTable()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("tSchedule");
            ds.Tables.Add(dt);
            // Five column names come from the string table and seven are literals; all twelve must
            // stay distinct, because DataColumnCollection.Add throws DuplicateNameException on a
            // repeated name.
            ds.Tables["tSchedule"].Columns.Add(StringTable.Get(805541668), typeof(int));
            ds.Tables["tSchedule"].Columns.Add("Week", typeof(int));
            ds.Tables["tSchedule"].Columns.Add(StringTable.Get(805541644));
            ds.Tables["tSchedule"].Columns.Add("AwayTeamID", typeof(int));
            ds.Tables["tSchedule"].Columns.Add("HomeTeamID", typeof(int));
            ds.Tables["tSchedule"].Columns.Add("HomeTeamNickname");
            ds.Tables["tSchedule"].Columns.Add("AwayTeamNickname");
            ds.Tables["tSchedule"].Columns.Add(StringTable.Get(805541511));
            ds.Tables["tSchedule"].Columns.Add(StringTable.Get(805541620));
            ds.Tables["tSchedule"].Columns.Add("HomeTeamAbbreviation");
            ds.Tables["tSchedule"].Columns.Add("AwayTeamAbbreviation");
            ds.Tables["tSchedule"].Columns.Add(StringTable.Get(805541427));
            // Only the PreSeason league state filters the games. In any other state every game
            // returned by GetGames() is listed, preseason-type games included.
            if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.PreSeason)
            {
                List<Game> games = GetGames();
                // The delegate is built from the method group once and kept in a static field, so
                // later calls from any instance reuse it instead of creating a new one.
                if (gameToBool175 == null)
                    gameToBool175 = IsPreseasonGameTypeC;
                if (gameSeedKeyA == null)
                    gameSeedKeyA = GetGameWeek;
                // OrderBy is a stable sort, so games that share a GetGameWeek key keep the
                // relative order they had in GetGames().
                foreach (Game g in games.Where(gameToBool175).OrderBy(gameSeedKeyA))
                {
                    // Rows.Add throws if the returned row already belongs to a table, so
                    // ScheduleDataRow has to hand back the detached row it was given, or another
                    // detached row from this table.
                    ds.Tables["tSchedule"].Rows.Add(g.ScheduleDataRow(ds.Tables["tSchedule"].NewRow()));
                }
            }
            else
            {
                List<Game> games = GetGames();
                // The non-preseason branch uses its own cached key field, gameSeedKeyB, set from
                // GetGameWeekCopy instead of GetGameWeek.
                if (gameSeedKeyB == null)
                    gameSeedKeyB = GetGameWeekCopy;
                foreach (Game g in games.OrderBy(gameSeedKeyB))
                {
                    ds.Tables["tSchedule"].Rows.Add(g.ScheduleDataRow(ds.Tables["tSchedule"].NewRow()));
                }
            }
            return ds;
        }
        #endregion
        #region Cached selector delegates
        // Filled on first use by BuildScheduleTable, the division-team selectors below and
        // GenerateWeeklySchedule, and reused afterwards.
        private static Func<Game, bool> gameToBool175;
        /// <summary>
        /// gameSeedKeyA is the preseason ordering key and gameSeedKeyB the ordering key for every
        /// other league state; once set, neither is ever cleared.
        /// </summary>
        private static Func<Game, int> gameSeedKeyA;
        private static Func<Game, int> gameSeedKeyB;
        /// <summary>
        /// Each of teamCityKeyA to teamCityKeyH belongs to the GetDivisionTeamsByCity method with
        /// the same letter and is set to the GetTeamCity method with that letter.
        /// </summary>
        private static Func<Team, string> teamCityKeyA;
        private static Func<Team, string> teamCityKeyB;
        private static Func<Team, string> teamCityKeyC;
        private static Func<Team, string> teamCityKeyD;
        private static Func<Team, string> teamCityKeyE;
        private static Func<Team, string> teamCityKeyF;
        private static Func<Team, string> teamCityKeyG;
        private static Func<Team, string> teamCityKeyH;
        /// <summary>
        /// teamIdKeyA and teamIdKeyB are the TeamID keys cached by GetDivisionTeamsByIdA and
        /// GetDivisionTeamsByIdB.
        /// </summary>
        private static Func<Team, int> teamIdKeyA;
        private static Func<Team, int> teamIdKeyB;
        private static Func<Team, int> teamOrderKey3;
        private static Func<Team, bool> teamFilterFirst;
        private static Func<Team, bool> teamFilterSecond;
        private static Func<Game, int> gameOrderKey;
        private static Func<Game, bool> gameFilter2;
        #endregion
        #region Methods
        /// <summary>
        /// The GetDivisions and CreateConferenceDivision methods have the shapes of SelectMany's
        /// two selectors. The first maps a conference to its divisions, and the second pairs each
        /// division with the conference it came from.
        /// </summary>
        private static IEnumerable<Division> GetDivisions(Conference i)
        {
            return i.GetDivisions();
        }
        /// <summary>
        /// The pair keeps the conference next to the division, so a later step can still reach the
        /// conference after flattening.
        /// </summary>
        private static Pair<Conference, Division> CreateConferenceDivisionA(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        /// <summary>
        /// Takes the Teams list of the pair's Division (its second item) and returns it sorted by
        /// City. The order is deferred, so the sort runs only when the result is enumerated and
        /// sees the list as it is at that time. City strings are compared with the default,
        /// culture-sensitive string comparer, and null cities sort first.
        /// </summary>
        private static IEnumerable<Team> GetDivisionTeamsByCityA(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamCityKeyA == null)
                teamCityKeyA = GetTeamCityA;
            return teams.OrderBy(teamCityKeyA);
        }
        /// <summary>
        /// Drops the conference/division pair and keeps only the team, so a SelectMany using it
        /// yields a flat sequence of teams in division order.
        /// </summary>
        private static Team SelectTeamA(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        private static String GetDivisionName(Division i)
        {
            return i.Name;
        }
        /// <summary>
        /// Tests the week number, not the game type: a game is caught here only when WeekNumber is
        /// 0, whatever its GameType is.
        /// </summary>
        private static Boolean IsPreseasonWeekA(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static String GetTeamCityA(Team i)
        {
            return i.City;
        }
        private static IEnumerable<Division> GetDivisionsB(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionB(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        private static IEnumerable<Team> GetDivisionTeamsByCityB(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamCityKeyB == null)
                teamCityKeyB = GetTeamCityB;
            return teams.OrderBy(teamCityKeyB);
        }
        private static Team SelectTeamB(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        /// <summary>
        /// Returns the game's stored RandomSeed unchanged, for use as an ordering key.
        /// </summary>
        private static Int32 GetGameSeedA(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekB(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static String GetTeamCityB(Team i)
        {
            return i.City;
        }
        private static IEnumerable<Division> GetDivisionsC(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionC(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        /// <summary>
        /// Same as the city-ordered version, except teams are ordered by TeamID ascending, which
        /// gives a numeric order with no culture dependence.
        /// </summary>
        private static IEnumerable<Team> GetDivisionTeamsByIdA(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamIdKeyA == null)
                teamIdKeyA = GetTeamIdA;
            return teams.OrderBy(teamIdKeyA);
        }
        private static Team SelectTeamC(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        private static Int32 GetGameSeedB(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekC(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdA(Team i)
        {
            return i.TeamID;
        }
        private static IEnumerable<Division> GetDivisionsD(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionD(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        private static IEnumerable<Team> GetDivisionTeamsByIdB(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamIdKeyB == null)
                teamIdKeyB = GetTeamIdB;
            return teams.OrderBy(teamIdKeyB);
        }
        private static Team SelectTeamD(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        /// <summary>
        /// The away and home TeamID selectors let a sequence of games be projected or keyed by
        /// either side of the matchup.
        /// </summary>
        private static Int32 GetAwayTeamIdA(Game i)
        {
            return i.AwayTeamID;
        }
        private static Int32 GetHomeTeamIdA(Game i)
        {
            return i.HomeTeamID;
        }
        private static Int32 GetGameSeedC(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekD(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdB(Team i)
        {
            return i.TeamID;
        }
        /// <summary>
        /// GetWeekNumberA and GetWeekNumberB both return WeekNumber, where week 0 is what the
        /// IsPreseasonWeek predicates test for.
        /// </summary>
        private static Int32 GetWeekNumberA(Game i)
        {
            return i.WeekNumber;
        }
        private static Int32 GetWeekNumberB(Game i)
        {
            return i.WeekNumber;
        }
        private static Int32 GetTeamIdC(Team i)
        {
            return i.TeamID;
        }
        /// <summary>
        /// Returns LastYearStandings as an int key; sorting on it ascending puts the lowest
        /// standing value first.
        /// </summary>
        private static Int32 GetLastYearStandingsA(Team i)
        {
            return i.LastYearStandings;
        }
        private static Int32 GetLastYearStandingsB(Team i)
        {
            return i.LastYearStandings;
        }
        private static Int32 GetGameSeedD(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekE(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdD(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedE(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekF(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdE(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdF(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdG(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdH(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdI(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedF(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekG(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdJ(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdK(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdL(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdM(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdN(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedG(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekH(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdO(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetLastYearStandingsC(Team i)
        {
            return i.LastYearStandings;
        }
        private static Int32 GetLastYearStandingsD(Team i)
        {
            return i.LastYearStandings;
        }
        private static Int32 GetGameSeedH(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekI(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdP(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdQ(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdR(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdS(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdT(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdU(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdV(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdW(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdX(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedI(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekJ(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdY(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdZ(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAa(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAb(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAc(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAd(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAe(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedJ(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekK(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdAf(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedK(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekL(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdAg(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedL(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekM(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdAh(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedM(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekN(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdAi(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedN(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekO(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdAj(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedO(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekP(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static IEnumerable<Division> GetDivisionsE(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionE(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        /// <summary>
        /// One of eight city-ordered variants, A to H, that differ only in which static key field
        /// they cache; each caches its field on first use and reuses it afterwards.
        /// </summary>
        private static IEnumerable<Team> GetDivisionTeamsByCityC(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamCityKeyC == null)
                teamCityKeyC = GetTeamCityC;
            return teams.OrderBy(teamCityKeyC);
        }
        private static Team SelectTeamE(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        private static Int32 GetGameSeedP(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekQ(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static String GetTeamCityC(Team i)
        {
            return i.City;
        }
        private static IEnumerable<Division> GetDivisionsF(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionF(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        private static IEnumerable<Team> GetDivisionTeamsByCityD(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamCityKeyD == null)
                teamCityKeyD = GetTeamCityD;
            return teams.OrderBy(teamCityKeyD);
        }
        private static Team SelectTeamF(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        private static Int32 GetGameSeedQ(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekR(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static String GetTeamCityD(Team i)
        {
            return i.City;
        }
        private static IEnumerable<Division> GetDivisionsG(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionG(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        private static IEnumerable<Team> GetDivisionTeamsByCityE(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamCityKeyE == null)
                teamCityKeyE = GetTeamCityE;
            return teams.OrderBy(teamCityKeyE);
        }
        private static Team SelectTeamG(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        private static Int32 GetGameSeedR(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekS(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static String GetTeamCityE(Team i)
        {
            return i.City;
        }
        private static IEnumerable<Division> GetDivisionsH(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionH(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        private static IEnumerable<Team> GetDivisionTeamsByCityF(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamCityKeyF == null)
                teamCityKeyF = GetTeamCityF;
            return teams.OrderBy(teamCityKeyF);
        }
        private static Team SelectTeamH(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        private static Int32 GetGameSeedS(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekT(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static String GetTeamCityF(Team i)
        {
            return i.City;
        }
        private static IEnumerable<Division> GetDivisionsI(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionI(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        private static IEnumerable<Team> GetDivisionTeamsByCityG(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamCityKeyG == null)
                teamCityKeyG = GetTeamCityG;
            return teams.OrderBy(teamCityKeyG);
        }
        private static Team SelectTeamI(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        private static Int32 GetTeamIdAk(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAl(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAm(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAn(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedT(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekU(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static String GetTeamCityG(Team i)
        {
            return i.City;
        }
        private static IEnumerable<Division> GetDivisionsJ(Conference i)
        {
            return i.GetDivisions();
        }
        private static Pair<Conference, Division> CreateConferenceDivisionJ(Conference i, Division s)
        {
            return new Pair<Conference, Division>(i, s);
        }
        private static IEnumerable<Team> GetDivisionTeamsByCityH(Pair<Conference, Division> i)
        {
            List<Team> teams = i.GetSecond().Teams;
            if (teamCityKeyH == null)
                teamCityKeyH = GetTeamCityH;
            return teams.OrderBy(teamCityKeyH);
        }
        private static Team SelectTeamJ(Pair<Conference, Division> i, Team s)
        {
            return s;
        }
        private static Int32 GetGameSeedU(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekV(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static String GetTeamCityH(Team i)
        {
            return i.City;
        }
        /// <summary>
        /// Tests GameType rather than WeekNumber, so a preseason-type game scheduled in a week
        /// other than 0 still passes here but fails the IsPreseasonWeek checks.
        /// </summary>
        private static Boolean IsPreseasonGameType(Game i)
        {
            return i.GameType == Enums.GameType.Preseason;
        }
        private static Int32 GetTeamIdAo(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAp(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAq(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAr(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAs(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetTeamIdAt(Team i)
        {
            return i.TeamID;
        }
        private static Int32 GetGameSeedV(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekW(Game i)
        {
            return i.WeekNumber == 0;
        }
        private static Int32 GetTeamIdAu(Team i)
        {
            return i.TeamID;
        }
        /// <summary>
        /// Looks up SessionState.CurrentLeague on every call, so the result follows whichever
        /// league is current when the predicate runs, not when it was created. The comparison is
        /// the ordinal, case-sensitive string ==, and a league with fewer than one conference
        /// throws on the [0] index.
        /// </summary>
        private static Boolean IsInFirstConference(Team i)
        {
            return i.Conference == SessionState.CurrentLeague.GetConferences()[0].GetName();
        }
        /// <summary>
        /// Same test against the second conference; it throws ArgumentOutOfRangeException if the
        /// current league has fewer than two conferences.
        /// </summary>
        private static Boolean IsInSecondConference(Team i)
        {
            return i.Conference == SessionState.CurrentLeague.GetConferences()[1].GetName();
        }
        private static Int32 GetGameSeedW(Game i)
        {
            return i.RandomSeed;
        }
        private static Boolean IsPreseasonWeekX(Game i)
        {
            return i.WeekNumber == 0;
        }
        /// <summary>
        /// The three GameType predicates, regular season, preseason and pro bowl, each match
        /// exactly one enum value, so every game passes at most one of them.
        /// </summary>
        private static Boolean IsRegularSeasonGameType(Game i)
        {
            return i.GameType == Enums.GameType.RegularSeason;
        }
        private static Boolean IsPreseasonGameTypeB(Game i)
        {
            return i.GameType == Enums.GameType.Preseason;
        }
        private static Boolean IsProBowlGameType(Game i)
        {
            return i.GameType == Enums.GameType.ProBowl;
        }
        /// <summary>
        /// Simmed is read as stored, so a game counts as simmed only after something has set that
        /// flag.
        /// </summary>
        private static Boolean IsSimmedA(Game i)
        {
            return i.Simmed;
        }
        private static Boolean IsSimmedB(Game i)
        {
            return i.Simmed;
        }
        /// <summary>
        /// Reads PerformanceValue through SeasonStats, so a player whose SeasonStats is null throws
        /// NullReferenceException here.
        /// </summary>
        private static Int32 GetPerformanceValueA(Player i)
        {
            return i.SeasonStats.PerformanceValue;
        }
        /// <summary>
        /// Returns PlayerID, the same key the membership tests below look up in the pro bowl sets.
        /// </summary>
        private static Int32 GetPlayerIdA(Player i)
        {
            return i.PlayerID;
        }
        private static Int32 GetPerformanceValueB(Player i)
        {
            return i.SeasonStats.PerformanceValue;
        }
        private static Int32 GetPlayerIdB(Player i)
        {
            return i.PlayerID;
        }
        /// <summary>
        /// These membership tests are instance methods because they call this Schedule's
        /// GetNfcProBowl or GetAfcProBowl. Each test calls the getter again for every player and
        /// checks whether the returned collection contains that player's PlayerID.
        /// </summary>
        private Boolean IsInPlayerIdSetA(Player i)
        {
            return GetNfcProBowl().Contains(i.PlayerID);
        }
        private Boolean IsInPlayerIdSetB(Player i)
        {
            return GetAfcProBowl().Contains(i.PlayerID);
        }
        private Boolean IsInPlayerIdSetC(Player i)
        {
            return GetNfcProBowl().Contains(i.PlayerID);
        }
        private static Enums.Position GetPlayerPosition(Player i)
        {
            return i.Position;
        }
        /// <summary>
        /// Pairs the player with a starting text of "N" followed by the platform newline; this text
        /// is the seed that the placeholder fold starts from.
        /// </summary>
        private static Pair<Player, string> CreatePlayerNewsText(Player i)
        {
            return new Pair<Player, string>(i, "N" + Environment.NewLine);
        }
        /// <summary>
        /// Wraps the pair together with its own player as the second item, which is the shape that
        /// BuildPlayerNewsMessageA expects.
        /// </summary>
        private static Pair<Pair<Player, string>, Player> CreatePlayerTextPair(Pair<Player, string> i)
        {
            return new Pair<Pair<Player, string>, Player>(i, i.GetFirst());
        }
        /// <summary>
        /// Puts the wrapped pair into a NewsFormatStateA, then folds over every
        /// NewsMessagePlaceholder value in the ascending order Enum.GetValues returns. The fold
        /// starts from the inner pair's text and calls ResolvePlayerPlaceholder(currentText,
        /// placeholder) at each step. With three enum values, the text passes through three calls,
        /// each one receiving the previous call's output. With no enum values, the seed text comes
        /// back unchanged.
        /// </summary>
        private static String BuildPlayerNewsMessageA(Pair<Pair<Player, string>, Player> i)
        {
            NewsFormatStateA state = new NewsFormatStateA();
            state.PlayerNameMapSource = i;
            return Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(state.PlayerNameMapSource.GetFirst().GetSecond(), new Func<string, Enums.NewsMessagePlaceholder, string>(state.ResolvePlayerPlaceholder));
        }
        /// <summary>
        /// Plain concatenation with the shape of an Aggregate step for joining messages; C# string
        /// + treats a null operand as empty, so a null on either side does not throw.
        /// </summary>
        private static String ConcatenateStrings(String i, String s)
        {
            return i + s;
        }
        private Boolean IsInPlayerIdSetD(Player i)
        {
            return GetAfcProBowl().Contains(i.PlayerID);
        }
        private static Enums.Position GetPlayerPositionB(Player i)
        {
            return i.Position;
        }
        private static Pair<Player, string> CreatePlayerNewsTextB(Player i)
        {
            return new Pair<Player, string>(i, "N" + Environment.NewLine);
        }
        /// <summary>
        /// Like BuildPlayerNewsMessageA, but the state holds the unwrapped Player/text pair and the
        /// fold starts from that pair's second item, using ResolvePlaceholder for each placeholder
        /// value.
        /// </summary>
        private static String BuildPlayerNewsMessageB(Pair<Player, string> i)
        {
            NewsFormatStateB state = new NewsFormatStateB();
            state.NameMap = i;
            return Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(state.NameMap.GetSecond(), new Func<string, Enums.NewsMessagePlaceholder, string>(state.ResolvePlaceholder));
        }
        private static String ConcatenateStringsB(String i, String s)
        {
            return i + s;
        }
        /// <summary>
        /// A PlayerStats entry counts as having a team only when its Team value is non-zero; zero
        /// is the value that means no team.
        /// </summary>
        private static Boolean HasTeamA(PlayerStats i)
        {
            return !(i.Team == 0);
        }
        private static Boolean HasTeamB(PlayerStats i)
        {
            return !(i.Team == 0);
        }
        /// <summary>
        /// This is the filter that BuildScheduleTable caches in gameToBool175 for the preseason
        /// listing; it checks GameType, not WeekNumber.
        /// </summary>
        private static Boolean IsPreseasonGameTypeC(Game i)
        {
            return i.GameType == Enums.GameType.Preseason;
        }
        #endregion
    }
}
