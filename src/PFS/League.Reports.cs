/*
 * Builds HTML report pages for a league as strings: a list of messages chosen by free-agent
 * signing filters, a team roster with upload times read from an FTP directory, a team salary
 * table, season stat leader tables and per-game performance rankings. Every builder that produces
 * output starts with SessionState.CurrentLeague.BuildReportText, appends markup fetched from
 * StringTable by numeric key, and ends with BuildReportHeader(format). Row styles alternate by
 * flipping a bool before each row, so the first row always gets the first style. The code mixes
 * calls on this instance (GetMessages, GetSortedPlayers, GetTeamById, GetTeamAndDraftPlayers) with
 * calls on SessionState.CurrentLeague, so both must refer to usable league data. LINQ filters and
 * sort keys sit in static delegate fields that are created on first use and then reused.
 */
namespace PFS {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    
    
    public sealed partial class League {
        
        /// <summary>
        /// Each static delegate field below holds one filter, sort key or selector for a LINQ query
        /// in this file. It is assigned the first time its query runs and reused on later calls, so
        /// every League instance shares the same delegates.
        /// </summary>
        private static System.Func<PFS.Message, string> MessageTextSelectorA;
        
        private static System.Func<PFS.Message, bool> MessageFilterC;
        
        private static System.Func<PFS.Message, string> MessageTextSelectorB;
        
        private static System.Func<PFS.Team, string> TeamTextSelectorF;
        
        private static System.Func<PFS.Team, string> TeamTextSelectorG;
        
        /// <summary>
        /// Used with PlayerStatsSelectorC, PlayerStatsPairSelectorC, PlayerStatsPairFilterA and
        /// PlayerStatsPairCountSelectorC to build the first ranking in BuildPlayerRankings.
        /// </summary>
        private static System.Func<PFS.Player, bool> PlayerFlagFilterAd;
        
        private static System.Func<PFS.Player, System.Collections.Generic.IEnumerable<PFS.PlayerStats>> PlayerStatsSelectorC;
        
        private static System.Func<PFS.Player, PFS.PlayerStats, Pair<PFS.Player, PFS.PlayerStats>> PlayerStatsPairSelectorC;
        
        private static System.Func<Pair<PFS.Player, PFS.PlayerStats>, bool> PlayerStatsPairFilterA;
        
        private static System.Func<Pair<PFS.Player, PFS.PlayerStats>, int> PlayerStatsPairCountSelectorC;
        
        /// <summary>
        /// Used with the four fields that follow it to build the second ranking in
        /// BuildPlayerRankings. These fields mirror the first set but point at different static
        /// methods.
        /// </summary>
        private static System.Func<PFS.Player, bool> PlayerFlagFilterAe;
        
        private static System.Func<PFS.Player, System.Collections.Generic.IEnumerable<PFS.PlayerStats>> PlayerStatsSelectorD;
        
        private static System.Func<PFS.Player, PFS.PlayerStats, Pair<PFS.Player, PFS.PlayerStats>> PlayerStatsPairSelectorD;
        
        private static System.Func<Pair<PFS.Player, PFS.PlayerStats>, bool> PlayerStatsPairFilterB;
        
        private static System.Func<Pair<PFS.Player, PFS.PlayerStats>, int> PlayerStatsPairCountSelectorD;
        
