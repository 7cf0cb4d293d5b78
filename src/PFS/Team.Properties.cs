/*
 * Holds a team's settings, lists and derived standings. Plain settings are stored in backing
 * fields. The list and dictionary getters create an empty collection the first time they find
 * null. Record figures are not stored: each read goes through
 * SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1() again and counts only games
 * marked Simmed, so a current league must be set before any of them is read. The derived values
 * build on one another: Wins, Losses and Ties add home and away counts, WinPct and GamesPlayed use
 * those sums, and PowerRanking combines WinPct, Streak and the season point and yardage totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;

namespace PFS
{
    public partial class Team
    {
        /// <summary>
        /// On first read the getter creates an empty list and stores it in the field, so callers
        /// can add to the result directly. Assigning null only makes the next read start a new
        /// empty list.
        /// </summary>
        public List<Player> ReleasedPlayers
        {
            get
            {
                return releasedplayers ?? (releasedplayers = new List<Player>());
            }
            set { releasedplayers = value; }
        }

        /// <summary>
        /// Uses the same lazy pattern as ReleasedPlayers. Offensive and defensive preferences are
        /// kept in two separate lists that never share an instance.
        /// </summary>
        public List<PlayCallingPreference> OffensivePlaycallingPreferences
        {
            get { return _OffensivePlaycallingPreferences ?? (_OffensivePlaycallingPreferences = new List<PlayCallingPreference>()); }
            set { _OffensivePlaycallingPreferences = value; }
        }

        public List<PlayCallingPreference> DefensivePlaycallingPreferences
        {
            get { return _DefensivePlaycallingPreferences ?? (_DefensivePlaycallingPreferences = new List<PlayCallingPreference>()); }
            set { _DefensivePlaycallingPreferences = value; }
        }

        public int StrategyStarter
        {
            get { return _StrategyStarter; }
            set { _StrategyStarter = value; }
        }

        public int StrategyBackfield
        {
            get { return _StrategyBackfield; }
            set { _StrategyBackfield = value; }
        }

        public int StrategyPrimaryReceiver
        {
            get { return _StrategyPrimaryReceiver; }
            set { _StrategyPrimaryReceiver = value; }
        }

        public List<Playbook> Playbooks
        {
            get
            {
                // While the current league disables custom playbooks, every read returns a new
                // empty list and leaves the stored field alone. Anything added to that returned
                // list is not kept, and the stored playbooks show again once the league setting
                // allows them.
                if (SessionState.CurrentLeague.GetDisableCustomPlaybooks())
                    return new List<Playbook>();

                return _Playbooks ?? (_Playbooks = new List<Playbook>());
            }
            set { _Playbooks = value; }
        }

        public Records Records
        {
            get { return m_Records; }
            set { m_Records = value; }
        }

        /// <summary>
        /// Builds a table named TeamRoster with one row per player in Players, in the order
        /// GetPlayersSortedList gives for the "Name" key. Every column except Name and Position is
        /// typed int, so a value that cannot be converted to int is rejected when it is put into
        /// the row.
        /// </summary>
        public DataTable RosterToDataTable()
        {
            var dt = new DataTable("TeamRoster");
            dt.Columns.Add("Power Ranking", typeof(int));
            dt.Columns.Add("Name");
            dt.Columns.Add("Position");
            dt.Columns.Add("Age", typeof(int));
            dt.Columns.Add("Speed", typeof(int));
            dt.Columns.Add("Strength", typeof(int));
            dt.Columns.Add("Endurance", typeof(int));
            dt.Columns.Add("Ins Throwing", typeof(int));
            dt.Columns.Add("Shrt Throwing", typeof(int));
            dt.Columns.Add("Med Throwing", typeof(int));
            dt.Columns.Add("Long Throwing", typeof(int));
            dt.Columns.Add("Ins Rushing", typeof(int));
            dt.Columns.Add("Shrt Rushing", typeof(int));
            dt.Columns.Add("Med Rushing", typeof(int));
            dt.Columns.Add("Kicking", typeof(int));
            dt.Columns.Add("Morale", typeof(int));
            
            
            foreach (var p in GetPlayersSortedList("Name", Players))
            {
                // NewRow returns a row that has this table's columns but is not yet part of the
                // table. It is only counted in dt.Rows after Rows.Add.
                dt.Rows.Add(p.PlayerAttributeDataRow(dt.NewRow()));
            }

            return dt;

        }

        [TagAttribute("TeamID")]
        [BindingName(805506904)]
        public int TeamID
        {
            get { return teamid; }
            set { teamid = value; }
        }

        [TagAttribute("City")]
        public string City
        {
            get { return city; }
            set { city = value; }
        }

        [TagAttribute("Mascot")]
        public string Mascot
        {
            get { return mascot; }
            set { mascot = value; }
        }

        [TagAttribute("Abbrev")]
        public string Abbreviation
        {
            get { return abbreviation; }
            set { abbreviation = value; }
        }

        /// <summary>
        /// LoggedIn reads this flag, and a team with CPURun set to true always reports LoggedIn as
        /// false, whatever flag was assigned there.
        /// </summary>
        [TagAttribute("CPU")]
        public bool CPURun
        {
            get { return cpurun; }
            set { cpurun = value; }
        }

        [TagAttribute("HeadCoach")]
        public string HeadCoach
        {
            // Reads never return null: an unset coach comes back as an empty string. The setter
            // still stores whatever it is given, null included.
            get { return _HeadCoach ?? string.Empty; }
            set { _HeadCoach = value; }
        }


        public Enums.Tempo Tempo
        {
            get { return _Tempo; }
            set { _Tempo = value; }
        }
        
        
        
        
        public string FieldType
        {
            // Null and empty both read as "Grass". The setter stores the value as given, so
            // assigning an empty string also reads back as "Grass".
            get { return !string.IsNullOrEmpty(_FieldType) ? _FieldType : "Grass"; }
            set { _FieldType = value; }
        }



        public Guid ExportKey
        {
            get { return exportkey; }
            set { exportkey = value; }
        }

        public string ExportVersion
        {
            get { return _ExportVersion; }
            set { _ExportVersion = value; }
        }

        [BindingName(805506828)]
        public string TeamName { get { return City + " " + Mascot; } }
        /// <summary>
        /// For 10 wins, 6 losses and 1 tie this gives "City Mascot (10-6-1)". Each read scans the
        /// schedule six times, because Wins, Losses and Ties each add a home count to an away
        /// count.
        /// </summary>
        public string TeamNameWithRecord { get { return string.Format("{0} {1} ({2}-{3}-{4})", City, Mascot, Wins, Losses, Ties); } }

        [TagAttribute("Conference")]
        public string Conference
        {
            get { return conference; }
            set { conference = value; }
        }

        [TagAttribute("Division")]
        public string Division
        {
            get { return division; }
            set { division = value; }
        }

        public bool SaveBoxscores
        {
            get { return saveboxscores; }
            set { saveboxscores = value; }
        }

        public bool SaveGameLogs
        {
            get { return savegamelogs; }
            set { savegamelogs = value; }
        }

        public int NumGames
        {
            get { return numgames; }
            set { numgames = value; }
        }

        public Color TeamColor
        {
            // An empty stored value is replaced by "#0000FF" and written back to the field, so the
            // default sticks after the first read. The setter keeps the color as ColorTranslator's
            // HTML string, and the getter parses that string back with FromHtml.
            get
            {
                if (string.IsNullOrEmpty(_TeamColor)) _TeamColor = "#0000FF";
                return ColorTranslator.FromHtml(_TeamColor);
            }
            set { _TeamColor = ColorTranslator.ToHtml(value); }
        }

        public Color TeamAlternateColor
        {
            // Uses the same round trip as TeamColor, but the default written back on first read is
            // "#FFD700".
            get
            {
                if (string.IsNullOrEmpty(_TeamAlternateColor))
                    _TeamAlternateColor = "#FFD700";
                return ColorTranslator.FromHtml(_TeamAlternateColor);
            }
            set { _TeamAlternateColor = ColorTranslator.ToHtml(value); }
        }

        /// <summary>
        /// Stays 0 until the team has played a game. After that the value is WinPct weighted by
        /// 1.5, plus the share of all points scored by this team, plus the share of all yards
        /// gained by this team, plus the streak bonus below.
        /// </summary>
        [TagAttribute("PowerRanking")]
        public double PowerRanking
        {
            get
            {
                double WinFactor = 0;
                if (GamesPlayed > 0)
                {
                    // Example: WinPct 0.5 gives 0.75. Points 250 for and 250 against give 0.5.
                    // Yards 3300 for and 2700 against give 0.55. The base is 1.8 before the streak
                    // adjustment.
                    WinFactor = (WinPct * 1.5) + ((PointsFor * 1.0) / (PointsFor + PointsAgainst) * 1.0) +
                                ((YardsFor * 1.0) / (YardsFor + YardsAgainst) * 1.0);
                    // Each game of the current streak adds or removes 0.1, so W3 raises 2.225 to
                    // 2.525 (a bare W, one game, counts 1). A tie streak changes nothing.
                    if (Streak.StartsWith("W"))
                        WinFactor += 0.1 * (Streak.Length > 1 ? int.Parse(Streak.Replace("W", string.Empty)) : 1);
                    if (Streak.StartsWith("L"))
                        WinFactor -= 0.1 * (Streak.Length > 1 ? int.Parse(Streak.Replace("L", string.Empty)) : 1);
                }
                return WinFactor;
            }
        }

        /// <summary>
        /// Counts simmed home games where this team outscored the visitor. HomeLosses and HomeTies
        /// use the same scan with &lt; and ==, and the Away* properties mirror all three from the
        /// visitor's side.
        /// </summary>
        [TagAttribute("HomeWins")]
        public int HomeWins
        {
            get
            {
                return
                    SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed)
                        .Where(x => x.HomeTeamID == TeamID && x.HomeScore > x.AwayScore).Count();
            }
        }

        [TagAttribute("HomeLosses")]
        public int HomeLosses
        {
            get
            {
                return
                    SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed)
                        .Where(x => x.HomeTeamID == TeamID && x.HomeScore < x.AwayScore).Count();
            }
        }

        [TagAttribute("HomeTies")]
        public int HomeTies
        {
            get
            {
                return
                    SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed)
                        .Where(x => x.HomeTeamID == TeamID && x.HomeScore == x.AwayScore).Count();
            }
        }

        [TagAttribute("AwayWins")]
        public int AwayWins
        {
            get
            {
                return
                    SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed)
                        .Where(x => x.AwayTeamID == TeamID && x.AwayScore > x.HomeScore).Count();
            }
        }

        [TagAttribute("AwayLosses")]
        public int AwayLosses
        {
            get
            {
                return
                    SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed)
                        .Where(x => x.AwayTeamID == TeamID && x.AwayScore < x.HomeScore).Count();
            }
        }

        [TagAttribute("AwayTies")]
        public int AwayTies
        {
            get
            {
                return
                    SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed)
                        .Where(x => x.AwayTeamID == TeamID && x.AwayScore == x.HomeScore).Count();
            }
        }

        /// <summary>
        /// Counts simmed games between two teams with the same Conference string in which this team
        /// won, at home or away.
        /// </summary>
        [TagAttribute("ConfWins")]
        public int ConferenceWins
        {
            get
            {
                int wins = 0;
                // The null filter has to come before the conference filter, because that filter
                // reads Conference on both teams. A team is either home or away in a game, so a
                // game adds at most one win.
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.HomeTeam != null && x.AwayTeam != null)
                    .Where(x => x.Simmed && x.HomeTeam.Conference == x.AwayTeam.Conference)
                    .Where(x => x.HomeTeamID == TeamID || x.AwayTeamID == TeamID))
                {
                    if (g.HomeTeamID == TeamID && g.HomeScore > g.AwayScore)
                        wins++;
                    if (g.AwayTeamID == TeamID && g.AwayScore > g.HomeScore)
                        wins++;
                }
                return wins;
            }
        }

        [TagAttribute("ConfLosses")]
        public int ConferenceLosses
        {
            get
            {
                int losses = 0;
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.HomeTeam != null && x.AwayTeam != null)
                    .Where(x => x.Simmed && x.HomeTeam.Conference == x.AwayTeam.Conference)
                    .Where(x => x.HomeTeamID == TeamID || x.AwayTeamID == TeamID))
                {
                    if (g.HomeTeamID == TeamID && g.HomeScore < g.AwayScore)
                        losses++;
                    if (g.AwayTeamID == TeamID && g.AwayScore < g.HomeScore)
                        losses++;
                }
                return losses;
            }
        }

        /// <summary>
        /// An equal score is a tie for both sides, so no home or away check is needed once the game
        /// is known to involve this team.
        /// </summary>
        [TagAttribute("ConfTies")]
        public int ConferenceTies
        {
            get
            {
                return SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.HomeTeam != null && x.AwayTeam != null)
                    .Where(x => x.Simmed && x.HomeTeam.Conference == x.AwayTeam.Conference)
                    .Where(x => x.HomeTeamID == TeamID || x.AwayTeamID == TeamID)
                    .Where(x => x.HomeScore == x.AwayScore).Count();
            }
        }

        /// <summary>
        /// Matches on the Division string alone. WinsAgainstDivision also requires equal
        /// conferences, so two divisions with the same name in different conferences count here but
        /// not there.
        /// </summary>
        [TagAttribute("DivWins")]
        public int DivisionWins
        {
            get
            {
                int wins = 0;
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.HomeTeam != null && x.AwayTeam != null)
                    .Where(x => x.Simmed && x.HomeTeam.Division == x.AwayTeam.Division)
                    .Where(x => x.HomeTeamID == TeamID || x.AwayTeamID == TeamID))
                {
                    if (g.HomeTeamID == TeamID && g.HomeScore > g.AwayScore)
                        wins++;
                    if (g.AwayTeamID == TeamID && g.AwayScore > g.HomeScore)
                        wins++;
                }
                return wins;
            }
        }

        [TagAttribute("DivLosses")]
        public int DivisionLosses
        {
            get
            {
                int losses = 0;
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.HomeTeam != null && x.AwayTeam != null)
                    .Where(x => x.Simmed && x.HomeTeam.Division == x.AwayTeam.Division)
                    .Where(x => x.HomeTeamID == TeamID || x.AwayTeamID == TeamID))
                {
                    if (g.HomeTeamID == TeamID && g.HomeScore < g.AwayScore)
                        losses++;
                    if (g.AwayTeamID == TeamID && g.AwayScore < g.HomeScore)
                        losses++;
                }
                return losses;
            }
        }

        [TagAttribute("DivTies")]
        public int DivisionTies
        {
            get
            {
                return SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.HomeTeam != null && x.AwayTeam != null)
                    .Where(x => x.Simmed && x.HomeTeam.Division == x.AwayTeam.Division)
                    .Where(x => x.HomeTeamID == TeamID || x.AwayTeamID == TeamID)
                    .Where(x => x.HomeScore == x.AwayScore).Count();
            }
        }

        /// <summary>
        /// In a league whose type is not Career, an unset or false flag reads as false. Once the
        /// flag is true, or in any Career league, the result is simply !CPURun, so a CPU-run team
        /// never reads as logged in.
        /// </summary>
        public bool LoggedIn
        {
            get
            {
                if (!isDirty && SessionState.CurrentLeague.GetLeagueType() != Enums.LeagueType.Career)
                    return isDirty;

                return !CPURun;
            }
            set { isDirty = value; }
        }

        public string TeamPassword
        {
            get
            {
                // The field holds the encrypted form. A null field reads as an empty string,
                // otherwise the getter decrypts on every read, and the setter encrypts before
                // storing.
                return teampassword == null
                    ? string.Empty
                    : GameDataUtilities.DecryptLeagueValue(teampassword);
            }
            set { teampassword = GameDataUtilities.EncryptLeagueValue(value); }
        }

        [TagAttribute("Owner")]
        public string TeamOwner
        {
            get { return m_TeamOwner; }
            set { m_TeamOwner = value; }
        }

        [TagAttribute("OwnerAIM")]
        public string TeamAIM
        {
            get { return m_TeamAIM; }
            set { m_TeamAIM = value; }
        }

        [TagAttribute("OwnerEmail")]
        public string TeamEmail
        {
            get { return m_TeamEmail; }
            set { m_TeamEmail = value; }
        }

        /// <summary>
        /// Adds two separate schedule scans, and a tie counts in neither of them.
        /// </summary>
        [TagAttribute("Wins")]
        public int Wins
        {
            get { return HomeWins + AwayWins; }
        }


        /// <summary>
        /// This dictionary and the five after it are created empty on first read and kept. Nothing
        /// here fills them or reads their entries.
        /// </summary>
        public Dictionary<int, int> VersusTeamWins
        {
            get { return _VersusTeamWins ?? (_VersusTeamWins = new Dictionary<int, int>()); }
            set { _VersusTeamWins = value; }
        }

        public Dictionary<int, int> VersusTeamLosses
        {
            get { return _VersusTeamLosses ?? (_VersusTeamLosses = new Dictionary<int, int>()); }
            set { _VersusTeamLosses = value; }
        }

        public Dictionary<int, int> VersusTeamTies
        {
            get { return _VersusTeamTies ?? (_VersusTeamTies = new Dictionary<int, int>()); }
            set { _VersusTeamTies = value; }
        }

        public Dictionary<int, int> VersusTeamPlayoffWins
        {
            get { return _VersusTeamPlayoffWins ?? (_VersusTeamPlayoffWins = new Dictionary<int, int>()); }
            set { _VersusTeamPlayoffWins = value; }
        }

        public Dictionary<int, int> VersusTeamPlayoffLosses
        {
            get
            {
                return _VersusTeamPlayoffLosses ?? (_VersusTeamPlayoffLosses = new Dictionary<int, int>());
            }
            set { _VersusTeamPlayoffLosses = value; }
        }

        public Dictionary<int, int> VersusTeamPlayoffTies
        {
            get { return _VersusTeamPlayoffTies ?? (_VersusTeamPlayoffTies = new Dictionary<int, int>()); }
            set { _VersusTeamPlayoffTies = value; }
        }


        /// <summary>
        /// For each team in the list other than this one, scans every simmed game and counts the
        /// ones where this team beat that opponent, home or away. A team listed twice is counted
        /// twice, an empty list returns 0, and the work grows with the list size times the number
        /// of games.
        /// </summary>
        public int WinsAgainst(List<Team> teams)
        {
            int wins = 0;
            foreach (Team t2 in teams)
            {
                if (TeamID != t2.TeamID)
                {
                    foreach (Game g in
                        SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(
                            x => x.Simmed).Where(x => x.HomeTeam != null && x.AwayTeam != null))
                    {
                        if (g.HomeTeam.TeamID == t2.TeamID && g.AwayTeam.TeamID == TeamID && g.AwayScore > g.HomeScore)
                        {
                            wins++;
                        }
                        if (g.AwayTeam.TeamID == t2.TeamID && g.HomeTeam.TeamID == TeamID && g.HomeScore > g.AwayScore)
                        {
                            wins++;
                        }
                    }
                }
            }
            return wins;
        }

        /// <summary>
        /// Counts simmed wins over one opponent, both home and away. Unlike the list overload, this
        /// one does not skip a team equal to this one.
        /// </summary>
        public int WinsAgainst(Team t)
        {
            int wins = 0;
            foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed).Where(x => x.HomeTeam != null && x.AwayTeam != null))
            {
                if (g.HomeTeam.TeamID == t.TeamID && g.AwayTeam.TeamID == TeamID && g.AwayScore > g.HomeScore)
                    wins++;
                if (g.AwayTeam.TeamID == t.TeamID && g.HomeTeam.TeamID == TeamID && g.HomeScore > g.AwayScore)
                    wins++;
            }
            return wins;
        }

        /// <summary>
        /// A division game here needs both the Division and the Conference strings to match. A game
        /// adds at most one win, because this team is either the home team or the away team.
        /// </summary>
        public int WinsAgainstDivision
        {
            get
            {
               int wins = 0;
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed).Where(x => x.HomeTeam != null && x.AwayTeam != null))
                {
                    if (g.AwayTeam.TeamID == TeamID && g.HomeTeam.Division == g.AwayTeam.Division && g.HomeTeam.Conference == g.AwayTeam.Conference && g.AwayScore > g.HomeScore)                       
                           wins++;                       
                    if (g.HomeTeam.TeamID == TeamID && g.HomeTeam.Division == g.AwayTeam.Division && g.HomeTeam.Conference == g.AwayTeam.Conference && g.HomeScore > g.AwayScore)
                           wins++;
                }
                return wins;
            }
        }

        public double WinPctAgainstDivision
        {
            get
            {
                int wins = 0;
                int ties = 0;
                int games = 0;
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed).Where(x => x.HomeTeam != null && x.AwayTeam != null)) 
                {
                    // The else-if makes sure a game is counted once. Every division game adds to
                    // games, and only wins and ties add to the numerator.
                    if (g.AwayTeam.TeamID == TeamID && g.HomeTeam.Division == g.AwayTeam.Division && g.HomeTeam.Conference == g.AwayTeam.Conference)
                    {
                        games++;
                        if (g.AwayScore > g.HomeScore)
                            wins++;
                        if (g.AwayScore == g.HomeScore)
                            ties++;
                    }
                    else if (g.HomeTeam.TeamID == TeamID && g.HomeTeam.Division == g.AwayTeam.Division && g.HomeTeam.Conference == g.AwayTeam.Conference)
                    {
                        games++;
                        if (g.HomeScore > g.AwayScore)
                            wins++;
                        if (g.AwayScore == g.HomeScore)
                            ties++;
                    }
                }
                // A tie is worth half a win. For example, 4 wins and 1 tie in 6 games gives (4 +
                // 0.5) / 6 = 0.75. With no division games played it is 0, as WinPct is.
                if (games == 0)
                    return 0.0;
                return ((wins * 1.0) + (ties * .5)) / (games * 1.0);
            }
        }


        /// <summary>
        /// Counts simmed wins over teams whose Conference string equals this team's, home or away.
        /// </summary>
        public int WinsAgainstConference
        {
            get
            {
                int wins = 0;
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed).Where(x => x.HomeTeam != null && x.AwayTeam != null))
                {
                    if (g.AwayTeam.TeamID == TeamID && g.HomeTeam.Conference == g.AwayTeam.Conference && g.AwayScore > g.HomeScore)
                        wins++;
                    if (g.HomeTeam.TeamID == TeamID && g.HomeTeam.Conference == g.AwayTeam.Conference && g.HomeScore > g.AwayScore)
                        wins++;
                }
                return wins;
            }
        }

        /// <summary>
        /// Uses the same half-win-per-tie rule as the division percentage, but with conference
        /// games. For example, 7 wins and 2 ties in 12 games gives 8 / 12, about 0.667. Unlike
        /// WinPct, the result is not rounded.
        /// </summary>
        public double WinPctAgainstConference
        {
            get
            {
                int wins = 0;
                int ties = 0;
                int games = 0;
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().Where(x => x.Simmed).Where(x => x.HomeTeam != null && x.AwayTeam != null))
                {
                    if (g.AwayTeam.TeamID == TeamID && g.HomeTeam.Conference == g.AwayTeam.Conference)
                    {
                        games++;
                        if (g.AwayScore > g.HomeScore)
                            wins++;
                        if (g.AwayScore == g.HomeScore)
                            ties++;
                    }
                    else if (g.HomeTeam.TeamID == TeamID && g.HomeTeam.Conference == g.AwayTeam.Conference)
                    {
                        games++;
                        if (g.HomeScore > g.AwayScore)
                            wins++;
                        if (g.AwayScore == g.HomeScore)
                            ties++;
                    }
                }
                if (games == 0)
                    return 0.0;
                // Because wins * 1.0 is already a double, the division is floating point and the
                // trailing * 1.0 does not change the value.
                return ((wins * 1.0) + (ties * .5)) / games * 1.0;
            }
        }


        [TagAttribute("Losses")]
        public int Losses
        {
            get { return HomeLosses + AwayLosses; }
        }

        [TagAttribute("Ties")]
        public int Ties
        {
            get { return HomeTies + AwayTies; }
        }

        /// <summary>
        /// A tie counts as half a win and the result is rounded to three places. For example, 9-6-1
        /// gives 9.5 / 16 = 0.59375, which becomes 0.594. With no games played the result is 0.0
        /// and no division takes place.
        /// </summary>
        [TagAttribute("WinPct")]
        public double WinPct
        {
            get
            {
                if ((Wins + Losses + Ties) <= 0)
                    return 0.0;
                return Math.Round((Wins * 1.0 + Ties * .50) / (Wins + Losses + Ties * 1.0), 3);
            }
        }

        [TagAttribute("Streak")]
        public string Streak
        {
            // Walks this team's simmed games from the highest WeekNumber down and returns the run
            // of equal results at the end of the season so far. The result is "NA" when there are
            // no games, a bare letter for a run of one, or a letter plus a count, such as "W3".
            // PowerRanking depends on this format.
            get
            {
                string winstreak = "NA";
                int counter = 0;
                // The counter counts from the most recent game, so it equals the run length for as
                // long as the run lasts. OrderByDescending is stable, so games in the same week
                // keep the order the schedule gives them.
                foreach (Game g in SessionState.CurrentLeague.FindFirstSchedule().GetFilteredGames1().OrderByDescending(x => x.WeekNumber).Where(x => x.Simmed).Where(x => x.HomeTeam != null && x.AwayTeam != null).Where(x => x.HomeTeamID == TeamID || x.AwayTeamID == TeamID))
                {
                    counter++;
                    if (winstreak == "NA")
                    {
                        if (g.HomeTeamID == TeamID && g.HomeScore > g.AwayScore)
                            winstreak = "W";
                        else if (g.HomeTeamID == TeamID && g.HomeScore < g.AwayScore)
                            winstreak = "L";
                        else if (g.AwayTeamID == TeamID && g.HomeScore > g.AwayScore)
                            winstreak = "L";
                        else if (g.AwayTeamID == TeamID && g.HomeScore < g.AwayScore)
                            winstreak = "W";
                        else if (g.HomeTeamID == TeamID && g.HomeScore == g.AwayScore)
                            winstreak = "T";
                    }
                    else
                    {
                        // The first result that breaks the run returns at once. Example: the
                        // latest games W, W, L give "W2" at the second game and return it at the
                        // third. A single win before a loss stays as "W".
                        if (winstreak.Contains("W"))
                        {
                            if (g.HomeTeamID == TeamID && g.HomeScore > g.AwayScore)
                                winstreak = "W" + counter;
                            else if (g.AwayTeamID == TeamID && g.HomeScore < g.AwayScore)
                                winstreak = "W" + counter;
                            else
                                return winstreak;
                        }
                        else if (winstreak.Contains("L"))
                        {
                            if (g.HomeTeamID == TeamID && g.HomeScore < g.AwayScore)
                                winstreak = "L" + counter;
                            else if (g.AwayTeamID == TeamID && g.HomeScore > g.AwayScore)
                                winstreak = "L" + counter;
                            else
                                return winstreak;
                        }
                        else if (winstreak.Contains("T"))
                        {
                            if (g.HomeScore == g.AwayScore)
                                winstreak = "T" + counter;
                            else
                                return winstreak;
                        }


                    }
                }
                return winstreak;
            }
        }

        [TagAttribute("Games")]
        public int GamesPlayed
        {
            // Counts only games with a result, because it adds the three derived totals. Each read
            // costs six schedule scans.
            get { return Wins + Losses + Ties; }
        }

        [TagAttribute("PointsFor")]
        public int PointsFor
        {
            // These totals are passed through from SeasonStats unchanged. PowerRanking uses the
            // points and total-yards pairs.
            get { return SeasonStats.PointsFor; }
        }

        [TagAttribute("PointsAgainst")]
        public int PointsAgainst
        {
            get { return SeasonStats.PointsAgainst; }
        }

        [TagAttribute("RushYdsFor")]
        public int RushingYardsFor
        {
            get { return SeasonStats.RushingYards; }
        }

        [TagAttribute("RushYdsAgainst")]
        public int RushingYardsAgainst
        {
            get { return SeasonStats.RushingYardsAgainst; }
        }

        [TagAttribute("PassYdsFor")]
        public int PassingYardsFor
        {
            get { return SeasonStats.PassingYards; }
        }

        [TagAttribute("PassYdsAgainst")]
        public int PassingYardsAgainst
        {
            get { return SeasonStats.PassingYardsAgainst; }
        }



        [TagAttribute("TotalYdsFor")]
        public int YardsFor
        {
            get { return SeasonStats.TotalYards; }
        }

        [TagAttribute("TotalYdsAgainst")]
        public int YardsAgainst
        {
            get { return SeasonStats.TotalYardsAgainst; }
        }

        public int LastYearStandings
        {
            get { return lastyearstandings; }
            set { lastyearstandings = value; }
        }

        public int LastYearConferenceStandings
        {
            // When the field is 0, the getter walks every conference and numbers its teams from
            // the list size down, in the order GetTeams returns them. With four teams this gives
            // 4, 3, 2 and 1. It sets the value on every team through the setter, this team
            // included if it is in the list. A team whose Conference matches no conference name
            // stays 0, and the whole pass runs again on its next read.
            get
            {
                if (lastyearconfstandings == 0)
                {
                    foreach (Conference d in SessionState.CurrentLeague.GetConferences())
                    {
                        List<Team> confteam = SessionState.CurrentLeague.GetTeams().Where(s => s.Conference == d.GetName()).ToList();
                        int ctr = 0;
                        foreach (Team f in confteam)
                        {
                            f.LastYearConferenceStandings = confteam.Count - ctr;
                            ctr++;
                        }
                    }
                }

                return lastyearconfstandings;
            }
            set { lastyearconfstandings = value; }
        }

        public int LastYearOverallStandings
        {
            get { return lastyearoverallstandings; }
            set { lastyearoverallstandings = value; }
        }

        /// <summary>
        /// Lost the league championship game last season, going by last season's stats line.
        /// </summary>
        public bool SuperBowlLoss
        {
            // Any StatsCollection entry for the previous season with SBLosses above zero is
            // enough. If there is no entry for that season the result is false. The two properties
            // below follow the same rule with CCLosses and DCLosses.
            get { return StatsCollection.Exists(b => b.Season == SessionState.CurrentLeague.GetCurrentSeason() - 1 && b.SBLosses > 0); }
        }

        /// <summary>
        /// Lost a conference championship game last season.
        /// </summary>
        public bool ConferenceChampionshipLoss
        {
            get { return StatsCollection.Exists(b => b.Season == SessionState.CurrentLeague.GetCurrentSeason() - 1 && b.CCLosses > 0); }
        }

        /// <summary>
        /// Lost a division championship game last season.
        /// </summary>
        public bool DivisionChampionshipLoss
        {
            get { return StatsCollection.Exists(b => b.Season == SessionState.CurrentLeague.GetCurrentSeason() - 1 && b.DCLosses > 0); }
        }
    }
}
