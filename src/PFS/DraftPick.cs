/*
 * Represents one draft pick: its season, round and pick number, the team it was issued to, the
 * team holding it and a player id, saved through protobuf-net tags 1 to 6 and the [Serializable]
 * flag. DraftPickTradeValue and ToString both look up the original team in
 * SessionState.CurrentLeague, so a league must be loaded before either is called. The value method
 * falls back to an unscaled value when that lookup throws, while ToString lets the exception
 * through to the caller.
 */
#region

using System;
using ProtoBuf;

#endregion

namespace PFS
{
    [Serializable]
    [ProtoContract]
    public class DraftPick
    {
        /// <summary>
        /// protobuf-net matches saved fields by these tag numbers, not by name or order, so a tag
        /// must not change once data has been written with it.
        /// </summary>
        [ProtoMember(1)] private int m_Season;
        [ProtoMember(2)] private int m_OriginalTeamID;
        [ProtoMember(3)] private int m_CurrentTeamID;
        [ProtoMember(4)] private int m_Round;
        [ProtoMember(5)] private int m_Pick;
        [ProtoMember(6)] private int m_PlayerID;

        public DraftPick()
        {
        }

        public DraftPick(int season, int originalteamid, int round, int pick)
        {
            Season = season;
            OriginalTeamID = originalteamid;
            // The holding team starts as the original team, and the player id starts at 0.
            CurrentTeamID = originalteamid;
            Round = round;
            Pick = pick;
            PlayerID = 0;
        }

        public double DraftPickTradeValue()
        {
            double _value;

            // The base value is 120 for round 1 and falls to 10 for round 7. Any other round,
            // including 0 or a negative number, gets 5.
            switch (Round)
            {
                case 1:
                    _value = 120;
                    break;
                case 2:
                    _value = 70;
                    break;
                case 3:
                    _value = 50;
                    break;
                case 4:
                    _value = 40;
                    break;
                case 5:
                    _value = 30;
                    break;
                case 6:
                    _value = 20;
                    break;
                case 7:
                    _value = 10;
                    break;
                default:
                    _value = 5;
                    break;
            }

            // Any exception in the lookup or the scaling is swallowed, and the unscaled base value
            // is returned.
            try
            {
                Team _team = SessionState.CurrentLeague.GetTeamById(OriginalTeamID);
                // The multiplier is 0.5 plus the team's standing divided by the team count. With
                // 32 teams, a round-1 pick from the team at standing 32 is worth 120 × 1.5 = 180,
                // and from standing 8 it is worth 120 × 0.75 = 90.
                var _multipler = 0.5 + _team.LastYearOverallStandings*1.0/(SessionState.CurrentLeague.GetTeams().Count*1.0);
                _value *= _multipler;
            }
            catch
            {
            }

            return _value;
        }

        public override string ToString()
        {
            string _string;

            // Rounds 1 to 3 have fixed ordinal text. Any other round prints its number plus "th"
            // through the {2} slot, which the first three formats never use.
            switch (Round)
            {
                case 1:
                    _string = string.Format("{0}'s 1st round pick in the {1} Draft", SessionState.CurrentLeague.GetTeamById(OriginalTeamID).Mascot, Season, Round);
                    break;
                case 2:
                    _string = string.Format("{0}'s 2nd round pick in the {1} Draft", SessionState.CurrentLeague.GetTeamById(OriginalTeamID).Mascot, Season, Round);
                    break;
                case 3:
                    _string = string.Format("{0}'s 3rd round pick in the {1} Draft", SessionState.CurrentLeague.GetTeamById(OriginalTeamID).Mascot, Season, Round);
                    break;

                default:
                    _string = string.Format("{0}'s {2}th round pick in the {1} Draft", SessionState.CurrentLeague.GetTeamById(OriginalTeamID).Mascot, Season, Round);
                    break;
            }

            return _string;
        }

        #region Properties

        public int Season
        {
            get { return m_Season; }
            set { m_Season = value; }
        }

        public int OriginalTeamID
        {
            get { return m_OriginalTeamID; }
            set { m_OriginalTeamID = value; }
        }

        public int CurrentTeamID
        {
            get { return m_CurrentTeamID; }
            set { m_CurrentTeamID = value; }
        }

        public int Round
        {
            get { return m_Round; }
            set { m_Round = value; }
        }

        public int Pick
        {
            get { return m_Pick; }
            set { m_Pick = value; }
        }

        public int PlayerID
        {
            get { return m_PlayerID; }
            set { m_PlayerID = value; }
        }

        #endregion
    }
}