        /// <summary>
        /// Returns one table row per selected message, each with its team's small logo and the
        /// message text. A teamId narrows the list to that team through the filter object. A null
        /// teamId uses the static signing filter over all messages. Each branch sorts by its own
        /// text key.
        /// </summary>
        public string BuildMessageList(Enums.HtmlFormat format, System.Nullable<int> teamId) {
            bool alternate;
            System.Text.StringBuilder html;
            System.Collections.Generic.List<PFS.Message> messages;
            System.Collections.Generic.Dictionary<int, string> logos;
            string logo;
            // The filter object carries the team id into its instance method
            // IsFreeAgentSigningForTeam, because a static delegate cannot capture the parameter.
            PFS.League.FreeAgentTeamFilter filter = new PFS.League.FreeAgentTeamFilter();
            filter.TeamId = teamId;
            alternate = false;
            html = new System.Text.StringBuilder();
            // Only HtmlFormat.External passes true as the first argument. Every other format
            // passes false.
            html.Append(SessionState.CurrentLeague.BuildReportText((format == Enums.HtmlFormat.External), format));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805568354));
            if (filter.TeamId.HasValue) {
                System.Collections.Generic.IEnumerable<PFS.Message> teamMessages = System.Linq.Enumerable.Where<PFS.Message>(GetMessages(), new System.Func<PFS.Message, bool>(filter.IsFreeAgentSigningForTeam));
                if ((PFS.League.MessageTextSelectorA == null)) {
                    PFS.League.MessageTextSelectorA = new System.Func<PFS.Message, string>(PFS.League.SelectMessageText1);
                }
                // ToList runs the deferred Where and OrderBy at once, so messages.Count below
                // reflects the filtered result.
                messages = System.Linq.Enumerable.ToList<PFS.Message>(System.Linq.Enumerable.OrderBy<PFS.Message, string>(teamMessages, PFS.League.MessageTextSelectorA));
            }
            else {
                System.Collections.Generic.List<PFS.Message> allMessages = GetMessages();
                if ((PFS.League.MessageFilterC == null)) {
                    PFS.League.MessageFilterC = new System.Func<PFS.Message, bool>(PFS.League.IsFreeAgentSigningMessage);
                }
                System.Collections.Generic.IEnumerable<PFS.Message> signingMessages = System.Linq.Enumerable.Where<PFS.Message>(allMessages, PFS.League.MessageFilterC);
                if ((PFS.League.MessageTextSelectorB == null)) {
                    PFS.League.MessageTextSelectorB = new System.Func<PFS.Message, string>(PFS.League.SelectMessageText2);
                }
                messages = System.Linq.Enumerable.ToList<PFS.Message>(System.Linq.Enumerable.OrderBy<PFS.Message, string>(signingMessages, PFS.League.MessageTextSelectorB));
            }
            // An empty result still produces a complete table: this extra string is appended, and
            // the loop and closing markup follow as usual.
            if ((messages.Count == 0)) {
                html.Append(StringTable.efe(805568168));
            }
            // Caches the logo HTML per TeamID for this call only, so GetTeamById runs once per
            // distinct team. For example, five messages from two teams cause two lookups.
            logos = new System.Collections.Generic.Dictionary<int, string>();
            foreach (PFS.Message message in messages) {
                alternate = !alternate;
                html.Append(alternate ? StringTable.efe(805527670) : StringTable.efe(805545874));
                html.Append(StringTable.efe(805568250));
                if (logos.ContainsKey(message.TeamID)) {
                    logo = logos[message.TeamID];
                }
                else {
                    // Any format other than Internal takes the external logo.
                    if ((format == Enums.HtmlFormat.Internal)) {
                        logo = SessionState.CurrentLeague.GetTeamById(message.TeamID).TeamLogo_Small_HTML_Internal;
                        logos[message.TeamID] = logo;
                    }
                    else {
                        logo = SessionState.CurrentLeague.GetTeamById(message.TeamID).TeamLogo_Small_HTML_External;
                        logos[message.TeamID] = logo;
                    }
                }
                // The cached or freshly fetched logo fills the first placeholder of this format
                // string.
                html.AppendFormat(StringTable.efe(805568221), logo);
                html.Append(StringTable.efe(805543316));
                html.Append(StringTable.efe(805568195));
                html.Append(message.Text);
                html.Append(StringTable.efe(805545977));
            }
            // The closing table string comes before the header, so the header markup is the last
            // thing in the output.
            html.Append(StringTable.efe(805527646));
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
        
