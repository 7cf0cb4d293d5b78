/*
 * Holds one team's contract offer to a player and scores it against rival offers. BidValue reads
 * live league state through SessionState.CurrentLeague, so the same bid can score differently as
 * the free-agent pool, payrolls and rosters change. Once Processed is set, ToString gathers every
 * team's ContractBids, recomputes BidValue for those on the same player and marks the top one as
 * winning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PFS
{
    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public class ContractBid
    {
        [ProtoBuf.ProtoMember(1)]
        private int m_TeamID;

        [ProtoBuf.ProtoMember(2)]
        private int m_PlayerID;

        [ProtoBuf.ProtoMember(3)]
        private int m_Years;

        [ProtoBuf.ProtoMember(4)]
        private double m_Offer;

        [ProtoBuf.ProtoMember(5)]
        private bool m_Processed;

        public ContractBid()
        {
        }
        public ContractBid(int teamid, int playerid, int years, double offer)
        {
            TeamID = teamid;
            PlayerID = playerid;
            Years = years;
            Offer = offer;
        }

        /// <summary>
        /// Score for ranking offers on one player: the offer over the player's estimated salary,
        /// scaled by contract length, roster need and personality. Example with personalities off:
        /// Offer 2.0, estimate 2.0, Years 2, age 30, the team below target count at the position
        /// and no better player there gives 1.0 × 1.05² × 1.05 × 1.05 ≈ 1.2155.
        /// </summary>
        public double BidValue
        {
            get
            {
                Team t = SessionState.CurrentLeague.GetTeamById(TeamID);
                Player p = SessionState.CurrentLeague.GetFreeAgents().FirstOrDefault(a => a.PlayerID == PlayerID);
                // Only players still in the free-agent pool can be bid on; anyone else scores 0.
                if (p == null)
                    return 0;

                if (Offer < SessionState.CurrentLeague.GetMinSalaryForPlayer(p) || Offer > SessionState.CurrentLeague.GetSalaryCap())
                    return 0;

                // An offer exactly at the minimum salary skips the room check, so it stays valid
                // even when the team's SalaryRemaining is below it.
                if (Offer > SessionState.CurrentLeague.GetMinSalaryForPlayer(p) && t.SalaryRemaining < Offer)
                    return 0;

                double estimate = Player.GetNegotiatedSalary(p, true);

                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    // Thresholds stack: Money under 20 applies both cuts (×0.9025), over 80 both
                    // raises (×1.1025), and 40 to 60 leaves the estimate alone.
                    if (p.Personality.Money < 40) estimate *= 0.95;
                    if (p.Personality.Money < 20) estimate *= 0.95;
                    if (p.Personality.Money > 60) estimate *= 1.05;
                    if (p.Personality.Money > 80) estimate *= 1.05;
                }

                double percent = Offer / estimate;

                double YearChange = 1;
                if (p.Age > 28)
                    YearChange = 1.05;
                // Security replaces the age factor rather than combining with it; a player over 28
                // with Security 70 uses 1.10, not 1.155.
                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    if (p.Personality.Security > 60)
                        YearChange = 1.10;
                    if (p.Personality.Security < 40)
                        YearChange = 0.95;
                }

                // The factor compounds per year: Years 3 at 1.05 gives ×1.157625, and Years 0
                // leaves percent unchanged.
                for (int i = 0; i < Years; i++)
                    percent *= YearChange;

                double playingtimechange = 1.05;
                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    if (p.Personality.PlayingTime > 60)
                        playingtimechange = 1.10;
                    if (p.Personality.PlayingTime > 80)
                        playingtimechange = 1.15;
                }

                // playingtimechange can apply twice, once here for a position short of its target
                // count and once below for outranking the team's best player there.
                if (t.PositionCount(p.Position) < Draft.TargetPositionCountPerTeam(p.Position))
                    percent *= playingtimechange;

                if (t.PositionCount(p.Position) >= Draft.MaxPositionCountPerTeam(p.Position))
                    percent *= 0.75;

                // Sorting by rating first makes FirstOrDefault find the highest-rated teammate at
                // the same position; an empty position counts as an upgrade.
                Player current = t.Players.OrderByDescending(a => a.PlayerRating).FirstOrDefault(a => a.Position == p.Position);
                if (current == null || current.PlayerRating < p.PlayerRating)
                    percent *= playingtimechange;
                else
                    percent *= 0.95;

                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    if (p.Personality.Winning > 60 && t.LastYearStandings < 3)
                        percent *= 1.05;
                    if (p.Personality.Winning > 80 && t.LastYearStandings < 3)
                        percent *= 1.05;
                }

                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    if (p.Personality.Loyalty > 60 && p.LastTeamID == t.TeamID)
                        percent *= 1.05;
                    if (p.Personality.Loyalty > 80 && p.LastTeamID == t.TeamID)
                        percent *= 1.05;
                }

                // The 0.1 floor keeps every bid that passed the checks above the 0 given to
                // rejected offers, so a valid offer cannot rank below a rejected one.
                percent = Math.Max(percent, 0.1);
                return percent;
            }
        }
        public int TeamID
        {
            get { return m_TeamID; }
            set { m_TeamID = value; }
        }
        public Team Team
        {
            get
            {
                if (TeamID <= 0)
                    return null;
                return SessionState.CurrentLeague.GetTeamById(TeamID);
            }
        }
        public int PlayerID
        {
            get { return m_PlayerID; }
            set { m_PlayerID = value; }
        }
        public int Years
        {
            get { return m_Years; }
            set { m_Years = value; }
        }
        public double Offer
        {
            get { return m_Offer; }
            set { m_Offer = value; }
        }
        public bool Processed
        {
            get { return m_Processed; }
            set { m_Processed = value; }
        }
        public override string ToString()
        {
            // PlayerID 0, a player not found and any exception during lookup or formatting all
            // produce "No Bid".
            try
            {
                if (PlayerID == 0)
                    return "No Bid";
                Player p = SessionState.CurrentLeague.FindPlayer(PlayerID);
                if (p == null)
                    return "No Bid";

                string winning = string.Empty;
                if (Processed)
                {
                    List<ContractBid> bids = new List<ContractBid>();
                    foreach (Team t in SessionState.CurrentLeague.GetTeams())
                        bids.AddRange(t.ContractBids);

                    // Ties keep the first bid in team order because OrderByDescending is a stable
                    // sort; this bid is marked only if its own team holds that top bid.
                    ContractBid max = bids.Where(a => a.PlayerID == PlayerID).OrderByDescending(a => a.BidValue).FirstOrDefault();
                    winning = max != null && max.TeamID == TeamID ? " (Winning)" : string.Empty;
                }

                string formatted = string.Format("{0} - {1} year(s) - {2}{3}", p.FullNameWithPosition, Years, GameDataUtilities.FormatNumber(Offer), winning);

                return formatted;
            }
            catch
            {
                return "No Bid";
            }
        }
    }
}
