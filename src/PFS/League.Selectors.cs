/*
 * Small capture classes each hold one value, such as a reference team, a season, a week, a team or
 * player id, or a property name, so that League code can pass their instance methods as delegates
 * to LINQ calls like Enumerable.First and Count, or as text-replacement callbacks. The remaining
 * types are protobuf-serialized data: league history, inbox messages, news articles,
 * personalities, plays, playbooks and play-calling preferences. Several of these run strings
 * through TextCodec.Encode in setters and TextCodec.Decode in getters, so their backing fields
 * hold the encoded form. Message's constructor and Playbook.IsValid call into
 * SessionState.CurrentLeague, so a league must be loaded before either runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    public sealed partial class League
    {
        private sealed partial class ConferenceTeamHolder
        {
            /// <summary>
            /// ReferenceTeam is read each time the predicate runs, not when the delegate is made.
            /// Changing it between queries therefore changes the result, and a null ReferenceTeam
            /// throws here.
            /// </summary>
            public bool IsSameConference(Team a)
            {
                return a.Conference == ReferenceTeam.Conference;
            }

            /// <summary>
            /// Enumerable.First throws InvalidOperationException when the team has no stats entry
            /// whose Season equals Index. If several entries share that season, the earliest in
            /// StatsCollection wins.
            /// </summary>
            public double GetPointsAgainstPerGame(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch05).PointsAgainstPerGame;
            }

            /// <summary>
            /// Gives the same answer as IsSameConference. The C and D variants below do too; each
            /// is a separate method, so each can back its own delegate.
            /// </summary>
            public bool IsSameConferenceB(Team a)
            {
                return a.Conference == ReferenceTeam.Conference;
            }

            public double GetYardsAgainstPerGame(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch06).YardsAgainstPerGame;
            }

            public bool IsSameConferenceC(Team a)
            {
                return a.Conference == ReferenceTeam.Conference;
            }

            public double GetRushingYardsAgainstPerGame(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch07).TotalRushingYardsAgainstPerGame;
            }

            public bool IsSameConferenceD(Team a)
            {
                return a.Conference == ReferenceTeam.Conference;
            }

            public double GetPassingYardsAgainstPerGame(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch08).TotalPassingYardsAgainstPerGame;
            }

            /// <summary>
            /// The match is by TeamID only, so the reference team matches itself.
            /// </summary>
            public bool IsSameTeamId(Team a)
            {
                return a.TeamID == ReferenceTeam.TeamID;
            }

            /// <summary>
            /// Like the other stat getters, this reads the first stats entry for season Index and
            /// throws if there is none.
            /// </summary>
            public double GetPointsForPerGame(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch09).PointsForPerGame;
            }

            public double GetYardsForPerGame(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch10).YardsForPerGame;
            }

            public double GetRushingYardsForPerGame(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch11).TotalRushingYardsForPerGame;
            }

            public double GetPassingYardsForPerGame(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch12).TotalPassingYardsForPerGame;
            }

            /// <summary>
            /// The B getters read the same fields as their unlettered twins; only the season
            /// predicate passed to First differs, and it has the same body.
            /// </summary>
            public double GetPointsAgainstPerGameB(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch13).PointsAgainstPerGame;
            }

            public double GetYardsAgainstPerGameB(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch14).YardsAgainstPerGame;
            }

            public double GetRushingYardsAgainstPerGameB(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch15).TotalRushingYardsAgainstPerGame;
            }

            public double GetPassingYardsAgainstPerGameB(Team a)
            {
                return Enumerable.First<PlayerStats>(a.StatsCollection, IsSeasonMatch16).TotalPassingYardsAgainstPerGame;
            }

            public bool IsSameTeamIdB(Team a)
            {
                return a.TeamID == ReferenceTeam.TeamID;
            }

            /// <summary>
            /// All sixteen IsSeasonMatch predicates have the same body: an exact comparison of the
            /// stats season with Index, read at call time.
            /// </summary>
            public bool IsSeasonMatch01(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch02(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch03(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch04(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch05(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch06(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch07(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch08(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch09(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch10(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch11(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch12(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch13(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch14(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch15(PlayerStats a)
            {
                return a.Season == Index;
            }

            public bool IsSeasonMatch16(PlayerStats a)
            {
                return a.Season == Index;
            }
        }

        /// <summary>
        /// Holds one game-week query and one text substitution for the team of
        /// TeamContext.PlayerOne. Week and Game must be set before use.
        /// </summary>
        private sealed class DefensiveAwardContext
        {
            public NewsWeekFilter TeamContext;

            public WeekFilter OtherContext;

            public int Week;

            public Game Game;

            /// <summary>
            /// A game matches only if it falls in Week and PlayerOne's team is either the home or
            /// the away side. A null TeamContext or PlayerOne throws here.
            /// </summary>
            public bool IsGameInWeek(Game a)
            {
                return a.WeekNumber == Week && (a.HomeTeamID == TeamContext.PlayerOne.TeamID || a.AwayTeamID == TeamContext.PlayerOne.TeamID);
            }

            /// <summary>
            /// Builds the token by putting the same table delimiter on both sides of the
            /// placeholder's enum name. It then replaces every occurrence of that token with text
            /// resolved from Game and PlayerOne. The method takes and returns the text, so several
            /// placeholders can be applied one after another.
            /// </summary>
            public string FormatPlaceholder(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.Get(805511256) + placeholder.ToString() + StringTable.Get(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, Game, TeamContext.PlayerOne));
            }
        }

        /// <summary>
        /// Captures one season so the predicate below can be handed to LINQ.
        /// </summary>
        private sealed class SeasonStatsContext
        {
            public int Season;

            public bool IsSeasonMatch(PlayerStats a)
            {
                return a.Season == Season;
            }
        }

        /// <summary>
        /// A null TeamId is read through GetValueOrDefault, so it behaves as team 0.
        /// </summary>
        private sealed class MessageRenderContext
        {
            public int? TeamId;

            /// <summary>
            /// A message passes if its type is News or the enum's zero value, and its TeamID equals
            /// TeamId. For example, TeamId null with a zero-typed message for team 0 passes; the
            /// same message for team 7 does not.
            /// </summary>
            public bool IsNewsForTeam(Message a)
            {
                return (a.Type == Enums.MessageType.News || a.Type == default(Enums.MessageType)) && a.TeamID == TeamId.GetValueOrDefault();
            }
        }

        private sealed class FreeAgentTeamFilter
        {
            public int? TeamId;

            /// <summary>
            /// Only FreeAgentSigning messages pass. As above, a null TeamId matches messages whose
            /// TeamID is 0.
            /// </summary>
            public bool IsFreeAgentSigningForTeam(Message a)
            {
                return a.Type == Enums.MessageType.FreeAgentSigning && a.TeamID == TeamId.GetValueOrDefault();
            }
        }

        private sealed class NewsFilter
        {
            public int TeamId;

            /// <summary>
            /// Matches news articles on TeamID alone; the article type is not checked.
            /// </summary>
            public bool IsTeamNews(NewsMessage a)
            {
                return a.TeamID == TeamId;
            }
        }

        private sealed class PerformanceFormatter
        {
            public bool IncludeDetails;

            /// <summary>
            /// The pair holds the player first and the stats second. The stats object renders
            /// itself for that player, with the middle flag fixed to true and only IncludeDetails
            /// varying.
            /// </summary>
            public string FormatPerformance(Pair<Player, PlayerStats> a)
            {
                return a.GetSecond().PerformanceDisplay(a.GetFirst(), true, IncludeDetails);
            }

            /// <summary>
            /// Same output as FormatPerformance.
            /// </summary>
            public string FormatPerformanceB(Pair<Player, PlayerStats> a)
            {
                return a.GetSecond().PerformanceDisplay(a.GetFirst(), true, IncludeDetails);
            }
        }

        /// <summary>
        /// Holds six players so that each ReplaceWithPlayerN method can fill placeholders for its
        /// own player in a separate piece of text.
        /// </summary>
        private sealed class AwardWinners
        {
            public Player Player1;

            public Player Player2;

            public Player Player3;

            public Player Player4;

            public Player Player5;

            public Player Player6;

            public League League2;

            /// <summary>
            /// Same token building as DefensiveAwardContext.FormatPlaceholder, but it resolves with
            /// a null game, so the only context given is Player5.
            /// </summary>
            public string ReplaceWithPlayer5(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.Get(805511256) + placeholder.ToString() + StringTable.Get(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player5));
            }

            public string ReplaceWithPlayer6(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.Get(805511256) + placeholder.ToString() + StringTable.Get(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player6));
            }

            public string ReplaceWithPlayer3(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.Get(805511256) + placeholder.ToString() + StringTable.Get(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player3));
            }

            public string ReplaceWithPlayer4(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.Get(805511256) + placeholder.ToString() + StringTable.Get(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player4));
            }

            public string ReplaceWithPlayer2(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.Get(805511256) + placeholder.ToString() + StringTable.Get(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player2));
            }

            public string ReplaceWithPlayer1(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.Get(805511256) + placeholder.ToString() + StringTable.Get(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player1));
            }
        }

        /// <summary>
        /// Matches on week number only; any team's game in Week qualifies.
        /// </summary>
        private sealed class GameWeekFilter
        {
            public int Week;

            public bool IsGameInWeek(Game a)
            {
                return a.WeekNumber == Week;
            }
        }

        private sealed class ContractPlayerFilter
        {
            public int PlayerId;

            /// <summary>
            /// Equal PlayerIDs match, so a player with several bids yields several matches.
            /// </summary>
            public bool IsContractForPlayer(ContractBid a)
            {
                return a.PlayerID == PlayerId;
            }
        }

        private sealed class FreeAgentValueCalculator
        {
            public Team Team;

            /// <summary>
            /// The value is computed against the captured Team, so the same player can score
            /// differently for different teams.
            /// </summary>
            public double GetFreeAgentValue(Player a)
            {
                return a.FreeAgentPlayerValue(Team);
            }
        }

        private sealed class PositionFilter2
        {
            public FreeAgentValueCalculator ValueCalculator;

            public Enums.Position Position;

            /// <summary>
            /// Only Position is checked; ValueCalculator plays no part in this test.
            /// </summary>
            public bool IsPosition(Player a)
            {
                return a.Position == Position;
            }
        }

        private sealed class ConferenceFilter
        {
            public Conference Conference;

            public bool IsInConference(Team a)
            {
                // Team.Conference is a string compared with the conference's name using ordinal,
                // case-sensitive equality. A null Conference field throws.
                return a.Conference == Conference.GetName();
            }
        }

        private sealed class PlayerMatcher
        {
            public Player Player;

            /// <summary>
            /// Pairs hold the team first and its bid second. Only the bid's PlayerID is compared
            /// with the captured player.
            /// </summary>
            public bool MatchesContractPlayer(Pair<Team, ContractBid> a)
            {
                return a.GetSecond().PlayerID == Player.PlayerID;
            }

            /// <summary>
            /// Same token replacement as AwardWinners, with no game and the captured Player as
            /// context.
            /// </summary>
            public string ReplaceWithPlayer(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.Get(805511256) + placeholder.ToString() + StringTable.Get(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player));
            }

            public bool IsSamePlayer(Player a)
            {
                return a.PlayerID == Player.PlayerID;
            }
        }

        private sealed class PlayerCapCalculator
        {
            public Team Team;

            /// <summary>
            /// A cap value relative to the captured Team, suited to ordering players with OrderBy
            /// or Max.
            /// </summary>
            public double GetCapValue(Player a)
            {
                return a.PlayerCapValue(Team);
            }
        }

        private sealed class RosterContext
        {
            public Team Team;

            public double GetRosterValue(Player a)
            {
                return a.PlayerRosterValue(Team);
            }

            /// <summary>
            /// Returns the same value as GetRosterValue.
            /// </summary>
            public double GetRosterValueB(Player a)
            {
                return a.PlayerRosterValue(Team);
            }
        }

        /// <summary>
        /// Position is the position being filled. CurrentCount and MaxCount decide whether other
        /// positions may also be considered. MinRosterValue set to double.MaxValue means no value
        /// floor.
        /// </summary>
        private sealed class DraftCandidateFilter
        {
            public RosterContext RosterValue;

            public Enums.Position Position;

            public double MinRosterValue;

            public int CurrentCount;

            public int MaxCount;

            public bool IsPosition(Player a)
            {
                return a.Position == Position;
            }

            /// <summary>
            /// &amp;&amp; binds tighter than ||, so a player qualifies on position if he plays
            /// Position, or if CurrentCount exceeds MaxCount and the team is below Draft's cap for
            /// his own position. He must then beat MinRosterValue, unless it is double.MaxValue,
            /// and must not have come from this team. Example: Position QB, CurrentCount 3,
            /// MaxCount 2 lets a WR through while the team is under its WR cap; with CurrentCount 2
            /// only QBs pass. With MinRosterValue 50, a value of exactly 50 fails.
            /// </summary>
            public bool IsCandidate(Player a)
            {
                if (a.Position == Position || CurrentCount > MaxCount && RosterValue.Team.PositionCount(a.Position) < Draft.MaxPositionCountPerTeam(a.Position))
                {
                    if (MinRosterValue.Equals(double.MaxValue) || a.PlayerRosterValue(RosterValue.Team) > MinRosterValue)
                    {
                        return a.PreviousTeamID != RosterValue.Team.TeamID;
                    }
                }
                return false;
            }
        }

        private sealed class PlayerIdMatcher
        {
            public DraftCandidateFilter Filter;

            public RosterContext RosterValue;

            public Player Player;

            /// <summary>
            /// Matches by PlayerID; Filter and RosterValue are only carried along.
            /// </summary>
            public bool IsSamePlayerId(Player a)
            {
                return a.PlayerID == Player.PlayerID;
            }
        }

        private sealed class FormCloseHandler
        {
            public ProgressForm Window;

            /// <summary>
            /// The signature fits EventHandler, and sender is ignored. The captured Window is
            /// closed and then disposed, so Window must be set before the event fires.
            /// </summary>
            public void OnClosed(object sender, EventArgs e)
            {
                Window.Close();
                Window.Dispose();
            }
        }

        private sealed class TeamNameContext
        {
            public string TeamName;

            /// <summary>
            /// The same table-string substitution is applied to TeamName before each comparison.
            /// The result is compared exactly with City, TeamName and Mascot, stopping at the first
            /// equal one.
            /// </summary>
            public bool MatchesTeamName(Team a)
            {
                return a.City == TeamName.Replace(StringTable.Get(805555031), StringTable.Get(805529828)) || a.TeamName == TeamName.Replace(StringTable.Get(805555031), StringTable.Get(805529828)) || a.Mascot == TeamName.Replace(StringTable.Get(805555031), StringTable.Get(805529828));
            }
        }

        private sealed class RosterTrimContext
        {
            public Team Team;

            /// <summary>
            /// Both methods return the same roster value against the captured Team.
            /// </summary>
            public double GetRosterValue(Player a)
            {
                return a.PlayerRosterValue(Team);
            }

            public double GetRosterValueB(Player a)
            {
                return a.PlayerRosterValue(Team);
            }
        }

        private sealed class TeamIdentifierMatcher
        {
            public string Identifier;

            public string OtherIdentifier;

            /// <summary>
            /// Checks City, TeamName, Mascot and Abbreviation in that order using exact,
            /// case-sensitive string equality.
            /// </summary>
            public bool MatchesIdentifier(Team a)
            {
                return a.City == Identifier || a.TeamName == Identifier || a.Mascot == Identifier || a.Abbreviation == Identifier;
            }

            /// <summary>
            /// The same test as MatchesIdentifier against the second string, so one holder can
            /// serve two separate team look-ups.
            /// </summary>
            public bool MatchesOtherIdentifier(Team a)
            {
                return a.City == OtherIdentifier || a.TeamName == OtherIdentifier || a.Mascot == OtherIdentifier || a.Abbreviation == OtherIdentifier;
            }
        }

        private sealed class PropertyValueReader
        {
            /// <summary>
            /// Must name a property the type descriptor exposes for Team.
            /// </summary>
            public string PropertyName;

            /// <summary>
            /// The property is read by name through the type's property descriptors, which also
            /// know it under its BindingName look-ups. A misspelled or missing property throws at
            /// run time instead of failing to compile.
            /// </summary>
            public object GetPropertyValue(Team a)
            {
                return System.ComponentModel.TypeDescriptor.GetProperties(a)[PropertyName].GetValue(a);
            }

            /// <summary>
            /// Same body and result as GetPropertyValue.
            /// </summary>
            public object GetPropertyValueB(Team a)
            {
                return System.ComponentModel.TypeDescriptor.GetProperties(a)[PropertyName].GetValue(a);
            }
        }

        private sealed class TeamIdLookup
        {
            public int TeamId;

            /// <summary>
            /// Exact TeamID match; a missing id simply matches nothing.
            /// </summary>
            public bool IsTeamId(Team a)
            {
                return a.TeamID == TeamId;
            }
        }
    }


    /// <summary>
    /// Protobuf field numbers 1 to 3 identify the stored data, so renumbering them breaks reading
    /// saves written earlier.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class LeagueHistory
    {
        [ProtoMember(1)]
        private int season;
        [ProtoMember(2)]
        private Enums.HistoryType type;
        [ProtoMember(3)]
        private string html;

        /// <summary>
        /// Getter and setter are overloads of one method name rather than a property.
        /// </summary>
        public int Season()
        {
            return season;
        }

        public void Season(int a)
        {
            season = a;
        }

        public Enums.HistoryType HistoryType()
        {
            return type;
        }

        public void HistoryType(Enums.HistoryType a)
        {
            type = a;
        }

        /// <summary>
        /// The field holds the encoded form; this returns the decoded text.
        /// </summary>
        public string Html()
        {
            return TextCodec.Decode(html);
        }

        /// <summary>
        /// Encodes the text before storing it, so the field never holds the plain text passed in.
        /// </summary>
        public void Html(string a)
        {
            html = TextCodec.Encode(a);
        }
    }


    /// <summary>
    /// Data binding sees these two properties through BindingNameProvider, keyed by the BindingName
    /// table ids.
    /// </summary>
    [System.ComponentModel.TypeDescriptionProvider(typeof(BindingNameProvider))]
    public class ListItem
    {
        [BindingName(805451366)]
        public int id { get; set; }

        [BindingName(805525576)]
        public string value { get; set; }
    }


    /// <summary>
    /// Fields 1 to 11 are protobuf-serialized. The strings from, subject and text are stored
    /// encoded through their properties.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class Message
    {
        [ProtoMember(1)]
        private string from;
        [ProtoMember(2)]
        private Enums.MessageType type;
        [ProtoMember(3)]
        private int fromteamid;
        [ProtoMember(4)]
        private int teamid;
        [ProtoMember(5)]
        private int playerid;
        [ProtoMember(6)]
        private string subject;
        [ProtoMember(7)]
        private string text;
        [ProtoMember(8)]
        private bool read;
        [ProtoMember(9)]
        private int sequence;
        [ProtoMember(10)]
        private int week;
        [ProtoMember(11)]
        private int season;

        /// <summary>
        /// Reads the current league to stamp the message. Sequence is one past the current message
        /// count, so with 41 messages stored this becomes 42. Week comes from ProcessWeek() and
        /// Season from the current season. Type stays at the enum's zero value until it is set.
        /// </summary>
        public Message()
        {
            Subject = string.Empty;
            Text = string.Empty;
            Read = false;
            FromTeamID = 0;
            From = string.Empty;
            Subject = string.Empty;
            Text = string.Empty;
            // The count is read before this message is added anywhere, hence the + 1.
            Sequence = SessionState.CurrentLeague.GetMessages().Count + 1;
            Week = SessionState.CurrentLeague.ProcessWeek();
            Season = SessionState.CurrentLeague.GetCurrentSeason();
        }

        public Enums.MessageType Type
        {
            get { return type; }
            set { type = value; }
        }

        public int FromTeamID
        {
            get { return fromteamid; }
            set { fromteamid = value; }
        }

        public int TeamID
        {
            get { return teamid; }
            set { teamid = value; }
        }

        public int PlayerID
        {
            get { return playerid; }
            set { playerid = value; }
        }

        public int Week
        {
            get { return week; }
            set { week = value; }
        }

        public int Season
        {
            get { return season; }
            set { season = value; }
        }

        /// <summary>
        /// Getter: an empty or null raw field yields an empty string. EMail, FreeAgentSigning and
        /// unlisted types return the decoded text alone; the four listed types get a week and
        /// season prefix.
        /// </summary>
        public string Text
        {
            get
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }
                switch (Type)
                {
                    case Enums.MessageType.EMail:
                    case Enums.MessageType.FreeAgentSigning:
                        return TextCodec.Decode(text);
                    case Enums.MessageType.Transaction:
                    case Enums.MessageType.Injury:
                    case Enums.MessageType.News:
                    case Enums.MessageType.PlayerHistory:
                        // The -99 and -100 checks must come before the general Week < 0 test, or
                        // these weeks would take that branch instead.
                        if (Week == -99)
                        {
                            return string.Format(StringTable.Get(805449652), Season, TextCodec.Decode(text));
                        }
                        if (Week == -100)
                        {
                            return string.Format(StringTable.Get(805449617), Season, TextCodec.Decode(text));
                        }
                        if (Week < 0 && Season != 0)
                        {
                            // Turns the negative week into the text shown in the first slot of the
                            // format.
                            string a = GameDataUtilities.GetYardsDescription(Week);
                            return string.Format(StringTable.Get(805449720), a, Season, TextCodec.Decode(text));
                        }
                        if (Week < 0 && Season == 0)
                        {
                            return string.Format(StringTable.Get(805449708), TextCodec.Decode(text));
                        }
                        // Example: Week 3 and Season 2 use the table format with 3, 2 and the
                        // decoded text. Week 3 and Season 0 drop the season.
                        if (Week > 0 && Season != 0)
                        {
                            return string.Format(StringTable.Get(805449683), Week, Season, TextCodec.Decode(text));
                        }
                        if (Week > 0 && Season == 0)
                        {
                            return string.Format(StringTable.Get(805449530), Week, TextCodec.Decode(text));
                        }
                        if (Week == 0 && Season != 0)
                        {
                            return string.Format(StringTable.Get(805510331), Season, TextCodec.Decode(text));
                        }
                        // Reached only when both Week and Season are 0.
                        return string.Format(StringTable.Get(805551114), TextCodec.Decode(text));
                    default:
                        return TextCodec.Decode(text);
                }
            }
            set
            {
                // Setter: always encodes, including string.Empty set by the constructor.
                text = TextCodec.Encode(value);
            }
        }

        public string Subject
        {
            get
            {
                if (string.IsNullOrEmpty(subject))
                {
                    return string.Empty;
                }
                // Same guard-then-decode pattern as Text, without any prefix.
                return TextCodec.Decode(subject);
            }
            set
            {
                subject = TextCodec.Encode(value);
            }
        }

        public string From
        {
            get
            {
                if (string.IsNullOrEmpty(from))
                {
                    return string.Empty;
                }
                return TextCodec.Decode(from);
            }
            set
            {
                from = TextCodec.Encode(value);
            }
        }

        public bool Read
        {
            get { return read; }
            set { read = value; }
        }

        public int Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        public override string ToString()
        {
            // Uses the formatted Text, so week and season prefixes appear in this string too.
            return string.Concat(Sequence, StringTable.Get(805524210), Text);
        }
    }


    [Serializable]
    [ProtoContract]
    public class NewsMessage
    {
        /// <summary>
        /// Header and body are stored encoded; the ids and the date are stored as given.
        /// </summary>
        [ProtoMember(1)]
        private Enums.NewsMessageType _Type;
        [ProtoMember(2)]
        private int _PlayerID;
        [ProtoMember(3)]
        private int _TeamID;
        [ProtoMember(4)]
        private string _ArticleHeader;
        [ProtoMember(5)]
        private string _ArticleText;
        [ProtoMember(6)]
        private DateTime _ArticleDate;

        public Enums.NewsMessageType Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
            }
        }

        public int PlayerID
        {
            get { return _PlayerID; }
            set { _PlayerID = value; }
        }

        public int TeamID
        {
            get { return _TeamID; }
            set { _TeamID = value; }
        }

        public string ArticleHeader
        {
            // Unlike Message, there is no empty-field check before decoding.
            get { return TextCodec.Decode(_ArticleHeader); }
            set { _ArticleHeader = TextCodec.Encode(value); }
        }

        public string ArticleText
        {
            get
            {
                return TextCodec.Decode(_ArticleText);
            }
            set
            {
                _ArticleText = TextCodec.Encode(value);
            }
        }

        public DateTime ArticleDate
        {
            get
            {
                return _ArticleDate;
            }
            set
            {
                _ArticleDate = value;
            }
        }
    }


    /// <summary>
    /// A defensive formation whose depth chart has eleven slots, filled when constructed with true.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class Nickel : Formation
    {
        /// <summary>
        /// Does no setup, so DepthChart and Name stay as the base class leaves them.
        /// </summary>
        public Nickel()
        {
        }

        public Nickel(bool a)
        {
            if (a)
            {
                SetUpDepthChart();
            }
        }

        /// <summary>
        /// Maps a slot number from 1 to 11 to the positions listed for it. Any other number returns
        /// an empty list. A new list is built on each call, so callers may change it freely.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int a)
        {
            List<Enums.Position> positions = new List<Enums.Position>();
            var position = a;
            switch (position)
            {
                case 1:
                case 2:
                    positions.Add(Enums.Position.DE);
                    positions.Add(Enums.Position.DT);
                    break;
                case 3:
                case 4:
                    positions.Add(Enums.Position.DE);
                    positions.Add(Enums.Position.DT);
                    break;
                // Slots 5 and 6 list LB, SS and DE, although SetUpDepthChart sets their primary
                // position to LB.
                case 5:
                case 6:
                    positions.Add(Enums.Position.LB);
                    positions.Add(Enums.Position.SS);
                    positions.Add(Enums.Position.DE);
                    break;
                case 7:
                    positions.Add(Enums.Position.FS);
                    positions.Add(Enums.Position.SS);
                    positions.Add(Enums.Position.CB);
                    positions.Add(Enums.Position.LB);
                    break;
                case 8:
                case 9:
                    positions.Add(Enums.Position.FS);
                    positions.Add(Enums.Position.CB);
                    break;
                case 10:
                    positions.Add(Enums.Position.FS);
                    positions.Add(Enums.Position.SS);
                    break;
                case 11:
                    positions.Add(Enums.Position.FS);
                    positions.Add(Enums.Position.SS);
                    positions.Add(Enums.Position.LB);
                    break;
            }
            return positions;
        }

        private void SetUpDepthChart()
        {
            // Replaces any existing depth chart before labelling it.
            this.DepthChart = new DepthChart(true);
            Name = Enums.Formation.Nickel;
            // This is the same table entry that Playbook.IsValid compares a playbook's Type
            // against.
            Type = StringTable.Get(805521609);
            // Three rows per slot each get the same label and primary position. Each Slot_N array
            // must hold at least three entries, or indexing throws.
            for (int num = 0; num < 3; num = checked(num + 1))
            {
                this.DepthChart.Slot_1[num].SlotLabel = StringTable.Get(805521607);
                this.DepthChart.Slot_1[num].PrimaryPosition = Enums.Position.DE;
                this.DepthChart.Slot_2[num].SlotLabel = StringTable.Get(805521457);
                this.DepthChart.Slot_2[num].PrimaryPosition = Enums.Position.DE;
                this.DepthChart.Slot_3[num].SlotLabel = StringTable.Get(805521451);
                this.DepthChart.Slot_3[num].PrimaryPosition = Enums.Position.DT;
                this.DepthChart.Slot_4[num].SlotLabel = StringTable.Get(805521445);
                this.DepthChart.Slot_4[num].PrimaryPosition = Enums.Position.DT;
                this.DepthChart.Slot_5[num].SlotLabel = StringTable.Get(805521439);
                this.DepthChart.Slot_5[num].PrimaryPosition = Enums.Position.LB;
                this.DepthChart.Slot_6[num].SlotLabel = StringTable.Get(805521417);
                this.DepthChart.Slot_6[num].PrimaryPosition = Enums.Position.LB;
                this.DepthChart.Slot_7[num].SlotLabel = StringTable.Get(805529545);
                this.DepthChart.Slot_7[num].PrimaryPosition = Enums.Position.SS;
                this.DepthChart.Slot_8[num].SlotLabel = StringTable.Get(805521533);
                this.DepthChart.Slot_8[num].PrimaryPosition = Enums.Position.CB;
                this.DepthChart.Slot_9[num].SlotLabel = StringTable.Get(805521527);
                this.DepthChart.Slot_9[num].PrimaryPosition = Enums.Position.CB;
                this.DepthChart.Slot_10[num].SlotLabel = StringTable.Get(805521505);
                this.DepthChart.Slot_10[num].PrimaryPosition = Enums.Position.FS;
                this.DepthChart.Slot_11[num].SlotLabel = StringTable.Get(805525643);
                this.DepthChart.Slot_11[num].PrimaryPosition = Enums.Position.SS;
            }
        }
    }


    /// <summary>
    /// Each trait is an int with a fixed protobuf number and a Tag label; no range is enforced
    /// here.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class Personality
    {
        [Tag("PlayerID")]
        [ProtoMember(1)]
        public int PlayerID { get; set; }

        [ProtoMember(2)]
        [Tag("Leadership")]
        public int Leadership { get; set; }

        [Tag("Work Ethic")]
        [ProtoMember(3)]
        public int WorkEthic { get; set; }

        [Tag("Competitiveness")]
        [ProtoMember(4)]
        public int Competitiveness { get; set; }

        [ProtoMember(5)]
        [Tag("Team Player")]
        public int TeamPlayer { get; set; }

        [ProtoMember(6)]
        [Tag("Sportsmanship")]
        public int Sportsmanship { get; set; }

        [ProtoMember(7)]
        [Tag("Social Disposition")]
        public int SocialDisposition { get; set; }

        [ProtoMember(8)]
        [Tag("Money")]
        public int Money { get; set; }

        [Tag("Security")]
        [ProtoMember(9)]
        public int Security { get; set; }

        [Tag("Loyalty")]
        [ProtoMember(10)]
        public int Loyalty { get; set; }

        [Tag("Winning")]
        [ProtoMember(11)]
        public int Winning { get; set; }

        [Tag("Playing Time")]
        [ProtoMember(12)]
        public int PlayingTime { get; set; }

        [Tag("Close To Home")]
        [ProtoMember(13)]
        public int CloseToHome { get; set; }

        [ProtoMember(14)]
        [Tag("Market Size")]
        public int MarketSize { get; set; }

        [ProtoMember(15)]
        [Tag("Morale")]
        public int Morale { get; set; }
    }


    [Serializable]
    [ProtoContract]
    [System.ComponentModel.TypeDescriptionProvider(typeof(BindingNameProvider))]
    public class Play
    {
        /// <summary>
        /// Protobuf fields 1 to 5; changing these numbers breaks stored plays.
        /// </summary>
        [ProtoMember(1)]
        private string m_Name;
        [ProtoMember(2)]
        private string m_Type;
        [ProtoMember(3)]
        private List<Slot> m_Slots = new List<Slot>();
        [ProtoMember(4)]
        private Enums.Formation m_Formation;
        [ProtoMember(5)]
        private int m_Frequency;

        /// <summary>
        /// m_Slots already has a list from its initializer; this assigns a second empty list, so
        /// Slots is non-null after construction.
        /// </summary>
        public Play()
        {
            Slots = new List<Slot>();
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public List<Slot> Slots
        {
            get { return m_Slots; }
            set { m_Slots = value; }
        }

        public Enums.Formation Formation
        {
            get { return m_Formation; }
            set { m_Formation = value; }
        }

        /// <summary>
        /// Reading a stored 0 writes 1 back into the field, so the getter changes state. Negative
        /// values are returned unchanged.
        /// </summary>
        public int Frequency
        {
            get
            {
                if (m_Frequency == 0)
                {
                    m_Frequency = 1;
                }
                return m_Frequency;
            }
            set { m_Frequency = value; }
        }

        /// <summary>
        /// Yields the table text followed by the formation's enum name and the play name. For
        /// example, Formation Nickel and Name "Blitz" give the table text plus " Nickel Blitz".
        /// </summary>
        [BindingName(805526982)]
        public string NameAndFormation
        {
            get { return string.Format(StringTable.Get(805449421) + " {0} {1}", Formation, Name); } // the stand-in text has no placeholders; the play must stay told apart
        }

        /// <summary>
        /// Adds Frequency after the name. Frequency is read through its getter, so a stored 0 shows
        /// as 1 and is saved as 1 from then on.
        /// </summary>
        [BindingName(805527052)]
        public string DisplayValue
        {
            get
            {
                return string.Format(StringTable.Get(805449277) + " {0} {1} {2}", Formation, Name, Frequency); // as NameAndFormation
            }
        }
    }


    [Serializable]
    [ProtoContract]
    public class Playbook
    {
        [ProtoMember(1)]
        private string m_Type;
        [ProtoMember(2)]
        private string m_Name;
        [ProtoMember(3)]
        private List<Play> m_Plays = new List<Play>();

        public Playbook()
        {
            Plays = new List<Play>();
        }

        /// <summary>
        /// For one table type, the playbook needs at least the league's run and pass minimums,
        /// counted by play type. For the type Nickel uses, it needs at least one play. Any other
        /// type is valid. Example: with minimums of 5 and 5, four run plays make the book invalid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                var flag = true;
                if (Type == StringTable.Get(805526682))
                {
                    if (Enumerable.Count<Play>(Plays, IsRunPlay) < SessionState.CurrentLeague.GetPlaybookRunMinimum()
                        || Enumerable.Count<Play>(Plays, IsPassPlay) < SessionState.CurrentLeague.GetPlaybookPassMinimum())
                    {
                        flag = false;
                    }
                }
                else if (Type == StringTable.Get(805521609) && Plays.Count == 0)
                {
                    flag = false;
                }
                return flag;
            }
        }

        /// <summary>
        /// Play declares no Equals override, so Contains compares references. The same object is
        /// not added twice, but an equal copy is.
        /// </summary>
        public void AddPlay(Play p)
        {
            if (!Plays.Contains(p))
            {
                Plays.Add(p);
            }
        }

        /// <summary>
        /// List.Remove takes out only the first occurrence of that reference.
        /// </summary>
        public void RemovePlay(Play p)
        {
            if (Plays.Contains(p))
            {
                Plays.Remove(p);
            }
        }

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public List<Play> Plays
        {
            get
            {
                return m_Plays;
            }
            set
            {
                m_Plays = value;
            }
        }

        private static bool IsRunPlay(Play a)
        {
            // Plays carry the simulator's play types (Constant.PlayTypes); case is ignored.
            return string.Equals(a.Type, StringTable.Get(805550470), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Same case-insensitive comparison as IsRunPlay, against the other play type.
        /// </summary>
        private static bool IsPassPlay(Play a)
        {
            return string.Equals(a.Type, StringTable.Get(805550477), StringComparison.OrdinalIgnoreCase);
        }
    }


    /// <summary>
    /// One play-calling setup per scenario, naming a playbook and two ratios.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class PlayCallingPreference
    {
        [ProtoMember(1)]
        private Enums.ScenarioType _Scenario;
        [ProtoMember(2)]
        private string _Playbook;
        [ProtoMember(3)]
        private int _RunPassRatio;
        [ProtoMember(4)]
        private int _CoverBlitzRatio;

        public Enums.ScenarioType Scenario
        {
            get
            {
                return _Scenario;
            }
            set
            {
                _Scenario = value;
            }
        }

        public string Playbook
        {
            get { return _Playbook; }
            set { _Playbook = value; }
        }

        /// <summary>
        /// Stored as given; this class enforces no range for either ratio.
        /// </summary>
        public int RunPassRatio
        {
            get { return _RunPassRatio; }
            set { _RunPassRatio = value; }
        }

        public int CoverBlitzRatio
        {
            get { return _CoverBlitzRatio; }
            set
            {
                _CoverBlitzRatio = value;
            }
        }
    }
}
