using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    #region Schedule
    public sealed partial class Schedule
    {
        /// <summary>
        /// This returns the week as stored on the game and applies no check on its range.
        /// </summary>
        private static int GetGameWeek(Game a)
        {
            return a.WeekNumber;
        }

        private static int GetGameWeekCopy(Game a)
        {
            return a.WeekNumber;
        }

        private sealed class SlotPlacementD
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }
            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

        }

        private sealed class SameDivisionMatchup
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

        }

        private sealed class StandingsMatchup
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

        }

        private sealed class ConferenceMatchup
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

        }

        private sealed class CrossDivisionMatchup
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

        }

        private sealed class InterDivisionMatchup
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

        }

        private sealed class RotationMatchup
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

        }

        private sealed class MatchupSlot
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                // This is true only when neither team appears as home or away in game a, meaning
                // the game does not clash with this pair. The same rule applies in every matching
                // ExcludesBothTeams below.
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class AwayTeamFilter
        {
            public int TeamId;

            public bool IsAwayTeam(Game a)
            {
                return a.AwayTeamID == this.TeamId;
            }
        }

        private sealed class PairingState
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class TeamListFilter
        {
            public bool InFirstTeamList(Player a)
            {
                return this.FirstTeamIds.Contains(a.TeamID);
            }

            public bool InSecondTeamList(Player a)
            {
                return this.SecondTeamIds.Contains(a.TeamID);
            }

            public List<int> FirstTeamIds;
            public List<int> SecondTeamIds;
        }

        private sealed class PlayerPositionFilter
        {
            public bool MatchesPosition(Player a)
            {
                // TeamID > 0 leaves out players without a team, and players whose PerformanceValue
                // is zero or below are also left out.
                return a.TeamID > 0 && a.Position == this.Position && a.SeasonStats.PerformanceValue > 0;
            }

            public Schedule.TeamListFilter TeamFilter;
            public Enums.Position Position;
        }

        private sealed class PairingWeekState
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class ScheduleContext
        {
            public int Week;
            public Schedule Schedule2;
        }

        private sealed class NewsFormatStateB
        {
            public string ResolvePlaceholder(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                // Each placeholder is written as the enum name in angle brackets. For a member
                // named X, every "<X>" in the text is replaced, and text with no such token comes
                // back unchanged.
                return text.Replace("<" + placeholder.ToString() + ">", GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, NameMap.GetFirst()));
            }

            public Pair<Player, string> NameMap;
        }

        private sealed class NewsFormatStateA
        {
            public string ResolvePlayerPlaceholder(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                // The replacement rule is the same as in NewsFormatStateB. The only difference is
                // that the name source is taken from PlayerNameMapSource.
                return text.Replace("<" + placeholder.ToString() + ">", GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, this.PlayerNameMapSource.GetSecond()));
            }

            public Pair<Pair<Player, string>, Player> PlayerNameMapSource;
        }

        private sealed class WeekTeamExclusionFilter
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class UnsimmedWeekFilter
        {
            public int Week;

            public bool IsUnsimmedOutsideWeek(Game a)
            {
                // This is false only for an unsimmed game in Week. Games in other weeks and games
                // already simmed both pass.
                return a.WeekNumber != this.Week || a.Simmed;
            }
        }

        private sealed class TeamCompatibilityFilter
        {
            public bool IsCompatibleTeam(Team a)
            {
                // A candidate is rejected if it is the same team, if HasGameInWeek reports a game
                // for the pair in the context week, or if HasMatchupFromList reports the pairing.
                // All three conditions must be clear.
                return a.TeamID != this.TeamId && !this.Context.Schedule2.HasGameInWeek(this.TeamId, a.TeamID, this.Context.Week) && !this.Context.Schedule2.HasMatchupFromList(this.TeamId, a.TeamID);
            }

            public Schedule.ScheduleContext Context;
            public int TeamId;
        }

        private sealed class HomeTeamFilter
        {
            public bool IsHomeTeam(Game a)
            {
                return a.HomeTeamID == this.HomeTeamId;
            }

            public int HomeTeamId;
        }

        private sealed class WeekMatchupExclusionFilter
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class Matchup
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class GameWeekAssignment
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class InterConferenceWeekAssignment
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class WeekQuadExclusionFilter
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;

            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class DivisionMatcher
        {
            public bool MatchesLastYearStanding(Team a)
            {
                // This compares against the overall LastYearStandings value, not the conference
                // standing, so it ignores conference.
                return a.LastYearStandings == this.LastYearStanding;
            }

            public int LastYearStanding;
        }

        private sealed class HomeStreakCheck
        {
            public bool InvolvesTeam(Game a)
            {
                // This is true for any game where TeamId appears as home or away. It does not
                // check the week.
                return a.HomeTeamID == this.TeamId || a.AwayTeamID == this.TeamId;
            }

            public int TeamId;
        }

        private sealed class GameSlot
        {
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
        }

        private sealed class MatchupKey
        {
            /// <summary>
            /// This stores an unordered pair of teams with no week. TeamPairWeekFilter supplies the
            /// week separately.
            /// </summary>
            public int FirstTeamId;
            public int SecondTeamId;
        }

        private sealed class MatchupRepeatCheck
        {
            public bool InvolvesTeam(Game a)
            {
                return a.HomeTeamID == this.TeamId || a.AwayTeamID == this.TeamId;
            }

            public int TeamId;
        }

        private sealed class ConferenceStandingFilter
        {
            public bool MatchesConferenceStanding(Team a)
            {
                // Both the conference and last season's conference finish must match, so a team
                // with the same finish in the other conference is not selected.
                return a.Conference == this.Conference && a.LastYearConferenceStandings == this.ConferenceStanding;
            }

            public string Conference;
            public int ConferenceStanding;
        }

        private sealed class WeekOpponentExclusionFilter
        {
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
        }

        private sealed class TeamPairWeekFilter
        {
            public bool MatchesWeekAndPair(Game a)
            {
                // This is true when game a is in Week and either team of the pair is in it on
                // either side, unlike ExcludesBothTeams, which wants neither team present.
                return a.WeekNumber == this.Week && (a.HomeTeamID == this.TeamPair.FirstTeamId || a.AwayTeamID == this.TeamPair.FirstTeamId || a.HomeTeamID == this.TeamPair.SecondTeamId || a.AwayTeamID == this.TeamPair.SecondTeamId);
            }

            public Schedule.MatchupKey TeamPair;
            public int Week;
        }

        private sealed class ConferenceWeekPlacement
        {
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
        }

        private sealed class HomeTeamOnlyFilter
        {
            public bool MatchesHomeTeam(Game a)
            {
                return a.HomeTeamID == this.HomeTeamId;
            }

            public int HomeTeamId;
        }

        private sealed class SlotPlacementA
        {
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
        }

        private sealed class SlotPlacementB
        {
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
        }

        private sealed class SlotPlacementC
        {
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
        }

        private sealed class SlotPlacementE
        {
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }

            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
        }
    }
    #endregion

    #region ScoringSummaryItem
    [ProtoContract]
    [Serializable]
    public class ScoringSummaryItem
    {
        #region getters and setters
        /// <summary>
        /// The ProtoMember numbers are what saved data is matched by. Renumbering or reusing a
        /// number breaks loading of existing saves, and the same holds for every ProtoMember in
        /// this file.
        /// </summary>
        [ProtoMember(1)]
        int m_TeamID;

        [ProtoMember(2)]
        int m_Quarter;
        
        [ProtoMember(3)]
        double m_ClockRemaining;

        [ProtoMember(4)]
        string m_Summary;

        [ProtoMember(5)]
        int m_HomeTeamScore;

        [ProtoMember(6)]
        int m_AwayTeamScore;

        [ProtoMember(7)]
        string m_ScoringType;
        #endregion

        /// <summary>
        /// protobuf-net and the binary serializer need a parameterless constructor. It leaves every
        /// field at its default, so Summary and ScoringType stay null until they are set.
        /// </summary>
        public ScoringSummaryItem() { }  //serialization

        //new scoring item
        public ScoringSummaryItem(int teamID, int quarter, double clockAtSnap, string summary, int homeTeamScore, int awayTeamScore, string scoringType)
        {
            // Summary is assigned through its property, so the stored value is already encoded
            // when construction finishes.
            TeamID = teamID;
            Quarter = quarter;
            ClockRemaining = clockAtSnap;
            Summary = summary;
            HomeTeamScore = homeTeamScore;
            AwayTeamScore = awayTeamScore;
            ScoringType = scoringType;
        }

        public int TeamID
        {
            get { return m_TeamID; }
            set { m_TeamID = value; }
        }

        [DisplayColumn(true, "Quarter")]
        public int Quarter
        {
            get { return m_Quarter; }
            set { m_Quarter = value; }
        }

        public double ClockRemaining
        {
            get { return m_ClockRemaining; }
            set { m_ClockRemaining = value; }
        }

        [DisplayColumn(true, "Time")]
        public string Time
        {
            get
            {
                // A negative clock is clamped to zero so the display never shows a minus sign.
                // Both parts truncate toward zero, so 125.7 seconds gives 2 minutes and 5 seconds.
                int mins = (int)(Math.Max(0, ClockRemaining) / 60);
                int secs = (int)(Math.Max(0, ClockRemaining) % 60);
                // The "{1,2:00}" item pads seconds to two digits, so 125.7 shows as "2:05" and 0
                // or a negative clock shows as "0:00".
                return String.Format("{0}:{1,2:00}", mins, secs);
            }
        }

        [DisplayColumn(true, "Summary")]
        public string Summary
        {
            // Both accessors go through TextCodec, so m_Summary holds whatever the setter produced
            // rather than the caller's text. Anything reading or writing the field directly,
            // including serialization, sees that stored form.
            get { return TextCodec.Decode(m_Summary); }
            set { m_Summary = TextCodec.Encode(value); }
        }

        [DisplayColumn(true, "HomeScore")]
        public int HomeTeamScore
        {
            get { return m_HomeTeamScore; }
            set { m_HomeTeamScore = value; }
        }

        [DisplayColumn(true, "AwayScore")]
        public int AwayTeamScore
        {
            get { return m_AwayTeamScore; }
            set { m_AwayTeamScore = value; }
        }

        [DisplayColumn(true, "ScoringType")]
        public string ScoringType
        {
            get { return m_ScoringType; }
            set { m_ScoringType = value; }
        }

    }
    #endregion

    #region Shotgun
    [ProtoContract]
    [Serializable]
    public sealed class Shotgun : Formation
    {
        public Shotgun() { }

        /// <summary>
        /// The parameterless constructor is kept for deserialization and builds no depth chart.
        /// Only needsInit set to true fills in a fresh chart, name and type.
        /// </summary>
        public Shotgun(bool needsInit)
        {
            if (needsInit)
            {
                InitializeNewDepthChart();
            }
        }

        /// <summary>
        /// The depth argument is used as the 1-based slot number, not as a depth level. Slot 1
        /// takes QB, slot 2 takes RB or FB, slots 3 to 5 take receivers or backs, slot 6 takes TE,
        /// FB or WR, and slots 7 to 11 take C, G or T. Any other value gives an empty list.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int depth)
        {
            List<Enums.Position> tempList = new List<Enums.Position>();
            switch (depth)
            {
                case 1:
                    tempList.Add(Enums.Position.QB);
                    break;
                case 2:
                    tempList.Add(Enums.Position.RB);
                    tempList.Add(Enums.Position.FB);
                    break;
                case 3:
                case 4:
                case 5:
                    tempList.Add(Enums.Position.WR);
                    tempList.Add(Enums.Position.TE);
                    tempList.Add(Enums.Position.RB);
                    tempList.Add(Enums.Position.FB);
                    break;
                case 6:
                    tempList.Add(Enums.Position.TE);
                    tempList.Add(Enums.Position.FB);
                    tempList.Add(Enums.Position.WR);
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    tempList.Add(Enums.Position.C);
                    tempList.Add(Enums.Position.G);
                    tempList.Add(Enums.Position.T);
                    break;
            }
            return tempList;
        }

        private void InitializeNewDepthChart()
        {
            // DepthChart(true) must provide at least three entries in every slot array, because
            // the loop below indexes depths 0 to 2.
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.Shotgun;
            Type = "Offense";

            //for each depth 
            for (int depth = 0; depth < 3; depth++)
            {

                DepthChart.Slot_1[depth].SlotLabel = "QB";
                DepthChart.Slot_1[depth].PrimaryPosition = Enums.Position.QB;
                DepthChart.Slot_2[depth].SlotLabel = "RB";
                DepthChart.Slot_2[depth].PrimaryPosition = Enums.Position.RB;
                DepthChart.Slot_3[depth].SlotLabel = "WR";
                DepthChart.Slot_3[depth].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_4[depth].SlotLabel = "WR";
                DepthChart.Slot_4[depth].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_5[depth].SlotLabel = "WR";
                DepthChart.Slot_5[depth].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_6[depth].SlotLabel = "TE";
                DepthChart.Slot_6[depth].PrimaryPosition = Enums.Position.TE;
                // Slots 7 to 11 run left to right across the line: LT, LG, C, RG, RT. The labels
                // tell the two tackles and the two guards apart, but the primary position does
                // not.
                DepthChart.Slot_7[depth].SlotLabel = "LT";
                DepthChart.Slot_7[depth].PrimaryPosition = Enums.Position.T;
                DepthChart.Slot_8[depth].SlotLabel = "LG";
                DepthChart.Slot_8[depth].PrimaryPosition = Enums.Position.G;
                DepthChart.Slot_9[depth].SlotLabel = "C";
                DepthChart.Slot_9[depth].PrimaryPosition = Enums.Position.C;
                DepthChart.Slot_10[depth].SlotLabel = "RG";
                DepthChart.Slot_10[depth].PrimaryPosition = Enums.Position.G;
                DepthChart.Slot_11[depth].SlotLabel = "RT";
                DepthChart.Slot_11[depth].PrimaryPosition = Enums.Position.T;
            }
        }
    }
    #endregion

    #region Slot
    [ProtoContract]
    [Serializable]
    public class Slot
    {
        [ProtoMember(1)]
        int m_SlotID;

        [ProtoMember(2)]
        int m_BallCarrierPct;

        [ProtoMember(3)]
        List<Action> m_Actions = new List<Action>();

        [ProtoMember(4)]
        bool m_ValidReceiver;

        [ProtoMember(5)]
        bool m_ValidRusher;

        [ProtoMember(6)]
        string m_Action;

        /// <summary>
        /// After construction Actions is never null.
        /// </summary>
        public Slot()
        {
            Actions = new List<Action>();
        }

        public int SlotID
        {
            get { return m_SlotID; }
            set { m_SlotID = value; }
        }
        public int BallCarrierPct
        {
            get { return m_BallCarrierPct; }
            set { m_BallCarrierPct = value; }
        }
        public List<Action> Actions
        {
            get { return m_Actions; }
            set { m_Actions = value; }
        }
        public bool ValidReceiver
        {
            get { return m_ValidReceiver; }
            set { m_ValidReceiver = value; }
        }
        public bool ValidRusher
        {
            get { return m_ValidRusher; }
            set { m_ValidRusher = value; }
        }
        public string Action
        {
            get { return m_Action; }
            set { m_Action = value; }
        }

    }
    #endregion

    #region Spread
    [ProtoContract]
    [Serializable]
    public sealed class Spread : Formation
    {
        public Spread() { }

        public Spread(bool needsInit)
        {
            if (needsInit)
            {
                InitializeNewDepthChart();
            }
        }


        /// <summary>
        /// This map matches Shotgun's slot for slot. A change to one formation's slot rules is not
        /// carried over to the other.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int depth)
        {
            List<Enums.Position> tempList = new List<Enums.Position>();
            switch(depth)
            {
                case 1:
                    tempList.Add(Enums.Position.QB); 
                    break; 
                case 2: 
                    tempList.Add(Enums.Position.RB); 
                    tempList.Add(Enums.Position.FB); 
                    break; 
                case 3: 
                case 4: 
                case 5: 
                    tempList.Add(Enums.Position.WR); 
                    tempList.Add(Enums.Position.TE); 
                    tempList.Add(Enums.Position.RB); 
                    tempList.Add(Enums.Position.FB); 
                    break; 
                case 6: 
                    tempList.Add(Enums.Position.TE); 
                    tempList.Add(Enums.Position.FB); 
                    tempList.Add(Enums.Position.WR); 
                    break; 
                case 7: 
                case 8: 
                case 9: 
                case 10: 
                case 11:
                    tempList.Add(Enums.Position.C); 
                    tempList.Add(Enums.Position.G); 
                    tempList.Add(Enums.Position.T); 
                    break; 
            }
            return tempList;
        }

        private void InitializeNewDepthChart()
        {
            // This builds the same layout as Shotgun, and the Name is the only difference between
            // the two charts.
            DepthChart = new DepthChart(true); 
            Name = Enums.Formation.Spread; 
            Type = "Offense"; 
 
            //for each depth 
            for (int depth = 0; depth < 3; depth++) 
            { 
                DepthChart.Slot_1[depth].SlotLabel = "QB"; 
                DepthChart.Slot_1[depth].PrimaryPosition = Enums.Position.QB; 
                DepthChart.Slot_2[depth].SlotLabel = "RB"; 
                DepthChart.Slot_2[depth].PrimaryPosition = Enums.Position.RB; 
                DepthChart.Slot_3[depth].SlotLabel = "WR"; 
                DepthChart.Slot_3[depth].PrimaryPosition = Enums.Position.WR; 
                DepthChart.Slot_4[depth].SlotLabel = "WR"; 
                DepthChart.Slot_4[depth].PrimaryPosition = Enums.Position.WR; 
                DepthChart.Slot_5[depth].SlotLabel = "WR"; 
                DepthChart.Slot_5[depth].PrimaryPosition = Enums.Position.WR; 
                DepthChart.Slot_6[depth].SlotLabel = "TE"; 
                DepthChart.Slot_6[depth].PrimaryPosition = Enums.Position.TE; 
                DepthChart.Slot_7[depth].SlotLabel = "LT"; 
                DepthChart.Slot_7[depth].PrimaryPosition = Enums.Position.T; 
                DepthChart.Slot_8[depth].SlotLabel = "LG"; 
                DepthChart.Slot_8[depth].PrimaryPosition = Enums.Position.G; 
                DepthChart.Slot_9[depth].SlotLabel = "C"; 
                DepthChart.Slot_9[depth].PrimaryPosition = Enums.Position.C; 
                DepthChart.Slot_10[depth].SlotLabel = "RG"; 
                DepthChart.Slot_10[depth].PrimaryPosition = Enums.Position.G; 
                DepthChart.Slot_11[depth].SlotLabel = "RT"; 
                DepthChart.Slot_11[depth].PrimaryPosition = Enums.Position.T; 
            } 
        } 
    }
    #endregion

    #region StreakDetail
    [ProtoContract]
    [Serializable]
    public class StreakDetail
    {
        #region getters and setters
        [ProtoMember(1)]
        Enums.Streaks m_Streak;

        [ProtoMember(2)]
        double m_CurrentStreakValue;

        [ProtoMember(3)]
        double m_MaxStreakValue;

        [ProtoMember(4)]
        int m_PlayerID;

        #endregion

        public StreakDetail() { }  //serialization

        /// <summary>
        /// A new streak starts with both current and max at zero, so it stays out of GetStreaksList
        /// until it has had at least one hit.
        /// </summary>
        public StreakDetail(Enums.Streaks streak, int playerid)
        {
            Streak = streak;
            PlayerID = playerid;
            CurrentStreakValue = 0;
            MaxStreakValue = 0;
        }

        #region non-persisted getters
        public string StreakName
        {
            get { return GameDataUtilities.GetEnumValueDescription(Streak); }
        }

        public string Player
        {
            get
            {
                // PlayerID 0 stands for "no player" and is shown as "N/A" without a league lookup.
                if (PlayerID == 0)
                    return "N/A";
                else
                    return SessionState.CurrentLeague.FindPlayer(PlayerID).FullNameWithPosition;
            }
        }

        public string Team
        {
            get 
            {
                // A TeamID of 0 is shown as "N/A" instead of looking up a mascot.
                if (SessionState.CurrentLeague.FindPlayer(PlayerID).TeamID == 0)
                    return "N/A";
                else
                    return SessionState.CurrentLeague.GetTeamById(SessionState.CurrentLeague.FindPlayer(PlayerID).TeamID).Mascot;
            }
        }

        #endregion

        #region persisted getters and setters
        public Enums.Streaks Streak
        {
            get { return m_Streak; }
            set { m_Streak = value; }
        }

        public double CurrentStreakValue
        {
            get { return m_CurrentStreakValue; }
            set { m_CurrentStreakValue = value; }
        }

        public double MaxStreakValue
        {
            get { return m_MaxStreakValue; }
            set { m_MaxStreakValue = value; }
        }
        
        public int PlayerID
        {
            get { return m_PlayerID; }
            set { m_PlayerID = value; }
        }

        #endregion

    }
    #endregion

    //this class is much better suited to the list structure.  If we do 4 or 5 investments/streaks
    //it is too much wasted RAM to track all these while players are dynamically created/destroyed
    //so attaching a streak class to each player is an incredible waste of memory
    #region Streaks
    [ProtoContract]
    [Serializable]
    public class Streaks
    {

        #region getters and setters
        [ProtoMember(1)]
        List<StreakDetail> m_StreakDetails = new List<StreakDetail>();

        #endregion

        public Streaks() { }  //serialization

        /// <summary>
        /// Every player gets a WinningStreak entry first. The position then adds the rest: linemen,
        /// and any position with no case, end up with only the winning streak. K and P get the same
        /// single extra entry.
        /// </summary>
        public Streaks(int playerid, Enums.Position pos)
        {
            StreakDetails.Add(new StreakDetail(Enums.Streaks.WinningStreak, playerid));


            switch (pos)
            {
                case Enums.Position.QB:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith300Yards, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWPassTD, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWNoInt, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith2PassTD, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith200Yards, playerid));
                    break;

                case Enums.Position.RB:
                case Enums.Position.FB:
                case Enums.Position.WR:
                case Enums.Position.TE:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWRecTD, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWRushTD, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith100YardsRushing, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith100YardsReceiving, playerid));
                    break;

                case Enums.Position.CB:
                case Enums.Position.LB:
                case Enums.Position.DE:
                case Enums.Position.DT:
                case Enums.Position.SS:
                case Enums.Position.FS:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWSack, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWInt, playerid));
                    break;

                case Enums.Position.K:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.ConsecutiveGamesPlayed, playerid));
                    break;

                case Enums.Position.P:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.ConsecutiveGamesPlayed, playerid));
                    break;

                case Enums.Position.G:
                case Enums.Position.T:
                case Enums.Position.C:
                    break;
            }
        }

        /// <summary>
        /// Stats must hold a single game's numbers, because Games == 1 is read as "played this
        /// game". Each matching streak goes up by one and raises its max when it passes it. On a
        /// miss the current run resets only when ClearOnFailure is set; otherwise it is held as is.
        /// For example, current 5 and max 5 plus a hit gives 6 and 6, while current 3 and max 5
        /// plus a miss with clearing gives 0 and 5.
        /// </summary>
        public void EvaluatePlayerStreak(PlayerStats Stats, bool ClearOnFailure)
        {

            foreach (StreakDetail sd in StreakDetails)
            {
                // Kinds with no case here, such as WinningStreak, GamesWith2PassTD and
                // GamesWith200Yards, are left untouched by this method.
                switch (sd.Streak)
                {
                    
                    case Enums.Streaks.ConsecutiveGamesPlayed:
                        //player played, performance value > 0
                        if (Stats.Games == 1)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWInt:
                        if (Stats.Interceptions > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWSack:
                        if (Stats.Sacks > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWNoInt:
                        // A game with no pass attempts is a miss, not a hit, so a quarterback who
                        // sat out cannot extend a no-interception run.
                        if (Stats.PassingInterceptions == 0 && Stats.PassingAttempts > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWith100YardsRushing:
                        // The threshold is inclusive, so exactly 100 yards extends the streak. The
                        // same holds for the 300-yard passing check.
                        if (Stats.RushingYards >= 100)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWith100YardsReceiving:
                        if (Stats.ReceivingYards >= 100)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWith300Yards:
                        if (Stats.PassingYards >= 300)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWPassTD:
                        if (Stats.PassingTouchdowns > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;
                    case Enums.Streaks.GamesWRushTD:
                        if (Stats.RushingTouchdowns > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;
                    case Enums.Streaks.GamesWRecTD:
                        if (Stats.ReceivingTouchdowns > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;
                }
            }
        }

        //for performance stats, based on earlier evaluation
        public void EvaluatePlayerStreakByValue(Enums.Streaks streak, int streakvalue, bool ClearOnFailure)
        {
            foreach (StreakDetail sd in StreakDetails)
            {
                if (sd.Streak == streak)
                {
                    if (streakvalue == 1)
                    {
                        sd.CurrentStreakValue++;
                        if (sd.CurrentStreakValue > sd.MaxStreakValue)
                            sd.MaxStreakValue = sd.CurrentStreakValue;
                    }
                    else if (ClearOnFailure)
                    {
                        sd.CurrentStreakValue = 0;
                    }
                    // The loop stops at the first detail of that kind, so if the list held
                    // duplicates only the first one would be updated.
                    break;
                }
            }
        }

        /// <summary> 
        /// only the streaks in play, not their contextual comparator or value 
        /// </summary> 
        public PlayerList<StreakDetail> GetStreaksList()
        {
            PlayerList<StreakDetail> returnList = new PlayerList<StreakDetail>();
            foreach (StreakDetail sd in StreakDetails)
            {
                if (sd.MaxStreakValue > 0d)
                {
                    returnList.Add(sd);
                }
            }
            return returnList;
        }

        #region getters and setters
        /// <summary>
        /// The setter replaces the whole list, and protobuf-net may also set it when loading.
        /// Callers should not hold on to an old reference across loads.
        /// </summary>
        public List<StreakDetail> StreakDetails
        {
            get { return m_StreakDetails; }
            set { m_StreakDetails = value; }
        }
        #endregion
    }
    #endregion
}
