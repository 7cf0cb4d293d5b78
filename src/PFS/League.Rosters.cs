/*
 * Runs computer-side roster moves for a league: signing free agents into each position, moving
 * injured players to reserve, and cutting or demoting players until the active roster and practice
 * squad fit the league sizes. TrimRosterToLimit is the main path. It resets depth charts, calls
 * TrimTeamRoster under a strict cap, then SignReplacementPlayers, then merges the practice squad
 * into Players and splits them again by ranked value. RunTeamUpdates drives this for every team in
 * seed order, and all teams sign from and release to one free-agent list. The remaining members
 * hold id counters and the export key, and look up teams by name, abbreviation, sorted property or
 * id, using a static abbreviation map built once and a shared id cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// Filled on the first MapTeamAbbreviation call and shared by all League instances; each
        /// key is a normalized name string and each value is the StringTable id of the abbreviation
        /// returned for it, with several keys sharing one id.
        /// </summary>
        private static Dictionary<string, int> teamAbbreviations;

        /// <summary>
        /// Go through each position.
        /// Figure out who the lowest rated player is at that position.
        /// Check if that player is rated lower than the best player at that position on the free agent list.
        /// If so, then sign the free agent.
        /// Continue onto next position.
        /// </summary>
        public void SignReplacementPlayers(Team t, bool fromNewPlayerMenu)
        {
            // Nothing changes unless the team is computer-run or the call comes from the
            // new-player menu. The one context is handed to every filter and matcher, so all
            // values are taken against the same team.
            RosterContext context = new RosterContext();
            context.Team = t;
            if (t.CPURun || fromNewPlayerMenu)
            {
                // On an unlocked league the export key is replaced with a fresh Guid before any
                // player moves, even if no free agent ends up signed.
                if (SessionState.CurrentLeague.IsUnlocked())
                {
                    SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
                }

                foreach (Enums.Position position in GameDataUtilities.AllPositions)
                {
                    DraftCandidateFilter filter = new DraftCandidateFilter();
                    filter.RosterValue = context;
                    filter.Position = position;
                    // The static Player.EvaluationPosition is cleared before this position's
                    // values are computed, as each trim pass below also does.
                    Player.EvaluationPosition = null;
                    // double.MaxValue stays as the bar when the team has no active player at this
                    // position.
                    filter.MinRosterValue = double.MaxValue;
                    List<Player> players = t.ActivePlayers.Where(p => filter.IsPosition(p)).ToList();
                    filter.CurrentCount = players.Count;
                    filter.MaxCount = Draft.TargetPositionCountPerTeam(position);
                    if (filter.CurrentCount > 0)
                    {
                        // Otherwise the bar is the lowest GetRosterValue among the team's active
                        // players at the position.
                        filter.MinRosterValue = players.Min(p => context.GetRosterValue(p));
                    }

                    // By default one free agent may be signed per position. Example: target 3 with
                    // 1 active gives count 2 and resets the bar to double.MaxValue; with 3 active,
                    // the salary engine on and remaining salary under the draft minimum, count is
                    // 0 and nobody is signed.
                    int count = 1;
                    if (filter.MaxCount > filter.CurrentCount)
                    {
                        count = filter.MaxCount - filter.CurrentCount;
                        filter.MinRosterValue = double.MaxValue;
                    }
                    else if (SessionState.CurrentLeague.GetUseSalaryEngine() && t.SalaryRemaining < SessionState.CurrentLeague.GetMinSalaryDraft())
                    {
                        count = 0;
                    }
                    // Each pass queries the free-agent list again, so a player signed in the
                    // previous pass is already gone and the next best is chosen; the loop ends
                    // early once no candidate is left.
                    for (int i = 0; i < count; i++)
                    {
                        PlayerIdMatcher matcher = new PlayerIdMatcher();
                        matcher.Filter = filter;
                        matcher.RosterValue = context;
                        // Takes the accepted free agent with the highest GetRosterValueB;
                        // FirstOrDefault yields null when the filter accepts none.
                        matcher.Player = GetFreeAgents().Where(p => filter.IsCandidate(p))
                                                 .OrderByDescending(p => context.GetRosterValueB(p))
                                                 .FirstOrDefault();
                        Player player = matcher.Player;
                        if (player != null)
                        {
                            // With the salary engine on, the player signs at his minimum salary
                            // for one year; otherwise his existing salary and years are kept and
                            // appear in the history text.
                            if (SessionState.CurrentLeague.GetUseSalaryEngine())
                            {
                                player.Salary = SessionState.CurrentLeague.GetMinSalaryForPlayer(player);
                                player.ContractYears = 1;
                            }
                            player.TeamID = t.TeamID;

                            // msg1 goes to the team's transaction messages; msg2 below goes into
                            // the player's own history with salary, years and season.
                            Message msg1 = new Message();
                            msg1.TeamID = t.TeamID;
                            msg1.Type = Enums.MessageType.Transaction;
                            msg1.Subject = StringTable.GetAsEnglish(805558992);
                            msg1.From = StringTable.GetAsEnglish(805555702);
                            msg1.Text = string.Format(StringTable.GetAsEnglish(805561594),
                                                       arg0: t.TeamName,
                                                       arg1: player.FullNameWithPosition);
                            t.Messages.Add(msg1);

                            Message msg2 = new Message
                            {
                                Type = Enums.MessageType.PlayerHistory,
                                Text = string.Format(
                                    StringTable.GetAsEnglish(805561563),
                                    t.TeamName,
                                    player.SalaryDisplay,
                                    player.ContractYears,
                                    SessionState.CurrentLeague.GetCurrentSeason())
                            };
                            player.Messages.Add(msg2);
                            // The player is added only if no player with the same id is already in
                            // Players, so the list gets no duplicate entry; TeamID was set either
                            // way.
                            if (t.Players.Count(p => matcher.IsSamePlayerId(p)) == 0)
                            {
                                t.Players.Add(player);
                            }

                            // Removing him from the shared list keeps later positions and later
                            // teams from signing the same player.
                            GetFreeAgents().Remove(player);

                            // Depth charts are rebuilt after each signing, but only for
                            // computer-run teams.
                            if (t.CPURun)
                            {
                                t.ResetDepthCharts();
                            }
                        }
                        else
                        {
                            break; // We're done; can't find free agents.
                        }
                    }
                }
            }
        }

        public void RunTeamUpdates()
        {
            // Every team is reseeded from NextIntBetween(1, 1000) before the trimming order below
            // is built.
            foreach (Team t in SessionState.CurrentLeague.GetTeams())
            {
                t.RandomSeed = GameDataUtilities.NextIntBetween(1, 1000);
            }

            List<Team> temp = GetTeams();
            // Teams are trimmed one at a time in ascending GetTeamSeedValue order. Each trim both
            // signs from and releases to the shared free-agent list, so teams earlier in the order
            // get the first pick of it.
            foreach (Team t in temp.OrderBy(m => GetTeamSeedValue(m)))
            {
                TrimRosterToLimit(t, false);
            }
        }

        public void MoveInjuredToReserve(Team t, bool fromNewPlayersMenu)
        {
            if (t.CPURun || fromNewPlayersMenu)
            {
                // weekValue is the number of regular-season weeks minus ProcessWeek(); the
                // thresholds below loosen as it falls. Example: 17 and 11 give 6, so any injury
                // with severity above 50 qualifies.
                int weekValue = SessionState.CurrentLeague.GetRegularSeasonWeeks() - SessionState.CurrentLeague.ProcessWeek();
                List<Player> injuredPlayers = t.Players.Where(p => HasInjury(p)).ToList();
                int injuredQuarterbacks = injuredPlayers.Count(p => IsQuarterback(p));
                // If the injured players passing IsQuarterback reach the QB target count, one of
                // them goes to reserve whatever his severity.
                bool forceReserve = injuredQuarterbacks >= Draft.TargetPositionCountPerTeam(Enums.Position.QB);
                int forcedPlayerId = 0;
                if (forceReserve)
                {
                    // The forced player is the injured player with the lowest
                    // GetForceIrRosterValue among those passing IsQuarterback2; First throws if
                    // none pass.
                    forcedPlayerId = injuredPlayers.OrderBy(p => GetForceIrRosterValue(p))
                                                   .First(p => IsQuarterback2(p)).PlayerID;
                }

                // Walks the injured snapshot, so removing from t.Players inside the loop leaves
                // the iteration intact.
                for (int i = injuredPlayers.Count - 1; i >= 0; i--)
                {
                    Player player = injuredPlayers[i];
                    // Severity 100 or the forced id always qualifies; otherwise the needed
                    // severity drops as weekValue shrinks. Example: severity 45 qualifies at
                    // weekValue 4 or less, severity 85 at 12 or less, severity 30 never.
                    if (player.InjurySeverity == 100 || player.PlayerID == forcedPlayerId ||
                        (player.InjurySeverity > 80 && weekValue <= 12) ||
                        (player.InjurySeverity > 70 && weekValue <= 10) ||
                        (player.InjurySeverity > 60 && weekValue <= 8) ||
                        (player.InjurySeverity > 50 && weekValue <= 6) ||
                        (player.InjurySeverity > 40 && weekValue <= 4) ||
                        (player.InjurySeverity > 30 && weekValue <= 2))
                    {
                        t.Players.Remove(player);
                        t.InjuredReserve.Add(player);
                    }
                }
            }
        }

        public void TrimRosterToLimit(Team t, bool fromNewPlayersMenu)
        {
            // Only computer-run teams or menu calls are trimmed. The order is fixed: strict-cap
            // trim, signing replacements, then the release, demotion and practice-squad release
            // passes.
            RosterTrimContext context = new RosterTrimContext();
            context.Team = t;
            if (t.CPURun || fromNewPlayersMenu)
            {
                t.ResetDepthCharts();
                if (SessionState.CurrentLeague.GetEnableStrictCap())
                {
                    TrimTeamRoster(t, fromNewPlayersMenu);
                }

                this.SignReplacementPlayers(t, fromNewPlayersMenu);
                // An active roster exactly at its size with the practice squad under its limit
                // counts as settled, and every cut pass is skipped.
                if (t.Players.Count == SessionState.CurrentLeague.GetRosterSize() && t.PracticeSquad.Count < SessionState.CurrentLeague.GetPracticeSquadSize())
                {
                    // Do not cut any more players.
                    return;
                }
                // Merging the practice squad into Players ranks both groups together; the passes
                // below split them apart again.
                t.Players.AddRange(t.PracticeSquad); // Resolve movement between active players and practice squad players.
                t.PracticeSquad.Clear();

                // count walks up from the bottom of the ranking. Each pass tries the next
                // weaker-ranked spot, and after a release it resets to the new size so the ranking
                // starts again from the weakest. Example: 71 players over a combined limit of 69
                // tries index 70 first; if that position is at or below its target count it is
                // skipped and index 69 is tried next.
                int count = t.Players.Count;
                while (t.Players.Count > SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize())
                {
                    Player.EvaluationPosition = null;
                    // Players are ranked again on every pass by GetRosterValue, highest first, and
                    // the player at index count is the one considered.
                    var allPlayers = t.Players.OrderByDescending(p => context.GetRosterValue(p)).ToList();

                    count--;
                    Player releasedPlayer = allPlayers[count];
                    if (t.PositionCount(releasedPlayer.Position) > Draft.TargetPositionCountPerTeam(releasedPlayer.Position))
                    {
                        Message msg1 = new Message();
                        msg1.TeamID = t.TeamID;
                        msg1.Type = Enums.MessageType.Transaction;
                        msg1.Subject = StringTable.GetAsEnglish(805561685);
                        msg1.From = StringTable.GetAsEnglish(805555702);
                        msg1.Text = string.Format(StringTable.GetAsEnglish(805561528),
                                                  arg0: t.TeamName,
                                                  arg1: releasedPlayer.FullNameWithPosition);
                        t.Messages.Add(msg1);

                        Message msg2 = new Message();
                        msg2.Type = Enums.MessageType.PlayerHistory;
                        msg2.Text = string.Format(StringTable.GetAsEnglish(805561499), t.TeamName, SessionState.CurrentLeague.GetCurrentSeason());
                        releasedPlayer.Messages.Add(msg2);

                        // The team's cut salaries are updated while the player still carries this
                        // team's id.
                        t.UpdateCutSalaries(releasedPlayer);

                        // TeamID is set to 0 and PreviousTeamID records the releasing team as the
                        // player moves to the free-agent list.
                        releasedPlayer.TeamID = 0;
                        releasedPlayer.PreviousTeamID = t.TeamID;

                        this.GetFreeAgents().Add(releasedPlayer);

                        t.Players.Remove(releasedPlayer);

                        count = t.Players.Count; // Reset to the number of players left.
                    }
                }

                // Second pass: players are moved from Players to PracticeSquad until Players is at
                // the roster size. It ranks by GetActiveValue and uses the same bottom-up walk and
                // position check as the release pass.
                count = t.Players.Count;
                while (t.Players.Count > SessionState.CurrentLeague.GetRosterSize())
                {
                    Player.EvaluationPosition = null;
                    List<Player> activePlayers = t.Players.OrderByDescending(p => GetActiveValue(p)).ToList();

                    count--;
                    Player squadPlayer = activePlayers[count];
                    if (t.PositionCount(squadPlayer.Position) > Draft.TargetPositionCountPerTeam(squadPlayer.Position))
                    {
                        t.PracticeSquad.Add(squadPlayer);
                        t.Players.Remove(squadPlayer);
                        count = t.Players.Count;
                    }
                }

                while (t.PracticeSquad.Count > SessionState.CurrentLeague.GetPracticeSquadSize()) // More players than what we should be at.
                {
                    // Cut lowest eval out of practice squad and re-evaluate until we're as small as we should be.
                    Player.EvaluationPosition = null;
                    // Third pass: while the squad is over its limit, the lowest GetRosterValueB
                    // player is released and the rest ranked again; no position count is checked
                    // here.
                    List<Player> allPracticeSquadPlayers = t.PracticeSquad.OrderBy(x => context.GetRosterValueB(x)).ToList();

                    Player p = allPracticeSquadPlayers[0];

                    Message msg1 = new Message();
                    msg1.TeamID = t.TeamID;
                    msg1.Type = Enums.MessageType.Transaction;
                    msg1.Subject = StringTable.GetAsEnglish(805561685);
                    msg1.From = StringTable.GetAsEnglish(805555702);
                    msg1.Text = string.Format(StringTable.GetAsEnglish(805561528),
                                                arg0: t.TeamName,
                                                arg1: p.FullNameWithPosition);
                    t.Messages.Add(msg1);

                    Message msg2 = new Message
                    {
                        Type = Enums.MessageType.PlayerHistory,
                        Text = string.Format(StringTable.GetAsEnglish(805561499), t.TeamName, SessionState.CurrentLeague.GetCurrentSeason())
                    };
                    // The release gets the same transaction and history messages as in the first
                    // pass.
                    p.Messages.Add(msg2);

                    p.TeamID = 0;
                    p.PreviousTeamID = t.TeamID;
                    t.UpdateCutSalaries(p);
                    SessionState.CurrentLeague.GetFreeAgents().Add(p);
                    t.PracticeSquad.Remove(p);
                }
            }
        }

        /// <summary>
        /// SignReplacementPlayers replaces this key whenever it runs on an unlocked league.
        /// </summary>
        public Guid GetExportKey()
        {
            return exportkey;
        }

        public void SetExportKey(Guid key)
        {
            exportkey = key;
        }

        /// <summary>
        /// Increments before returning, so after SetLastPlayerId(n) the next id handed out is n +
        /// 1.
        /// </summary>
        public int NextPlayerId()
        {
            lastplayerid++;
            return lastplayerid;
        }

        public void SetLastPlayerId(int id)
        {
            lastplayerid = id;
        }

        /// <summary>
        /// Works like NextPlayerId: after SetLastGameId(n) the next game id is n + 1.
        /// </summary>
        public int NextGameId()
        {
            lastgameid++;
            return lastgameid;
        }

        public void SetLastGameId(int id)
        {
            lastgameid = id;
        }

        public Team FindTeamByName(string name)
        {
            TeamNameContext context = new TeamNameContext();
            context.TeamName = name;
            // Returns the first team MatchesTeamName accepts, or null when none does.
            return GetTeams().FirstOrDefault(x => context.MatchesTeamName(x));
        }

        public int FindTeamIdByName(string name)
        {
            TeamIdentifierMatcher matcher = new TeamIdentifierMatcher();
            // The name is first normalized with a StringTable replacement and trimmed, then
            // matched directly. If nothing matches, it goes through the abbreviation map and is
            // tried against the other identifier. 0 is returned when neither step finds a team.
            matcher.Identifier = name.Replace(StringTable.GetAsEnglish(805555031), StringTable.GetAsEnglish(805529828)).Trim();
            Team team = GetTeams().FirstOrDefault(x => matcher.MatchesIdentifier(x));
            if (team != null)
            {
                return team.TeamID;
            }

            matcher.OtherIdentifier = MapTeamAbbreviation(name).Replace(StringTable.GetAsEnglish(805555031), StringTable.GetAsEnglish(805529828)).Trim();
            Team mappedTeam = GetTeams().FirstOrDefault(x => matcher.MatchesOtherIdentifier(x));
            if (mappedTeam != null)
            {
                return mappedTeam.TeamID;
            }
            return 0;
        }

        private string MapTeamAbbreviation(string name)
        {
            // The key is normalized the same way as in FindTeamIdByName, so both sides compare in
            // the same form.
            string key = name.Replace(StringTable.GetAsEnglish(805555031), StringTable.GetAsEnglish(805529828)).Trim();
            // The map is built once and reused. Dictionary.Add throws on a repeated key, so every
            // StringTable entry used as a key must resolve to distinct text.
            if (teamAbbreviations == null)
            {
                Dictionary<string, int> map = new Dictionary<string, int>(50);
                map.Add(StringTable.GetAsEnglish(805561379), 805561379);
                map.Add(StringTable.GetAsEnglish(805561355), 805561355);
                map.Add(StringTable.GetAsEnglish(805561457), 805561917);
                map.Add(StringTable.GetAsEnglish(805561447), 805561447);
                map.Add(StringTable.GetAsEnglish(805561420), 805560819);
                map.Add(StringTable.GetAsEnglish(805562290), 805562290);
                map.Add(StringTable.GetAsEnglish(805562278), 805562290);
                map.Add(StringTable.GetAsEnglish(805562253), 805562290);
                map.Add(StringTable.GetAsEnglish(805562355), 805562355);
                map.Add(StringTable.GetAsEnglish(805562331), 805560477);
                map.Add(StringTable.GetAsEnglish(805562310), 805561379);
                map.Add(StringTable.GetAsEnglish(805562158), 805562158);
                map.Add(StringTable.GetAsEnglish(805562130), 805562130);
                map.Add(StringTable.GetAsEnglish(805562237), 805562237);
                map.Add(StringTable.GetAsEnglish(805562210), 805562210);
                map.Add(StringTable.GetAsEnglish(805562185), 805561917);
                map.Add(StringTable.GetAsEnglish(805562044), 805561857);
                map.Add(StringTable.GetAsEnglish(805562016), 805562016);
                map.Add(StringTable.GetAsEnglish(805562007), 805562007);
                map.Add(StringTable.GetAsEnglish(805562107), 805562107);
                map.Add(StringTable.GetAsEnglish(805562083), 805560400);
                map.Add(StringTable.GetAsEnglish(805562070), 805562070);
                map.Add(StringTable.GetAsEnglish(805561917), 805561917);
                map.Add(StringTable.GetAsEnglish(805561892), 805561892);
                map.Add(StringTable.GetAsEnglish(805561857), 805561857);
                map.Add(StringTable.GetAsEnglish(805561960), 805560455);
                map.Add(StringTable.GetAsEnglish(805561941), 805560583);
                map.Add(StringTable.GetAsEnglish(805560767), 805560347);
                map.Add(StringTable.GetAsEnglish(805560740), 805560740);
                map.Add(StringTable.GetAsEnglish(805560715), 805560715);
                map.Add(StringTable.GetAsEnglish(805560819), 805560819);
                map.Add(StringTable.GetAsEnglish(805560796), 805560796);
                map.Add(StringTable.GetAsEnglish(805560775), 805560775);
                map.Add(StringTable.GetAsEnglish(805560621), 805560621);
                map.Add(StringTable.GetAsEnglish(805560593), 805560621);
                map.Add(StringTable.GetAsEnglish(805560583), 805560583);
                map.Add(StringTable.GetAsEnglish(805560685), 805560477);
                map.Add(StringTable.GetAsEnglish(805560651), 805560651);
                map.Add(StringTable.GetAsEnglish(805560501), 805561379);
                map.Add(StringTable.GetAsEnglish(805560477), 805560477);
                map.Add(StringTable.GetAsEnglish(805560455), 805560455);
                map.Add(StringTable.GetAsEnglish(805560558), 805560558);
                map.Add(StringTable.GetAsEnglish(805560520), 805560520);
                map.Add(StringTable.GetAsEnglish(805560369), 805561379);
                map.Add(StringTable.GetAsEnglish(805560347), 805560347);
                map.Add(StringTable.GetAsEnglish(805560334), 805560334);
                map.Add(StringTable.GetAsEnglish(805560427), 805562070);
                map.Add(StringTable.GetAsEnglish(805560400), 805560400);
                map.Add(StringTable.GetAsEnglish(805561273), 805561273);
                map.Add(StringTable.GetAsEnglish(805561251), 805561273);
                teamAbbreviations = map;
            }

            int abbreviationId;
            // A miss returns string.Empty, which the caller still normalizes and tries as an
            // identifier.
            if (teamAbbreviations.TryGetValue(key, out abbreviationId))
            {
                return StringTable.GetAsEnglish(abbreviationId);
            }
            return string.Empty;
        }

        public List<Team> GetTeamsSorted(string propertyName)
        {
            PropertyValueReader reader = new PropertyValueReader();
            reader.PropertyName = propertyName;
            // A name ending in the first suffix has a second string appended before the checks
            // below.
            if (reader.PropertyName.EndsWith(StringTable.GetAsEnglish(805540156)))
            {
                reader.PropertyName = reader.PropertyName + StringTable.GetAsEnglish(805540137);
            }

            // A name ending in this suffix has a fragment removed and is sorted descending with
            // GetPropertyValue; any other name is sorted ascending with GetPropertyValueB.
            if (reader.PropertyName.EndsWith(StringTable.GetAsEnglish(805540132)))
            {
                reader.PropertyName = reader.PropertyName.Replace(StringTable.GetAsEnglish(805540119), string.Empty);
                return GetTeams().OrderByDescending(x => reader.GetPropertyValue(x)).ToList();
            }
            return GetTeams().OrderBy(x => reader.GetPropertyValueB(x)).ToList();
        }

        public Team GetTeamById(int teamId)
        {
            TeamIdLookup lookup = new TeamIdLookup();
            lookup.TeamId = teamId;
            // Two negative ids skip the cache and return the league's special teams from
            // GetNfcProBowlTeam and GetAfcProBowlTeam.
            if (lookup.TeamId == -1000)
            {
                return SessionState.CurrentLeague.GetNfcProBowlTeam();
            }
            if (lookup.TeamId == -1001)
            {
                return SessionState.CurrentLeague.GetAfcProBowlTeam();
            }
            // SessionState.TeamsById keeps the results of earlier lookups across calls.
            if (SessionState.TeamsById.ContainsKey(lookup.TeamId))
            {
                return SessionState.TeamsById[lookup.TeamId];
            }

            // On a cache miss the result is stored even when no team matched, so later calls for
            // that id return the cached null without searching again.
            Team team = GetTeams().FirstOrDefault(x => lookup.IsTeamId(x));
            SessionState.TeamsById[lookup.TeamId] = team;
            return team;
        }
    }
}
