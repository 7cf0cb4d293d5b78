using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PFS
{
    /// <summary>
    /// A single movement step on the field with a target point. Order sequences the steps, and
    /// Delay with CurrentDelay count the wait before the step runs. The ProtoMember numbers are the
    /// serialized field tags and must not be renumbered.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public class Action
    {
        [ProtoBuf.ProtoMember(1)]
        private float m_X;

        [ProtoBuf.ProtoMember(2)]
        private float m_Y;

        [ProtoBuf.ProtoMember(3)]
        private bool m_Complete;

        [ProtoBuf.ProtoMember(4)]
        private int m_Order;

        [ProtoBuf.ProtoMember(5)]
        private int m_Delay;

        [ProtoBuf.ProtoMember(6)]
        private int m_CurrentDelay;

        [ProtoBuf.ProtoMember(7)]
        private string m_Type;
        /// <summary>
        /// This parameterless constructor is the one protobuf-net and the serializer use. Type and
        /// Order are left at their defaults until they are assigned.
        /// </summary>
        public Action()
        {
            Complete = false;
            CurrentDelay = 0;
            Delay = 0;
        }
        public Action(bool complete, string type, int order, int delay, float x, float y)
        {
            Complete = complete;
            CurrentDelay = 0;
            Delay = delay;
            Type = type;
            Order = order;
            X = x;
            Y = y;
        }

        public float X
        {
            get { return m_X; }
            set { m_X = value; }
        }
        public float Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }
        public bool Complete
        {
            get { return m_Complete; }
            set { m_Complete = value; }
        }
        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }
        public int Delay
        {
            get { return m_Delay; }
            set { m_Delay = value; }
        }
        public int CurrentDelay
        {
            get { return m_CurrentDelay; }
            set { m_CurrentDelay = value; }
        }
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
    }

    /// <summary>
    /// A named conference holding its divisions. The list is initialised inline so that a
    /// deserialized conference never has a null list.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public sealed class Conference
    {
        [ProtoBuf.ProtoMember(1)]
        private string m_Name;

        [ProtoBuf.ProtoMember(2)]
        private List<Division> m_Divisions = new List<Division>();

        public Conference()
        {
        }
        public Conference(string n)
        {
            SetName(n);
            SetDivisions(new List<Division>());
        }

        public string GetName()
        {
            return m_Name;
        }

        public void SetName(string name)
        {
            m_Name = name;
        }

        public List<Division> GetDivisions()
        {
            return m_Divisions;
        }

        public void SetDivisions(List<Division> divisions)
        {
            m_Divisions = divisions;
        }
    }

    /// <summary>
    /// One team's contract offer to one player, covering the salary per the offer and the number of
    /// years. Processed marks bids whose winner can be shown.
    /// </summary>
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
        /// Scores how attractive this bid is to the free agent as a multiplier on the
        /// offer-to-estimate ratio, so a higher value means a stronger bid. Zero marks a bid that
        /// cannot count: the player is no longer a free agent, the offer is outside the
        /// minimum-salary-to-cap range, or the team cannot afford it. Any bid that passes those
        /// checks scores at least 0.1.
        /// </summary>
        public double BidValue
        {
            get
            {
                // t is used without a null check further down, so TeamID must belong to a team in
                // the current league whenever the player is still a free agent.
                Team t = SessionState.CurrentLeague.GetTeamById(TeamID);
                Player p = SessionState.CurrentLeague.GetFreeAgents().FirstOrDefault(a => a.PlayerID == PlayerID);
                if (p == null)
                    return 0;

                // Returning zero here keeps out-of-range offers below every valid bid, because
                // valid bids are floored at 0.1.
                if (Offer < SessionState.CurrentLeague.GetMinSalaryForPlayer(p) || Offer > SessionState.CurrentLeague.GetSalaryCap())
                    return 0;

                // An offer at exactly the player's minimum salary skips the cap-room check, so a
                // team with too little SalaryRemaining can still make a minimum offer.
                if (Offer > SessionState.CurrentLeague.GetMinSalaryForPlayer(p) && t.SalaryRemaining < Offer)
                    return 0;

                double estimate = Player.GetNegotiatedSalary(p, true);

                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    if (p.Personality.Money < 40) estimate *= 0.95;
                    if (p.Personality.Money < 20) estimate *= 0.95;
                    if (p.Personality.Money > 60) estimate *= 1.05;
                    if (p.Personality.Money > 80) estimate *= 1.05;
                }

                // percent is the offer as a fraction of the player's estimated asking salary, so
                // 1.0 means the offer exactly matches the estimate. In a multi-team league with
                // Money at 85 the estimate is scaled by 1.05 twice, so a 1,000,000 estimate
                // becomes 1,102,500 and the same offer scores lower.
                double percent = Offer / estimate;

                double YearChange = 1;
                // Players older than 28 favour longer contracts by default. In a multi-team league
                // the Security checks below override this value entirely rather than stacking on
                // it.
                if (p.Age > 28)
                    YearChange = 1.05;
                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    if (p.Personality.Security > 60)
                        YearChange = 1.10;
                    // The Security checks are exclusive ranges, so at most one of them replaces
                    // the age-based value. Security between 40 and 60 keeps the age-based value.
                    if (p.Personality.Security < 40)
                        YearChange = 0.95;
                }

                // YearChange compounds once per contract year rather than applying once. For
                // example, 3 years at 1.10 multiplies percent by 1.331, while 3 years at 0.95
                // multiplies it by about 0.857. A zero or negative Years leaves percent unchanged.
                for (int i = 0; i < Years; i++)
                    percent *= YearChange;

                double playingtimechange = 1.05;
                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    if (p.Personality.PlayingTime > 60)
                        playingtimechange = 1.10;
                    // This check comes after the check for above 60 so that a PlayingTime above 80
                    // ends at 1.15 rather than 1.10.
                    if (p.Personality.PlayingTime > 80)
                        playingtimechange = 1.15;
                }

                // The target-count bonus and the max-count penalty are independent. If the target
                // count is below the max count, a position cannot both be under target and at max.
                if (t.PositionCount(p.Position) < Draft.TargetPositionCountPerTeam(p.Position))
                    percent *= playingtimechange;

                if (t.PositionCount(p.Position) >= Draft.MaxPositionCountPerTeam(p.Position))
                    percent *= 0.75;

                // Players are ordered by rating first, so this picks the team's best player at the
                // free agent's position. If the team has nobody at that position, that counts as
                // an open starting job.
                Player current = t.Players.OrderByDescending(a => a.PlayerRating).FirstOrDefault(a => a.Position == p.Position);
                // The playing-time multiplier can apply twice, once for being under the position
                // target and once for beating the current starter. For example, 1.05 × 1.05 gives
                // about 1.1025.
                if (current == null || current.PlayerRating < p.PlayerRating)
                    percent *= playingtimechange;
                else
                    percent *= 0.95;

                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    // LastYearStandings below 3 is what counts as a successful team here. The two
                    // Winning thresholds stack, so Winning above 80 gives 1.05 × 1.05.
                    if (p.Personality.Winning > 60 && t.LastYearStandings < 3)
                        percent *= 1.05;
                    if (p.Personality.Winning > 80 && t.LastYearStandings < 3)
                        percent *= 1.05;
                }

                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    // The loyalty bonus applies only when the bidding team is the player's last
                    // team. The two thresholds stack in the same way as the Winning bonus.
                    if (p.Personality.Loyalty > 60 && p.LastTeamID == t.TeamID)
                        percent *= 1.05;
                    if (p.Personality.Loyalty > 80 && p.LastTeamID == t.TeamID)
                        percent *= 1.05;
                }

                // The floor keeps every affordable, in-range bid above the zero used for rejected
                // bids, however many penalties apply.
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
                // A TeamID of zero or below means the bid has no team.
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
        /// <summary>
        /// Any failure while building the text, such as a missing team, falls back to "No Bid"
        /// rather than throwing into the UI.
        /// </summary>
        public override string ToString()
        {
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

                    // BidValue is recomputed for every bid while sorting, and each computation
                    // reads league state. The winner is the highest-scoring bid for this player
                    // across all teams, and on a tie it is the first bid found in team order.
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

    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public sealed class Cover2 : Formation
    {
        public Cover2()
        {
        }
        public Cover2(bool init)
        {
            if (init)
                Init();
        }

        /// <summary>
        /// Returns the positions allowed in a formation slot, numbered 1 to 11, in the order they
        /// are listed. Any other slot number gives an empty list.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int slot)
        {
            List<Enums.Position> v = new List<Enums.Position>();
            switch (slot)
            {
                case 1:
                case 2:
                    v.Add(Enums.Position.DE);
                    v.Add(Enums.Position.DT);
                    break;
                case 3:
                case 4:
                    v.Add(Enums.Position.DE);
                    v.Add(Enums.Position.DT);
                    break;
                case 5:
                case 6:
                case 7:
                    v.Add(Enums.Position.LB);
                    v.Add(Enums.Position.SS);
                    v.Add(Enums.Position.DE);
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.CB);
                    v.Add(Enums.Position.SS);
                    break;
            }
            return v;
        }

        /// <summary>
        /// Fills every slot's three depth rows with the same label and primary position. This
        /// relies on DepthChart(true) creating three PlayerSlots per slot.
        /// </summary>
        private void Init()
        {
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.Cover2;
            Type = "Defense";

            int i = 0;
            for (i = 0; i <= 2; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "DE1";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.DE;

                DepthChart.Slot_2[i].SlotLabel = "DE2";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.DE;

                // These slot labels do not match the DT primary position. The label is display
                // text only, and PrimaryPosition is what carries the position.
                DepthChart.Slot_3[i].SlotLabel = "RDE";
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.DT;

                DepthChart.Slot_4[i].SlotLabel = "LDE";
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.DT;

                DepthChart.Slot_5[i].SlotLabel = "WOLB";
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_6[i].SlotLabel = "SOLB";
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_7[i].SlotLabel = "MLB";
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_8[i].SlotLabel = "CB";
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_9[i].SlotLabel = "CB";
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_10[i].SlotLabel = "FS";
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.FS;

                DepthChart.Slot_11[i].SlotLabel = "FS";
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.FS;
            }
        }
    }

    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public sealed class Defense34 : Formation
    {
        public Defense34()
        {
        }
        public Defense34(bool init)
        {
            if (init)
                Init();
        }

        public override List<Enums.Position> GetPositionList(int slot)
        {
            List<Enums.Position> v = new List<Enums.Position>();
            switch (slot)
            {
                case 1:
                case 2:
                case 3:
                    v.Add(Enums.Position.DT);
                    v.Add(Enums.Position.DE);
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                    v.Add(Enums.Position.LB);
                    v.Add(Enums.Position.SS);
                    v.Add(Enums.Position.DE);
                    break;
                case 8:
                case 9:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.CB);
                    break;
                case 10:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.SS);
                    break;
                case 11:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.SS);
                    v.Add(Enums.Position.LB);
                    break;
            }
            return v;
        }

        private void Init()
        {
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.D34;
            Type = "Defense";

            int i = 0;
            for (i = 0; i <= 2; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "RDE";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.DE;

                DepthChart.Slot_2[i].SlotLabel = "DT";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.DT;

                DepthChart.Slot_3[i].SlotLabel = "LDE";
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.DE;

                DepthChart.Slot_4[i].SlotLabel = "LB";
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_5[i].SlotLabel = "LB";
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_6[i].SlotLabel = "LB";
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_7[i].SlotLabel = "LB";
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_8[i].SlotLabel = "CB";
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_9[i].SlotLabel = "CB";
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_10[i].SlotLabel = "FS";
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.FS;

                DepthChart.Slot_11[i].SlotLabel = "SS";
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.SS;
            }
        }
    }

    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public sealed class Defense43 : Formation
    {
        public Defense43()
        {
        }
        public Defense43(bool init)
        {
            if (init)
                Init();
        }

        public override List<Enums.Position> GetPositionList(int slot)
        {
            List<Enums.Position> v = new List<Enums.Position>();
            switch (slot)
            {
                case 1:
                case 2:
                    v.Add(Enums.Position.DE);
                    v.Add(Enums.Position.DT);
                    break;
                case 3:
                case 4:
                    v.Add(Enums.Position.DE);
                    v.Add(Enums.Position.DT);
                    break;
                case 5:
                case 6:
                case 7:
                    v.Add(Enums.Position.LB);
                    v.Add(Enums.Position.SS);
                    v.Add(Enums.Position.DE);
                    break;
                case 8:
                case 9:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.CB);
                    break;
                case 10:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.SS);
                    break;
                case 11:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.SS);
                    v.Add(Enums.Position.LB);
                    break;
            }
            return v;
        }

        private void Init()
        {
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.D43;
            Type = "Defense";

            int i = 0;
            for (i = 0; i <= 2; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "DE1";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.DE;

                DepthChart.Slot_2[i].SlotLabel = "DE2";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.DE;

                DepthChart.Slot_3[i].SlotLabel = "RDE";
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.DT;

                DepthChart.Slot_4[i].SlotLabel = "LDE";
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.DT;

                DepthChart.Slot_5[i].SlotLabel = "WOLB";
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_6[i].SlotLabel = "SOLB";
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_7[i].SlotLabel = "MLB";
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_8[i].SlotLabel = "CB";
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_9[i].SlotLabel = "CB";
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_10[i].SlotLabel = "FS";
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.FS;

                DepthChart.Slot_11[i].SlotLabel = "SS";
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.SS;
            }
        }
    }

    /// <summary>
    /// Eleven on-field slots, each with three depth rows, where index 0 is the starter. A PlayerID
    /// of 0 means the row is empty. Most members index all rows directly, so a chart built with the
    /// parameterless constructor and not filled in will throw.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public class DepthChart
    {
        [ProtoBuf.ProtoMember(1)]
        private PlayerSlot[] slot_1;

        [ProtoBuf.ProtoMember(2)]
        private PlayerSlot[] slot_2;

        [ProtoBuf.ProtoMember(3)]
        private PlayerSlot[] slot_3;

        [ProtoBuf.ProtoMember(4)]
        private PlayerSlot[] slot_4;

        [ProtoBuf.ProtoMember(5)]
        private PlayerSlot[] slot_5;

        [ProtoBuf.ProtoMember(6)]
        private PlayerSlot[] slot_6;

        [ProtoBuf.ProtoMember(7)]
        private PlayerSlot[] slot_7;

        [ProtoBuf.ProtoMember(8)]
        private PlayerSlot[] slot_8;

        [ProtoBuf.ProtoMember(9)]
        private PlayerSlot[] slot_9;

        [ProtoBuf.ProtoMember(10)]
        private PlayerSlot[] slot_10;

        [ProtoBuf.ProtoMember(11)]
        private PlayerSlot[] slot_11;

        [ProtoBuf.ProtoMember(12)]
        private bool m_IsSet;

        public DepthChart()
        {
        }

        public DepthChart(bool init)
        {
            if (init)
                Init();
        }

        private void Init()
        {
            Slot_1 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_2 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_3 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_4 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_5 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_6 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_7 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_8 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_9 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_10 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_11 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            IsSet = false;
        }

        /// <summary>
        /// Maps a slot number from 1 to 11 onto its array. Any other number returns null.
        /// </summary>
        public PlayerSlot[] GetSlot(int Slot)
        {
            switch (Slot)
            {
                case 1:
                    return Slot_1;
                case 2:
                    return Slot_2;
                case 3:
                    return Slot_3;
                case 4:
                    return Slot_4;
                case 5:
                    return Slot_5;
                case 6:
                    return Slot_6;
                case 7:
                    return Slot_7;
                case 8:
                    return Slot_8;
                case 9:
                    return Slot_9;
                case 10:
                    return Slot_10;
                case 11:
                    return Slot_11;
            }
            return null;
        }

        public bool IsSet
        {
            get { return m_IsSet; }
            set { m_IsSet = value; }
        }
        /// <summary>
        /// The chart counts as valid when every slot has a starter. Backup rows are not checked.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (Slot_1[0].PlayerID == 0)
                    return false;
                if (Slot_2[0].PlayerID == 0)
                    return false;
                if (Slot_3[0].PlayerID == 0)
                    return false;
                if (Slot_4[0].PlayerID == 0)
                    return false;
                if (Slot_5[0].PlayerID == 0)
                    return false;
                if (Slot_6[0].PlayerID == 0)
                    return false;
                if (Slot_7[0].PlayerID == 0)
                    return false;
                if (Slot_8[0].PlayerID == 0)
                    return false;
                if (Slot_9[0].PlayerID == 0)
                    return false;
                if (Slot_10[0].PlayerID == 0)
                    return false;
                if (Slot_11[0].PlayerID == 0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Checks every slot, from depth row line back to row 0. For example, line 1 searches the
        /// starters and the first backups. line must be between 0 and 2, or the arrays are indexed
        /// out of range.
        /// </summary>
        public bool ListedOnDepthChart(int PlayerID, int line)
        {
            line++;
            for (int i = line - 1; i >= 0; i--)
            {
                if (Slot_1[i].PlayerID == PlayerID)
                    return true;
                if (Slot_2[i].PlayerID == PlayerID)
                    return true;
                if (Slot_3[i].PlayerID == PlayerID)
                    return true;
                if (Slot_4[i].PlayerID == PlayerID)
                    return true;
                if (Slot_5[i].PlayerID == PlayerID)
                    return true;
                if (Slot_6[i].PlayerID == PlayerID)
                    return true;
                if (Slot_7[i].PlayerID == PlayerID)
                    return true;
                if (Slot_8[i].PlayerID == PlayerID)
                    return true;
                if (Slot_9[i].PlayerID == PlayerID)
                    return true;
                if (Slot_10[i].PlayerID == PlayerID)
                    return true;
                if (Slot_11[i].PlayerID == PlayerID)
                    return true;
            }
            return false;
        }

        public void ResetInvalidSlots(Team t)
        {
            ResetInvalidSlot(Slot_1, t);
            ResetInvalidSlot(Slot_2, t);
            ResetInvalidSlot(Slot_3, t);
            ResetInvalidSlot(Slot_4, t);
            ResetInvalidSlot(Slot_5, t);
            ResetInvalidSlot(Slot_6, t);
            ResetInvalidSlot(Slot_7, t);
            ResetInvalidSlot(Slot_8, t);
            ResetInvalidSlot(Slot_9, t);
            ResetInvalidSlot(Slot_10, t);
            ResetInvalidSlot(Slot_11, t);
        }

        /// <summary>
        /// Clears rows whose player is no longer on team t. A slot that is completely empty, or one
        /// that loses its starter, marks the chart as not set so it can be filled again. Backups
        /// are not moved up into an emptied starter row.
        /// </summary>
        public void ResetInvalidSlot(PlayerSlot[] slot, Team t)
        {
            if (slot[0].PlayerID == 0 && slot[1].PlayerID == 0 && slot[2].PlayerID == 0)
            {
                IsSet = false;
                return;
            }
            for (int i = 0; i <= 2; i++)
            {
                if (slot[i].PlayerID != 0 && t.GetPlayerByID(slot[i].PlayerID) == null)
                {
                    slot[i].PlayerID = 0;
                    if (i == 0)
                        IsSet = false;
                }
            }
        }

        /// <summary>
        /// Empties every row but keeps the slot labels and primary positions.
        /// </summary>
        public void Reset()
        {
            Slot_1[0].PlayerID = 0;
            Slot_1[1].PlayerID = 0;
            Slot_1[2].PlayerID = 0;

            Slot_2[0].PlayerID = 0;
            Slot_2[1].PlayerID = 0;
            Slot_2[2].PlayerID = 0;

            Slot_3[0].PlayerID = 0;
            Slot_3[1].PlayerID = 0;
            Slot_3[2].PlayerID = 0;

            Slot_4[0].PlayerID = 0;
            Slot_4[1].PlayerID = 0;
            Slot_4[2].PlayerID = 0;

            Slot_5[0].PlayerID = 0;
            Slot_5[1].PlayerID = 0;
            Slot_5[2].PlayerID = 0;

            Slot_6[0].PlayerID = 0;
            Slot_6[1].PlayerID = 0;
            Slot_6[2].PlayerID = 0;

            Slot_7[0].PlayerID = 0;
            Slot_7[1].PlayerID = 0;
            Slot_7[2].PlayerID = 0;

            Slot_8[0].PlayerID = 0;
            Slot_8[1].PlayerID = 0;
            Slot_8[2].PlayerID = 0;

            Slot_9[0].PlayerID = 0;
            Slot_9[1].PlayerID = 0;
            Slot_9[2].PlayerID = 0;

            Slot_10[0].PlayerID = 0;
            Slot_10[1].PlayerID = 0;
            Slot_10[2].PlayerID = 0;

            Slot_11[0].PlayerID = 0;
            Slot_11[1].PlayerID = 0;
            Slot_11[2].PlayerID = 0;

            IsSet = false;
        }

        public PlayerSlot[] Slot_1
        {
            get { return slot_1; }
            set { slot_1 = value; }
        }
        public PlayerSlot[] Slot_2
        {
            get { return slot_2; }
            set { slot_2 = value; }
        }
        public PlayerSlot[] Slot_3
        {
            get { return slot_3; }
            set { slot_3 = value; }
        }
        public PlayerSlot[] Slot_4
        {
            get { return slot_4; }
            set { slot_4 = value; }
        }
        public PlayerSlot[] Slot_5
        {
            get { return slot_5; }
            set { slot_5 = value; }
        }
        public PlayerSlot[] Slot_6
        {
            get { return slot_6; }
            set { slot_6 = value; }
        }
        public PlayerSlot[] Slot_7
        {
            get { return slot_7; }
            set { slot_7 = value; }
        }
        public PlayerSlot[] Slot_8
        {
            get { return slot_8; }
            set { slot_8 = value; }
        }
        public PlayerSlot[] Slot_9
        {
            get { return slot_9; }
            set { slot_9 = value; }
        }
        public PlayerSlot[] Slot_10
        {
            get { return slot_10; }
            set { slot_10 = value; }
        }
        public PlayerSlot[] Slot_11
        {
            get { return slot_11; }
            set { slot_11 = value; }
        }
    }
}
