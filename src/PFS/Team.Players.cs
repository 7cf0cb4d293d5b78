/*
 * Exposes the team's roster, formations, stats and message lists, and the queries the game runs
 * over the roster. Players, PracticeSquad and InjuredReserve are three separate lists. AllPlayers
 * and ActivePlayers stitch them together into a new list on every read. Career totals are rebuilt
 * on each read by folding the per-season stat collections through League.AccumulateStats. Dropping
 * a player can add a salary penalty to a per-year array. The lookup and filter helpers search only
 * the main Players list unless their names say All.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;
using ProtoBuf;
namespace PFS
{
    public partial class Team
    {
        public List<Player> AllPlayers
        {
            // Built fresh on each read in the order main roster, practice squad, injured reserve,
            // so adding to or removing from the result leaves the team's own lists unchanged.
            get { return Players.Concat(PracticeSquad).Concat(InjuredReserve).ToList(); }
        }
        public List<Player> ActivePlayers
        {
            // Same as AllPlayers but leaves out injured reserve.
            get { return Players.Concat(PracticeSquad).ToList() ; }
        }
        public List<Player> Players
        {
            get { return players; }
            set { players = value; }
        }

        public List<Player> PracticeSquad
        {
            get { return practicesquad; }
            set { practicesquad = value; }
        }

        public List<Player> InjuredReserve
        {
            get { return injuredreserve; }
            set { injuredreserve = value; }
        }

        public List<Formation> OffensiveFormations
        {
            get { return m_OffensiveFormations; }
            set { m_OffensiveFormations = value; }
        }

        public List<Formation> DefensiveFormations
        {
            get { return m_DefensiveFormations; }
            set { m_DefensiveFormations = value; }
        }

        public List<Formation> SpecialTeamsFormations
        {
            get { return m_SpecialTeamsFormations; }
            set { m_SpecialTeamsFormations = value; }
        }


        public PlayerStats SeasonStats
        {
            get { return seasonstats; }
            set { seasonstats = value; }
        }

        public PlayerStats PlayoffStats
        {
            get { return playoffstats; }
            set { playoffstats = value; }
        }

        public PlayerStats CareerStats
        {
            get
            {
                // Starts from new PlayerStats(0) and adds each season in turn, so an empty
                // StatsCollection returns that starting object unchanged.
                PlayerStats mystats = new PlayerStats(0);
                foreach (PlayerStats pt in StatsCollection)
                {
                    League.AccumulateStats(mystats, pt, true);
                }
                return mystats;
            }
        }

        public PlayerStats CareerPlayoffStats
        {
            get
            {
                // Same folding as CareerStats, but over the playoff collection.
                PlayerStats mystats = new PlayerStats(0);
                foreach (PlayerStats pt in PlayoffStatsCollection)
                {
                    League.AccumulateStats(mystats, pt, true);
                }
                return mystats;
            }
        }

        public List<PlayerStats> StatsCollection
        {
            get { return statscollection; }
            set { statscollection = value; }
        }
        public List<PlayerStats> PlayoffStatsCollection
        {
            get { return playoffstatscollection; }
            set { playoffstatscollection = value; }
        }


        public int RandomSeed
        {
            // Reads and writes the cachedOverall field.
            get { return cachedOverall; }
            set { cachedOverall = value; }
        }

        public List<Message> Messages
        {
            get { return messages; }
            set { messages = value; }
        }
        public List<Message> OutboundMessages
        {
            get { return outboundmessages; }
            set { outboundmessages = value; }
        }

        public double[] CutSalaries
        {
            get
            {
                // Created lazily with seven slots when missing or empty, so callers can index it
                // without a null check.
                if (_CutSalaries == null || _CutSalaries.Length == 0)
                {
                    _CutSalaries = new double[7];
                }
                return _CutSalaries;
            }
            set { _CutSalaries = value; }
        }

        /// <summary>
        /// Charges part of a dropped player's salary against each remaining contract year, indexed
        /// from slot 0 for the current year.
        /// </summary>
        public void UpdateCutSalaries(Player p)
        {
            // No charge is made when the league penalty is zero.
            if (SessionState.CurrentLeague.GetPenaltyForDroppingPlayer() == 0)
                return;
            // No charge is made for players with zero Experience.
            if (p.Experience == 0)
                return;
            for (int i = 0; i < p.ContractYears; i++)
            {
                double tempsal = CutSalaries[i];
                // The penalty is a percentage. For example, Salary 2.0 with penalty 50 adds 1.0 to
                // each of slots 0 to ContractYears-1.
                tempsal += (p.Salary * SessionState.CurrentLeague.GetPenaltyForDroppingPlayer()) / 100d;
                CutSalaries[i] = tempsal;
            }
        }

		//returns a player from roster based on ID.  Do not use this to get a random player though
		public Player GetPlayerByID(int id)
		{
			// An id of 0 returns null without searching. An id that matches no one also returns
			// null through FirstOrDefault. The practice squad and injured reserve are not
			// searched.
			if (id != 0)
				return Players.FirstOrDefault(p => p.PlayerID == id);
			else
				return null;
		}

		/// <summary>
		/// The descending-sort suffix is passed to GetPlayersSortedList along with the stat name, and the
		/// search covers the practice squad and injured reserve too. First() throws if the team has
		/// no players at all.
		/// </summary>
		public Player GetLeader(string SortBy)
		{
            List<Player> sortedlist = GetPlayersSortedList(SortBy + StringTable.GetAsEnglish(805540132), AllPlayers);

			return sortedlist.First();
		}


        public List<Player> GetPlayersByPositionOrdered(Enums.Position pos)
        {
            // Assigns the static Player.EvaluationPosition before the query runs and leaves it
            // assigned after the call returns.
            Player.EvaluationPosition = pos;
            var list = Players.Where(p => p.Position == pos).OrderByDescending(p => p.PlayerValue).ToList();

            return list;
        }

        public List<Player> GetAllPlayersByPosition(Enums.Position pos)
        {
            // Unlike GetPlayersByPosition, this also searches the practice squad and injured
            // reserve.
            var list = (from p in AllPlayers
                        where (p.Position == pos)
                        select p).ToList();
            return list;
        }

        public List<Player> GetPlayersByPosition(Enums.Position pos)
        {
            // Keeps the players in roster order, with no sorting.
            var list = (from p in Players
						where (p.Position == pos)
						select p).ToList();
			return list;
		}

        public List<Player> GetPlayersByPositionList(List<Enums.Position> list)
        {
            // Sorted by PlayerValue, unlike the Ordered overloads, which sort by GamePlayerValue.
            var playerresults = Players.Where(p => list.Contains(p.Position)).OrderByDescending(p => p.PlayerValue).ToList();
            return playerresults;
        }

        public List<Player> GetPlayersByPositionListOrdered(List<Enums.Position> list)
        {

            // Players with equal GamePlayerValue keep their roster order, because
            // OrderByDescending is a stable sort.
            var playerresults = Players.Where(p => list.Contains(p.Position)).OrderByDescending(p => p.GamePlayerValue).ToList();
            return playerresults;
		}

        public List<Player> GetPlayersByPositionListOrdered(Enums.Position[] list)
        {

            // Same query as the List overload. An array argument picks this overload.
            var playerresults = Players.Where(p => list.Contains(p.Position)).OrderByDescending(p => p.GamePlayerValue).ToList();
            return playerresults;
        }

		/// <summary>
		/// Unsorted, so matches keep roster order. An Enums.Position[] or loose positions bind
		/// here, and a List binds to the sorted overload above. Called with no positions, it
		/// returns an empty list.
		/// </summary>
		public List<Player> GetPlayersByPositionList(params Enums.Position[] list)
		{

			var playerresults = (from p in Players
							   where (list.Contains(p.Position))
							   select p).ToList();
			return playerresults;
		}

        public PlayerList<Player> RostersToSortedList()
        {
            PlayerList<Player> retplayers = new PlayerList<Player>();
            // Sorts by the numeric order of the Position enum, then by name. Players with the same
            // position and name keep their roster order.
            foreach (Player p in Players.OrderBy(p => p.Position).ThenBy(p => p.PlayerName).ToList())
            {
                retplayers.Add(p);
            }
            return retplayers;
        }
        public PlayerList<Player> RostersToSortedList(List<Player> listtosort)
        {
            PlayerList<Player> retplayers = new PlayerList<Player>();
            // Sorts the given list the same way as the overload above, without changing the input
            // list.
            foreach (Player p in listtosort.OrderBy(p => p.Position).ThenBy(p => p.PlayerName).ToList())
            {
                retplayers.Add(p);
            }
            return retplayers;
        }
    }
}
