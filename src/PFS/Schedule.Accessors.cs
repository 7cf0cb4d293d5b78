/*
 * Holds one season's schedule state: regular-season and playoff games, the ids of seeded playoff
 * teams, award winners, player-of-the-week lists and Pro Bowl rosters, mostly behind plain get/set
 * pairs. Most of the logic reads and writes the shared SessionState.CurrentLeague. The
 * end-of-season flow moves the league through states in order: RecordSeasonEnd logs awards and
 * sets ProBowl, then SelectProBowlPlayers builds the id lists and either opens RosterForm or calls
 * ApplyProBowlRosters directly. ApplyProBowlRosters fills the two Pro Bowl teams, posts news,
 * schedules and simulates the game, and sets EndOfYearAwards. A season-modulo-3 rotation picks
 * which division of a conference a division is paired with.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using ProtoBuf;
using static PFS.Enums;

namespace PFS
{

    public sealed partial class Schedule
    {
        /// <summary>
        /// Picks the division paired with the given one, using one of three fixed pairings chosen
        /// by season % 3. Each pairing is mutual, so two divisions always point at each other in a
        /// given season. For example, season 4 gives 4 % 3 = 1, so North pairs with South and West
        /// with East. Only the division name is used, and the match is looked up again in the
        /// conference passed as team. A name outside North/South/West/East, or a negative season
        /// (C# % keeps the sign, so no case matches), falls through to null.
        /// </summary>
        private Division FindRotatedRival(Conference team, Division division)
        {
            // Case order here is 1, 2, 0; the pairing for each remainder is what matters, not the
            // order of the cases.
            switch(this.GetSeason()%3)
            {
                case 1:
                    switch (division.Name())
                    {
                        case "North":
                            return League.FindDivision(team, "South");
                        case "South":
                            return League.FindDivision(team, "North");
                        case "West":
                            return League.FindDivision(team, "East");
                        case "East":
                            return League.FindDivision(team, "West");
                    }
                    break;
                case 2:
                    switch (division.Name())
                    {
                        case "North":
                            return League.FindDivision(team, "West");
                        case "South":
                            return League.FindDivision(team, "East");
                        case "West":
                            return League.FindDivision(team, "North");
                        case "East":
                            return League.FindDivision(team, "South");
                    }
                    break;
                case 0:
                    switch (division.Name())
                    {
                        case "North":
                            return League.FindDivision(team, "East");
                        case "South":
                            return League.FindDivision(team, "West");
                        case "West":
                            return League.FindDivision(team, "South");
                        case "East":
                            return League.FindDivision(team, "North");
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Uses the same three pairings as FindRotatedRival, shifted by one season, so it returns
        /// what FindRotatedRival returned for the previous season. For example, season 5 gives 5 %
        /// 3 = 2, which maps North to South, the same as FindRotatedRival for season 4. Unknown
        /// names and negative seasons return null, as in FindRotatedRival.
        /// </summary>
        private Division FindRotatedRivalReverse(Conference team, Division division)
        {
            switch (this.GetSeason() % 3)
            {
                case 2:
                    switch (division.Name())
                    {
                        case "North":
                            return League.FindDivision(team, "South");
                        case "South":
                            return League.FindDivision(team, "North");
                        case "West":
                            return League.FindDivision(team, "East");
                        case "East":
                            return League.FindDivision(team, "West");
                    }
                    break;
                case 0:
                    switch (division.Name())
                    {
                        case "North":
                            return League.FindDivision(team, "West");
                        case "South":
                            return League.FindDivision(team, "East");
                        case "West":
                            return League.FindDivision(team, "North");
                        case "East":
                            return League.FindDivision(team, "South");
                    }
                    break;
                case 1:
                    switch (division.Name())
                    {
                        case "North":
                            return League.FindDivision(team, "East");
                        case "South":
                            return League.FindDivision(team, "West");
                        case "West":
                            return League.FindDivision(team, "South");
                        case "East":
                            return League.FindDivision(team, "North");
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// The award getters and setters below store raw player or team ids only; nothing here
        /// checks that an id exists.
        /// </summary>
        public int GetSuperBowlWinner()
        {
            return superbowlwinner;
        }

        public void SetSuperBowlWinner(int id)
        {
            superbowlwinner = id;
        }

        public int GetMvp()
        {
            return _MVP;
        }

        public void SetMvp(int id)
        {
            _MVP = id;
        }

        public int GetPlayoffMvp()
        {
            return _PlayoffMVP;
        }

        public void SetPlayoffMvp(int id)
        {
            _PlayoffMVP = id;
        }

        public int GetOffensiveMvp()
        {
            return _OffensiveMVP;
        }

        public void SetOffensiveMvp(int id)
        {
            _OffensiveMVP = id;
        }

        public int GetDefensiveMvp()
        {
            return _DefensiveMVP;
        }

        public void SetDefensiveMvp(int id)
        {
            _DefensiveMVP = id;
        }

        public int GetOffensiveRoy()
        {
            return _OffensiveROY;
        }

        public void SetOffensiveRoy(int id)
        {
            _OffensiveROY = id;
        }

        public int GetDefensiveRoy()
        {
            return _DefensiveROY;
        }

        public void SetDefensiveRoy(int id)
        {
            _DefensiveROY = id;
        }

        /// <summary>
        /// GetSeason drives the rotation in FindRotatedRival and FindRotatedRivalReverse, so
        /// changing it changes which divisions are paired.
        /// </summary>
        public int GetSeason()
        {
            return m_season;
        }

        public void SetSeason(int season)
        {
            m_season = season;
        }
        /// <summary>
        /// Returns the stored list itself, not a copy, so callers that add to it change this
        /// schedule; ApplyProBowlRosters relies on this to append the Pro Bowl game.
        /// </summary>
        public List<Game> GetGames()
        {
            return games;
        }

        /// <summary>
        /// Stores the caller's list reference; later changes the caller makes to that list show up
        /// here.
        /// </summary>
        public void SetGames(List<Game> games1)
        {
            games = games1;
        }

        /// <summary>
        /// Builds a new filtered list on each call, so changing the result does not change the
        /// schedule's games.
        /// </summary>
        public List<Game> GetFilteredGames1()
        {
            return games.Where(IsRegularSeasonGameType).ToList();
        }

        public List<Game> GetFilteredGames2()
        {
            return games.Where(IsPreseasonGameTypeB).ToList();
        }

        /// <summary>
        /// Returns null when no game matches the predicate.
        /// </summary>
        public Game GetFirstMatchingGame()
        {
            return games.FirstOrDefault(IsProBowlGameType);
        }

        public Game[] GetPlayoffGames()
        {
            // Returns the stored array reference, so element writes by callers change the
            // schedule.
            return playoffgames;
        }

        public void SetPlayoffGames(Game[] playoffgames1)
        {
            playoffgames = playoffgames1;
        }

        /// <summary>
        /// The conference seeding ids below are set from outside and read back both as raw ids and
        /// through the matching Get...Team methods.
        /// </summary>
        public int GetNfcDivision1Id()
        {
            return nfcdivision1;
        }

        public void SetNfcDivision1Id(int id)
        {
            nfcdivision1 = id;
        }

        public int GetNfcDivision2Id()
        {
            return nfcdivision2;
        }

        public void SetNfcDivision2Id(int id)
        {
            nfcdivision2 = id;
        }

        public int GetNfcDivision3Id()
        {
            return nfcdivision3;
        }

        public void SetNfcDivision3Id(int id)
        {
            nfcdivision3 = id;
        }

        public int GetNfcDivision4Id()
        {
            return nfcdivision4;
        }

        public void SetNfcDivision4Id(int id)
        {
            nfcdivision4 = id;
        }

        public int GetNfcWildcard1Id()
        {
            return nfcwildcard1;
        }

        public void SetNfcWildcard1Id(int id)
        {
            nfcwildcard1 = id;
        }

        public int GetNfcWildcard2Id()
        {
            return nfcwildcard2;
        }

        public void SetNfcWildcard2Id(int id)
        {
            nfcwildcard2 = id;
        }

        public int GetAfcDivision1Id()
        {
            return afcdivision1;
        }

        public void SetAfcDivision1Id(int id)
        {
            afcdivision1 = id;
        }

        public int GetAfcDivision2Id()
        {
            return afcdivision2;
        }

        public void SetAfcDivision2Id(int id)
        {
            afcdivision2 = id;
        }

        public int GetAfcDivision3Id()
        {
            return afcdivision3;
        }

        public void SetAfcDivision3Id(int id)
        {
            afcdivision3 = id;
        }

        public int GetAfcDivision4Id()
        {
            return afcdivision4;
        }

        public void SetAfcDivision4Id(int id)
        {
            afcdivision4 = id;
        }

        public int GetAfcWildcard1Id()
        {
            return afcwildcard1;
        }

        public void SetAfcWildcard1Id(int id)
        {
            afcwildcard1 = id;
        }

        public int GetAfcWildcard2Id()
        {
            return afcwildcard2;
        }

        public void SetAfcWildcard2Id(int id)
        {
            afcwildcard2 = id;
        }

        /// <summary>
        /// Player-of-the-week lists are returned and stored by reference, like the game list.
        /// </summary>
        public List<int> GetOffensivePlayerOfWeek()
        {
            return offensiveplayerofweek;
        }

        public void SetOffensivePlayerOfWeek(List<int> playerids)
        {
            offensiveplayerofweek = playerids;
        }

        public List<int> GetDefensivePlayerOfWeek()
        {
            return defensiveplayerofweek;
        }

        public void SetDefensivePlayerOfWeek(List<int> playerids)
        {
            defensiveplayerofweek = playerids;
        }

        public List<int> GetAfcProBowl()
        {
            return afcprobowl;
        }

        public void SetAfcProBowl(List<int> playerids)
        {
            afcprobowl = playerids;
        }

        public List<int> GetNfcProBowl()
        {
            return nfcprobowl;
        }

        public void SetNfcProBowl(List<int> playerids)
        {
            nfcprobowl = playerids;
        }

        /// <summary>
        /// Each team getter resolves its stored id through the current league at call time, so the
        /// result follows whatever league SessionState holds then.
        /// </summary>
        public Team GetNfcDivision1Team()
        {
            return SessionState.CurrentLeague.GetTeamById(nfcdivision1);
        }

        public Team GetNfcDivision2Team()
        {
            return SessionState.CurrentLeague.GetTeamById(nfcdivision2);
        }

        public Team GetNfcDivision3Team()
        {
            return SessionState.CurrentLeague.GetTeamById(nfcdivision3);
        }

        public Team GetNfcDivision4Team()
        {
            return SessionState.CurrentLeague.GetTeamById(nfcdivision4);
        }

        public Team GetNfcWildcard1Team()
        {
            return SessionState.CurrentLeague.GetTeamById(nfcwildcard1);
        }

        public Team GetNfcWildcard2Team()
        {
            return SessionState.CurrentLeague.GetTeamById(nfcwildcard2);
        }

        public Team GetAfcDivision1Team()
        {
            return SessionState.CurrentLeague.GetTeamById(afcdivision1);
        }

        public Team GetAfcDivision2Team()
        {
            return SessionState.CurrentLeague.GetTeamById(afcdivision2);
        }

        public Team GetAfcDivision3Team()
        {
            return SessionState.CurrentLeague.GetTeamById(afcdivision3);
        }

        public Team GetAfcDivision4Team()
        {
            return SessionState.CurrentLeague.GetTeamById(afcdivision4);
        }

        public Team GetAfcWildcard1Team()
        {
            return SessionState.CurrentLeague.GetTeamById(afcwildcard1);
        }

        public Team GetAfcWildcard2Team()
        {
            return SessionState.CurrentLeague.GetTeamById(afcwildcard2);
        }

        /// <summary>
        /// A missing game list counts as complete, and so does an empty one, because All is true
        /// for an empty sequence; AdvanceToPlayoffsIfComplete will then move the league to
        /// Playoffs.
        /// </summary>
        public bool IsSeasonComplete()
	{
        if (this.GetGames() == null)
        {
            return true;
        }
        else
        {
            return this.GetGames().All(IsSimmedA);
        }
	}

        /// <summary>
        /// Eligible once the league's ProcessWeek is past 1, or once at least one game satisfies
        /// IsSimmedB; a missing game list is never eligible.
        /// </summary>
        public bool IsProBowlEligible()
        {
            if(this.GetGames() == null)
            {
                return false;
            }

            if (SessionState.CurrentLeague.ProcessWeek() > 1)
            {
                return true;
            }
            if (this.GetGames().Count(IsSimmedB) > 0)
            {
                return true;
            }

            return false;
	}

        /// <summary>
        /// Snapshots the awards page into league history before switching the state to ProBowl, so
        /// the history entry exists by the time the Pro Bowl steps run.
        /// </summary>
        public void RecordSeasonEnd()
        {
            LeagueHistory leaguehistory = new LeagueHistory();
            leaguehistory.Season(SessionState.CurrentLeague.GetCurrentSeason());
            leaguehistory.HistoryType(HistoryType.Awards);
            // Every occurrence of the league data folder path in the generated HTML is replaced
            // with a space before storing; the other history entries in this file do the same.
            leaguehistory.Html(SessionState.CurrentLeague.ApplySeasonAwards(HtmlFormat.Internal, true).Replace(GameDataUtilities.GetLeagueDataFolder(), " "));
            SessionState.CurrentLeague.GetHistory().Add(leaguehistory);
            SessionState.CurrentLeague.SetState(LeagueState.ProBowl);
        }

        /// <summary>
        /// Rebuilds both Pro Bowl id lists from scratch and then hands off either to the roster
        /// dialog or straight to ApplyProBowlRosters.
        /// </summary>
        public void SelectProBowlPlayers()
        {
            List<int> afcteams = new List<int>();
            List<int> nfcteams = new List<int>();

            // Fresh lists are set first, so calling this again replaces the earlier selection
            // instead of appending to it.
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());

            // A team whose Conference string matches neither the first nor the second conference
            // name goes into neither list, so its players are never selected.
            foreach (Team team in SessionState.CurrentLeague.GetTeams())
            {
                if (team.Conference == SessionState.CurrentLeague.GetConferences()[0].GetName())
                    nfcteams.Add(team.TeamID);
                else if (team.Conference == SessionState.CurrentLeague.GetConferences()[1].GetName())
                    afcteams.Add(team.TeamID);
            }

            // For each position, the top num players by performance value are taken from each
            // conference. For example, if TargetPositionCountPerTeam returns 2 for a position, the
            // two highest-valued NFC players and the two highest-valued AFC players at that
            // position are added. If fewer exist, Take returns only those.
            foreach (Position pos in Enum.GetValues(typeof(Position)))
            {
                int num = Draft.TargetPositionCountPerTeam(pos);
                var eligibleproballplayers = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(x => x.Position == pos).ToList();
                // Players whose TeamID is in neither conference list are filtered out here. The
                // NFC and AFC queries use separate helpers (suffix B versus A) for value and id.
                this.GetNfcProBowl().AddRange((from p in eligibleproballplayers where nfcteams.Contains(p.TeamID) orderby GetPerformanceValueB(p) descending select GetPlayerIdB(p)).Take(num));
                this.GetAfcProBowl().AddRange((from p in eligibleproballplayers where afcteams.Contains(p.TeamID) orderby GetPerformanceValueA(p) descending select GetPlayerIdA(p)).Take(num));

            }

            // Without the dirty flag the user reviews the rosters in a modal RosterForm. With the
            // flag set, the rosters are applied directly with flag true, which also suppresses the
            // game summary dialog later.
            if (!SessionState.IsDirty)
            {
                RosterForm rosterform = new RosterForm();
                rosterform.ShowDialog();
                rosterform.Dispose();
                return;
            }
            else
            {
                this.ApplyProBowlRosters(true);
                return;
            }
        }

        /// <summary>
        /// Set by the Pro Bowl roster dialog (RosterForm): true when the user asks for the rosters
        /// to be selected again (Reset), false when the dialog is cancelled. Not saved.
        /// </summary>
        [NonSerialized]
        private bool updateflag;

        public bool GetUpdateFlag()
        {
            return updateflag;
        }

        public void SetUpdateFlag(bool value)
        {
            updateflag = value;
        }

        /// <summary>
        /// Turns the stored id lists into the actual Pro Bowl teams, posts one news article per
        /// conference, schedules and simulates the game, records lineups in history and sets the
        /// league state to EndOfYearAwards. The flag parameter only controls whether the game
        /// summary dialog may appear.
        /// </summary>
        public void ApplyProBowlRosters(bool flag)
        {
            // Both Pro Bowl team rosters are cleared first, so applying again replaces the players
            // instead of duplicating them.
            SessionState.CurrentLeague.GetNfcProBowlTeam().Players.Clear();
            SessionState.CurrentLeague.GetAfcProBowlTeam().Players.Clear();
            List<Player> nfcprobowlplayers = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(IsInPlayerIdSetA).ToList();
            foreach (Player player in nfcprobowlplayers)
            {
                // With personalities on, morale rises by a random amount from NextIntBetween(10,
                // 20) and is clamped to 1..100. For example, morale 95 plus 12 gives 107, which is
                // clamped to 100.
                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    player.Personality.Morale += GameDataUtilities.NextIntBetween(10,20);
                    player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
                }
                // ProBowl is set to 1, not incremented, so a repeated apply in the same season
                // still counts once.
                player.SeasonStats.ProBowl = 1;
                SessionState.CurrentLeague.GetNfcProBowlTeam().Players.Add(player);
                
            }
            // Same steps as the NFC loop, driven by the second id-set predicate.
            List<Player> afcprobowlplayers = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(IsInPlayerIdSetB).ToList();
            foreach (Player player in afcprobowlplayers)
            {
                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    player.Personality.Morale += GameDataUtilities.NextIntBetween(10, 20);
                    player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
                }
                player.SeasonStats.ProBowl = 1;
                SessionState.CurrentLeague.GetAfcProBowlTeam().Players.Add(player);
                
            }
            // The same text variable is reused for both articles; each is reset with its own intro
            // line before aggregation.
            string text;
            NewsMessage message = new NewsMessage();
            message.ArticleHeader = string.Format("Pro Bowl {0} First Stringers", SessionState.CurrentLeague.GetConferences()[0].GetName());
            message.PlayerID = 0;

            message.TeamID = 0;
            message.Type = NewsMessageType.ProBowl;
            message.ArticleDate = DateTime.Now;
            text = string.Format("Pro Bowl {0} First Stringers for the {1} Season are as follows:{2}", SessionState.CurrentLeague.GetConferences()[0].GetName(), SessionState.CurrentLeague.GetCurrentSeason(), Environment.NewLine);
            // The article body starts from the intro line and appends one formatted entry per
            // filtered player, ordered by position. The first conference's pipeline has an extra
            // CreatePlayerTextPair step that the second lacks.
            text = nfcprobowlplayers.Where(IsInPlayerIdSetC)
                .OrderBy(GetPlayerPosition)
                .Select(CreatePlayerNewsText)
                .Select(CreatePlayerTextPair)
                .Select(BuildPlayerNewsMessageA)
                .Aggregate(text, ConcatenateStrings);
            // Trim drops trailing whitespace left by the last appended line or the intro's
            // newline.
            message.ArticleText = text.Trim();
            SessionState.CurrentLeague.GetNewsMessages().Add(message);
            NewsMessage message2x = new NewsMessage();
            message2x.ArticleHeader = string.Format("Pro Bowl {0} First Stringers", SessionState.CurrentLeague.GetConferences()[1].GetName());
            message2x.PlayerID = 0;
            message2x.TeamID = 0;
            message2x.Type = NewsMessageType.ProBowl;
            message2x.ArticleDate = DateTime.Now;
            text = string.Format("Pro Bowl {0} First Stringers for the {1} Season are as follows:{2}", SessionState.CurrentLeague.GetConferences()[1].GetName(), SessionState.CurrentLeague.GetCurrentSeason(), Environment.NewLine);
            text = afcprobowlplayers.Where(IsInPlayerIdSetD)
                .OrderBy(GetPlayerPositionB)
                .Select(CreatePlayerNewsTextB)
                .Select(BuildPlayerNewsMessageB)
                .Aggregate(text, ConcatenateStringsB);
            message2x.ArticleText = text.Trim();
            SessionState.CurrentLeague.GetNewsMessages().Add(message2x);
            // The NFC-side team is always the home team and the AFC-side team the away team. The
            // week is one past the regular season, for example week 18 when there are 17
            // regular-season weeks.
            Game game = new Game();
            game.HomeTeamID = SessionState.CurrentLeague.GetNfcProBowlTeam().TeamID;
            game.AwayTeamID = SessionState.CurrentLeague.GetAfcProBowlTeam().TeamID;
            game.GameType = GameType.ProBowl;
            game.WeekNumber = SessionState.CurrentLeague.GetRegularSeasonWeeks() + 1;
            // The game is added to the first schedule of the league, and that same game is the one
            // simulated.
            SessionState.CurrentLeague.FindFirstSchedule().GetGames().Add(game);
            // Simulation runs after the game is added to the schedule, so results land on the
            // scheduled instance.
            PlaySimulator.SimulateGame(game);
            // The summary dialog is shown only when neither the dirty flag nor the caller's flag
            // is set; the form's controls are cleared before it is disposed.
            if (!SessionState.IsDirty && !flag)
            {
                GameSummaryForm summaryform = new GameSummaryForm(game);
                summaryform.Text = StringTable.GetString(805470827);
                summaryform.ShowDialog();
                summaryform.Controls.Clear();
                summaryform.Dispose();
            }
            LeagueHistory leaguehistory = new LeagueHistory();
            leaguehistory.Season(SessionState.CurrentLeague.GetCurrentSeason());
            leaguehistory.HistoryType(HistoryType.ProBowl);
            leaguehistory.Html(SessionState.CurrentLeague.BuildLineupsHtml(HtmlFormat.Internal).Replace(GameDataUtilities.GetLeagueDataFolder(), " "));
            SessionState.CurrentLeague.GetHistory().Add(leaguehistory);
            // The state change comes last, after the lineups history entry has been added.
            SessionState.CurrentLeague.SetState(LeagueState.EndOfYearAwards);
        }

        /// <summary>
        /// Changes state only when IsSeasonComplete holds, including the case of a missing or empty
        /// game list.
        /// </summary>
        public void AdvanceToPlayoffsIfComplete()
        {
            if (this.IsSeasonComplete())
            {
                SessionState.CurrentLeague.SetState(LeagueState.Playoffs);
            }
        }

        /// <summary>
        /// Updates player, team, league and top-10 records for the season, then stores standings,
        /// draft (when finished), playoffs and leaders pages in league history under the current
        /// season.
        /// </summary>
        public void RecordSeasonStatistics()
        {
            int num = SessionState.CurrentLeague.GetCurrentSeason();
            
            // Only players who played at least one game this season are evaluated. Each is checked
            // against their own records, the league's season and career records, and their team's
            // records when TeamID is above zero.
            foreach (Player player in SessionState.CurrentLeague.GetTeamAndDraftPlayers())
            {
                if (player.SeasonStats.Games != 0)
                {
                    player.Records.EvaluateRecord(player.SeasonStats, RecordType.Season, player.TeamID, 0, 0, num, player.PlayerID, true, "Regular");
                    SessionState.CurrentLeague.GetRecords().EvaluateRecord(player.SeasonStats, RecordType.Season, player.TeamID, 0, 0, num, player.PlayerID, true, "Regular");
                    SessionState.CurrentLeague.GetRecords().EvaluateRecord(player.CareerStats, RecordType.Career, player.TeamID, 0, 0, num, player.PlayerID, true, "Regular");
                    if (player.TeamID > 0)
                    {
                        Team team = SessionState.CurrentLeague.GetTeamById(player.TeamID);
                        team.Records.EvaluateRecord(player.SeasonStats, RecordType.Season, player.TeamID, 0, 0, num, player.PlayerID, true, "Regular");
                        // Team career records use the player's career stats for this team only,
                        // not the player's whole career.
                        team.Records.EvaluateRecord(player.GetCareerStats(team.TeamID), RecordType.Career, player.TeamID, 0, 0, num, player.PlayerID, true, "Regular");
                    }
                    // Top-10 season lists are updated inside the per-player loop; career lists are
                    // seeded and filled in the separate passes that follow.
                    SessionState.CurrentLeague.GetTop10Records().UpdateRecords(player.SeasonStats, RecordType.Season, player.TeamID, 0, 0, num, player.PlayerID, true, "Regular");
                }
            }
            // Career top-10 lists are seeded before the pass over every player fills them, and the
            // same order is used for playoff careers below.
            SessionState.CurrentLeague.GetTop10Records().SeedCareerRecords();
            foreach (Player player in SessionState.CurrentLeague.GetEveryPlayer())
            {
                if (player.StatsCollection.Count != 0 && player.CareerStats.Games != 0)
                {
                    // The record year is the season of the player's last stats entry. A player
                    // with TeamID 0 is credited to the team of the last entry that satisfies
                    // HasTeamA.
                    int year = player.StatsCollection.Last().Season;
                    int teamID = player.TeamID;
                    if (teamID == 0)
                    {
                        teamID = player.StatsCollection.Last(HasTeamA).Team;
                    }
                    SessionState.CurrentLeague.GetTop10Records().UpdateRecords(player.CareerStats, RecordType.Career, teamID, 0, 0, year, player.PlayerID, true, "Regular");
                }
            }
            SessionState.CurrentLeague.GetTop10Records().SeedCareerPlayoffRecords();
            foreach (Player player in SessionState.CurrentLeague.GetEveryPlayer())
            {
                // Only players with playoff stats entries and at least one career playoff game are
                // included; a TeamID of 0 falls back to the last playoff entry that satisfies
                // HasTeamB.
                if (player.PlayoffStatsCollection.Count != 0 && player.CareerPlayoffStats.Games != 0)
                {
                    // The year here comes from the regular StatsCollection, not the playoff
                    // collection.
                    int year = player.StatsCollection.Last().Season;
                    int teamID = player.TeamID;
                    if (teamID == 0)
                    {
                        teamID = player.PlayoffStatsCollection.Last(HasTeamB).Team;
                    }
                    SessionState.CurrentLeague.GetTop10Records().UpdateRecords(player.CareerPlayoffStats, RecordType.CareerPlayoff, teamID, 0, 0, year, player.PlayerID, true, "Regular");
                }
            }
            LeagueHistory leaguehistory = new LeagueHistory();
            leaguehistory.Season(num);
            leaguehistory.HistoryType(HistoryType.Standings);
            leaguehistory.Html(SessionState.CurrentLeague.BuildStandingsReport(HtmlFormat.Internal).Replace(GameDataUtilities.GetLeagueDataFolder(), " "));
            SessionState.CurrentLeague.GetHistory().Add(leaguehistory);
            // A draft history page is added only when a current draft exists and CountRoundTeams
            // returns 0.
            if (SessionState.CurrentLeague.GetCurrentDraft() != null && SessionState.CurrentLeague.GetCurrentDraft().CountRoundTeams() == 0)
            {
                LeagueHistory leaguehistory2 = new LeagueHistory();
                leaguehistory2.Season(num);
                leaguehistory2.HistoryType(HistoryType.Draft);
                leaguehistory2.Html(SessionState.CurrentLeague.GetCurrentDraft().BuildDraftReport(HtmlFormat.Internal).Replace(GameDataUtilities.GetLeagueDataFolder(), " "));
                SessionState.CurrentLeague.GetHistory().Add(leaguehistory2);
            }
            LeagueHistory leaguehistory3 = new LeagueHistory();
            leaguehistory3.Season(num);
            leaguehistory3.HistoryType(HistoryType.Playoffs);
            // The playoffs page is built from the league's first schedule, the same schedule that
            // receives the Pro Bowl game.
            leaguehistory3.Html(SessionState.CurrentLeague.FindFirstSchedule().BuildBoxscoreHtml(HtmlFormat.Internal).Replace(GameDataUtilities.GetLeagueDataFolder(), " "));
            SessionState.CurrentLeague.GetHistory().Add(leaguehistory3);
            LeagueHistory leaguehistory4 = new LeagueHistory();
            leaguehistory4.Season(num);
            leaguehistory4.HistoryType(HistoryType.Leaders);
            leaguehistory4.Html(SessionState.CurrentLeague.BuildLeadersReport(HtmlFormat.Internal, true).Replace(GameDataUtilities.GetLeagueDataFolder(), " "));
            SessionState.CurrentLeague.GetHistory().Add(leaguehistory4);
        }

        /// <summary>
        /// True when every game in the given week has been simulated; a week with no games also
        /// returns true, because All is true for an empty sequence.
        /// </summary>
        public bool AllGamesPlayedInWeek(int week)
        {
            return (from g in this.GetGames()
                    where g.WeekNumber == week
                    select g).All(x => x.Simmed);
        }
    }
}
