/*
 * Holds small selector and predicate methods over players, teams, games, messages, draft picks,
 * schedules and HTML nodes. Their signatures match the Func delegates taken by LINQ operators such
 * as Where, OrderBy, ThenBy, SelectMany and Aggregate. The nested sealed classes keep values in
 * public fields (a season, team id, player id, week, game or player) and expose instance methods
 * that test or rewrite each element against those fields. GameSets and NewsWeekFilter build a
 * fresh inner closure object on each call. Static members that need league state read
 * SessionState.CurrentLeague, while the non-static ones read this League instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Net.Mail;
using Ionic.Zip;
using ProtoBuf;
using HtmlAgilityPack;
using System.Media;
using PFS;
using System.Runtime.Serialization.Formatters.Binary;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// Reads GameStats, the single-game stat line, rather than the season or career totals used
        /// further down. With the two name keys that follow, the signatures fit an ordering by the
        /// stat with ties broken by last name, then first name.
        /// </summary>
        static int SelectGamePassingAttempts(Player a)
        {
            return a.GameStats.PassingAttempts;
        }

        /// <summary>
        /// The string key sorts with the default comparer when used in OrderBy or ThenBy, which is
        /// culture-sensitive. A null LastName sorts before any other string rather than throwing.
        /// </summary>
        static string LastNameKeyPassing(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeyPassing(Player a)
        {
            return a.FirstName;
        }

        /// <summary>
        /// Same pattern as the passing group: an integer game stat followed by last-name and
        /// first-name tie-breakers.
        /// </summary>
        static int SelectGameRushingAttempts(Player a)
        {
            return a.GameStats.RushingAttempts;
        }

        static string LastNameKeyRushing(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeyRushing(Player a)
        {
            return a.FirstName;
        }

        static int SelectGameCatches(Player a)
        {
            return a.GameStats.Catches;
        }

        static string LastNameKeyCatches(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeyCatches(Player a)
        {
            return a.FirstName;
        }

        /// <summary>
        /// Counts field goals attempted, not made, so a kicker who missed every try still ranks by
        /// volume.
        /// </summary>
        static int SelectGameFgAttempted(Player a)
        {
            return a.GameStats.FGAttempted;
        }

        static string LastNameKeyFgAttempts(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeyFgAttempts(Player a)
        {
            return a.FirstName;
        }

        static int SelectGameTackles(Player a)
        {
            return a.GameStats.Tackles;
        }

        static string LastNameKeyTackles(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeyTackles(Player a)
        {
            return a.FirstName;
        }

        /// <summary>
        /// From here the selectors read SeasonStats, the running totals for the season, instead of
        /// the one-game GameStats above.
        /// </summary>
        static int SelectSeasonPassingYards(Player a)
        {
            return a.SeasonStats.PassingYards;
        }

        static string LastNameKeySeasonPassing(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeySeasonPassing(Player a)
        {
            return a.FirstName;
        }

        static int SelectSeasonRushingYards(Player a)
        {
            return a.SeasonStats.RushingYards;
        }

        static string LastNameKeySeasonRushing(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeySeasonRushing(Player a)
        {
            return a.FirstName;
        }

        static int SelectSeasonReceivingYards(Player a)
        {
            return a.SeasonStats.ReceivingYards;
        }

        static string LastNameKeySeasonReceiving(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeySeasonReceiving(Player a)
        {
            return a.FirstName;
        }

        static int SelectSeasonTackles(Player a)
        {
            return a.SeasonStats.Tackles;
        }

        static string LastNameKeySeasonTackles(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeySeasonTackles(Player a)
        {
            return a.FirstName;
        }

        /// <summary>
        /// Sacks, safeties and interceptions follow the same stat-then-names key layout as the
        /// groups above.
        /// </summary>
        static int SelectSeasonSacks(Player a)
        {
            return a.SeasonStats.Sacks;
        }

        static string LastNameKeySacks(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeySacks(Player a)
        {
            return a.FirstName;
        }

        static int SelectSeasonSafeties(Player a)
        {
            return a.SeasonStats.Safeties;
        }

        static string LastNameKeySafeties(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeySafeties(Player a)
        {
            return a.FirstName;
        }

        static int SelectSeasonInterceptions(Player a)
        {
            return a.SeasonStats.Interceptions;
        }

        static string LastNameKeyInterceptions(Player a)
        {
            return a.LastName;
        }

        static string FirstNameKeyInterceptions(Player a)
        {
            return a.FirstName;
        }

        /// <summary>
        /// Only an exact Round of 1 passes; paired with SelectPickNumber the signatures fit listing
        /// first-round picks in pick order.
        /// </summary>
        static bool IsFirstRoundPick(DraftPick a)
        {
            return a.Round == 1;
        }

        static int SelectPickNumber(DraftPick a)
        {
            return a.Pick;
        }

        /// <summary>
        /// Returns the whole StatsCollection, so a SelectMany over teams flattens every stat line
        /// of every team, for every season held, into one sequence.
        /// </summary>
        static IEnumerable<PlayerStats> SelectTeamStats(Team a)
        {
            return a.StatsCollection;
        }

        /// <summary>
        /// Exact enum comparison; a game whose type is neither RegularSeason nor Playoffs fails
        /// both this and IsPlayoffGame.
        /// </summary>
        static bool IsRegularSeasonGame(Game a)
        {
            return a.GameType == Enums.GameType.RegularSeason;
        }

        static bool IsPlayoffGame(Game a)
        {
            return a.GameType == Enums.GameType.Playoffs;
        }

        /// <summary>
        /// Type is tested first, so the text search runs only for PlayerHistory messages. On such a
        /// message a null Text throws, and Contains is ordinal and case-sensitive, so a different
        /// casing of the marker does not match.
        /// </summary>
        static bool IsPlayerHistoryMessage(Message a)
        {
            return a.Type == Enums.MessageType.PlayerHistory && a.Text.Contains("Feats:");
        }

        /// <summary>
        /// Being static, this reads the season from SessionState.CurrentLeague rather than from
        /// this instance, and calls GetCurrentSeason once per element tested.
        /// </summary>
        static bool IsCurrentSeasonStat(PlayerStats a)
        {
            return a.Season == SessionState.CurrentLeague.GetCurrentSeason();
        }

        static bool IsCurrentSeasonRecord(PlayerStats a)
        {
            return a.Season == SessionState.CurrentLeague.GetCurrentSeason();
        }

        /// <summary>
        /// Integer keys on PlayerID. Two distinct Player objects with the same ID give equal keys,
        /// so a join, group or distinct keyed this way treats them as one player.
        /// </summary>
        static int SelectPlayerIdKey1(Player a)
        {
            return a.PlayerID;
        }

        static int SelectPlayerIdKey2(Player a)
        {
            return a.PlayerID;
        }

        static int SelectPlayerIdKey3(Player a)
        {
            return a.PlayerID;
        }

        /// <summary>
        /// With MakeConferenceDivisionPair, SelectPairTeams and SelectPairTeam, the signatures fit
        /// two chained SelectMany steps: conferences to (conference, division) pairs, then pairs to
        /// teams.
        /// </summary>
        static IEnumerable<Division> SelectConferenceDivisions(Conference a)
        {
            return a.GetDivisions();
        }

        /// <summary>
        /// Carries the conference alongside each division, so a later step can still see which
        /// conference a division came from.
        /// </summary>
        static Pair<Conference, Division> MakeConferenceDivisionPair(Conference a, Division f)
        {
            return new Pair<Conference, Division>(a, f);
        }

        static IEnumerable<Team> SelectPairTeams(Pair<Conference, Division> a)
        {
            return a.GetSecond().Teams;
        }

        /// <summary>
        /// The result selector ignores the pair and yields only the team, so the conference and
        /// division context is dropped at this step.
        /// </summary>
        static Team SelectPairTeam(Pair<Conference, Division> a, Team f)
        {
            return f;
        }

        /// <summary>
        /// Instance method: compares with this league's current season, not with
        /// SessionState.CurrentLeague as the static season predicates do.
        /// </summary>
        bool IsScheduleForCurrentSeason(Schedule a)
        {
            return a.GetSeason() == GetCurrentSeason();
        }

        /// <summary>
        /// GetMostRecentWeekProcessed is called for every game tested, and only games whose
        /// WeekNumber equals it pass.
        /// </summary>
        bool IsGameInCurrentWeek(Game a)
        {
            return a.WeekNumber == GetMostRecentWeekProcessed();
        }

        /// <summary>
        /// The signature fits Aggregate over strings. For "a", "b", "c" the fold gives "ab" and
        /// then "abc", building a new string at each step.
        /// </summary>
        static string ConcatStrings(string first, string second)
        {
            return first + second;
        }

        /// <summary>
        /// Tests membership in GameDataUtilities.DefensivePositions; the "second" set below tests
        /// OffensivePositions.
        /// </summary>
        static bool IsInFirstPositionSet(Player a)
        {
            return GameDataUtilities.DefensivePositions.Contains(a.Position);
        }

        /// <summary>
        /// With MakePlayerStatsPair, SelectPairPerformance and SelectPairPlayer, the signatures fit
        /// flattening players into one (player, game line) pair per game, ordering by that game's
        /// PerformanceValue and mapping back to the player. A player with several strong games can
        /// therefore appear more than once.
        /// </summary>
        static IEnumerable<PlayerStats> SelectPlayerGames(Player a)
        {
            return a.Games;
        }

        static Pair<Player, PlayerStats> MakePlayerStatsPair(Player a, PlayerStats f)
        {
            return new Pair<Player, PlayerStats>(a, f);
        }

        static int SelectPairPerformance(Pair<Player, PlayerStats> a)
        {
            return a.GetSecond().PerformanceValue;
        }

        static Player SelectPairPlayer(Pair<Player, PlayerStats> a)
        {
            return a.GetFirst();
        }

        static bool IsInSecondPositionSet(Player a)
        {
            return GameDataUtilities.OffensivePositions.Contains(a.Position);
        }

        static IEnumerable<PlayerStats> SelectPlayerGamesAlt(Player a)
        {
            return a.Games;
        }

        static Pair<Player, PlayerStats> MakePlayerStatsPairAlt(Player a, PlayerStats f)
        {
            return new Pair<Player, PlayerStats>(a, f);
        }

        static int SelectPairPerformanceAlt(Pair<Player, PlayerStats> a)
        {
            return a.GetSecond().PerformanceValue;
        }

        static Player SelectPairPlayerAlt(Pair<Player, PlayerStats> a)
        {
            return a.GetFirst();
        }

        /// <summary>
        /// Passes games whose Simmed flag is false.
        /// </summary>
        static bool IsNotSimmed(Game a)
        {
            return !a.Simmed;
        }

        static int SelectGameWeekNumber(Game a)
        {
            return a.WeekNumber;
        }

        /// <summary>
        /// GetConferences()[0] needs at least one conference, or the index throws. Names are
        /// compared with ==, so the match is ordinal and case-sensitive, and a null team Conference
        /// simply fails.
        /// </summary>
        static bool IsInFirstConference(Team a)
        {
            return a.Conference == SessionState.CurrentLeague.GetConferences()[0].GetName();
        }

        static bool IsInSecondConference(Team a)
        {
            return a.Conference == SessionState.CurrentLeague.GetConferences()[1].GetName();
        }

        /// <summary>
        /// Indexes the second conference's fourth division, so the league needs at least two
        /// conferences, and that conference at least four divisions, or the index throws. Equals is
        /// called on the team's Division, so a null Division throws NullReferenceException instead
        /// of returning false. The conference and division lists are fetched again on every call.
        /// </summary>
        static bool IsInConference2Division4(Team a)
        {
            return a.Division.Equals(SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[3].Name);
        }

        static bool IsInConference2Division3(Team a)
        {
            return a.Division.Equals(SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2].Name);
        }

        static bool IsInConference2Division2(Team a)
        {
            return a.Division.Equals(SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1].Name);
        }

        static bool IsInConference2Division1(Team a)
        {
            return a.Division.Equals(SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0].Name);
        }

        static bool IsInConference1Division4(Team a)
        {
            return a.Division.Equals(SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[3].Name);
        }

        static bool IsInConference1Division3(Team a)
        {
            return a.Division.Equals(SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2].Name);
        }

        static bool IsInConference1Division2(Team a)
        {
            return a.Division.Equals(SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1].Name);
        }

        /// <summary>
        /// Uses index 0 for both the conference and the division; the other seven predicates differ
        /// only in those two indexes.
        /// </summary>
        static bool IsInConference1Division1(Team a)
        {
            return a.Division.Equals(SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0].Name);
        }

        static IEnumerable<Team> SelectDivisionTeams(Division a)
        {
            return a.Teams;
        }

        static IEnumerable<Team> SelectDivisionTeamsAlt(Division a)
        {
            return a.Teams;
        }

        static string SelectTeamName(Team a)
        {
            return a.TeamName;
        }

        /// <summary>
        /// Wins is a short. Ordering by it works, but Enumerable.Sum has no overload for short, so
        /// totalling it needs a widening projection first.
        /// </summary>
        static short SelectTeamCareerWins(Team a)
        {
            return a.CareerStats.Wins;
        }

        /// <summary>
        /// Passes teams whose LoggedIn flag is set.
        /// </summary>
        static bool IsTeamLoggedIn(Team a)
        {
            return a.LoggedIn;
        }

        /// <summary>
        /// Looks the ID up through SessionState.CurrentLeague. Paired with IsPlayerPresent, a
        /// Select then Where keeps only the IDs for which the lookup returned a player, dropping
        /// any null results.
        /// </summary>
        static Player FindPlayerById(int a)
        {
            return SessionState.CurrentLeague.FindPlayer(a);
        }

        static bool IsPlayerPresent(Player a)
        {
            return a != null;
        }

        static bool IsOnTradeBlock(Player a)
        {
            return a.TradeBlock;
        }

        static bool IsHallOfFameMember(Player a)
        {
            return a.HallOfFameMember;
        }

        /// <summary>
        /// A player with zero GamesStarted fails, even if he appeared in games without starting.
        /// </summary>
        static bool HasStartedGames(Player a)
        {
            return a.SeasonStats.GamesStarted > 0;
        }

        /// <summary>
        /// The eligibility rule lives entirely in GameDataUtilities.IsPlayerWithinLimits; this
        /// method only adapts it to a Func&lt;Player, bool&gt;.
        /// </summary>
        static bool IsPlayerEligible(Player a)
        {
            return GameDataUtilities.IsPlayerWithinLimits(a);
        }

        /// <summary>
        /// Position and name selectors; as OrderBy then ThenBy they group players by position and
        /// sort by name within each position.
        /// </summary>
        static Enums.Position SelectPlayerPosition1(Player a)
        {
            return a.Position;
        }

        static string SelectPlayerName1(Player a)
        {
            return a.PlayerName;
        }

        static Enums.Position SelectPlayerPosition2(Player a)
        {
            return a.Position;
        }

        static string SelectPlayerName2(Player a)
        {
            return a.PlayerName;
        }

        static int SelectPlayerRating(Player a)
        {
            return a.PlayerRating;
        }

        static Enums.Position SelectPlayerPosition3(Player a)
        {
            return a.Position;
        }

        static string SelectPlayerName3(Player a)
        {
            return a.PlayerName;
        }

        static string SelectTeamCity1(Team a)
        {
            return a.City;
        }

        static double SelectTeamPowerRanking(Team a)
        {
            return a.PowerRanking;
        }

        static string SelectTeamCity2(Team a)
        {
            return a.City;
        }

        /// <summary>
        /// Current salary. The six predicate and selector pairs below add the re-signed salary for
        /// each future contract year.
        /// </summary>
        static double SelectPlayerSalary1(Player a)
        {
            return a.Salary;
        }

        /// <summary>
        /// Passes a player in the last year of his contract (ContractYears 1) who has re-signed for
        /// at least N years, here N = 1. Example: ResignContractYears 3 passes the year-1, year-2
        /// and year-3 predicates and fails years 4 to 6.
        /// </summary>
        static bool IsResignYear1Eligible(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 1);
        }

        /// <summary>
        /// Returns the same ResignSalary for every year predicate. Summing year by year counts that
        /// salary once for each year the new deal covers: ResignSalary 2.0 over 3 years adds 2.0 to
        /// each of years 1 to 3 and nothing to years 4 to 6.
        /// </summary>
        static double SelectResignSalary1(Player a)
        {
            return a.ResignSalary;
        }

        /// <summary>
        /// Same rule with N = 2: the player must be in a final contract year, must have re-signed,
        /// and ResignContractYears must be 2 or more.
        /// </summary>
        static bool IsResignYear2Eligible(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 2);
        }

        static double SelectResignSalary2(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear3Eligible(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 3);
        }

        static double SelectResignSalary3(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear4Eligible(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 4);
        }

        static double SelectResignSalary4(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear5Eligible(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 5);
        }

        static double SelectResignSalary5(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear6Eligible(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 6);
        }

        static double SelectResignSalary6(Player a)
        {
            return a.ResignSalary;
        }

        static string SelectTeamCity3(Team a)
        {
            return a.City;
        }

        static double SelectPlayerSalary2(Player a)
        {
            return a.Salary;
        }

        /// <summary>
        /// The second set repeats the re-sign rule exactly: ContractYears must be 1, Resigned must
        /// be true and ResignContractYears must be at least the year number.
        /// </summary>
        static bool IsResignYear1EligibleAlt(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 1);
        }

        static double SelectResignSalary1Alt(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear2EligibleAlt(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 2);
        }

        static double SelectResignSalary2Alt(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear3EligibleAlt(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 3);
        }

        static double SelectResignSalary3Alt(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear4EligibleAlt(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 4);
        }

        static double SelectResignSalary4Alt(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear5EligibleAlt(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 5);
        }

        static double SelectResignSalary5Alt(Player a)
        {
            return a.ResignSalary;
        }

        static bool IsResignYear6EligibleAlt(Player a)
        {
            return a.ContractYears == 1 && a.Resigned && !(a.ResignContractYears < 6);
        }

        static double SelectResignSalary6Alt(Player a)
        {
            return a.ResignSalary;
        }

        static string SelectTeamCity4(Team a)
        {
            return a.City;
        }

        /// <summary>
        /// Strictly positive gains only; zero falls to HasNoTrainingCampLoss instead.
        /// </summary>
        static bool HasTrainingCampGains(Player a)
        {
            return a.TrainingCampGains > 0;
        }

        static int SelectTrainingCampGains1(Player a)
        {
            return a.TrainingCampGains;
        }

        /// <summary>
        /// Passes zero or negative gains but excludes the exact value -999. Example: 0 and -3 pass,
        /// -999 fails, and 2 fails because it belongs to HasTrainingCampGains.
        /// </summary>
        static bool HasNoTrainingCampLoss(Player a)
        {
            return a.TrainingCampGains <= 0 && !(a.TrainingCampGains == -999);
        }

        static int SelectTrainingCampGains2(Player a)
        {
            return a.TrainingCampGains;
        }

        static bool HasTrainingCampGainsAlt(Player a)
        {
            return a.TrainingCampGains > 0;
        }

        static int SelectTrainingCampGains3(Player a)
        {
            return a.TrainingCampGains;
        }

        static bool HasNoTrainingCampLossAlt(Player a)
        {
            return a.TrainingCampGains <= 0 && !(a.TrainingCampGains == -999);
        }

        static int SelectTrainingCampGains4(Player a)
        {
            return a.TrainingCampGains;
        }

        /// <summary>
        /// Career playoff totals, read from CareerPlayoffStats; the next blocks read CareerStats,
        /// PlayoffStats and SeasonStats with the same eight categories.
        /// </summary>
        static int SelectPlayoffCareerRushingAttempts(Player a)
        {
            return a.CareerPlayoffStats.RushingAttempts;
        }

        static int SelectPlayoffCareerCatches(Player a)
        {
            return a.CareerPlayoffStats.Catches;
        }

        static int SelectPlayoffCareerTackles(Player a)
        {
            return a.CareerPlayoffStats.Tackles;
        }

        static int SelectPlayoffCareerPancakes(Player a)
        {
            return a.CareerPlayoffStats.Pancakes;
        }

        /// <summary>
        /// Returns combine both return types. Example: 4 punt returns and 3 kickoff returns give 7.
        /// </summary>
        static int SelectPlayoffCareerReturns(Player a)
        {
            return a.CareerPlayoffStats.PuntReturns + a.CareerPlayoffStats.KickoffReturns;
        }

        static int SelectPlayoffCareerFgMade(Player a)
        {
            return a.CareerPlayoffStats.FGMade;
        }

        static int SelectPlayoffCareerXpMade(Player a)
        {
            return a.CareerPlayoffStats.XPMade;
        }

        static int SelectPlayoffCareerPunts(Player a)
        {
            return a.CareerPlayoffStats.Punts;
        }

        /// <summary>
        /// Career totals from CareerStats, kept apart from the career playoff totals above.
        /// </summary>
        static int SelectCareerRushingAttempts(Player a)
        {
            return a.CareerStats.RushingAttempts;
        }

        static int SelectCareerCatches(Player a)
        {
            return a.CareerStats.Catches;
        }

        static int SelectCareerTackles(Player a)
        {
            return a.CareerStats.Tackles;
        }

        static int SelectCareerPancakes(Player a)
        {
            return a.CareerStats.Pancakes;
        }

        static int SelectCareerReturns(Player a)
        {
            return a.CareerStats.PuntReturns + a.CareerStats.KickoffReturns;
        }

        static int SelectCareerFgMade(Player a)
        {
            return a.CareerStats.FGMade;
        }

        static int SelectCareerXpMade(Player a)
        {
            return a.CareerStats.XPMade;
        }

        static int SelectCareerPunts(Player a)
        {
            return a.CareerStats.Punts;
        }

        /// <summary>
        /// Playoff totals from PlayoffStats, distinct from the career playoff totals read through
        /// CareerPlayoffStats.
        /// </summary>
        static int SelectPlayoffRushingAttempts(Player a)
        {
            return a.PlayoffStats.RushingAttempts;
        }

        static int SelectPlayoffCatches(Player a)
        {
            return a.PlayoffStats.Catches;
        }

        static int SelectPlayoffTackles(Player a)
        {
            return a.PlayoffStats.Tackles;
        }

        static int SelectPlayoffPancakes(Player a)
        {
            return a.PlayoffStats.Pancakes;
        }

        static int SelectPlayoffReturns(Player a)
        {
            return a.PlayoffStats.PuntReturns + a.PlayoffStats.KickoffReturns;
        }

        static int SelectPlayoffFgMade(Player a)
        {
            return a.PlayoffStats.FGMade;
        }

        static int SelectPlayoffXpMade(Player a)
        {
            return a.PlayoffStats.XPMade;
        }

        static int SelectPlayoffPunts(Player a)
        {
            return a.PlayoffStats.Punts;
        }

        /// <summary>
        /// Season totals from SeasonStats; the tackle selector here duplicates SelectSeasonTackles
        /// under another name.
        /// </summary>
        static int SelectSeasonRushingAttempts(Player a)
        {
            return a.SeasonStats.RushingAttempts;
        }

        static int SelectSeasonCatches(Player a)
        {
            return a.SeasonStats.Catches;
        }

        static int SelectSeasonTacklesAlt(Player a)
        {
            return a.SeasonStats.Tackles;
        }

        static int SelectSeasonPancakes(Player a)
        {
            return a.SeasonStats.Pancakes;
        }

        static int SelectSeasonReturns(Player a)
        {
            return a.SeasonStats.PuntReturns + a.SeasonStats.KickoffReturns;
        }

        static int SelectSeasonFgMade(Player a)
        {
            return a.SeasonStats.FGMade;
        }

        static int SelectSeasonXpMade(Player a)
        {
            return a.SeasonStats.XPMade;
        }

        static int SelectSeasonPunts(Player a)
        {
            return a.SeasonStats.Punts;
        }

        /// <summary>
        /// Either message type passes; any other MessageType fails.
        /// </summary>
        static bool IsNewsOrTransaction(Message a)
        {
            return a.Type == Enums.MessageType.News || a.Type == Enums.MessageType.Transaction;
        }

        /// <summary>
        /// Integer sort keys. Combined with OrderBy and ThenBy, the first key decides and each
        /// later key only breaks ties left by the earlier ones.
        /// </summary>
        static int SelectMessageSeason(Message a)
        {
            return a.Season;
        }

        static int SelectMessageWeek(Message a)
        {
            return a.Week;
        }

        static int SelectMessageSequence(Message a)
        {
            return a.Sequence;
        }

        static string SelectMessageText1(Message a)
        {
            return a.Text;
        }

        /// <summary>
        /// Passes only messages whose Type is FreeAgentSigning.
        /// </summary>
        static bool IsFreeAgentSigningMessage(Message a)
        {
            return a.Type == Enums.MessageType.FreeAgentSigning;
        }

        static string SelectMessageText2(Message a)
        {
            return a.Text;
        }

        static string SelectTeamCity5(Team a)
        {
            return a.City;
        }

        static string SelectTeamCity6(Team a)
        {
            return a.City;
        }

        /// <summary>
        /// Reads OffensivePositions, the same set as IsInSecondPositionSet.
        /// </summary>
        static bool IsInThirdPositionSet(Player a)
        {
            return GameDataUtilities.OffensivePositions.Contains(a.Position);
        }

        static IEnumerable<PlayerStats> SelectPlayerGamesThird(Player a)
        {
            return a.Games;
        }

        static Pair<Player, PlayerStats> MakePlayerStatsPairThird(Player a, PlayerStats f)
        {
            return new Pair<Player, PlayerStats>(a, f);
        }

        /// <summary>
        /// Passes a game line with positive PerformanceValue and a WeekNumber above zero. Example:
        /// performance 12 with week 3 passes; performance 12 with a null week fails; performance 0
        /// fails without the week being read.
        /// </summary>
        static bool HasPositivePerformanceWithWeek(Pair<Player, PlayerStats> a)
        {
            Pair<Player, PlayerStats> tp = a;
            if (tp.GetSecond().PerformanceValue > 0)
            {
                // A null WeekNumber turns into 0 through GetValueOrDefault, so it fails the > 0
                // test before HasValue is checked.
                int? nullable = tp.GetSecond().WeekNumber;
                return nullable.GetValueOrDefault() > 0 && nullable.HasValue;
            }
            else
                return false;
        }

        static int SelectPairPerformanceThird(Pair<Player, PlayerStats> a)
        {
            return a.GetSecond().PerformanceValue;
        }

        static bool IsInFirstPositionSetAlt(Player a)
        {
            return GameDataUtilities.DefensivePositions.Contains(a.Position);
        }

        static IEnumerable<PlayerStats> SelectPlayerGamesFourth(Player a)
        {
            return a.Games;
        }

        static Pair<Player, PlayerStats> MakePlayerStatsPairFourth(Player a, PlayerStats f)
        {
            return new Pair<Player, PlayerStats>(a, f);
        }

        /// <summary>
        /// Same rule as HasPositivePerformanceWithWeek, applied in the defensive chain that starts
        /// at IsInFirstPositionSetAlt.
        /// </summary>
        static bool HasPositivePerformanceWithWeekAlt(Pair<Player, PlayerStats> a)
        {
            Pair<Player, PlayerStats> tp = a;
            if (tp.GetSecond().PerformanceValue > 0)
            {
                int? nullable = tp.GetSecond().WeekNumber;
                return nullable.GetValueOrDefault() > 0 && nullable.HasValue;
            }
            else
                return false;
        }

        static int SelectPairPerformanceFourth(Pair<Player, PlayerStats> a)
        {
            return a.GetSecond().PerformanceValue;
        }

        static DateTime SelectArticleDate(NewsMessage a)
        {
            return a.ArticleDate;
        }

        /// <summary>
        /// Reads a named attribute and tests whether its value contains a given substring, ordinal
        /// and case-sensitive. HtmlAgilityPack's attribute indexer returns null for a missing name,
        /// so a node without the attribute throws NullReferenceException on the Value read.
        /// </summary>
        static bool HasMatchingAttribute(HtmlNode a)
        {
            return a.Attributes[StringTable.efe(805445710)].Value.ToString().Contains(StringTable.efe(805525775));
        }

        /// <summary>
        /// The signature fits Aggregate with the page HTML as the seed. Each step replaces every
        /// occurrence of one node's outer HTML with its inner text, which strips the tags but keeps
        /// the words. An empty OuterHtml would make String.Replace throw ArgumentException.
        /// </summary>
        static string ReplaceNodeHtml(string html, HtmlNode node)
        {
            return html.Replace(node.OuterHtml, node.InnerText);
        }

        /// <summary>
        /// Zero or negative season performance fails.
        /// </summary>
        static bool HasSeasonPerformance(Player a)
        {
            return a.SeasonStats.PerformanceValue > 0;
        }

        static bool HasSeasonPerformanceAlt(Player a)
        {
            return a.SeasonStats.PerformanceValue > 0;
        }

        static int SelectSeasonPerformance(Player a)
        {
            return a.SeasonStats.PerformanceValue;
        }

        /// <summary>
        /// Short-circuit: FindFirstSchedule and GetSuperBowlWinner run only for players with
        /// positive playoff performance. The player's TeamID must equal the team id that
        /// GetSuperBowlWinner returns.
        /// </summary>
        bool IsPlayoffTeamPlayer(Player a)
        {
            return a.PlayoffStats.PerformanceValue > 0 && a.TeamID == FindFirstSchedule().GetSuperBowlWinner();
        }

        static int SelectPlayoffPerformance(Player a)
        {
            return a.PlayoffStats.PerformanceValue;
        }

        /// <summary>
        /// Positive season performance and an offensive position; HasSeasonPerformanceInSetOne
        /// applies the same test to defensive positions.
        /// </summary>
        static bool HasSeasonPerformanceInSetTwo(Player a)
        {
            return a.SeasonStats.PerformanceValue > 0 && GameDataUtilities.OffensivePositions.Contains(a.Position);
        }

        static int SelectSeasonPerformanceAlt(Player a)
        {
            return a.SeasonStats.PerformanceValue;
        }

        static bool HasSeasonPerformanceInSetOne(Player a)
        {
            return a.SeasonStats.PerformanceValue > 0 && GameDataUtilities.DefensivePositions.Contains(a.Position);
        }

        static int SelectSeasonPerformanceSecond(Player a)
        {
            return a.SeasonStats.PerformanceValue;
        }

        /// <summary>
        /// Adds Experience == 0 to the offensive test, so only first-year players pass.
        /// </summary>
        static bool HasRookieSeasonPerformanceSetTwo(Player a)
        {
            return a.SeasonStats.PerformanceValue > 0 && GameDataUtilities.OffensivePositions.Contains(a.Position) && a.Experience == 0;
        }

        static int SelectRookieSeasonPerformanceTwo(Player a)
        {
            return a.SeasonStats.PerformanceValue;
        }

        static bool HasRookieSeasonPerformanceSetOne(Player a)
        {
            return a.SeasonStats.PerformanceValue > 0 && GameDataUtilities.DefensivePositions.Contains(a.Position) && a.Experience == 0;
        }

        static int SelectRookieSeasonPerformanceOne(Player a)
        {
            return a.SeasonStats.PerformanceValue;
        }

        /// <summary>
        /// Fetches the first schedule and its AFC list again for every player tested; the match is
        /// on PlayerID.
        /// </summary>
        static bool IsInPlayerIdList(Player a)
        {
            return SessionState.CurrentLeague.FindFirstSchedule().GetAfcProBowl().Contains(a.PlayerID);
        }

        static Enums.Position SelectPlayerPosition4(Player a)
        {
            return a.Position;
        }

        /// <summary>
        /// Passes the player back into his own season line's PerformanceDisplay to build the text.
        /// </summary>
        static string SelectSeasonPerformanceDisplay1(Player a)
        {
            return a.SeasonStats.PerformanceDisplay(a, false, true);
        }

        /// <summary>
        /// Same as IsInPlayerIdList, but against the NFC list.
        /// </summary>
        static bool IsInOtherPlayerIdList(Player a)
        {
            return SessionState.CurrentLeague.FindFirstSchedule().GetNfcProBowl().Contains(a.PlayerID);
        }

        static Enums.Position SelectPlayerPosition5(Player a)
        {
            return a.Position;
        }

        static string SelectSeasonPerformanceDisplay2(Player a)
        {
            return a.SeasonStats.PerformanceDisplay(a, false, true);
        }

        static int SelectGameId(Game a)
        {
            return a.GameID;
        }

        /// <summary>
        /// Player and team selectors come in matching pairs over SeasonStats, so the same category
        /// can be read from either side.
        /// </summary>
        static int SelectPlayerSeasonPassingYards(Player a)
        {
            return a.SeasonStats.PassingYards;
        }

        static int SelectTeamSeasonPassingYards(Team a)
        {
            return a.SeasonStats.PassingYards;
        }

        static int SelectPlayerSeasonRushingYards(Player a)
        {
            return a.SeasonStats.RushingYards;
        }

        static int SelectTeamSeasonRushingYards(Team a)
        {
            return a.SeasonStats.RushingYards;
        }

        static int SelectPlayerSeasonReceivingYards(Player a)
        {
            return a.SeasonStats.ReceivingYards;
        }

        static int SelectTeamSeasonReceivingYards(Team a)
        {
            return a.SeasonStats.ReceivingYards;
        }

        static int SelectPlayerSeasonTackles(Player a)
        {
            return a.SeasonStats.Tackles;
        }

        static int SelectTeamSeasonTackles(Team a)
        {
            return a.SeasonStats.Tackles;
        }

        /// <summary>
        /// Attempted kicks count field goals and extra points together. Example: 20 FGAttempted
        /// plus 30 XPAttempted gives 50.
        /// </summary>
        static int SelectPlayerSeasonAttemptedKicks(Player a)
        {
            return a.SeasonStats.FGAttempted + a.SeasonStats.XPAttempted;
        }

        static int SelectTeamSeasonAttemptedKicks(Team a)
        {
            return a.SeasonStats.FGAttempted + a.SeasonStats.XPAttempted;
        }

        static int SelectPlayerSeasonPunts(Player a)
        {
            return a.SeasonStats.Punts;
        }

        static int SelectTeamSeasonPunts(Team a)
        {
            return a.SeasonStats.Punts;
        }

        static int SelectPlayerSeasonPancakes(Player a)
        {
            return a.SeasonStats.Pancakes;
        }

        static int SelectTeamSeasonPancakes(Team a)
        {
            return a.SeasonStats.Pancakes;
        }

        /// <summary>
        /// Kickoff and punt returns summed in the reverse order of the career selectors; the total
        /// is the same.
        /// </summary>
        static int SelectPlayerSeasonReturns(Player a)
        {
            return a.SeasonStats.KickoffReturns + a.SeasonStats.PuntReturns;
        }

        static int SelectTeamSeasonReturns(Team a)
        {
            return a.SeasonStats.KickoffReturns + a.SeasonStats.PuntReturns;
        }


        static IEnumerable<Team> SelectDivisionTeamsThird(Division a)
        {
            return a.Teams;
        }

        static string SelectTeamMascot(Team a)
        {
            return a.Mascot;
        }

        /// <summary>
        /// Builds the label text followed by an img tag. The src is the web root alias,
        /// "/team_logos/T", the team id and "_logo36.png", with TeamLogo_Small_HTML_External
        /// appended inside the same quoted src. The Mascot follows as the element's text. Example:
        /// TeamID 7 gives a src containing "/team_logos/T7_logo36.png" followed immediately by that
        /// external string.
        /// </summary>
        string BuildTeamLabel(string label, Team team)
        {
            return label + "<img height=\"15\" align=\"middle\" src=\"" + GetWebRootAlias() + "/team_logos/T" + team.TeamID + "_logo36.png" + team.TeamLogo_Small_HTML_External + "\">" + team.Mascot + "</img>";
        }

        static string SelectPlayerShortName(Player a)
        {
            return a.ShortName;
        }

        /// <summary>
        /// BidValue is a double; ordering by it compares numerically.
        /// </summary>
        static double SelectBidValue(ContractBid a)
        {
            return a.BidValue;
        }

        sealed class SeasonCapture
        {
            public int Season;

            /// <summary>
            /// Passes players with at least Season passing attempts this season. With Season at 0
            /// every player passes.
            /// </summary>
            public bool HasPassingAttempts(Player a)
            {
                return GetSeasonPassingAttempts(a) >= Season;
            }
        }

        sealed class DraftPickMatcher
        {
            public int FirstWeek;
            public int LastWeek;
            public int WeekIndex;
            public League Owner;
        }

        sealed class PlayerCapture
        {
            public Player Player;
        }

        sealed class PlayerCaptureAlt
        {
            public Player Player;
        }

        sealed class InjuredReserveMover
        {
            public Player Player;
        }

        sealed class SeasonCaptureAlt
        {
            public int Season;
        }

        sealed class DraftPickCapture
        {
            public DraftPick DraftPick;
        }

        sealed class NewsCapture
        {
            public NewsWeekFilter Context;
            public WeekFilter Filter;
            public int Week;
            public Game Game;

            /// <summary>
            /// Passes games in the captured Week in which PlayerTwo's team plays at home or away.
            /// It reads through Context, so Context and its PlayerTwo must be set first, or a null
            /// throws.
            /// </summary>
            public bool IsGameInWeek(Game a)
            {
                return a.WeekNumber == Week && (a.HomeTeamID == Context.PlayerTwo.TeamID || a.AwayTeamID == Context.PlayerTwo.TeamID);
            }

            /// <summary>
            /// The signature fits Aggregate over placeholder values. The token is the enum member
            /// name wrapped in the same delimiter string on both sides, and it resolves with both
            /// the captured Game and PlayerTwo.
            /// </summary>
            public string ReplaceNewsPlaceholder(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.efe(805511256) + placeholder.ToString() + StringTable.efe(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, Game, Context.PlayerTwo));
            }
        }

        sealed class DraftPickFilter2
        {
            public DraftPickCapture PickCapture;
            public DraftPick DraftPick;

            /// <summary>
            /// All three of pick number, round and season must match; a same-numbered pick from
            /// another round or season fails.
            /// </summary>
            public bool MatchesDraftPick(Player a)
            {
                return a.DraftPick == DraftPick.Pick && a.DraftRound == DraftPick.Round && a.DraftSeason == DraftPick.Season;
            }
        }

        sealed class DraftFilter
        {
            public int? TeamId;

            /// <summary>
            /// A null TeamId matches every team. Example: TeamId 5 passes only team 5, while TeamId
            /// null passes all teams.
            /// </summary>
            public bool MatchesTeamId(Team a)
            {
                if (TeamId.HasValue)
                {
                    int teamId = a.TeamID;
                    int? filter = TeamId;
                    return teamId == filter.GetValueOrDefault() && filter.HasValue;
                }
                return true;
            }
        }

        sealed class GameSets
        {
            public IEnumerable<Game> FirstGames;
            public IEnumerable<Game> SecondGames;

            /// <summary>
            /// Allocates a closure per stat line and stops at the first game whose GameID equals
            /// the stat's ID. An empty FirstGames gives false, and a null one throws.
            /// </summary>
            public bool HasAnyGameInFirstSet(PlayerStats a)
            {
                FirstSetClosure closure = new FirstSetClosure();
                closure.Owner = this;
                closure.Stat = a;
                return FirstGames.Any(new Func<Game, bool>(closure.IsStatGame));
            }

            /// <summary>
            /// Same as HasAnyGameInFirstSet, but over SecondGames.
            /// </summary>
            public bool HasAnyGameInSecondSet(PlayerStats a)
            {
                SecondSetClosure closure = new SecondSetClosure();
                closure.Owner = this;
                closure.Stat = a;
                return SecondGames.Any(new Func<Game, bool>(closure.IsStatGame));
            }

            internal sealed partial class FirstSetClosure
            {
                public GameSets Owner;
                public PlayerStats Stat;

                /// <summary>
                /// A game's stat line carries the game id in ID.
                /// </summary>
                public bool IsStatGame(Game a)
                {
                    return a.GameID == Stat.ID;
                }
            }

            internal sealed partial class SecondSetClosure
            {
                public GameSets Owner;
                public PlayerStats Stat;

                public bool IsStatGame(Game a)
                {
                    return a.GameID == Stat.ID;
                }
            }
        }

        sealed class DraftRound
        {
            public int Season;
        }

        sealed class PlayerHolder
        {
            public Player Player;

            /// <summary>
            /// Resolves placeholders with no game, only the held player; the string concatenation
            /// calls ToString on the enum, which gives the member name as in the Game-based
            /// replacers.
            /// </summary>
            public string ReplaceNewsTokens(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.efe(805511256) + placeholder + StringTable.efe(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player));
            }
        }

        sealed class DraftSlotFilter
        {
            public TeamIdHolder TeamHolder;
            public DraftRound SeasonHolder;
            public DraftFilter TeamIdFilter;
            public int Round;

            /// <summary>
            /// Reads TeamHolder.TeamId and SeasonHolder.Season at call time. Those holders are
            /// separate objects, so a change made to them after this filter is built is seen.
            /// TeamIdFilter is not read here.
            /// </summary>
            public bool MatchesDraftSlot(DraftPick a)
            {
                return a.CurrentTeamID == TeamHolder.TeamId && a.Season == SeasonHolder.Season && a.Round == Round;
            }
        }

        sealed class PlayerIdCapture
        {
            public int PlayerId;

            /// <summary>
            /// Exact ID match. Used with First it throws when no player matches, and with
            /// FirstOrDefault it yields null instead.
            /// </summary>
            public bool IsPlayerWithId(Player a)
            {
                return a.PlayerID == PlayerId;
            }
        }

        sealed class TeamIdHolder
        {
            public int TeamId;
        }

        sealed class PlayerIdCaptureAlt
        {
            public int PlayerId;

            public bool IsPlayerWithIdAlt(Player a)
            {
                return a.PlayerID == PlayerId;
            }
        }

        sealed class PlayerIdCaptureThird
        {
            public int PlayerId;

            public bool IsPlayerWithIdOne(Player a)
            {
                return a.PlayerID == PlayerId;
            }

            public bool IsPlayerWithIdTwo(Player a)
            {
                return a.PlayerID == PlayerId;
            }

            public bool IsPlayerWithIdThree(Player a)
            {
                return a.PlayerID == PlayerId;
            }
        }

        sealed class PositionFilter
        {
            public List<Enums.Position> Positions;

            /// <summary>
            /// Positions must be set, or Contains throws. A player passes only if his position is
            /// listed and IsPlayerWithinLimits also accepts him.
            /// </summary>
            public bool IsPositionEligible(Player a)
            {
                return Positions.Contains(a.Position) && GameDataUtilities.IsPlayerWithinLimits(a);
            }
        }

        sealed class SeasonStatHolder
        {
            public PlayerStats Stat;

            /// <summary>
            /// Matches on Season alone, so any stat line from the same season as the held Stat
            /// passes, the held line included.
            /// </summary>
            public bool IsSameSeasonStat(PlayerStats a)
            {
                return a.Season == Stat.Season;
            }
        }

        sealed class TeamFilter
        {
            public int TeamId;

            public bool IsTeamWithId(Team a)
            {
                return a.TeamID == TeamId;
            }
        }

        sealed class ConferenceNameFilter
        {
            public string ConferenceName;

            /// <summary>
            /// Ordinal, case-sensitive name comparison with ==.
            /// </summary>
            public bool IsInConferenceNamed(Conference a)
            {
                return a.GetName() == ConferenceName;
            }
        }

        sealed class TeamFilterState
        {
            public int TeamId;

            public bool IsTeamWithIdAlt(Team a)
            {
                return a.TeamID == TeamId;
            }
        }

        sealed class DivisionNameFilter
        {
            public string DivisionName;

            public bool IsInDivisionNamed(Division a)
            {
                return a.Name == DivisionName;
            }
        }

        sealed class ContractYearsFilter
        {
            public TeamFilterState TeamIdFilter;
            public int MinimumYears;

            /// <summary>
            /// Inclusive lower bound. Example: MinimumYears 2 passes players with 2 or 3 contract
            /// years and fails 1. TeamIdFilter is not read by this method.
            /// </summary>
            public bool HasContractYearsAtLeast(Player a)
            {
                return a.ContractYears >= MinimumYears;
            }
        }

        sealed class SummaryFilterState
        {
            public int TeamId;

            public bool IsTeamWithIdThird(Team a)
            {
                return a.TeamID == TeamId;
            }
        }

        sealed class ScheduleFilter
        {
            public int ScheduleId;

            /// <summary>
            /// Compares the schedule's GetSeason with the value stored in ScheduleId.
            /// </summary>
            public bool IsScheduleWithId(Schedule a)
            {
                return a.GetSeason() == ScheduleId;
            }
        }

        sealed class TeamIdFilterFourth
        {
            public int TeamId;

            public bool IsTeamWithIdFourth(Team a)
            {
                return a.TeamID == TeamId;
            }
        }

        sealed class WeekFilter
        {
            public int WeekNumber;

            /// <summary>
            /// Both conditions must hold: the game is not simmed and falls in the stored week.
            /// </summary>
            public bool IsUnsimmedGameInWeek(Game a)
            {
                return !a.Simmed && a.WeekNumber == WeekNumber;
            }
        }

        sealed class ContractYearsFilterAlt
        {
            public SummaryFilterState TeamIdFilter;
            public int MinimumYears;

            public bool HasContractYearsAtLeastAlt(Player a)
            {
                return a.ContractYears >= MinimumYears;
            }
        }

        sealed class PlayerNewsHolder
        {
            public Player Player;

            public string ReplaceNewsTokensAlt(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.efe(805511256) + placeholder + StringTable.efe(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player));
            }

            public string ReplaceNewsTokensThird(string text, Enums.NewsMessagePlaceholder placeholder)
            {
                return text.Replace(StringTable.efe(805511256) + placeholder + StringTable.efe(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, Player));
            }
        }

        sealed class PlayerFilterState
        {
            public string PositionCode;

            /// <summary>
            /// A player passes when PositionCode equals a fixed string from StringTable, or equals
            /// the name of the player's Position enum. The comparison is ordinal and
            /// case-sensitive. The three methods below repeat this test exactly.
            /// </summary>
            public bool MatchesPositionCode(Player a)
            {
                return PositionCode == StringTable.efe(805503296) || PositionCode == a.Position.ToString();
            }

            public bool MatchesPositionCodeAlt(Player a)
            {
                return PositionCode == StringTable.efe(805503296) || PositionCode == a.Position.ToString();
            }

            public bool MatchesPositionCodeSecond(Player a)
            {
                return PositionCode == StringTable.efe(805503296) || PositionCode == a.Position.ToString();
            }

            public bool MatchesPositionCodeThird(Player a)
            {
                return PositionCode == StringTable.efe(805503296) || PositionCode == a.Position.ToString();
            }
        }

        sealed class NewsWeekFilter
        {
            public WeekFilter WeekFilter;
            public NewsTemplate NewsTemplate;
            public int WeekOne;
            public Player PlayerOne;
            public int WeekTwo;
            public Player PlayerTwo;

            /// <summary>
            /// Folds over every value of NewsMessagePlaceholder, in the order Enum.GetValues
            /// returns them, starting from the template text. Each step replaces one token, so the
            /// result has every placeholder found in the template filled for this game. A
            /// placeholder the template lacks leaves the text unchanged.
            /// </summary>
            public string BuildNewsText(Game a)
            {
                NewsTextClosure closure = new NewsTextClosure();
                closure.Owner = this;
                closure.Filter = WeekFilter;
                closure.Game = a;
                return Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(NewsTemplate.GetText(), new Func<string, Enums.NewsMessagePlaceholder, string>(closure.ReplacePlaceholder));
            }

            /// <summary>
            /// Needs a non-null week equal to WeekOne and positive performance. With WeekOne 0, a
            /// null week gives 0 through GetValueOrDefault but still fails on HasValue.
            /// </summary>
            public bool IsWeekOneStat(Pair<Player, PlayerStats> a)
            {
                int? week = a.GetSecond().WeekNumber;
                return week.GetValueOrDefault() == WeekOne && week.HasValue && a.GetSecond().PerformanceValue > 0;
            }

            /// <summary>
            /// Same test against WeekTwo.
            /// </summary>
            public bool IsWeekTwoStat(Pair<Player, PlayerStats> a)
            {
                int? week = a.GetSecond().WeekNumber;
                return week.GetValueOrDefault() == WeekTwo && week.HasValue && a.GetSecond().PerformanceValue > 0;
            }

            internal sealed partial class NewsTextClosure
            {
                public NewsWeekFilter Owner;
                public WeekFilter Filter;
                public Game Game;

                /// <summary>
                /// Replaces one placeholder (the enum name between the delimiter strings) with its
                /// value for the captured game. A game recap names no player.
                /// </summary>
                public string ReplacePlaceholder(string text, Enums.NewsMessagePlaceholder placeholder)
                {
                    return text.Replace(StringTable.efe(805511256) + placeholder.ToString() + StringTable.efe(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, Game, null));
                }
            }
        }

        sealed partial class ConferenceTeamHolder
        {
            /// <summary>
            /// Conference comparisons read this team's Conference, so ReferenceTeam must be set
            /// before any predicate runs. The reference team passes its own conference test.
            /// </summary>
            public Team ReferenceTeam;
            public int Index;

            public bool IsSameConferenceFirst(Team a)
            {
                return a.Conference == ReferenceTeam.Conference;
            }

            /// <summary>
            /// First throws InvalidOperationException when no entry in the team's StatsCollection
            /// satisfies IsSeasonMatch01; it never falls back to a default value.
            /// </summary>
            public double ConferencePointsForPerGame(Team a)
            {
                return a.StatsCollection.First(new Func<PlayerStats, bool>(IsSeasonMatch01)).PointsForPerGame;
            }

            public bool IsSameConferenceSecond(Team a)
            {
                return a.Conference == ReferenceTeam.Conference;
            }

            /// <summary>
            /// Same lookup through IsSeasonMatch02, returning YardsForPerGame; a team with no
            /// matching stat line throws.
            /// </summary>
            public double ConferenceYardsForPerGame(Team a)
            {
                return a.StatsCollection.First(new Func<PlayerStats, bool>(IsSeasonMatch02)).YardsForPerGame;
            }

            public bool IsSameConferenceThird(Team a)
            {
                return a.Conference == ReferenceTeam.Conference;
            }

            /// <summary>
            /// Uses IsSeasonMatch03 and returns the rushing per-game figure.
            /// </summary>
            public double ConferenceRushingYardsForPerGame(Team a)
            {
                return a.StatsCollection.First(new Func<PlayerStats, bool>(IsSeasonMatch03)).TotalRushingYardsForPerGame;
            }

            public bool IsSameConferenceFourth(Team a)
            {
                return a.Conference == ReferenceTeam.Conference;
            }

            /// <summary>
            /// Uses IsSeasonMatch04 and returns the passing per-game figure; like the others it
            /// throws when the team has no matching stat line.
            /// </summary>
            public double ConferencePassingYardsForPerGame(Team a)
            {
                return a.StatsCollection.First(new Func<PlayerStats, bool>(IsSeasonMatch04)).TotalPassingYardsForPerGame;
            }
        }
    }
}
