/*
 * Builds and runs a league's player draft: it fills a pool of prospects, numbers every team's pick
 * slots, chooses and records selections, and renders the board as HTML. The constructor fills
 * DraftPlayers from league lists, placeholder players or one of several CSV sources, then calls
 * BuildDraftOrder, which ranks the teams and passes them to AssignDraftPicks to number each
 * DraftPick for the current season. During the draft, CurrentRound and CurrentPick (both start at
 * 1) name the slot on the clock; SelectPlayerForPick and MakeDraftPick fill that slot, set a
 * contract and advance the counters. Nearly every method reads SessionState.CurrentLeague and many
 * write to it, so a league must be loaded before any of them runs. The import methods share one
 * shape: read rows into a DataTable, parse each row inside its own try so a bad row is simply
 * dropped, then top the target list up with placeholder players.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using ProtoBuf;

namespace PFS
{
    /// <summary>
    /// Protobuf persists the fields tagged 1, 3, 4, 5 and 6. m_DraftOrder has no ProtoMember
    /// attribute, so protobuf never writes it. [Serializable] lets runtime formatters that honour
    /// that attribute handle the type as well. The class keeps no locks, and all of its state also
    /// lives in the shared SessionState, so it expects to be driven from one thread at a time.
    /// </summary>
    [Serializable()]
    [ProtoContract()]	
	public sealed class Draft
	{
		#region Members
        /// <summary>
        /// Number of rounds in this draft. The constructor sets it from its argument, or on a
        /// redraft from roster size plus practice squad size. AssignDraftPicks, CountRoundTeams,
        /// the reports and the contract bands in MakeDraftPick all loop or branch on it.
        /// </summary>
        [ProtoMember(1)]				
		private int m_DraftRounds;

		/// <summary>
		/// Two-dimensional pick grid indexed [round, pick]. The only code that reads it is
		/// DraftPickList, which copies its entries into m_DraftList once and then sets it to null.
		/// </summary>
		private DraftPick[, ] m_DraftOrder;

        /// <summary>
        /// One-based round of the slot on the clock. Once it exceeds m_DraftRounds,
        /// GetCurrentPickTeam reports that no team is drafting.
        /// </summary>
        [ProtoMember(3)]
		private int m_CurrentRound;

        /// <summary>
        /// One-based pick within the current round, running from 1 up to the league's team count.
        /// MakeDraftPick wraps it back to 1 and moves to the next round after the last team picks.
        /// </summary>
        [ProtoMember(4)]
        private int m_CurrentPick;

        /// <summary>
        /// Prospects not yet drafted. MakeDraftPick removes each selected player, and
        /// ReleaseUndraftedPlayers moves everyone left to free agency. The accessor recreates the
        /// list whenever the field is null, so callers never see null.
        /// </summary>
        [ProtoMember(5)]
		private List<Player> m_DraftPlayers = new List<Player>();

        /// <summary>
        /// Flat list of this draft's DraftPick objects. AssignDraftPicks fills it with the same
        /// instances held in each team's DraftPicks list, so a PlayerID written through one list is
        /// visible through the other. Lookups go by the Round and Pick fields, never by position in
        /// the list.
        /// </summary>
        [ProtoMember(6)]
        private List<DraftPick> m_DraftList;
		#endregion

        #region Constructors
        /// <summary>
        /// Used when a stored draft is rebuilt. No pool or pick work runs here; the counters stay 0
        /// until the stored values or setters fill them.
        /// </summary>
        public Draft()
        {

        }

        /// <summary>
        /// DraftType picks how the pool is filled and how teams are ordered. The two StringTable
        /// modes use placeholder players, "csv" reads the file at SessionState.SaveFolder, and the
        /// last literal reads the embedded resource. For any other DraftType no picks are assigned,
        /// but the round count, counters and per-team rankings are still reset. SalaryCap is passed
        /// on to every Player constructor and file loader.
        /// </summary>
        public Draft(int DraftRounds, string DraftType, int SalaryCap)
        {
            // On a redraft the round count ignores the DraftRounds argument. For example, a 53-man
            // roster with an 8-man practice squad gives 61 rounds, enough to refill every roster
            // slot.
            if(SessionState.CurrentLeague.GetRedraft())
            {
                SetDraftRounds(SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize());
                SetDraftPickList(new List<DraftPick>());
                SetDraftPlayers(new List<Player>());

                // The league's redraft list is copied by reference and not cleared, unlike the
                // upcoming-draft list in the other branch.
                if(SessionState.CurrentLeague.GetRedraftPlayers() != null)
                    DraftPlayers().AddRange(SessionState.CurrentLeague.GetRedraftPlayers());
            }
            else
            {
                // The normal path keeps the caller's round count and takes over prospects already
                // queued for this draft.
                SetDraftRounds(DraftRounds);

                SetDraftPickList(new List<DraftPick>());

                if(DraftPlayers() == null)
                    SetDraftPlayers(new List<Player>());

                // The queued players are appended and then the league list is cleared, so the same
                // players are not carried into a later draft. AddRange copies the references
                // first, which is why Clear does not empty this pool.
                if(SessionState.CurrentLeague.GetUpcomingDraftPlayers() != null)
                {
                    DraftPlayers().AddRange(SessionState.CurrentLeague.GetUpcomingDraftPlayers());
                    SessionState.CurrentLeague.GetUpcomingDraftPlayers().Clear();
                }
            }

            // Drafting always starts at round 1, pick 1. GetCurrentPickTeam, MakeDraftPick and the
            // pick predicates all key off these two counters.
            SetCurrentRound(1);
            SetCurrentPick(1);

            // First generated mode. The pool must hold at least teams × (DraftRounds + 5) players.
            // For example, 32 teams and 7 rounds give 32 × 12 = 384, leaving five spare prospects
            // per team beyond one per pick.
            if(DraftType == StringTable.efe(805529397))
            {
                // This uses the DraftRounds argument, even on the redraft path where m_DraftRounds
                // came from roster sizes. With 32 teams and DraftRounds 7 the target stays 384
                // whatever the redraft round count is.
                int PlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (DraftRounds + 5));
                int NoNamePlayersToAdd;

                // Placeholder players are created only when nothing was queued. If the pool
                // already has players, the top-up loop below adds only the shortfall.
                if(DraftPlayers().Count == 0)
                {
                    for(NoNamePlayersToAdd = 1; NoNamePlayersToAdd <= PlayersNeeded; NoNamePlayersToAdd++)
                    {
                        Player Plyr     = new Player("Create-A-Player", SalaryCap);
                        Plyr.TeamID     = 0;

                        DraftPlayers().Add(Plyr);
                    }
                }

                // On a redraft every free agent joins the pool and the league's free-agent list is
                // emptied, so no player is in both lists at once.
                if(SessionState.CurrentLeague.GetRedraft())
                {
                    DraftPlayers().AddRange(SessionState.CurrentLeague.GetFreeAgents());
                    SessionState.CurrentLeague.GetFreeAgents().Clear();

                    // Target is every roster slot, practice squad slot and 15 spares per team,
                    // minus what is already pooled. For example, 32 × (53 + 8 + 15) = 2432; with
                    // 900 players pooled, 1532 placeholders are added. A negative result leaves
                    // the loop below unrun.
                    int PlayersNeededForFirstYearTeams = (SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize() + 15)) - DraftPlayers().Count;
                    int ExpansionPlayersToAdd;

                    for(ExpansionPlayersToAdd = 1; ExpansionPlayersToAdd <= PlayersNeededForFirstYearTeams; ExpansionPlayersToAdd++)
                    {
                        Player Plyr     = new Player(StringTable.efe(805529412), SalaryCap);
                        Plyr.TeamID     = 0;

                        DraftPlayers().Add(Plyr);
                    }
                }

                // Starting the counter at Count + 1 adds exactly PlayersNeeded − Count players.
                // With 384 needed and 300 pooled, 84 are added; when the pool is already larger,
                // nothing is added.
                for(NoNamePlayersToAdd = DraftPlayers().Count + 1; NoNamePlayersToAdd <= PlayersNeeded; NoNamePlayersToAdd++)
                {
                    Player Plyr     = new Player(StringTable.efe(805529412), SalaryCap);
                    Plyr.TeamID     = 0;

                    DraftPlayers().Add(Plyr);
                }

                // false orders the teams by last season's results rather than at random.
                BuildDraftOrder(false);
            }
            else if(DraftType == StringTable.efe(805529368))
            {
                // Second generated mode. It always adds teams × (DraftRounds + 5) veterans plus
                // five "Create-A-Player" entries per team on top of any queued players. For
                // example, 32 teams and 7 rounds add 384 + 160 = 544 players.
                int PlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (DraftRounds + 5));
                int NoNamePlayersToAdd;

                for(NoNamePlayersToAdd = 1; NoNamePlayersToAdd <= PlayersNeeded; NoNamePlayersToAdd++)
                {
                    Player Plyr     = new Player("No-Name-Veteran", SalaryCap);
                    Plyr.TeamID     = 0;

                    DraftPlayers().Add(Plyr);
                }

                for(NoNamePlayersToAdd = 1; NoNamePlayersToAdd <= SessionState.CurrentLeague.GetTeams().Count * 5; NoNamePlayersToAdd++)
                {
                    Player Plyr     = new Player("Create-A-Player", SalaryCap);
                    Plyr.TeamID     = 0;

                    DraftPlayers().Add(Plyr);
                }

                // true gives every team a random seed, so the first-round order is random.
                BuildDraftOrder(true);
            }
            else if(DraftType == "csv")
            {
                // The ScheduleRule value chooses the loader. One reads records through CsvReader;
                // the other splits lines on commas and reads columns by position, following the
                // schedule kind. Both read the file named by SessionState.SaveFolder.
                if(SessionState.ScheduleRule == Enums.ScheduleKind.NFL)
                    LoadPlayersFromFileWithReader(SalaryCap);
                else
                    LoadPlayersFromFile(SalaryCap, SessionState.ScheduleRule);

                BuildDraftOrder(true);
            }
            else if(DraftType == "espn")
            {
                // Reads the embedded resource. The league year and save slot select each
                // prospect's details, and the picks are then randomized like the file modes.
                LoadPlayersFromDefaultFile(SalaryCap);
                BuildDraftOrder(true);
            }

            // Fresh rankings clear any per-team wish list SelectPlayerForPick would otherwise
            // follow. This runs after the picks are assigned, since AssignDraftPicks never reads
            // the rankings.
            foreach (Team tmp in SessionState.CurrentLeague.GetTeams())
                tmp.DraftRanking = new List<int>();

            // Clears the salary-by-rank and bonus-by-rank caches so values based on the previous
            // pool are not reused.
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();
        }
        #endregion

        #region Accessors
        public int DraftRounds()
        {
            return m_DraftRounds;
        }

        public void SetDraftRounds(int value)
        {
            m_DraftRounds = value;
        }

        /// <summary>
        /// Reading the list has a side effect. When a two-dimensional m_DraftOrder is present, its
        /// cells are appended once, round by round, and the array is dropped so later calls do not
        /// append them again. A null m_DraftList is replaced by an empty list, so the result is
        /// never null.
        /// </summary>
        public List<DraftPick> DraftPickList()
        {
            if(m_DraftList == null)
                m_DraftList = new List<DraftPick>();

            if(m_DraftOrder != null)
            {
                // GetUpperBound returns the last valid index, not the length, which is why both
                // loops test with <=. For example, a [7, 32] grid gives bounds 6 and 31.
                int Rounds = m_DraftOrder.GetUpperBound(0);
                int Picks  = m_DraftOrder.GetUpperBound(1);

                for(int rd = 0; rd <= Rounds; rd++)
                    for(int pk = 0; pk <= Picks; pk++)
                    {
                        DraftPick Pick  = m_DraftOrder[rd, pk];
                        m_DraftList.Add(Pick);
                    }

                // Dropping the array is what prevents a second copy of the same picks on the next
                // call.
                m_DraftOrder = null;
            }

            return m_DraftList;
        }

        public void SetDraftPickList(List<DraftPick> value)
        {
            m_DraftList = value;
        }

        public int CurrentRound()
        {
            return m_CurrentRound;
        }

        public void SetCurrentRound(int value)
        {
            m_CurrentRound = value;
        }

        public int CurrentPick()
        {
            return m_CurrentPick;
        }

        public void SetCurrentPick(int value)
        {
            m_CurrentPick = value;
        }

        /// <summary>
        /// Lazily replaces a null pool with an empty list, so SetDraftPlayers(null) followed by
        /// DraftPlayers() yields a fresh empty list rather than null.
        /// </summary>
        public List<Player> DraftPlayers()
        {
            return m_DraftPlayers ?? (m_DraftPlayers = new List<Player>());
        }

        /// <summary>
        /// Accepts null; ReleaseUndraftedPlayers relies on this, and the getter heals the field on
        /// the next read.
        /// </summary>
        public void SetDraftPlayers(List<Player> value)
        {
            m_DraftPlayers = value;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the # of players to add to a team when passed their position.
        /// </summary>
        /// <param name="Position">Position</param>
        /// <returns>Returns an integer.</returns>
        public static int TargetPositionCount(Enums.Position Position)
        {
            // Position.None returns 0 here, before the Math.Max floor at the end. Every other
            // input returns at least 1.
            if(Position == Enums.Position.None)
                return 0;

            int PlayersPerPosition = 0;

            // Base quota of players to add at each listed position, before adjusting for how many
            // league-wide players already exist there.
            switch(Position)
            {
                case Enums.Position.QB:
                    PlayersPerPosition = 7;
                    break;
                case Enums.Position.RB:
                    PlayersPerPosition = 10;
                    break;
                case Enums.Position.FB:
                    PlayersPerPosition = 2;
                    break;
                case Enums.Position.G:
                    PlayersPerPosition = 7;
                    break;
                case Enums.Position.T:
                    PlayersPerPosition = 7;
                    break;
                case Enums.Position.C:
                    PlayersPerPosition = 5;
                    break;
                case Enums.Position.TE:
                    PlayersPerPosition = 5;
                    break;
                case Enums.Position.WR:
                    PlayersPerPosition = 10;
                    break;
                case Enums.Position.CB:
                    PlayersPerPosition = 8;
                    break;
                case Enums.Position.LB:
                    PlayersPerPosition = 12;
                    break;
                case Enums.Position.DT:
                    PlayersPerPosition = 7;
                    break;
                case Enums.Position.DE:
                    PlayersPerPosition = 7;
                    break;
                case Enums.Position.FS:
                    PlayersPerPosition = 5;
                    break;
                case Enums.Position.SS:
                    PlayersPerPosition = 5;
                    break;
                case Enums.Position.K:
                    PlayersPerPosition = 1;
                    break;
                case Enums.Position.P:
                    PlayersPerPosition = 1;
                    break;
                case Enums.Position.None:
                    PlayersPerPosition = 0;
                    break;
            }

            // League-wide supply across every player at this position, compared below with the
            // number all teams together need.
            int PlayersAtPosition = SessionState.CurrentLeague.GetEveryPlayer().Count(x => x.Position == Position);
            // Demand is the per-team minimum times the team count. For example, on a 53-man roster
            // a QB needs 3 × 32 = 96. With any other roster size the per-team target is 0, so
            // every non-empty position counts as oversupplied.
            int PositionLimit     = TargetPositionCountPerTeam(Position) * SessionState.CurrentLeague.GetTeams().Count;

            // Oversupply trims the quota by one past 110% of demand and by two past 120%. For QB
            // with demand 96, 110 players exceed 105.6 but not 115.2, so 7 becomes 6.
            if(PlayersAtPosition > (PositionLimit * 1.1))
                PlayersPerPosition -= 1;
            if(PlayersAtPosition > (PositionLimit * 1.2))
                PlayersPerPosition -= 1;
            // Undersupply adds two. For QB with demand 96, 80 players fall below 86.4, so 7
            // becomes 9. The three checks are independent, and at most one direction can apply.
            if(PlayersAtPosition < (PositionLimit * 0.9))
                PlayersPerPosition += 2;

            // The floor keeps a heavily oversupplied position at one player. For example, K starts
            // at 1 and drops to -1 at 120% supply, which comes back as 1.
            return Math.Max(1, PlayersPerPosition);
        }

        /// <summary>
        /// Returns the # of players that a team should have at a position.
        /// </summary>
        public static int MaxPositionCountPerTeam(Enums.Position Position)
        {
            // Per-team ceiling by position, defined only for 53- and 40-man rosters; any other
            // roster size returns 0 for every position.
            int PlayersPerPosition = 0;

            // The 53-man ceilings listed here add up to 64, more than the roster holds, so a team
            // cannot reach all of them at once.
            if(SessionState.CurrentLeague.GetRosterSize() == 53)
            {
                switch(Position)
                {
                    case Enums.Position.QB:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.RB:
                        PlayersPerPosition = 5;
                        break;
                    case Enums.Position.FB:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.G:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.T:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.C:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.TE:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.WR:
                        PlayersPerPosition = 8;
                        break;
                    case Enums.Position.CB:
                        PlayersPerPosition = 6;
                        break;
                    case Enums.Position.LB:
                        PlayersPerPosition = 8;
                        break;
                    case Enums.Position.DT:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.DE:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.FS:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.SS:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.K:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.P:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.None:
                        PlayersPerPosition = 0;
                        break;
                }
            }

            // The 40-man ceilings add up to 52, again above the roster size. The two ifs test
            // exclusive roster sizes, so at most one table applies.
            if(SessionState.CurrentLeague.GetRosterSize() == 40)
            {
                switch(Position)
                {
                    case Enums.Position.QB:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.RB:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.FB:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.G:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.T:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.C:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.TE:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.WR:
                        PlayersPerPosition = 5;
                        break;
                    case Enums.Position.CB:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.LB:
                        PlayersPerPosition = 5;
                        break;
                    case Enums.Position.DT:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.DE:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.FS:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.SS:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.K:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.P:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.None:
                        PlayersPerPosition = 0;
                        break;
                }
            }

            // Position.None and unlisted roster sizes both come back as 0.
            return PlayersPerPosition;
        }

        /// <summary>
        /// Returns the minimum # of players that a team should have at a position.
        /// </summary>
        public static int TargetPositionCountPerTeam(Enums.Position Position)
        {
            // Per-team minimum by position. TargetPositionCount, SelectPlayerForPick's need-based
            // picks and BuildTeamDraftReport's roster check all compare a team's count with this
            // value.
            int PlayersPerPosition = 0;

            // The 53-man minimums add up to 44, leaving 9 roster spots unassigned to any position.
            if(SessionState.CurrentLeague.GetRosterSize() == 53)
            {
                switch(Position)
                {
                    case Enums.Position.QB:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.RB:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.FB:
                        PlayersPerPosition = 1;
                        break;
                    case Enums.Position.G:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.T:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.C:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.TE:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.WR:
                        PlayersPerPosition = 5;
                        break;
                    case Enums.Position.CB:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.LB:
                        PlayersPerPosition = 6;
                        break;
                    case Enums.Position.DT:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.DE:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.FS:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.SS:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.K:
                        PlayersPerPosition = 1;
                        break;
                    case Enums.Position.P:
                        PlayersPerPosition = 1;
                        break;
                    case Enums.Position.None:
                        PlayersPerPosition = 0;
                        break;
                }
            }

            // The 40-man minimums add up to 36. For any other roster size every position returns
            // 0, so need-based drafting never finds a need.
            if(SessionState.CurrentLeague.GetRosterSize() == 40)
            {
                switch(Position)
                {
                    case Enums.Position.QB:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.RB:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.FB:
                        PlayersPerPosition = 1;
                        break;
                    case Enums.Position.G:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.T:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.C:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.TE:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.WR:
                        PlayersPerPosition = 5;
                        break;
                    case Enums.Position.CB:
                        PlayersPerPosition = 3;
                        break;
                    case Enums.Position.LB:
                        PlayersPerPosition = 4;
                        break;
                    case Enums.Position.DT:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.DE:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.FS:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.SS:
                        PlayersPerPosition = 2;
                        break;
                    case Enums.Position.K:
                        PlayersPerPosition = 1;
                        break;
                    case Enums.Position.P:
                        PlayersPerPosition = 1;
                        break;
                    case Enums.Position.None:
                        PlayersPerPosition = 0;
                        break;
                }
            }

            return PlayersPerPosition;
        }

        /// <summary>
        /// Ranks every league team into the order used for round 1; AssignDraftPicks then derives
        /// later rounds from that order.
        /// </summary>
        public void BuildDraftOrder(bool MakeFirstRoundPickRandom)
        {
            //Order teams. 1 = first round pick, etc. 
            List<Team> TeamOrder = new List<Team>();

            // A new seed is rolled on every call, so two calls rarely give the same order. Teams
            // with equal seeds keep their league order, because LINQ OrderBy is stable.
            if(MakeFirstRoundPickRandom)
            {
                foreach(Team tmp in SessionState.CurrentLeague.GetTeams())
                    tmp.RandomSeed        = GameDataUtilities.NextIntBetween(1, 1000);

                TeamOrder.AddRange(SessionState.CurrentLeague.GetTeams().OrderBy(GetRandomSeed));
            }
            else
            {
                // Non-random ordering starts with every team sorted by LastYearOverallStandings,
                // highest value first.
                TeamOrder.AddRange(SessionState.CurrentLeague.GetTeams().OrderByDescending(GetLastYearStandings));

                #region *** Check for last year results of a super bowl. ***
                // Walking backward lets Remove run without skipping the next entry. Any team with
                // a previous-season postseason stat line of any kind is taken out and re-added
                // below in a fixed order.
                for(int tm = TeamOrder.Count - 1; tm >= 0; tm--)
                {    
                    Team tmp = TeamOrder[tm];

                    if(tmp.StatsCollection.Exists(PlayedInSuperBowl))
                    {
                        TeamOrder.Remove(tmp);
                    }
                    else if(tmp.StatsCollection.Exists(PlayedInConferenceChampionship))// Championship Game
                    {
                        TeamOrder.Remove(tmp);
                    }
                    else if(tmp.StatsCollection.Exists(PlayedInDivisionChampionship))//Division Championship
                    {
                        TeamOrder.Remove(tmp);
                    }
                    else if(tmp.StatsCollection.Exists(PlayedInWildCard))
                    {
                        TeamOrder.Remove(tmp);
                    }
                }
                #endregion
                #region *** Check for last year results of conference championship. ***
                // Re-adds postseason teams by how they lost, each group sorted by standings value,
                // highest first: teams flagged SuperBowlLoss, then ConferenceChampionshipLoss,
                // then DivisionChampionshipLoss. A later group therefore picks after an earlier
                // one.
                TeamOrder.AddRange(SessionState.CurrentLeague.GetTeams().Where(x => x.SuperBowlLoss).OrderByDescending(GetFirstGroupStandings));
                TeamOrder.AddRange(SessionState.CurrentLeague.GetTeams().Where(x => x.ConferenceChampionshipLoss).OrderByDescending(GetSecondGroupStandings));
                TeamOrder.AddRange(SessionState.CurrentLeague.GetTeams().Where(x => x.DivisionChampionshipLoss).OrderByDescending(GetThirdGroupStandings));
                #endregion

                // Remaining teams that did not appear in the previous season's PlayedInSuperBowl
                // stats rejoin here, sorted by standings. This includes wild-card teams, which no
                // loss flag above covers.
                TeamOrder.AddRange(SessionState.CurrentLeague.GetTeams().Where(x => !TeamOrder.Contains(x) && !x.StatsCollection.Exists(PlayedInSuperBowl)).OrderByDescending(GetLastYearStandings));
                // Whatever is still missing goes last, which places a team that played in the
                // final but carries no loss flag at the very end. This keeps every team in the
                // order.
                TeamOrder.AddRange(SessionState.CurrentLeague.GetTeams().Where(x => !TeamOrder.Contains(x)));
            }

            // The finished list must contain each team for AssignDraftPicks to number every slot.
            AssignDraftPicks(TeamOrder);
        }

        /// <summary>
        /// Set up the draft order-this will be used for the 1st round.
        /// </summary>
        public void AssignDraftPicks(List<Team> TeamOrder)
        {
            // With a serpentine draft, even rounds run in reverse of TeamOrder.
            bool IsReverseDraft = SessionState.CurrentLeague.GetSerpentineDraft();

            // Calling DraftPickList first also copies in any pending m_DraftOrder before the
            // clear, so no grid entries reappear later.
            DraftPickList().Clear();

            for(int RoundCounter = 1; RoundCounter <= DraftRounds(); RoundCounter++)
            {
                // Even round of a serpentine draft. The first team in TeamOrder gets pick N, where
                // N is the team count. For example, with teams A, B, C, D, round 1 is A1 B2 C3 D4
                // and round 2 is A4 B3 C2 D1.
                if(RoundCounter % 2 == 0 && IsReverseDraft != false)
                {
                    // The count comes from the league's team list, not TeamOrder, so N equals the
                    // league size.
                    int TotalTeams = SessionState.CurrentLeague.GetTeams().Count;

                    foreach(Team Round1orderedTeam in TeamOrder)
                    {
                        foreach(Team teamDraftOrder in SessionState.CurrentLeague.GetTeams())
                        {
                            foreach(DraftPick dp in teamDraftOrder.DraftPicks)
                            {
                                // Every team's DraftPicks are scanned because a traded pick sits
                                // with its new owner but keeps its slot, which is tied to
                                // OriginalTeamID. Only this season's picks for this round match.
                                if(dp.Season == SessionState.CurrentLeague.GetCurrentSeason() && dp.Round == RoundCounter && dp.OriginalTeamID == Round1orderedTeam.TeamID)
                                {
                                    // Pick numbers are written onto the shared DraftPick objects,
                                    // so teams' own lists see the same numbering.
                                    dp.Pick = TotalTeams;
                                    DraftPickList().Add(dp);
                                }
                            }
                        }

                        // The slot counter moves on even when no pick matched, so a missing pick
                        // leaves a gap instead of shifting later teams up.
                        TotalTeams--;
                    }
                }
                else
                {
                    // Odd rounds, and every round when not serpentine, number slots 1..N in
                    // TeamOrder order.
                    int Pick = 1;

                    foreach(Team Round1orderedTeam in TeamOrder)
                    {
                        foreach(Team tmp in SessionState.CurrentLeague.GetTeams())
                        {
                            foreach(DraftPick dp in tmp.DraftPicks)
                            {
                                // Same matching rule as the serpentine branch. Picks are appended
                                // in TeamOrder order; in reversed rounds the list order and pick
                                // numbers differ, which is harmless because every lookup filters
                                // on Round and Pick.
                                if(dp.Season == SessionState.CurrentLeague.GetCurrentSeason() && dp.Round == RoundCounter && dp.OriginalTeamID == Round1orderedTeam.TeamID)
                                {
                                    dp.Pick = Pick;
                                    DraftPickList().Add(dp);
                                }
                            }
                        }

                        Pick++;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites a raw position code from an import file into a code that the callers then hand
        /// to Enum.Parse for Enums.Position. An empty string returns at once; a null argument
        /// throws at the length check. Any code that no check matches passes through unchanged, and
        /// if it is not an enum name the caller's Enum.Parse throws and that row's catch drops the
        /// player.
        /// </summary>
        public static string NormalizePositionCode(string Position)
        {
            if(Position.Length == 0)
                return Position;

            string strReturn = string.Empty;

            // The checks run top to bottom on the value as it is updated, so a code rewritten by
            // an early check is tested again by every later one. The identity checks map a
            // canonical code to itself and leave such values unchanged.
            if(Position == StringTable.efe(805529255))
                Position      = StringTable.efe(805529255);
            if(Position == StringTable.efe(805529247))
                Position      = StringTable.efe(805529247);
            if(Position == StringTable.efe(805529239))
                Position      = StringTable.efe(805529247);
            if(Position == StringTable.efe(805529230))
                Position      = StringTable.efe(805529337);
            if(Position == StringTable.efe(805529329))
                Position      = StringTable.efe(805529247);
            if(Position == StringTable.efe(805529320))
                Position      = StringTable.efe(805529247);
            if(Position == StringTable.efe(805529315))
                Position      = StringTable.efe(805529337);
            if(Position == StringTable.efe(805529306))
                Position      = StringTable.efe(805529337);

            // One code is spread across three targets at random. NextIntBetween results 1–2 give
            // the first target, 3–4 the second and 5 the third, so the same file can give
            // different positions on each import.
            if(Position == StringTable.efe(805529301))
            {
                // The random draw makes this method non-deterministic. Tests that import the same
                // file twice can see different positions for this code.
                int intPos      = GameDataUtilities.NextIntBetween(1, 5);

                switch(intPos)
                {
                    case 1:
                    case 2:
                        Position  = StringTable.efe(805529247);
                        break;
                    case 3:
                    case 4:
                        Position  = StringTable.efe(805529337);
                        break;
                    case 5:
                        Position  = StringTable.efe(805529255);
                        break;
                }
            }

            if(Position == StringTable.efe(805529292))
                Position      = StringTable.efe(805529287);
            if(Position == StringTable.efe(805529287))
                Position      = StringTable.efe(805529287);
            if(Position == StringTable.efe(805525828))
                Position      = StringTable.efe(805529287);

            if(Position == StringTable.efe(805529150))
                Position      = StringTable.efe(805529128);
            if(Position == StringTable.efe(805529123))
                Position      = StringTable.efe(805529128);
            if(Position == StringTable.efe(805525695))
                Position      = StringTable.efe(805529128);
            if(Position == StringTable.efe(805525662))
                Position      = StringTable.efe(805529128);
            if(Position == StringTable.efe(805521439))
                Position      = StringTable.efe(805529128);

            if(Position == StringTable.efe(805529117))
                Position      = StringTable.efe(805529108);
            if(Position == StringTable.efe(805529103))
                Position      = StringTable.efe(805529108);
            if(Position == StringTable.efe(805529108))
                Position      = StringTable.efe(805529108);

            if(Position == StringTable.efe(805529094))
                Position      = StringTable.efe(805529201);

            // Another code splits between two targets on a draw from 1 to 100, with values above
            // 50 taking the first.
            if(Position == StringTable.efe(805529192))
            {
                int intPos      = GameDataUtilities.NextIntBetween(1, 100);

                if(intPos > 50)
                    Position  = StringTable.efe(805525643);
                else
                    Position  = StringTable.efe(805521505);
            }

            if(Position == StringTable.efe(805529184))
                Position      = StringTable.efe(805529179);
            if(Position == StringTable.efe(805529201))
                Position      = StringTable.efe(805529201);
            if(Position == StringTable.efe(805529337))
                Position      = StringTable.efe(805529337);
            if(Position == StringTable.efe(805529171))
                Position      = StringTable.efe(805529163);
            if(Position == StringTable.efe(805529128))
                Position      = StringTable.efe(805529128);
            if(Position == StringTable.efe(805529154))
                Position      = StringTable.efe(805529154);
            if(Position == StringTable.efe(805527997))
                Position      = StringTable.efe(805527997);
            if(Position == StringTable.efe(805529108))
                Position      = StringTable.efe(805529108);

            // A third randomized code, split across three targets with the same 1–2, 3–4 and 5
            // cases as above.
            if(Position == StringTable.efe(805527988))
            {
                int intPos      = GameDataUtilities.NextIntBetween(1, 5);

                switch(intPos)
                {
                    case 1:
                    case 2:
                        Position  = StringTable.efe(805527983);
                        break;
                    case 3:
                    case 4:
                        Position  = StringTable.efe(805521505);
                        break;
                    case 5:
                        Position  = StringTable.efe(805525643);
                        break;
                }
            }

            if(Position == StringTable.efe(805529163))
                Position      = StringTable.efe(805529163);
            if(Position == StringTable.efe(805529247))
                Position      = StringTable.efe(805529247);
            if(Position == StringTable.efe(805529179))
                Position      = StringTable.efe(805529179);
            if(Position == StringTable.efe(805529255))
                Position      = StringTable.efe(805529255);
            if(Position == StringTable.efe(805527974))
                Position      = StringTable.efe(805529201);
            if(Position == StringTable.efe(805529287))
                Position      = StringTable.efe(805529287);
            if(Position == StringTable.efe(805527953))
                Position      = StringTable.efe(805529201);
            if(Position == StringTable.efe(805529094))
                Position      = StringTable.efe(805529201);
            if(Position == StringTable.efe(805527945))
                Position      = StringTable.efe(805527945);
            if(Position == StringTable.efe(805527936))
                Position      = StringTable.efe(805527936);
            if(Position == StringTable.efe(805528056))
                Position      = StringTable.efe(805527945);
            if(Position == StringTable.efe(805525828))
                Position      = StringTable.efe(805529287);
            if(Position == StringTable.efe(805528051))
                Position      = StringTable.efe(805529163);
            if(Position == StringTable.efe(805528042))
                Position      = StringTable.efe(805529163);
            if(Position == StringTable.efe(805528037))
                Position      = StringTable.efe(805529163);
            if(Position == StringTable.efe(805528028))
                Position      = StringTable.efe(805529287);
            if(Position == StringTable.efe(805528023))
                Position      = StringTable.efe(805529287);
            if(Position == StringTable.efe(805529192))
                Position      = StringTable.efe(805525643);

            // The value is returned only when non-empty; otherwise strReturn keeps its initial
            // empty string.
            if(Position.Length > 0)
                strReturn   = Position;

            return strReturn;
        }

        /// <summary>
        /// Total slots across the draft: rounds times teams. For example, 7 rounds and 32 teams
        /// give 224. The predicate accepts every team, so it counts the whole list.
        /// </summary>
        public int CountRoundTeams()
        {
            int returnValue = 0;

            for(int rd = 0; rd < DraftRounds(); rd++)
                returnValue += SessionState.CurrentLeague.GetTeams().Count(team => true);

            return returnValue;
        }

        /// <summary>
        /// Returns the team that is currently drafting.
        /// </summary>
        public Team GetCurrentPickTeam()
        {
            // Past the last round the draft is over and no team is on the clock.
            if(CurrentRound() > DraftRounds())
                return null;

            // First throws InvalidOperationException when no DraftPick has the current round and
            // pick, for example when AssignDraftPicks left a gap. Callers therefore need every
            // slot to exist.
            DraftPick pick      = DraftPickList().First(IsCurrentPick);

            // The pick's current owner, not its original team, is on the clock, so traded picks
            // are honoured.
            return SessionState.CurrentLeague.GetTeamById(pick.CurrentTeamID);
        }

        /// <summary>
        /// Returns the team holding the second open pick.
        /// </summary>
        public Team GetNextUnpickedTeam()
        {
            bool bFirstFlag     = false;   //Determines if we need to select the second pick
            DraftPick pick;

            // Slots are visited in draft order: round by round, then by pick number. Each slot is
            // looked up by its fields, so a missing slot throws from First.
            for(int rd = 0; rd < DraftRounds(); rd++)
            {
                for(int tm = 0; tm < SessionState.CurrentLeague.GetTeams().Count; tm++)
                {
                    pick        = DraftPickList().First(x => x.Round == rd + 1 && x.Pick == tm + 1);

                    // PlayerID 0 marks an unused slot. The first open slot is assumed to be the
                    // one on the clock, so it only sets the flag, and the owner of the second open
                    // slot is returned. Null means fewer than two open slots remain.
                    if(pick.PlayerID == 0)
                    {
                        if(bFirstFlag)
                        {
                            return SessionState.CurrentLeague.GetTeamById(pick.CurrentTeamID);
                        }
                        else
                            bFirstFlag = true;
                    }//pick.PlayerID == 0
                }//teams
            }//rounds

            return null;
        }

        /// <summary>
        /// Returns the last pick.
        /// </summary>
        public string LastPickSummary()
        {
            // Reads the counters from the league's current draft but searches this draft's pick
            // list. Subtracting 1 and 2 gives zero-based indexes for the slot just before the one
            // on the clock.
            int LastRound       = SessionState.CurrentLeague.GetCurrentDraft().CurrentRound() - 1;
            int LastPick        = SessionState.CurrentLeague.GetCurrentDraft().CurrentPick() - 2;

            // At round 1, pick 1 nothing has been drafted yet, so the summary is empty.
            if(LastPick == -1 && LastRound == 0)
                return string.Empty;

            // At pick 1 of a later round the previous slot is the last one of the round before.
            // For example, round 3 pick 1 becomes round 2, pick N with N teams.
            if(LastPick == -1 && LastRound > 0)
            {
                LastRound--;
                LastPick        = SessionState.CurrentLeague.GetTeams().Count - 1;
            }

            // The local function captures LastRound and LastPick after the adjustment, so it tests
            // the final values in one-based form. For example, round 2 pick 5 becomes Round 2,
            // Pick 4.
            bool PlayerDrafted(DraftPick Pick)
            {
                return Pick.Round == LastRound + 1 && Pick.Pick == LastPick + 1;
            }

            // First throws when that slot is missing; there is no catch here.
            DraftPick pick       = DraftPickList().First(PlayerDrafted);

            // An unused slot, or a player that FindPlayer cannot resolve, yields an empty summary
            // instead of a partial one.
            if(pick.PlayerID == 0)
                return string.Empty;

            string str          = SessionState.CurrentLeague.GetTeamById(pick.CurrentTeamID).Abbreviation;
            Player plyr         = SessionState.CurrentLeague.FindPlayer(pick.PlayerID);

            if(plyr == null)
                return string.Empty;

            return str + " " + plyr.ShortNameWithPosition;
        }

        /// <summary>
        /// Return the top Draft Board.
        /// </summary>
        public PlayerList<Player> GetTopPlayers(List<Enums.Position> Positions)
        {
            // Clears the static Player.EvaluationPosition before DraftPlayerValue runs, so a value
            // left by an earlier position-specific evaluation does not carry into this ranking.
            Player.EvaluationPosition = null;

            PlayerList<Player> returnPlayers       = new PlayerList<Player>();

            // On any failure the board returns whatever was added before the exception, possibly
            // an empty list.
            try
            {
                // Where and OrderByDescending are lazy, so any exception, including one from a
                // null Positions list, is raised inside the foreach and caught by the empty catch.
                IEnumerable<Player> DashBoard = DraftPlayers().Where(x => Positions.Contains(x.Position));

                // Ranks by DraftPlayerValue with team ID 0, the same TeamID that unassigned pool
                // players carry, so no team's needs affect the board.
                IOrderedEnumerable<Player> OrderedDashboard = DashBoard.OrderByDescending(GetDefaultDraftValue);

                foreach(Player ply in  OrderedDashboard)
                    returnPlayers.Add(ply);
            }
            catch {}

            return returnPlayers;
        }

        /// <summary>
        /// Returns a scale factor from 0.80 to 1.10 for grades 1 to 7, in steps of 0.05; other
        /// grades give 1.00. When the league's salary engine is off, every grade gives 1.0.
        /// </summary>
        public static double GetRankingModifier(int intOvr)
        {
            if(!SessionState.CurrentLeague.GetUseSalaryEngine())
                return 1.0;

            double returnValue;

            // For example, grade 3 → 90.0 → 0.90 after the final scaling, and grade 9 falls to the
            // default 1.00.
            switch(intOvr)
            {
                case 1:
                    returnValue = 80.0;
                    break;
                case 2:
                    returnValue = 85.0;
                    break;
                case 3:
                    returnValue = 90.0;
                    break;
                case 4:
                    returnValue = 95.0;
                    break;
                case 5:
                    returnValue = 100.0;
                    break;
                case 6:
                    returnValue = 105.0;
                    break;
                case 7:
                    returnValue = 110.0;
                    break;
                default:
                    returnValue = 100.0;
                    break;
            }

            // The table holds percentages, and multiplying by 0.01 turns them into multipliers.
            return returnValue * 0.01;
        }

        /// <summary>
        /// Age bands map to multipliers that shrink with age. For example, 24 → 1.35, 26 → 1.15, 31
        /// → 1.00 and 40 → 0.85. Each bound is exclusive, so 25 already falls in the 1.15 band.
        /// </summary>
        public static double GetAgeMultiplier(int intAge)
        {
            double returnValue;

            if(intAge < 25)
                returnValue = 135.0;
            else if(intAge < 28)
                returnValue = 115.0;
            else if(intAge < 30)
                returnValue = 105.0;
            else if(intAge < 33)
                returnValue = 100.0;
            else if(intAge < 35)
                returnValue = 95.0;
            else if(intAge < 38)
                returnValue = 90.0;
            else
                returnValue = 85.0;

            return returnValue * 0.01;
        }

        /// <summary>
        /// Per-position multiplier for trade value. Positions not listed, such as None, keep 0.00
        /// and so come out as 0. For example, K → 0.25 and DE → 1.03.
        /// </summary>
        public static double GetPositionTradeFactor(Enums.Position ePosition)
        {
            double returnValue = 0.00;

            switch(ePosition)
            {
                case Enums.Position.QB:
                    returnValue = 92.0;
                    break;
                case Enums.Position.RB:
                    returnValue = 95.0;
                    break;
                case Enums.Position.FB:
                    returnValue = 80.0;
                    break;
                case Enums.Position.G:
                    returnValue = 102.0;
                    break;
                case Enums.Position.T:
                    returnValue = 102.0;
                    break;
                case Enums.Position.C:
                    returnValue = 102.0;
                    break;
                case Enums.Position.TE:
                    returnValue = 85.0;
                    break;
                case Enums.Position.WR:
                    returnValue = 90.0;
                    break;
                case Enums.Position.CB:
                    returnValue = 94.0;
                    break;
                case Enums.Position.LB:
                    returnValue = 97.0;
                    break;
                case Enums.Position.DE:
                    returnValue = 103.0;
                    break;
                case Enums.Position.DT:
                    returnValue = 100.0;
                    break;
                case Enums.Position.FS:
                    returnValue = 94.0;
                    break;
                case Enums.Position.SS:
                    returnValue = 94.0;
                    break;
                case Enums.Position.K:
                    returnValue = 25.0;
                    break;
                case Enums.Position.P:
                    returnValue = 25.0;
                    break;
            }

            // Percentage to multiplier, matching the other factor tables.
            return returnValue * 0.01;
        }

        /// <summary>
        /// Retention multiplier by position. It mostly matches the trade table, but C is 1.00
        /// rather than 1.02, QB 0.95, RB 0.97, and K and P 0.50 instead of 0.25. Unlisted positions
        /// give 0.
        /// </summary>
        public static double GetPositionRetentionFactor(Enums.Position ePosition)
        {
            double returnValue = 0.00;

            switch(ePosition)
            {
                case Enums.Position.QB:
                    returnValue = 95.0;
                    break;
                case Enums.Position.RB:
                    returnValue = 97.0;
                    break;
                case Enums.Position.FB:
                    returnValue = 80.0;
                    break;
                case Enums.Position.G:
                    returnValue = 102.0;
                    break;
                case Enums.Position.T:
                    returnValue = 102.0;
                    break;
                case Enums.Position.C:
                    returnValue = 100.0;
                    break;
                case Enums.Position.TE:
                    returnValue = 85.0;
                    break;
                case Enums.Position.WR:
                    returnValue = 90.0;
                    break;
                case Enums.Position.CB:
                    returnValue = 94.0;
                    break;
                case Enums.Position.LB:
                    returnValue = 97.0;
                    break;
                case Enums.Position.DE:
                    returnValue = 103.0;
                    break;
                case Enums.Position.DT:
                    returnValue = 100.0;
                    break;
                case Enums.Position.FS:
                    returnValue = 94.0;
                    break;
                case Enums.Position.SS:
                    returnValue = 94.0;
                    break;
                case Enums.Position.K:
                    returnValue = 50.0;
                    break;
                case Enums.Position.P:
                    returnValue = 50.0;
                    break;
            }

            return returnValue * 0.01;
        }

        /// <summary>
        /// Salary scale by position, applied to rookie pay in MakeDraftPick when the draft has more
        /// than 7 rounds. QB keeps 1.00 and K and P drop to 0.45; unlisted positions give 0, which
        /// the salary clamp then lifts to the league's draft minimum.
        /// </summary>
        public static double GetPositionSalaryScale(Enums.Position ePosition)
        {
            double returnValue = 0.00;

            switch(ePosition)
            {
                case Enums.Position.QB:
                    returnValue = 100.0;
                    break;
                case Enums.Position.RB:
                    returnValue = 92.0;
                    break;
                case Enums.Position.FB:
                    returnValue = 50.0;
                    break;
                case Enums.Position.G:
                    returnValue = 85.0;
                    break;
                case Enums.Position.T:
                    returnValue = 90.0;
                    break;
                case Enums.Position.C:
                    returnValue = 85.0;
                    break;
                case Enums.Position.TE:
                    returnValue = 85.0;
                    break;
                case Enums.Position.WR:
                    returnValue = 92.0;
                    break;
                case Enums.Position.CB:
                    returnValue = 85.0;
                    break;
                case Enums.Position.LB:
                    returnValue = 92.0;
                    break;
                case Enums.Position.DE:
                    returnValue = 92.0;
                    break;
                case Enums.Position.DT:
                    returnValue = 90.0;
                    break;
                case Enums.Position.FS:
                    returnValue = 75.0;
                    break;
                case Enums.Position.SS:
                    returnValue = 75.0;
                    break;
                case Enums.Position.K:
                    returnValue = 45.0;
                    break;
                case Enums.Position.P:
                    returnValue = 45.0;
                    break;
            }

            return returnValue * 0.01;
        }

        /// <summary>
        /// Parses with the current culture and returns 0 on failure, including for null or empty
        /// strings, since TryParse sets its out value to 0 when it fails. Bad cells therefore
        /// become 0, which the 1–100 clamps later turn into 1 for ratings.
        /// </summary>
        private static int IntegerFromString(string str)
        {
            int intReturn;

            int.TryParse(str, out intReturn);

            return intReturn;
        }

        /// <summary>
        /// Same rule for doubles. The current culture decides the decimal separator, so "1.5" may
        /// fail to parse, and then give 0, under a culture that uses commas.
        /// </summary>
        private static double DoubleFromString(string str)
        {
            double dblReturn;

            double.TryParse(str, out dblReturn);

            return dblReturn;
        }
        #endregion

        #region Draft Pool Import
        /// <summary>
        /// SessionState.SaveFolder is tested with File.Exists and opened as the CSV file itself. A
        /// missing file returns before the pool is replaced, so the existing pool survives;
        /// otherwise the pool is reset before any row is read.
        /// </summary>
        public void LoadPlayersFromFile(int SalaryCap, Enums.ScheduleKind eDraftLevel)
        {
            if(SessionState.SaveFolder.Length == 0 || !File.Exists(SessionState.SaveFolder))
                return;

            SetDraftPlayers(new List<Player>());

            #region *** Get a list of players loaded into a DataTable. ***
            // The header line only sets the column count and is not kept as a row. Lines are split
            // on raw commas, with no quote handling.
            DataTable dt                         = new DataTable();
            StreamReader sr                      = new StreamReader(SessionState.SaveFolder, Encoding.Default);

            string strLine                       = sr.ReadLine();

            if(strLine != null)
            {
                int x                               = 0;
                // For example, a 29-field header creates 29 unnamed columns. A data line with more
                // fields makes the ItemArray setter throw, and the catch drops that line; a
                // shorter line leaves the trailing cells as DBNull, which ToString turns into "".
                while(x < strLine.Split(new [] { ',' }).Length)
                {
                    dt.Columns.Add(new DataColumn());
                    x++;
                }
            }

            while((strLine = sr.ReadLine()) != null)
            {
                try
                {
                    DataRow drow                = dt.NewRow();
                    drow.ItemArray              = strLine.Split(new[] {','});
                    dt.Rows.Add(drow);
                }
                catch
                {
                }
            }

            sr.Close();
            #endregion

            // Column layout: 0 first name, 1 last name, 2 number, 3 position, 4 height, 5 weight,
            // 6 age, 7 experience, 8 college and 9 details. The schedule kind decides how the
            // later columns are read. Each row has its own try, so any parse error drops just that
            // player.
            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    string FirstName            = dr[0].ToString().Trim();
                    string LastName             = dr[1].ToString().Trim();
                    int Number                  = IntegerFromString(dr[2].ToString());
                    string strPosition          = dr[3].ToString();
                    strPosition                 = NormalizePositionCode(strPosition);
                    // Enum.Parse throws for a code that NormalizePositionCode left unknown, which
                    // skips the row.
                    Enums.Position ePosition    = (Enums.Position)Enum.Parse(typeof(Enums.Position), strPosition);
                    int intHeight;

                    // A feet-and-inches height is turned into total inches. For example, 6'2"
                    // becomes "6,2" and then 6 × 12 + 2 = 74. A plain number is taken as inches;
                    // anything unreadable gives 0.
                    if(dr[4].ToString().Contains("'"))
                    {
                        try
                        {
                            string strHeight    = dr[4].ToString().Replace('\'', ',').Replace("\"", string.Empty);
                            intHeight           = (int.Parse(strHeight.Split(new [] { ',' })[0]) * 12);
                            intHeight           += int.Parse(strHeight.Split(new [] { ',' })[1]);
                        }
                        catch
                        {
                            intHeight           = 0;
                        }
                    }
                    else
                        if(!int.TryParse(dr[4].ToString(), out intHeight))
                            intHeight           = 0;

                    if(!int.TryParse(dr[5].ToString(), out int Weight))
                        Weight                  = 0;

                    if(!int.TryParse(dr[6].ToString(), out int Age))
                        Age                     = 0;

                    if(!int.TryParse(dr[7].ToString(), out int Experience))
                        Experience              = 0;

                    string College              = dr[8].ToString();
                    string Details              = dr[9].ToString();

                    int STR                     = 0;
                    int AGI                     = 0;
                    int ARM                     = 0;
                    int SPD                     = 0;
                    int HND                     = 0;
                    int ACC                     = 0;
                    int RBK                     = 0;
                    int PBK                     = 0;
                    int INT                     = 0;
                    int ENU                     = 0;
                    int TK                      = 0;
                    int KDK                     = 0;
                    int KAK                     = 0;
                    int KD                      = 0;
                    int KA                      = 0;
                    int intSalaryYears          = 0;
                    double dblSalary            = 0.00;
                    int intPlayerID             = 0;

                    // Standard files carry explicit ratings in columns 10–24, contract years in
                    // 25, salary in 26 and a player ID in 28. The individual trys let short rows
                    // keep the values parsed so far.
                    if(eDraftLevel == Enums.ScheduleKind.Standard)
                    {
                        STR                     = IntegerFromString(dr[10].ToString());
                        AGI                     = IntegerFromString(dr[11].ToString());
                        ARM                     = IntegerFromString(dr[12].ToString());
                        SPD                     = IntegerFromString(dr[13].ToString());
                        HND                     = IntegerFromString(dr[14].ToString());
                        ACC                     = IntegerFromString(dr[15].ToString());
                        RBK                     = IntegerFromString(dr[16].ToString());
                        PBK                     = IntegerFromString(dr[17].ToString());
                        INT                     = IntegerFromString(dr[18].ToString());
                        ENU                     = IntegerFromString(dr[19].ToString());
                        TK                      = IntegerFromString(dr[20].ToString());
                        KDK                     = IntegerFromString(dr[21].ToString());
                        KAK                     = IntegerFromString(dr[22].ToString());
                        KD                      = IntegerFromString(dr[23].ToString());
                        KA                      = IntegerFromString(dr[24].ToString());

                        try
                        {
                            intSalaryYears      = IntegerFromString(dr[25].ToString());
                        }
                        catch
                        {
                        }

                        try
                        {
                            dblSalary           = DoubleFromString(dr[26].ToString());
                        }
                        catch
                        {
                        }

                        try
                        {
                            intPlayerID         = IntegerFromString(dr[28].ToString());
                        }
                        catch
                        {
                        }
                    }

                    // Midseason files give one overall grade in column 10. Each attribute is drawn
                    // at random between the position's base rating plus the league's low and high
                    // adjustments for that grade, clamped to 1–100.
                    if(eDraftLevel == Enums.ScheduleKind.Midseason)
                    {
                        int OVR                 = IntegerFromString(dr[10].ToString());
                        int defSTR              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Strength, Enums.PlayerFlags.None);
                        int defAGI              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Agility, Enums.PlayerFlags.None);
                        int defARM              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Arm, Enums.PlayerFlags.None);
                        int defSPD              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                        int defHND              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Hands, Enums.PlayerFlags.None);
                        int defINT              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Intelligence, Enums.PlayerFlags.None);
                        int defACC              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                        int defPBK              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.PassBlocking, Enums.PlayerFlags.None);
                        int defRBK              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.RunBlocking, Enums.PlayerFlags.None);
                        int defTK               = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                        int defKD               = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickDistance, Enums.PlayerFlags.None);
                        int defKA               = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickAccuracy, Enums.PlayerFlags.None);
                        int defENU              = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Endurance, Enums.PlayerFlags.None);

                        STR                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSTR + League.GetRatingAdjustmentLow(OVR, false), defSTR + League.GetRatingAdjustmentHigh(OVR, false))));
                        AGI                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defAGI + League.GetRatingAdjustmentLow(OVR, false), defAGI + League.GetRatingAdjustmentHigh(OVR, false))));
                        ARM                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defARM + League.GetRatingAdjustmentLow(OVR, false), defARM + League.GetRatingAdjustmentHigh(OVR, false))));
                        SPD                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSPD + League.GetRatingAdjustmentLow(OVR, false), defSPD + League.GetRatingAdjustmentHigh(OVR, false))));
                        HND                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defHND + League.GetRatingAdjustmentLow(OVR, false), defHND + League.GetRatingAdjustmentHigh(OVR, false))));
                        INT                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defINT + League.GetRatingAdjustmentLow(OVR, false), defINT + League.GetRatingAdjustmentHigh(OVR, false))));
                        ACC                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defACC + League.GetRatingAdjustmentLow(OVR, false), defACC + League.GetRatingAdjustmentHigh(OVR, false))));
                        PBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defPBK + League.GetRatingAdjustmentLow(OVR, false), defPBK + League.GetRatingAdjustmentHigh(OVR, false))));
                        RBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defRBK + League.GetRatingAdjustmentLow(OVR, false), defRBK + League.GetRatingAdjustmentHigh(OVR, false))));
                        TK                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defTK + League.GetRatingAdjustmentLow(OVR, false), defTK + League.GetRatingAdjustmentHigh(OVR, false))));
                        KDK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(OVR, false), defKD + League.GetRatingAdjustmentHigh(OVR, false))));
                        KAK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(OVR, false), defKA + League.GetRatingAdjustmentHigh(OVR, false))));
                        ENU                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defENU + League.GetRatingAdjustmentLow(OVR, false), defENU + League.GetRatingAdjustmentHigh(OVR, false))));
                        KD                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(OVR, false), defKD + League.GetRatingAdjustmentHigh(OVR, false))));
                        KA                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(OVR, false), defKA + League.GetRatingAdjustmentHigh(OVR, false))));
                    }

                    // Clamping again covers the case where neither schedule kind matched: every
                    // rating is still 0 and becomes 1.
                    STR                         = Math.Max(1, Math.Min(100, STR));
                    AGI                         = Math.Max(1, Math.Min(100, AGI));
                    ARM                         = Math.Max(1, Math.Min(100, ARM));
                    SPD                         = Math.Max(1, Math.Min(100, SPD));
                    HND                         = Math.Max(1, Math.Min(100, HND));
                    ACC                         = Math.Max(1, Math.Min(100, ACC));
                    RBK                         = Math.Max(1, Math.Min(100, RBK));
                    PBK                         = Math.Max(1, Math.Min(100, PBK));
                    INT                         = Math.Max(1, Math.Min(100, INT));
                    ENU                         = Math.Max(1, Math.Min(100, ENU));
                    TK                          = Math.Max(1, Math.Min(100, TK));
                    KDK                         = Math.Max(1, Math.Min(100, KDK));
                    KAK                         = Math.Max(1, Math.Min(100, KAK));
                    KD                          = Math.Max(1, Math.Min(100, KD));
                    KA                          = Math.Max(1, Math.Min(100, KA));

                    // A row whose ID resolves to an existing player updates that player in place
                    // and skips creating a new one. Rows without an ID pass 0 to FindPlayer.
                    Player ImportedPlayer       = SessionState.CurrentLeague.FindPlayer(intPlayerID);

                    if(ImportedPlayer != null)
                    {
                        #region *** Update existing player. ***
                        ImportedPlayer.Number                   = Number;
                        ImportedPlayer.FirstName                = FirstName;
                        ImportedPlayer.LastName                 = LastName;
                        ImportedPlayer.Position                 = ePosition;
                        ImportedPlayer.Age                      = Age;
                        ImportedPlayer.Weight                   = Weight;
                        ImportedPlayer.Height                   = intHeight;
                        ImportedPlayer.Experience               = Experience;
                        ImportedPlayer.College                  = College;
                        ImportedPlayer.Attributes.Strength      = STR;
                        ImportedPlayer.Attributes.Agility       = AGI;
                        ImportedPlayer.Attributes.Arm           = ARM;
                        ImportedPlayer.Attributes.Speed         = SPD;
                        ImportedPlayer.Attributes.Hands         = HND;
                        ImportedPlayer.Attributes.Intelligence  = INT;
                        ImportedPlayer.Attributes.Accuracy      = ACC;
                        ImportedPlayer.Attributes.RunBlocking   = RBK;
                        ImportedPlayer.Attributes.PassBlocking  = PBK;
                        ImportedPlayer.Attributes.Tackling      = TK;
                        ImportedPlayer.Attributes.Endurance     = ENU;

                        // Kickers take the KDK and KAK columns for kicking; everyone else takes KD
                        // and KA.
                        if(ImportedPlayer.Position == Enums.Position.K)
                        {
                            ImportedPlayer.Attributes.KickDistance  = KDK;
                            ImportedPlayer.Attributes.KickAccuracy  = KAK;
                        }
                        else
                        {
                            ImportedPlayer.Attributes.KickDistance  = KD;
                            ImportedPlayer.Attributes.KickAccuracy  = KA;
                        }
                        #endregion

                        continue;
                    }

                    // New players are built with the "No-Name-Veteran" template and then
                    // overwritten with the row's fields.
                    ImportedPlayer              = new Player("No-Name-Veteran", SalaryCap, Details, Number, FirstName, LastName, ePosition, Age, Weight, intHeight, Experience, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Enums.PlayerFlags.None);

                    // Outside Roster mode every imported player becomes a draft prospect with
                    // TeamID 0. In Roster mode the TeamID left by the Player constructor decides
                    // whether the player joins a team or free agency.
                    if(SessionState.PlayoffRule != Enums.LeagueMode.Roster)
                    {
                        #region *** Free Agent. ***
                        ImportedPlayer.TeamID = 0;
                        DraftPlayers().Add(ImportedPlayer);
                        #endregion
                    }
                    else
                        if(ImportedPlayer.TeamID != 0)
                        {
                            #region *** Add current team stats. ***
                            Team currTeam           = SessionState.CurrentLeague.GetTeamById(ImportedPlayer.TeamID);

                            // An imported contract is kept only when salary and years are both
                            // present and the salary engine is on. Salary is clamped between the
                            // draft minimum and the league maximum, and years to 1–7; for example,
                            // 9 becomes 7 and -2 becomes 1.
                            if(dblSalary > 0.00 && intSalaryYears != 0 && SessionState.CurrentLeague.GetUseSalaryEngine())
                            {
                                ImportedPlayer.Salary         = Math.Max(Math.Min(dblSalary, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                ImportedPlayer.ContractYears  = Math.Max(Math.Min(intSalaryYears, 7), 1);
                            }

                            // Duplicates are detected by FullNameWithPosition, so two rows with
                            // the same name and position add only one player to the team.
                            if(currTeam.Players.Count(x => x.FullNameWithPosition == ImportedPlayer.FullNameWithPosition) == 0)
                                currTeam.Players.Add(ImportedPlayer);
                            #endregion
                        }
                        else
                            SessionState.CurrentLeague.GetFreeAgents().Add(ImportedPlayer);
                }
                catch
                {
                }
            }

            // Runs after every row is placed, so contracts are filled in only for rostered players
            // still without one.
            AssignMissingSalaries();

            #region *** Add No Name Players if too few. ***
            // Target is teams × (roster + practice squad + 15), less the current pool. For
            // example, 32 × 76 = 2432 with 2000 pooled leaves 432 placeholders. In Roster mode
            // everyone already on a team or in the draft is subtracted too, and a negative total
            // adds nothing.
            int intPlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize() + 15)) - DraftPlayers().Count;

            if(SessionState.PlayoffRule == Enums.LeagueMode.Roster)
                intPlayersNeeded -= SessionState.CurrentLeague.GetTeamAndDraftPlayers().Count;

            for(int NoNamePlayersToAdd = 1; NoNamePlayersToAdd <= intPlayersNeeded; NoNamePlayersToAdd++)
            {
                Player Plyr = new Player(StringTable.efe(805529412), SalaryCap);
                Plyr.TeamID = 0;

                // Outside Roster mode the placeholders join the draft pool; in Roster mode they go
                // to free agency instead.
                if(SessionState.PlayoffRule != Enums.LeagueMode.Roster)
                    DraftPlayers().Add(Plyr);
                else
                    SessionState.CurrentLeague.GetFreeAgents().Add(Plyr);
            }
            #endregion
        }

        /// <summary>
        /// Same flow as LoadPlayersFromFile, but records come from CsvReader and the column layout
        /// differs. A missing file returns before the pool is reset, so the old pool is kept.
        /// </summary>
        public void LoadPlayersFromFileWithReader(int SalaryCap)
        {
            if(SessionState.SaveFolder.Length == 0 || !File.Exists(SessionState.SaveFolder))
                return;

            SetDraftPlayers(new List<Player>());

            #region *** Get a list of players loaded into a DataTable. ***
            DataTable dt                         = new DataTable();

            CsvReader csv                        = new CsvReader(SessionState.SaveFolder);

            try
            {                
                NamedStringList row             = new NamedStringList();

                while(csv.ReadRecord(row))
                {
                    // The first record both sets the column count and is stored as a data row. If
                    // it is a header, its position cell usually fails Enum.Parse and the per-row
                    // catch drops it.
                    if(dt.Columns.Count == 0)
                        foreach(string StringValue in row)
                            dt.Columns.Add(new DataColumn());

                    if(dt.Columns.Count > 0)
                    {
                        DataRow drow                        = dt.NewRow();
                        drow.ItemArray                      = row.ToArray();
                        dt.Rows.Add(drow);
                    }
                }
            }
            finally
            {
                ((IDisposable)csv).Dispose();
            }
            #endregion

            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    // Names arrive as one "Last, First" cell, after a StringTable fragment is
                    // removed. Without a comma, the whole cell becomes both the first and the last
                    // name.
                    string[] NameParts          = dr[0].ToString().Replace(StringTable.efe(805527861), string.Empty).Split(new [] { ',' });
                    string FirstName            = dr[0].ToString().Contains(",") ? NameParts[1].Trim() : dr[0].ToString().Trim();
                    string LastName             = dr[0].ToString().Contains(",") ? NameParts[0].Trim() : dr[0].ToString().Trim();
                    int Number                  = IntegerFromString(dr[4].ToString());
                    string strPosition          = dr[3].ToString();
                    strPosition                 = NormalizePositionCode(strPosition);
                    Enums.Position ePosition    = (Enums.Position)Enum.Parse(typeof(Enums.Position), strPosition);
                    int intHeight;

                    if(dr[7].ToString().Contains("'"))
                    {
                        try
                        {
                            string strHeight    = dr[7].ToString().Replace('\'', ',').Replace("\"", string.Empty);
                            intHeight           = (int.Parse(strHeight.Split(new [] { ',' })[0]) * 12);
                            intHeight           += int.Parse(strHeight.Split(new [] { ',' })[1]);
                        }
                        catch
                        {
                            intHeight           = 0;
                        }
                    }
                    else
                        if(!int.TryParse(dr[7].ToString(), out intHeight))
                            intHeight           = 0;

                    if(!int.TryParse(dr[8].ToString(), out int Weight))
                        Weight                  = 0;

                    // Column 2 is parsed as a base value and a random 21–23 from NextIntBetween is
                    // added to it.
                    if(!int.TryParse(dr[2].ToString(), out int Age))
                        Age                     = 0;

                    Age                         += GameDataUtilities.NextIntBetween(21, 23);

                    if(!int.TryParse(dr[2].ToString(), out int Experience))
                        Experience              = 0;

                    // The school list is loaded on first use, so every player gets a random
                    // college from SessionState.SchoolNames. Reading index Count − 1 assumes
                    // NextIntBetween includes its upper bound.
                    if(SessionState.SchoolNames.Count == 0)
                        GameDataUtilities.LoadTeamNameList();

                    string College              = SessionState.SchoolNames[GameDataUtilities.NextIntBetween(0 , SessionState.SchoolNames.Count - 1)];
                    string Details              = dr[1].ToString();

                    int defSTR                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Strength, Enums.PlayerFlags.None);
                    int defAGI                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Agility, Enums.PlayerFlags.None);
                    int defARM                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Arm, Enums.PlayerFlags.None);
                    int defSPD                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                    int defHND                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Hands, Enums.PlayerFlags.None);
                    int defINT                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Intelligence, Enums.PlayerFlags.None);
                    int defACC                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                    int defPBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.PassBlocking, Enums.PlayerFlags.None);
                    int defRBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.RunBlocking, Enums.PlayerFlags.None);
                    int defTK                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                    int defKD                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickDistance, Enums.PlayerFlags.None);
                    int defKA                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickAccuracy, Enums.PlayerFlags.None);
                    int defENU                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Endurance, Enums.PlayerFlags.None);

                    // Grades come from columns 10–17 and several attributes share a column. Each
                    // grade is then turned into a random rating around the position's base rating
                    // using the league's low and high adjustments.
                    int gradeSTR                = IntegerFromString(dr[13].ToString());
                    int gradeAGI                = IntegerFromString(dr[12].ToString());
                    int gradeARM                = IntegerFromString(dr[13].ToString());
                    int gradeSPD                = IntegerFromString(dr[10].ToString());
                    int gradeHND                = IntegerFromString(dr[14].ToString());
                    int gradeACC                = IntegerFromString(dr[16].ToString());
                    int gradeRBK                = IntegerFromString(dr[13].ToString());
                    int gradePBK                = IntegerFromString(dr[13].ToString());
                    int gradeINT                = IntegerFromString(dr[16].ToString());
                    int gradeENU                = IntegerFromString(dr[15].ToString());
                    int gradeTK                 = IntegerFromString(dr[14].ToString());
                    int gradeKD                 = IntegerFromString(dr[14].ToString());
                    int gradeKA                 = IntegerFromString(dr[17].ToString());

                    int STR                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSTR + League.GetRatingAdjustmentLow(gradeSTR, false), defSTR + League.GetRatingAdjustmentHigh(gradeSTR, false))));
                    int AGI                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defAGI + League.GetRatingAdjustmentLow(gradeAGI, false), defAGI + League.GetRatingAdjustmentHigh(gradeAGI, false))));
                    int ARM                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defARM + League.GetRatingAdjustmentLow(gradeARM, false), defARM + League.GetRatingAdjustmentHigh(gradeARM, false))));
                    int SPD                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSPD + League.GetRatingAdjustmentLow(gradeSPD, false), defSPD + League.GetRatingAdjustmentHigh(gradeSPD, false))));
                    int HND                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defHND + League.GetRatingAdjustmentLow(gradeHND, false), defHND + League.GetRatingAdjustmentHigh(gradeHND, false))));
                    int INT                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defINT + League.GetRatingAdjustmentLow(gradeINT, false), defINT + League.GetRatingAdjustmentHigh(gradeINT, false))));
                    int ACC                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defACC + League.GetRatingAdjustmentLow(gradeACC, false), defACC + League.GetRatingAdjustmentHigh(gradeACC, false))));
                    int PBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defPBK + League.GetRatingAdjustmentLow(gradePBK, false), defPBK + League.GetRatingAdjustmentHigh(gradePBK, false))));
                    int RBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defRBK + League.GetRatingAdjustmentLow(gradeRBK, false), defRBK + League.GetRatingAdjustmentHigh(gradeRBK, false))));
                    int TK                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defTK + League.GetRatingAdjustmentLow(gradeTK, false), defTK + League.GetRatingAdjustmentHigh(gradeTK, false))));
                    int KDK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(gradeKD, false), defKD + League.GetRatingAdjustmentHigh(gradeKD, false))));
                    int KAK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(gradeKA, false), defKA + League.GetRatingAdjustmentHigh(gradeKA, false))));
                    int ENU                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defENU + League.GetRatingAdjustmentLow(gradeENU, false), defENU + League.GetRatingAdjustmentHigh(gradeENU, false))));
                    int KD                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(gradeKD, false), defKD + League.GetRatingAdjustmentHigh(gradeKD, false))));
                    int KA                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(gradeKA, false), defKA + League.GetRatingAdjustmentHigh(gradeKA, false))));

                    // Contract years and salary come from columns 18 and 19; a missing or bad cell
                    // leaves 0, which blocks the contract branch below.
                    int intSalaryYears          = 0;
                    double dblSalary            = 0.00;

                    try
                    {
                        intSalaryYears          = IntegerFromString(dr[18].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        dblSalary               = DoubleFromString(dr[19].ToString());
                    }
                    catch
                    {
                    }

                    STR                         = Math.Max(1, Math.Min(100, STR));
                    AGI                         = Math.Max(1, Math.Min(100, AGI));
                    ARM                         = Math.Max(1, Math.Min(100, ARM));
                    SPD                         = Math.Max(1, Math.Min(100, SPD));
                    HND                         = Math.Max(1, Math.Min(100, HND));
                    ACC                         = Math.Max(1, Math.Min(100, ACC));
                    RBK                         = Math.Max(1, Math.Min(100, RBK));
                    PBK                         = Math.Max(1, Math.Min(100, PBK));
                    INT                         = Math.Max(1, Math.Min(100, INT));
                    ENU                         = Math.Max(1, Math.Min(100, ENU));
                    TK                          = Math.Max(1, Math.Min(100, TK));
                    KDK                         = Math.Max(1, Math.Min(100, KDK));
                    KAK                         = Math.Max(1, Math.Min(100, KAK));
                    KD                          = Math.Max(1, Math.Min(100, KD));
                    KA                          = Math.Max(1, Math.Min(100, KA));

                    Player ImportedPlayer       = new Player("No-Name-Veteran", SalaryCap, Details, Number, FirstName, LastName, ePosition, Age, Weight, intHeight, Experience, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Enums.PlayerFlags.None);

                    // Placement mirrors LoadPlayersFromFile, except that the team duplicate check
                    // compares PlayerID rather than the name and position.
                    if(SessionState.PlayoffRule != Enums.LeagueMode.Roster)
                    {
                        #region *** Free Agent. ***
                        ImportedPlayer.TeamID = 0;
                        DraftPlayers().Add(ImportedPlayer);
                        #endregion
                    }
                    else
                        if(ImportedPlayer.TeamID != 0)
                        {
                            #region *** Add current team stats. ***
                            Team currTeam           = SessionState.CurrentLeague.GetTeamById(ImportedPlayer.TeamID);

                            if(dblSalary > 0.00 && intSalaryYears != 0 && SessionState.CurrentLeague.GetUseSalaryEngine())
                            {
                                // The lower salary bound here is GetMinSalaryForPlayer, a
                                // per-player minimum, rather than the flat draft minimum used by
                                // the split-based loader.
                                ImportedPlayer.Salary         = Math.Max(Math.Min(dblSalary, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryForPlayer(ImportedPlayer));
                                ImportedPlayer.ContractYears  = Math.Max(Math.Min(intSalaryYears, 7), 1);
                            }

                            if(currTeam.Players.Count(x => x.PlayerID == ImportedPlayer.PlayerID) == 0)
                                currTeam.Players.Add(ImportedPlayer);
                            #endregion
                        }
                        else
                            SessionState.CurrentLeague.GetFreeAgents().Add(ImportedPlayer);
                }
                catch
                {
                }
            }

            // Runs only in Roster mode (see AssignMissingSalaries) and fills contracts for
            // rostered players who have none.
            AssignMissingSalaries();

            #region *** Add No Name Players if too few. ***
            // Same top-up rule as the other file loaders: teams × (roster + practice squad + 15),
            // less the pool, and in Roster mode less every team and draft player.
            int intPlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize() + 15)) - DraftPlayers().Count;

            if(SessionState.PlayoffRule == Enums.LeagueMode.Roster)
                intPlayersNeeded -= SessionState.CurrentLeague.GetTeamAndDraftPlayers().Count;

            for(int NoNamePlayersToAdd = 1; NoNamePlayersToAdd <= intPlayersNeeded; NoNamePlayersToAdd++)
            {
                Player Plyr = new Player(StringTable.efe(805529412), SalaryCap);
                Plyr.TeamID = 0;

                if(SessionState.PlayoffRule != Enums.LeagueMode.Roster)
                    DraftPlayers().Add(Plyr);
                else
                    SessionState.CurrentLeague.GetFreeAgents().Add(Plyr);
            }
            #endregion
        }

        /// <summary>
        /// Reads the embedded player resource instead of a file, so there is no existence check and
        /// the pool is always reset. Rows without data for the current save slot are skipped.
        /// </summary>
        public void LoadPlayersFromDefaultFile(int SalaryCap)
        {
            SetDraftPlayers(new List<Player>());

            #region *** Get a list of players loaded into a DataTable. ***
            DataTable dt                         = new DataTable();
            StreamReader sr                      = new StreamReader(GameDataUtilities.GetEmbeddedResourceStream(), Encoding.Default);

            string strLine                       = sr.ReadLine();

            if(strLine != null)
            {
                int x                            = 0;
                while(x < strLine.Split(new [] { ',' }).Length)
                {
                    dt.Columns.Add(new DataColumn());
                    x++;
                }
            }

            while((strLine = sr.ReadLine()) != null)
            {
                try
                {
                    DataRow drow                = dt.NewRow();
                    drow.ItemArray              = strLine.Split(new[] {','});
                    dt.Rows.Add(drow);
                }
                catch
                {
                }
            }

            sr.Close();
            #endregion

            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    string FirstName            = dr[0].ToString().Trim();
                    string LastName             = dr[1].ToString().Trim();
                    int Number                  = IntegerFromString(dr[2].ToString());
                    // Only the text before the first hyphen in column 3 is used as the position
                    // code.
                    string strPosition          = dr[3].ToString().Split(new [] { '-' })[0];
                    strPosition                 = NormalizePositionCode(strPosition);
                    Enums.Position ePosition    = (Enums.Position)Enum.Parse(typeof(Enums.Position), strPosition);
                    int intHeight;

                    if(dr[4].ToString().Contains("'"))
                    {
                        try
                        {
                            string strHeight    = dr[4].ToString().Replace('\'', ',').Replace("\"", string.Empty);
                            intHeight           = (int.Parse(strHeight.Split(new [] { ',' })[0]) * 12);
                            intHeight           += int.Parse(strHeight.Split(new [] { ',' })[1]);
                        }
                        catch
                        {
                            intHeight           = 0;
                        }
                    }
                    else
                        if(!int.TryParse(dr[4].ToString(), out intHeight))
                            intHeight           = 0;

                    if(!int.TryParse(dr[5].ToString(), out int Weight))
                        Weight                  = 0;

                    int DraftYear               = IntegerFromString(dr[9].ToString());
                    string strBirthDate         = dr[6].ToString();

                    // When the birth-date cell equals a StringTable marker and a draft year is
                    // known, a date string is built from a StringTable prefix and DraftYear − 22.
                    if(strBirthDate == StringTable.efe(805527845) && DraftYear > 0)
                        strBirthDate            = StringTable.efe(805527826) + (DraftYear - 22);

                    int Age;

                    if(DateTime.TryParse(strBirthDate, out DateTime dtDOB))
                    {
                        Age                     = SalaryCap - dtDOB.Year;

                        // Unparseable dates and ages outside 15–50 both fall back to 22.
                        if(Age < 15 || Age > 50)
                            Age                 = 22;
                    }
                    else
                    {
                        Age                     = 22;
                    }

                    int Experience;

                    // Experience counts seasons since the draft year. For example, a current
                    // season three years after the draft year gives 3. It is clamped to 0 and to
                    // the age, so a future draft year gives 0.
                    if(DraftYear > 0)
                        Experience              = SessionState.CurrentLeague.GetCurrentSeason() - DraftYear;
                    else
                        Experience              = 0;

                    Experience                  = Math.Max(0, Experience);
                    Experience                  = Math.Min(Experience, Age);

                    string College              = dr[7].ToString();
                    string strCaps              = dr[10].ToString();

                    // Column 10 must contain a StringTable marker or the row is skipped before any
                    // parsing.
                    if(!strCaps.Contains(StringTable.efe(805527823)))
                        continue;

                    Dictionary<int, string> dctCaps = new Dictionary<int, string>();

                    // The cell is a "|"-separated list of "key:value" pairs. A non-numeric key or
                    // a duplicate key throws, and the row's catch drops the player.
                    foreach(string str in strCaps.Split(new [] { '|' }))
                    {
                        int intKey              = int.Parse(str.Split(new [] { ':' })[0]);
                        string strValue         = str.Split(new [] { ':' })[1];
                        dctCaps.Add(intKey, strValue);
                    }

                    // Only players with an entry for SessionState.LastSaveSlot are imported, and
                    // that entry becomes the player's Details text.
                    if(!dctCaps.ContainsKey(SessionState.LastSaveSlot))
                        continue;

                    string Details              = dctCaps[SessionState.LastSaveSlot];
                    int OVR                     = IntegerFromString(dr[8].ToString());
                    Enums.PlayerFlags Flags     = (Enums.PlayerFlags)IntegerFromString(dr[11].ToString());

                    // Slots below the threshold add 5 to the grade. Later slots lower it by band:
                    // 88 → 85, 78 → 73, 62 → 52, and 45 → 31. Grades above 95 keep their value.
                    if(SessionState.LastSaveSlot < 2011)
                    {
                        OVR                     += 5;
                    }
                    else
                    {
                        if(OVR > 90 && OVR <= 95)
                            OVR                 -= 2;
                        else if(OVR > 85 && OVR <= 90)
                            OVR                 -= 3;
                        else if(OVR > 80 && OVR <= 85)
                            OVR                 -= 4;
                        else if(OVR > 75 && OVR <= 80)
                            OVR                 -= 5;
                        else if(OVR > 70 && OVR <= 75)
                            OVR                 -= 6;
                        else if(OVR > 65 && OVR <= 70)
                            OVR                 -= 8;
                        else if(OVR > 60 && OVR <= 65)
                            OVR                 -= 10;
                        else if(OVR > 50 && OVR <= 60)
                            OVR                 -= 12;
                        else if(OVR <= 50)
                            OVR                 -= 14;

                        // QB, RB and WR grades are then raised by 5% and truncated. For example,
                        // 80 → 75 after the band step → 78, since 75 × 1.05 = 78.75.
                        if(ePosition == Enums.Position.QB || ePosition == Enums.Position.RB || ePosition == Enums.Position.WR)
                            OVR                 = (int)(OVR * 1.05f);
                    }

                    // The final grade is clamped to 50–100, so 31 above becomes 50.
                    OVR                         = Math.Max(Math.Min(OVR, 100), 50);

                    // Flags from column 11 feed the base ratings here, unlike the file loaders,
                    // which pass PlayerFlags.None.
                    int defSTR                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Strength, Flags);
                    int defAGI                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Agility, Flags);
                    int defARM                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Arm, Flags);
                    int defSPD                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Speed, Flags);
                    int defHND                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Hands, Flags);
                    int defINT                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Intelligence, Flags);
                    int defACC                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Accuracy, Flags);
                    int defPBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.PassBlocking, Flags);
                    int defRBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.RunBlocking, Flags);
                    int defTK                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Tackling, Flags);
                    int defKD                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickDistance, Flags);
                    int defKA                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickAccuracy, Flags);
                    int defENU                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Endurance, Flags);

                    int STR                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSTR + League.GetRatingAdjustmentLow(OVR, false), defSTR + League.GetRatingAdjustmentHigh(OVR, false))));
                    int AGI                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defAGI + League.GetRatingAdjustmentLow(OVR, false), defAGI + League.GetRatingAdjustmentHigh(OVR, false))));
                    int ARM                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defARM + League.GetRatingAdjustmentLow(OVR, false), defARM + League.GetRatingAdjustmentHigh(OVR, false))));
                    int SPD                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSPD + League.GetRatingAdjustmentLow(OVR, false), defSPD + League.GetRatingAdjustmentHigh(OVR, false))));
                    int HND                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defHND + League.GetRatingAdjustmentLow(OVR, false), defHND + League.GetRatingAdjustmentHigh(OVR, false))));
                    int INT                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defINT + League.GetRatingAdjustmentLow(OVR, false), defINT + League.GetRatingAdjustmentHigh(OVR, false))));
                    int ACC                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defACC + League.GetRatingAdjustmentLow(OVR, false), defACC + League.GetRatingAdjustmentHigh(OVR, false))));
                    int PBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defPBK + League.GetRatingAdjustmentLow(OVR, false), defPBK + League.GetRatingAdjustmentHigh(OVR, false))));
                    int RBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defRBK + League.GetRatingAdjustmentLow(OVR, false), defRBK + League.GetRatingAdjustmentHigh(OVR, false))));
                    int TK                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defTK + League.GetRatingAdjustmentLow(OVR, false), defTK + League.GetRatingAdjustmentHigh(OVR, false))));
                    int KDK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(OVR, false), defKD + League.GetRatingAdjustmentHigh(OVR, false))));
                    int KAK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(OVR, false), defKA + League.GetRatingAdjustmentHigh(OVR, false))));
                    int ENU                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defENU + League.GetRatingAdjustmentLow(OVR, false), defENU + League.GetRatingAdjustmentHigh(OVR, false))));
                    int KD                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(OVR, false), defKD + League.GetRatingAdjustmentHigh(OVR, false))));
                    int KA                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(OVR, false), defKA + League.GetRatingAdjustmentHigh(OVR, false))));

                    STR                         = Math.Max(1, Math.Min(100, STR));
                    AGI                         = Math.Max(1, Math.Min(100, AGI));
                    ARM                         = Math.Max(1, Math.Min(100, ARM));
                    SPD                         = Math.Max(1, Math.Min(100, SPD));
                    HND                         = Math.Max(1, Math.Min(100, HND));
                    ACC                         = Math.Max(1, Math.Min(100, ACC));
                    RBK                         = Math.Max(1, Math.Min(100, RBK));
                    PBK                         = Math.Max(1, Math.Min(100, PBK));
                    INT                         = Math.Max(1, Math.Min(100, INT));
                    ENU                         = Math.Max(1, Math.Min(100, ENU));
                    TK                          = Math.Max(1, Math.Min(100, TK));
                    KDK                         = Math.Max(1, Math.Min(100, KDK));
                    KAK                         = Math.Max(1, Math.Min(100, KAK));
                    KD                          = Math.Max(1, Math.Min(100, KD));
                    KA                          = Math.Max(1, Math.Min(100, KA));

                    Player ImportedPlayer       = new Player("No-Name-Veteran", SalaryCap, Details, Number, FirstName, LastName, ePosition, Age, Weight, intHeight, Experience, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Flags);

                    if(SessionState.PlayoffRule != Enums.LeagueMode.Roster)
                    {
                        #region *** Free Agent. ***
                        // In the pool a name-and-position match rejects the new player, so
                        // repeated rows don't add duplicates.
                        if(!DraftPlayers().Exists(ply => ply.FullNameWithPosition == ImportedPlayer.FullNameWithPosition))
                        {
                            ImportedPlayer.TeamID = 0;
                            DraftPlayers().Add(ImportedPlayer);
                        }
                        #endregion
                    }
                    else
                        if(ImportedPlayer.TeamID != 0)
                        {
                            Team currTeam = SessionState.CurrentLeague.GetTeamById(ImportedPlayer.TeamID);

                            // In Roster mode a team add needs both no name-and-position match and
                            // no PlayerID match.
                            if(!currTeam.Players.Exists(ply => ply.FullNameWithPosition == ImportedPlayer.FullNameWithPosition))
                            {
                                if(currTeam.Players.Count(ply => ply.PlayerID == ImportedPlayer.PlayerID) == 0)
                                    currTeam.Players.Add(ImportedPlayer);
                            }
                        }
                        else
                        {
                            if(!SessionState.CurrentLeague.GetFreeAgents().Exists(ply => ply.FullNameWithPosition == ImportedPlayer.FullNameWithPosition))
                                SessionState.CurrentLeague.GetFreeAgents().Add(ImportedPlayer);
                        }
                }
                catch
                {
                }
            }

            AssignMissingSalaries();

            #region *** Add No Name Players if too few. ***
            int intPlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetRosterSize() + SessionState.CurrentLeague.GetPracticeSquadSize() + 15)) - DraftPlayers().Count;

            if(SessionState.PlayoffRule == Enums.LeagueMode.Roster)
                intPlayersNeeded -= SessionState.CurrentLeague.GetTeamAndDraftPlayers().Count;

            for(int NoNamePlayersToAdd = 1; NoNamePlayersToAdd <= intPlayersNeeded; NoNamePlayersToAdd++)
            {
                Player Plyr = new Player(StringTable.efe(805529412), SalaryCap);
                Plyr.TeamID = 0;

                if(SessionState.PlayoffRule != Enums.LeagueMode.Roster)
                    DraftPlayers().Add(Plyr);
                else
                    SessionState.CurrentLeague.GetFreeAgents().Add(Plyr);
            }
            #endregion
        }

        /// <summary>
        /// Only Roster mode does anything. The rank caches and Player.EvaluationPosition are reset
        /// before salaries are negotiated so stale values are not used.
        /// </summary>
        private static void AssignMissingSalaries()
        {
            #region *** Add in Salaries for SAS. ***
            if(SessionState.PlayoffRule == Enums.LeagueMode.Roster)
            {
                SessionState.SalaryByRank = new Dictionary<short, double>();
                SessionState.BonusByRank = new Dictionary<short, double>();
                Player.EvaluationPosition = null;

                if(SessionState.CurrentLeague.GetUseSalaryEngine())
                {
                    foreach(Team tmp in SessionState.CurrentLeague.GetTeams())
                        foreach(Player plyr in tmp.Players)
                            if(plyr.Salary <= 0.00 && plyr.ContractYears == 0)
                            {
                                double dblSalary            = Player.GetNegotiatedSalary(plyr, true);
                                int intContractYears;

                                // Deals worth less than 1.5 times the player's minimum get one
                                // year. Others get a normally distributed 2–5 years, which
                                // Convert.ToInt32 rounds to the nearest even number on ties: 2.5 →
                                // 2 and 3.5 → 4.
                                if(dblSalary < SessionState.CurrentLeague.GetMinSalaryForPlayer(plyr) * 1.5)
                                    intContractYears        = 1;
                                else
                                    intContractYears        = Convert.ToInt32(GameDataUtilities.NextGaussianBetween(2.0, 5.0));

                                plyr.Salary = dblSalary;
                                plyr.ContractYears = intContractYears;
                            }
                }
            }
            #endregion
        }
        #endregion

        #region DraftScreen
        /// <summary>
        /// Imports the embedded resource's prospects for one draft year into the league's current
        /// draft, or with Expansion into the league's upcoming-draft list. The method is static and
        /// works through SessionState, and ImportedItemCount and TotalItemCount report progress.
        /// </summary>
        public static void LoadPlayersForSeason(int Season, bool Replace, bool Expansion)
        {
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();
            SessionState.ImportedItemCount = 0;

            // Replace empties only the target list: the upcoming list for Expansion, otherwise the
            // current draft's pool.
            if(Expansion)
                if(Replace)
                    SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            if(!Expansion)
                if(Replace)
                    SessionState.CurrentLeague.GetCurrentDraft().SetDraftPlayers(new List<Player>());

            #region *** Get a list of players loaded into a DataTable. ***
            DataTable dt        = new DataTable();
            StreamReader sr     = new StreamReader(GameDataUtilities.GetEmbeddedResourceStream(), Encoding.Default);

            string strLine      = sr.ReadLine();

            if(strLine != null)
            {
                int x                               = 0;
                while(x < strLine.Split(new [] { ',' }).Length)
                {
                    dt.Columns.Add(new DataColumn());
                    x++;
                }
            }

            while((strLine = sr.ReadLine()) != null)
            {
                try
                {
                    DataRow drow                = dt.NewRow();
                    drow.ItemArray              = strLine.Split(new[] {','});
                    dt.Rows.Add(drow);
                }
                catch
                {
                }
            }

            sr.Close();
            #endregion

            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    int DraftYear               = IntegerFromString(dr[9].ToString());

                    // Only rows whose draft-year column equals Season are imported, so one
                    // resource serves every year.
                    if(DraftYear != Season)
                        continue;

                    string FirstName            = dr[0].ToString().Trim();
                    string LastName             = dr[1].ToString().Trim();
                    int Number                  = IntegerFromString(dr[2].ToString());
                    string strPosition          = dr[3].ToString().Split(new [] { '-' })[0];
                    strPosition                 = NormalizePositionCode(strPosition);
                    Enums.Position ePosition    = (Enums.Position)Enum.Parse(typeof(Enums.Position), strPosition);
                    int intHeight;

                    if(dr[4].ToString().Contains("'"))
                    {
                        try
                        {
                            string strHeight    = dr[4].ToString().Replace('\'', ',').Replace("\"", string.Empty);
                            intHeight           = (int.Parse(strHeight.Split(new [] { ',' })[0]) * 12);
                            intHeight           += int.Parse(strHeight.Split(new [] { ',' })[1]);
                        }
                        catch
                        {
                            intHeight           = 0;
                        }
                    }
                    else
                        if(!int.TryParse(dr[4].ToString(), out intHeight))
                            intHeight           = 0;

                    if(!int.TryParse(dr[5].ToString(), out int Weight))
                        Weight                  = 0;

                    string strBirthDate         = dr[6].ToString();

                    if(strBirthDate == StringTable.efe(805527845))
                        strBirthDate            = StringTable.efe(805527826) + (DraftYear - 22);

                    int Age;

                    if(DateTime.TryParse(strBirthDate, out DateTime dtDOB))
                    {
                        // Age is measured against Season, and unreadable dates or ages outside
                        // 15–50 fall back to 22.
                        Age                     = Season - dtDOB.Year;

                        if(Age < 15 || Age > 50)
                            Age                 = 22;
                    }
                    else
                    {
                        Age                     = 22;
                    }

                    string College              = dr[7].ToString();
                    int OVR                     = IntegerFromString(dr[8].ToString());
                    Enums.PlayerFlags Flags     = (Enums.PlayerFlags)IntegerFromString(dr[11].ToString());

                    // Line and defensive positions gain 5 grade points before the 50–100 clamp.
                    // For example, a 62 CB becomes 67, while a 62 QB stays 62.
                    switch(ePosition)
                    {
                        case Enums.Position.G:
                        case Enums.Position.T:
                        case Enums.Position.C:
                        case Enums.Position.CB:
                        case Enums.Position.LB:
                        case Enums.Position.DT:
                        case Enums.Position.DE:
                        case Enums.Position.FS:
                        case Enums.Position.SS:
                            OVR                 += 5;
                            break;
                    }

                    OVR                         = Math.Max(Math.Min(OVR, 100), 50);

                    int defSTR                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Strength, Flags);
                    int defAGI                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Agility, Flags);
                    int defARM                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Arm, Flags);
                    int defSPD                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Speed, Flags);
                    int defHND                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Hands, Flags);
                    int defINT                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Intelligence, Flags);
                    int defACC                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Accuracy, Flags);
                    int defPBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.PassBlocking, Flags);
                    int defRBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.RunBlocking, Flags);
                    int defTK                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Tackling, Flags);
                    int defKD                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickDistance, Flags);
                    int defKA                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickAccuracy, Flags);
                    int defENU                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Endurance, Flags);

                    int STR                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSTR + League.GetRatingAdjustmentLow(OVR, false), defSTR + League.GetRatingAdjustmentHigh(OVR, false))));
                    int AGI                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defAGI + League.GetRatingAdjustmentLow(OVR, false), defAGI + League.GetRatingAdjustmentHigh(OVR, false))));
                    int ARM                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defARM + League.GetRatingAdjustmentLow(OVR, false), defARM + League.GetRatingAdjustmentHigh(OVR, false))));
                    int SPD                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSPD + League.GetRatingAdjustmentLow(OVR, false), defSPD + League.GetRatingAdjustmentHigh(OVR, false))));
                    int HND                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defHND + League.GetRatingAdjustmentLow(OVR, false), defHND + League.GetRatingAdjustmentHigh(OVR, false))));
                    int INT                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defINT + League.GetRatingAdjustmentLow(OVR, false), defINT + League.GetRatingAdjustmentHigh(OVR, false))));
                    int ACC                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defACC + League.GetRatingAdjustmentLow(OVR, false), defACC + League.GetRatingAdjustmentHigh(OVR, false))));
                    int PBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defPBK + League.GetRatingAdjustmentLow(OVR, false), defPBK + League.GetRatingAdjustmentHigh(OVR, false))));
                    int RBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defRBK + League.GetRatingAdjustmentLow(OVR, false), defRBK + League.GetRatingAdjustmentHigh(OVR, false))));
                    int TK                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defTK + League.GetRatingAdjustmentLow(OVR, false), defTK + League.GetRatingAdjustmentHigh(OVR, false))));
                    int KDK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(OVR, false), defKD + League.GetRatingAdjustmentHigh(OVR, false))));
                    int KAK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(OVR, false), defKA + League.GetRatingAdjustmentHigh(OVR, false))));
                    int ENU                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defENU + League.GetRatingAdjustmentLow(OVR, false), defENU + League.GetRatingAdjustmentHigh(OVR, false))));
                    int KD                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(OVR, false), defKD + League.GetRatingAdjustmentHigh(OVR, false))));
                    int KA                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(OVR, false), defKA + League.GetRatingAdjustmentHigh(OVR, false))));

                    STR                         = Math.Max(1, Math.Min(100, STR));
                    AGI                         = Math.Max(1, Math.Min(100, AGI));
                    ARM                         = Math.Max(1, Math.Min(100, ARM));
                    SPD                         = Math.Max(1, Math.Min(100, SPD));
                    HND                         = Math.Max(1, Math.Min(100, HND));
                    ACC                         = Math.Max(1, Math.Min(100, ACC));
                    RBK                         = Math.Max(1, Math.Min(100, RBK));
                    PBK                         = Math.Max(1, Math.Min(100, PBK));
                    INT                         = Math.Max(1, Math.Min(100, INT));
                    ENU                         = Math.Max(1, Math.Min(100, ENU));
                    TK                          = Math.Max(1, Math.Min(100, TK));
                    KDK                         = Math.Max(1, Math.Min(100, KDK));
                    KAK                         = Math.Max(1, Math.Min(100, KAK));
                    KD                          = Math.Max(1, Math.Min(100, KD));
                    KA                          = Math.Max(1, Math.Min(100, KA));

                    // Expansion prospects are built with the next season and go to the upcoming
                    // list; the others use the current season and join the current draft pool.
                    if(Expansion)
                    {
                        Player RosterPlayer     = new Player("Create-A-Player", SessionState.CurrentLeague.GetCurrentSeason() + 1, string.Empty, Number, FirstName, LastName, ePosition, Age, Weight, intHeight, 0, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Flags);
                        RosterPlayer.TeamID     = 0;

                        // Duplicates by name and position are skipped and not counted, so
                        // ImportedItemCount counts only players actually added.
                        if(!SessionState.CurrentLeague.GetUpcomingDraftPlayers().Exists(x => x.FullNameWithPosition == RosterPlayer.FullNameWithPosition))
                        {
                            SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(RosterPlayer);
                            SessionState.ImportedItemCount++;
                        }
                    }
                    else
                    {
                        Player NewPlayer        = new Player("Create-A-Player", SessionState.CurrentLeague.GetCurrentSeason(), string.Empty, Number, FirstName, LastName, ePosition, Age, Weight, intHeight, 0, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Flags);
                        NewPlayer.TeamID        = 0;
                        NewPlayer.PlayerFlags   = Flags;

                        if(!SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Exists(x => x.FullNameWithPosition == NewPlayer.FullNameWithPosition))
                        {
                            SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Add(NewPlayer);
                            SessionState.ImportedItemCount++;
                        }
                    }
                }
                catch
                {
                }
            }

            #region *** Add No Name Players if too few. ***
            int intPlayersNeeded;

            // Target is teams × (rounds + 5) less the prospects present. For example, 32 teams and
            // 7 rounds need 384; with 300 imported, 84 placeholders are added. Expansion reads the
            // league's round setting; otherwise the current draft's.
            if(Expansion)
                intPlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetDraftRounds() + 5)) - SessionState.CurrentLeague.GetUpcomingDraftPlayers().Count;
            else
                intPlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetCurrentDraft().DraftRounds() + 5)) - SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count;

            // TotalItemCount holds the placeholder count, never negative, while ImportedItemCount
            // holds the real rows.
            SessionState.TotalItemCount = Math.Max(0, intPlayersNeeded);

            for(int NoNamePlayersToAdd = 1; NoNamePlayersToAdd <= intPlayersNeeded; NoNamePlayersToAdd++)
            {
                if(Expansion)
                {
                    Player Plyr = new Player("Create-A-Player", SessionState.CurrentLeague.GetCurrentSeason() + 1);
                    Plyr.TeamID = 0;
                    SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(Plyr);
                }
                else
                {
                    Player Plyr = new Player("Create-A-Player", SessionState.CurrentLeague.GetCurrentSeason());
                    Plyr.TeamID = 0;
                    SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Add(Plyr);
                }
            }
            #endregion
        }

        /// <summary>
        /// Imports a comma-split CSV whose columns 10–24 are ready-made ratings. The counters and
        /// rank caches are reset before the path is checked, so a bad path leaves both counts at 0
        /// and the lists untouched.
        /// </summary>
        public void ImportPlayerCsv(string FilePath, bool Replace, bool Expansion)
        {
            SessionState.ImportedItemCount = 0;
            SessionState.TotalItemCount = 0;
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();

            if(FilePath.Length == 0 || !File.Exists(FilePath))
                return;

            if(!Expansion)
                if(Replace)
                    SetDraftPlayers(new List<Player>());

            if(Expansion)
                if(Replace)
                    SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            // The upcoming list is made non-null on every call, since the Expansion branch adds to
            // it without checking.
            if(SessionState.CurrentLeague.GetUpcomingDraftPlayers() == null)
                SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            #region *** Get a list of players loaded into a DataTable. ***
            DataTable dt        = new DataTable();
            StreamReader sr     = new StreamReader(FilePath, Encoding.Default);

            string strLine      = sr.ReadLine();

            if(strLine != null)
            {
                int x                               = 0;
                while(x < strLine.Split(new [] { ',' }).Length)
                {
                    dt.Columns.Add(new DataColumn());
                    x++;
                }
            }

            while((strLine = sr.ReadLine()) != null)
            {
                try
                {
                    DataRow drow                = dt.NewRow();

                    if(drow.ItemArray.Length >= 27)
                        drow.ItemArray          = strLine.Split(new[] {','});

                    dt.Rows.Add(drow);
                }
                catch
                {
                }
            }

            sr.Close();
            #endregion

            // Columns 0–9 match LoadPlayersFromFile's layout. Each rating is clamped to 1–100 with
            // no random spread, and a bad cell becomes 1.
            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    string FirstName            = dr[0].ToString().Trim();
                    string LastName             = dr[1].ToString().Trim();
                    int Number                  = IntegerFromString(dr[2].ToString());
                    string strPosition          = dr[3].ToString();
                    strPosition                 = NormalizePositionCode(strPosition);
                    Enums.Position ePosition    = (Enums.Position)Enum.Parse(typeof(Enums.Position), strPosition);
                    int intHeight;

                    if(dr[4].ToString().Contains("'"))
                    {
                        try
                        {
                            string strHeight    = dr[4].ToString().Replace('\'', ',').Replace("\"", string.Empty);
                            intHeight           = (int.Parse(strHeight.Split(new [] { ',' })[0]) * 12);
                            intHeight           += int.Parse(strHeight.Split(new [] { ',' })[1]);
                        }
                        catch
                        {
                            intHeight           = 0;
                        }
                    }
                    else
                        if(!int.TryParse(dr[4].ToString(), out intHeight))
                            intHeight           = 0;

                    if(!int.TryParse(dr[5].ToString(), out int Weight))
                        Weight                  = 0;

                    if(!int.TryParse(dr[6].ToString(), out int Age))
                        Age                     = 0;

                    if(!int.TryParse(dr[7].ToString(), out int Experience))
                        Experience              = 0;

                    string College              = dr[8].ToString();
                    string Details              = dr[9].ToString();

                    int STR                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[10].ToString())));
                    int AGI                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[11].ToString())));
                    int ARM                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[12].ToString())));
                    int SPD                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[13].ToString())));
                    int HND                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[14].ToString())));
                    int ACC                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[15].ToString())));
                    int RBK                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[16].ToString())));
                    int PBK                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[17].ToString())));
                    int INT                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[18].ToString())));
                    int ENU                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[19].ToString())));
                    int TK                      = Math.Max(1, Math.Min(100, IntegerFromString(dr[20].ToString())));
                    int KDK                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[21].ToString())));
                    int KAK                     = Math.Max(1, Math.Min(100, IntegerFromString(dr[22].ToString())));
                    int KD                      = Math.Max(1, Math.Min(100, IntegerFromString(dr[23].ToString())));
                    int KA                      = Math.Max(1, Math.Min(100, IntegerFromString(dr[24].ToString())));

                    Player Plyr                 = new Player("Create-A-Player", SessionState.CurrentLeague.GetCurrentSeason(), Details, Number, FirstName, LastName, ePosition, Age, Weight, intHeight, Experience, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Enums.PlayerFlags.None);
                    Plyr.TeamID                 = 0;

                    // No duplicate check here, so importing the same file twice without Replace
                    // adds every player twice.
                    if(!Expansion)
                        DraftPlayers().Add(Plyr);

                    if(Expansion)
                        SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(Plyr);

                    SessionState.ImportedItemCount++;
                }
                catch
                {
                }
            }

            // After the rows, the target list is topped up to teams × (rounds + 5).
            AddNoNameImportPlayers(Expansion);
        }

        /// <summary>
        /// Imports a rookie file whose positions and colleges are numeric codes resolved through
        /// League. Ratings come from grade columns chosen by position.
        /// </summary>
        public void ImportRookieCsv(string FilePath, bool Replace, bool Expansion)
        {
            SessionState.ImportedItemCount = 0;
            SessionState.TotalItemCount = 0;
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();

            if(FilePath.Length == 0 || !File.Exists(FilePath))
                return;

            if(!Expansion)
                if(Replace)
                    SetDraftPlayers(new List<Player>());

            if(Expansion)
                if(Replace)
                    SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            if(SessionState.CurrentLeague.GetUpcomingDraftPlayers() == null)
                SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            #region *** Get a list of players loaded into a DataTable. ***
            DataTable dt        = new DataTable();
            StreamReader sr     = new StreamReader(FilePath, Encoding.Default);

            string strLine      = sr.ReadLine();

            // Leading blank lines are skipped. A file that is blank or empty closes the reader and
            // returns with nothing imported and no top-up.
            while(strLine != null && strLine.Length == 0)
                strLine         = sr.ReadLine();

            if(strLine == null)
            {
                sr.Close();
                return;
            }

            int x               = 0;

            // The first non-blank line sets the column count and is itself kept only if it has
            // exactly 57 fields.
            while(x < strLine.Split(new [] { ',' }).Length)
            {
                dt.Columns.Add(new DataColumn());
                x++;
            }

            DataRow drow        = dt.NewRow();

            if(strLine != null)
                drow.ItemArray  = strLine.Split(new [] { ',' });

            if(drow.ItemArray.Length == 57)
                dt.Rows.Add(drow);

            while((strLine = sr.ReadLine()) != null)
            {
                try
                {
                    drow                    = dt.NewRow();
                    drow.ItemArray          = strLine.Split(new[] {','});

                    // Later lines need at least 57 fields, and more fields than the first line
                    // makes the ItemArray setter throw and the catch drop the line.
                    if(drow.ItemArray.Length >= 57)
                        dt.Rows.Add(drow);
                }
                catch
                {
                }
            }

            sr.Close();
            #endregion

            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    string FirstName            = dr[1].ToString().Trim();
                    string LastName             = dr[0].ToString().Trim();
                    // int.Parse throws on a non-numeric code, which drops the row.
                    Enums.Position ePosition    = League.GetPositionForCode(int.Parse(dr[2].ToString()));

                    if(!int.TryParse(dr[3].ToString(), out int Height))
                        Height                  = 0;

                    if(!int.TryParse(dr[4].ToString(), out int Weight))
                        Weight                  = 0;

                    int Age;

                    // Age is the current season minus the birth year in column 5. A missing year,
                    // or one that gives a negative age, draws a random 20–24 instead.
                    if(!int.TryParse(dr[5].ToString(), out int BirthYear))
                        Age                     = GameDataUtilities.NextIntBetween(20, 24);
                    else
                        Age                     = SessionState.CurrentLeague.GetCurrentSeason() - BirthYear;

                    if(Age < 0)
                        Age                     = GameDataUtilities.NextIntBetween(20, 24);

                    string College              = League.GetLabelForCode(IntegerFromString(dr[6].ToString())).Trim();

                    // 375 is the grade kept by any attribute the position's column map below does
                    // not set. For example, a QB's strength and hands are rated from 375.
                    int gradeSTR                = 375;
                    int gradeAGI                = 375;
                    int gradeARM                = 375;
                    int gradeSPD                = 375;
                    int gradeHND                = 375;
                    int gradeACC                = 375;
                    int gradeRBK                = 375;
                    int gradePBK                = 375;
                    int gradeINT                = 375;
                    int gradeENU                = 375;
                    int gradeTK                 = 375;
                    int gradeKDK                = 375;
                    int gradeKAK                = 375;
                    int gradeKD                 = 375;
                    int gradeKA                 = 375;

                    int defSTR                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Strength, Enums.PlayerFlags.None);
                    int defAGI                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Agility, Enums.PlayerFlags.None);
                    int defARM                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Arm, Enums.PlayerFlags.None);
                    int defSPD                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                    int defHND                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Hands, Enums.PlayerFlags.None);
                    int defINT                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Intelligence, Enums.PlayerFlags.None);
                    int defACC                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                    int defPBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.PassBlocking, Enums.PlayerFlags.None);
                    int defRBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.RunBlocking, Enums.PlayerFlags.None);
                    int defTK                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                    int defKD                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickDistance, Enums.PlayerFlags.None);
                    int defKA                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickAccuracy, Enums.PlayerFlags.None);
                    int defENU                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Endurance, Enums.PlayerFlags.None);

                    // Each position reads its grades from its own set of columns, often reusing
                    // one column for several attributes. Positions not listed keep 375 for every
                    // grade.
                    switch(ePosition)
                    {
                        case Enums.Position.QB:
                            gradeAGI            = IntegerFromString(dr[13].ToString());
                            gradeARM            = IntegerFromString(dr[7].ToString());
                            gradeSPD            = IntegerFromString(dr[13].ToString());
                            gradeACC            = IntegerFromString(dr[7].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeINT            = IntegerFromString(dr[7].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            break;
                        case Enums.Position.RB:
                            gradeSTR            = IntegerFromString(dr[19].ToString());
                            gradeAGI            = IntegerFromString(dr[22].ToString());
                            gradeSPD            = IntegerFromString(dr[18].ToString());
                            gradeHND            = IntegerFromString(dr[23].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeINT            = IntegerFromString(dr[21].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            break;
                        case Enums.Position.FB:
                            gradeSTR            = IntegerFromString(dr[19].ToString());
                            gradeAGI            = IntegerFromString(dr[22].ToString());
                            gradeSPD            = IntegerFromString(dr[18].ToString());
                            gradeHND            = IntegerFromString(dr[23].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            break;
                        case Enums.Position.WR:
                            gradeSTR            = IntegerFromString(dr[19].ToString());
                            gradeAGI            = IntegerFromString(dr[25].ToString());
                            gradeSPD            = IntegerFromString(dr[24].ToString());
                            gradeHND            = IntegerFromString(dr[23].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            break;
                        case Enums.Position.TE:
                            gradeSTR            = IntegerFromString(dr[27].ToString());
                            gradeAGI            = IntegerFromString(dr[25].ToString());
                            gradeSPD            = IntegerFromString(dr[24].ToString());
                            gradeHND            = IntegerFromString(dr[23].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            break;
                        case Enums.Position.G:
                        case Enums.Position.T:
                        case Enums.Position.C:
                            gradeSTR            = IntegerFromString(dr[39].ToString());
                            gradeAGI            = IntegerFromString(dr[25].ToString());
                            gradeSPD            = IntegerFromString(dr[24].ToString());
                            gradeHND            = IntegerFromString(dr[23].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            break;
                        case Enums.Position.DT:
                            gradeSTR            = IntegerFromString(dr[41].ToString());
                            gradeAGI            = IntegerFromString(dr[41].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            gradeTK             = IntegerFromString(dr[41].ToString());
                            break;
                        case Enums.Position.DE:
                        case Enums.Position.LB:
                            gradeSTR            = IntegerFromString(dr[41].ToString());
                            gradeAGI            = IntegerFromString(dr[41].ToString());
                            gradeSPD            = IntegerFromString(dr[41].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            gradeTK             = IntegerFromString(dr[41].ToString());
                            break;
                        case Enums.Position.CB:
                        case Enums.Position.FS:
                        case Enums.Position.SS:
                            gradeSTR            = IntegerFromString(dr[41].ToString());
                            gradeAGI            = IntegerFromString(dr[43].ToString());
                            gradeSPD            = IntegerFromString(dr[43].ToString());
                            gradeHND            = IntegerFromString(dr[45].ToString());
                            gradeRBK            = IntegerFromString(dr[39].ToString());
                            gradePBK            = IntegerFromString(dr[40].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            gradeTK             = IntegerFromString(dr[41].ToString());
                            break;
                        case Enums.Position.K:
                            gradeHND            = IntegerFromString(dr[37].ToString());
                            gradeINT            = IntegerFromString(dr[37].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            gradeKDK            = IntegerFromString(dr[35].ToString());
                            gradeKAK            = IntegerFromString(dr[37].ToString());
                            gradeKD             = IntegerFromString(dr[32].ToString());
                            gradeKA             = IntegerFromString(dr[34].ToString());
                            break;
                        case Enums.Position.P:
                            gradeHND            = IntegerFromString(dr[34].ToString());
                            gradeINT            = IntegerFromString(dr[34].ToString());
                            gradeENU            = IntegerFromString(dr[47].ToString());
                            gradeKDK            = IntegerFromString(dr[35].ToString());
                            gradeKAK            = IntegerFromString(dr[37].ToString());
                            gradeKD             = IntegerFromString(dr[32].ToString());
                            gradeKA             = IntegerFromString(dr[34].ToString());
                            break;
                    }

                    // Each rating is drawn from a 25-point window ending at base +
                    // GetDraftValueAdjustment(grade). For example, base 60 with an adjustment of
                    // 10 gives a value from 45 to 70 before clamping to 1–100.
                    int STR                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSTR + League.GetDraftValueAdjustment(gradeSTR) - 25, defSTR + League.GetDraftValueAdjustment(gradeSTR))));
                    int AGI                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defAGI + League.GetDraftValueAdjustment(gradeAGI) - 25, defAGI + League.GetDraftValueAdjustment(gradeAGI))));
                    int ARM                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defARM + League.GetDraftValueAdjustment(gradeARM) - 25, defARM + League.GetDraftValueAdjustment(gradeARM))));
                    int SPD                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSPD + League.GetDraftValueAdjustment(gradeSPD) - 25, defSPD + League.GetDraftValueAdjustment(gradeSPD))));
                    int HND                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defHND + League.GetDraftValueAdjustment(gradeHND) - 25, defHND + League.GetDraftValueAdjustment(gradeHND))));
                    int INT                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defINT + League.GetDraftValueAdjustment(gradeINT) - 25, defINT + League.GetDraftValueAdjustment(gradeINT))));
                    int ACC                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defACC + League.GetDraftValueAdjustment(gradeACC) - 25, defACC + League.GetDraftValueAdjustment(gradeACC))));
                    int PBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defPBK + League.GetDraftValueAdjustment(gradePBK) - 25, defPBK + League.GetDraftValueAdjustment(gradePBK))));
                    int RBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defRBK + League.GetDraftValueAdjustment(gradeRBK) - 25, defRBK + League.GetDraftValueAdjustment(gradeRBK))));
                    int TK                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defTK + League.GetDraftValueAdjustment(gradeTK) - 25, defTK + League.GetDraftValueAdjustment(gradeTK))));
                    int KDK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetDraftValueAdjustment(gradeKDK) - 25, defKD + League.GetDraftValueAdjustment(gradeKDK))));
                    int KAK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetDraftValueAdjustment(gradeKAK) - 25, defKA + League.GetDraftValueAdjustment(gradeKAK))));
                    int ENU                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defENU + League.GetDraftValueAdjustment(gradeENU) - 25, defENU + League.GetDraftValueAdjustment(gradeENU))));
                    int KD                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetDraftValueAdjustment(gradeKD) - 25, defKD + League.GetDraftValueAdjustment(gradeKD))));
                    int KA                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetDraftValueAdjustment(gradeKA) - 25, defKA + League.GetDraftValueAdjustment(gradeKA))));

                    // Rookies get number 0, experience 0, empty details and no flags.
                    Player Plyr                 = new Player("Create-A-Player", SessionState.CurrentLeague.GetCurrentSeason(), string.Empty, 0, FirstName, LastName, ePosition, Age, Weight, Height, 0, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Enums.PlayerFlags.None);
                    Plyr.TeamID                 = 0;

                    if(!Expansion)
                        DraftPlayers().Add(Plyr);

                    if(Expansion)
                        SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(Plyr);

                    SessionState.ImportedItemCount++;
                }
                catch
                {
                }
            }

            AddNoNameImportPlayers(Expansion);
        }

        /// <summary>
        /// CsvReader version of ImportPlayerCsv using the same column layout as
        /// LoadPlayersFromFileWithReader. Age is random and every grade is lowered by 10 before
        /// ratings are drawn.
        /// </summary>
        public void ImportPlayerCsvWithReader(string FilePath, bool Replace, bool Expansion)
        {
            SessionState.ImportedItemCount = 0;
            SessionState.TotalItemCount = 0;
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();

            if(FilePath.Length == 0 || !File.Exists(FilePath))
                return;

            if(!Expansion)
                if(Replace)
                    SetDraftPlayers(new List<Player>());

            if(Expansion)
                if(Replace)
                    SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            if(SessionState.CurrentLeague.GetUpcomingDraftPlayers() == null)
                SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            #region *** Get a list of players loaded into a DataTable. ***
            DataTable dt                         = new DataTable();

            CsvReader csv                        = new CsvReader(FilePath);

            try
            {                
                NamedStringList row             = new NamedStringList();

                while(csv.ReadRecord(row))
                {
                    // As in the other reader-based loader, the first record sets the column count
                    // and is also stored as a row, where a header's position cell normally fails
                    // to parse.
                    if(dt.Columns.Count == 0)
                        foreach(string StringValue in row)
                            dt.Columns.Add(new DataColumn());

                    if(dt.Columns.Count > 0)
                    {
                        DataRow drow                        = dt.NewRow();
                        drow.ItemArray                      = row.ToArray();
                        dt.Rows.Add(drow);
                    }
                }
            }
            finally
            {
                ((IDisposable)csv).Dispose();
            }
            #endregion

            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    string[] NameParts      = dr[0].ToString().Replace(StringTable.efe(805527861), string.Empty).Split(new [] { ',' });
                    string FirstName        = dr[0].ToString().Contains(",") ? NameParts[1].Trim() : dr[0].ToString().Trim();
                    string LastName         = dr[0].ToString().Contains(",") ? NameParts[0].Trim() : dr[0].ToString().Trim();
                    int Number              = IntegerFromString(dr[4].ToString());
                    string strPosition      = dr[3].ToString();
                    strPosition             = NormalizePositionCode(strPosition);
                    Enums.Position ePosition = (Enums.Position)Enum.Parse(typeof(Enums.Position), strPosition);
                    int intHeight;

                    if(dr[7].ToString().Contains("'"))
                    {
                        try
                        {
                            string strHeight        = dr[7].ToString().Replace('\'', ',').Replace("\"", string.Empty);
                            intHeight               = (int.Parse(strHeight.Split(new [] { ',' })[0]) * 12);
                            intHeight               += int.Parse(strHeight.Split(new [] { ',' })[1]);
                        }
                        catch
                        {
                            intHeight               = 0;
                        }
                    }
                    else
                        if(!int.TryParse(dr[7].ToString(), out intHeight))
                            intHeight               = 0;

                    if(!int.TryParse(dr[8].ToString(), out int Weight))
                        Weight                     = 0;

                    // No age column is read; each player gets a random 21–23.
                    int Age                     = GameDataUtilities.NextIntBetween(21, 23);

                    if(!int.TryParse(dr[2].ToString(), out int Experience))
                        Experience              = 0;

                    if(SessionState.SchoolNames.Count == 0)
                        GameDataUtilities.LoadTeamNameList();

                    string College              = SessionState.SchoolNames[GameDataUtilities.NextIntBetween(0 , SessionState.SchoolNames.Count - 1)];
                    string Details              = dr[1].ToString();

                    int defSTR                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Strength, Enums.PlayerFlags.None);
                    int defAGI                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Agility, Enums.PlayerFlags.None);
                    int defARM                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Arm, Enums.PlayerFlags.None);
                    int defSPD                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                    int defHND                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Hands, Enums.PlayerFlags.None);
                    int defINT                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Intelligence, Enums.PlayerFlags.None);
                    int defACC                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                    int defPBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.PassBlocking, Enums.PlayerFlags.None);
                    int defRBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.RunBlocking, Enums.PlayerFlags.None);
                    int defTK                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                    int defKD                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickDistance, Enums.PlayerFlags.None);
                    int defKA                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickAccuracy, Enums.PlayerFlags.None);
                    int defENU                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Endurance, Enums.PlayerFlags.None);

                    // The 10-point reduction shifts every grade down before the league
                    // adjustments. For example, a cell of 80 is rated as 70.
                    int gradeSTR                = IntegerFromString(dr[13].ToString()) - 10;
                    int gradeAGI                = IntegerFromString(dr[12].ToString()) - 10;
                    int gradeARM                = IntegerFromString(dr[13].ToString()) - 10;
                    int gradeSPD                = IntegerFromString(dr[10].ToString()) - 10;
                    int gradeHND                = IntegerFromString(dr[14].ToString()) - 10;
                    int gradeACC                = IntegerFromString(dr[16].ToString()) - 10;
                    int gradeRBK                = IntegerFromString(dr[13].ToString()) - 10;
                    int gradePBK                = IntegerFromString(dr[13].ToString()) - 10;
                    int gradeINT                = IntegerFromString(dr[16].ToString()) - 10;
                    int gradeENU                = IntegerFromString(dr[15].ToString()) - 10;
                    int gradeTK                 = IntegerFromString(dr[14].ToString()) - 10;
                    int gradeKD                 = IntegerFromString(dr[14].ToString()) - 10;
                    int gradeKA                 = IntegerFromString(dr[17].ToString()) - 10;

                    int STR                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSTR + League.GetRatingAdjustmentLow(gradeSTR, false), defSTR + League.GetRatingAdjustmentHigh(gradeSTR, false))));
                    int AGI                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defAGI + League.GetRatingAdjustmentLow(gradeAGI, false), defAGI + League.GetRatingAdjustmentHigh(gradeAGI, false))));
                    int ARM                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defARM + League.GetRatingAdjustmentLow(gradeARM, false), defARM + League.GetRatingAdjustmentHigh(gradeARM, false))));
                    int SPD                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSPD + League.GetRatingAdjustmentLow(gradeSPD, false), defSPD + League.GetRatingAdjustmentHigh(gradeSPD, false))));
                    int HND                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defHND + League.GetRatingAdjustmentLow(gradeHND, false), defHND + League.GetRatingAdjustmentHigh(gradeHND, false))));
                    int INT                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defINT + League.GetRatingAdjustmentLow(gradeINT, false), defINT + League.GetRatingAdjustmentHigh(gradeINT, false))));
                    int ACC                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defACC + League.GetRatingAdjustmentLow(gradeACC, false), defACC + League.GetRatingAdjustmentHigh(gradeACC, false))));
                    int PBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defPBK + League.GetRatingAdjustmentLow(gradePBK, false), defPBK + League.GetRatingAdjustmentHigh(gradePBK, false))));
                    int RBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defRBK + League.GetRatingAdjustmentLow(gradeRBK, false), defRBK + League.GetRatingAdjustmentHigh(gradeRBK, false))));
                    int TK                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defTK + League.GetRatingAdjustmentLow(gradeTK, false), defTK + League.GetRatingAdjustmentHigh(gradeTK, false))));
                    int KDK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(gradeKD, false), defKD + League.GetRatingAdjustmentHigh(gradeKD, false))));
                    int KAK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(gradeKA, false), defKA + League.GetRatingAdjustmentHigh(gradeKA, false))));
                    int ENU                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defENU + League.GetRatingAdjustmentLow(gradeENU, false), defENU + League.GetRatingAdjustmentHigh(gradeENU, false))));
                    int KD                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(gradeKD, false), defKD + League.GetRatingAdjustmentHigh(gradeKD, false))));
                    int KA                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(gradeKA, false), defKA + League.GetRatingAdjustmentHigh(gradeKA, false))));

                    STR                         = Math.Max(1, Math.Min(100, STR));
                    AGI                         = Math.Max(1, Math.Min(100, AGI));
                    ARM                         = Math.Max(1, Math.Min(100, ARM));
                    SPD                         = Math.Max(1, Math.Min(100, SPD));
                    HND                         = Math.Max(1, Math.Min(100, HND));
                    ACC                         = Math.Max(1, Math.Min(100, ACC));
                    RBK                         = Math.Max(1, Math.Min(100, RBK));
                    PBK                         = Math.Max(1, Math.Min(100, PBK));
                    INT                         = Math.Max(1, Math.Min(100, INT));
                    ENU                         = Math.Max(1, Math.Min(100, ENU));
                    TK                          = Math.Max(1, Math.Min(100, TK));
                    KDK                         = Math.Max(1, Math.Min(100, KDK));
                    KAK                         = Math.Max(1, Math.Min(100, KAK));
                    KD                          = Math.Max(1, Math.Min(100, KD));
                    KA                          = Math.Max(1, Math.Min(100, KA));

                    Player Plyr                 = new Player("Create-A-Player", SessionState.CurrentLeague.GetCurrentSeason(), Details, Number, FirstName, LastName, ePosition, Age, Weight, intHeight, Experience, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Enums.PlayerFlags.None);
                    Plyr.TeamID                 = 0;

                    if(!Expansion)
                        DraftPlayers().Add(Plyr);

                    if(Expansion)
                        SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(Plyr);

                    SessionState.ImportedItemCount++;
                }
                catch
                {
                }
            }

            AddNoNameImportPlayers(Expansion);
        }

        /// <summary>
        /// Imports an 11-column file: columns 0–9 as in ImportPlayerCsv, plus an overall grade in
        /// column 10 from which every rating is drawn.
        /// </summary>
        public void ImportDraftCsv(string FilePath, bool Replace, bool Expansion)
        {
            SessionState.ImportedItemCount = 0;
            SessionState.TotalItemCount = 0;
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();

            if(FilePath.Length == 0 || !File.Exists(FilePath))
                return;

            if(!Expansion)
                if(Replace)
                    SetDraftPlayers(new List<Player>());

            if(Expansion)
                if(Replace)
                    SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            if(SessionState.CurrentLeague.GetUpcomingDraftPlayers() == null)
                SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            #region *** Get a list of players loaded into a DataTable. ***
            DataTable dt        = new DataTable();
            StreamReader sr     = new StreamReader(FilePath, Encoding.Default);

            string strLine      = sr.ReadLine();

            if(strLine != null)
            {
                int x           = 0;
                while(x < strLine.Split(new [] { ',' }).Length)
                {
                    dt.Columns.Add(new DataColumn());
                    x++;
                }
            }

            DataRow drow        = dt.NewRow();

            if(strLine != null)
                drow.ItemArray  = strLine.Split(new [] { ',' });

            // The first line is also kept as data only when it has exactly 11 fields; a header row
            // then normally fails Enum.Parse and is dropped.
            if(drow.ItemArray.Length == 11)
                dt.Rows.Add(drow);

            while((strLine = sr.ReadLine()) != null)
            {
                try
                {
                    drow                    = dt.NewRow();
                    drow.ItemArray          = strLine.Split(new[] {','});

                    if(drow.ItemArray.Length >= 11)
                        dt.Rows.Add(drow);
                }
                catch
                {
                }
            }

            sr.Close();
            #endregion

            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    string FirstName            = dr[0].ToString().Trim();
                    string LastName             = dr[1].ToString().Trim();
                    int Number                  = IntegerFromString(dr[2].ToString());
                    string strPosition          = dr[3].ToString();
                    strPosition                 = NormalizePositionCode(strPosition);
                    Enums.Position ePosition    = (Enums.Position)Enum.Parse(typeof(Enums.Position), strPosition);
                    int intHeight;

                    if(dr[4].ToString().Contains("'"))
                    {
                        try
                        {
                            string strHeight    = dr[4].ToString().Replace('\'', ',').Replace("\"", string.Empty);
                            intHeight           = (int.Parse(strHeight.Split(new [] { ',' })[0]) * 12);
                            intHeight           += int.Parse(strHeight.Split(new [] { ',' })[1]);
                        }
                        catch
                        {
                            intHeight           = 0;
                        }
                    }
                    else
                        if(!int.TryParse(dr[4].ToString(), out intHeight))
                            intHeight           = 0;

                    if(!int.TryParse(dr[5].ToString(), out int Weight))
                        Weight                  = 0;

                    if(!int.TryParse(dr[6].ToString(), out int Age))
                        Age                     = 0;

                    if(!int.TryParse(dr[7].ToString(), out int Experience))
                        Experience              = 0;

                    string College              = dr[8].ToString();
                    string Details              = dr[9].ToString();
                    int OVR                     = IntegerFromString(dr[10].ToString());

                    int defSTR                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Strength, Enums.PlayerFlags.None);
                    int defAGI                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Agility, Enums.PlayerFlags.None);
                    int defARM                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Arm, Enums.PlayerFlags.None);
                    int defSPD                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                    int defHND                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Hands, Enums.PlayerFlags.None);
                    int defINT                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Intelligence, Enums.PlayerFlags.None);
                    int defACC                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                    int defPBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.PassBlocking, Enums.PlayerFlags.None);
                    int defRBK                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.RunBlocking, Enums.PlayerFlags.None);
                    int defTK                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                    int defKD                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickDistance, Enums.PlayerFlags.None);
                    int defKA                   = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.KickAccuracy, Enums.PlayerFlags.None);
                    int defENU                  = GameDataUtilities.GetBaseAttributeRating(ePosition, Enums.PlayerAttribute.Endurance, Enums.PlayerFlags.None);

                    // Passing true to the adjustment methods picks a different adjustment table
                    // from the false used by the file loaders. The result is still clamped to
                    // 1–100.
                    int STR                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSTR + League.GetRatingAdjustmentLow(OVR, true), defSTR + League.GetRatingAdjustmentHigh(OVR, true))));
                    int AGI                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defAGI + League.GetRatingAdjustmentLow(OVR, true), defAGI + League.GetRatingAdjustmentHigh(OVR, true))));
                    int ARM                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defARM + League.GetRatingAdjustmentLow(OVR, true), defARM + League.GetRatingAdjustmentHigh(OVR, true))));
                    int SPD                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defSPD + League.GetRatingAdjustmentLow(OVR, true), defSPD + League.GetRatingAdjustmentHigh(OVR, true))));
                    int HND                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defHND + League.GetRatingAdjustmentLow(OVR, true), defHND + League.GetRatingAdjustmentHigh(OVR, true))));
                    int INT                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defINT + League.GetRatingAdjustmentLow(OVR, true), defINT + League.GetRatingAdjustmentHigh(OVR, true))));
                    int ACC                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defACC + League.GetRatingAdjustmentLow(OVR, true), defACC + League.GetRatingAdjustmentHigh(OVR, true))));
                    int PBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defPBK + League.GetRatingAdjustmentLow(OVR, true), defPBK + League.GetRatingAdjustmentHigh(OVR, true))));
                    int RBK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defRBK + League.GetRatingAdjustmentLow(OVR, true), defRBK + League.GetRatingAdjustmentHigh(OVR, true))));
                    int TK                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defTK + League.GetRatingAdjustmentLow(OVR, true), defTK + League.GetRatingAdjustmentHigh(OVR, true))));
                    int KDK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(OVR, true), defKD + League.GetRatingAdjustmentHigh(OVR, true))));
                    int KAK                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(OVR, true), defKA + League.GetRatingAdjustmentHigh(OVR, true))));
                    int ENU                     = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defENU + League.GetRatingAdjustmentLow(OVR, true), defENU + League.GetRatingAdjustmentHigh(OVR, true))));
                    int KD                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKD + League.GetRatingAdjustmentLow(OVR, true), defKD + League.GetRatingAdjustmentHigh(OVR, true))));
                    int KA                      = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(defKA + League.GetRatingAdjustmentLow(OVR, true), defKA + League.GetRatingAdjustmentHigh(OVR, true))));

                    Player Plyr                 = new Player("Create-A-Player", SessionState.CurrentLeague.GetCurrentSeason(), Details, Number, FirstName, LastName, ePosition, Age, Weight, intHeight, Experience, College, STR, AGI, ARM, SPD, HND, ACC, RBK, PBK, INT, TK, ENU, KDK, KAK, KD, KA, Enums.PlayerFlags.None);
                    Plyr.TeamID                 = 0;

                    if(!Expansion)
                        DraftPlayers().Add(Plyr);

                    if(Expansion)
                        SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(Plyr);

                    SessionState.ImportedItemCount++;
                }
                catch
                {
                }
            }

            AddNoNameImportPlayers(Expansion);
        }

        /// <summary>
        /// Tops up the import target to teams × (rounds + 5). Each placeholder added bumps
        /// TotalItemCount, so after an import ImportedItemCount counts file rows and TotalItemCount
        /// counts fillers.
        /// </summary>
        private void AddNoNameImportPlayers(bool Expansion)
        {
            #region *** Add No Name Players if too few. ***
            int intPlayersNeeded = 0;

            // The non-expansion target reads the round count from the league's current draft and
            // the pool size from this instance.
            if(!Expansion)
                intPlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetCurrentDraft().DraftRounds() + 5)) - DraftPlayers().Count;

            if(Expansion)
                intPlayersNeeded = (SessionState.CurrentLeague.GetTeams().Count * (SessionState.CurrentLeague.GetDraftRounds() + 5)) - SessionState.CurrentLeague.GetUpcomingDraftPlayers().Count;

            // A negative shortfall leaves the loop unrun, so an oversized list is never trimmed.
            for(int NoNamePlayersToAdd = 1; NoNamePlayersToAdd <= intPlayersNeeded; NoNamePlayersToAdd++)
            {
                Player Plyr = new Player(StringTable.efe(805529412), SessionState.CurrentLeague.GetCurrentSeason());
                Plyr.TeamID = 0;

                if(!Expansion)
                    DraftPlayers().Add(Plyr);

                if(Expansion)
                    SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(Plyr);

                SessionState.TotalItemCount++;
            }
            #endregion
        }

        /// <summary>
        /// For the two generated draft modes, this gives each team one automatic pick per round in
        /// draft order and then moves every remaining prospect to free agency. Other modes do
        /// nothing.
        /// </summary>
        public void ReleaseUndraftedPlayers(string strMode)
        {
            // Expects the draft to start at round 1, pick 1. If picks were already made,
            // GetCurrentPickTeam returns null once the rounds run out and SelectPlayerForPick then
            // uses that null team.
            if(strMode == StringTable.efe(805529397))
            {
                // Each call with false makes the pick and advances the counters, so the loop walks
                // every slot in order, DraftRounds × teams times.
                for(int j = 1; j <= DraftRounds(); j++)
                    for(int i = 1; i <= SessionState.CurrentLeague.GetTeams().Count; i++)
                        SelectPlayerForPick(GetCurrentPickTeam(), false);

                // Players left over are moved one at a time to free agency, keeping their current
                // TeamID.
                while(DraftPlayers().Count > 0)
                {
                    Player transferPlayer   = DraftPlayers()[0];
                    SessionState.CurrentLeague.GetFreeAgents().Add(transferPlayer);
                    DraftPlayers().Remove(transferPlayer);
                }

                // Setting null frees the pool; the next DraftPlayers() call returns a new empty
                // list.
                SetDraftPlayers(null);
            }
            else if(strMode == StringTable.efe(805529368))
            {
                for(int j = 1; j <= DraftRounds(); j++)
                    for(int i = 1; i <= SessionState.CurrentLeague.GetTeams().Count; i++)
                        SelectPlayerForPick(GetCurrentPickTeam(), false);

                while(DraftPlayers().Count > 0)
                {
                    Player transferPlayer   = DraftPlayers()[0];
                    SessionState.CurrentLeague.GetFreeAgents().Add(transferPlayer);
                    DraftPlayers().Remove(transferPlayer);
                }

                SetDraftPlayers(null);
            }
        }

        /// <summary>
        /// Builds the HTML draft board for all rounds.
        /// </summary>
        public string BuildDraftReport(Enums.HtmlFormat McLabelFormat)
        {
            // FlipFlop toggles once per printed slot across the whole board, so the row style
            // keeps alternating across round boundaries instead of restarting each round.
            bool FlipFlop       = false;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            #region *** Proper Notation. ***
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, McLabelFormat));
            sb.Append("<center>");
            #endregion

            for(int j = 0; j < DraftRounds(); j++)
            {
                int RoundNumber     = j + 1;

                sb.Append("<h2 style='text-align:center'>Round: " + RoundNumber + "</h2>");

                for(int i = 0; i < SessionState.CurrentLeague.GetTeams().Count; i++)
                {
                    try
                    {
                        // A missing slot throws inside the try and is skipped without toggling
                        // FlipFlop, so that round simply shows one line fewer.
                        DraftPick dp    = DraftPickList().First(x => x.Round == j + 1 && x.Pick == i + 1);

                        if(dp.PlayerID != 0)
                        {
                            FlipFlop    = !FlipFlop;
                            // One of four StringTable style attributes is picked by whether the
                            // owning team is CPURun and by FlipFlop. Each line reads like "R2P5
                            // <mascot>: <player> (<salary>)", and the player is looked up twice
                            // through FindPlayer.
                            sb.AppendFormat("<P {0}>R{1}P{2} {3}: {4} ({5})</P>", ((SessionState.CurrentLeague.GetTeamById(dp.CurrentTeamID).CPURun) ?
                                                    (FlipFlop ? StringTable.efe(805527670) : StringTable.efe(805527553)) :
                                                    (FlipFlop ? StringTable.efe(805527591) : StringTable.efe(805527609))),
                                                    (j+1).ToString(), (i+1).ToString(),
                                                    SessionState.CurrentLeague.GetTeamById(dp.CurrentTeamID).Mascot,
                                                    SessionState.CurrentLeague.FindPlayer(dp.PlayerID).FullNameWithPosition,
                                                    SessionState.CurrentLeague.FindPlayer(dp.PlayerID).SalaryDisplay);
                        }
                        else
                        {
                            // Unused slots print "-" for both player and salary.
                            FlipFlop    = !FlipFlop;
                            sb.AppendFormat("<P {0}>R{1}P{2} {3}: {4} ({5})</P>", ((SessionState.CurrentLeague.GetTeamById(dp.CurrentTeamID).CPURun) ?
                                                    (FlipFlop ? StringTable.efe(805527670) : StringTable.efe(805527553)) :
                                                    (FlipFlop ? StringTable.efe(805527591) : StringTable.efe(805527609))),
                                                    (j+1).ToString(), (i+1).ToString(),
                                                    SessionState.CurrentLeague.GetTeamById(dp.CurrentTeamID).Mascot, "-", "-");
                        }
                    }
                    catch
                    {
                    }
                }
            }

            sb.Append("</center>");

            #region *** Proper Notation Footer. ***
            // The closing markup comes from League.BuildReportHeader, after the centered block is
            // closed.
            sb.Append(League.BuildReportHeader(McLabelFormat));
            #endregion

            return sb.ToString();
        }

        /// <summary>
        /// Lists only the slots the given team currently owns, then compares the team's depth at
        /// each position with TargetPositionCountPerTeam.
        /// </summary>
        public string BuildTeamDraftReport(Enums.HtmlFormat McLabelFormat, Team thisTeam)
        {
            bool FlipFlop       = false;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            #region *** Proper Notation. ***
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, McLabelFormat));
            sb.Append(StringTable.efe(805527631));
            sb.Append("<center>");
            sb.Append("<h1 style='text-align:center'>D R A F T &nbsp;&nbsp; P I C K S</h1>");
            #endregion

            for(int j = 0; j < DraftRounds(); j++)
            {
                for(int i = 0; i < SessionState.CurrentLeague.GetTeams().Count; i++)
                {
                    // This lookup sits outside the try, so a missing slot throws out of the whole
                    // report instead of being skipped.
                    DraftPick dp    = DraftPickList().First(x => x.Round == j + 1 && x.Pick == i + 1);

                    // Ownership is by CurrentTeamID, so picks received in trades are listed and
                    // picks traded away are not.
                    if(dp.CurrentTeamID == thisTeam.TeamID)
                    {
                        try
                        {
                            if(dp.PlayerID != 0)
                            {
                                FlipFlop    = !FlipFlop;
                                sb.AppendFormat("<P {0}>R{1}P{2} {3}: {4} ({5})</P>", ((SessionState.CurrentLeague.GetTeamById(dp.CurrentTeamID).CPURun) ?
                                    (FlipFlop ? StringTable.efe(805527670) : StringTable.efe(805527553)) :
                                    (FlipFlop ? StringTable.efe(805527591) : StringTable.efe(805528365))),
                                    (j+1).ToString(), (i+1).ToString(),
                                    SessionState.CurrentLeague.GetTeamById(dp.CurrentTeamID).Mascot,
                                    SessionState.CurrentLeague.FindPlayer(dp.PlayerID).FullNameWithPosition,
                                    SessionState.CurrentLeague.FindPlayer(dp.PlayerID).SalaryDisplay);
                            }
                            else
                            {
                                FlipFlop    = !FlipFlop;
                                sb.AppendFormat("<P {0}>R{1}P{2} {3}: {4} ({5})</P>", ((SessionState.CurrentLeague.GetTeamById(dp.CurrentTeamID).CPURun) ?
                                    (FlipFlop ? StringTable.efe(805527670) : StringTable.efe(805527553)) :
                                    (FlipFlop ? StringTable.efe(805527591) : StringTable.efe(805527609))),
                                    (j+1).ToString(), (i+1).ToString(),
                                    SessionState.CurrentLeague.GetTeamById(dp.CurrentTeamID).Mascot, "-", "-");
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            sb.Append("</center>");
            sb.Append(StringTable.efe(805528330));
            sb.Append("<h1 style='text-align:center'>R O S T E R</h1>");

            // Offensive positions come first, then defensive, each shown once.
            foreach(Enums.Position Position in GameDataUtilities.OffensivePositions.Concat(GameDataUtilities.DefensivePositions))
            {
                // Below target, the line uses GetAllPlayersByPosition's count with one format
                // string; at or above target, it uses GetPlayersByPosition's count with another.
                // The two format strings come from StringTable.
                if(thisTeam.GetAllPlayersByPosition(Position).Count < TargetPositionCountPerTeam(Position))
                    sb.AppendFormat(StringTable.efe(805528216), Position, thisTeam.GetAllPlayersByPosition(Position).Count, 
                                    TargetPositionCountPerTeam(Position));
                else
                    sb.AppendFormat(StringTable.efe(805528085), Position, thisTeam.GetPlayersByPosition(Position).Count,
                                    TargetPositionCountPerTeam(Position));
            }

            sb.Append("</center>");
            sb.Append(StringTable.efe(805528153));

            #region *** Proper Notation Footer. ***
            sb.Append(League.BuildReportHeader(McLabelFormat));
            #endregion

            return sb.ToString();
        }

        /// <summary>
        /// Records the player in the current slot, sets draft history and, with the salary engine
        /// on, a rookie contract. It then moves the counters to the next slot. The order matters:
        /// both counters are read throughout, so they may only move at the end.
        /// </summary>
        public void MakeDraftPick(Team thisTeam, Player Plyr)
        {
            // Rolls a new export key on every pick whenever the league reports it is unlocked.
            if(SessionState.CurrentLeague.IsUnlocked())
                SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());

            Player TransferPlayer                                       = Plyr;

            // The same slot is marked in the draft list and in the team's own DraftPicks. First
            // throws when the team holds no pick with the current round and pick number.
            DraftPickList().First(IsPickBeingMade).PlayerID             = TransferPlayer.PlayerID;

            thisTeam.DraftPicks.First(IsTeamPickBeingMade).PlayerID     = TransferPlayer.PlayerID;

            TransferPlayer.TeamID                                       = thisTeam.TeamID;
            TransferPlayer.DraftSeason                                  = SessionState.CurrentLeague.GetCurrentSeason();
            TransferPlayer.DraftedByTeamID                              = thisTeam.TeamID;
            TransferPlayer.DraftRound                                   = CurrentRound();
            TransferPlayer.DraftPick                                    = CurrentPick();

            Message message                                             = new Message
            {
                Type                                                    = Enums.MessageType.PlayerHistory,
                Text                                                    = string.Format("{0} selected him in the '{1}' Season, in Round: {2}, Pick: {3}.", thisTeam.TeamName, SessionState.CurrentLeague.GetCurrentSeason(), CurrentRound(), CurrentPick())
            };

            TransferPlayer.Messages.Add(message);

            double MinSalary        = 0.00;
            double MaxSalary        = 0.00;
            int MinYears            = 0;
            int MaxYears            = 0;

            // Drafts over 7 rounds use fixed salary bands by round, as fractions of
            // GetMaxSalaryDraft clamped to [min, max] draft salary. For example, with a draft
            // maximum of 10, rounds 1–3 pay 5.5–7.5 over 4–6 years.
            if(DraftRounds() > 7)
                if(CurrentRound() < 4)
                {
                    MinSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.55, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MaxSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.75, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MinYears    = 4;
                    MaxYears    = 6;
                }
                else if(CurrentRound() <= 10)
                {
                    MinSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.35, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MaxSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.55, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MinYears    = 3;
                    MaxYears    = 5;
                }
                else if(CurrentRound() <= 15)
                {
                    MinSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.25, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MaxSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.35, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MinYears    = 2;
                    MaxYears    = 5;
                }
                else if(CurrentRound() <= 20)
                {
                    MinSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.15, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MaxSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.25, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MinYears    = 2;
                    MaxYears    = 4;
                }
                else if(CurrentRound() <= 25)
                {
                    MinSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.10, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MaxSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.15, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MinYears    = 2;
                    MaxYears    = 4;
                }
                else if(CurrentRound() <= 35)
                {
                    MinSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.05, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MaxSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.10, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MinYears    = 1;
                    MaxYears    = 3;
                }
                else
                {
                    MinSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.01, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MaxSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.05, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                    MinYears    = 1;
                    MaxYears    = 3;
                }
            else
            {
                // Drafts of 7 or fewer rounds price each pick from the previous selection, so
                // salaries fall step by step through the draft.
                Player prevPick             = null;

                // Pick 1 of a later round looks back to the last slot of the previous round; every
                // other pick looks one slot back. Round 1 pick 1 has no predecessor.
                if(CurrentRound() != 1 || CurrentPick() != 1)
                    prevPick                = SessionState.CurrentLeague.FindPlayer(CurrentPick() != 1 ? DraftPickList().First(IsPreviousPick).PlayerID :
                                                        DraftPickList().First(IsLastPickOfPreviousRound).PlayerID);

                switch(CurrentRound())
                {
                    case 1:
                        // The first overall pick gets 70–80% of the draft maximum and a fixed 6
                        // years.
                        if(CurrentPick() == 1)
                        {
                            MinSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.70, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                            MaxSalary   = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft() * 0.80, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                            MinYears    = 6;
                            MaxYears    = 6;
                        }
                        else if(CurrentPick() <= SessionState.CurrentLeague.GetTeams().Count / 2)
                        {
                            // Without a previous player both bounds stay 0, and the clamp further
                            // down lifts the salary to the draft minimum.
                            if(prevPick != null)
                            {
                                MinSalary = Math.Max(Math.Min(prevPick.Salary * 0.94, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                MaxSalary = Math.Max(Math.Min(prevPick.Salary * 0.98, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                            }
                            MinYears = 4;
                            MaxYears = 6;
                        }
                        else if(CurrentPick() > SessionState.CurrentLeague.GetTeams().Count / 2)
                        {
                            if(prevPick != null)
                            {
                                MinSalary = Math.Max(Math.Min(prevPick.Salary * 0.94, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                MaxSalary = Math.Max(Math.Min(prevPick.Salary * 0.98, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                            }
                            MinYears = 3;
                            MaxYears = 5;
                        }
                        break;
                    case 2:
                    case 3:
                        // In rounds 2–3 the first pick of a round drops to 92–97% of the previous
                        // round's last pick, and later picks keep 96–99% of the one before, all
                        // with 3–4 years.
                        if(CurrentPick() == 1)
                        {
                            if(prevPick != null)
                            {
                                MinSalary = Math.Max(Math.Min(prevPick.Salary * 0.92, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                MaxSalary = Math.Max(Math.Min(prevPick.Salary * 0.97, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                            }
                            MinYears = 3;
                            MaxYears = 4;
                        }
                        else
                        {
                            if(prevPick != null)
                            {
                                MinSalary = Math.Max(Math.Min(prevPick.Salary * 0.96, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                MaxSalary = Math.Max(Math.Min(prevPick.Salary * 0.99, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                            }
                            MinYears = 3;
                            MaxYears = 4;
                        }
                        break;
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        // Rounds 4–7 follow the same percentages but give one-year deals.
                        if(CurrentPick() == 1)
                        {
                            if(prevPick != null)
                            {
                                MinSalary = Math.Max(Math.Min(prevPick.Salary * 0.92, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                MaxSalary = Math.Max(Math.Min(prevPick.Salary * 0.97, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                            }
                            MinYears = 1;
                            MaxYears = 1;
                        }
                        else
                        {
                            if(prevPick != null)
                            {
                                MinSalary = Math.Max(Math.Min(prevPick.Salary * 0.96, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                MaxSalary = Math.Max(Math.Min(prevPick.Salary * 0.99, SessionState.CurrentLeague.GetMaxSalaryDraft()), SessionState.CurrentLeague.GetMinSalaryDraft());
                            }
                            MinYears = 1;
                            MaxYears = 1;
                        }
                        break;
                    default:
                        // A short draft has no band past round 7, so a later round throws and no
                        // salary is set.
                        throw new Exception("Invalid round drafted while player was being drafted");
                }
            }

            #region *** Set League Minimum Salary ***
            if(SessionState.CurrentLeague.GetUseSalaryEngine())
            {
                // The salary is drawn between the band's bounds; with 0 and 0 it stays 0 until the
                // clamp raises it.
                double dblSalary = GameDataUtilities.NextGaussianBetween(MinSalary, MaxSalary);

                // Long drafts then scale by position. For example, 0.45 × max for a K gives 0.2025
                // × max, which the clamp raises if it falls below the draft minimum.
                if(DraftRounds() > 7)
                    dblSalary = dblSalary * GetPositionSalaryScale(TransferPlayer.Position);

                TransferPlayer.Salary = Math.Max(Math.Min(SessionState.CurrentLeague.GetMaxSalaryDraft(), dblSalary), SessionState.CurrentLeague.GetMinSalaryDraft());
                // Contract length is drawn between MinYears and MaxYears.
                TransferPlayer.ContractYears                             = GameDataUtilities.NextGaussianInt(MinYears, MaxYears);
            }
            #endregion

            // Only the first overall pick produces a news article, built from a random template
            // for the player's position.
            if(CurrentRound() == 1 && CurrentPick() == 1)
            {
                NewsTemplate LookupType                                  = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.DraftPick, TransferPlayer.Position);

                if(LookupType != null && LookupType.GetText().Length > 0)
                {
                    string str                                           = LookupType.GetText();

                    NewsMessage nm = new NewsMessage();
                    nm.ArticleHeader    = string.Format("We pick a {0}, {2}!", TransferPlayer.Position, TransferPlayer.FullName, TransferPlayer.TeamAbbreviation);
                    nm.PlayerID         = TransferPlayer.PlayerID;
                    nm.TeamID           = TransferPlayer.TeamID;
                    nm.Type             = Enums.NewsMessageType.DraftPick;
                    nm.ArticleDate      = System.DateTime.Now;

                    // Every placeholder name in Enums.NewsMessagePlaceholder, wrapped on both
                    // sides by a StringTable delimiter, is replaced in turn with
                    // ResolveNewsPlaceholder's value for this player.
                    str                 = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(str, (current, nmp) => current.Replace(StringTable.efe(805511256) + nmp + StringTable.efe(805511256), GameDataUtilities.ResolveNewsPlaceholder(nmp, null, TransferPlayer)));
                    nm.ArticleText      = str.Trim();
                    SessionState.CurrentLeague.GetNewsMessages().Add(nm);
                }
            }

            // The team gains the player only once, even if the player was already listed.
            if(thisTeam.Players.Count(x => x.PlayerID == TransferPlayer.PlayerID) == 0)
                thisTeam.Players.Add(TransferPlayer);

            DraftPlayers().Remove(TransferPlayer);

            // The selection is logged from the current counters, so this must run before they
            // advance. The round limit is read from the league's current draft.
            if(SessionState.CurrentLeague.GetCurrentDraft().DraftRounds() < 40)
                SessionState.CurrentLeague.GetDraftSelections().Add(new DraftSelection(TransferPlayer.PlayerID, thisTeam.TeamID, SessionState.CurrentLeague.GetCurrentSeason(), CurrentRound(), CurrentPick(), TransferPlayer.DraftPlayerValue(thisTeam.TeamID), TransferPlayer.Position));

            // The counters wrap after the last team. For example, with 32 teams, round 3 pick 32
            // is followed by round 4 pick 1.
            SetCurrentPick(CurrentPick() + 1);

            if(CurrentPick() > SessionState.CurrentLeague.GetTeams().Count)
            {
                SetCurrentRound(CurrentRound() + 1);
                SetCurrentPick(1);
            }
        }

        /// <summary>
        /// With shouldPick true this only returns the player the team would take, leaving every
        /// list unchanged. With false it calls MakeDraftPick and returns the drafted player. Null
        /// means no eligible prospect remains.
        /// </summary>
        public Player SelectPlayerForPick(Team currentTeam, bool shouldPick)
        {
            if(SessionState.CurrentLeague.IsUnlocked())
                SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());

            // Clears the static evaluation position so DraftPlayerValue ranks on this team's
            // terms.
            Player.EvaluationPosition        = null;

            // Only unassigned prospects (TeamID 0) are ranked, best value for this team first, so
            // every later rule takes the best match it finds.
            List<Player> playersList = DraftPlayers().Where(x => x.TeamID == 0).OrderByDescending(x => x.DraftPlayerValue(currentTeam.TeamID)).ToList();

            if(currentTeam.DraftRanking.Count > 0)
            {
                int intCounter = 0;

                // Rankings are tried in list order. A non-negative entry is a PlayerID; a negative
                // one names a position as −(value + 1), so −1 means the enum value 0 and −3 means
                // value 2.
                foreach(int ranking in currentTeam.DraftRanking)
                {
                    if(ranking < 0)
                    {
                        // When no position matches, FirstOrDefault gives default(Enums.Position),
                        // so that entry looks for the enum's zero value.
                        Enums.Position ePosition = GameDataUtilities.AllPositions.FirstOrDefault(x => ranking == ((int)x + 1) * -1);
                        Player BestPosition         = playersList.FirstOrDefault(x => x.Position == ePosition);

                        if(BestPosition != null)
                        {
                            if(shouldPick)
                                return BestPosition;

                            // intCounter is the index of the current entry, because it grows only
                            // on misses. Returning right after the removal keeps the foreach from
                            // resuming over the changed list, which would throw.
                            MakeDraftPick(currentTeam, BestPosition);
                            currentTeam.DraftRanking.RemoveAt(intCounter);
                            return BestPosition;
                        }

                        intCounter++;
                        continue;
                    }

                    Player BestPlayer           = playersList.FirstOrDefault(x => x.PlayerID == ranking);

                    if(BestPlayer != null)
                    {
                        if(shouldPick)
                            return BestPlayer;

                        // Player entries are removed by value once used; with shouldPick true they
                        // stay for the real pick.
                        MakeDraftPick(currentTeam, BestPlayer);
                        currentTeam.DraftRanking.Remove(ranking);
                        return BestPlayer;
                    }

                    intCounter++;
                }
            }

            // In drafts over 7 rounds, the last four rounds fill needs. For example, with 12
            // rounds, rounds 9–12 take the best player at any position still below
            // TargetPositionCountPerTeam.
            if(DraftRounds() > 7 && CurrentRound() + 4 > DraftRounds())
            {
                foreach(Player plyr in playersList)
                {
                    Enums.Position position = plyr.Position;

                    if(currentTeam.PositionCount(position) < TargetPositionCountPerTeam(position))
                    {
                        if(shouldPick)
                            return plyr;

                        MakeDraftPick(currentTeam, plyr);
                        return plyr;
                    }
                }
            }

            // A 7-round draft applies the same need rule in rounds 5–7.
            if(DraftRounds() == 7 && CurrentRound() > 4)
            {
                foreach(Player plyr in playersList)
                {
                    Enums.Position position = plyr.Position;

                    if(currentTeam.PositionCount(position) < TargetPositionCountPerTeam(position))
                    {
                        if(shouldPick)
                            return plyr;

                        MakeDraftPick(currentTeam, plyr);
                        return plyr;
                    }
                }
            }

            // Otherwise, or when every need is met, the top-ranked prospect is taken; an empty
            // pool falls through to null.
            foreach(Player plyr in playersList)
            {
                if(shouldPick)
                    return plyr;

                MakeDraftPick(currentTeam, plyr);
                return plyr;
            }

            return null;
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Sort key for the random first-round order; lower seeds pick earlier.
        /// </summary>
        private static int GetRandomSeed(Team TeamToSort)
        {
            return TeamToSort.RandomSeed;
        }

        /// <summary>
        /// Sort key for standings order; BuildDraftOrder sorts descending on it, so higher values
        /// pick earlier.
        /// </summary>
        private static int GetLastYearStandings(Team TeamToSort)
        {
            return TeamToSort.LastYearOverallStandings;
        }

        /// <summary>
        /// Matches a stat line from the season before the current one with any final-round wins or
        /// losses; the other three predicates do the same for earlier playoff rounds.
        /// </summary>
        private static bool PlayedInSuperBowl(PlayerStats b)
        {
            return b.Season == SessionState.CurrentLeague.GetCurrentSeason() - 1 && b.SBWins + b.SBLosses > 0;
        }

        private static bool PlayedInConferenceChampionship(PlayerStats b)
        {
            return b.Season == SessionState.CurrentLeague.GetCurrentSeason() - 1 && b.CCWins + b.CCLosses > 0;
        }

        private static bool PlayedInDivisionChampionship(PlayerStats b)
        {
            return b.Season == SessionState.CurrentLeague.GetCurrentSeason() - 1 && b.DCWins + b.DCLosses > 0;
        }

        private static bool PlayedInWildCard(PlayerStats b)
        {
            return b.Season == SessionState.CurrentLeague.GetCurrentSeason() - 1 && b.WCWins + b.WCLosses > 0;
        }

        /// <summary>
        /// The three group keys return the same standings value; each sorts one loss group in
        /// BuildDraftOrder.
        /// </summary>
        private static int GetFirstGroupStandings(Team TeamToSort)
        {
            return TeamToSort.LastYearOverallStandings;
        }

        private static int GetSecondGroupStandings(Team TeamToSort)
        {
            return TeamToSort.LastYearOverallStandings;
        }

        private static int GetThirdGroupStandings(Team TeamToSort)
        {
            return TeamToSort.LastYearOverallStandings;
        }

        /// <summary>
        /// Matches the slot on the clock by round and pick number; IsPickBeingMade and
        /// IsTeamPickBeingMade apply the same test to the draft's list and the team's list.
        /// </summary>
        private bool IsCurrentPick(DraftPick dp)
        {
            return dp.Round == CurrentRound() && dp.Pick == CurrentPick();
        }

        /// <summary>
        /// Team ID 0 gives a value with no team context, which GetTopPlayers uses for its shared
        /// board.
        /// </summary>
        private static double GetDefaultDraftValue(Player x)
        {
            return x.DraftPlayerValue(0);
        }

        private bool IsPickBeingMade(DraftPick dp)
        {
            return dp.Round == CurrentRound() && dp.Pick == CurrentPick();
        }

        private bool IsTeamPickBeingMade(DraftPick dp)
        {
            return dp.Round == CurrentRound() && dp.Pick == CurrentPick();
        }

        /// <summary>
        /// The last slot of a round is numbered with the team count in both normal and reversed
        /// rounds, so this finds it regardless of serpentine order.
        /// </summary>
        private bool IsLastPickOfPreviousRound(DraftPick dp)
        {
            return dp.Round == CurrentRound() - 1 && dp.Pick == SessionState.CurrentLeague.GetTeams().Count;
        }

        /// <summary>
        /// Finds the slot just before the current one in the same round; MakeDraftPick uses it only
        /// when the current pick is not 1.
        /// </summary>
        private bool IsPreviousPick(DraftPick dp)
        {
            return dp.Round == CurrentRound() && dp.Pick == CurrentPick() - 1;
        }
        #endregion
    }
}
