using System;
using System.Collections.Generic;

using static PFS.Enums;

namespace PFS
{
	/// <summary>
	/// To sort a collection of Team objects by their win pct
	/// </summary>
	public sealed class TeamStandingsComparer : IComparer<Team>
	{
		// The last tiebreak is a coin toss, as in the standings sort: one random key per team for
		// the life of this comparer, so both orders of a pair agree.
		private readonly Dictionary<int, Guid> coinToss = new Dictionary<int, Guid>();

		#region IComparer Members

		/// <summary>
		/// Sorts ascending, so the weaker team comes first; order is win percentage, then
		/// head-to-head wins, division wins, conference wins, points for.
		/// </summary>
		public int Compare(Team x, Team y)
		{
			// The same team always compares equal, before any tie-break runs.
			if (x.TeamID == y.TeamID) return 0;
			// compare win pct
			if (GameDataUtilities.IsApproximately(x.WinPct, y.WinPct))
			{
				// head to head
				if (x.WinsAgainst(y) == y.WinsAgainst(x))
				{
					// record within division
					if (x.WinsAgainstDivision == y.WinsAgainstDivision)
					{
						// record within conference
						if (x.WinsAgainstConference == y.WinsAgainstConference)
						{
							// total points for
							if (x.PointsFor == y.PointsFor)
								return CoinToss(x).CompareTo(CoinToss(y));
							else
								return x.PointsFor.CompareTo(y.PointsFor);
						}
						else return x.WinsAgainstConference.CompareTo(y.WinsAgainstConference);
					}
					else return x.WinsAgainstDivision.CompareTo(y.WinsAgainstDivision);
				}
				else return (x.WinsAgainst(y).CompareTo(y.WinsAgainst(x)));
			}
			else return x.WinPct.CompareTo(y.WinPct);
		}
		#endregion

		private Guid CoinToss(Team team)
		{
			Guid key;
			if (!coinToss.TryGetValue(team.TeamID, out key))
				coinToss[team.TeamID] = key = Guid.NewGuid();
			return key;
		}
	}
}
