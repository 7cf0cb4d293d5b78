/*
 * Holds one scoring play for a game's scoring summary: the scoring team, quarter, clock, text, the
 * home and away scores and the scoring type, persisted under protobuf tags 1 to 7. The properties
 * marked DisplayColumn are the columns shown, while TeamID and ClockRemaining carry no such mark.
 * Time is not stored but derived from ClockRemaining on each read. Summary passes through
 * TextCodec on every set and get.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    #region ScoringSummaryItem
    [ProtoContract]
    [Serializable]
    public class ScoringSummaryItem
    {
        #region getters and setters
        [ProtoMember(1)]
        int m_TeamID;

        [ProtoMember(2)]
        int m_Quarter;
        
        /// <summary>
        /// Seconds left on the clock as stored; Time splits it into minutes and seconds, and the
        /// constructor fills it from the clock value at the snap.
        /// </summary>
        [ProtoMember(3)]
        double m_ClockRemaining;

        /// <summary>
        /// Holds the value returned by TextCodec.Encode, so read and write it through Summary
        /// rather than directly.
        /// </summary>
        [ProtoMember(4)]
        string m_Summary;

        [ProtoMember(5)]
        int m_HomeTeamScore;

        [ProtoMember(6)]
        int m_AwayTeamScore;

        [ProtoMember(7)]
        string m_ScoringType;
        #endregion

        public ScoringSummaryItem() { }  //serialization

        //new scoring item
        public ScoringSummaryItem(int teamID, int quarter, double clockAtSnap, string summary, int homeTeamScore, int awayTeamScore, string scoringType)
        {
            // Assigning through the properties rather than the fields means the summary text is
            // encoded here as well.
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
                // Negative clock values are clamped to zero before splitting, and the int casts
                // drop fractions: 125.7 gives 2 minutes and 5 seconds, formatted with a two-digit
                // seconds field as "2:05", while -3 gives "0:00".
                int mins = (int)(Math.Max(0, ClockRemaining) / 60);
                int secs = (int)(Math.Max(0, ClockRemaining) % 60);
                return String.Format("{0}:{1,2:00}", mins, secs);
            }
        }

        [DisplayColumn(true, "Summary")]
        public string Summary
        {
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
}