        /// <summary>
        /// Sandbox and Career league types get an empty string and make no FTP connection. Other
        /// league types list the league's remote upload directory to show a last-modified time next
        /// to each team.
        /// </summary>
        public string BuildTeamRoster(Enums.HtmlFormat format) {
            if (((SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Sandbox) 
                        || (SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Career))) {
                return string.Empty;
            }
            string remoteDirectory = SessionState.CurrentLeague.GetFtpRemoteDirectory();
            System.Collections.Generic.Dictionary<string, string> fileTimes = new System.Collections.Generic.Dictionary<string, string>();
            // A failure anywhere in this block is caught and ignored. The report is then built
            // from whatever file times were collected, and teams without an entry show an empty
            // time.
            try {
                EnterpriseDT.Net.Ftp.FTPConnection connection;
                connection = new EnterpriseDT.Net.Ftp.FTPConnection();
                connection.ServerAddress = SessionState.CurrentLeague.GetFtpServer();
                connection.UserName = SessionState.CurrentLeague.GetFtpUsername();
                connection.Password = SessionState.CurrentLeague.GetFtpPassword();
                // A true passive-mode setting selects PASV. False selects ACTIVE.
                connection.ConnectMode = (SessionState.CurrentLeague.GetFtpPassiveMode() == true) ? EnterpriseDT.Net.Ftp.FTPConnectMode.PASV : EnterpriseDT.Net.Ftp.FTPConnectMode.ACTIVE;
                connection.Connect();
                connection.TransferType = EnterpriseDT.Net.Ftp.FTPTransferType.BINARY;
                // If changing into the upload subdirectory fails, it is created and entered again.
                // A failure on the second try falls through to the outer catch.
                try {
                    connection.ChangeWorkingDirectory((remoteDirectory + StringTable.efe(805568054)));
                }
                catch {
                    connection.CreateDirectory((remoteDirectory + StringTable.efe(805568054)));
                    connection.ChangeWorkingDirectory((remoteDirectory + StringTable.efe(805568054)));
                }
                // Lists the same path that was just entered and keeps only entries that are not
                // directories. Dictionary.Add throws on a repeated name, which also ends up in the
                // outer catch.
                EnterpriseDT.Net.Ftp.FTPFile[] files = connection.GetFileInfos((remoteDirectory + StringTable.efe(805568054)));
                foreach (EnterpriseDT.Net.Ftp.FTPFile file in files) {
                    if ((file.Dir == false)) {
                        fileTimes.Add(file.Name, file.LastModified.ToString());
                    }
                }
                connection.Close();
            }
            catch {
            }
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805568038));
            html.Append(StringTable.efe(805568099));
            bool alternate = false;
            // Teams are listed in order of the SelectTeamCity5 key, not in id order.
            System.Collections.Generic.List<PFS.Team> teams = SessionState.CurrentLeague.GetTeams();
            if ((PFS.League.TeamTextSelectorF == null)) {
                PFS.League.TeamTextSelectorF = new System.Func<PFS.Team, string>(PFS.League.SelectTeamCity5);
            }
            System.Collections.Generic.List<PFS.Team> sortedTeams = System.Linq.Enumerable.ToList<PFS.Team>(System.Linq.Enumerable.OrderBy<PFS.Team, string>(teams, PFS.League.TeamTextSelectorF));
            foreach (PFS.Team team in sortedTeams) {
                string lastModified = string.Empty;
                // Looks for a file named by the team id followed by a fixed suffix. For example,
                // team 7 matches "7" plus that suffix. The first match supplies the time string,
                // and no match leaves it empty.
                foreach (string fileName in fileTimes.Keys) {
                    if ((fileName == (team.TeamID + StringTable.efe(805566930)))) {
                        lastModified = fileTimes[fileName];
                        break;
                    }
                }
                alternate = !alternate;
                // Four row styles come from row parity combined with CPURun, so computer-run and
                // human teams are styled apart on both odd and even rows.
                if (alternate) {
                    html.Append((team.CPURun ? StringTable.efe(805527670) : StringTable.efe(805527591)));
                }
                else {
                    html.Append((team.CPURun ? StringTable.efe(805527553) : StringTable.efe(805527609)));
                }
                // The two ifs are separate checks. A format that is neither Internal nor External
                // still gets the row-style string, but no row body.
                if ((format == Enums.HtmlFormat.Internal)) {
                    html.AppendFormat(StringTable.efe(805566927), new object[] {
                                team.TeamLogo_Small_HTML_Internal,
                                team.TeamName,
                                (team.CPURun ? StringTable.efe(805566792) : (team.TeamOwner ?? string.Empty)),
                                (team.TeamEmail ?? string.Empty),
                                (team.TeamAIM ?? string.Empty),
                                lastModified,
                                team.LastImportStatus});
                }
                if ((format == Enums.HtmlFormat.External)) {
                    html.AppendFormat(StringTable.efe(805566927), new object[] {
                                team.TeamLogo_Small_HTML_External,
                                team.TeamName,
                                (team.CPURun ? StringTable.efe(805566792) : (team.TeamOwner ?? string.Empty)),
                                (team.TeamEmail ?? string.Empty),
                                (team.TeamAIM ?? string.Empty),
                                lastModified,
                                team.LastImportStatus});
                }
            }
            html.Append(StringTable.efe(805527646));
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
        
        /// <summary>
        /// Returns one row per team. The salary engine setting decides between a seven-value row
        /// with formatted salary and remaining amount and a five-value row without them. The header
        /// strings chosen here must match the row format chosen below for the columns to line up.
        /// </summary>
        public string BuildTeamSalaryReport(Enums.HtmlFormat format) {
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            html.Append(StringTable.efe(805527815));
            // GetUseSalaryEngine is read again for every team below. The header and rows only
            // agree if the setting does not change while the report is built.
            if (SessionState.CurrentLeague.GetUseSalaryEngine()) {
                html.Append(StringTable.efe(805566786));
                html.Append(StringTable.efe(805566622));
            }
            else {
                html.Append(StringTable.efe(805566591));
                html.Append(StringTable.efe(805566539));
            }
            bool alternate = false;
            System.Collections.Generic.List<PFS.Team> teams = SessionState.CurrentLeague.GetTeams();
            if ((PFS.League.TeamTextSelectorG == null)) {
                PFS.League.TeamTextSelectorG = new System.Func<PFS.Team, string>(PFS.League.SelectTeamCity6);
            }
            // Teams are sorted by the SelectTeamCity6 key.
            System.Collections.Generic.List<PFS.Team> sortedTeams = System.Linq.Enumerable.ToList<PFS.Team>(System.Linq.Enumerable.OrderBy<PFS.Team, string>(teams, PFS.League.TeamTextSelectorG));
            foreach (PFS.Team team in sortedTeams) {
                // The Internal and non-Internal branches differ only in which logo property they
                // use. Any format other than Internal gets the external logo.
                if ((format == Enums.HtmlFormat.Internal)) {
                    alternate = !alternate;
                    if (alternate) {
                        html.Append((team.CPURun ? StringTable.efe(805527670) : StringTable.efe(805527591)));
                    }
                    else {
                        html.Append((team.CPURun ? StringTable.efe(805527553) : StringTable.efe(805527609)));
                    }
                    if (SessionState.CurrentLeague.GetUseSalaryEngine()) {
                        html.AppendFormat(StringTable.efe(805567442), new object[] {
                                    team.TeamLogo_Small_HTML_Internal,
                                    team.TeamName,
                                    (team.CPURun ? StringTable.efe(805566792) : (team.TeamOwner ?? StringTable.efe(805543150))),
                                    GameDataUtilities.FormatNumber(team.TeamSalary),
                                    GameDataUtilities.FormatNumber(team.SalaryRemaining),
                                    team.AllPlayers.Count,
                                    team.Players.Count});
                    }
                    else {
                        html.AppendFormat(StringTable.efe(805567161), new object[] {
                                    team.TeamLogo_Small_HTML_Internal,
                                    team.TeamName,
                                    (team.CPURun ? StringTable.efe(805566792) : (team.TeamOwner ?? StringTable.efe(805543150))),
                                    team.AllPlayers.Count,
                                    team.Players.Count});
                    }
                }
                else {
                    alternate = !alternate;
                    if (alternate) {
                        html.Append((team.CPURun ? StringTable.efe(805527670) : StringTable.efe(805527591)));
                    }
                    else {
                        html.Append((team.CPURun ? StringTable.efe(805527553) : StringTable.efe(805527609)));
                    }
                    if (SessionState.CurrentLeague.GetUseSalaryEngine()) {
                        html.AppendFormat(StringTable.efe(805567442), new object[] {
                                    team.TeamLogo_Small_HTML_External,
                                    team.TeamName,
                                    (team.CPURun ? StringTable.efe(805566792) : (team.TeamOwner ?? StringTable.efe(805543150))),
                                    GameDataUtilities.FormatNumber(team.TeamSalary),
                                    GameDataUtilities.FormatNumber(team.SalaryRemaining),
                                    team.AllPlayers.Count,
                                    team.Players.Count});
                    }
                    else {
                        html.AppendFormat(StringTable.efe(805567161), new object[] {
                                    team.TeamLogo_Small_HTML_External,
                                    team.TeamName,
                                    (team.CPURun ? StringTable.efe(805566792) : (team.TeamOwner ?? StringTable.efe(805543150))),
                                    team.AllPlayers.Count,
                                    team.Players.Count});
                    }
                }
            }
            html.Append(StringTable.efe(805527646));
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
        
        /// <summary>
        /// Builds nine top-ten tables in three groups of three: passing yards, passing touchdowns
        /// and passing rating, then rushing yards, receiving yards and points, then tackles, sacks
        /// and interceptions. Each table starts with its own header strings, is filled by
        /// AppendLeaderRows, and is closed with the same string. The format argument only affects
        /// the surrounding report text and header, while includeLinks is passed to every player
        /// name.
        /// </summary>
        public string BuildLeadersReport(Enums.HtmlFormat format, bool includeLinks) {
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            html.Append(StringTable.efe(805567196));
            html.Append(StringTable.efe(805567002));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805567088));
            html.Append(StringTable.efe(805567042));
            AppendLeaderRows(html, StringTable.efe(805438917), includeLinks, player => player.SeasonStats.PassingYards, StringTable.efe(805527609));
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805438825));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805438798));
            html.Append(StringTable.efe(805438615));
            AppendLeaderRows(html, StringTable.efe(805438485), includeLinks, player => player.SeasonStats.PassingTouchdowns, StringTable.efe(805527609));
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805438825));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805438562));
            html.Append(StringTable.efe(805439415));
            // The rating table passes a different even-row style for human-team players than the
            // other eight tables do.
            AppendLeaderRows(html, StringTable.efe(805439273), includeLinks, player => player.SeasonStats.PassingRating, StringTable.efe(805528365));
            html.Append(StringTable.efe(805527646));
            // This pair of strings separates the first group of three tables from the second. The
            // same pair appears again before the defensive group.
            html.Append(StringTable.efe(805439234));
            html.Append(StringTable.efe(805567002));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805439349));
            html.Append(StringTable.efe(805567042));
            AppendLeaderRows(html, StringTable.efe(805439303), includeLinks, player => player.SeasonStats.RushingYards, StringTable.efe(805527609));
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805438825));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805439121));
            html.Append(StringTable.efe(805567042));
            AppendLeaderRows(html, StringTable.efe(805439205), includeLinks, player => player.SeasonStats.ReceivingYards, StringTable.efe(805527609));
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805438825));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805439025));
            html.Append(StringTable.efe(805438976));
            AppendLeaderRows(html, StringTable.efe(805437826), includeLinks, player => player.SeasonStats.Points, StringTable.efe(805527609));
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805439234));
            html.Append(StringTable.efe(805567002));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805437926));
            html.Append(StringTable.efe(805437746));
            AppendLeaderRows(html, StringTable.efe(805437623), includeLinks, player => player.SeasonStats.Tackles, StringTable.efe(805527609));
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805438825));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805437578));
            html.Append(StringTable.efe(805437668));
            AppendLeaderRows(html, StringTable.efe(805437543), includeLinks, player => player.SeasonStats.Sacks, StringTable.efe(805527609));
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805438825));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805438392));
            html.Append(StringTable.efe(805438346));
            AppendLeaderRows(html, StringTable.efe(805438218), includeLinks, player => player.SeasonStats.Interceptions, StringTable.efe(805527609));
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805439234));
            // A final fixed string closes the layout before the header is appended.
            html.Append(StringTable.efe(805438311));
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
        
        /// <summary>
        /// Appends up to ten rows taken from GetSortedPlayers(sortKey, true). There are fewer rows
        /// if fewer players come back. Each row holds the player's short name with or without a
        /// link, the position, a team cell and the value returned by statValue.
        /// </summary>
        private void AppendLeaderRows(System.Text.StringBuilder html, string sortKey, bool includeLinks, System.Func<PFS.Player, object> statValue, string evenUserRowStyle) {
            bool alternate = false;
            // Take(10) stops the enumeration after ten players. For example, a list of 4 players
            // gives 4 rows.
            foreach (PFS.Player player in System.Linq.Enumerable.Take<PFS.Player>(GetSortedPlayers(sortKey, true), 10)) {
                alternate = !alternate;
                // A player with no Team object counts as not human, so that player gets the
                // computer-team styles.
                bool humanTeam = ((player.Team != null) && !player.Team.CPURun);
                // Odd rows use fixed styles. Even rows for human-team players use the style passed
                // in by the caller.
                if (alternate) {
                    html.Append((humanTeam ? StringTable.efe(805527591) : StringTable.efe(805527670)));
                }
                else {
                    html.Append((humanTeam ? evenUserRowStyle : StringTable.efe(805527553)));
                }
                html.AppendFormat(StringTable.efe(805438751), player.ShortNameWithLink(includeLinks), player.Position);
                html.Append(StringTable.efe(805543347));
                // Only a positive TeamID gets a team link. It is built from the web root alias,
                // the team id and the team abbreviation. Zero or a negative id gets the
                // placeholder string instead.
                if ((player.TeamID > 0)) {
                    PFS.Team team = GetTeamById(player.TeamID);
                    html.Append(string.Concat(new object[] {
                                StringTable.efe(805548178),
                                SessionState.CurrentLeague.GetWebRootAlias(),
                                StringTable.efe(805525846),
                                team.TeamID,
                                StringTable.efe(805564153)}));
                    html.Append(team.Abbreviation);
                    html.Append(StringTable.efe(805438844));
                }
                else {
                    html.Append(StringTable.efe(805543150));
                }
                html.Append(StringTable.efe(805565877));
                // statValue returns object, so the boxed number is appended through its own
                // ToString. A rating is printed exactly as its numeric type formats it.
                html.Append(statValue(player));
                html.Append(StringTable.efe(805545977));
            }
        }
        
        /// <summary>
        /// Builds two rankings of single-game performances. Each ranking takes the players from
        /// GetTeamAndDraftPlayers, keeps those passing a position filter, pairs each player with
        /// every game stats entry, drops pairs that fail the performance filter, sorts the rest by
        /// an integer score from highest to lowest, and formats the first 30 as HTML row content.
        /// </summary>
        public string BuildPlayerRankings(Enums.HtmlFormat format, bool includeDetails) {
            System.Func<Pair<PFS.Player, PFS.PlayerStats>, string> firstFormatter = null;
            System.Func<Pair<PFS.Player, PFS.PlayerStats>, string> secondFormatter = null;
            // One formatter serves both rankings. IncludeDetails is set before either query runs,
            // and it controls what FormatPerformance and FormatPerformanceB produce.
            PFS.League.PerformanceFormatter formatter = new PFS.League.PerformanceFormatter();
            formatter.IncludeDetails = includeDetails;
            System.Collections.Generic.List<string> firstRanking = new System.Collections.Generic.List<string>();
            // Where, SelectMany and OrderByDescending are deferred, so any exception from the
            // players, games or delegates happens at ToList inside this try. firstRanking then
            // stays empty, and its table gets headers but no rows.
            try {
                System.Collections.Generic.List<PFS.Player> players = GetTeamAndDraftPlayers();
                if ((PFS.League.PlayerFlagFilterAd == null)) {
                    PFS.League.PlayerFlagFilterAd = new System.Func<PFS.Player, bool>(PFS.League.IsInThirdPositionSet);
                }
                System.Collections.Generic.IEnumerable<PFS.Player> selectedPlayers = System.Linq.Enumerable.Where<PFS.Player>(players, PFS.League.PlayerFlagFilterAd);
                if ((PFS.League.PlayerStatsSelectorC == null)) {
                    PFS.League.PlayerStatsSelectorC = new System.Func<PFS.Player, System.Collections.Generic.IEnumerable<PFS.PlayerStats>>(PFS.League.SelectPlayerGamesThird);
                }
                System.Func<PFS.Player, System.Collections.Generic.IEnumerable<PFS.PlayerStats>> gamesSelector = PFS.League.PlayerStatsSelectorC;
                if ((PFS.League.PlayerStatsPairSelectorC == null)) {
                    PFS.League.PlayerStatsPairSelectorC = new System.Func<PFS.Player, PFS.PlayerStats, Pair<PFS.Player, PFS.PlayerStats>>(PFS.League.MakePlayerStatsPairThird);
                }
                // Yields one pair per player and game. For example, 3 qualifying players with 4
                // games each give 12 pairs before filtering.
                System.Collections.Generic.IEnumerable<Pair<PFS.Player, PFS.PlayerStats>> pairs = System.Linq.Enumerable.SelectMany<PFS.Player, PFS.PlayerStats, Pair<PFS.Player, PFS.PlayerStats>>(selectedPlayers, gamesSelector, PFS.League.PlayerStatsPairSelectorC);
                if ((PFS.League.PlayerStatsPairFilterA == null)) {
                    PFS.League.PlayerStatsPairFilterA = new System.Func<Pair<PFS.Player, PFS.PlayerStats>, bool>(PFS.League.HasPositivePerformanceWithWeek);
                }
                System.Collections.Generic.IEnumerable<Pair<PFS.Player, PFS.PlayerStats>> filteredPairs = System.Linq.Enumerable.Where<Pair<PFS.Player, PFS.PlayerStats>>(pairs, PFS.League.PlayerStatsPairFilterA);
                if ((PFS.League.PlayerStatsPairCountSelectorC == null)) {
                    PFS.League.PlayerStatsPairCountSelectorC = new System.Func<Pair<PFS.Player, PFS.PlayerStats>, int>(PFS.League.SelectPairPerformanceThird);
                }
                // OrderByDescending is a stable sort, so pairs with equal scores keep their source
                // order: by player first, then by game.
                System.Linq.IOrderedEnumerable<Pair<PFS.Player, PFS.PlayerStats>> orderedPairs = System.Linq.Enumerable.OrderByDescending<Pair<PFS.Player, PFS.PlayerStats>, int>(filteredPairs, PFS.League.PlayerStatsPairCountSelectorC);
                if ((firstFormatter == null)) {
                    firstFormatter = new System.Func<Pair<PFS.Player, PFS.PlayerStats>, string>(formatter.FormatPerformance);
                }
                // Only the first 30 ordered pairs are formatted, because Take ends the enumeration
                // early.
                firstRanking = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Take<string>(System.Linq.Enumerable.Select<Pair<PFS.Player, PFS.PlayerStats>, string>(orderedPairs, firstFormatter), 30));
            }
            catch {
            }
            // Same pipeline as the first ranking, using the alternate position filter, game
            // selector, pair filter and score. A failure here leaves only secondRanking empty, and
            // the first ranking is still shown.
            System.Collections.Generic.List<string> secondRanking = new System.Collections.Generic.List<string>();
            try {
                System.Collections.Generic.List<PFS.Player> players = GetTeamAndDraftPlayers();
                if ((PFS.League.PlayerFlagFilterAe == null)) {
                    PFS.League.PlayerFlagFilterAe = new System.Func<PFS.Player, bool>(PFS.League.IsInFirstPositionSetAlt);
                }
                System.Collections.Generic.IEnumerable<PFS.Player> selectedPlayers = System.Linq.Enumerable.Where<PFS.Player>(players, PFS.League.PlayerFlagFilterAe);
                if ((PFS.League.PlayerStatsSelectorD == null)) {
                    PFS.League.PlayerStatsSelectorD = new System.Func<PFS.Player, System.Collections.Generic.IEnumerable<PFS.PlayerStats>>(PFS.League.SelectPlayerGamesFourth);
                }
                System.Func<PFS.Player, System.Collections.Generic.IEnumerable<PFS.PlayerStats>> gamesSelector = PFS.League.PlayerStatsSelectorD;
                if ((PFS.League.PlayerStatsPairSelectorD == null)) {
                    PFS.League.PlayerStatsPairSelectorD = new System.Func<PFS.Player, PFS.PlayerStats, Pair<PFS.Player, PFS.PlayerStats>>(PFS.League.MakePlayerStatsPairFourth);
                }
                System.Collections.Generic.IEnumerable<Pair<PFS.Player, PFS.PlayerStats>> pairs = System.Linq.Enumerable.SelectMany<PFS.Player, PFS.PlayerStats, Pair<PFS.Player, PFS.PlayerStats>>(selectedPlayers, gamesSelector, PFS.League.PlayerStatsPairSelectorD);
                if ((PFS.League.PlayerStatsPairFilterB == null)) {
                    PFS.League.PlayerStatsPairFilterB = new System.Func<Pair<PFS.Player, PFS.PlayerStats>, bool>(PFS.League.HasPositivePerformanceWithWeekAlt);
                }
                System.Collections.Generic.IEnumerable<Pair<PFS.Player, PFS.PlayerStats>> filteredPairs = System.Linq.Enumerable.Where<Pair<PFS.Player, PFS.PlayerStats>>(pairs, PFS.League.PlayerStatsPairFilterB);
                if ((PFS.League.PlayerStatsPairCountSelectorD == null)) {
                    PFS.League.PlayerStatsPairCountSelectorD = new System.Func<Pair<PFS.Player, PFS.PlayerStats>, int>(PFS.League.SelectPairPerformanceFourth);
                }
                System.Linq.IOrderedEnumerable<Pair<PFS.Player, PFS.PlayerStats>> orderedPairs = System.Linq.Enumerable.OrderByDescending<Pair<PFS.Player, PFS.PlayerStats>, int>(filteredPairs, PFS.League.PlayerStatsPairCountSelectorD);
                if ((secondFormatter == null)) {
                    secondFormatter = new System.Func<Pair<PFS.Player, PFS.PlayerStats>, string>(formatter.FormatPerformanceB);
                }
                secondRanking = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Take<string>(System.Linq.Enumerable.Select<Pair<PFS.Player, PFS.PlayerStats>, string>(orderedPairs, secondFormatter), 30));
            }
            catch {
            }
            // Both rankings appear in a single layout: the first table's rows, then the second
            // table's header, then its rows, then closing strings.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            html.Append(StringTable.efe(805438292));
            html.Append(StringTable.efe(805438098));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805438184));
            bool alternate = false;
            foreach (string line in firstRanking) {
                alternate = !alternate;
                html.Append((alternate ? StringTable.efe(805527670) : StringTable.efe(805545874)));
                html.Append(StringTable.efe(805543347));
                html.Append(line);
                html.Append(StringTable.efe(805545977));
            }
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805438002));
            html.Append(StringTable.efe(805527815));
            html.Append(StringTable.efe(805437963));
            // The row alternation restarts, so the second table also begins with the first row
            // style.
            alternate = false;
            foreach (string line in secondRanking) {
                alternate = !alternate;
                html.Append((alternate ? StringTable.efe(805527670) : StringTable.efe(805545874)));
                html.Append(StringTable.efe(805543347));
                html.Append(line);
                html.Append(StringTable.efe(805545977));
            }
            // Three closing strings end the second table and the shared layout before the header
            // is appended.
            html.Append(StringTable.efe(805527646));
            html.Append(StringTable.efe(805545977));
            html.Append(StringTable.efe(805527646));
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
    }
}
