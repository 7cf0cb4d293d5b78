/*
 * Small holder classes inside Schedule carry a team pair, a week, a team id or a position, and
 * each offers methods shaped as predicates over Game, Team or Player. A caller fills the public
 * fields first and then uses a method as a test. The methods read the fields on every call, so
 * changing a field changes later results. Many classes repeat one shape: a pair and a week, with
 * MatchesWeek and ExcludesBothTeams, whose two tests together pick the games of that week that
 * involve neither team. Others compare one team id, a last-year standing, a conference or team
 * lists.
 */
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
        /// Reads a game's week in the form of a key selector for sorting or grouping games by week;
        /// a null game throws.
        /// </summary>
        private static int GetGameWeek(Game a)
        {
            return a.WeekNumber;
        }

        /// <summary>
        /// Gives the same result as GetGameWeek for every game.
        /// </summary>
        private static int GetGameWeekCopy(Game a)
        {
            return a.WeekNumber;
        }

        /// <summary>
        /// The fields default to 0 until set, so a filter used before they are filled compares
        /// against team id 0 and week 0.
        /// </summary>
        private sealed class SlotPlacementD
        {
            public int FirstTeamId;
            public int SecondTeamId;
            public int Week;
            public bool MatchesWeek(Game a)
            {
                return a.WeekNumber == this.Week;
            }
            /// <summary>
            /// True only when neither team id matches the home side or the away side. With
            /// FirstTeamId 3 and SecondTeamId 7, a game with home 7 and away 12 gives false, and a
            /// game with home 5 and away 12 gives true.
            /// </summary>
            public bool ExcludesBothTeams(Game a)
            {
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }

        }

        /// <summary>
        /// Carries a pair and a week with no test of its own; this class and the next five hold the
        /// same three fields.
        /// </summary>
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

        /// <summary>
        /// Uses the same two tests as SlotPlacementD, as does each later class that has
        /// FirstTeamId, SecondTeamId and Week along with MatchesWeek and ExcludesBothTeams.
        /// </summary>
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
                return a.HomeTeamID != this.FirstTeamId && a.HomeTeamID != this.SecondTeamId && a.AwayTeamID != this.FirstTeamId && a.AwayTeamID != this.SecondTeamId;
            }
        }

        private sealed class AwayTeamFilter
        {
            public int TeamId;

            /// <summary>
            /// Picks the games where this team plays away; a game the team hosts gives false.
            /// </summary>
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
            /// <summary>
            /// Both lists must be set before the tests run, since Contains on a null list throws;
            /// each test scans its list in order, so its cost grows with the list's length.
            /// </summary>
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
                // A player counts only when on a team (TeamID above 0), at the set position, and
                // with a season PerformanceValue above 0; a player with value 0 is left out even
                // at the right position. TeamFilter is not read here.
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

        /// <summary>
        /// TeamCompatibilityFilter reads both fields through its Context field, so Schedule2 must
        /// be set before that filter runs.
        /// </summary>
        private sealed class ScheduleContext
        {
            public int Week;
            public Schedule Schedule2;
        }

        private sealed class NewsFormatStateB
        {
            public string ResolvePlaceholder(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                // The placeholder is matched between literal angle brackets, so "<X>" is replaced
                // for a placeholder named X; the game argument is null, so only the player in the
                // pair's first item supplies the value.
                return text.Replace("<" + placeholder.ToString() + ">", GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, NameMap.GetFirst()));
            }

            public Pair<Player, string> NameMap;
        }

        private sealed class NewsFormatStateA
        {
            public string ResolvePlayerPlaceholder(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                // Takes its player from the second item of the outer pair, not from the player
                // inside the inner pair; the game is again null.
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

            /// <summary>
            /// True when the game is in another week or has already been simmed, so it is false
            /// only for a game of this week that has not been simmed. With Week 4, an unsimmed week
            /// 4 game gives false, a simmed one gives true, and any week 5 game gives true.
            /// </summary>
            public bool IsUnsimmedOutsideWeek(Game a)
            {
                return a.WeekNumber != this.Week || a.Simmed;
            }
        }

        private sealed class TeamCompatibilityFilter
        {
            public bool IsCompatibleTeam(Team a)
            {
                // A candidate passes only when it is a different team, Schedule2 reports no game
                // between the two in Context.Week, and HasMatchupFromList reports no matchup of
                // the pair. The checks stop at the first one that fails, so a same-team candidate
                // never reaches the schedule queries. A null Context throws only once the first
                // check passes.
                return a.TeamID != this.TeamId && !this.Context.Schedule2.HasGameInWeek(this.TeamId, a.TeamID, this.Context.Week) && !this.Context.Schedule2.HasMatchupFromList(this.TeamId, a.TeamID);
            }

            public Schedule.ScheduleContext Context;
            public int TeamId;
        }

        private sealed class HomeTeamFilter
        {
            /// <summary>
            /// Matches on the home side only; HomeTeamOnlyFilter below gives the same result for
            /// the same id.
            /// </summary>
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
                // Compares a team's LastYearStandings with the stored value; unlike
                // ConferenceStandingFilter, it does not check the conference.
                return a.LastYearStandings == this.LastYearStanding;
            }

            public int LastYearStanding;
        }

        private sealed class HomeStreakCheck
        {
            public bool InvolvesTeam(Game a)
            {
                // True when the team plays the game at home or away; MatchupRepeatCheck below runs
                // the same test.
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
            /// A bare team pair with no week, which TeamPairWeekFilter reads through its TeamPair
            /// field.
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
                // Conference uses string equality, which is case-sensitive, and both the
                // conference and the standing must match.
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
                // Picks the games of Week that involve either team of the pair, the opposite of
                // ExcludesBothTeams within that week. With the pair 3 and 7 and Week 2, a week 2
                // game with home 9 and away 7 gives true, and the same game in week 3 gives false.
                // A null TeamPair throws only for games of Week, since the week test runs first.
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
}
