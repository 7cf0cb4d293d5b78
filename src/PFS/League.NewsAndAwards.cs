/*
 * Builds three HTML reports for the league and credits the season's award winners. BuildNewsHtml
 * merges league-wide and per-team news, sorts and optionally filters it, and attaches a player
 * photo or team logo to each article. For external output it also strips matching HTML nodes.
 * ApplySeasonAwards ranks players for six awards and lets any pick already stored on the first
 * schedule win. When asked to save, it writes the picks back and updates each winner's stats,
 * history and news, then renders an awards table. BuildLineupsHtml renders two alternating-row
 * tables of player lines, one per conference. Most data is read through SessionState.CurrentLeague
 * rather than this instance, so the output is consistent only when this object is the current
 * league.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PFS;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using ProtoBuf;

namespace PFS {
    public sealed partial class League {
        /// <summary>
        /// Renders all news as one HTML string, newest first. A teamId of 0 means every article;
        /// any other value keeps only articles whose TeamID equals it. The position argument
        /// selects internal or external markup: images differ between the two, and only external
        /// output gets the node-stripping pass at the end. Articles and teams come from
        /// SessionState.CurrentLeague, while the newspaper name and closing header come from this
        /// instance.
        /// </summary>
        public String BuildNewsHtml(Enums.HtmlFormat position, int teamId) {
            StringBuilder sb = new StringBuilder();
            // The concatenation of a string and a char yields the literal "Round0", which is
            // passed as the last argument to the report body builder.
            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, position, false, "Round" + '0'));
            sb.Append("Legacy21.gft.gjw");
            sb.AppendFormat("Legacy21.gft.gkc", GetNewspaperName());

            // League-wide messages go in first and each team's articles follow, so for equal dates
            // the stable sort below keeps league items ahead of team items, in team enumeration
            // order.
            List<NewsMessage> arts = new List<NewsMessage>();
            arts.AddRange(SessionState.CurrentLeague.GetNewsMessages());

            foreach (Team t in SessionState.CurrentLeague.GetTeams()) {
                arts.AddRange(t.NewsArticles);
            }

            // OrderByDescending is stable, so articles with identical ArticleDate values keep the
            // collection order built above.
            arts = arts.OrderByDescending(a => a.ArticleDate).ToList();

            // Filtering after the merge also drops league-wide messages whose TeamID differs. For
            // example, teamId 3 keeps only articles with TeamID 3, so a message with TeamID 0
            // disappears.
            if (teamId != 0 )
            {
                arts = arts.Where(a => a.TeamID == teamId).ToList();
            }

            foreach (NewsMessage a in arts) {
                string photo = String.Empty;
                // A player photo is tried only for internal output and only when the article names
                // a player. External output always falls through to the team logo branch.
                if(position == Enums.HtmlFormat.Internal && a.PlayerID > 0)
                {
                    // The result of this lookup is dereferenced with no null check, so a PlayerID
                    // with no matching player reaches the next line as null.
                    Player p = SessionState.CurrentLeague.FindPlayer(a.PlayerID);

                    string f = p.PlayerPictureFile;
                    // An empty picture file name leaves photo empty, which lets the team logo
                    // below act as the fallback.
                    if (f.Length > 0)
                    {
                        photo = string.Format("Legacy21.gft.gkl", f);
                    }
                }

                // The logo is used only when no player photo was set and the article names a team.
                // Formats other than Internal and External leave photo empty, so those articles
                // take the no-image layout.
                if (photo == string.Empty && a.TeamID > 0)
                {
                    Team t = SessionState.CurrentLeague.GetTeamById(a.TeamID);
                    if (position == Enums.HtmlFormat.Internal)
                    {
                        photo = string.Format("Legacy21.gft.gkj", t.TeamLogo_HTML_Internal);
                    }
                    if (position == Enums.HtmlFormat.External)
                    {
                        photo = string.Format("Legacy21.gft.gkj", t.TeamLogo_HTML_External);
                    }
                }

                // The choice between the two layouts depends only on whether any image markup was
                // produced. Both layouts replace the platform newline in the article text with a
                // fixed fragment.
                if (photo.Length > 0)
                {
                    sb.AppendFormat("Legacy21.gft.gku", a.ArticleHeader, photo, a.ArticleText.Replace(System.Environment.NewLine, "Legacy21.gft.gkq"));
                }
                else
                {
                    sb.AppendFormat("Legacy21.gft.gkx", a.ArticleHeader, a.ArticleText.Replace(System.Environment.NewLine, "Legacy21.gft.gkq"));
                }
            }
            // The closing fragment and the header from BuildReportHeader are appended after the
            // articles, in that order.
            sb.Append("Legacy21.gft.gky");
            sb.Append(BuildReportHeader(position));

            string gl = sb.ToString();

            // External output is parsed with HtmlAgilityPack so selected nodes can be removed from
            // the finished string.
            if (position == Enums.HtmlFormat.External)
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(gl);

                var nodes = doc.DocumentNode.SelectNodes("Legacy21.gft.gkz");
                // HtmlAgilityPack's SelectNodes returns null rather than an empty collection when
                // nothing matches, so this guard avoids a null dereference below.
                if (nodes == null)
                {
                    return gl;
                }

                // Each node accepted by HasMatchingAttribute is removed by deleting its OuterHtml
                // text from the accumulated string. String.Replace removes every identical
                // occurrence, so duplicate fragments elsewhere in the page vanish as well.
                return nodes.Where(HasMatchingAttribute).Aggregate(gl, (current, node) => current.Replace(node.OuterHtml, ""));

            }

            return gl;
        }


        /// <summary>
        /// Chooses the MVP, playoff MVP, offensive and defensive player of the year, and offensive
        /// and defensive rookie of the year, then returns an HTML table of their performance lines.
        /// With SaveAwards false it only reads and renders. With SaveAwards true it stores the
        /// picks on the first schedule and credits each winner. Career counters are incremented on
        /// every saving call, so a second saving call for the same season credits the winners
        /// again.
        /// </summary>
        public string ApplySeasonAwards(Enums.HtmlFormat position, bool SaveAwards) {
            PlayerLeadersForm sa;

            // With no players at all, or none passing HasSeasonPerformance, the method returns a
            // short report containing only the report text, a fixed fragment and the header, and
            // no awards are stored or credited.
            if (SessionState.CurrentLeague.GetTeamAndDraftPlayers().Count == 0) {
                return SessionState.CurrentLeague.BuildReportText(true, position) + "Legacy21.gft.gla" + BuildReportHeader(position);
            }

            if (SessionState.CurrentLeague.GetTeamAndDraftPlayers().Count(HasSeasonPerformance) == 0)
            {
                return SessionState.CurrentLeague.BuildReportText(true, position) + "Legacy21.gft.gla" + BuildReportHeader(position);
            }

            // Each award is the first player after a descending sort by its selector.
            // FirstOrDefault gives null when no player passes the filter. GetTeamAndDraftPlayers
            // is called again for each query, so every award ranks the collection afresh.
            Player mvp = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(HasSeasonPerformanceAlt).OrderByDescending(SelectSeasonPerformance).FirstOrDefault();
            // The playoff MVP is filtered by IsPlayoffTeamPlayer and ranked by a playoff selector.
            // Its displays below use PlayoffStats instead of SeasonStats.
            Player pmvp = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(IsPlayoffTeamPlayer).OrderByDescending(SelectPlayoffPerformance).FirstOrDefault();
            Player opoy = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(HasSeasonPerformanceInSetTwo).OrderByDescending(SelectSeasonPerformanceAlt).FirstOrDefault();
            Player dpoy = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(HasSeasonPerformanceInSetOne).OrderByDescending(SelectSeasonPerformanceSecond).FirstOrDefault();
            Player oroy = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(HasRookieSeasonPerformanceSetTwo).OrderByDescending(SelectRookieSeasonPerformanceTwo).FirstOrDefault();
            Player droy = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(HasRookieSeasonPerformanceSetOne).OrderByDescending(SelectRookieSeasonPerformanceOne).FirstOrDefault();

            // A nonzero id already stored on the first schedule overrides the computed pick, so a
            // stored award stays fixed across later calls. A stored 0 means no award is stored
            // yet.
            if (SessionState.CurrentLeague.FindFirstSchedule().GetMvp() != 0) {
                mvp = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetMvp());
            }
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffMvp() != 0) {
                pmvp = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffMvp());
            }
            if (SessionState.CurrentLeague.FindFirstSchedule().GetOffensiveMvp() != 0) {
                opoy = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetOffensiveMvp());
            }
            if (SessionState.CurrentLeague.FindFirstSchedule().GetDefensiveMvp() != 0) {
                dpoy = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetDefensiveMvp());
            }
            if (SessionState.CurrentLeague.FindFirstSchedule().GetOffensiveRoy() != 0) {
                oroy = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetOffensiveRoy());
            }
            if (SessionState.CurrentLeague.FindFirstSchedule().GetDefensiveRoy() != 0) {
                droy = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetDefensiveRoy());
            }

            // The ids are written first, with 0 for a null pick, so the schedule holds a complete
            // set before the dialog is shown.
            if (SaveAwards) {
                SessionState.CurrentLeague.FindFirstSchedule().SetMvp(mvp == null ? 0 : mvp.PlayerID);
                SessionState.CurrentLeague.FindFirstSchedule().SetPlayoffMvp(pmvp == null ? 0 : pmvp.PlayerID);
                SessionState.CurrentLeague.FindFirstSchedule().SetOffensiveMvp(opoy == null ? 0 : opoy.PlayerID);
                SessionState.CurrentLeague.FindFirstSchedule().SetDefensiveMvp(dpoy == null ? 0 : dpoy.PlayerID);
                SessionState.CurrentLeague.FindFirstSchedule().SetOffensiveRoy(oroy == null ? 0 : oroy.PlayerID);
                SessionState.CurrentLeague.FindFirstSchedule().SetDefensiveRoy(droy == null ? 0 : droy.PlayerID);

                // The leaders form is shown modally only when the session is not marked dirty. It
                // is disposed right after ShowDialog returns, because a form shown with ShowDialog
                // is not disposed on close.
                if (!SessionState.IsDirty) {
                    sa = new PlayerLeadersForm();
                    sa.ShowDialog();
                    sa.Dispose();
                }

                // The winners are re-read from the schedule after the dialog, so the players
                // credited below are whatever ids the schedule holds at this point rather than the
                // local picks.
                mvp = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetMvp());
                pmvp = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffMvp());
                opoy = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetOffensiveMvp());
                dpoy = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetDefensiveMvp());
                oroy = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetOffensiveRoy());
                droy = SessionState.CurrentLeague.FindPlayer(SessionState.CurrentLeague.FindFirstSchedule().GetDefensiveRoy());

                // The crediting steps are the same for all six awards. Each sets the season flag
                // to 1, adds 1 to the career counter, adds a PlayerHistory message, and posts a
                // news article when a template exists.
                if (oroy != null) {
                    oroy.SeasonStats.RookieOfYear = 1;
                    // The sum is computed as int and cast back to short. For example, a career
                    // count of 2 becomes 3.
                    oroy.CareerStats.RookieOfYear = (short)(oroy.CareerStats.RookieOfYear + 1);

                    Message rookie1 = new Message();
                    rookie1.Type = Enums.MessageType.PlayerHistory;
                    rookie1.Text = string.Format("Legacy21.gft.glc", GetCurrentSeason().ToString(), oroy.SeasonStats.MessagePerformanceDisplay(oroy, false, false));
                    oroy.Messages.Add(rookie1);

                    // The template is picked at random per award type and position. A null
                    // template or empty text skips the news article, but the stats and history
                    // message above are still recorded.
                    NewsTemplate template = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.OffensiveRookieOfTheYear, oroy.Position);
                    if (template != null && template.GetText().Length > 0)
                    {
                        string txt = template.GetText();

                        NewsMessage r1 = new NewsMessage
                        {
                            ArticleHeader = string.Format("Legacy21.gft.glm", oroy.Position, oroy.FullName, oroy.TeamAbbreviation),
                            PlayerID = oroy.PlayerID,
                            TeamID = oroy.TeamID,
                            Type = Enums.NewsMessageType.OffensiveRookieOfTheYear,
                            ArticleDate = DateTime.Now,
                        };
                        // Every NewsMessagePlaceholder value is applied in turn to the running
                        // text. For example, with three enum values the text passes through
                        // ReplacePlaceholder three times, each call seeing the previous result.
                        txt = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(txt, (current, np) => NewsTextFormatter.ReplacePlaceholder(current, np, oroy, null, null));
                        r1.ArticleText = txt.Trim();
                        // The article goes into the league-wide list that BuildNewsHtml reads,
                        // with ArticleDate set to now so it sorts among the newest.
                        SessionState.CurrentLeague.GetNewsMessages().Add(r1);
                    }


                }

                // Same steps as the offensive rookie block, using the defensive rookie news type.
                if (droy != null) {
                    droy.SeasonStats.RookieOfYear = 1;
                    droy.CareerStats.RookieOfYear = (short)(droy.CareerStats.RookieOfYear + 1);

                    Message rookie2 = new Message();
                    rookie2.Type = Enums.MessageType.PlayerHistory;
                    rookie2.Text = string.Format("Legacy21.gft.glh", GetCurrentSeason().ToString(), droy.SeasonStats.MessagePerformanceDisplay(droy, false, false));
                    droy.Messages.Add(rookie2);

                    NewsTemplate template = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.DefensiveRookieOfTheYear, droy.Position);
                    if (template != null && template.GetText().Length > 0)
                    {
                        string txt = template.GetText();

                        NewsMessage r2 = new NewsMessage
                        {
                            ArticleHeader = string.Format("Legacy21.gft.glj", droy.Position, droy.FullName, droy.TeamAbbreviation),
                            PlayerID = droy.PlayerID,
                            TeamID = droy.TeamID,
                            Type = Enums.NewsMessageType.DefensiveRookieOfTheYear,
                            ArticleDate = DateTime.Now,
                        };
                        txt = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(txt, (current, np) => NewsTextFormatter.ReplacePlaceholder(current, np, droy, null, null));
                        r2.ArticleText = txt.Trim();
                        SessionState.CurrentLeague.GetNewsMessages().Add(r2);
                    }
                }

                // Player-of-the-year winners share the PlayerOfYear stat, so offense and defense
                // are told apart only by the history text and the news type.
                if (opoy != null) {
                    opoy.SeasonStats.PlayerOfYear = 1;
                    opoy.CareerStats.PlayerOfYear = (short)(opoy.CareerStats.PlayerOfYear + 1);

                    Message poty1 = new Message();
                    poty1.Type = Enums.MessageType.PlayerHistory;
                    poty1.Text = string.Format("Legacy21.gft.gkp", GetCurrentSeason().ToString(), opoy.SeasonStats.MessagePerformanceDisplay(opoy, false, false));
                    opoy.Messages.Add(poty1);

                    NewsTemplate template = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.OffensivePlayerOfTheYear, opoy.Position);
                    if (template != null && template.GetText().Length > 0)
                    {
                        string txt = template.GetText();

                        NewsMessage p1 = new NewsMessage
                        {
                            ArticleHeader = string.Format("Legacy21.gft.glo", opoy.Position, opoy.FullName, opoy.TeamAbbreviation),
                            PlayerID = opoy.PlayerID,
                            TeamID = opoy.TeamID,
                            Type = Enums.NewsMessageType.OffensivePlayerOfTheYear,
                            ArticleDate = DateTime.Now,
                        };
                        txt = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(txt, (current, np) => NewsTextFormatter.ReplacePlaceholder(current, np, opoy, null, null));
                        p1.ArticleText = txt.Trim();
                        SessionState.CurrentLeague.GetNewsMessages().Add(p1);
                    }
                }

                if (dpoy != null) {
                    dpoy.SeasonStats.PlayerOfYear = 1;
                    dpoy.CareerStats.PlayerOfYear = (short)(dpoy.CareerStats.PlayerOfYear + 1);

                    Message poty2 = new Message();
                    poty2.Type = Enums.MessageType.PlayerHistory;
                    poty2.Text = string.Format("Legacy21.gft.gkn", GetCurrentSeason().ToString(), dpoy.SeasonStats.MessagePerformanceDisplay(dpoy, false, false));
                    dpoy.Messages.Add(poty2);

                    NewsTemplate template = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.DefensivePlayerOfTheYear, dpoy.Position);
                    if (template != null && template.GetText().Length > 0)
                    {
                        string txt = template.GetText();

                        NewsMessage p2 = new NewsMessage
                        {
                            ArticleHeader = string.Format("Legacy21.gft.gkf", dpoy.Position, dpoy.FullName, dpoy.TeamAbbreviation),
                            PlayerID = dpoy.PlayerID,
                            TeamID = dpoy.TeamID,
                            Type = Enums.NewsMessageType.DefensivePlayerOfTheYear,
                            ArticleDate = DateTime.Now,
                        };
                        txt = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(txt, (current, np) => NewsTextFormatter.ReplacePlaceholder(current, np, dpoy, null, null));
                        p2.ArticleText = txt.Trim();
                        SessionState.CurrentLeague.GetNewsMessages().Add(p2);
                    }
                }

                // The playoff MVP sets the season PlayoffMVP flag but builds its history line from
                // PlayoffStats.
                if (pmvp != null) {
                    pmvp.SeasonStats.PlayoffMVP = 1;
                    pmvp.CareerStats.PlayoffMVP = (short)(pmvp.CareerStats.PlayoffMVP + 1);

                    Message mvp2 = new Message();
                    mvp2.Type = Enums.MessageType.PlayerHistory;
                    mvp2.Text = string.Format("Legacy21.gft.gkg", GetCurrentSeason().ToString(), pmvp.PlayoffStats.MessagePerformanceDisplay(pmvp, false, false));
                    pmvp.Messages.Add(mvp2);

                    NewsTemplate template = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.PlayoffMVP, pmvp.Position);
                    if (template != null && template.GetText().Length > 0)
                    {
                        string txt = template.GetText();

                        NewsMessage m = new NewsMessage
                        {
                            ArticleHeader = string.Format("Legacy21.gft.gkh", pmvp.Position, pmvp.FullName, pmvp.TeamAbbreviation),
                            PlayerID = pmvp.PlayerID,
                            TeamID = pmvp.TeamID,
                            Type = Enums.NewsMessageType.PlayoffMVP,
                            ArticleDate = DateTime.Now,
                        };
                        txt = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(txt, (current, np) => NewsTextFormatter.ReplacePlaceholder(current, np, pmvp, null, null));
                        m.ArticleText = txt.Trim();
                        SessionState.CurrentLeague.GetNewsMessages().Add(m);
                    }
                }

                // The MVP is credited last, after the other five awards.
                if (mvp != null) {
                    mvp.SeasonStats.MVP = 1;
                    mvp.CareerStats.MVP = (short)(mvp.CareerStats.MVP + 1);

                    Message mvp1 = new Message();
                    mvp1.Type = Enums.MessageType.PlayerHistory;
                    mvp1.Text = string.Format("Legacy21.gft.gkh", GetCurrentSeason().ToString(), mvp.SeasonStats.MessagePerformanceDisplay(mvp, false, false));
                    mvp.Messages.Add(mvp1);

                    NewsTemplate template = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.MVP, mvp.Position);
                    if (template != null && template.GetText().Length > 0)
                    {
                        string txt = template.GetText();

                        NewsMessage m = new NewsMessage
                        {
                            ArticleHeader = string.Format("Legacy21.gft.gjc", mvp.Position, mvp.FullName, mvp.TeamAbbreviation),
                            PlayerID = mvp.PlayerID,
                            TeamID = mvp.TeamID,
                            Type = Enums.NewsMessageType.MVP,
                            ArticleDate = DateTime.Now,
                        };
                        txt = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(txt, (current, np) => NewsTextFormatter.ReplacePlaceholder(current, np, mvp, null, null));
                        m.ArticleText = txt.Trim();
                        SessionState.CurrentLeague.GetNewsMessages().Add(m);
                    }
                }
            }

            // A null winner is shown with a fixed fragment in place of a performance line. The
            // playoff line uses PlayoffStats, and all other lines use SeasonStats.
            string mvpdisplay = mvp == null ? "Legacy21.gft.gkm" : mvp.SeasonStats.PerformanceDisplay(mvp, false, true);
            string pmvpdisplay = pmvp == null ? "Legacy21.gft.gkm" : pmvp.PlayoffStats.PerformanceDisplay(pmvp, false, true);
            string opoydisplay = opoy == null ? "Legacy21.gft.gkm" : opoy.SeasonStats.PerformanceDisplay(opoy, false, true);
            string dpoydisplay = dpoy == null ? "Legacy21.gft.gkm" : dpoy.SeasonStats.PerformanceDisplay(dpoy, false, true);
            string oroydisplay = oroy == null ? "Legacy21.gft.gkm" : oroy.SeasonStats.PerformanceDisplay(oroy, false, true);
            string droydisplay = droy == null ? "Legacy21.gft.gkm" : droy.SeasonStats.PerformanceDisplay(droy, false, true);

            // Each award section follows the same pattern: opening fragments, a section-specific
            // fragment, three shared fragments, the display line, and two closing fragments.
            StringBuilder sb = new StringBuilder();
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, position));
            sb.Append("Legacy21.gft.gkm");
            sb.Append("Legacy21.gft.gkd");
            sb.Append("Legacy21.gft.gkh");
            sb.Append("Legacy21.gft.gkk");
            sb.Append("Legacy21.gft.gkp");
            sb.Append(mvpdisplay);
            sb.Append("Legacy21.gft.gkn1");
            sb.Append("Legacy21.gft.gkg1");
            // The fallback for a null playoff MVP is a non-empty literal, so this section is
            // skipped only when PerformanceDisplay itself returns an empty string.
            if (pmvpdisplay.Length > 0) {
                sb.Append("Legacy21.gft.gkm");
                sb.Append("Legacy21.gft.gkc1");
                sb.Append("Legacy21.gft.gkh");
                sb.Append("Legacy21.gft.gkk");
                sb.Append("Legacy21.gft.gkp");
                sb.Append(pmvpdisplay);
                sb.Append("Legacy21.gft.gkn1");
                sb.Append("Legacy21.gft.gkg1");

            }
            sb.Append("Legacy21.gft.gkm");
            sb.Append("Legacy21.gft.gkc");
            sb.Append("Legacy21.gft.gkh");
            sb.Append("Legacy21.gft.gkk");
            sb.Append("Legacy21.gft.gkp");
            sb.Append(opoydisplay);
            sb.Append("Legacy21.gft.gkn1");
            sb.Append("Legacy21.gft.gkg1");
            sb.Append("Legacy21.gft.gkm");
            sb.Append("Legacy21.gft.gki");
            sb.Append("Legacy21.gft.gkh");
            sb.Append("Legacy21.gft.gkk");
            sb.Append("Legacy21.gft.gkp");
            sb.Append(dpoydisplay);
            sb.Append("Legacy21.gft.gkn1");
            sb.Append("Legacy21.gft.gkg1");
            sb.Append("Legacy21.gft.gkm");
            sb.Append("Legacy21.gft.gkb");
            sb.Append("Legacy21.gft.gkh");
            sb.Append("Legacy21.gft.gkk");
            sb.Append("Legacy21.gft.gkp");
            sb.Append(oroydisplay);
            sb.Append("Legacy21.gft.gkn1");
            sb.Append("Legacy21.gft.gkg1");
            sb.Append("Legacy21.gft.gkm");
            sb.Append("Legacy21.gft.gjz");
            sb.Append("Legacy21.gft.gkh");
            sb.Append("Legacy21.gft.gkk");
            sb.Append("Legacy21.gft.gkp");
            sb.Append(droydisplay);
            sb.Append("Legacy21.gft.gkn1");
            sb.Append("Legacy21.gft.gkg1");
            // The header from BuildReportHeader closes the page here, matching the other reports
            // in this class.
            sb.Append(BuildReportHeader(position));
            return sb.ToString();
        }

        /// <summary>
        /// Renders two tables of player performance lines. Players are read from this instance
        /// through GetTeamAndDraftPlayers, while the report text and conference names come from
        /// SessionState.CurrentLeague.
        /// </summary>
        public string BuildLineupsHtml(Enums.HtmlFormat position) {
            // Only players accepted by IsInPlayerIdList are kept. They are sorted by the
            // SelectPlayerPosition4 key and turned into display strings, so the list holds strings
            // rather than players.
            List<string> ogames = GetTeamAndDraftPlayers().Where(IsInPlayerIdList).OrderBy(SelectPlayerPosition4)
                .Select(SelectSeasonPerformanceDisplay1).ToList();


            // The second list is built the same way but with its own membership test, sort key and
            // display selector.
            List<string> dgames = GetTeamAndDraftPlayers().Where(IsInOtherPlayerIdList).OrderBy(SelectPlayerPosition5)
                .Select(SelectSeasonPerformanceDisplay2).ToList();

            StringBuilder sb = new StringBuilder();
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, position));
            sb.Append("Legacy21.gft.gjt");
            sb.Append("Legacy21.gft.gjj");
            sb.Append("Legacy21.gft.gjw");
            // The first table is headed by the conference at index 1, and the second by the one at
            // index 0. Fewer than two conferences makes this indexing throw.
            sb.Append("Legacy21.gft.ghq" + SessionState.CurrentLeague.GetConferences()[1].GetName() + "Legacy21.gft.ghj");
            bool isAlt = false;
            foreach (string s in ogames) {
                // The flag flips before each row, so rows 1, 3 and 5 get the first fragment and
                // rows 2 and 4 get the second.
                isAlt = !isAlt;
                sb.Append(isAlt ? "Legacy21.gft.gky" : "Legacy21.gft.gkr");
                sb.Append("Legacy21.gft.gkc");
                sb.Append(s);
                sb.Append("Legacy21.gft.gkn");
            }
            sb.Append("Legacy21.gft.gla");
            sb.Append("Legacy21.gft.gjf");
            sb.Append("Legacy21.gft.gjw");
            sb.Append("Legacy21.gft.ghq" + SessionState.CurrentLeague.GetConferences()[0].GetName() + "Legacy21.gft.ghj");
            // Resetting the flag makes the second table start its striping on the same fragment as
            // the first.
            isAlt = false;
            foreach (string s in dgames) {
                isAlt = !isAlt;
                sb.Append(isAlt ? "Legacy21.gft.gky" : "Legacy21.gft.gkr");
                sb.Append("Legacy21.gft.gkc");
                sb.Append(s);
                sb.Append("Legacy21.gft.gkn");
            }
            // After the second table, the closing fragments and the header from BuildReportHeader
            // end the page.
            sb.Append("Legacy21.gft.gla");
            sb.Append("Legacy21.gft.gkn");
            sb.Append("Legacy21.gft.gla");
            sb.Append(BuildReportHeader(position));

            return sb.ToString();
        }
    }
}
